/*
 * Extends the inherited import record with a text-type label, its numeric code and the text body,
 * each held as a plain property.
 */
namespace Torvazo.Formularios.Entidades
{
	public class ArquivoImportacaoTextos : ArquivoImportacaoSecuritizadora
	{
		/// <summary>
		/// Fields start as empty string and zero rather than null, though the setters accept any
		/// value.
		/// </summary>
		private string _tipoTexto = "";
		private int _codigoTipoTexto = 0;
		private string _texto = "";

		public string TipoTexto
		{
			get { return _tipoTexto; }
			set { _tipoTexto = value; }
		}

		public int CodigoTipoTexto
		{
			get { return _codigoTipoTexto; }
			set { _codigoTipoTexto = value; }
		}

		public string Texto
		{
			get { return _texto; }
			set { _texto = value; }
		}
	}
}
