/*
 * Text holder for the share-capital distribution report, with eighteen string properties and no
 * logic. Each property reads and writes its own private field, which stays null until assigned.
 * Blank lines group the fields into header values, a single AcoesEmCirculacao entry, three
 * quantity/percentage pairs and a per-class block. The quantity and percentage names match the
 * formatted getters on ViewRelatorioDistribuicaoCapitalSocial. For example,
 * QuantidadeAcoesOrdinarias sits beside QuantidadeAcoesOrdinariasFormatado there. Nothing here
 * reads from or writes to that class.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioDistribuicaoCapitalSocialLiterais
    {
        private string _tituloRelatorio;
        /// <summary>
        /// EscalaMoeda and EscalaQuantidade are plain strings. No code here or in the row type's
        /// getters divides or multiplies any number by a scale; the row type formats raw inherited
        /// values.
        /// </summary>
        private string _escalaMoeda;
        private string _escalaQuantidade;
        private string _quantidadeAcionistasPessoasFisicas;
        private string _quantidadeAcionistasPessoasJuridicas;
        private string _quantidadeInvestidoresInstitucionais;
        /// <summary>
        /// Held as text, whereas the row type formats its own assembly date in
        /// DataUltimaAssembleiaFormatada as dd/MM/yyyy.
        /// </summary>
        private string _ultimaAssembleia;

        private string _acoesEmCirculacao;

        /// <summary>
        /// Each share kind has a quantity and a percentage entry set independently. On the row type
        /// the matching numbers use different patterns: grouped integers for quantities and three
        /// decimals for percentages.
        /// </summary>
        private string _quantidadeAcoesOrdinarias;
        private string _percentualAcoesOrdinarias;

        private string _quantidadeAcoesPreferenciais;
        private string _percentualAcoesPreferenciais;

        /// <summary>
        /// The total pair follows the ordinary and preferred pairs. No sum is computed here.
        /// </summary>
        private string _quantidadeTotalAcoes;
        private string _percentualTotalAcoes;

        /// <summary>
        /// Per-class block with PorClasseDeAcoes and three plural-named entries. The row type keeps
        /// its per-class text under the singular ClasseAcao, QuantidadeAcao and PercentualAcao, so
        /// no name matches directly.
        /// </summary>
        private string _porClasseDeAcoes;
        private string _classeAcoes;
        private string _quantidadeAcoes;
        private string _percentualAcoes;


        public string TituloRelatorio
        {
            get { return _tituloRelatorio; }
            set { _tituloRelatorio = value; }
        }

        public string EscalaMoeda
        {
            get { return _escalaMoeda; }
            set { _escalaMoeda = value; }
        }

        public string EscalaQuantidade
        {
            get { return _escalaQuantidade; }
            set { _escalaQuantidade = value; }
        }

        public string QuantidadeAcionistasPessoasFisicas
        {
            get { return _quantidadeAcionistasPessoasFisicas; }
            set { _quantidadeAcionistasPessoasFisicas = value; }
        }

        public string QuantidadeAcionistasPessoasJuridicas
        {
            get { return _quantidadeAcionistasPessoasJuridicas; }
            set { _quantidadeAcionistasPessoasJuridicas = value; }
        }

        public string QuantidadeInvestidoresInstitucionais
        {
            get { return _quantidadeInvestidoresInstitucionais; }
            set { _quantidadeInvestidoresInstitucionais = value; }
        }

        public string UltimaAssembleia
        {
            get { return _ultimaAssembleia; }
            set { _ultimaAssembleia = value; }
        }

        public string AcoesEmCirculacao
        {
            get { return _acoesEmCirculacao; }
            set { _acoesEmCirculacao = value; }
        }

        public string QuantidadeAcoesOrdinarias
        {
            get { return _quantidadeAcoesOrdinarias; }
            set { _quantidadeAcoesOrdinarias = value; }
        }

        public string PercentualAcoesOrdinarias
        {
            get { return _percentualAcoesOrdinarias; }
            set { _percentualAcoesOrdinarias = value; }
        }

        public string QuantidadeAcoesPreferenciais
        {
            get { return _quantidadeAcoesPreferenciais; }
            set { _quantidadeAcoesPreferenciais = value; }
        }

        public string PercentualAcoesPreferenciais
        {
            get { return _percentualAcoesPreferenciais; }
            set { _percentualAcoesPreferenciais = value; }
        }

        public string QuantidadeTotalAcoes
        {
            get { return _quantidadeTotalAcoes; }
            set { _quantidadeTotalAcoes = value; }
        }

        public string PercentualTotalAcoes
        {
            get { return _percentualTotalAcoes; }
            set { _percentualTotalAcoes = value; }
        }


        public string PorClasseDeAcoes
        {
            get { return _porClasseDeAcoes; }
            set { _porClasseDeAcoes = value; }
        }

        public string ClasseAcoes
        {
            get { return _classeAcoes; }
            set { _classeAcoes = value; }
        }

        public string QuantidadeAcoes
        {
            get { return _quantidadeAcoes; }
            set { _quantidadeAcoes = value; }
        }

        public string PercentualAcoes
        {
            get { return _percentualAcoes; }
            set { _percentualAcoes = value; }
        }
    }
}
