/*
 * Holds eight text values that describe one security: its description, identifier, country,
 * market, administering entity, percentage, issue date and listing date. Each is stored in a
 * private field behind a plain get/set property, with no checks or conversion. Callers either set
 * the properties one by one or pass all eight values to the full constructor.
 */
namespace Torvazo.Formularios.Apresentacao.Formularios
{
    using Torvazo.Formularios.Entidades;
    using Torvazo.Formularios.Negocios;
    using Torvazo.Formularios.Utilidades;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class NegociacaoEspelho
    {
        /// <summary>
        /// All values, including the percentage and both dates, are kept as strings exactly as
        /// given, so null or badly formatted text is stored unchanged.
        /// </summary>
        private string _descValorMobiliario;
        private string _identificadorValorMobiliario;
        private string _descPais;
        private string _descMercado;
        private string _descEntidadeAdm;
        private string _percentual;
        private string _dataEmissao;
        private string _dataListagem;
        

        

        public string descValorMobiliario
        {
            get { return _descValorMobiliario; }
            set { _descValorMobiliario = value; }
        }

        public string identificadorValorMobiliario
        {
            get { return _identificadorValorMobiliario; }
            set { _identificadorValorMobiliario = value; }
        }

        public string descPais
        {
            get { return _descPais; }
            set { _descPais = value; }
        }

        public string descMercado
        {
            get { return _descMercado; }
            set { _descMercado = value; }
        }

        public string descEntidadeAdm
        {
            get { return _descEntidadeAdm; }
            set { _descEntidadeAdm = value; }
        }

        public string percentual
        {
            get { return _percentual; }
            set { _percentual = value; }
        }

        public string dataEmissao
        {
            get { return _dataEmissao; }
            set { _dataEmissao = value; }
        }

        public string dataListagem
        {
            get { return _dataListagem; }
            set { _dataListagem = value; }
        }


        /// <summary>
        /// Leaves every field null until the setters are called.
        /// </summary>
        public NegociacaoEspelho()
        {
            
        }

        /// <summary>
        /// Percentual comes last in the parameter list, after both dates, unlike the order of the
        /// fields, so positional callers must follow this order.
        /// </summary>
        public NegociacaoEspelho(string _descValorMobiliario, string _identificadorValorMobiliario, string _descPais,
                                    string _descMercado, string _descEntidadeAdm, string _dataEmissao, 
                                    string _dataListagem, string _percentual)
        {
             // The parameters have the same names as the fields and hide them inside this
             // constructor, so the values must be assigned through the properties to reach the
             // fields.
             descValorMobiliario = _descValorMobiliario;
             descPais = _descPais;
             descMercado = _descMercado;
             descEntidadeAdm = _descEntidadeAdm;
             dataEmissao = _dataEmissao;
             dataListagem = _dataListagem;
             percentual = _percentual;
             identificadorValorMobiliario = _identificadorValorMobiliario;
        }        
    }
}
