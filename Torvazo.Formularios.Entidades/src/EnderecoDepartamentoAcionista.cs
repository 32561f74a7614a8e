using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Endereço do departamento de acionistas (tabela TFREEND_DEPT_ACIO).
    /// </summary>
    [Serializable]
    public class EnderecoDepartamentoAcionista : Endereco
    {
        private DepartamentoAcionista_v2 _departamentoAcionista;

        /// <summary>
        /// The owner starts as an empty object, so its form and document number can be set at once.
        /// </summary>
        public EnderecoDepartamentoAcionista()
        {
            _departamentoAcionista = new DepartamentoAcionista_v2();
        }

        /// <summary>
        /// O departamento de acionistas a que o endereço pertence. Left out of XML, since the owner lists its addresses;
        /// after deserialization the owner is set again by whoever reads the list.
        /// </summary>
        [XmlIgnore]
        public DepartamentoAcionista_v2 DepartamentoAcionista { get { return _departamentoAcionista; } set { _departamentoAcionista = value; } }
    }
}
