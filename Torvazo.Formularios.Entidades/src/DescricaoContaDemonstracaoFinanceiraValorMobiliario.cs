/*
 * Pairs a description string with an Idioma and with a DemonstracaoFinanceiraValorMobiliario, all
 * three held as plain get/set storage.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    [Serializable]
    public class DescricaoContaDemonstracaoFinanceiraValorMobiliario
    {

        #region Atributos

        /// <summary>
        /// DemonstracaoFinanceiraValorMobiliario
        /// </summary>
        private DemonstracaoFinanceiraValorMobiliario _demonstracaoFinanceiraValorMobiliario;

        /// <summary>
        /// Idioma
        /// </summary>
        private Idioma _idioma;

        /// <summary>
        /// DescricaoConta
        /// </summary>
        private string _descricaoConta;

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor padrão
        /// </summary>
        public DescricaoContaDemonstracaoFinanceiraValorMobiliario()
        {
            // The parameterless constructor creates a new DemonstracaoFinanceiraValorMobiliario of
            // its own; that object's lists stay empty, so this description is not in them unless a
            // caller adds it.
            _demonstracaoFinanceiraValorMobiliario = new DemonstracaoFinanceiraValorMobiliario();
            _idioma = new Idioma();
            // The description starts as String.Empty, so it stays non-null until a caller assigns
            // null.
            _descricaoConta = String.Empty;
        }

        /// <summary>
        /// Construtor Completo
        /// </summary>
        /// <param name="demonstracaoFinanceiraValorMobiliario">DemonstracaoFinanceiraValorMobiliario</param>
        /// <param name="idioma">Idioma</param>
        /// <param name="descricaoConta">DescricaoConta</param>
        public DescricaoContaDemonstracaoFinanceiraValorMobiliario(DemonstracaoFinanceiraValorMobiliario demonstracaoFinanceiraValorMobiliario, Idioma idioma, string descricaoConta)
        {
            // References are kept as passed, not copied, and nothing checks that the Idioma or the
            // parent is non-null.
            _demonstracaoFinanceiraValorMobiliario = demonstracaoFinanceiraValorMobiliario;
            _idioma = idioma;
            _descricaoConta = descricaoConta;
        }

        #endregion

        #region Properiedades

        /// <summary>
        /// DemonstracaoFinanceiraValorMobiliario
        /// </summary>
        public DemonstracaoFinanceiraValorMobiliario DemonstracaoFinanceiraValorMobiliario
        {
            get { return _demonstracaoFinanceiraValorMobiliario; }
            set { _demonstracaoFinanceiraValorMobiliario = value; }
        }


        /// <summary>
        /// Idioma
        /// </summary>
        public Idioma Idioma
        {
            get { return _idioma; }
            set { _idioma = value; }
        }


        /// <summary>
        /// DescricaoConta
        /// </summary>
        public string DescricaoConta
        {
            // No length or trimming rule is applied; whatever string is assigned is returned.
            get { return _descricaoConta; }
            set { _descricaoConta = value; }
        }

        #endregion      
    }
}
