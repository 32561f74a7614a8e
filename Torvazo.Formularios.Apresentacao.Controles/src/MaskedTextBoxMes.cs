namespace Torvazo.Formularios.Apresentacao.Controles
{
    /// <summary>
    /// Classe de controle de mês. Aceita o mês com dois dígitos.
    /// </summary>
    public class MaskedTextBoxMes : MaskedTextBoxBase
    {
        public MaskedTextBoxMes()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Text traz só os dígitos digitados, sem os caracteres de preenchimento.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            Mask = "00";
            this.Size = new System.Drawing.Size(30, 20);
            TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
