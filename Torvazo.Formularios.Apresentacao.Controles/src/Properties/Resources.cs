using System.Drawing;

namespace Torvazo.Formularios.Apresentacao.Controles.Properties
{
    /// <summary>
    /// Imagens dos botões dos grids editáveis (contrair, expandir, validar). A arte original não
    /// acompanha o projeto: cada imagem é um quadro em branco do tamanho de um ícone de botão.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Contrair
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap Expandir
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap Validar
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
