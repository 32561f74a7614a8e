using System.Globalization;
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Controles
{
    /// <summary>
    /// Caixa de números inteiros (quantidades, idades, números de documento): aceita só dígitos e,
    /// quando permitido, o sinal de menos no início. O texto fica sem separador de milhares.
    /// </summary>
    public class TextBoxNumerico : TextBoxPadrao
    {
        private bool _permiteNegativo = true;

        public TextBoxNumerico()
        {
        }

        /// <summary>
        /// Define se o sinal de menos é aceito.
        /// </summary>
        public void PermitirNegativo(bool permite)
        {
            _permiteNegativo = permite;
        }

        /// <summary>
        /// Define o número máximo de caracteres da caixa.
        /// </summary>
        public void setarMaxLength(int tamanho)
        {
            this.MaxLength = tamanho;
        }

        /// <summary>
        /// Recusa o que não for dígito; o menos só entra na primeira posição, uma vez. Teclas de
        /// controle (apagar, copiar, colar) passam.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                string restante = this.Text.Remove(this.SelectionStart, this.SelectionLength);
                bool menosAceito = e.KeyChar == '-' && _permiteNegativo && this.SelectionStart == 0 && !restante.Contains("-");
                if (!menosAceito)
                {
                    e.Handled = true;
                }
            }
            base.OnKeyPress(e);
        }

        /// <summary>
        /// Um número que a tela escreve com separador de milhares (por exemplo a quantidade "1.000"
        /// de uma linha mostrada de novo) fica sem ele: assim o leem os tratadores de Leave dos
        /// formulários (as regras de negócio que trocam "." por ",") e as telas que usam long.Parse
        /// ou long.TryParse.
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                decimal valor = 0;
                bool agrupado = value != null && value.Contains(Idioma.Cultura.NumberFormat.NumberGroupSeparator)
                    && decimal.TryParse(value, NumberStyles.AllowThousands | NumberStyles.AllowLeadingSign, Idioma.Cultura, out valor);
                base.Text = agrupado ? valor.ToString(Idioma.Cultura) : value;
            }
        }
    }
}
