/*
 * The top of a tree of serializable entities for one security. It holds three ints, a
 * DadosOperacaoSecuritizadora, and lists of EmissaoValorMobiliario, IndicacaoDevedorCoobrigado,
 * TextoAnexoValorMobiliario, ModificacaoCarteiraCreditoVinculado,
 * DemonstracaoFinanceiraValorMobiliario and InfoFinaDfinSecAuxiliar items. Each
 * EmissaoValorMobiliario in turn holds SerieEmissaoValorMobiliario entries, so an XmlSerializer
 * pass follows the public properties down through emissions to series. The back-reference to
 * FormularioSecuritizadora is excluded from serialization. The explicit Dispose drops the
 * references held here and zeroes the ints.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// TABELAS AUXILIARES – DEZ_03 – ENTIDADES SERIALIZABLE PARA PERSITIR EM XML
    /// </summary>
    [Serializable]
    public class ValorMobiliarioSecuritizadora : IDisposable
    {
        /// <summary>
        /// [NonSerialized] together with [XmlIgnore] on the property keeps this back-reference out
        /// of formatter and XmlSerializer output. After XmlSerializer reads an object back, the
        /// field holds the new empty form from the parameterless constructor, not the original one.
        /// </summary>
        [NonSerialized]
        private FormularioSecuritizadora _formularioSecuritizadora;
        private int _numeroIdentificacaoValorMobiliario;
        private int _codigoTipoValorMobiliario;
        private int _indicadorInstituicaoRegimeFiduciario;
        private List<EmissaoValorMobiliario> _emissoesValorMobiliario;
        private DadosOperacaoSecuritizadora _dadosOperacaoSecuritizadora;
        private List<IndicacaoDevedorCoobrigado> _indicacoesDevedorCoobrigado;
        private List<TextoAnexoValorMobiliario> _textosAnexoValorMobiliario;
        private List<ModificacaoCarteiraCreditoVinculado> _modificacoesCarteiraCreditoVinculado;
        /// <summary>
        /// Neither constructor creates these two lists. On a new instance,
        /// DemonstracoesFinanceirasValorMobiliario and ListaInfoFinaDfinSecAuxiliar return null
        /// until they are set, so callers must check before adding.
        /// </summary>
        private List<DemonstracaoFinanceiraValorMobiliario> _demonstracoesFinanceirasValorMobiliario;
        private List<InfoFinaDfinSecAuxiliar> _lsitaInfoFinaDfinSecAuxiliar;

        /// <summary>
        /// Every other reference field gets a new object or an empty list. Code can then add to
        /// EmissoesValorMobiliario, IndicacoesDevedorCoobrigado, TextosAnexoValorMobiliario and
        /// ModificacoesCarteiraCreditoVinculado without null checks.
        /// </summary>
        public ValorMobiliarioSecuritizadora()
        {
            _formularioSecuritizadora = new FormularioSecuritizadora();
            _numeroIdentificacaoValorMobiliario = 0;
            _codigoTipoValorMobiliario = 0;
            _indicadorInstituicaoRegimeFiduciario = 0;
            _emissoesValorMobiliario = new List<EmissaoValorMobiliario>();
            _dadosOperacaoSecuritizadora = new DadosOperacaoSecuritizadora();
            _indicacoesDevedorCoobrigado = new List<IndicacaoDevedorCoobrigado>();
            _textosAnexoValorMobiliario = new List<TextoAnexoValorMobiliario>();
            _modificacoesCarteiraCreditoVinculado = new List<ModificacaoCarteiraCreditoVinculado>();
        }

        /// <summary>
        /// Stores each of the nine arguments as given, with no copy and no null check. The lists
        /// passed in are shared with the caller, and the two lists not among the parameters stay
        /// null here too.
        /// </summary>
        public ValorMobiliarioSecuritizadora(FormularioSecuritizadora formularioSecuritizadora,
                                             int numeroIdentificacaoValorMobiliario,
                                             int codigoTipoValorMobiliario,
                                             int indicadorInstituicaoRegimeFiduciario,
                                             List<EmissaoValorMobiliario> emissoesValorMobiliario,
                                             DadosOperacaoSecuritizadora dadosOperacaoSecuritizadora,
                                             List<IndicacaoDevedorCoobrigado> indicacoesDevedorCoobrigado,
                                             List<TextoAnexoValorMobiliario> textosAnexoValorMobiliario,
                                             List<ModificacaoCarteiraCreditoVinculado> modificacoesCarteiraCreditoVinculado)
        {
            _formularioSecuritizadora = formularioSecuritizadora;
            _numeroIdentificacaoValorMobiliario = numeroIdentificacaoValorMobiliario;
            _codigoTipoValorMobiliario = codigoTipoValorMobiliario;
            _indicadorInstituicaoRegimeFiduciario = indicadorInstituicaoRegimeFiduciario;
            _emissoesValorMobiliario = emissoesValorMobiliario;
            _dadosOperacaoSecuritizadora = dadosOperacaoSecuritizadora;
            _indicacoesDevedorCoobrigado = indicacoesDevedorCoobrigado;
            _textosAnexoValorMobiliario = textosAnexoValorMobiliario;
            _modificacoesCarteiraCreditoVinculado = modificacoesCarteiraCreditoVinculado;
        }

        #region Propriedades

        [XmlIgnore]
        public FormularioSecuritizadora FormularioSecuritizadora
        {
            get { return _formularioSecuritizadora; }
            set { _formularioSecuritizadora = value; }
        }

        public int NumeroIdentificacaoValorMobiliario
        {
            get { return _numeroIdentificacaoValorMobiliario; }
            set { _numeroIdentificacaoValorMobiliario = value; }
        }

        public  int CodigoTipoValorMobiliario
        {
            get { return _codigoTipoValorMobiliario; }
            set { _codigoTipoValorMobiliario = value; }
        }

        public  int IndicadorInstituicaoRegimeFiduciario
        {
            get { return _indicadorInstituicaoRegimeFiduciario; }

            set { _indicadorInstituicaoRegimeFiduciario = value; }
        }

        public List<EmissaoValorMobiliario> EmissoesValorMobiliario
        {
            get { return _emissoesValorMobiliario; }
            set { _emissoesValorMobiliario = value; }
        }

        public DadosOperacaoSecuritizadora DadosOperacaoSecuritizadora
        {
            get { return _dadosOperacaoSecuritizadora; }
            set { _dadosOperacaoSecuritizadora = value; }
        }

        public List<IndicacaoDevedorCoobrigado> IndicacoesDevedorCoobrigado
        {
            get { return _indicacoesDevedorCoobrigado; }
            set { _indicacoesDevedorCoobrigado = value; }
        }

        public List<TextoAnexoValorMobiliario> TextosAnexoValorMobiliario
        {
            get { return _textosAnexoValorMobiliario; }
            set { _textosAnexoValorMobiliario = value; }
        }

        public List<ModificacaoCarteiraCreditoVinculado> ModificacoesCarteiraCreditoVinculado
        {
            get { return _modificacoesCarteiraCreditoVinculado; }
            set { _modificacoesCarteiraCreditoVinculado = value; }
        }

        public List<DemonstracaoFinanceiraValorMobiliario> DemonstracoesFinanceirasValorMobiliario
        {
            get { return _demonstracoesFinanceirasValorMobiliario; }
            set { _demonstracoesFinanceirasValorMobiliario = value; }
        }

        public List<InfoFinaDfinSecAuxiliar> ListaInfoFinaDfinSecAuxiliar
        {
            get { return _lsitaInfoFinaDfinSecAuxiliar; }
            set { _lsitaInfoFinaDfinSecAuxiliar = value; }
        }
        #endregion

        /// <summary>
        /// Because this is an explicit interface member, it runs only through an IDisposable
        /// reference, such as a using block or a cast. Calling Dispose on a variable typed
        /// ValorMobiliarioSecuritizadora does not compile.
        /// </summary>
        void IDisposable.Dispose()
        {
            // Drops the references to the form, the operation data and four lists, and zeroes the
            // three ints, so reads of those properties return null or 0 afterwards. The referenced
            // objects themselves are not changed, so other holders of the same lists still see
            // their contents.
            _formularioSecuritizadora = null;
            _numeroIdentificacaoValorMobiliario = 0;
            _codigoTipoValorMobiliario = 0;
            _indicadorInstituicaoRegimeFiduciario = 0;
            _emissoesValorMobiliario = null;
            _dadosOperacaoSecuritizadora = null;
            _indicacoesDevedorCoobrigado = null;
            _textosAnexoValorMobiliario = null;
            _modificacoesCarteiraCreditoVinculado = null;
            // SuppressFinalize tells the runtime not to run a finalizer for this object.
            // GC.Collect then forces a collection of all generations each time Dispose runs.
            GC.SuppressFinalize(this);
            GC.Collect();
        }
    }
}
