/*
 * Holds one publication record that ties a Documento and a DatasExerciciosSociais entry to a
 * DetalheDominio publication type and a publication date. The default constructor fills every
 * reference with a new object and sets the date to DateTime.MinValue. The four-argument
 * constructor stores its arguments unchecked, so a null passed in stays null.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Datas Publicações/Entrega Documento/Fato Relevante
    /// </summary>
    public class DatasPublicacoes
	{
		private Documento _documento;
		private DatasExerciciosSociais _datasExercicioSociais;
		private DetalheDominio _codTipoPublicacao;
		private DateTime _dataPublicacao;
		public DateTime DataPublicacao
		{
			get
			{
				return _dataPublicacao;
			}
			set
			{
				_dataPublicacao = value;
			}
		}
		public DetalheDominio TipoPublicacao
		{
			get
			{
				return _codTipoPublicacao;
			}
			set
			{
				_codTipoPublicacao = value;
			}
		}

		public DatasExerciciosSociais DatasExerciciosSociais
		{
			get
			{
				return _datasExercicioSociais;
			}
			set
			{
				_datasExercicioSociais = value;
			}
		}

		public Documento Documento
		{
			get
			{
				return _documento;
			}
			set
			{
				_documento = value;
			}
		}
		
		public DatasPublicacoes()
		{
			this._codTipoPublicacao = new DetalheDominio();
			// DateTime.MinValue is the same value as default(DateTime), so an unset date compares
			// equal to either.
			this._dataPublicacao = DateTime.MinValue;
			this._datasExercicioSociais = new DatasExerciciosSociais();
			this._documento = new Documento();
		}
		
		public DatasPublicacoes(DatasExerciciosSociais datasExerciciosSociais, DateTime dtPublicacao, Documento documento, DetalheDominio tipoPublicacao)
		{
			// Arguments map one-to-one onto fields in any order; no validation runs here.
			this._codTipoPublicacao = tipoPublicacao;
			this._dataPublicacao = dtPublicacao;
			this._datasExercicioSociais = datasExerciciosSociais;
			this._documento = documento;
		}
	}
}
