/*
 * Holds one restructuring operation linked to a FormularioReferencia: a sequence number, a flag
 * for another corporate event, event codes and descriptions, the operation date and its
 * description. Three constructors each set a different subset of fields.
 * Equals(OperacaoReestruturacao) compares a chosen subset of values one by one and reaches through
 * FormularioReferencia.Documento for the document number.
 */
using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades{
    /// <summary>
    /// Classe responsável por representar a entidade operacao_reestruturacao_aviso_fato
    /// </summary>
    [Serializable]
    public class OperacaoReestruturacao{
        
        private FormularioReferencia _formularioReferencia;
        private int _numeroSequencialOperacaoReestruturacao;
        /// <summary>
        /// Backs UtilizacaoOutroEventoSocietario, despite the field's shorter name.
        /// </summary>
        private bool _utilizacaoEventoSocietario;
        private int _codigoEventoSocietario;
        private string _descricaoEventoSocietario;
        private DateTime _dataOperacaoReestruturacao;
        private string _descricaoOutroEvento;
        private string _descricaoOperacaoReestruturacao;
        private int _codigoOutroEvento;

        #region Métodos

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public OperacaoReestruturacao(){
            // Gives a non-null FormularioReferencia and starts the event code at 1, not 0. A
            // freshly built object therefore reports CodigoEventoSocietario as 1.
            FormularioReferencia = new FormularioReferencia();
            CodigoEventoSocietario = 1;
        }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public OperacaoReestruturacao(FormularioReferencia formulario) {
            // Only the reference form is set here. CodigoEventoSocietario stays 0, unlike the
            // parameterless constructor, and the strings stay null.
            FormularioReferencia = formulario;
        }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public OperacaoReestruturacao(FormularioReferencia formularioReferencia,
                                                                   bool utilizacaoOutroEventoSocietario,
                                                                   int CodigoEventoSocietario,
                                                                   DateTime dataOperacaoReestruturacao,
                                                                   string descricaoOperacaoReestruturacao,
                                                                   string descricaoOutroEvento,
                                                                   int codigoOutroEvento){
            // Sets every property except NumeroSequencialOperacaoReestruturacao and
            // DescricaoEventoSocietario, which keep their defaults of 0 and null.
            FormularioReferencia = formularioReferencia;
            UtilizacaoOutroEventoSocietario = utilizacaoOutroEventoSocietario;
            // The parameter has the same name as the property, so this. is needed. Without it the
            // parameter would be assigned to itself and the field would stay 0.
            this.CodigoEventoSocietario = CodigoEventoSocietario;
            DataOperacaoReestruturacao = dataOperacaoReestruturacao;
            DescricaoOutroEvento = descricaoOutroEvento;
            DescricaoOperacaoReestruturacao = descricaoOperacaoReestruturacao;
            CodigoOutroEvento = codigoOutroEvento;
        }

        #endregion

        #region Propriedades

        /// <summary> 
        /// Propriedade que contém o valor do atributo NumeroSequencialOperacaoReestruturacao
        /// </summary> 
        public int NumeroSequencialOperacaoReestruturacao {
            get { return _numeroSequencialOperacaoReestruturacao; }
            set { _numeroSequencialOperacaoReestruturacao = value; }
        }

        /// <summary> 
        /// Propriedade que contém o valor do atributo FormularioReferencia
        /// </summary> 
        [XmlIgnore]
        public FormularioReferencia FormularioReferencia {
            get { return _formularioReferencia; }
            set { _formularioReferencia = value; }
        }

        /// <summary> 
        /// Propriedade que contém o valor do atributo UtilizacaoOutroEventoSocietario
        /// </summary> 
        public bool UtilizacaoOutroEventoSocietario {
            get { return _utilizacaoEventoSocietario; }
            set { _utilizacaoEventoSocietario = value; }
        }

        /// <summary>
        /// Propriedade que contém o valor do atributo CodigoEventoSocietario
        /// </summary>
        public int CodigoEventoSocietario {
            get { return _codigoEventoSocietario; }
            set { _codigoEventoSocietario = value; }
        }

        /// <summary>
        /// Propriedade que contém o valor do atributo CodigoOutroEvento
        /// </summary>
        public int CodigoOutroEvento {
            get { return _codigoOutroEvento; }
            set { _codigoOutroEvento = value; }
        }


        /// <summary> 
        /// Propriedade que contém o valor do atributo DataOperacaoReestruturacao
        /// </summary> 
        public DateTime DataOperacaoReestruturacao {
            get { return _dataOperacaoReestruturacao; }
            set { _dataOperacaoReestruturacao = value; }
        }

        /// <summary> 
        /// Propriedade que contém o valor do atributo DescricaoEventoSocietario
        /// </summary> 
        public string DescricaoEventoSocietario {
            get { return _descricaoEventoSocietario; }
            set { _descricaoEventoSocietario = value; }
        }

        /// <summary> 
        /// Propriedade que contém o valor do atributo DescricaoOutroEvento
        /// </summary> 
        public string DescricaoOutroEvento {
            get { return _descricaoOutroEvento; }
            set { _descricaoOutroEvento = value; }
        }

        /// <summary> 
        /// Propriedade que contém o valor do atributo DescricaoOperacaoReestruturacao
        /// </summary> 
        public string DescricaoOperacaoReestruturacao {
            get
            {
                return _descricaoOperacaoReestruturacao;
            }
            set
            {
                _descricaoOperacaoReestruturacao = value;
            }
        }

        #endregion
        
        #region Comparação

        /// <summary>
        /// Overloads object.Equals rather than overriding it, so it runs only when called with an
        /// OperacaoReestruturacao argument; object.Equals(object) and hash-based collections do not
        /// use it. NumeroSequencialOperacaoReestruturacao and DescricaoEventoSocietario are not
        /// compared.
        /// </summary>
        public bool Equals(OperacaoReestruturacao entidadeComparada){
            bool resultado;
            // The int and bool comparisons go through the static object.Equals, which boxes both
            // values and compares them by value.
            bool _condicao1 = Equals(this.CodigoEventoSocietario, entidadeComparada.CodigoEventoSocietario);
            bool _condicao2 = Equals(this.CodigoOutroEvento, entidadeComparada.CodigoOutroEvento);
            // Dates are compared as strings in the current culture's default format, which has no
            // fractional seconds. For example, 10:00:00.100 and 10:00:00.900 on the same day
            // compare equal.
            bool _condicao3 = string.Equals(this.DataOperacaoReestruturacao.ToString(), entidadeComparada.DataOperacaoReestruturacao.ToString());
            // string.Equals compares ordinally and treats two nulls as equal.
            bool _condicao4 = string.Equals(this.DescricaoOutroEvento, entidadeComparada.DescricaoOutroEvento);
            bool _condicao5 = string.Equals(this.DescricaoOperacaoReestruturacao, entidadeComparada.DescricaoOperacaoReestruturacao);
            // Reads FormularioReferencia.Documento on both objects, so both must be set. A null
            // argument throws NullReferenceException.
            bool _condicao6 = Equals(this.FormularioReferencia.Documento.NumeroSequencialDocumento, entidadeComparada.FormularioReferencia.Documento.NumeroSequencialDocumento);
            bool _condicao7 = Equals(this.UtilizacaoOutroEventoSocietario, entidadeComparada.UtilizacaoOutroEventoSocietario);
            // Every condition is computed before any are combined, so condition six can throw even
            // when an earlier one is already false. The order of the &= steps does not change the
            // result.
            resultado = _condicao1;
            resultado &= _condicao2;
            resultado &= _condicao3;
            resultado &= _condicao5;
            resultado &= _condicao4;
            resultado &= _condicao6;
            resultado &= _condicao7;
            
            return resultado;
        }

        #endregion
    }
}
