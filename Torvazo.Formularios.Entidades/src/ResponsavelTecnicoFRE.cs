/*
 * Describes a technical responsible person for a reference form. It holds the owning document, the
 * auditor, a sequence number, the Pessoa, the start and end of their activity, and a list of
 * addresses. Unlike the classes beside it, it has no Serializable attribute.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
	public class ResponsavelTecnicoFRE
	{

		#region Atributos
		private Documento _documento;
		private AuditorFormularioReferencia_v2 _AuditorFormularioReferencia;
		private int _numeroSequencialResponsavelTecnico;
		private Pessoa _pessoaResponsavelTecnico;
		private DateTime _dataInicialAtuacaoResponsavelTecnico;
		private DateTime _dataTerminoAtuacaoResponsavelTecnico;
		/// <summary>
		/// The initializer runs before either constructor, and each constructor then replaces the
		/// list. Enderecos is non-null after the parameterless constructor, but after the full one
		/// it is whatever was passed, possibly null.
		/// </summary>
		private List<EnderecoResponsavelTecnicoFRE> _enderecos = new List<EnderecoResponsavelTecnicoFRE>();

		#endregion

		#region Construtores
		public ResponsavelTecnicoFRE()
		{
			_documento = new Documento();
			_AuditorFormularioReferencia = new AuditorFormularioReferencia_v2();
			_numeroSequencialResponsavelTecnico = 0;
			_pessoaResponsavelTecnico = new Pessoa();
			// new DateTime() equals DateTime.MinValue, so an unset start or end date cannot be
			// told apart from one set to DateTime.MinValue.
			_dataInicialAtuacaoResponsavelTecnico = new DateTime();
			_dataTerminoAtuacaoResponsavelTecnico = new DateTime();
			_enderecos = new List<EnderecoResponsavelTecnicoFRE>();
		}

		public ResponsavelTecnicoFRE(Documento documento, AuditorFormularioReferencia_v2 AuditorFormularioReferencia, int numeroSequencialResponsavelTecnico, 
			Pessoa pessoaResponsavelTecnico, DateTime dataInicialAtuacaoResponsavelTecnico, DateTime dataTerminoAtuacaoResponsavelTecnico,
			List<EnderecoResponsavelTecnicoFRE> enderecos)
		{
			_documento = documento;
			_AuditorFormularioReferencia = AuditorFormularioReferencia;
			_numeroSequencialResponsavelTecnico = numeroSequencialResponsavelTecnico;
			_pessoaResponsavelTecnico = pessoaResponsavelTecnico;
			_dataInicialAtuacaoResponsavelTecnico = dataInicialAtuacaoResponsavelTecnico;
			_dataTerminoAtuacaoResponsavelTecnico = dataTerminoAtuacaoResponsavelTecnico;
			// Stores the caller's list reference itself. Later changes the caller makes to that
			// list appear in Enderecos, and changes made through Enderecos appear in the caller's
			// list.
			_enderecos = enderecos;
		}
		#endregion

		#region 4 Propriedades
		/// <summary>
		/// Excluded from XML. AuditorFormularioReferencia below is not excluded and is written as a
		/// nested element.
		/// </summary>
		[XmlIgnore()]
		public Documento Documento
		{
			get { return _documento; }
			set { _documento = value; }
		}

		public AuditorFormularioReferencia_v2 AuditorFormularioReferencia
		{
			get { return _AuditorFormularioReferencia; }
			set { _AuditorFormularioReferencia = value; }
		}

		public int NumeroSequencialResponsavelTecnico
		{
			get { return _numeroSequencialResponsavelTecnico; }
			set { _numeroSequencialResponsavelTecnico = value; }
		}


		public Pessoa PessoaResponsavelTecnico
		{
			get { return _pessoaResponsavelTecnico; }
			set { _pessoaResponsavelTecnico = value; }
		}


		public DateTime DataInicialAtuacaoResponsavelTecnico
		{
			get { return _dataInicialAtuacaoResponsavelTecnico; }
			set { _dataInicialAtuacaoResponsavelTecnico = value; }
		}


		public DateTime DataTerminoAtuacaoResponsavelTecnico
		{
			get { return _dataTerminoAtuacaoResponsavelTecnico; }
			set { _dataTerminoAtuacaoResponsavelTecnico = value; }
		}
		public List<EnderecoResponsavelTecnicoFRE> Enderecos
		{
			get { return _enderecos; }
			set { _enderecos = value; }
		}

		#endregion

	}
}
