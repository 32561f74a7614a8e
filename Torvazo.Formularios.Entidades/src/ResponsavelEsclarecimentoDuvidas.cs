/*
 * Holds the contact for questions about a document: a sequence number, name, area code, phone and
 * e-mail, plus the owning Documento. There is only a parameterless constructor, so instances start
 * empty and are filled through the setters, as XmlSerializer does.
 */
using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
	[Serializable()]
	public class ResponsavelEsclarecimentoDuvidas
	{


		#region Variáveis de instância
		private Documento _documento;
		private int _numeroSequencialResponsavelEsclarecimentoDuvidas;
		private string _nomeResponsavelEsclarecimentoDuvidas;
		private string _dddResponsavelEsclarecimentoDuvidas;
		private string _telefoneResponsavelEsclarecimentoDuvidas;
		private string _emailResponsavelEsclarecimentoDuvidas;
		#endregion
		#region Propriedades
		/// <summary>
		/// Excluded from XML. After deserialization this holds the empty Documento created by the
		/// constructor, not the original one.
		/// </summary>
		[XmlIgnore()]
		public Documento Documento
		{
			get { return _documento; }
			set { _documento = value; }
		}

		public int NumeroSequencialResponsavelEsclarecimentoDuvidas
		{
			get { return _numeroSequencialResponsavelEsclarecimentoDuvidas; }
			set { _numeroSequencialResponsavelEsclarecimentoDuvidas = value; }
		}

		public string NomeResponsavelEsclarecimentoDuvidas
		{
			get { return _nomeResponsavelEsclarecimentoDuvidas; }
			set { _nomeResponsavelEsclarecimentoDuvidas = value; }
		}

		/// <summary>
		/// Area code and phone are strings, so leading zeros and any formatting are kept exactly as
		/// set. No validation happens here.
		/// </summary>
		public string DddResponsavelEsclarecimentoDuvidas
		{
			get { return _dddResponsavelEsclarecimentoDuvidas; }
			set { _dddResponsavelEsclarecimentoDuvidas = value; }
		}

		public string TelefoneResponsavelEsclarecimentoDuvidas
		{
			get { return _telefoneResponsavelEsclarecimentoDuvidas; }
			set { _telefoneResponsavelEsclarecimentoDuvidas = value; }
		}

		public string EmailResponsavelEsclarecimentoDuvidas
		{
			get { return _emailResponsavelEsclarecimentoDuvidas; }
			set { _emailResponsavelEsclarecimentoDuvidas = value; }
		}

		#endregion
		/// <summary>
		/// Every string starts empty and the number starts at 0, so no getter returns null unless a
		/// setter stored null.
		/// </summary>
		public ResponsavelEsclarecimentoDuvidas()
		{
			_documento = new Documento();
			_numeroSequencialResponsavelEsclarecimentoDuvidas = 0;
			_nomeResponsavelEsclarecimentoDuvidas = string.Empty;
			_dddResponsavelEsclarecimentoDuvidas = string.Empty;
			_telefoneResponsavelEsclarecimentoDuvidas = string.Empty;
			_emailResponsavelEsclarecimentoDuvidas = string.Empty;
		}

	}
}
