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
