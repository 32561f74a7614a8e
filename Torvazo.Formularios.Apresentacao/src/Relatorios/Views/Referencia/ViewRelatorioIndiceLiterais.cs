/*
 * Holds the single title caption for the report index; it stays null until assigned.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioIndiceLiterais
    {
        private string _tituloRelatorio;

        public string TituloRelatorio
        {
            get { return _tituloRelatorio; }
            set { _tituloRelatorio = value; }
        }
    }
}
