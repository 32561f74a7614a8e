/*
 * Holds one Serializable market record: two DetalheDominio values, two pairs of start and end
 * dates, a Documento and an int. The constructor creates the two DetalheDominio objects and the
 * Documento; the four dates stay at default(DateTime), which equals DateTime.MinValue, and
 * ValorMobiliario stays 0 until set.
 */
using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    [Serializable]
    public class MercadoNegociacao
    {
        private DetalheDominio _entidadeAdministradora;
        private DetalheDominio _segmento;
        private DateTime _dataInicioRelc;
        private DateTime _dataFimRelc;
        private DateTime _dataInicioNeg;
        private DateTime _dataFimNeg;
        private Documento _documento;
        private int _valorMobiliario;

        public MercadoNegociacao()
        {
            _entidadeAdministradora = new DetalheDominio();
            _segmento = new DetalheDominio();
            _documento = new Documento();
        }

        #region Propriedades

        public int ValorMobiliario
        {
            get { return _valorMobiliario; }
            set { _valorMobiliario = value; }
        }

        /// <summary>
        /// Excluded from XML by XmlIgnore, so after XML deserialization it holds the new Documento
        /// from the constructor rather than any serialized value.
        /// </summary>
        [XmlIgnore]
        public Documento Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }

        public DetalheDominio EntidadeAdministradora
        {
            get { return _entidadeAdministradora; }
            set { _entidadeAdministradora = value; }
        }

        public DetalheDominio Segmento
        {
            get { return _segmento; }
            set { _segmento = value; }
        }

        /// <summary>
        /// No check ties start and end dates together, so DataFimRelc may precede DataInicioRelc;
        /// the same holds for DataInicioNeg and DataFimNeg.
        /// </summary>
        public DateTime DataInicioRelc
        {
            get { return _dataInicioRelc; }
            set { _dataInicioRelc = value; }
        }

        public DateTime DataFimRelc
        {
            get { return _dataFimRelc; }
            set { _dataFimRelc = value; }
        }

        public DateTime DataInicioNeg
        {
            get { return _dataInicioNeg; }
            set { _dataInicioNeg = value; }
        }

        public DateTime DataFimNeg
        {
            get { return _dataFimNeg; }
            set { _dataFimNeg = value; }
        }

        #endregion Propriedades
    }
}
