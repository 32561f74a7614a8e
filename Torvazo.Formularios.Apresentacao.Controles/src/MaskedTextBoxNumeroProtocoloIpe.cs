namespace Torvazo.Formularios.Apresentacao.Controles
{
    /// <summary>
    /// Classe de controle do número de protocolo IPE. Aceita o número com até oito dígitos.
    /// </summary>
    public class MaskedTextBoxNumeroProtocoloIpe : MaskedTextBoxBase
    {
        public MaskedTextBoxNumeroProtocoloIpe()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Text traz só os dígitos digitados, sem os caracteres de preenchimento.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            Mask = "00000000";
            this.Size = new System.Drawing.Size(80, 20);
            TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
