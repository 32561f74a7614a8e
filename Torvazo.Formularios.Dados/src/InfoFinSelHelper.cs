/*
 * Maps the data reader's current row to a new InfoFinSel entity, reading each named column through
 * RetornarCampo from HelperBase. It does not advance the reader, so the caller positions it with
 * Read. The query must supply every alias used here.
 */
using System;
using System.Data;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados.Helper;

namespace Torvazo.Formularios.Dados {
	internal class InfoFinSelHelper : HelperBase {

		internal static InfoFinSel InfoFinSelHelperFull(IDataReader dataReader) {			
			InfoFinSel		infofinsel	= new InfoFinSel();
			// The exercise and document numbers fill the nested ExercicioSocial key: int for the
			// exercise, long for the document.
			infofinsel.ExercicioSocial.NumeroSequencialExercicioSocial 	= RetornarCampo<int>(dataReader["NumeroExercicioSocial"]);
			infofinsel.ExercicioSocial.FormularioReferencia.Documento.NumeroSequencialDocumento	= RetornarCampo<long>(dataReader["NumeroSequencialDocumento"]);
			infofinsel.LucroLiquido 		= RetornarCampo<decimal>(dataReader["LucroLiquido"]);
			infofinsel.DividendoDistribuido 	= RetornarCampo<decimal>(dataReader["DividendoDistribuido"]);
			// The rate and the percentage are read as double, while the money amounts are read as
			// decimal.
			infofinsel.TaxaRetorno 		= RetornarCampo<double>(dataReader["TaxaRetorno"]);
			infofinsel.LucroLiquidoRetido 	= RetornarCampo<decimal>(dataReader["LucroLiquidoRetido"]);
			infofinsel.DataAprovacaoRetencao = RetornarCampo<DateTime>(dataReader["DataAprovacaoRetencao"]);
			infofinsel.PercentualDividendoDistribuido = RetornarCampo<double>(dataReader["PercentualDividendoDistribuido"]);		

			return infofinsel;
		}
	}
}
