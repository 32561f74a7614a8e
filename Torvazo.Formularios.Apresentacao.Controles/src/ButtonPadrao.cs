using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using System;
using System.Windows.Forms;
using MetroFramework.Controls;
using System.Collections.Generic;
using System.Drawing;

namespace Torvazo.Formularios.Apresentacao.Controles
{
    /// <summary>
    /// Blue button with white text that also looks up translated captions and field titles for the
    /// configured language.
    /// </summary>
    public class ButtonPadrao : MetroButton
    {
        private LiteralGerenciador _literalGerenciador = new LiteralGerenciador();
        private static VersaoLiteral _versaoLiteralAtual;
        private IList<TituloGrupoQuadroCampo> _listGrupoQuadroCampo;
        #region Constructor
        /// <summary>
        /// Construtor do controle.
        /// </summary>
        public ButtonPadrao()
            : base()
        {
            this.ForeColor = Color.White;
            this.BackColor = Color.SteelBlue;
            this.UseCustomBackColor = true;
            this.UseCustomForeColor = true;

            // Setting the checked, hover and pressed colours to the same blue keeps the button
            // looking unchanged in every mouse state.
            this.FlatAppearance.CheckedBackColor = this.FlatAppearance.MouseOverBackColor = this.FlatAppearance.MouseDownBackColor = Color.SteelBlue;
        }


        #endregion

        #region Eventos do mouse
        /// <summary>
        /// Overridden with an empty body, so the base class's mouse-enter handling never runs.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
        }

        #endregion

        #region LiteralTraduzida


        /// <summary>
        /// Passa uma Literal Traduzida, utiliza o numero de versão atual da literal da sessão.
        /// </summary>
        /// <param name="nomeLiteral">Nome da literal.</param>
        /// <returns>Retorna uma Literal Traduzida.</returns>
        public Literal LiteralTraduzida(string nomeLiteral)
        {
            // Uses the shared cached version, so the first call may hit the data layer.
            short numeroVersaoLiteralAtual = VersaoLiteralAtual.NumeroVersaoLiteral;

            return LiteralTraduzida(nomeLiteral, numeroVersaoLiteralAtual);
        }

        /// <summary>
        /// Passa uma Literal Traduzida. Utiliza o numero de versão passado como parâmetro.
        /// </summary>
        public Literal LiteralTraduzida(string nomeLiteral, short numeroVersaoLiteral)
        {
            Literal literal = _literalGerenciador.RetornarLiteral(Idioma.IdiomaConfigurado, nomeLiteral, numeroVersaoLiteral);

            return literal;
        }

        #endregion

        #region Resource
        /// <summary>
        /// Lista os objetos do tipo Resource, o armazena em uma lista.
        /// </summary>
        /// <param name="codigoTipoDocumento">Codigo do tipo do documento.</param>
        public void ListarResources(int codigoTipoDocumento, int numeroVersaoLiteral, int numeroVersaoGrupoQuadroCampo)
        {
            GrupoQuadroCampoGerenciador grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();
            // Replaces any earlier list, so only the most recent document type and versions apply
            // to RetornarResource.
            _listGrupoQuadroCampo = grupoQuadroCampoGerenciador.ListarResources(codigoTipoDocumento, numeroVersaoLiteral, numeroVersaoGrupoQuadroCampo, Idioma.IdiomaConfigurado);
        }

        /// <summary>
        /// Retorna um objeto do tipo Resource.
        /// </summary>
        /// <param name="tagControle">TagControle que vai guardar as informações do controle como: Label, ToolTip, etc.</param>
        public TituloGrupoQuadroCampo RetornarResource(string tagControle)
        {
            GrupoQuadroCampoGerenciador grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();
            // Relies on ListarResources having been called first; otherwise the list passed here
            // is still null.
            TituloGrupoQuadroCampo resource = grupoQuadroCampoGerenciador.SelecionaResource(tagControle, _listGrupoQuadroCampo);

            return resource;
        }
        #endregion


        /// <summary>
        /// Retorna a Versão da Literal Atual da sessão.
        /// </summary>
        public static VersaoLiteral VersaoLiteralAtual
        {
            get
            {
                // The version is fetched once and cached in a static field, so every button in the
                // process shares it until the process ends; later changes to the current version
                // are not seen.
                if (ReferenceEquals(_versaoLiteralAtual, null))
                {
                    LiteralGerenciador literalGerenciador = new LiteralGerenciador();
                    VersaoLiteral versaoLiteral = new VersaoLiteral();
                    versaoLiteral = literalGerenciador.RetornarVersaoLiteralAtual();

                    // A null result is replaced by an empty VersaoLiteral, so callers never get
                    // null, though its version number is then the default short value.
                    if (ReferenceEquals(versaoLiteral, null))
                    {
                        _versaoLiteralAtual = new VersaoLiteral();
                    }
                    else
                    {
                        _versaoLiteralAtual = versaoLiteral;
                    }
                }

                return _versaoLiteralAtual;
            }
        }
    }
}
