/*
 * Serializable record for one domain table: a numeric code, a name, a description and a permission
 * flag, all held as plain fields behind read-write properties that check nothing. VersaoDominio in
 * this namespace points to one of these for each of its versions.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
	/// <summary>
	/// Descreve as tabelas de dominios existentes no sistema
	/// </summary>
    [Serializable()]
	public class TabelaDominio
	{
		#region Variáveis de Instância

		private string _nomeTabelaDominio;
		private string _descricaoTabelaDominio;
		private int _codigoTabelaDominio;
		private bool _indicadorPermiteAlteracao;

		#endregion

		#region Construtor

		/// <summary>
		/// Starts with code 0, empty strings rather than null for name and description, and the
		/// flag false, so the default instance has no null members.
		/// </summary>
		public TabelaDominio()
		{
			this._codigoTabelaDominio = 0;
			this._nomeTabelaDominio = String.Empty;
			this._descricaoTabelaDominio = String.Empty;
			this._indicadorPermiteAlteracao = false;
		}

		/// <summary>
		/// Stores the arguments as given; null strings stay null here, unlike with the
		/// parameterless constructor.
		/// </summary>
		public TabelaDominio(int codigoTabelaDominio, string nomeTabelaDominio, string descricaoTabelaDominio, bool indicadorPermiteAlteracao)
		{
			this._codigoTabelaDominio = codigoTabelaDominio;
			this._nomeTabelaDominio = nomeTabelaDominio;
			this._descricaoTabelaDominio = descricaoTabelaDominio;
			this._indicadorPermiteAlteracao = indicadorPermiteAlteracao;
		}

		#endregion

		#region Propriedades

		public string NomeTabelaDominio
		{
			get { return _nomeTabelaDominio; }
			set { _nomeTabelaDominio = value; }
		}

		public string DescricaoTabelaDominio
		{
			get { return _descricaoTabelaDominio; }
			set { _descricaoTabelaDominio = value; }
		}

		public int CodigoTabelaDominio
		{
			get { return _codigoTabelaDominio; }
			set { _codigoTabelaDominio = value; }
		}

		public bool IndicadorPermiteAlteracao
		{
			get { return _indicadorPermiteAlteracao; }
			set { _indicadorPermiteAlteracao = value; }
		}

		#endregion
	}
}
