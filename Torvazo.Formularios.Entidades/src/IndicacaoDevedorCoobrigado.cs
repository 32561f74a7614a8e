/*
 * A serializable record of two int identifiers, a name and a decimal amount. Instances are kept in
 * the IndicacoesDevedorCoobrigado list of ValorMobiliarioSecuritizadora. The class only stores
 * values; by default both identifiers and the amount are zero and the name is empty.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// TABELAS AUXILIARES – DEZ_03 – ENTIDADES SERIALIZABLE PARA PERSITIR EM XML
    /// </summary>
    [Serializable]
    public class IndicacaoDevedorCoobrigado
    {
        private int _numeroIdentificacaoIndicacaoDevedor;
        /// <summary>
        /// Nothing in these classes copies the owning ValorMobiliarioSecuritizadora's
        /// NumeroIdentificacaoValorMobiliario into this field. Whoever adds the entry to that list
        /// has to set it.
        /// </summary>
        private int _numeroIdentificacaoValorMobiliario;
        private string _nomeDevedorCoobrigado;
        /// <summary>
        /// Decimal keeps base-10 amounts exact, so summing several entries adds no binary rounding
        /// error.
        /// </summary>
        private decimal _valorDividaDevedorCoobrigado;

        public IndicacaoDevedorCoobrigado()
        {
            _numeroIdentificacaoIndicacaoDevedor = 0;
            _numeroIdentificacaoValorMobiliario = 0;
            _nomeDevedorCoobrigado = String.Empty;
            _valorDividaDevedorCoobrigado = 0;
        }

        /// <summary>
        /// The two int parameters sit side by side. Passing them in swapped order compiles and
        /// silently exchanges the entry identifier with the security identifier.
        /// </summary>
        public IndicacaoDevedorCoobrigado(int numeroIdentificacaoIndicacaoDevedor, 
                                          int numeroIdentificacaoValorMobiliario, 
                                          string nomeDevedorCoobrigado,
                                          decimal valorDividaDevedorCoobrigado)
        {
            // A null nomeDevedorCoobrigado is stored as null, not as the empty string the
            // parameterless constructor uses.
            _numeroIdentificacaoIndicacaoDevedor = numeroIdentificacaoIndicacaoDevedor;
            _numeroIdentificacaoValorMobiliario = numeroIdentificacaoValorMobiliario;
            _nomeDevedorCoobrigado = nomeDevedorCoobrigado;
            _valorDividaDevedorCoobrigado = valorDividaDevedorCoobrigado;
        }

        #region Propriedades
        public int NumeroIdentificacaoIndicacaoDevedor
        {
            get { return _numeroIdentificacaoIndicacaoDevedor; }
            set { _numeroIdentificacaoIndicacaoDevedor = value; }
        }

        public int NumeroIdentificacaoValorMobiliario
        {
            get { return _numeroIdentificacaoValorMobiliario; }
            set { _numeroIdentificacaoValorMobiliario = value; }
        }

        public string NomeDevedorCoobrigado
        {
            get { return _nomeDevedorCoobrigado; }
            set { _nomeDevedorCoobrigado = value; }
        }

        public decimal ValorDividaDevedorCoobrigado
        {
            get { return _valorDividaDevedorCoobrigado; }
            set { _valorDividaDevedorCoobrigado = value; }
        }
        #endregion
    }
}
