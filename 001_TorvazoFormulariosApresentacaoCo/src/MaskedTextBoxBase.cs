using System.Windows.Forms;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;

namespace Torvazo.Formularios.Apresentacao.Controles
{
    /// <summary>
    /// Base das caixas com máscara (CPF, CNPJ, CEP, data, ano, telefone...): uma MaskedTextBox que
    /// também traduz as literais das suas mensagens no idioma configurado.
    /// </summary>
    public class MaskedTextBoxBase : MaskedTextBox
    {
        private LiteralGerenciador _literalGerenciador = new LiteralGerenciador();

        public MaskedTextBoxBase()
            : base()
        {
        }

        /// <summary>
        /// The text as TextMaskFormat gives it, as on .NET: Mono's MaskedTextBox gives the shown text, prompts
        /// included ("2___"), while a keystroke's TextChanged runs, and the screens' handlers read Text.
        /// Null sets an empty text, as on .NET (Mono's throws). While the text is set, Mono's own setter reads Text
        /// to tell a change, so there it gets the shown text (given the new text, it raised no TextChanged).
        /// </summary>
        public override string Text
        {
            get
            {
                System.ComponentModel.MaskedTextProvider provedor = _definindo ? null : MaskedTextProvider;
                return provedor == null ? base.Text : provedor.ToString(true, (TextMaskFormat & MaskFormat.IncludePrompt) != 0,
                    (TextMaskFormat & MaskFormat.IncludeLiterals) != 0, 0, provedor.Length);
            }
            set
            {
                bool definindo = _definindo;
                _definindo = true;
                try { base.Text = value ?? string.Empty; }
                finally { _definindo = definindo; }
            }
        }

        private bool _definindo;

        protected override void OnTextChanged(System.EventArgs e)
        {
            bool definindo = _definindo;
            _definindo = false;
            try { base.OnTextChanged(e); }
            finally { _definindo = definindo; }
        }

        /// <summary>
        /// The mask; a new one keeps TextMaskFormat, as on .NET (Mono's sets it back to IncludeLiterals, so a
        /// CPF box turned CNPJ gave "11,222,333/0001-81" in pt-BR).
        /// </summary>
        public new string Mask
        {
            get { return base.Mask; }
            set
            {
                MaskFormat formato = TextMaskFormat;
                base.Mask = value;
                TextMaskFormat = formato;
            }
        }

        #region LiteralTraduzida

        /// <summary>
        /// Retorna a literal traduzida no idioma configurado, na versão de literal atual.
        /// </summary>
        /// <param name="nomeLiteral">Nome da literal.</param>
        public Literal LiteralTraduzida(string nomeLiteral)
        {
            return LiteralTraduzida(nomeLiteral, UserControlBase.VersaoLiteralAtual.NumeroVersaoLiteral);
        }

        /// <summary>
        /// Retorna a literal traduzida no idioma configurado, na versão de literal informada.
        /// </summary>
        public Literal LiteralTraduzida(string nomeLiteral, short numeroVersaoLiteral)
        {
            return _literalGerenciador.RetornarLiteral(Idioma.IdiomaConfigurado, nomeLiteral, numeroVersaoLiteral);
        }

        #endregion
    }
}
