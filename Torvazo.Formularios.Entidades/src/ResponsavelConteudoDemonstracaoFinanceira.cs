/*
 * Records one person responsible for the content of a financial statement form: the owning form,
 * an identifying number, a name and a job title.
 */
using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
	[Serializable()]
	public class ResponsavelConteudoDemonstracaoFinanceira
	{

		#region Variáveis de instância
		/// <summary>
		/// Link to the owning form. Its property carries XmlIgnore, so XML output omits it and
		/// deserialization leaves the empty form built by the parameterless constructor.
		/// </summary>
		private FormularioDemonstracaoFinanceira _formularioDemonstracaoFinanceira;
		private int _numeroIdentificacaoResponsavelConteudoFormulario;
		private String _nomeResponsavelConteudoFormulario;
		private String _descricaoCargoResponsavelConteudoFormulario;
		#endregion


		public ResponsavelConteudoDemonstracaoFinanceira()
		{
			_formularioDemonstracaoFinanceira = new FormularioDemonstracaoFinanceira();
			// Int32.MinValue rather than 0, so a default instance can be told apart from one
			// numbered 0.
			_numeroIdentificacaoResponsavelConteudoFormulario = Int32.MinValue;
			_nomeResponsavelConteudoFormulario = String.Empty;
			_descricaoCargoResponsavelConteudoFormulario = String.Empty;
		}
		/// <summary>
		/// Stores the arguments as given, with no null or range checks.
		/// </summary>
		public ResponsavelConteudoDemonstracaoFinanceira(FormularioDemonstracaoFinanceira formularioDemonstracaoFinanceira, int numeroIdentificacaoResponsavelConteudoFormulario, String nomeResponsavelConteudoFormulario, String descricaoCargoResponsavelConteudoFormulario)
		{
			_formularioDemonstracaoFinanceira = formularioDemonstracaoFinanceira;
			_numeroIdentificacaoResponsavelConteudoFormulario = numeroIdentificacaoResponsavelConteudoFormulario;
			_nomeResponsavelConteudoFormulario = nomeResponsavelConteudoFormulario;
			_descricaoCargoResponsavelConteudoFormulario = descricaoCargoResponsavelConteudoFormulario;
		}


		#region 4 Propriedades
		[XmlIgnore()]
		public FormularioDemonstracaoFinanceira FormularioDemonstracaoFinanceira
		{
			get { return _formularioDemonstracaoFinanceira; }
			set { _formularioDemonstracaoFinanceira = value; }
		}

		/// <summary>
		/// Reads Int32.MinValue until a value arrives through this setter or the full constructor.
		/// </summary>
		public int NumeroIdentificacaoResponsavelConteudoFormulario
		{
			get { return _numeroIdentificacaoResponsavelConteudoFormulario; }
			set { _numeroIdentificacaoResponsavelConteudoFormulario = value; }
		}

		public String NomeResponsavelConteudoFormulario
		{
			get { return _nomeResponsavelConteudoFormulario; }
			set { _nomeResponsavelConteudoFormulario = value; }
		}

		public String DescricaoCargoResponsavelConteudoFormulario
		{
			get { return _descricaoCargoResponsavelConteudoFormulario; }
			set { _descricaoCargoResponsavelConteudoFormulario = value; }
		}
		#endregion


	}
}
