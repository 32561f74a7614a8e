/*
 * Represents one debt entry as mutable state: four decimal amounts split by the term ranges in
 * their names, domain details for debt, guarantee and obligation type, the owning Documento, the
 * fiscal-year dates and a free-text description of other guarantees. Three constructors fill the
 * same ten fields: the parameterless one with zeros and fresh empty objects, the Int64 one the
 * same way but with the document's sequence number set, and the long one with the caller's values
 * as given. No property validates or derives anything, so amounts may be negative and references
 * may be null if a caller sets them so.
 */
using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades {
    public class Divida {

        #region Construtores
        /// <summary>
        /// Every reference field except the guarantee description gets a new empty object, so
        /// nested objects can be filled in without a null check; that description starts null
        /// rather than empty.
        /// </summary>
        public Divida() {
            _valorDividaInferiorAUmAno = (Decimal)0;
            _valorDividaUmATresAnos = (Decimal)0;
            _valorDividaTresACincoAnos = (Decimal)0;
            _valorDividaSuperiorACincoAnos = (Decimal)0;
            _codigoTipoDivida = new DetalheDominio();
            _documento = new Documento();
            _exercicioSocial = new DatasExerciciosSociais();
            _codigoTipoGarantia = new DetalheDominio();
            _codigoTipoObrigacao = new DetalheDominio();
            _descricaoOutrasGarantias = null;
        }

        /// <summary>
        /// Same starting state as the parameterless constructor, plus the given number written into
        /// the new Documento, e.g. 42 makes Documento.NumeroSequencialDocumento 42.
        /// </summary>
        public Divida(Int64 numeroSequenciaDocumento) {
            _valorDividaInferiorAUmAno = (Decimal)0;
            _valorDividaUmATresAnos = (Decimal)0;
            _valorDividaTresACincoAnos = (Decimal)0;
            _valorDividaSuperiorACincoAnos = (Decimal)0;
            _codigoTipoDivida = new DetalheDominio();
            _documento = new Documento();
            _documento.NumeroSequencialDocumento = numeroSequenciaDocumento;
            _exercicioSocial = new DatasExerciciosSociais();
            _codigoTipoGarantia = new DetalheDominio();
            _codigoTipoObrigacao = new DetalheDominio();
            _descricaoOutrasGarantias = null;
        }

        /// <summary>
        /// Stores each argument as given: reference arguments are kept, not copied, so later
        /// changes to a passed Documento or DetalheDominio show through this Divida, and null
        /// arguments stay null. The parameter named numeroSequenciaDocumento is the whole
        /// Documento, and numeroExercicioSocial fills ExercicioSocial.
        /// </summary>
        public Divida(Documento numeroSequenciaDocumento, DetalheDominio codigoTipoDivida, int codigoPrazoVencimento, 
            decimal valorDividaInferiorAUmAno, decimal valorDividaUmATresAnos, decimal valorDividaTresACincoAnos, decimal valorDividaSuperiorACincoAnos, 
            DatasExerciciosSociais numeroExercicioSocial, DetalheDominio codigoTipoGarantia, DetalheDominio codigoTipoObrigacao, string descricaoOutrasGarantias) {
            _valorDividaInferiorAUmAno = valorDividaInferiorAUmAno;
            _valorDividaUmATresAnos = valorDividaUmATresAnos;
            _valorDividaTresACincoAnos = valorDividaTresACincoAnos;
            _valorDividaSuperiorACincoAnos = valorDividaSuperiorACincoAnos;
            _codigoTipoDivida = codigoTipoDivida;
            _documento = numeroSequenciaDocumento;
            _exercicioSocial = numeroExercicioSocial;
            _codigoTipoGarantia = codigoTipoGarantia;
            _codigoTipoObrigacao = codigoTipoObrigacao;
            _descricaoOutrasGarantias = descricaoOutrasGarantias;
        } 
        #endregion

        #region Variáveis
        /// <summary>
        /// One amount per term range; all four start at 0 in the first two constructors, and
        /// nothing here sums them or checks their sign.
        /// </summary>
        private decimal _valorDividaInferiorAUmAno;
        private decimal _valorDividaUmATresAnos;
        private decimal _valorDividaTresACincoAnos;
        private decimal _valorDividaSuperiorACincoAnos;
        private DetalheDominio _codigoTipoDivida;
        private Documento _documento;
        private DatasExerciciosSociais _exercicioSocial;
        private DetalheDominio _codigoTipoObrigacao;
        private DetalheDominio _codigoTipoGarantia;
        private string _descricaoOutrasGarantias;
        #endregion

        #region Propriedades
        public decimal ValorDividaInferiorAUmAno {
            get { return _valorDividaInferiorAUmAno; }
            set { _valorDividaInferiorAUmAno = value; }
        }


        public decimal ValorDividaUmATresAnos {
            get { return _valorDividaUmATresAnos; }
            set { _valorDividaUmATresAnos = value; }
        }


        public decimal ValorDividaTresACincoAnos {
            get { return _valorDividaTresACincoAnos; }
            set { _valorDividaTresACincoAnos = value; }
        }


        public decimal ValorDividaSuperiorACincoAnos {
            get { return _valorDividaSuperiorACincoAnos; }
            set { _valorDividaSuperiorACincoAnos = value; }
        }


        public DetalheDominio CodigoTipoDivida {
            get { return _codigoTipoDivida; }
            set { _codigoTipoDivida = value; }
        }

        /// <summary>
        /// XmlSerializer skips Documento, so a deserialized Divida holds the fresh Documento from
        /// the parameterless constructor and carries no sequence number until one is set
        /// afterwards.
        /// </summary>
        [XmlIgnore]
        public Documento Documento {
            get { return _documento; }
            set { _documento = value; }
        }


        /// <summary>
        /// Typed DatasExerciciosSociais, not the ExercicioSocial class of this namespace; unlike
        /// Documento it takes part in XML serialization.
        /// </summary>
        public DatasExerciciosSociais ExercicioSocial {
            get { return _exercicioSocial; }
            set { _exercicioSocial = value; }
        }


        public DetalheDominio CodigoTipoObrigacao {
            get { return _codigoTipoObrigacao; }
            set { _codigoTipoObrigacao = value; }
        }


        public DetalheDominio CodigoTipoGarantia {
            get { return _codigoTipoGarantia; }
            set { _codigoTipoGarantia = value; }
        }


        public string DescricaoOutrasGarantias {
            get { return _descricaoOutrasGarantias; }
            set { _descricaoOutrasGarantias = value; }
        } 
        #endregion

    }
}
