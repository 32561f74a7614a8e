using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Controles
{
    /// <summary>
    /// Caixa de valores (moeda, percentuais, quantidades com decimais). Aceita só dígitos e o
    /// separador decimal do idioma configurado, com no máximo CasasDecimais casas e sem passar de
    /// ValorMaximo; ao sair do campo o valor fica com as casas decimais completas e sem separador
    /// de milhares, por exemplo "1234,5" com duas casas vira "1234,50".
    /// </summary>
    public class TextBoxValor : TextBoxPadrao
    {
        #region Atributos

        private int _casasDecimais = 2;
        private decimal _valorMaximo = decimal.MaxValue;
        private TextBoxValorModo _textBoxValorModo = TextBoxValorModo.Normal;

        /// <summary>
        /// Evita que a formatação feita durante a digitação dispare outra formatação.
        /// </summary>
        private bool _formatando;

        #endregion

        #region Construtor

        public TextBoxValor()
        {
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Número de casas decimais aceitas e exibidas.
        /// </summary>
        public int CasasDecimais
        {
            get { return _casasDecimais; }
            set { _casasDecimais = value; }
        }

        /// <summary>
        /// Maior valor (em módulo) que a caixa aceita.
        /// </summary>
        public decimal ValorMaximo
        {
            get { return _valorMaximo; }
            set { _valorMaximo = value; }
        }

        /// <summary>
        /// Modo de digitação da caixa.
        /// </summary>
        public TextBoxValorModo TextBoxValorModo
        {
            get { return _textBoxValorModo; }
            set { _textBoxValorModo = value; }
        }

        /// <summary>
        /// Um valor que a tela escreve com separador de milhares (a quantidade "1.000" ou a reserva
        /// "2.000,00" de uma linha mostrada de novo) fica sem ele, com as casas decimais da caixa:
        /// as telas leem o texto com Convert.ToInt64 ou NumberStyles.AllowDecimalPoint.
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                if (!_formatando && base.Text.Contains(Idioma.Cultura.NumberFormat.NumberGroupSeparator))
                {
                    _formatando = true;
                    Formatar("F");
                    _formatando = false;
                }
            }
        }

        /// <summary>
        /// Indica se o sinal de menos é aceito.
        /// </summary>
        protected virtual bool PermiteValorNegativo
        {
            get { return _textBoxValorModo == TextBoxValorModo.AceitarNegativos; }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Valida o valor da caixa. Vazio só passa quando permiteVazio; um texto que não é número
        /// (ou negativo onde não se aceita) lança ValorInvalidoExcecao e um valor acima de
        /// ValorMaximo lança TamanhoInvalidoExcecao.
        /// </summary>
        public void Validar(bool permiteVazio)
        {
            if (string.IsNullOrEmpty(this.Text.Trim()))
            {
                if (!permiteVazio)
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
                return;
            }

            decimal valor;
            if (!decimal.TryParse(this.Text, NumberStyles.Number, Idioma.Cultura, out valor)
                || (valor < 0 && !PermiteValorNegativo))
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }

            if (Math.Abs(valor) > _valorMaximo)
            {
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
            }
        }

        /// <summary>
        /// Indica se o texto que ficaria na caixa após a digitação é um valor aceito: sinal
        /// (quando permitido), dígitos e até CasasDecimais casas, sem passar de ValorMaximo.
        /// </summary>
        private bool ValorAceito(string texto)
        {
            NumberFormatInfo formato = Idioma.Cultura.NumberFormat;
            string semMilhares = texto.Replace(formato.NumberGroupSeparator, string.Empty);

            string padrao = "^" + (PermiteValorNegativo ? "-?" : string.Empty) + @"\d*";
            if (_casasDecimais > 0)
            {
                padrao += "(" + Regex.Escape(formato.NumberDecimalSeparator) + @"\d{0," + _casasDecimais + "})?";
            }
            padrao += "$";

            if (!Regex.IsMatch(semMilhares, padrao))
            {
                return false;
            }

            decimal valor;
            if (decimal.TryParse(semMilhares, NumberStyles.Number, Idioma.Cultura, out valor) && Math.Abs(valor) > _valorMaximo)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Recusa a tecla que deixaria na caixa um valor não aceito; teclas de controle (apagar,
        /// copiar, colar) passam.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar))
            {
                string textoNovo = this.Text.Substring(0, this.SelectionStart) + e.KeyChar
                    + this.Text.Substring(this.SelectionStart + this.SelectionLength);

                if (e.KeyChar.ToString() == Idioma.Cultura.NumberFormat.NumberGroupSeparator || !ValorAceito(textoNovo))
                {
                    e.Handled = true;
                }
            }
            base.OnKeyPress(e);
        }

        /// <summary>
        /// No modo ComAlteracaoAoDigitar, reagrupa os milhares a cada alteração feita pelo usuário,
        /// mantendo o cursor no fim do texto.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            if (_textBoxValorModo == TextBoxValorModo.ComAlteracaoAoDigitar && this.Focused && !_formatando)
            {
                string formatado = Funcoes.FormatarMilharesCampoNumericoGenerico(this.Text);
                if (formatado != this.Text)
                {
                    _formatando = true;
                    this.Text = formatado;
                    this.SelectionStart = this.Text.Length;
                    _formatando = false;
                }
            }
            base.OnTextChanged(e);
        }

        /// <summary>
        /// Ao sair do campo, o valor fica com as casas decimais completas e sem separador de
        /// milhares, e assim o leem os tratadores de Leave dos formulários (as regras de negócio que
        /// trocam "." por ",") e as telas ao salvar a linha. Texto vazio ou que não é número fica
        /// como está.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            Formatar("F");
            base.OnLeave(e);
        }

        private void Formatar(string formato)
        {
            decimal valor;
            if (!string.IsNullOrEmpty(this.Text.Trim())
                && decimal.TryParse(this.Text, NumberStyles.Number, Idioma.Cultura, out valor))
            {
                this.Text = valor.ToString(formato + _casasDecimais, Idioma.Cultura);
            }
        }

        #endregion
    }
}
