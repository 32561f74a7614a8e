/*
 * Serializable record holding its own identifier and the NumeroIdentificacaoValorMobiliario it
 * points to. It also holds an int event code, a decimal value and two free texts,
 * DescricaoOutroEvento and TextoJustificativaModificacaoCarteira. The class applies no rule
 * between these members; for instance, DescricaoOutroEvento can be filled whatever
 * CodigoEventoModificacaoCarteira holds. Both constructors and all six properties are plain
 * storage.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    [Serializable]
    public class ModificacaoCarteiraCreditoVinculado
    {
        #region Atributos

        /// <summary>
        /// NumeroIdentificacaoModificacaoCarteira
        /// </summary>
        private int _numeroIdentificacaoModificacaoCarteira;

        /// <summary>
        /// NumeroIdentificacaoValorMobiliario
        /// </summary>
        private int _numeroIdentificacaoValorMobiliario;

        /// <summary>
        /// CodigoEventoModificacaoCarteira
        /// </summary>
        private int _codigoEventoModificacaoCarteira;

        /// <summary>
        /// DescricaoOutroEvento
        /// </summary>
        private string _descricaoOutroEvento;

        /// <summary>
        /// ValorModificacaoCarteira
        /// </summary>
        private decimal _valorModificacaoCarteira;

        /// <summary>
        /// TextoJustificativaModificacaoCarteira
        /// </summary>
        private string _textoJustificativaModificacaoCarteira;

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor padrão
        /// </summary>
        public ModificacaoCarteiraCreditoVinculado()
        {
            // Identifiers and the event code start at 0, which this class neither reserves nor
            // rejects; the texts start as String.Empty and the value at 0.
            _numeroIdentificacaoModificacaoCarteira = 0;
            _numeroIdentificacaoValorMobiliario = 0;
            _codigoEventoModificacaoCarteira = 0;
            _descricaoOutroEvento = String.Empty;
            _valorModificacaoCarteira = 0;
            _textoJustificativaModificacaoCarteira = String.Empty;
        }

        /// <summary>
        /// Construtor Completo
        /// </summary>
        /// <param name="numeroIdentificacaoModificacaoCarteira">NumeroIdentificacaoModificacaoCarteira</param>
        /// <param name="numeroIdentificacaoValorMobiliario">NumeroIdentificacaoValorMobiliario</param>
        /// <param name="codigoEventoModificacaoCarteira">CodigoEventoModificacaoCarteira</param>
        /// <param name="descricaoOutroEvento">DescricaoOutroEvento</param>
        /// <param name="valorModificacaoCarteira">ValorModificacaoCarteira</param>
        public ModificacaoCarteiraCreditoVinculado(int numeroIdentificacaoModificacaoCarteira, int numeroIdentificacaoValorMobiliario, int codigoEventoModificacaoCarteira, string descricaoOutroEvento, decimal valorModificacaoCarteira, string textoJustificativaModificacaoCarteira)
        {
            // Six positional arguments stored as given. The first three are all int, so passing
            // the modification identifier, the valor mobiliario identifier and the event code in
            // another order compiles and mixes them up.
            _numeroIdentificacaoModificacaoCarteira = numeroIdentificacaoModificacaoCarteira;
            _numeroIdentificacaoValorMobiliario = numeroIdentificacaoValorMobiliario;
            _codigoEventoModificacaoCarteira = codigoEventoModificacaoCarteira;
            _descricaoOutroEvento = descricaoOutroEvento;
            // The value keeps its sign, so a negative amount such as -250.00 is stored as is.
            _valorModificacaoCarteira = valorModificacaoCarteira;
            // The justification text is the sixth argument; a null passed here stays null, unlike
            // the String.Empty from the parameterless constructor.
            _textoJustificativaModificacaoCarteira = textoJustificativaModificacaoCarteira;
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// NumeroIdentificacaoModificacaoCarteira
        /// </summary>
        public int NumeroIdentificacaoModificacaoCarteira
        {
            get { return _numeroIdentificacaoModificacaoCarteira; }
            set { _numeroIdentificacaoModificacaoCarteira = value; }
        }

        /// <summary>
        /// NumeroIdentificacaoValorMobiliario
        /// </summary>
        public int NumeroIdentificacaoValorMobiliario
        {
            // Only the identifier number is held, not an object, so this class gives no direct
            // access to the record that number refers to.
            get { return _numeroIdentificacaoValorMobiliario; }
            set { _numeroIdentificacaoValorMobiliario = value; }
        }

        /// <summary>
        /// CodigoEventoModificacaoCarteira
        /// </summary>
        public int CodigoEventoModificacaoCarteira
        {
            get { return _codigoEventoModificacaoCarteira; }
            set { _codigoEventoModificacaoCarteira = value; }
        }

        /// <summary>
        /// DescricaoOutroEvento
        /// </summary>
        public string DescricaoOutroEvento
        {
            // Accepts null or any text, and nothing clears it when CodigoEventoModificacaoCarteira
            // changes.
            get { return _descricaoOutroEvento; }
            set { _descricaoOutroEvento = value; }
        }

        /// <summary>
        /// ValorModificacaoCarteira
        /// </summary>
        public decimal ValorModificacaoCarteira
        {
            // No range check; 0 is both the default and a storable value.
            get { return _valorModificacaoCarteira; }
            set { _valorModificacaoCarteira = value; }
        }

        /// <summary>
        /// TextoJustificativaModificacaoCarteira
        /// </summary>
        public string TextoJustificativaModificacaoCarteira
        {
            get { return _textoJustificativaModificacaoCarteira; }
            set { _textoJustificativaModificacaoCarteira = value; }
        }

        #endregion
    }
}
