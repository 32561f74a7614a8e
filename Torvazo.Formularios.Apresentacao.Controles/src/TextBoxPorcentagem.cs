namespace Torvazo.Formularios.Apresentacao.Controles
{
    /// <summary>
    /// Caixa de percentuais: valores de 0 a 100, com duas casas decimais.
    /// </summary>
    public class TextBoxPorcentagem : TextBoxValor
    {
        public TextBoxPorcentagem()
        {
            this.ValorMaximo = 100;
        }
    }
}
