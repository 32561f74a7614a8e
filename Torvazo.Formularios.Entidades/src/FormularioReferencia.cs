/*
 * Holds one reference form as a mutable record of codes, dates, a text description, a country, a
 * document and several yes/no indicators. Each value sits in a private field behind a get/set
 * property that stores and returns it with no checks or derived values. The parameterless
 * constructor sets placeholder values, while the full constructor copies the caller's values as
 * given. Properties can be set in any order at any time, and the Serializable attribute lets
 * formatters that honour it write out every field, including the nested Documento and Pais
 * objects.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// The dates use DateTime.MinValue to mean not filled in, and Pais and Documento start as new
    /// empty objects rather than null.
    /// </summary>
    [Serializable]
    public class FormularioReferencia
    {
        /// <summary>
        /// Held by reference: the parameterless constructor creates a fresh instance, but the full
        /// constructor and the setter store whatever object the caller supplies, null included, and
        /// the getter hands back that same object, so edits made through it change this form.
        /// </summary>
        private Documento _documento;
        /// <summary>
        /// Both codes are plain Int32 values with no range check, so the setters accept any value,
        /// including negative ones; they start at zero under the parameterless constructor.
        /// </summary>
        private Int32 _codigoCategoriaEmissor;
        private Int32 _codigoTipoInformacaoFinanceira;
        private DateTime _dataConstituicaoHistoricoEmissor;
        private string _descricaoFormaConstituicaoHistoricoEmissor;
        private bool _indicadorUtilizacaoTabelaOutroPais;
        /// <summary>
        /// Like the Documento field, this keeps the caller's Pais object itself, so changing that
        /// object later also changes what this form reports.
        /// </summary>
        private Pais _paisConstituicaoHistoricoEmissor;
        /// <summary>
        /// DateTime is a value type, so these dates can never be null; code reading them must
        /// compare with DateTime.MinValue to tell whether a date was given.
        /// </summary>
        private DateTime _dataPrazoDuracaoHistoricoEmissor;
        private DateTime _dataRegistroNorrovioHistoricoEmissor;
        private bool _indicadorRequisicaoRegistroNorrovioHistoricoEmissor;
        private bool _indicadorExistenciaAuditor;
        private bool _indicadorExistenciaRegistroDistribuicaoPublica;

        #region Construtores

        /// <summary>
        /// The three indicator flags that are not listed here keep the bool default of false.
        /// </summary>
        public FormularioReferencia()
        {
            _documento = new Documento();
            _codigoCategoriaEmissor = 0;
            _codigoTipoInformacaoFinanceira = 0;
            // DateTime.MinValue marks a date that has not been provided.
            _dataConstituicaoHistoricoEmissor = DateTime.MinValue;
            _descricaoFormaConstituicaoHistoricoEmissor = string.Empty;
            _indicadorUtilizacaoTabelaOutroPais = false;
            _paisConstituicaoHistoricoEmissor = new Pais();
            _dataPrazoDuracaoHistoricoEmissor = DateTime.MinValue;
            _dataRegistroNorrovioHistoricoEmissor = DateTime.MinValue;
        }

        /// <summary>
        /// This constructor assigns only the fields listed in its body. Every other field keeps its
        /// type default, so the flags not set here read false.
        /// </summary>
        public FormularioReferencia(Documento documento, Int32 codigoCategoriaEmissor, 
            Int32 codigoTipoInformacaoFinanceira, decimal valorMontanteTotalDivida, decimal valorIndiceEndividamento, 
            decimal valorProcedimentoJudicialAdministrativoRepetitivo, 
            decimal percentualPatrimonioLiquidoJudicialAdministrativoRepetitivo, 
            decimal valorProvisionadoJudicialAdministrativoRepetitivo,
            DateTime dataConstituicaoHistoricoEmissor,
            string descricaoFormaConstituicaoHistoricoEmissor,
            bool indicadorUtilizacaoTabelaOutroPais,
            Pais paisConstituicaoHistoricoEmissor, 
            DateTime dataPrazoDuracaoHistoricoEmissor, 
            DateTime dataRegistroNorrovioHistoricoEmissor,
            bool dataRequisicaoRegistroNorrovio)
        {
            // Nothing is copied or checked here, so null references, MinValue dates or an empty
            // description pass straight into the fields.
            _documento = documento;
            _codigoCategoriaEmissor = codigoCategoriaEmissor;
            _codigoTipoInformacaoFinanceira = codigoTipoInformacaoFinanceira;
            _dataConstituicaoHistoricoEmissor = dataConstituicaoHistoricoEmissor;
            _descricaoFormaConstituicaoHistoricoEmissor = descricaoFormaConstituicaoHistoricoEmissor;
            _indicadorUtilizacaoTabelaOutroPais = indicadorUtilizacaoTabelaOutroPais;
            _paisConstituicaoHistoricoEmissor = paisConstituicaoHistoricoEmissor;
            _dataPrazoDuracaoHistoricoEmissor = dataPrazoDuracaoHistoricoEmissor;
            _dataRegistroNorrovioHistoricoEmissor = dataRegistroNorrovioHistoricoEmissor;
            // The bool passed as dataRequisicaoRegistroNorrovio is the only constructor input for
            // this indicator, so callers supply a flag here rather than a date.
            _indicadorRequisicaoRegistroNorrovioHistoricoEmissor = dataRequisicaoRegistroNorrovio;
        }
        #endregion

        #region Propriedades

        /// <summary>
        /// Documento is serialized here, unlike in the member and market classes, which mark it
        /// with XmlIgnore.
        /// </summary>
        public Documento Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }

        public Int32 CodigoCategoriaEmissor
        {
            get { return _codigoCategoriaEmissor; }
            set { _codigoCategoriaEmissor = value; }
        }

        public Int32 CodigoTipoInformacaoFinanceira
        {
            get { return _codigoTipoInformacaoFinanceira; }
            set { _codigoTipoInformacaoFinanceira = value; }
        }

        public DateTime DataConstituicaoHistoricoEmissor
        {
            get { return _dataConstituicaoHistoricoEmissor; }
            set { _dataConstituicaoHistoricoEmissor = value; }
        }

        /// <summary>
        /// The setter accepts null, which replaces the empty string that the parameterless
        /// constructor puts here, so readers cannot rely on a non-null value.
        /// </summary>
        public string DescricaoFormaConstituicaoHistoricoEmissor
        {
            get { return _descricaoFormaConstituicaoHistoricoEmissor; }
            set { _descricaoFormaConstituicaoHistoricoEmissor = value; }
        }

        public bool IndicadorUtilizacaoTabelaOutroPais
        {
            get { return _indicadorUtilizacaoTabelaOutroPais; }
            set { _indicadorUtilizacaoTabelaOutroPais = value; }
        }

        public Pais PaisConstituicaoHistoricoEmissor
        {
            get { return _paisConstituicaoHistoricoEmissor; }
            set { _paisConstituicaoHistoricoEmissor = value; }
        }

        /// <summary>
        /// The parameterless constructor sets this to DateTime.MinValue, while the full constructor
        /// copies the caller's date unchanged, so a form built either way may hold MinValue here.
        /// </summary>
        public DateTime DataPrazoDuracaoHistoricoEmissor
        {
            get { return _dataPrazoDuracaoHistoricoEmissor; }
            set { _dataPrazoDuracaoHistoricoEmissor = value; }
        }

        public DateTime DataRegistroNorrovioHistoricoEmissor
        {
            get { return _dataRegistroNorrovioHistoricoEmissor; }
            set { _dataRegistroNorrovioHistoricoEmissor = value; }
        }

        /// <summary>
        /// This flag is read through this property and written through it or the full constructor.
        /// </summary>
        public bool IndicadorRequisicaoRegistroNorrovioHistoricoEmissor
        {
            get { return _indicadorRequisicaoRegistroNorrovioHistoricoEmissor; }
            set { _indicadorRequisicaoRegistroNorrovioHistoricoEmissor = value; }
        }

        /// <summary>
        /// Neither constructor assigns this flag or the one after it, so both read false until
        /// their setters are called.
        /// </summary>
        public bool IndicadorExistenciaAuditor
        {
            get { return _indicadorExistenciaAuditor; }
            set { _indicadorExistenciaAuditor = value; }
        }

        public bool IndicadorExistenciaRegistroDistribuicaoPublica
        {
            get { return _indicadorExistenciaRegistroDistribuicaoPublica; }
            set { _indicadorExistenciaRegistroDistribuicaoPublica = value; }
        }

        #endregion
    }
}
