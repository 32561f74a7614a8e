/*
 * Holds sixteen label texts for the capital-reduction report as plain string properties, each a
 * get/set over its own private field with no logic. Several match the formatted values of
 * ViewRelatorioReducaoCapitalEmissor. For example, DataReducao sits beside
 * DataReducaoCapitalFormatada and ValorTotalReducao beside ValorTotalReducaoCapitalFormatado, so a
 * report can place them side by side. Unset properties read as null.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    /// <summary>
    /// Public, unlike the process-report label classes, and derived only from object, so it carries
    /// captions and nothing computed.
    /// </summary>
    public class ViewRelatorioReducaoCapitalEmissorLiterais
    {
        private string _tituloRelatorio;
        private string _escalaMoeda;
        private string _escalaQuantidade;
        private string _dataLiberacao;
        private string _dataReducao;
        private string _valorTotalReducao;
        private string _quantidadeAcoesOrdinarias;
        private string _quantidadeAcoesPreferenciais;
        private string _quantidadeTotalAcoes;
        private string _percentualSubscricaoRelacaoCapitalAnterior;
        private string _valorRestituidoPorAcao;
        private string _capitalSocialPorClasseDeAcao;
        private string _classeAcao;
        private string _quantidadeAcoes;
        private string _formaDeRestituicao;
        private string _razaoParaReducao;

        public string TituloRelatorio
        {
            get { return _tituloRelatorio; }
            set { _tituloRelatorio = value; }
        }

        /// <summary>
        /// Holds text only; ViewRelatorioReducaoCapitalEmissor formats amounts as stored and
        /// applies no scale, so this label changes no number.
        /// </summary>
        public string EscalaMoeda
        {
            get { return _escalaMoeda; }
            set { _escalaMoeda = value; }
        }

        /// <summary>
        /// The same holds for share counts: QuantidadeAcaoOrdinariaFormatada and its siblings print
        /// the stored counts without scaling.
        /// </summary>
        public string EscalaQuantidade
        {
            get { return _escalaQuantidade; }
            set { _escalaQuantidade = value; }
        }

        /// <summary>
        /// Pairs with DataDeLiberacaoFormatada in the value view, whose name differs, so labels and
        /// values here cannot be matched by identical names alone.
        /// </summary>
        public string DataLiberacao
        {
            get { return _dataLiberacao; }
            set { _dataLiberacao = value; }
        }

        public string DataReducao
        {
            get { return _dataReducao; }
            set { _dataReducao = value; }
        }

        public string ValorTotalReducao
        {
            get { return _valorTotalReducao; }
            set { _valorTotalReducao = value; }
        }

        public string QuantidadeAcoesOrdinarias
        {
            get { return _quantidadeAcoesOrdinarias; }
            set { _quantidadeAcoesOrdinarias = value; }
        }

        public string QuantidadeAcoesPreferenciais
        {
            get { return _quantidadeAcoesPreferenciais; }
            set { _quantidadeAcoesPreferenciais = value; }
        }

        public string QuantidadeTotalAcoes
        {
            get { return _quantidadeTotalAcoes; }
            set { _quantidadeTotalAcoes = value; }
        }

        public string PercentualSubscricaoRelacaoCapitalAnterior
        {
            get { return _percentualSubscricaoRelacaoCapitalAnterior; }
            set { _percentualSubscricaoRelacaoCapitalAnterior = value; }
        }

        public string ValorRestituidoPorAcao
        {
            get { return _valorRestituidoPorAcao; }
            set { _valorRestituidoPorAcao = value; }
        }

        public string CapitalSocialPorClasseDeAcao
        {
            get { return _capitalSocialPorClasseDeAcao; }
            set { _capitalSocialPorClasseDeAcao = value; }
        }

        /// <summary>
        /// ClasseAcao and QuantidadeAcoes label the per-class pair ClasseAcao and
        /// QuantidadeClasseAcao, which are plain strings the caller sets on the value view.
        /// </summary>
        public string ClasseAcao
        {
            get { return _classeAcao; }
            set { _classeAcao = value; }
        }

        public string QuantidadeAcoes
        {
            get { return _quantidadeAcoes; }
            set { _quantidadeAcoes = value; }
        }

        public string FormaDeRestituicao
        {
            get { return _formaDeRestituicao; }
            set { _formaDeRestituicao = value; }
        }

        public string RazaoParaReducao
        {
            get { return _razaoParaReducao; }
            set { _razaoParaReducao = value; }
        }
    }
}
