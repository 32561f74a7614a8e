namespace Torvazo.Formularios.Apresentacao.Controles
{
    /// <summary>
    /// Classe de controle de DDD. Aceita o código de área do telefone, com até quatro dígitos.
    /// </summary>
    public class MaskedTextBoxDDD : MaskedTextBoxBase
    {
        public MaskedTextBoxDDD()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Text traz só os dígitos digitados, sem os caracteres de preenchimento.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            Mask = "0000";
            this.Size = new System.Drawing.Size(43, 20);
            TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
