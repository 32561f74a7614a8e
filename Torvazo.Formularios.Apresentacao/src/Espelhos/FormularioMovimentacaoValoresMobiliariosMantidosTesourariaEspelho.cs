/*
 * Builds a display-ready copy of one record of securities held in treasury. The constructor copies
 * the record's identifiers and writes the fiscal-year end date, every quantity and every monetary
 * figure as formatted text. It also turns three numeric codes into descriptions by looking them up
 * in three static domain lists. The private Traduzir methods fill those lists on first use through
 * the manager that the constructor creates from the document sequence number. The manager and each
 * code field must be assigned before the matching Traduzir call runs. Setting a property later
 * stores the value as given, with no reformatting and no new lookup.
 */
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;

namespace Torvazo.Formularios.Apresentacao.Espelhos
{
    public class FormularioMovimentacaoValoresMobiliariosMantidosTesourariaEspelho
    {
        #region Declarações

        /// <summary>
        /// Created first in the constructor. It is used only to load a domain list when that list
        /// is still empty, so every Traduzir call depends on it already being set.
        /// </summary>
        private MovimentacaoValoresMobiliariosMantidosTesourariaGerenciador _movimentacaoGerenciador;

        /// <summary>
        /// The constructor assigns every field in this region, so these initial values never
        /// survive construction; they only show the intended default kind (zero, empty or null).
        /// </summary>
        private int _numeroIdentificacaoValorMobiliarioMantidoTerouraria = 0;
        private FormularioReferencia _formularioReferencia = new FormularioReferencia();
        private ExercicioSocial _exercicioSocial = new ExercicioSocial();
        private string _dataExercicioSocial = string.Empty;
        private int _codigoValorMobiliario = 0;
        private string _descricaoValorMobiliario = string.Empty;
        private int _codigoEspecieAcao = 0;
        private string _descricaoEspecieAcao = string.Empty;
        private int _codigoClasseAcaoPreferencial = 0;
        private string _descricaoClasseAcaoPreferencial = string.Empty;
        /// <summary>
        /// Holds the free-text description copied from the source entity. This is different from
        /// _descricaoValorMobiliario, which holds the domain text looked up from
        /// _codigoValorMobiliario.
        /// </summary>
        private string _descricaoValoresMobiliarios = string.Empty;
        /// <summary>
        /// Quantity fields hold numbers already formatted with the "#,##0" pattern. The total and
        /// average-price fields below use "#,##0.00", so they always show two decimals.
        /// </summary>
        private string _quantidadeFisicaSaldoInicial = string.Empty;
        private string _valorTotalSaldoInicial = null;
        private string _valorPrecoMedioSaldoInicial = null;
        private string _quantidadeFisicaAquisicao = string.Empty;
        private string _valorTotalAquisicao = null;
        private string _valorPrecoMedioAquisicao = null;
        private string _quantidadeFisicaAlienacao = string.Empty;
        private string _valorTotalAlienacao = null;
        private string _valorPrecoMedioAlienacao = null;
        private string _quantidadeFisicaCancelamento = string.Empty;
        private string _valorTotalCancelamento = null;
        private string _valorPrecoMedioCancelamento = null;
        private string _quantidadeFisicaSaldoFinal = string.Empty;
        private string _valorTotalSaldoFinal = null;
        private string _valorPrecoMedioSaldoFinal = null;

        /// <summary>
        /// These lists are static, so every instance in the process shares them. Whichever instance
        /// first finds a list empty loads it through its own manager, and later instances reuse
        /// that content whatever their document number. A list that loads empty is queried again on
        /// the next lookup.
        /// </summary>
        private static List<DetalheDominio> listaDominiosValorMobiliario = new List<DetalheDominio>();
        private static List<DetalheDominio> listaDominiosEspecieAcao = new List<DetalheDominio>();
        private static List<DetalheDominio> listaDominiosClasseAcaoPreferencial = new List<DetalheDominio>();

        #endregion

        #region Propriedades

        /// <summary>
        /// Identifica o registro
        /// </summary>
        public int NumeroIdentificacaoValorMobiliarioMantidoTerouraria
        {
            get { return _numeroIdentificacaoValorMobiliarioMantidoTerouraria; }
            set { _numeroIdentificacaoValorMobiliarioMantidoTerouraria = value; }
        }

        /// <summary>
        /// Referencia do Formulario
        /// </summary>
        public FormularioReferencia FormularioReferencia
        {
            get { return _formularioReferencia; }
            set { _formularioReferencia = value; }
        }

        /// <summary>
        /// Exercício Social
        /// </summary>
        public ExercicioSocial ExercicioSocial
        {
            get { return _exercicioSocial; }
            set { _exercicioSocial = value; }
        }

        /// <summary>
        /// Data Exercício Social
        /// </summary>
        public string DataExercicioSocial
        {
            get { return _dataExercicioSocial; }
            set { _dataExercicioSocial = value; }
        }

        /// <summary>
        /// Codigo do Valor Mobiliario
        /// </summary>
        public int CodigoValorMobiliario
        {
            get { return _codigoValorMobiliario; }
            set { _codigoValorMobiliario = value; }
        }

        /// <summary>
        /// Descrição do Valor Mobiliario
        /// </summary>
        public string DescricaoValorMobiliario
        {
            get { return _descricaoValorMobiliario; }
            set { _descricaoValorMobiliario = value; }
        }

        /// <summary>
        /// Codigo da Especie da Acao
        /// </summary>
        public int CodigoEspecieAcao
        {
            get { return _codigoEspecieAcao; }
            set { _codigoEspecieAcao = value; }
        }

        /// <summary>
        /// Descrição da Especie da Acao
        /// </summary>
        public string DescricaoEspecieAcao
        {
            get { return _descricaoEspecieAcao; }
            set { _descricaoEspecieAcao = value; }
        }

        /// <summary>
        /// Codigo da Classe da Acao Preferencial
        /// </summary>
        public int CodigoClasseAcaoPreferencial
        {
            get { return _codigoClasseAcaoPreferencial; }
            set { _codigoClasseAcaoPreferencial = value; }
        }

        /// <summary>
        /// Descrição da Classe da Acao Preferencial
        /// </summary>
        public string DescricaoClasseAcaoPreferencial
        {
            get { return _descricaoClasseAcaoPreferencial; }
            set { _descricaoClasseAcaoPreferencial = value; }
        }

        /// <summary>
        /// Descrição dos Valores Mobiliarios
        /// </summary>
        public string DescricaoValoresMobiliarios
        {
            get { return _descricaoValoresMobiliarios; }
            set { _descricaoValoresMobiliarios = value; }
        }

        /// <summary>
        /// Qde Física do Saldo Inicial até Encerramento do Exercício Social
        /// </summary>
        public string QuantidadeFisicaSaldoInicial
        {
            get { return _quantidadeFisicaSaldoInicial; }
            set { _quantidadeFisicaSaldoInicial = value; }
        }

        /// <summary>
        /// Qde Física Aquisição até Encerramento do Exercício Social
        /// </summary>
        public string QuantidadeFisicaAquisicao
        {
            get { return _quantidadeFisicaAquisicao; }
            set { _quantidadeFisicaAquisicao = value; }
        }

        /// <summary>
        /// Qde Física Alienação até Encerramento do Exercício Social
        /// </summary>
        public string QuantidadeFisicaAlienacao
        {
            get { return _quantidadeFisicaAlienacao; }
            set { _quantidadeFisicaAlienacao = value; }
        }

        /// <summary>
        /// Qde Física Cancelamento até Encerramento do Exercício Social
        /// </summary>
        public string QuantidadeFisicaCancelamento
        {
            get { return _quantidadeFisicaCancelamento; }
            set { _quantidadeFisicaCancelamento = value; }
        }

        /// <summary>
        /// Qde Física do Saldo Final até Encerramento do Exercício Social
        /// </summary>
        public string QuantidadeFisicaSaldoFinal
        {
            get { return _quantidadeFisicaSaldoFinal; }
            set { _quantidadeFisicaSaldoFinal = value; }
        }

        /// <summary>
        /// Valor Total do Saldo Inicial até Encerramento do Exercício Social
        /// </summary>
        public string ValorTotalSaldoInicial
        {
            get { return _valorTotalSaldoInicial; }
            set { _valorTotalSaldoInicial = value; }
        }

        /// <summary>
        /// Valor Total Aquisição até Encerramento do Exercício Social
        /// </summary>
        public string ValorTotalAquisicao
        {
            get { return _valorTotalAquisicao; }
            set { _valorTotalAquisicao = value; }
        }

        /// <summary>
        /// Valor Total Alienação até Encerramento do Exercício Social
        /// </summary>
        public string ValorTotalAlienacao
        {
            get { return _valorTotalAlienacao; }
            set { _valorTotalAlienacao = value; }
        }

        /// <summary>
        /// Valor Total Cancelamento até Encerramento do Exercício Social
        /// </summary>
        public string ValorTotalCancelamento
        {
            get { return _valorTotalCancelamento; }
            set { _valorTotalCancelamento = value; }
        }

        /// <summary>
        /// Valor Total do Saldo Final até Encerramento do Exercício Social
        /// </summary>
        public string ValorTotalSaldoFinal
        {
            get { return _valorTotalSaldoFinal; }
            set { _valorTotalSaldoFinal = value; }
        }

        /// <summary>
        /// Preço Médio do Saldo Inicial até Encerramento do Exercício Social
        /// </summary>
        public string ValorPrecoMedioSaldoInicial
        {
            get { return _valorPrecoMedioSaldoInicial; }
            set { _valorPrecoMedioSaldoInicial = value; }
        }

        /// <summary>
        /// Preço Médio Aquisição até Encerramento do Exercício Social
        /// </summary>
        public string ValorPrecoMedioAquisicao
        {
            get { return _valorPrecoMedioAquisicao; }
            set { _valorPrecoMedioAquisicao = value; }
        }

        /// <summary>
        /// Preço Médio Alienação até Encerramento do Exercício Social
        /// </summary>
        public string ValorPrecoMedioAlienacao
        {
            get { return _valorPrecoMedioAlienacao; }
            set { _valorPrecoMedioAlienacao = value; }
        }

        /// <summary>
        /// Preço Médio Cancelamento até Encerramento do Exercício Social
        /// </summary>
        public string ValorPrecoMedioCancelamento
        {
            get { return _valorPrecoMedioCancelamento; }
            set { _valorPrecoMedioCancelamento = value; }
        }

        /// <summary>
        /// Preço Médio do Saldo Final até Encerramento do Exercício Social
        /// </summary>
        public string ValorPrecoMedioSaldoFinal
        {
            get { return _valorPrecoMedioSaldoFinal; }
            set { _valorPrecoMedioSaldoFinal = value; }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Construtor
        /// </summary>
        public FormularioMovimentacaoValoresMobiliariosMantidosTesourariaEspelho(long numeroSequencialDocumento, MovimentacaoValoresMobiliariosMantidosTesouraria movimentacaoValoresMobiliarios)
        {
            // Must run before the Traduzir calls below, because they read _movimentacaoGerenciador
            // when a domain list is still empty.
            _movimentacaoGerenciador = new MovimentacaoValoresMobiliariosMantidosTesourariaGerenciador(numeroSequencialDocumento);

            _numeroIdentificacaoValorMobiliarioMantidoTerouraria = movimentacaoValoresMobiliarios.NumeroIdentificacaoValorMobiliarioMantidoTerouraria;
            _formularioReferencia = movimentacaoValoresMobiliarios.FormularioReferencia;
            _exercicioSocial = movimentacaoValoresMobiliarios.ExercicioSocial;
            // In a .NET custom format the "/" is replaced by the current culture's date separator,
            // so the text depends on the thread culture. The ExercicioSocial of the source must
            // not be null, or this line throws.
            _dataExercicioSocial = movimentacaoValoresMobiliarios.ExercicioSocial.DataFimExercicioSocial.ToString("dd/MM/yyyy");
            // Each code is copied into its field before the matching Traduzir call. The lookups
            // read the fields, not the source entity, so reordering these lines would look up a
            // stale value (zero).
            _codigoValorMobiliario = movimentacaoValoresMobiliarios.CodigoValorMobiliario;
            // Returns an empty string when the code has no matching domain option, so the
            // description is never null.
            _descricaoValorMobiliario = TraduzirValorMobiliario();
            // The entity's own description goes to _descricaoValoresMobiliarios, not to the
            // looked-up _descricaoValorMobiliario set just above.
            _descricaoValoresMobiliarios = movimentacaoValoresMobiliarios.DescricaoValorMobiliario;
            _codigoEspecieAcao = movimentacaoValoresMobiliarios.CodigoEspecieAcao;
            _descricaoEspecieAcao = TraduzirEspecieAcao();
            _codigoClasseAcaoPreferencial = movimentacaoValoresMobiliarios.CodigoClasseAcaoPreferencial;
            _descricaoClasseAcaoPreferencial = TraduzirClasseAcaoPreferencial();
            // "#,##0" groups thousands with the current culture's separator and shows no decimals.
            // For example, 1234567 becomes "1,234,567" under an English culture or "1.234.567"
            // under pt-BR.
            _quantidadeFisicaSaldoInicial = movimentacaoValoresMobiliarios.QuantidadeFisicaSaldoInicial.ToString("#,##0");
            // "#,##0.00" always shows two decimals. For example, 1234.5 becomes "1,234.50" and 0
            // becomes "0.00" under an English culture; the separators follow the current culture.
            _valorTotalSaldoInicial = movimentacaoValoresMobiliarios.ValorTotalSaldoInicial.ToString("#,##0.00");
            _valorPrecoMedioSaldoInicial = movimentacaoValoresMobiliarios.ValorPrecoMedioSaldoInicial.ToString("#,##0.00");
            _quantidadeFisicaAquisicao = movimentacaoValoresMobiliarios.QuantidadeFisicaAquisicao.ToString("#,##0");
            _valorTotalAquisicao = movimentacaoValoresMobiliarios.ValorTotalAquisicao.ToString("#,##0.00");
            _valorPrecoMedioAquisicao = movimentacaoValoresMobiliarios.ValorPrecoMedioAquisicao.ToString("#,##0.00");
            _quantidadeFisicaAlienacao = movimentacaoValoresMobiliarios.QuantidadeFisicaAlienacao.ToString("#,##0");
            _valorTotalAlienacao = movimentacaoValoresMobiliarios.ValorTotalAlienacao.ToString("#,##0.00");
            _valorPrecoMedioAlienacao = movimentacaoValoresMobiliarios.ValorPrecoMedioAlienacao.ToString("#,##0.00");
            _quantidadeFisicaCancelamento = movimentacaoValoresMobiliarios.QuantidadeFisicaCancelamento.ToString("#,##0");
            _valorTotalCancelamento = movimentacaoValoresMobiliarios.ValorTotalCancelamento.ToString("#,##0.00");
            _valorPrecoMedioCancelamento = movimentacaoValoresMobiliarios.ValorPrecoMedioCancelamento.ToString("#,##0.00");
            // The final balance is copied as the source reports it. Nothing here checks it against
            // the initial balance plus acquisitions minus disposals and cancellations.
            _quantidadeFisicaSaldoFinal = movimentacaoValoresMobiliarios.QuantidadeFisicaSaldoFinal.ToString("#,##0");
            _valorTotalSaldoFinal = movimentacaoValoresMobiliarios.ValorTotalSaldoFinal.ToString("#,##0.00");
            _valorPrecoMedioSaldoFinal = movimentacaoValoresMobiliarios.ValorPrecoMedioSaldoFinal.ToString("#,##0.00");
        }

        /// <summary>
        /// Gives the text shown for _codigoValorMobiliario. If the shared list is empty it loads it
        /// once through the manager, then takes the first entry whose Dominio.CodigoOpcao equals
        /// the code.
        /// </summary>
        private string TraduzirValorMobiliario()
        {
            if (listaDominiosValorMobiliario.Count == 0)
            {
                // Replaces the shared static list, so every later instance finds it non-empty and
                // skips this call.
                listaDominiosValorMobiliario = _movimentacaoGerenciador.ListarValorMobiliario();
            }

            // List.Find returns the first match. If the domain holds duplicate option codes, the
            // first one loaded wins.
            DetalheDominio detalheDominio = listaDominiosValorMobiliario.Find(d => d.Dominio.CodigoOpcao == _codigoValorMobiliario);

            // No match yields an empty string rather than null. For example, the default code 0
            // with no option 0 in the domain gives "".
            if (detalheDominio == null)
                return string.Empty;
            else
                return detalheDominio.DescricaoOpcaoDominio;

        }

        /// <summary>
        /// Same lazy-load-then-find steps as TraduzirValorMobiliario, using the species list and
        /// _codigoEspecieAcao. That field must already hold the entity's code when this runs.
        /// </summary>
        private string TraduzirEspecieAcao()
        {
            if (listaDominiosEspecieAcao.Count == 0)
            {
                listaDominiosEspecieAcao = _movimentacaoGerenciador.ListarEspecieAcao();
            }

            // The lambda reads the instance field at call time, so it sees the value assigned just
            // before the call in the constructor.
            DetalheDominio detalheDominio = listaDominiosEspecieAcao.Find(d => d.Dominio.CodigoOpcao == _codigoEspecieAcao);

            if (detalheDominio == null)
                return string.Empty;
            else
                return detalheDominio.DescricaoOpcaoDominio;
        }

        /// <summary>
        /// Same pattern for the preferred share class list, matched against
        /// _codigoClasseAcaoPreferencial. An unknown or unset code yields an empty description.
        /// </summary>
        private string TraduzirClasseAcaoPreferencial()
        {
            if (listaDominiosClasseAcaoPreferencial.Count == 0)
            {
                // This loads the shared list only the first time it is found empty. The result is
                // reused by every instance afterward.
                listaDominiosClasseAcaoPreferencial = _movimentacaoGerenciador.ListarClasseAcaoPreferencial();
            }

            DetalheDominio detalheDominio = listaDominiosClasseAcaoPreferencial.Find(d => d.Dominio.CodigoOpcao == _codigoClasseAcaoPreferencial);

            if (detalheDominio == null)
                return string.Empty;
            else
                return detalheDominio.DescricaoOpcaoDominio;
        }

        #endregion Métodos
    }
}
