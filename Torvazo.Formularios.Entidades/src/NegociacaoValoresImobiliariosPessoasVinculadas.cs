using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// One role or function bound by the trading policy, matched to its parent through
    /// NumeroIdentificadorNegociacaoValoresImobiliarios.
    /// </summary>
    public class NegociacaoValoresImobiliariosPessoasVinculadas
    {
        private int _numeroCargoFuncaoPessoaVinculada;
        private Documento _documento;
        private int _numeroIdentificadorNegociacaoValoresImobiliarios;
        private string _cargoFuncaoPessoaVinculada;

        /// <summary>
        /// Propriedade que contém o valor do atributo NumeroCargoFuncaoPessoaVinculada
        /// </summary>
        public int NumeroCargoFuncaoPessoaVinculada
        {
            get { return _numeroCargoFuncaoPessoaVinculada; }
            set { _numeroCargoFuncaoPessoaVinculada = value; }
        }

        /// <summary>
        /// Propriedade que contém o valor do atributo Documento
        /// </summary>
        [XmlIgnore]
        public Documento Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }

        /// <summary>
        /// Propriedade que contém o valor do atributo NumeroIdentificadorNegociacaoValoresImobiliarios
        /// </summary>
        public int NumeroIdentificadorNegociacaoValoresImobiliarios
        {
            get { return _numeroIdentificadorNegociacaoValoresImobiliarios; }
            set { _numeroIdentificadorNegociacaoValoresImobiliarios = value; }
        }

        /// <summary>
        /// Propriedade que contém o valor do atributo CargoFuncaoPessoaVinculada
        /// </summary>
        public string CargoFuncaoPessoaVinculada
        {
            get { return _cargoFuncaoPessoaVinculada; }
            set { _cargoFuncaoPessoaVinculada = value; }
        }


    }
}
