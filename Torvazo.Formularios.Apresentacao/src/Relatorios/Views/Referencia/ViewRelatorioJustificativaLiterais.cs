/*
 * Stores two string values, each behind a get/set property backed by a private field; neither is
 * checked, and each reads null until assigned.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioJustificativaLiterais
    {
        private string _tituloRelatorio;
        public string TituloRelatorio
        {
            set { _tituloRelatorio = value; }
            get { return _tituloRelatorio; }
        }

        private string _justificativaDocumento;
        public string JustificativaDocumento
        {
            set { _justificativaDocumento = value; }
            get { return _justificativaDocumento; }
        }
    }
}
