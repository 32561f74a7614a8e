using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Marked Serializable for binary or remoting use; XML serialization is also in play through
    /// the XmlIgnore below.
    /// </summary>
    [Serializable()]
    public class Municipio
    {
        #region Atributos

        /// <summary>
        /// Código do Municipio
        /// </summary>
        private int _codigoMunicipio;
        /// <summary>
        /// Nome do Municipio
        /// </summary>
        private string _nomeMunicipio;
        /// <summary>
        /// Identifica se esta linha de municipio é uma versão específica que deve ser
        /// utilizada exclusivamente na tabela Auxiliar do Estado com CodMunic nulo
        /// </summary>
        private bool _indicadorUtilizacaoTabelaAuxiliarUf;
        /// <summary>
        /// Identifica se esta linha de municipio é uma versão específica que deve ser
        /// utilizada exclusivamente na tabela Auxiliar com Codmunic nulo
        /// </summary>
        private bool _indicadorUtilizacaoTabelaAuxiliar;
        /// <summary>
        /// Transação Estado
        /// </summary>
        private Estado _estado;

        #endregion

        #region Construtor

        /// <summary>
        /// Inicializar Atributos
        /// </summary>
        public Municipio()
        {
            // The two usage flags are not set here and stay false by default.
            _codigoMunicipio = 0;
            _nomeMunicipio = string.Empty;
            // State starts as an empty object so Estado.CodigoEstado can be set without a null
            // check.
            _estado = new Estado();
        }

        /// <summary>
        /// Inicializar Atributos
        /// </summary>
        public Municipio(int codigoMunicipio, string nomeMunicipio, int estado)
        {
            // This overload takes only the state code and builds a new Estado around it; the other
            // state fields stay at their defaults and the usage flags stay false.
            _codigoMunicipio = codigoMunicipio; 
            _nomeMunicipio = nomeMunicipio;
            _estado = new Estado();
            _estado.CodigoEstado = estado;
        }
        #endregion

        #region Propriedade

        /// <summary>
        /// Código do Municipio
        /// </summary>
        public int CodigoMunicipio
        {
            get
            {
                return _codigoMunicipio;
            }
            set
            {
                _codigoMunicipio = value;
            }
        }

        /// <summary>
        /// Nome do Municipio
        /// </summary>
        public string NomeMunicipio
        {
            get
            {
                return _nomeMunicipio;
            }
            set
            {
                _nomeMunicipio = value;
            }
        }

        /// <summary>
        /// Identifica se esta linha de municipio é uma versão específica que deve ser
        /// utilizada exclusivamente na tabela Auxiliar com CodMunic nulo
        /// </summary>
        public bool IndicadorUtilizacaoTabelaAuxiliar
        {
            get
            {
                return _indicadorUtilizacaoTabelaAuxiliar;
            }
            set
            {
                _indicadorUtilizacaoTabelaAuxiliar = value;
            }
        }

        /// <summary>
        /// Identifica se esta linha de municipio é uma versão específica que deve ser
        /// utilizada exclusivamente na tabela Auxiliar do Estado com CodMunic nulo
        /// </summary>
        public bool IndicadorUtilizacaoTabelaAuxiliarUf
        {
            get
            {
                return _indicadorUtilizacaoTabelaAuxiliarUf;
            }
            set
            {
                _indicadorUtilizacaoTabelaAuxiliarUf = value;
            }
        }

        /// <summary>
        /// Transação "Estado"
        /// </summary>
        [XmlIgnore()]
        public Estado Estado
        {
            // Excluded from XML, so a deserialized Municipio gets the empty Estado from the
            // default constructor and loses its state code.
            get
            {
                return _estado;
            }
            set
            {
                _estado = value;
            }
        }
        
        #endregion
    }
}
