using System.Collections.Generic;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Classe que representa as informações do departamento de acionistas.
    /// </summary>
    [System.Serializable()]
    public class DepartamentoAcionista
    {
        #region Atributos

        /// <summary>
        /// Nome do contato do Departamento do Acionista
        /// </summary>
        private string _nomeContatoDepartamentoAcionista;
        /// <summary>
        /// Formulário Cadastral
        /// </summary>
        private FormularioCadastral _formularioCadastral;
        /// <summary>
        /// Endereço do Departamento do Acionista
        /// </summary>
        private List<EnderecoDepartamentoAcionista> _enderecoDepartamento;
        /// <summary>
        /// Número de sequência do Departamento do Acionista
        /// </summary>
        private int _numeroSequenciaDepartamentoAcionista;
        /// <summary>
        /// Existência de departamento de acionistas
        /// </summary>
        private bool _indicadorExistenciaDepartamentoAcionista;
        

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public DepartamentoAcionista()
        {
            // With the default constructor the department is assumed to exist; callers must set
            // the flag to false explicitly.
            _nomeContatoDepartamentoAcionista = string.Empty;
            _formularioCadastral = new FormularioCadastral();
            // The address list always starts empty, never null, in both constructors.
            _enderecoDepartamento = new List<EnderecoDepartamentoAcionista>();
            _indicadorExistenciaDepartamentoAcionista = true;
        }

        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public DepartamentoAcionista(bool indicadorExistenciaDepartamento,string nomeContatoDepartamentoAcionista,
            FormularioCadastral formularioCadastral)
        {
            // The sequence number is not set here and stays 0 until it is assigned.
            _indicadorExistenciaDepartamentoAcionista = indicadorExistenciaDepartamento;
            _nomeContatoDepartamentoAcionista = nomeContatoDepartamentoAcionista;
            // The form is stored as passed in, with no null check and no copy.
            _formularioCadastral = formularioCadastral;
            _enderecoDepartamento = new System.Collections.Generic.List<EnderecoDepartamentoAcionista>();
        }
        #endregion

        #region Propriedades

        /// <summary>
        /// Propriedade que encapsula o atributo "_nomeContatoDepartamentoAcionista"
        /// </summary>
        public string NomeContatoDepartamentoAcionista
        {
            get
            {
                return _nomeContatoDepartamentoAcionista;
            }
            set
            {
                _nomeContatoDepartamentoAcionista = value;
            }
        }
        /// <summary>
        /// Propriedade que encapsula o atributo "_indicadorExistenciaDepartamentoAcionista"
        /// </summary>
        public bool IndicadorExistenciaDepartamentoAcionista
        {
            get
            {
                return _indicadorExistenciaDepartamentoAcionista;
            }
            set
            {
                _indicadorExistenciaDepartamentoAcionista = value;
            }
        }
        /// <summary>
        /// Propriedade que encapsula o atributo "_formularioCadastral"
        /// </summary>
        public FormularioCadastral FormularioCadastral
        {
            get
            {
                return _formularioCadastral;
            }
            set
            {
                _formularioCadastral = value;
            }
        }

        /// <summary>
        /// Propriedade que encapsula o atributo "_numeroSequenciaDepartamentoAcionista"
        /// </summary>
        public int NumeroSequenciaDepartamentoAcionista
        {
            get
            {
                return _numeroSequenciaDepartamentoAcionista;
            }
            set
            {
                _numeroSequenciaDepartamentoAcionista = value;
            }
        }
        /// <summary>
        /// Propriedade que encapsula os endereços do Departamento do Acionista
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1819:PropertiesShouldNotReturnArrays")]
        public System.Collections.Generic.List<EnderecoDepartamentoAcionista> EnderecosDepartamentoAcionista
        {
            // Returns the live list, so callers can add or remove addresses in place; the setter
            // swaps the whole list and accepts null.
            get 
            { 
                return _enderecoDepartamento;
            }
            set 
            { 
                _enderecoDepartamento = value;
            }
        }
        #endregion

    }
}
