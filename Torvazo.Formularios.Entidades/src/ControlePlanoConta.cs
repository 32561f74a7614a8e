/*
 * Identifies the chart of accounts that applies to a document, by document type, company type,
 * financial statement type, financial information type and chart version, all kept as strings. The
 * parameterless constructor supplies a fresh Documento and empty strings, so comparisons work on a
 * new instance. The other constructor stores its arguments unchecked, nulls included.
 */
namespace Torvazo.Formularios.Entidades
{
    using System;

    [Serializable]
    public class ControlePlanoConta
    {
        private Documento _documento;
        /// <summary>
        /// These codes are strings, so "01" and "1" are different values; nothing here normalizes
        /// them.
        /// </summary>
        private string _codigoTipoDocumento;
        private string _codigoTipoEmpresa;
        private string _codigoTipoDemonstracaoFinanceira;
        private string _codigoTipoInformacaoFinanceira;
        /// <summary>
        /// The version is also a string, so ordering is textual: under ordinal comparison "10"
        /// sorts before "9".
        /// </summary>
        private string _numeroVersaoPlanoConta;

        public ControlePlanoConta()
        {
            this._documento = new Documento();
            this._codigoTipoDocumento = string.Empty;
            this._codigoTipoEmpresa = string.Empty;
            this._codigoTipoDemonstracaoFinanceira = string.Empty;
            this._codigoTipoInformacaoFinanceira = string.Empty;
            this._numeroVersaoPlanoConta = string.Empty;
        }

        public ControlePlanoConta(Documento documento,
                                  string codigoTipoDocumento,
                                  string codigoTipoEmpresa,
                                  string codigoTipoDemonstracaoFinanceira,
                                  string codigoTipoInformacaoFinanceira,
                                  string numeroVersaoPlanoConta)
        {
            this._documento = documento;
            this._codigoTipoDocumento = codigoTipoDocumento;
            this._codigoTipoEmpresa = codigoTipoEmpresa;
            this._codigoTipoDemonstracaoFinanceira = codigoTipoDemonstracaoFinanceira;
            this._codigoTipoInformacaoFinanceira = codigoTipoInformacaoFinanceira;
            this._numeroVersaoPlanoConta = numeroVersaoPlanoConta;
        }

        /// <summary>
        /// Unlike Documento on the shareholder classes, this property has no XmlIgnore, so it is
        /// included in XML output.
        /// </summary>
        public Documento Documento
        {
            get
            {
                return this._documento;
            }
            set
            {
                this._documento = value;
            }
        }

        public string CodigoTipoDocumento
        {
            get
            {
                return this._codigoTipoDocumento;
            }
            set
            {
                this._codigoTipoDocumento = value;
            }
        }

        public string CodigoTipoEmpresa
        {
            get
            {
                return this._codigoTipoEmpresa;
            }
            set
            {
                this._codigoTipoEmpresa = value;
            }
        }

        public string CodigoTipoDemonstracaoFinanceira
        {
            get
            {
                return this._codigoTipoDemonstracaoFinanceira;
            }
            set
            {
                this._codigoTipoDemonstracaoFinanceira = value;
            }
        }

        public string CodigoTipoInformacaoFinanceira
        {
            get
            {
                return this._codigoTipoInformacaoFinanceira;
            }
            set
            {
                this._codigoTipoInformacaoFinanceira = value;
            }
        }

        public string NumeroVersaoPlanoConta
        {
            get
            {
                return this._numeroVersaoPlanoConta;
            }
            set
            {
                this._numeroVersaoPlanoConta = value;
            }
        }
    }
}
