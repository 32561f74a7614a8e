/*
 * Describes one chart-of-accounts version, identified by document type, company type,
 * financial-statement type and financial-information type codes, with a version number and an
 * active flag. Every code is held as a string, and nothing converts or validates it, so comparing
 * these codes with the numeric enums needs a conversion outside this class.
 */
#region .NET
using System;

#endregion .NET

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Classe que representa a plano de contas
    /// </summary>
    [Serializable]
    public class VersaoPlanoConta
    {
        /// <summary>
        /// These codes are strings, so "1" and "01" are different values to any string comparison.
        /// </summary>
        private string _codigoTipoDocumento;
        private string _codigoTipoEmpresa;
        private string _codigoTipoDemonstracaoFinanceira;
        private string _codigoTipoInformacaoFinanceira;
        private string _numeroVersaoPlanoConta;
        private bool _indicadorVersaoAtiva;
        /// <summary>
        /// Construtor Default
        /// </summary>
        public VersaoPlanoConta()
        {
            // Strings start empty rather than null; the active flag keeps the bool default, false.
            _codigoTipoDocumento = string.Empty;
            _codigoTipoEmpresa = string.Empty;
            _codigoTipoDemonstracaoFinanceira = string.Empty;
            _codigoTipoInformacaoFinanceira = string.Empty;
            _numeroVersaoPlanoConta = string.Empty;
        }

        /// <summary>
        /// Construtor de Inicialização
        /// </summary>
        public VersaoPlanoConta(string codigoTipoDocumento, string codigoTipoEmpresa, string codigoTipoDemonstracaoFinancei, string codigoTipoInformacaoFinanceira, string numeroVersaoPlanoConta, bool indicadorVersaoAtiva)
        {
            // Arguments are stored unchanged, null included; codigoTipoDemonstracaoFinancei fills
            // CodigoTipoDemonstracaoFinanceira.
            _codigoTipoDocumento = codigoTipoDocumento;
            _codigoTipoEmpresa = codigoTipoEmpresa;
            _codigoTipoDemonstracaoFinanceira = codigoTipoDemonstracaoFinancei;
            _codigoTipoInformacaoFinanceira = codigoTipoInformacaoFinanceira;
            _numeroVersaoPlanoConta = numeroVersaoPlanoConta;
            _indicadorVersaoAtiva = indicadorVersaoAtiva;

        }

        /// <summary>
        /// Propriedade 
        /// </summary>
        public string CodigoTipoDocumento
        {
            get { return _codigoTipoDocumento; }
            set { _codigoTipoDocumento = value; }
        }
        /// <summary>
        /// Propriedade 
        /// </summary>
        public string CodigoTipoEmpresa
        {
            get { return _codigoTipoEmpresa; }
            set { _codigoTipoEmpresa = value; }
        }
        /// <summary>
        /// Propriedade 
        /// </summary>
        public string CodigoTipoDemonstracaoFinanceira
        {
            get { return _codigoTipoDemonstracaoFinanceira; }
            set { _codigoTipoDemonstracaoFinanceira = value; }
        }
        /// <summary>
        /// Propriedade 
        /// </summary>
        public string CodigoTipoInformacaoFinanceira
        {
            get { return _codigoTipoInformacaoFinanceira; }
            set { _codigoTipoInformacaoFinanceira = value; }
        }

        /// <summary>
        /// Propriedade 
        /// </summary>
        public string NumeroVersaoPlanoConta
        {
            // The version number is a string too, so any ordering by it is text ordering, where
            // "10" sorts before "9".
            get { return _numeroVersaoPlanoConta; }
            set { _numeroVersaoPlanoConta = value; }
        }
        /// <summary>
        /// Propriedade 
        /// </summary>
        public bool IndicadorVersaoAtiva
        {
            // The flag is false after the default constructor, so a version built that way is
            // inactive until this is set.
            get { return _indicadorVersaoAtiva; }
            set { _indicadorVersaoAtiva = value; }
        }


    }
}
