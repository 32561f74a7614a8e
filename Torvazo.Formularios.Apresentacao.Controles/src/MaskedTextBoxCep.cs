using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Controles
{
    /// <summary>
    /// Classe de controle de cep.Mascara o campo do tipo cep, segundo o formato definido no idioma padrao do usuario logado.
    /// </summary>
    public class MaskedTextBoxCep : MaskedTextBoxBase
    {
        public MaskedTextBoxCep()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Text drops the hyphen and any prompt characters, so a fully typed code reads as eight
        /// digits.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            Mask = "00000-000";
            this.Size = new System.Drawing.Size(67, 20);
            TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.ResumeLayout(false);
            this.PerformLayout();

        }




    }
}
