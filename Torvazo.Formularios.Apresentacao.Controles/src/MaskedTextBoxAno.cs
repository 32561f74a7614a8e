using System;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Controles
{
    /// <summary>
    /// Classe de controle de ano. Aceita o ano com quatro dígitos e o entrega também como data do
    /// primeiro dia do ano.
    /// </summary>
    public class MaskedTextBoxAno : MaskedTextBoxBase
    {
        public MaskedTextBoxAno()
        {
            InitializeComponent();
        }

        /// <summary>
        /// O ano digitado como a data de 1º de janeiro no formato curto do idioma configurado, por
        /// exemplo 2020 dá "01/01/2020". Fica vazio enquanto o ano não tem quatro dígitos.
        /// </summary>
        public string Data
        {
            get
            {
                int ano;
                if (this.Text.Trim().Length == 4 && int.TryParse(this.Text, out ano) && ano > 0)
                {
                    return new DateTime(ano, 1, 1).ToString(Idioma.Cultura.DateTimeFormat.ShortDatePattern, Idioma.Cultura);
                }
                return string.Empty;
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            Mask = "0000";
            this.Size = new System.Drawing.Size(40, 20);
            TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
