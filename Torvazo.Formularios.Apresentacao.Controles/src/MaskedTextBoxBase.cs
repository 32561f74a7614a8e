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
        private bool _avisandoAlteracao;

        public MaskedTextBoxBase()
            : base()
        {
        }

        /// <summary>
        /// While TextChanged runs, the text as TextMaskFormat gives it, as on .NET: Mono's MaskedTextBox gives there the
        /// shown text, prompts included ("2___"), when a keystroke raises it, and the screens' handlers read Text (elsewhere
        /// Mono's gives it as TextMaskFormat; read so while Mono sets the shown text, the keystroke that fills the mask
        /// neither raised TextChanged nor showed its character). Null sets an empty text, as on .NET (Mono's throws).
        /// </summary>
        public override string Text
        {
            get
            {
                System.ComponentModel.MaskedTextProvider provedor = _avisandoAlteracao ? MaskedTextProvider : null;
                return provedor == null ? base.Text : provedor.ToString(true, (TextMaskFormat & MaskFormat.IncludePrompt) != 0,
                    (TextMaskFormat & MaskFormat.IncludeLiterals) != 0, 0, provedor.Length);
            }
            set { base.Text = value ?? string.Empty; }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            bool avisando = _avisandoAlteracao;
            _avisandoAlteracao = true;
            try { base.OnTextChanged(e); }
            finally { _avisandoAlteracao = avisando; }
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
