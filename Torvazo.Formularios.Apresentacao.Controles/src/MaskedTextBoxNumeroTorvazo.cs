namespace Torvazo.Formularios.Apresentacao.Controles
{
    /// <summary>
    /// Caixa com máscara para o número de registro no sistema. A máscara é a que o formulário
    /// que a usa definir.
    /// </summary>
    public class MaskedTextBoxNumeroTorvazo : MaskedTextBoxBase
    {
        public MaskedTextBoxNumeroTorvazo()
        {
            TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
        }
    }
}
