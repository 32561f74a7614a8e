/*
 * Holds the header text for the financial statement report: a title, captions for the account code
 * and description columns, ten column captions and a currency caption. No constructor sets the
 * fields, so every one starts null, and the setters store values as given.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.ItrDfp
{
    public class ViewRelatorioDemonstracaoFinanceiraLiterais
    {
        private string _tituloRelatorio;
        /// <summary>
        /// This caption is named CodigoConta, while the row property in
        /// ViewRelatorioDemonstracaoFinanceira is named Conta. Code that matches the two classes by
        /// name must allow for the difference.
        /// </summary>
        private string _codigoConta;
        private string _descricao;
        /// <summary>
        /// Coluna1 to Coluna10 share their names with ViewRelatorioDemonstracaoFinanceira's value
        /// properties, one header per value column. A header left null has no text for that column.
        /// </summary>
        private string _coluna1;
        private string _coluna2;
        private string _coluna3;
        private string _coluna4;
        private string _coluna5;
        private string _coluna6;
        private string _coluna7;
        private string _coluna8;
        private string _coluna9;
        private string _coluna10;
        /// <summary>
        /// Moeda is one string, not one per column.
        /// </summary>
        private string _moeda;

        public string TituloRelatorio
        {
            get { return _tituloRelatorio; }
            set { _tituloRelatorio = value; }
        }

        public string CodigoConta
        {
            get { return _codigoConta; }
            set { _codigoConta = value; }
        }
        
        public string Descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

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

        public string Coluna4
        {
            get { return _coluna4; }
            set { _coluna4 = value; }
        }

        public string Coluna5
        {
            get { return _coluna5; }
            set { _coluna5 = value; }
        }

        public string Coluna6
        {
            get { return _coluna6; }
            set { _coluna6 = value; }
        }

        public string Coluna7
        {
            get { return _coluna7; }
            set { _coluna7 = value; }
        }

        public string Coluna8
        {
            get { return _coluna8; }
            set { _coluna8 = value; }
        }

        public string Coluna9
        {
            get { return _coluna9; }
            set { _coluna9 = value; }
        } 

        public string Coluna10
        {
            get { return _coluna10; }
            set { _coluna10 = value; }
        }

        public string Moeda
        {
            get { return _moeda; }
            set { _moeda = value; }
        }
    }
}
