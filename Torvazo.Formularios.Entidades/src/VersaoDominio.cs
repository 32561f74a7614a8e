/*
 * Serializable record of one numbered version of a TabelaDominio, with a flag telling whether that
 * version is active.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
	/// <summary>
	/// Versões de dominios existentes no sistema
	/// </summary>
    [Serializable()]
    public class VersaoDominio
	{
		#region Variáveis de Instância

		private TabelaDominio _tabelaDominio;
		private int _numeroVersaoDominio;
        private bool _indicadorVersaoAtiva;
		#endregion

		#region Construtor

		/// <summary>
		/// Creates an empty TabelaDominio and version 0; _indicadorVersaoAtiva is not assigned, so
		/// it keeps the bool default false.
		/// </summary>
		public VersaoDominio()
		{
			this._tabelaDominio = new TabelaDominio();
			this._numeroVersaoDominio = 0;
		}

		/// <summary>
		/// Keeps the given TabelaDominio reference, so several versions can point to one table
		/// object.
		/// </summary>
		public VersaoDominio(TabelaDominio tabelaDominio, int numeroVersaoDominio, bool indicadorVersaoAtiva)
		{
			this._tabelaDominio = tabelaDominio;
			this._numeroVersaoDominio = numeroVersaoDominio;
            this._indicadorVersaoAtiva = indicadorVersaoAtiva;
		}

		#endregion

		#region Propriedades
		public TabelaDominio TabelaDominio
		{
			get { return _tabelaDominio; }
			set { _tabelaDominio = value; }
		}

		public int NumeroVersaoDominio
		{
			get { return _numeroVersaoDominio; }
			set { _numeroVersaoDominio = value; }
		}

		public bool IndicadorVersaoAtiva
		{
			get { return _indicadorVersaoAtiva; }
			set { _indicadorVersaoAtiva = value; }
		}

		#endregion
	}
}
