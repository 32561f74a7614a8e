/*
 * Holds one row of security quotation data for a reference form and a fiscal year. It stores a
 * quarter end date and integer codes for the security, its market, the administering entity, the
 * share type and the preferred class, each paired with an optional description string. It also
 * holds traded volume, the highest, lowest and average quotation, and a scale code. The
 * parameterless constructor serves serializers. The two full constructors fill everything except
 * the description strings, which only their setters assign.
 */
using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
	[Serializable()]
	public class CotacaoValoresMobiliarios
	{
		/// <summary>
		/// XmlSerializer needs a public parameterless constructor and uses this one. Formulario and
		/// Exercicio start as new empty objects, so their members can be set without a null check.
		/// Every description string stays null and every number stays zero.
		/// </summary>
		public CotacaoValoresMobiliarios()
		{
			_formulario = new FormularioReferencia();
			_exercicio = new ExercicioSocial();
		}
		/// <summary>
		/// Assigns through the properties, not the fields. CotacaoMedia is not a parameter here, so
		/// it keeps the decimal default of 0, and an unset average reads the same as a real zero.
		/// Null formulario or exercicio arguments are stored as given.
		/// </summary>
		public CotacaoValoresMobiliarios(long codigoCotacao,
		FormularioReferencia formulario,
		ExercicioSocial exercicio,
		DateTime dataFimTrimestre,
		int valorMobiliario, int mercadoValorMobiliario,
		int entidadeAdministradora, int especieAcao, int classeAcaoPN,
		string descricaoOutrosValores, decimal volumeNegociado,
		decimal maiorCotacao, decimal menorCotacao,
		short codEscalaCotacao)
		{
			CodigoCotacao = codigoCotacao;
			Formulario = formulario;
			Exercicio = exercicio;
			DataFimTrimestre = dataFimTrimestre;
			ValorMobiliario = valorMobiliario;
			MercadoValorMobiliario = mercadoValorMobiliario;
			EntidadeAdministradora = entidadeAdministradora;
			EspecieAcao = especieAcao;
			ClasseAcaoPN = classeAcaoPN;
			DescricaoOutrosValores = descricaoOutrosValores;
			VolumeNegociado = volumeNegociado;
			MaiorCotacao = maiorCotacao;
			MenorCotacao = menorCotacao;
			CodigoEscalaCotacao = codEscalaCotacao;
		}
		/// <summary>
		/// Same assignments as the overload above, plus mediaCotacao into CotacaoMedia.
		/// codEscalaCotacao is a short, so passing an int variable needs an explicit cast.
		/// </summary>
		public CotacaoValoresMobiliarios(long codigoCotacao,
		FormularioReferencia formulario,
		ExercicioSocial exercicio,
		DateTime dataFimTrimestre,
		int valorMobiliario, int mercadoValorMobiliario,
		int entidadeAdministradora, int especieAcao, int classeAcaoPN,
		string descricaoOutrosValores, decimal volumeNegociado,
		decimal maiorCotacao, decimal menorCotacao,
		short codEscalaCotacao,
		decimal mediaCotacao
		)
		{
			CodigoCotacao = codigoCotacao;
			Formulario = formulario;
			Exercicio = exercicio;
			DataFimTrimestre = dataFimTrimestre;
			ValorMobiliario = valorMobiliario;
			MercadoValorMobiliario = mercadoValorMobiliario;
			EntidadeAdministradora = entidadeAdministradora;
			EspecieAcao = especieAcao;
			ClasseAcaoPN = classeAcaoPN;
			DescricaoOutrosValores = descricaoOutrosValores;
			VolumeNegociado = volumeNegociado;
			MaiorCotacao = maiorCotacao;
			MenorCotacao = menorCotacao;
			CodigoEscalaCotacao = codEscalaCotacao;
			CotacaoMedia = mediaCotacao;
		}
		long _codigoCotacao;
		FormularioReferencia _formulario;
		ExercicioSocial _exercicio;
		DateTime _dataFimTrimestre;
		int _valorMobiliario;
		/// <summary>
		/// Each ...Descricao field holds text for the int code declared just above it. No
		/// constructor fills these fields, so they are null until their setters are called.
		/// </summary>
		string _valorMobiliarioDescricao;
		int _mercadoValorMobiliario;
		string _mercadoValMobiliarioDescricao;
		int _entidadeAdministradora;
		string _entidadeAdministradoraDescricao;
		int _especieAcao;
		string _especieAcaoDescricao;
		int _classeAcaoPN;
		string _classeAcaoPNDescricao;
		string _descricaoOutrosValores;
		decimal _volumeNegociado;
		decimal _maiorCotacao;
		decimal _menorCotacao;
		short _codigoEscalaCotacao;
		decimal _cotacaoMedia;

		public long CodigoCotacao
		{
			get { return _codigoCotacao; }
			set { _codigoCotacao = value; }
		}
		/// <summary>
		/// XmlIgnore keeps the owning form out of serialized XML. After deserialization, Formulario
		/// is the empty object created by the parameterless constructor, not the original form.
		/// Exercicio below has no such attribute and is written as a nested element.
		/// </summary>
		[XmlIgnore()]
		public FormularioReferencia Formulario
		{
			get { return _formulario; }
			set { _formulario = value; }
		}
		public ExercicioSocial Exercicio
		{
			get { return _exercicio; }
			set { _exercicio = value; }
		}
		public DateTime DataFimTrimestre
		{
			get { return _dataFimTrimestre; }
			set { _dataFimTrimestre = value; }
		}
		public int ValorMobiliario
		{
			get { return _valorMobiliario; }
			set { _valorMobiliario = value; }
		}
		

		public int MercadoValorMobiliario
		{
			get { return _mercadoValorMobiliario; }
			set { _mercadoValorMobiliario = value; }
		}
		
		public int EntidadeAdministradora
		{
			get { return _entidadeAdministradora; }
			set { _entidadeAdministradora = value; }
		}
		
		public int EspecieAcao
		{
			get { return _especieAcao; }
			set { _especieAcao = value; }
		}
		
		public int ClasseAcaoPN
		{
			get { return _classeAcaoPN; }
			set { _classeAcaoPN = value; }
		}
		
		public string DescricaoOutrosValores
		{
			get { return _descricaoOutrosValores; }
			set { _descricaoOutrosValores = value; }
		}
		
		public decimal VolumeNegociado
		{
			get { return _volumeNegociado; }
			set { _volumeNegociado = value; }
		}
		
		public decimal MaiorCotacao
		{
			get { return _maiorCotacao; }
			set { _maiorCotacao = value; }
		}
		
		public decimal MenorCotacao
		{
			get { return _menorCotacao; }
			set { _menorCotacao = value; }
		}
		public string ValorMobiliarioDescricao
		{
			get { return _valorMobiliarioDescricao; }
			set { _valorMobiliarioDescricao = value; }
		}
		

		
		public string MercadoValMobiliarioDescricao
		{
			get { return _mercadoValMobiliarioDescricao; }
			set { _mercadoValMobiliarioDescricao = value; }
		}
		

		
		public string EntidadeAdministradoraDescricao
		{
			get { return _entidadeAdministradoraDescricao; }
			set { _entidadeAdministradoraDescricao = value; }
		}


		public string EspecieAcaoDescricao
		{
			get { return _especieAcaoDescricao; }
			set { _especieAcaoDescricao = value; }
		}



		public string ClasseAcaoPNDescricao
		{
			get { return _classeAcaoPNDescricao; }
			set { _classeAcaoPNDescricao = value; }
		}
		public short CodigoEscalaCotacao
		{
			get { return _codigoEscalaCotacao; }
			set { _codigoEscalaCotacao = value; }
		}
		public decimal CotacaoMedia
		{
			get { return _cotacaoMedia; }
			set { _cotacaoMedia = value; }
		}
	}
}
