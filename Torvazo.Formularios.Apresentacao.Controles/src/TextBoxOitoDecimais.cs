namespace Torvazo.Formularios.Apresentacao.Controles
{
    /// <summary>
    /// Caixa de valores com oito casas decimais (percentuais das informações financeiras).
    /// </summary>
    public class TextBoxOitoDecimais : TextBoxValor
    {
        public TextBoxOitoDecimais()
        {
            this.CasasDecimais = 8;
        }

        /// <summary>
        /// Define o número máximo de caracteres da caixa.
        /// </summary>
        public void setarMaxLength(int tamanho)
        {
            this.MaxLength = tamanho;
        }
    }
}
