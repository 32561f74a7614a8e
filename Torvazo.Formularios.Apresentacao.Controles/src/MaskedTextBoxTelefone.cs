namespace Torvazo.Formularios.Apresentacao.Controles
{
    /// <summary>
    /// Classe de controle de telefone. Aceita o número do telefone, com até dez dígitos.
    /// </summary>
    public class MaskedTextBoxTelefone : MaskedTextBoxBase
    {
        public MaskedTextBoxTelefone()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Text traz só os dígitos digitados, sem os caracteres de preenchimento.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            Mask = "0000000000";
            this.Size = new System.Drawing.Size(98, 20);
            TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
