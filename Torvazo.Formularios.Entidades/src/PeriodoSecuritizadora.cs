/*
 * A serializable period with an int identifier, a start date, an end date and a back-reference to
 * a FormularioSecuritizadora. That back-reference is left out of both formatter and XML
 * serialization. The parameterless constructor creates a new form and sets both dates to
 * DateTime.MinValue. The other constructor stores its dates as given, without comparing them.
 */
using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// TABELAS AUXILIARES – DEZ_03 – ENTIDADES SERIALIZABLE PARA PERSITIR EM XML
    /// </summary>
    [Serializable]
    public class PeriodoSecuritizadora
    {
        /// <summary>
        /// [NonSerialized] drops this field from formatter-based serialization, and [XmlIgnore] on
        /// the property drops it from XmlSerializer output. After XmlSerializer reads a period
        /// back, the field holds the new empty form from the parameterless constructor. A
        /// formatter, which runs no constructor, leaves it null.
        /// </summary>
        [NonSerialized]
        private FormularioSecuritizadora _formularioSecuritizadora;
        private int _numeroIdentificacaoPeriodo;
        private DateTime _dataInicio;
        private DateTime _dataTermino;

        public PeriodoSecuritizadora()
        {
            _formularioSecuritizadora = new FormularioSecuritizadora();
            _numeroIdentificacaoPeriodo = 0;
            _dataInicio = DateTime.MinValue;
            _dataTermino = DateTime.MinValue;
        }

        public PeriodoSecuritizadora(FormularioSecuritizadora formularioSecuritizadora, int numeroIdentificacaoPeriodo, DateTime dataInicio, DateTime dataTermino)
        {
            _formularioSecuritizadora = formularioSecuritizadora;
            _numeroIdentificacaoPeriodo = numeroIdentificacaoPeriodo;
            _dataInicio = dataInicio;
            _dataTermino = dataTermino;
        }

        #region Propriedades

        [XmlIgnore]
        public FormularioSecuritizadora FormularioSecuritizadora
        {
            get { return _formularioSecuritizadora; }
            set { _formularioSecuritizadora = value; }
        }

        public int NumeroIdentificacaoPeriodo
        {
            get { return _numeroIdentificacaoPeriodo; }
            set { _numeroIdentificacaoPeriodo = value; }
        }

        public DateTime DataInicio
        {
            get { return _dataInicio; }
            set { _dataInicio = value; }
        }

        public DateTime DataTermino
        {
            get { return _dataTermino; }
            set { _dataTermino = value; }
        }

        #endregion
    }
}
