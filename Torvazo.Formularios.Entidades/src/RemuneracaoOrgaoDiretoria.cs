/*
 * Holds the pay figures of one management body for one fiscal year. These are member count, count
 * of paid members, highest, lowest and average pay and a note, tied to a reference form and a
 * DatasExerciciosSociais record. Constructors that take numSeq write it into
 * FormularioReferencia.Documento.NumeroSequencialDocumento. The exercise number goes into
 * DatasExerciciosSociais.NumeroExercicioSocial, so both values live in nested objects rather than
 * in fields of this class. The average is stored as supplied and is never computed from the other
 * values.
 */
namespace Torvazo.Formularios.Entidades {
	using System;
	using System.Xml.Serialization;

	public class RemuneracaoOrgaoDiretoria {
		private FormularioReferencia _formularioReferencia;
		private DatasExerciciosSociais _datasExerciciosSociais;
		private Int64 _codigoOrgaoAdministrador;
		private String _descricaoOrgaoAdministrador;
		/// <summary>
		/// Counts are Decimal like the pay values, so a fractional member count such as 2.5 is
		/// accepted as given.
		/// </summary>
		private Decimal _quantidadeMembros;
		private Decimal _valorMaiorRemuneracao;
		private Decimal _valorMenorRemuneracao;
		private Decimal _valorMedioRemuneracao;
		private String _observacao;
		private Decimal _qtdMembrosRemunerados;
		        
		/// <summary>
		/// Every field gets a non-null or zero start, so a default instance reads as empty text and
		/// zeros.
		/// </summary>
		public RemuneracaoOrgaoDiretoria () {
			this._formularioReferencia = new FormularioReferencia ();
			this._datasExerciciosSociais = new DatasExerciciosSociais ();
			this._codigoOrgaoAdministrador= 0;
			this._descricaoOrgaoAdministrador= String.Empty;
			this._quantidadeMembros= 0;
			this._valorMaiorRemuneracao= 0;
			this._valorMenorRemuneracao= 0;
			this._valorMedioRemuneracao = 0;
			this._observacao = string.Empty;
			this._qtdMembrosRemunerados = 0;
		}
        
		/// <summary>
		/// For example, new RemuneracaoOrgaoDiretoria(42) leaves everything empty except
		/// FormularioReferencia.Documento.NumeroSequencialDocumento, which reads 42. This requires
		/// the new FormularioReferencia to already hold a Documento.
		/// </summary>
		public RemuneracaoOrgaoDiretoria (Int64 numSeq) {
			this._formularioReferencia = new FormularioReferencia ();
			this._datasExerciciosSociais = new DatasExerciciosSociais ();
			this._formularioReferencia.Documento.NumeroSequencialDocumento = numSeq;
			this._codigoOrgaoAdministrador= 0;
			this._descricaoOrgaoAdministrador= String.Empty;
			this._quantidadeMembros= 0;
			this._valorMaiorRemuneracao= 0;
			this._valorMenorRemuneracao= 0;
			this._valorMedioRemuneracao = 0;
			this._observacao = string.Empty;
			this._qtdMembrosRemunerados = 0;
        }
		  
		/// <summary>
		/// Nine-argument form: QtdMembrosRemunerados is not a parameter and keeps the decimal
		/// default 0.
		/// </summary>
		public RemuneracaoOrgaoDiretoria (Int64 numSeq, int numeExercicioSocial, Int64 codigoOrgaoAdministrador, String descricaoOrgaoAdministrador, Decimal quantidadeMembros, Decimal valorMaiorRemuneracao, Decimal valorMenorRemuneracao, Decimal valorMedioRemuneracao, String observacao) {
			this._formularioReferencia = new FormularioReferencia ();
			this._datasExerciciosSociais = new DatasExerciciosSociais ();
			this._formularioReferencia.Documento.NumeroSequencialDocumento = numSeq;
			this._datasExerciciosSociais.NumeroExercicioSocial = numeExercicioSocial;
			this._codigoOrgaoAdministrador = codigoOrgaoAdministrador;
			this._descricaoOrgaoAdministrador= descricaoOrgaoAdministrador;
			this._quantidadeMembros= quantidadeMembros;
			this._valorMaiorRemuneracao= valorMaiorRemuneracao;
			this._valorMenorRemuneracao= valorMenorRemuneracao;
			this._valorMedioRemuneracao = valorMedioRemuneracao;
			this._observacao = observacao;
		}

		/// <summary>
		/// Ten-argument form, chosen by argument count. qtdMembrosRemunerados sits between
		/// quantidadeMembros and the highest pay, so that order must be kept when switching from
		/// the nine-argument form.
		/// </summary>
		public RemuneracaoOrgaoDiretoria(Int64 numSeq, int numeExercicioSocial, Int64 codigoOrgaoAdministrador, String descricaoOrgaoAdministrador, Decimal quantidadeMembros,Decimal qtdMembrosRemunerados, Decimal valorMaiorRemuneracao, Decimal valorMenorRemuneracao, Decimal valorMedioRemuneracao, String observacao)
		{
			this._formularioReferencia = new FormularioReferencia();
			this._datasExerciciosSociais = new DatasExerciciosSociais();
			this._formularioReferencia.Documento.NumeroSequencialDocumento = numSeq;
			this._datasExerciciosSociais.NumeroExercicioSocial = numeExercicioSocial;
			this._codigoOrgaoAdministrador = codigoOrgaoAdministrador;
			this._descricaoOrgaoAdministrador = descricaoOrgaoAdministrador;
			this._quantidadeMembros = quantidadeMembros;
			this._qtdMembrosRemunerados = qtdMembrosRemunerados;
			this._valorMaiorRemuneracao = valorMaiorRemuneracao;
			this._valorMenorRemuneracao = valorMenorRemuneracao;
			this._valorMedioRemuneracao = valorMedioRemuneracao;
			this._observacao = observacao;
		}

        /// <summary>
        /// Only the form link is skipped by XmlSerializer; DatasExerciciosSociais below is still
        /// written. The exercise number therefore survives an XML round trip while the document
        /// sequence number does not.
        /// </summary>
        [XmlIgnore]
		public FormularioReferencia FormularioReferencia {
			get { return this._formularioReferencia; }
			set { this._formularioReferencia = value; }
		}

		public DatasExerciciosSociais DatasExerciciosSociais {
			get { return this._datasExerciciosSociais; }
			set { this._datasExerciciosSociais = value; }
		}

		public Int64 CodigoOrgaoAdministrador {
			get { return this._codigoOrgaoAdministrador; }
			set { this._codigoOrgaoAdministrador = value; }
		}

		public String DescricaoOrgaoAdministrador {
			get { return this._descricaoOrgaoAdministrador; }
			set { this._descricaoOrgaoAdministrador = value; }
		}

		public Decimal QuantidadeMembros {
			get { return this._quantidadeMembros; }
			set { this._quantidadeMembros = value; }
		}

		public Decimal QtdMembrosRemunerados
		{
			get { return this._qtdMembrosRemunerados; }
			set { this._qtdMembrosRemunerados = value; }
		}

		public Decimal ValorMaiorRemuneracao {
			get { return this._valorMaiorRemuneracao; }
			set { this._valorMaiorRemuneracao = value; }
		}

		public Decimal ValorMenorRemuneracao {
			get { return this._valorMenorRemuneracao; }
			set { this._valorMenorRemuneracao = value; }
		}

		public Decimal ValorMedioRemuneracao {
			get { return this._valorMedioRemuneracao; }
			set { this._valorMedioRemuneracao = value; }
		}

		public String Observacao {
			get { return this._observacao; }
			set { this._observacao = value; }
		}
	}
}
