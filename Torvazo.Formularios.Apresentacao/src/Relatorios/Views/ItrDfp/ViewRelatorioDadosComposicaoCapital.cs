/*
 * Holds the cells of a share-count grid as ready-made text, with two blocks
 * (DoCapitalIntegralizado and EmTesouraria). Each block has three rows (Ordinarias, Preferenciais,
 * Total) and three columns, so there are 18 cells, each with one private field and one get/set
 * property. Nothing is computed or checked here: a caller fills the properties and a report reads
 * them back unchanged. The constructor starts every cell as an empty string, so a cell that is
 * never assigned reads as "" rather than null. Row and column labels are not stored here;
 * ViewRelatorioDadosComposicaoCapitalLiterais has text properties named after the same rows and
 * columns.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.ItrDfp
{
    public class ViewRelatorioDadosComposicaoCapital
    {
        /// <summary>
        /// Fields are named ColunaN_Row_Block. The digit picks one of three columns, and the same
        /// digit means the same column in both blocks and in all three rows.
        /// </summary>
        private string _valorColuna1_Ordinarias_DoCapitalIntegralizado;
        private string _valorColuna2_Ordinarias_DoCapitalIntegralizado;
        private string _valorColuna3_Ordinarias_DoCapitalIntegralizado;

        private string _valorColuna1_Preferenciais_DoCapitalIntegralizado;
        private string _valorColuna2_Preferenciais_DoCapitalIntegralizado;
        private string _valorColuna3_Preferenciais_DoCapitalIntegralizado;

        /// <summary>
        /// The Total row is stored, not derived. Nothing here adds Ordinarias and Preferenciais, so
        /// a caller that changes either must set the matching Total itself. For example, "100" and
        /// "50" in column 1 leave the column 1 Total empty until a caller assigns "150" or whatever
        /// text is wanted.
        /// </summary>
        private string _valorColuna1_Total_DoCapitalIntegralizado;
        private string _valorColuna2_Total_DoCapitalIntegralizado;
        private string _valorColuna3_Total_DoCapitalIntegralizado;

        /// <summary>
        /// Second block, with the same three rows and three columns as the first, filled
        /// independently of it.
        /// </summary>
        private string _valorColuna1_Ordinarias_EmTesouraria;
        private string _valorColuna2_Ordinarias_EmTesouraria;
        private string _valorColuna3_Ordinarias_EmTesouraria;

        private string _valorColuna1_Preferenciais_EmTesouraria;
        private string _valorColuna2_Preferenciais_EmTesouraria;
        private string _valorColuna3_Preferenciais_EmTesouraria;

        private string _valorColuna1_Total_EmTesouraria;
        private string _valorColuna2_Total_EmTesouraria;
        private string _valorColuna3_Total_EmTesouraria;

        /// <summary>
        /// Setting every field to string.Empty means a report reading any property of a new
        /// instance gets a blank cell instead of null.
        /// </summary>
        public ViewRelatorioDadosComposicaoCapital()
        {
            _valorColuna1_Ordinarias_DoCapitalIntegralizado = string.Empty;
            _valorColuna2_Ordinarias_DoCapitalIntegralizado = string.Empty;
            _valorColuna3_Ordinarias_DoCapitalIntegralizado = string.Empty;

            _valorColuna1_Preferenciais_DoCapitalIntegralizado = string.Empty;
            _valorColuna2_Preferenciais_DoCapitalIntegralizado = string.Empty;
            _valorColuna3_Preferenciais_DoCapitalIntegralizado = string.Empty;

            _valorColuna1_Total_DoCapitalIntegralizado = string.Empty;
            _valorColuna2_Total_DoCapitalIntegralizado = string.Empty;
            _valorColuna3_Total_DoCapitalIntegralizado = string.Empty;

            _valorColuna1_Ordinarias_EmTesouraria = string.Empty;
            _valorColuna2_Ordinarias_EmTesouraria = string.Empty;
            _valorColuna3_Ordinarias_EmTesouraria = string.Empty;

            _valorColuna1_Preferenciais_EmTesouraria = string.Empty;
            _valorColuna2_Preferenciais_EmTesouraria = string.Empty;
            _valorColuna3_Preferenciais_EmTesouraria = string.Empty;

            _valorColuna1_Total_EmTesouraria = string.Empty;
            _valorColuna2_Total_EmTesouraria = string.Empty;
            _valorColuna3_Total_EmTesouraria = string.Empty;
        }

        /// <summary>
        /// Each setter stores the value as given, null included, with no trimming, parsing or
        /// formatting. A null assigned later replaces the empty default, so the non-null start
        /// lasts only until a caller writes null.
        /// </summary>
        public string ValorColuna1_Ordinarias_DoCapitalIntegralizado
        {
            get { return _valorColuna1_Ordinarias_DoCapitalIntegralizado; }
            set { _valorColuna1_Ordinarias_DoCapitalIntegralizado = value; }
        }

        public string ValorColuna2_Ordinarias_DoCapitalIntegralizado
        {
            get { return _valorColuna2_Ordinarias_DoCapitalIntegralizado; }
            set { _valorColuna2_Ordinarias_DoCapitalIntegralizado = value; }
        }

        public string ValorColuna3_Ordinarias_DoCapitalIntegralizado
        {
            get { return _valorColuna3_Ordinarias_DoCapitalIntegralizado; }
            set { _valorColuna3_Ordinarias_DoCapitalIntegralizado = value; }
        }

        public string ValorColuna1_Preferenciais_DoCapitalIntegralizado
        {
            get { return _valorColuna1_Preferenciais_DoCapitalIntegralizado; }
            set { _valorColuna1_Preferenciais_DoCapitalIntegralizado = value; }
        }

        public string ValorColuna2_Preferenciais_DoCapitalIntegralizado
        {
            get { return _valorColuna2_Preferenciais_DoCapitalIntegralizado; }
            set { _valorColuna2_Preferenciais_DoCapitalIntegralizado = value; }
        }

        public string ValorColuna3_Preferenciais_DoCapitalIntegralizado
        {
            get { return _valorColuna3_Preferenciais_DoCapitalIntegralizado; }
            set { _valorColuna3_Preferenciais_DoCapitalIntegralizado = value; }
        }

        /// <summary>
        /// Column 1 of the Total row for the first block. Like the other Total properties, it
        /// returns whatever text was set, which need not equal the sum of the rows above.
        /// </summary>
        public string ValorColuna1_Total_DoCapitalIntegralizado
        {
            get { return _valorColuna1_Total_DoCapitalIntegralizado; }
            set { _valorColuna1_Total_DoCapitalIntegralizado = value; }
        }

        public string ValorColuna2_Total_DoCapitalIntegralizado
        {
            get { return _valorColuna2_Total_DoCapitalIntegralizado; }
            set { _valorColuna2_Total_DoCapitalIntegralizado = value; }
        }

        public string ValorColuna3_Total_DoCapitalIntegralizado
        {
            get { return _valorColuna3_Total_DoCapitalIntegralizado; }
            set { _valorColuna3_Total_DoCapitalIntegralizado = value; }
        }

        /// <summary>
        /// Getters and setters from here on mirror the first block's, for the EmTesouraria block.
        /// </summary>
        public string ValorColuna1_Ordinarias_EmTesouraria
        {
            get { return _valorColuna1_Ordinarias_EmTesouraria; }
            set { _valorColuna1_Ordinarias_EmTesouraria = value; }
        }

        public string ValorColuna2_Ordinarias_EmTesouraria
        {
            get { return _valorColuna2_Ordinarias_EmTesouraria; }
            set { _valorColuna2_Ordinarias_EmTesouraria = value; }
        }

        public string ValorColuna3_Ordinarias_EmTesouraria
        {
            get { return _valorColuna3_Ordinarias_EmTesouraria; }
            set { _valorColuna3_Ordinarias_EmTesouraria = value; }
        }

        public string ValorColuna1_Preferenciais_EmTesouraria
        {
            get { return _valorColuna1_Preferenciais_EmTesouraria; }
            set { _valorColuna1_Preferenciais_EmTesouraria = value; }
        }

        public string ValorColuna2_Preferenciais_EmTesouraria
        {
            get { return _valorColuna2_Preferenciais_EmTesouraria; }
            set { _valorColuna2_Preferenciais_EmTesouraria = value; }
        }

        public string ValorColuna3_Preferenciais_EmTesouraria
        {
            get { return _valorColuna3_Preferenciais_EmTesouraria; }
            set { _valorColuna3_Preferenciais_EmTesouraria = value; }
        }

        /// <summary>
        /// Last row of the grid; the three EmTesouraria Total cells, like the first block's, are
        /// filled by the caller and not computed.
        /// </summary>
        public string ValorColuna1_Total_EmTesouraria
        {
            get { return _valorColuna1_Total_EmTesouraria; }
            set { _valorColuna1_Total_EmTesouraria = value; }
        }

        public string ValorColuna2_Total_EmTesouraria
        {
            get { return _valorColuna2_Total_EmTesouraria; }
            set { _valorColuna2_Total_EmTesouraria = value; }
        }

        public string ValorColuna3_Total_EmTesouraria
        {
            get { return _valorColuna3_Total_EmTesouraria; }
            set { _valorColuna3_Total_EmTesouraria = value; }
        }

    }
}
