using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views
{
    /// <summary>
    /// Classe representativa de Documento
    /// para ser usada em impressão de relatório
    /// </summary>
    public class ViewRelatorioDocumento : Documento
    {
        
    }
}
