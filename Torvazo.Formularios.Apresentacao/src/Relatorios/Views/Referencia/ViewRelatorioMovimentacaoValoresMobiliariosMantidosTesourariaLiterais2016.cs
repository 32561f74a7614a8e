/*
 * Carries plain strings for the treasury-held securities movement report, one get/set property per
 * item, each with its own private field. Several names match members of
 * ViewRelatorioMovimentacaoValoresMobiliariosMantidosTesouraria2016 (ValorMobiliario, EspecieAcao,
 * ClasseAcao, FatorCotacao), but nothing in the code links the two classes; any pairing is made by
 * the caller. No values are computed or checked, and every property is null until set.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais2016
    {
        /// <summary>
        /// With no initializers and no constructor, each field starts null, and a setter accepts
        /// null or empty text unchanged.
        /// </summary>
        private string _tituloRelatorio;
        private string _escalaMoeda;
        private string _escalaQuantidade;
        private string _exercicioSocial;
        private string _valorMobiliario;
        private string _especieAcao;
        private string _classeAcao;
        private string _descricaoOutrosValoresMobiliarios;
        private string _movimentacao;
        private string _quantidadeFisica;
        private string _valorTotal;
        private string _precoMedio;
        private string _saldoInicial;
        private string _aquisicao;
        private string _alienacao;
        private string _cancelamento;
        private string _saldoFinal;
        private string _fatorCotacao;
        private string _percentual;

        public string TituloRelatorio
        {
            get => _tituloRelatorio;
            set => _tituloRelatorio = value;
        }

        public string EscalaMoeda
        {
            get => _escalaMoeda;
            set => _escalaMoeda = value;
        }

        public string EscalaQuantidade
        {
            get => _escalaQuantidade;
            set => _escalaQuantidade = value;
        }

        /// <summary>
        /// ExercicioSocial here is only a string, unlike the ExercicioSocial that the data view
        /// reads dates from; setting one has no effect on the other.
        /// </summary>
        public string ExercicioSocial
        {
            get => _exercicioSocial;
            set => _exercicioSocial = value;
        }

        public string ValorMobiliario
        {
            get => _valorMobiliario;
            set => _valorMobiliario = value;
        }

        public string EspecieAcao
        {
            get => _especieAcao;
            set => _especieAcao = value;
        }

        public string ClasseAcao
        {
            get => _classeAcao;
            set => _classeAcao = value;
        }

        public string DescricaoOutrosValoresMobiliarios
        {
            get => _descricaoOutrosValoresMobiliarios;
            set => _descricaoOutrosValoresMobiliarios = value;
        }

        public string Movimentacao
        {
            get => _movimentacao;
            set => _movimentacao = value;
        }

        public string QuantidadeFisica
        {
            get => _quantidadeFisica;
            set => _quantidadeFisica = value;
        }

        public string ValorTotal
        {
            get => _valorTotal;
            set => _valorTotal = value;
        }

        public string PrecoMedio
        {
            get => _precoMedio;
            set => _precoMedio = value;
        }

        /// <summary>
        /// SaldoInicial, Aquisicao, Alienacao, Cancelamento and SaldoFinal are independent strings;
        /// this class keeps no order or relation among them.
        /// </summary>
        public string SaldoInicial
        {
            get => _saldoInicial;
            set => _saldoInicial = value;
        }

        public string Aquisicao
        {
            get => _aquisicao;
            set => _aquisicao = value;
        }

        public string Alienacao
        {
            get => _alienacao;
            set => _alienacao = value;
        }

        public string Cancelamento
        {
            get => _cancelamento;
            set => _cancelamento = value;
        }

        public string SaldoFinal
        {
            get => _saldoFinal;
            set => _saldoFinal = value;
        }

        public string FatorCotacao
        {
            get => _fatorCotacao;
            set => _fatorCotacao = value;
        }

        /// <summary>
        /// Last property; new entries follow the same field-plus-pass-through shape, and nothing in
        /// the class enumerates its members.
        /// </summary>
        public string Percentual
        {
            get => _percentual;
            set => _percentual = value;
        }
    }
}
