/*
 * Holds three holder counts for one security code within a Documento, all as decimals and all
 * stored without computation. Two constructors give either an empty record or one filled from
 * arguments.
 */
using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    [Serializable]
    public class NumeroTitularesValoresMobiliarios
    {
        private Documento _documento;
        private int _codValorMobiliario;
        private decimal _quantidadePessoaFisica;
        private decimal _quantidadePessoaJuridica;
        private decimal _quantidadeInvestidor;

        /// <summary>
        /// XmlSerializer skips the document, so only the code and the three counts are written out.
        /// After deserialization Documento is the empty one from the parameterless constructor.
        /// </summary>
        [XmlIgnore()]
        public Documento Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }

        public int CodValorMobiliario
        {
            get { return _codValorMobiliario; }
            set { _codValorMobiliario = value; }
        }

        public decimal QuantidadePessoaFisica
        {
            get { return _quantidadePessoaFisica; }
            set { _quantidadePessoaFisica = value; }
        }

        public decimal QuantidadePessoaJuridica
        {
            get { return _quantidadePessoaJuridica; }
            set { _quantidadePessoaJuridica = value; }
        }

        public decimal QuantidadeInvestidor
        {
            get { return _quantidadeInvestidor; }
            set { _quantidadeInvestidor = value; }
        }

        /// <summary>
        /// XmlSerializer requires a parameterless constructor like this one. It gives an empty
        /// Documento and all numbers at zero.
        /// </summary>
        public NumeroTitularesValoresMobiliarios()
        {
            _documento = new Documento();
            _codValorMobiliario = 0;
            _quantidadePessoaFisica = 0;
            _quantidadePessoaJuridica = 0;
            _quantidadeInvestidor = 0;            
        }

        /// <summary>
        /// Stores the given Documento reference as is, including null. The counts are taken without
        /// checks, so negative or fractional values are kept.
        /// </summary>
        public NumeroTitularesValoresMobiliarios(Documento documento, int codValorMobiliario, decimal quantidadePessoaFisica, decimal quantidadePessoaJuridica, decimal quantidadeInvestidor)
        {
            _documento = documento;
            _codValorMobiliario = codValorMobiliario;
            _quantidadePessoaFisica = quantidadePessoaFisica;
            _quantidadePessoaJuridica = quantidadePessoaJuridica;
            _quantidadeInvestidor = quantidadeInvestidor;            
        }
    }
}
