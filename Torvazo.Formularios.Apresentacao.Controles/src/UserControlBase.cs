using System.ComponentModel;
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;

namespace Torvazo.Formularios.Apresentacao.Controles
{
    /// <summary>
    /// Base dos controles de usuário (grids editáveis, endereços): traz o provedor de erros, o
    /// documento selecionado e a tradução das literais no idioma configurado, como o
    /// FormularioBase faz para os formulários.
    /// </summary>
    public class UserControlBase : UserControl
    {
        #region Atributos

        private IContainer componentesBase = new Container();
        private LiteralGerenciador _literalGerenciador = new LiteralGerenciador();

        /// <summary>
        /// Documento com que os controles estão trabalhando; é estático, logo é o mesmo para todos
        /// os controles do processo.
        /// </summary>
        public static Documento DocumentoSelecionadoUCBase;

        /// <summary>
        /// Marca os erros de validação ao lado dos campos do controle.
        /// </summary>
        public ErrorProvider ProvedorErro;

        #endregion

        #region Construtor

        public UserControlBase()
        {
            // Criado antes do InitializeComponent das classes filhas, que chamam BeginInit/EndInit
            // nele.
            this.ProvedorErro = new ErrorProvider(this.componentesBase);
            this.ProvedorErro.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.ProvedorErro.ContainerControl = this;
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Configuração de aparência que os formulários atribuem ao controle.
        /// </summary>
        public bool UseSelectable { get; set; }

        /// <summary>
        /// Versão das literais em uso: a do documento selecionado, ou a versão atual quando não há
        /// documento gravado.
        /// </summary>
        public static VersaoLiteral VersaoLiteralAtual
        {
            get
            {
                if (DocumentoSelecionadoUCBase != null && DocumentoSelecionadoUCBase.NumeroSequencialDocumento != 0
                    && DocumentoSelecionadoUCBase.VersaoLiteral != null)
                {
                    return DocumentoSelecionadoUCBase.VersaoLiteral;
                }

                VersaoLiteral versaoLiteral = new LiteralGerenciador().RetornarVersaoLiteralAtual();
                if (versaoLiteral == null)
                {
                    versaoLiteral = new VersaoLiteral();
                }
                return versaoLiteral;
            }
        }

        #endregion

        #region LiteralTraduzida

        /// <summary>
        /// Retorna a literal traduzida no idioma configurado, na versão de literal atual.
        /// </summary>
        /// <param name="nomeLiteral">Nome da literal.</param>
        public Literal LiteralTraduzida(string nomeLiteral)
        {
            return LiteralTraduzida(nomeLiteral, VersaoLiteralAtual.NumeroVersaoLiteral);
        }

        /// <summary>
        /// Retorna a literal traduzida no idioma configurado, na versão de literal informada.
        /// </summary>
        public Literal LiteralTraduzida(string nomeLiteral, short numeroVersaoLiteral)
        {
            return _literalGerenciador.RetornarLiteral(Idioma.IdiomaConfigurado, nomeLiteral, numeroVersaoLiteral);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                componentesBase.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
