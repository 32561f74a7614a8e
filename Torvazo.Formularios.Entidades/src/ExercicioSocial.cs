/*
 * Models a fiscal year tied to a FormularioReferencia: a sequence number, start and end dates and
 * a remark about debts, exposed through IExercicioSocial. Values are stored as given; nothing
 * checks that the start date precedes the end date or that the number is positive.
 */
using System;
using System.Xml.Serialization;
using Torvazo.Formularios.Entidades.Interfaces;

namespace Torvazo.Formularios.Entidades {
    public class ExercicioSocial : IExercicioSocial {

        #region Variáveis
        private FormularioReferencia _formularioReferencia;
        private Int32 _numeroSequencialExercicioSocial;
        private DateTime _dataInicioExercicioSocial;
        private DateTime _dataFimExercicioSocial;
        /// <summary>
        /// The initializer runs before every constructor, so the four-argument constructor, which
        /// never assigns this field, still leaves it as an empty string rather than null.
        /// </summary>
        private string _observacaoDividas = string.Empty;
        #endregion

        #region Construtores
        /// <summary>
        /// Dates at MinValue and number 0 act as the empty values; FormularioReferencia starts as a
        /// new instance so it is not null after this constructor.
        /// </summary>
        public ExercicioSocial() {
            _formularioReferencia = new FormularioReferencia();
            _numeroSequencialExercicioSocial = 0;
            _dataInicioExercicioSocial = DateTime.MinValue;
            _dataFimExercicioSocial = DateTime.MinValue;
            _observacaoDividas = string.Empty;
        }
        
        /// <summary>
        /// Passes observacaoDividas through unchanged, so a null argument replaces the empty-string
        /// initializer with null.
        /// </summary>
        public ExercicioSocial(FormularioReferencia formularioReferencia, Int32 numeroSequencialExercicioSocial, 
                                               DateTime dataInicioExercicioSocial, DateTime dataFimExercicioSocial, string observacaoDividas ) {
            _formularioReferencia = formularioReferencia;
            _numeroSequencialExercicioSocial = numeroSequencialExercicioSocial;
            _dataInicioExercicioSocial = dataInicioExercicioSocial;
            _dataFimExercicioSocial = dataFimExercicioSocial;
            _observacaoDividas = observacaoDividas;
        }

        public ExercicioSocial(FormularioReferencia formularioReferencia, Int32 numeroSequencialExercicioSocial, DateTime dataInicioExercicioSocial, DateTime dataFimExercicioSocial) {
            _formularioReferencia = formularioReferencia;
            _numeroSequencialExercicioSocial = numeroSequencialExercicioSocial;
            _dataInicioExercicioSocial = dataInicioExercicioSocial;
            _dataFimExercicioSocial = dataFimExercicioSocial;
        }
        #endregion

        #region Propriedades
        /// <summary>
        /// Hidden from XmlSerializer, so XML output carries only the number, dates and remark, and
        /// a deserialized instance gets the new FormularioReferencia from the parameterless
        /// constructor.
        /// </summary>
        [XmlIgnore]
        public FormularioReferencia FormularioReferencia {
            get { return _formularioReferencia; }
            set { _formularioReferencia = value; }
        }


        public Int32 NumeroSequencialExercicioSocial {
            get { return _numeroSequencialExercicioSocial; }
            set { _numeroSequencialExercicioSocial = value; }
        }


        public DateTime DataInicioExercicioSocial {
            get { return _dataInicioExercicioSocial; }
            set { _dataInicioExercicioSocial = value; }
        }


        public DateTime DataFimExercicioSocial {
            get { return _dataFimExercicioSocial; }
            set { _dataFimExercicioSocial = value; }
        }

        public string ObservacaoDividas {
            get { return _observacaoDividas; }
            set { _observacaoDividas = value; }
        } 
        #endregion
    }
}
