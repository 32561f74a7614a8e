/*
 * Holds sixteen string values for the capital-stock report, one private field behind each plain
 * get/set property, with no logic or validation, so an unassigned property reads as null. Several
 * names echo members of ViewRelatorioCapitalSocial, but the two classes share no code, so
 * assigning a value here never changes that view's data.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    /// <summary>
    /// Standalone class with no base type and no numeric members: every value is a string,
    /// including the ones named after amounts and quantities.
    /// </summary>
    public class ViewRelatorioCapitalSocialLiterais
    {
        private string _tituloRelatorio;
        /// <summary>
        /// EscalaMoeda and the next field are plain strings, and nothing in this class applies a
        /// scale to any number.
        /// </summary>
        private string _escalaMoeda;
        private string _escalaQuantidade;
        private string _tituloCapital;
        private string _aprovacao;
        private string _valorCapital;
        private string _prazoIntegralizacao;
        /// <summary>
        /// A separate string returned exactly as set, unrelated to the inherited
        /// QuantidadeAcoesOrdinarias that ViewRelatorioCapitalSocial formats with digit grouping.
        /// </summary>
        private string _quantidadeAcoesOrdinarias;
        private string _quantidadeAcoesPreferenciais;
        private string _quantidadeTotalAcoes;
        private string _capitalSocialPorClasseDeAcao;
        private string _classeAcao;
        private string _quantidadeDeAcoes;
        private string _outrosTitulosConversiveisEmAcoes;
        private string _titulo;
        private string _condicaoParaConversao;

        public string TituloRelatorio {
            get { return _tituloRelatorio; }
            set { _tituloRelatorio = value; }
        }

        public string EscalaMoeda {
            get { return _escalaMoeda; }
            set { _escalaMoeda = value; }
        }

        public string EscalaQuantidade {
            get { return _escalaQuantidade; }
            set { _escalaQuantidade = value; }
        }

        public string TituloCapital {
            get { return _tituloCapital; }
            set { _tituloCapital = value; }
        }

        public string Aprovacao {
            get { return _aprovacao; }
            set { _aprovacao = value; }
        }

        public string ValorCapital {
            get { return _valorCapital; }
            set { _valorCapital = value; }
        }

        public string PrazoIntegralizacao {
            get { return _prazoIntegralizacao; }
            set { _prazoIntegralizacao = value; }
        }

        public string QuantidadeAcoesOrdinarias {
            get { return _quantidadeAcoesOrdinarias; }
            set { _quantidadeAcoesOrdinarias = value; }
        }

        public string QuantidadeAcoesPreferenciais {
            get { return _quantidadeAcoesPreferenciais; }
            set { _quantidadeAcoesPreferenciais = value; }
        }

        public string QuantidadeTotalAcoes {
            get { return _quantidadeTotalAcoes; }
            set { _quantidadeTotalAcoes = value; }
        }

        public string CapitalSocialPorClasseDeAcao {
            get { return _capitalSocialPorClasseDeAcao; }
            set { _capitalSocialPorClasseDeAcao = value; }
        }

        /// <summary>
        /// ClasseAcao, Titulo and CondicaoParaConversao share their names with properties of
        /// ViewRelatorioCapitalSocial but are distinct members of an unrelated class.
        /// </summary>
        public string ClasseAcao {
            get { return _classeAcao; }
            set { _classeAcao = value; }
        }

        public string QuantidadeDeAcoes {
            get { return _quantidadeDeAcoes; }
            set { _quantidadeDeAcoes = value; }
        }

        /// <summary>
        /// Returned unchanged; empty and null values are both passed through with no substitution.
        /// </summary>
        public string OutrosTitulosConversiveisEmAcoes {
            get { return _outrosTitulosConversiveisEmAcoes; }
            set { _outrosTitulosConversiveisEmAcoes = value; }
        }

        public string Titulo {
            get { return _titulo; }
            set { _titulo = value; }
        }

        public string CondicaoParaConversao {
            get { return _condicaoParaConversao; }
            set { _condicaoParaConversao = value; }
        }
    }
}
