/*
 * Describes one entry of a report index: the group it belongs to, the item text, the page text and
 * a sort position, plus indentation, grouping flag, grouping level and a path. The class only
 * stores values; no member here reads Ordem, PaddingLeft or the grouping fields.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioIndice
    {
        private string _itemRelatorio;

        /// <summary>
        /// Pagina reads _pagina, which is declared further down; C# allows members in any order.
        /// </summary>
        public string Pagina
        {
            get { return _pagina; }
            set { _pagina = value; }
        }

        public string ItemRelatorio
        {
            get { return _itemRelatorio; }
            set { _itemRelatorio = value; }
        }

        private string _grupo;

        private string _pagina;

        public string Grupo
        {
            get { return _grupo; }
            set { _grupo = value; }
        }

        private int _ordem;

        public int Ordem
        {
            get { return _ordem; }
            set { _ordem = value; }
        }

        /// <summary>
        /// Starts at 0, so entries built with the four-argument constructor get no padding.
        /// </summary>
        private int _paddingLeft = 0;

        public int PaddingLeft
        {
            get { return _paddingLeft; }
            set { _paddingLeft = value; }
        }

        private bool _agrupamento;

        public bool Agrupamento
        {
            get { return _agrupamento; }
            set { _agrupamento = value; }
        }

        private int _nivelAgrupamento;

        public int NivelAgrupamento
        {
            get { return _nivelAgrupamento; }
            set { _nivelAgrupamento = value; }
        }

        private string _fullPath;

        public string FullPath
        {
            get { return _fullPath; }
            set { _fullPath = value; }
        }

        /// <summary>
        /// Leaves every string null, Ordem, PaddingLeft and NivelAgrupamento 0 and Agrupamento
        /// false; callers set properties afterward.
        /// </summary>
        public ViewRelatorioIndice()
        {
        }

        /// <summary>
        /// Fills the four core values through the properties; PaddingLeft, Agrupamento,
        /// NivelAgrupamento and FullPath keep their defaults.
        /// </summary>
        public ViewRelatorioIndice(
            string grupo,
            string itemRelatorio,
            string pagina,
            int ordem)
        {
            this.Grupo = grupo;
            this.ItemRelatorio = itemRelatorio;
            this.Pagina = pagina;
            this.Ordem = ordem;
        }

        /// <summary>
        /// Same as the four-argument form but also sets PaddingLeft, e.g. passing 2 stores 2
        /// instead of 0.
        /// </summary>
        public ViewRelatorioIndice(
            string grupo,
            string itemRelatorio,
            string pagina,
            int ordem,
            int paddingLeft)
        {
            this.Grupo = grupo;
            this.ItemRelatorio = itemRelatorio;
            this.Pagina = pagina;
            this.Ordem = ordem;
            this.PaddingLeft = paddingLeft;
        }
    }
}
