/*
 * Holds the same kind of pay figures as RemuneracaoOrgaoDiretoria in flat form: the document
 * sequence number and fiscal-year number are plain fields rather than nested objects. The member
 * count is a long and the pay values are decimal. The average is stored, not computed.
 */
namespace Torvazo.Formularios.Entidades
{
	public class RemuneracaoOrgaos
	{
		private int _codigoOrgaoAdministracao;
		/// <summary>
		/// Plain long copy of a document sequence number with no link to any Documento object, so
		/// changing one does not update the other.
		/// </summary>
		private long _numeroSequencialDocumento;
		private int _numeroExercicioSocial;
		private decimal _valorMaiorRemuneracao;
		private long _quantidadeMembroOrgao;
		private decimal _valorMenorRemuneracao;
		private decimal _valorMediaRemuneracao;
		private string _descricaoRemuneracaoOrgao;

		#region Propriedades

		/// <summary>
		/// Descricao do Orgão de Administração
		/// </summary>
		public string DescricaoRemuneracaoOrgao
		{
			get { return _descricaoRemuneracaoOrgao; }
			set { _descricaoRemuneracaoOrgao = value; }
		}
		/// <summary>
		/// Valor Mediado da Remuneração
		/// </summary>
		public decimal ValorMediaRemuneracao
		{
			get { return _valorMediaRemuneracao; }
			set { _valorMediaRemuneracao = value; }
		}
		/// <summary>
		/// Valor Menor Remuneração
		/// </summary>
		public decimal ValorMenorRemuneracao
		{
			get { return _valorMenorRemuneracao; }
			set { _valorMenorRemuneracao = value; }
		}
		/// <summary>
		/// Quantidade Membro Orgão
		/// </summary>
		public long QuantidadeMembroOrgao
		{
			get { return _quantidadeMembroOrgao; }
			set { _quantidadeMembroOrgao = value; }
		}
		/// <summary>
		/// Valor Maior Remuneração
		/// </summary>
		public decimal ValorMaiorRemuneracao
		{
			get { return _valorMaiorRemuneracao; }
			set { _valorMaiorRemuneracao = value; }
		}
		/// <summary>
		/// Codigo Orgão Administração
		/// </summary>
		public int CodigoOrgaoAdministracao
		{
			get { return _codigoOrgaoAdministracao; }
			set { _codigoOrgaoAdministracao = value; }
		}
		/// <summary>
		/// Número Sequencial do Documento
		/// </summary>
		public long NumeroSequencialDocumento
		{
			get { return _numeroSequencialDocumento; }
			set { _numeroSequencialDocumento = value; }
		}
		/// <summary>
		/// Número Exercício Social
		/// </summary>
		public int NumeroExercicioSocial
		{
			get { return _numeroExercicioSocial; }
			set { _numeroExercicioSocial = value; }
		}
		#endregion

		#region Construtores
		/// <summary>
		/// Numbers start at 0 and the description at null, since default(string) is null.
		/// </summary>
		public RemuneracaoOrgaos()
		{
			_codigoOrgaoAdministracao = 0;
			_numeroSequencialDocumento = 0;
			_numeroExercicioSocial = 0;
			_valorMaiorRemuneracao = 0;
			_quantidadeMembroOrgao = 0;
			_valorMenorRemuneracao = 0;
			_valorMediaRemuneracao = 0;
			_descricaoRemuneracaoOrgao = default(string);
		}

		/// <summary>
		/// Sets only the document sequence number; for example, new RemuneracaoOrgaos(42) reads
		/// NumeroSequencialDocumento 42 and 0 or null everywhere else.
		/// </summary>
		public RemuneracaoOrgaos(long numeroSequenciaDocumento)
		{
			_codigoOrgaoAdministracao = 0;
			_numeroSequencialDocumento = numeroSequenciaDocumento;
			_numeroExercicioSocial = 0;
			_valorMaiorRemuneracao = 0;
			_quantidadeMembroOrgao = 0;
			_valorMenorRemuneracao = 0;
			_valorMediaRemuneracao = 0;
			_descricaoRemuneracaoOrgao = default(string);
		}

		/// <summary>
		/// Arguments are not in field order; for example, numeroExercicioSocial comes fifth, after
		/// the pay values begin. Positional calls must follow this signature exactly, and all
		/// values are stored without checks.
		/// </summary>
		public RemuneracaoOrgaos(long numeroSequenciaDocumento, int codigoOrgaoAdministracao, decimal valorMaiorRemuneracao, decimal valor, int numeroExercicioSocial, long quantidadeMembroOrgao, decimal valorMenorRemuneracao, decimal valorMediaRemuneracao, string descricaoRemuneracaoOrgao)
		{
			_codigoOrgaoAdministracao = codigoOrgaoAdministracao;
			_numeroSequencialDocumento = numeroSequenciaDocumento;
			_numeroExercicioSocial = numeroExercicioSocial;
			_valorMaiorRemuneracao = valorMaiorRemuneracao;
			_quantidadeMembroOrgao = quantidadeMembroOrgao;
			_valorMenorRemuneracao = valorMenorRemuneracao;
			_valorMediaRemuneracao = valorMediaRemuneracao;
			_descricaoRemuneracaoOrgao = descricaoRemuneracaoOrgao;
		}
		#endregion
	}
}
