/*
 * Holds plain strings for the foreign-market trading report, one per data item of
 * ViewRelatorioNegociacaoMercadosEstrangeiros plus a report title. Names mostly mirror that class
 * with a Literal prefix, though some drop the Desc part, as LiteralSegmento does for DescSegmento.
 * Nothing in the code ties the two classes together, so renaming a member in one leaves the other
 * unchanged. Each property only reads or writes its field, and all values begin as null.
 */
using System;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioNegociacaoMercadosEstrangeirosLiterais
    {

        /// <summary>
        /// No field has an initializer and the class declares no constructor, so a freshly built
        /// instance returns null from every getter.
        /// </summary>
        private string _literalNumeroIdentificacao;
        private string _literalValorMobiliario;
        private string _literalMercadoNegociacao;
        private string _literalEntidadeAdministrativa;
        private string _literalPaisNegociacao;
        private string _literalDataEmissao;
        private string _literalDataInicioListagem;
        /// <summary>
        /// Even the percentage entry is a string here, unlike the Decimal PercentualVolume in the
        /// data view; this class holds no numbers.
        /// </summary>
        private string _literalPercentualVolume;
        private string _literalCodSegmento;
        private string _literalSegmento;
        private string _literalCodPropCertificados;
        private string _literalPropCertificados;
        private string _literalCodBancoDepositario;
        private string _literalBancoDepositario;
        private string _literalCodInstituicaoCustodiante;
        private string _literalInstituicaoCustodiante;
        private string _literalTituloRelatorio;
        /// <summary>
        /// Declared with System.String rather than the string keyword; both name the same type, so
        /// this field behaves exactly like the others.
        /// </summary>
        private String _literalIdentificadorValorMobiliario;

        /// <summary>
        /// Setters do not trim or check anything: null and empty text are stored as given, and a
        /// second assignment replaces the first.
        /// </summary>
        public string LiteralNumeroIdentificacao
        {
            get { return _literalNumeroIdentificacao; }
            set { _literalNumeroIdentificacao = value; }
        }

        public string LiteralValorMobiliario
        {
            get { return _literalValorMobiliario; }
            set { _literalValorMobiliario = value; }
        }

        public string LiteralMercadoNegociacao
        {
            get { return _literalMercadoNegociacao; }
            set { _literalMercadoNegociacao = value; }
        }

        public string LiteralEntidadeAdministrativa
        {
            get { return _literalEntidadeAdministrativa; }
            set { _literalEntidadeAdministrativa = value; }
        }

        public string LiteralPaisNegociacao
        {
            get { return _literalPaisNegociacao; }
            set { _literalPaisNegociacao = value; }
        }

        public string LiteralDataEmissao
        {
            get { return _literalDataEmissao; }
            set { _literalDataEmissao = value; }
        }

        public string LiteralDataInicioListagem
        {
            get { return _literalDataInicioListagem; }
            set { _literalDataInicioListagem = value; }
        }

        public string LiteralPercentualVolume
        {
            get { return _literalPercentualVolume; }
            set { _literalPercentualVolume = value; }
        }

        public string LiteralCodSegmento
        {
            get { return _literalCodSegmento; }
            set { _literalCodSegmento = value; }
        }

        public string LiteralSegmento
        {
            get { return _literalSegmento; }
            set { _literalSegmento = value; }
        }

        public string LiteralCodPropCertificados
        {
            get { return _literalCodPropCertificados; }
            set { _literalCodPropCertificados = value; }
        }

        public string LiteralPropCertificados
        {
            get { return _literalPropCertificados; }
            set { _literalPropCertificados = value; }
        }

        public string LiteralCodBancoDepositario
        {
            get { return _literalCodBancoDepositario; }
            set { _literalCodBancoDepositario = value; }
        }

        public string LiteralBancoDepositario
        {
            get { return _literalBancoDepositario; }
            set { _literalBancoDepositario = value; }
        }

        public string LiteralCodInstituicaoCustodiante
        {
            get { return _literalCodInstituicaoCustodiante; }
            set { _literalCodInstituicaoCustodiante = value; }
        }

        public string LiteralInstituicaoCustodiante
        {
            get { return _literalInstituicaoCustodiante; }
            set { _literalInstituicaoCustodiante = value; }
        }

        /// <summary>
        /// The title is stored exactly like the per-item entries; nothing treats it specially.
        /// </summary>
        public string LiteralTituloRelatorio
        {
            get
            {
                return _literalTituloRelatorio;
            }
            set
            {
                _literalTituloRelatorio = value;
            }
        }

        /// <summary>
        /// Pairs by name with IdentificadorValorMobiliario in the data view, which is likewise a
        /// standalone string field.
        /// </summary>
        public string LiteralIdentificadorValorMobiliario
        {
            get
            {
                return _literalIdentificadorValorMobiliario;
            }
            set
            {
                _literalIdentificadorValorMobiliario = value;
            }
        }
    }
}
