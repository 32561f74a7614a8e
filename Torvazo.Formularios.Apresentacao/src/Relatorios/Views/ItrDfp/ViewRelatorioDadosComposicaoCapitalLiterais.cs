/*
 * Carries the label text for the capital composition grid: a report title, the NumeroDeAcoes
 * caption, two block captions, three row captions, three column headers and one visibility flag
 * per column. The constructor sets every string to empty and every flag to false. Values are then
 * set by the caller, and the setters do no checks.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.ItrDfp
{
    public class ViewRelatorioDadosComposicaoCapitalLiterais
    {
        private string _tituloRelatorio;
        private string _numeroDeAcoes;
        private string _doCapitalIntegralizado;
        private string _emTesouraria;
        private string _ordinarias;
        private string _preferenciais;
        private string _total;
        private string _coluna1;
        private string _coluna2;
        private string _coluna3;

        /// <summary>
        /// The flags are separate from the header text. A column with non-empty header text can
        /// still be flagged hidden, and a column whose flag is true is marked visible with whatever
        /// header it has, an empty one included.
        /// </summary>
        private bool _coluna1Visivel;
        private bool _coluna2Visivel;
        private bool _coluna3Visivel;

        public ViewRelatorioDadosComposicaoCapitalLiterais()
        {
            _tituloRelatorio = string.Empty;
            _numeroDeAcoes = string.Empty;
            _doCapitalIntegralizado = string.Empty;
            _emTesouraria = string.Empty;
            _ordinarias = string.Empty;
            _preferenciais = string.Empty;
            _total = string.Empty;
            _coluna1 = string.Empty;
            _coluna2 = string.Empty;
            _coluna3 = string.Empty;
            // Every column begins hidden, so a caller must set that column's ColunaNVisivel to
            // true for it to be marked visible. If the caller forgets, the flag stays false.
            _coluna1Visivel = false;
            _coluna2Visivel = false;
            _coluna3Visivel = false;
        }

        public string TituloRelatorio
        {
            get { return _tituloRelatorio; }
            set { _tituloRelatorio = value; }
        }

        public string NumeroDeAcoes
        {
            get { return _numeroDeAcoes; }
            set { _numeroDeAcoes = value; }
        }

        public string DoCapitalIntegralizado
        {
            get { return _doCapitalIntegralizado; }
            set { _doCapitalIntegralizado = value; }
        }

        public string EmTesouraria
        {
            get { return _emTesouraria; }
            set { _emTesouraria = value; }
        }

        public string Ordinarias
        {
            get { return _ordinarias; }
            set { _ordinarias = value; }
        }       
       
        public string Preferenciais
        {
            get { return _preferenciais; }
            set { _preferenciais = value; }
        }    
   
        public string Total
        {
            get { return _total; }
            set { _total = value; }
        }

        /// <summary>
        /// Header for column 1, the same index as the ValorColuna1_* cells in
        /// ViewRelatorioDadosComposicaoCapital.
        /// </summary>
        public string Coluna1
        {
            get { return _coluna1; }
            set { _coluna1 = value; }
        }    
   
        public string Coluna2
        {
            get { return _coluna2; }
            set { _coluna2 = value; }
        }

        public string Coluna3
        {
            get { return _coluna3; }
            set { _coluna3 = value; }
        }

        /// <summary>
        /// Reads and writes the flag as it is. The flag has no link to Coluna1, so clearing the
        /// header text does not change it.
        /// </summary>
        public bool Coluna1Visivel
        {
            get { return _coluna1Visivel; }
            set { _coluna1Visivel = value; }
        }

        public bool Coluna2Visivel
        {
            get { return _coluna2Visivel; }
            set { _coluna2Visivel = value; }
        }

        public bool Coluna3Visivel
        {
            get { return _coluna3Visivel; }
            set { _coluna3Visivel = value; }
        }
       
      
    }
}
