namespace Torvazo.Formularios.Apresentacao.Controles
{
    /// <summary>
    /// Classe de controle de dia. Aceita o dia do mês com dois dígitos.
    /// </summary>
    public class MaskedTextBoxDia : MaskedTextBoxBase
    {
        public MaskedTextBoxDia()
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
