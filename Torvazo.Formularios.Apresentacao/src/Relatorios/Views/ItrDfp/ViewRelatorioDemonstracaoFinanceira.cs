/*
 * Represents one line of a financial statement report: an account code, its description, up to ten
 * column values held as text, and the flags Visivel and OcultarValor. No constructor is declared,
 * so a new instance has null strings and both flags false until they are set. Clone builds a copy
 * by reflection.
 */
using System.Reflection;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.ItrDfp
{
    public class ViewRelatorioDemonstracaoFinanceira
    {
        private string _conta;
        private string _descricao;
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
        /// Visivel and OcultarValor are plain stored flags. Nothing in this class reads them or
        /// blanks the columns when OcultarValor is true.
        /// </summary>
        private bool _visivel;
        private bool _ocultarValor;

        public string Conta
        {
            get { return _conta; }
            set { _conta = value; }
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

        public bool Visivel
        {
            get { return _visivel; }
            set { _visivel = value; }
        }

        public bool OcultarValor
        {
            get { return _ocultarValor; }
            set { _ocultarValor = value; }
        }

        /// <summary>
        /// Returns a new instance whose settable properties equal this one's. Every property is a
        /// string or a bool, so the copy can then be changed without touching the original.
        /// </summary>
        public ViewRelatorioDemonstracaoFinanceira Clone()
        {
            ViewRelatorioDemonstracaoFinanceira novoObjeto = new ViewRelatorioDemonstracaoFinanceira();

            // Walks the public properties of the runtime type, so a property added later with both
            // get and set is copied without any change here.
            foreach (PropertyInfo p in this.GetType().GetProperties())
            {
                // Properties that lack either a getter or a setter are skipped, so they cause no
                // exception on GetValue or SetValue.
                if (p.CanRead && p.CanWrite)
                {
                    p.SetValue(novoObjeto, p.GetValue(this, null), null);
                }
            }

            return novoObjeto;
        }
    }
}
