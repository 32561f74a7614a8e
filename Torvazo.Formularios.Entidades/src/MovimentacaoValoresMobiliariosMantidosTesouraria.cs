using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Classe que representa a movimentação de valores mobiliários mantidos em tesouraria - em
    /// companhia Aberta
    /// </summary>
    public class MovimentacaoValoresMobiliariosMantidosTesouraria
    {
        
        #region Atributos
        
        /// <summary>
        /// Exercício Social + Código + Versão + PKSequencial do Pai
        /// Número Identificação Valor Mobiliario Mantido Terouraria
        /// </summary>
        private int _numeroIdentificacaoValorMobiliarioMantidoTerouraria = 0;
        /// <summary>
        /// Formulário de Referência
        /// </summary>
        private FormularioReferencia _formularioReferencia = new FormularioReferencia();
        /// <summary>
        /// Exercício Social
        /// Data de Fim do Ano Fiscal e ano
        /// </summary>
        private ExercicioSocial _exercicioSocial = new ExercicioSocial();
        /// <summary>
        /// Código de valor mobiliario
        /// 052ACAO,053BONUS,054PREFERENCIAS,079SUO
        /// </summary>
        private int _codigoValorMobiliario = 0;
        /// <summary>
        /// Código da Espécie de Ação
        /// </summary>
        private int _codigoEspecieAcao = 0;
        /// <summary>
        /// Código da Classe de Ação Preferencial
        /// Pode ser nulo
        /// </summary>
        private int _codigoClasseAcaoPreferencial = 0;
        /// <summary>
        /// Descrição do Valor Mobiliário
        /// Não pode ser nulo
        /// </summary>
        private string _descricaoValorMobiliario = string.Empty;
        /// <summary>
        /// Quantidade Física - Saldo Inicial
        /// </summary>
        private long _quantidadeFisicaSaldoInicial = 0;
        /// <summary>
        /// Valor Total - Saldo Inicial
        /// </summary>
        private decimal _valorTotalSaldoInicial = 0.0M;
        /// <summary>
        /// Valor Preço Medio - Saldo Inicial
        /// </summary>
        private decimal _valorPrecoMedioSaldoInicial = 0.0M;
        /// <summary>
        /// Quantidade Física - Aquisição
        /// </summary>
        private long _quantidadeFisicaAquisicao = 0;
        /// <summary>
        /// Valor Total - Aquisição
        /// </summary>
        private decimal _valorTotalAquisicao = 0.0M;
        /// <summary>
        /// Valor Preço Medio - Aquisição
        /// </summary>
        private decimal _valorPrecoMedioAquisicao = 0.0M;
        /// <summary>
        /// Quantidade Física - Alienação
        /// </summary>
        private long _quantidadeFisicaAlienacao = 0;
        /// <summary>
        /// Valor Total - Alienação
        /// </summary>
        private decimal _valorTotalAlienacao = 0.0M;
        /// <summary>
        /// Valor Preço Medio - Alienação
        /// </summary>
        private decimal _valorPrecoMedioAlienacao = 0.0M;
        /// <summary>
        /// Quantidade Física - Cancelamento
        /// </summary>
        private long _quantidadeFisicaCancelamento = 0;
        /// <summary>
        /// Quantidade Física - Saldo Final
        /// </summary>
        private long _quantidadeFisicaSaldoFinal = 0;
        /// <summary>
        /// Valor Total - Cancelamento
        /// </summary>
        private decimal _valorTotalCancelamento = 0.0M;
        /// <summary>
        /// Valor Preço Medio -  Cancelamento
        /// </summary>
        private decimal _valorPrecoMedioCancelamento = 0.0M;
        /// <summary>
        /// Valor Total - Saldo Final
        /// </summary>
        private decimal _valorTotalSaldoFinal = 0.0M;
        /// <summary>
        /// Valor Preço Medio - Saldo Final
        /// </summary>
        private decimal _valorPrecoMedioSaldoFinal = 0.0M;

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor Default
        /// </summary>
        public MovimentacaoValoresMobiliariosMantidosTesouraria() 
        {
            // Numbers and amounts are already zero from the field initializers and the two nested
            // objects are already created there, so only the description is set again here.
            _descricaoValorMobiliario = string.Empty;
        }

        /// <summary>
        /// Construtor Populado
        /// </summary>
        public MovimentacaoValoresMobiliariosMantidosTesouraria(MovimentacaoValoresMobiliariosMantidosTesouraria movimentacaoValoresMobiliariosMantidosTesouraria)
        {
            // Copy constructor. Value fields are copied, but the form and fiscal-year objects are
            // references, so the copy and the source share them and a change through one shows in
            // the other.
            _numeroIdentificacaoValorMobiliarioMantidoTerouraria = movimentacaoValoresMobiliariosMantidosTesouraria.NumeroIdentificacaoValorMobiliarioMantidoTerouraria;
            // Shared reference: editing FormularioReferencia on the copy also edits it on the
            // source.
            _formularioReferencia = movimentacaoValoresMobiliariosMantidosTesouraria.FormularioReferencia;
            // Shared reference, as with the form above.
            _exercicioSocial = movimentacaoValoresMobiliariosMantidosTesouraria.ExercicioSocial;
            _codigoValorMobiliario = movimentacaoValoresMobiliariosMantidosTesouraria.CodigoValorMobiliario;
            _codigoEspecieAcao = movimentacaoValoresMobiliariosMantidosTesouraria.CodigoEspecieAcao;
            _codigoClasseAcaoPreferencial = movimentacaoValoresMobiliariosMantidosTesouraria.CodigoClasseAcaoPreferencial;
            _descricaoValorMobiliario = movimentacaoValoresMobiliariosMantidosTesouraria.DescricaoValorMobiliario;
            // Each movement (opening balance, acquisition, disposal, cancellation, closing
            // balance) carries a quantity, a total and an average price. This class only stores
            // them and never derives one from another.
            _quantidadeFisicaSaldoInicial = movimentacaoValoresMobiliariosMantidosTesouraria.QuantidadeFisicaSaldoInicial;
            _valorTotalSaldoInicial = movimentacaoValoresMobiliariosMantidosTesouraria.ValorTotalSaldoInicial;
            _valorPrecoMedioSaldoInicial = movimentacaoValoresMobiliariosMantidosTesouraria.ValorPrecoMedioSaldoInicial;
            _quantidadeFisicaAquisicao = movimentacaoValoresMobiliariosMantidosTesouraria.QuantidadeFisicaAquisicao;
            _valorTotalAquisicao = movimentacaoValoresMobiliariosMantidosTesouraria.ValorTotalAquisicao;
            _valorPrecoMedioAquisicao = movimentacaoValoresMobiliariosMantidosTesouraria.ValorPrecoMedioAquisicao;
            _quantidadeFisicaAlienacao = movimentacaoValoresMobiliariosMantidosTesouraria.QuantidadeFisicaAlienacao;
            _valorTotalAlienacao = movimentacaoValoresMobiliariosMantidosTesouraria.ValorTotalAlienacao;
            _valorPrecoMedioAlienacao = movimentacaoValoresMobiliariosMantidosTesouraria.ValorPrecoMedioAlienacao;
            // Cancellation quantity is copied before the closing quantity and amounts; the order
            // has no effect because these are independent assignments.
            _quantidadeFisicaCancelamento = movimentacaoValoresMobiliariosMantidosTesouraria.QuantidadeFisicaCancelamento;
            _valorTotalCancelamento = movimentacaoValoresMobiliariosMantidosTesouraria.ValorTotalCancelamento;
            _valorPrecoMedioCancelamento = movimentacaoValoresMobiliariosMantidosTesouraria.ValorPrecoMedioCancelamento;
            // The closing balance is copied as given, not recomputed from the opening balance and
            // the movements.
            _quantidadeFisicaSaldoFinal = movimentacaoValoresMobiliariosMantidosTesouraria.QuantidadeFisicaSaldoFinal;
            _valorTotalSaldoFinal = movimentacaoValoresMobiliariosMantidosTesouraria.ValorTotalSaldoFinal;
            _valorPrecoMedioSaldoFinal = movimentacaoValoresMobiliariosMantidosTesouraria.ValorPrecoMedioSaldoFinal;
        }

        /// <summary>
        /// Construtor Populado com o Documento do Formulário de Referência
        /// </summary>
        public MovimentacaoValoresMobiliariosMantidosTesouraria( Documento documento)
        {
            // The field initializer has already created a FormularioReferencia, so the document
            // can be set on it without a null check.
            _descricaoValorMobiliario = string.Empty;
            // Only the document is taken from the argument; every other field keeps its zero or
            // empty default.
            _formularioReferencia.Documento = documento;
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Número Identificação Valor Mobiliario Mantido Terouraria
        /// Exercício Social + Código + Versão + PKSequencial do Pai (MovimentacoesValoresMobiliariosMantidosTesouraria)
        /// </summary>
        public int NumeroIdentificacaoValorMobiliarioMantidoTerouraria
        {
            // Despite the description, this is a single int set by the caller; this class builds
            // nothing from the fiscal year, code and version.
            get { return _numeroIdentificacaoValorMobiliarioMantidoTerouraria; }
            set { _numeroIdentificacaoValorMobiliarioMantidoTerouraria = value; }
        }

        /// <summary>
        /// FormularioReferencia Documento - Exercício Social + Código + Versão do Formulário de Referência
        /// </summary>
        [XmlIgnore()]
        public FormularioReferencia FormularioReferencia
        {
            // Not written to XML, so a deserialized instance gets a fresh FormularioReferencia
            // from the field initializer, without the document.
            get { return _formularioReferencia; }
            set { _formularioReferencia = value; }
        }

        /// <summary>
        /// ExercicioSocial - Data de Fim do Ano Fiscal e ano
        /// </summary>
        public ExercicioSocial ExercicioSocial
        {
            // Serialized to XML, unlike FormularioReferencia, so the fiscal year survives a round
            // trip.
            get { return _exercicioSocial; }
            set { _exercicioSocial = value; }
        }

        /// <summary>
        /// Código da Espécie de Ação
        /// </summary>
        public int CodigoEspecieAcao
        {
            get { return _codigoEspecieAcao; }
            set { _codigoEspecieAcao = value; }
        }

        /// <summary>
        /// Código Valor Mobiliário - 052ACAO,053BONUS,054PREFERENCIAS,079SUO
        /// </summary>
        public int CodigoValorMobiliario
        {
            // The code is kept as a plain int; no check ties it to the listed kinds of security.
            get { return _codigoValorMobiliario; }
            set { _codigoValorMobiliario = value; }
        }

        /// <summary>
        /// Código da Classe de Ação Preferencial - Pode ser nulo
        /// </summary>
        public int CodigoClasseAcaoPreferencial
        {
            // An int cannot hold null, so 0 is the value left when no preferred class is set.
            get { return _codigoClasseAcaoPreferencial; }
            set { _codigoClasseAcaoPreferencial = value; }
        }

        /// <summary>
        /// Descrição do Valor Mobiliário - Não pode ser nulo
        /// </summary>
        public string DescricaoValorMobiliario
        {
            get { return _descricaoValorMobiliario; }
            // The description starts empty, but the setter does not reject null.
            set { _descricaoValorMobiliario = value; }
        }

        /// <summary>
        /// Quantidade Física - Saldo Inicial
        /// </summary>
        public long QuantidadeFisicaSaldoInicial
        {
            get { return _quantidadeFisicaSaldoInicial; }
            // Quantities are long and amounts are decimal, so large share counts and monetary
            // values keep exact precision; decimal avoids binary rounding in money.
            set { _quantidadeFisicaSaldoInicial = value; }
        }

        /// <summary>
        /// Valor Total - Saldo Inicial
        /// </summary>
        public decimal ValorTotalSaldoInicial
        {
            get { return _valorTotalSaldoInicial; }
            set { _valorTotalSaldoInicial = value; }
        }

        /// <summary>
        /// Valor Preço Medio - Saldo Inicial
        /// </summary>
        public decimal ValorPrecoMedioSaldoInicial
        {
            get { return _valorPrecoMedioSaldoInicial; }
            // The average price is stored, not computed. With a total of 1000 and a quantity of 50
            // a caller would expect 20, but nothing here enforces that.
            set { _valorPrecoMedioSaldoInicial = value; }
        }

        /// <summary>
        /// Quantidade Física - Aquisição
        /// </summary>
        public long QuantidadeFisicaAquisicao
        {
            get { return _quantidadeFisicaAquisicao; }
            set { _quantidadeFisicaAquisicao = value; }
        }

        /// <summary>
        /// Valor Total - Aquisição
        /// </summary>
        public decimal ValorTotalAquisicao
        {
            get { return _valorTotalAquisicao; }
            set { _valorTotalAquisicao = value; }
        }

        /// <summary>
        /// Valor Preço Medio - Aquisição
        /// </summary>
        public decimal ValorPrecoMedioAquisicao
        {
            get { return _valorPrecoMedioAquisicao; }
            set { _valorPrecoMedioAquisicao = value; }
        }

        /// <summary>
        /// Quantidade Física - Alienação
        /// </summary>
        public long QuantidadeFisicaAlienacao
        {
            get { return _quantidadeFisicaAlienacao; }
            set { _quantidadeFisicaAlienacao = value; }
        }

        /// <summary>
        /// Valor Total - Alienação
        /// </summary>
        public decimal ValorTotalAlienacao
        {
            get { return _valorTotalAlienacao; }
            set { _valorTotalAlienacao = value; }
        }

        /// <summary>
        /// Valor Preço Medio - Alienação
        /// </summary>
        public decimal ValorPrecoMedioAlienacao
        {
            get { return _valorPrecoMedioAlienacao; }
            set { _valorPrecoMedioAlienacao = value; }
        }

        /// <summary>
        /// Quantidade Física - Cancelamento
        /// </summary>
        public long QuantidadeFisicaCancelamento
        {
            get { return _quantidadeFisicaCancelamento; }
            set { _quantidadeFisicaCancelamento = value; }
        }

        /// <summary>
        /// Quantidade Física - Saldo Final
        /// </summary>
        public long QuantidadeFisicaSaldoFinal
        {
            get { return _quantidadeFisicaSaldoFinal; }
            // The closing quantity is independent of the opening balance plus acquisitions minus
            // disposals and cancellations; keeping them consistent is up to the caller.
            set { _quantidadeFisicaSaldoFinal = value; }
        }

        /// <summary>
        /// Valor Total - Cancelamento
        /// </summary>
        public decimal ValorTotalCancelamento
        {
            get { return _valorTotalCancelamento; }
            set { _valorTotalCancelamento = value; }
        }

        /// <summary>
        /// Valor Preço Medio -  Cancelamento
        /// </summary>
        public decimal ValorPrecoMedioCancelamento
        {
            get { return _valorPrecoMedioCancelamento; }
            set { _valorPrecoMedioCancelamento = value; }
        }

        /// <summary>
        /// Valor Total - Saldo Final
        /// </summary>
        public decimal ValorTotalSaldoFinal
        {
            get { return _valorTotalSaldoFinal; }
            set { _valorTotalSaldoFinal = value; }
        }

        /// <summary>
        /// Valor Preço Medio - Saldo Final
        /// </summary>
        public decimal ValorPrecoMedioSaldoFinal
        {
            get { return _valorPrecoMedioSaldoFinal; }
            set { _valorPrecoMedioSaldoFinal = value; }
        }

        #endregion
    }
}
