/*
 * Holds one row of debt data as text: a debt type, amounts for four term bands (under one year,
 * one to three, three to five, over five years), a total and a linked Divida entity. Values go in
 * and out only through plain properties, with no parsing or checks.
 */
namespace Torvazo.Formularios.Apresentacao.Formularios
{
    class DividasTemporario
    {
        private string _tipoDivida;
        private string _valorDividaInferiorAUmAno;
        private string _valorDividaUmATresAnos;
        private string _valorDividaTresACincoAnos;
        private string _valorDividaSuperiorACincoAnos;
        private string _total;

        /// <summary>
        /// The constructor does not set this, so it stays null until EntidadeDivida is assigned.
        /// </summary>
        Torvazo.Formularios.Entidades.Divida _divida; 
        
        public string Tipodivida
        {
            get { return _tipoDivida; }
            set { _tipoDivida = value; }
        }
        public string ValorDividaInferiorAUmAno
        {
            get { return _valorDividaInferiorAUmAno; }
            set { _valorDividaInferiorAUmAno = value; }
        }
        public string ValorDividaUmATresAnos
        {
            get { return _valorDividaUmATresAnos; }
            set { _valorDividaUmATresAnos = value; }
        }
        public string ValorDividaTresACincoAnos
        {
            get { return _valorDividaTresACincoAnos; }
            set { _valorDividaTresACincoAnos = value; }
        }
        public string ValorDividaSuperiorACincoAnos
        {
            get { return _valorDividaSuperiorACincoAnos; }
            set { _valorDividaSuperiorACincoAnos = value; }
        }
        /// <summary>
        /// Stored as given; nothing here adds up the four band amounts to fill it.
        /// </summary>
        public string Total
        {
            get { return _total; }
            set { _total = value; }
        }
        public Torvazo.Formularios.Entidades.Divida EntidadeDivida
        {
            get { return _divida; }
            set { _divida = value; }
        }

        /// <summary>
        /// Sets every text field to an empty string instead of null, so callers can read them
        /// without null checks.
        /// </summary>
        public DividasTemporario()
        {
            _tipoDivida = string.Empty;
            _valorDividaInferiorAUmAno = string.Empty;
            _valorDividaSuperiorACincoAnos = string.Empty;
            _valorDividaTresACincoAnos = string.Empty;
            _valorDividaUmATresAnos = string.Empty;
            _total = string.Empty;
        }
    }
}
