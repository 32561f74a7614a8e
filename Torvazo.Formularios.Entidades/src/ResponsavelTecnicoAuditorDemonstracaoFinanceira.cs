/*
 * Associates a financial statement auditor with a sequence number and a person-registry code for a
 * technical responsible person.
 */
using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
	[Serializable()]
	public class ResponsavelTecnicoAuditorDemonstracaoFinanceira
	{

		#region Atributos
		private AuditorDemonstracaoFinanceira _auditorDemonstracaoFinanceira;
		private int _numeroSequencialResponsavelTecnicoAuditor;
		private int _codigoIdentificacaoResponsavelTecnicoCadastroPessoa;

		#endregion

		public ResponsavelTecnicoAuditorDemonstracaoFinanceira()
		{
			_auditorDemonstracaoFinanceira = new AuditorDemonstracaoFinanceira();
			// Both numbers start at Int32.MinValue, so an unfilled instance can be told apart from
			// one whose values are 0.
			_numeroSequencialResponsavelTecnicoAuditor = Int32.MinValue;
			_codigoIdentificacaoResponsavelTecnicoCadastroPessoa = Int32.MinValue;
		}

		/// <summary>
		/// Stores the arguments as given; a null auditor is kept.
		/// </summary>
		public ResponsavelTecnicoAuditorDemonstracaoFinanceira(AuditorDemonstracaoFinanceira auditorDemonstracaoFinanceira, 
			int numeroSequencialResponsavelTecnicoAuditor, int codigoIdentificacaoResponsavelTecnicoCadastroPessoa)
		{
			_auditorDemonstracaoFinanceira = auditorDemonstracaoFinanceira;
			_numeroSequencialResponsavelTecnicoAuditor = numeroSequencialResponsavelTecnicoAuditor;
			_codigoIdentificacaoResponsavelTecnicoCadastroPessoa = codigoIdentificacaoResponsavelTecnicoCadastroPessoa;
		}
		#region 4 Propriedades
		/// <summary>
		/// Unlike the owner links in the neighbouring entities, this property has no XmlIgnore.
		/// XmlSerializer therefore writes the whole AuditorDemonstracaoFinanceira as a nested
		/// element.
		/// </summary>
		public AuditorDemonstracaoFinanceira AuditorDemonstracaoFinanceira
		{
			get { return _auditorDemonstracaoFinanceira; }
			set { _auditorDemonstracaoFinanceira = value; }
		}

		public int NumeroSequencialResponsavelTecnicoAuditor
		{
			get { return _numeroSequencialResponsavelTecnicoAuditor; }
			set { _numeroSequencialResponsavelTecnicoAuditor = value; }
		}

		public int CodigoIdentificacaoResponsavelTecnicoCadastroPessoa
		{
			get { return _codigoIdentificacaoResponsavelTecnicoCadastroPessoa; }
			set { _codigoIdentificacaoResponsavelTecnicoCadastroPessoa = value; }
		}
		#endregion

	}
}
