/*
 * Lets the user pick a language with two radio buttons and save the choice through
 * LiteralGerenciador.Salvar; the save button's text and tooltip come from the translated "SALVAR"
 * literal, set at construction and again whenever IdiomaAlterado fires.
 */
using System;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Gerenciador;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioConfiguracoes : FormularioBase
    {
        /// <summary>
        /// Culture code from the last checked radio button; it stays null until one is checked.
        /// </summary>
        private string _idioma;

        public FormularioConfiguracoes()
        {
            InitializeComponent();
            LiteralGerenciador.IdiomaAlterado += LiteralGerenciador_IdiomaAlterado;
            // Unsubscribing on close stops the static event from keeping the closed form alive and
            // updating it.
            FormClosed += (sender, e) => LiteralGerenciador.IdiomaAlterado -= LiteralGerenciador_IdiomaAlterado;
            ConfigurarApresentacao();
        }

        void LiteralGerenciador_IdiomaAlterado()
        {
            ConfigurarApresentacao();
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            LiteralGerenciador.Salvar(_idioma);
        }

        private void ConfigurarApresentacao()
        {
            btnSalvar.Text = LiteralTraduzida("SALVAR").DescricaoLiteral;

            ControleToolTip.SetToolTip(btnSalvar, 
                                       LiteralTraduzida("SALVAR").DescricaoCompletaLiteral);
        }


        private void rdbPortugues_CheckedChanged(object sender, EventArgs e)
        {
            var rdb = (RadioButton)sender;

            // CheckedChanged also fires when a button is unchecked, so only the newly checked one
            // writes its code.
            if(rdb.Checked)
            {
                _idioma = "PT-BR";
            }
        }

        private void rdbIngles_CheckedChanged(object sender, EventArgs e)
        {
            var rdb = (RadioButton)sender;

            if(rdb.Checked)
            {
                _idioma = "EN-US";
            }
        }
    }
}
