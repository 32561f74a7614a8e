/*
 * Builds one InfoFinSelEspeClasAcao entity from the row the data reader is currently positioned
 * on, converting each named column through RetornarCampo from HelperBase. The caller must already
 * have called Read, and the query must alias its columns with exactly these names.
 */
using System;
using System.Data;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados.Helper;

namespace Torvazo.Formularios.Dados {
	internal class InfoFinSelEspeClasAcaoHelper : HelperBase {

		internal static InfoFinSelEspeClasAcao InfoFinSelEspeClasAcaoHelperFull(IDataReader dataReader) {			
			InfoFinSelEspeClasAcao		infofinselespeclasacao	= new InfoFinSelEspeClasAcao();
			infofinselespeclasacao.IdInfoFinSelEspeClasAcao 	= RetornarCampo<int>(dataReader["IdInfoFinSelEspeClasAcao"]);
			// The exercise and document numbers go into the nested InfoFinSel.ExercicioSocial
			// objects. That pair links the row to its fiscal-year key, so those nested objects
			// must already exist on a new entity.
			infofinselespeclasacao.InfoFinSel.ExercicioSocial.NumeroSequencialExercicioSocial	= RetornarCampo<int>(dataReader["NumeroExercicioSocial"]);
			infofinselespeclasacao.InfoFinSel.ExercicioSocial.FormularioReferencia.Documento.NumeroSequencialDocumento	= RetornarCampo<long>(dataReader["NumeroSequencialDocumento"]);
			infofinselespeclasacao.CodigoEspecieAcao 	= RetornarCampo<int>(dataReader["CodigoEspecieAcao"]);
			infofinselespeclasacao.CodigoClassificacaoAcao 	= RetornarCampo<int>(dataReader["CodigoClassificacaoAcao"]);
			infofinselespeclasacao.CodigoDividendoDistribuido 	= RetornarCampo<int>(dataReader["CodigoDividendoDistribuido"]);
			// The amount is read as decimal, while the codes above are read as int.
			infofinselespeclasacao.Montante 		= RetornarCampo<decimal>(dataReader["Montante"]);
			infofinselespeclasacao.DataPagamentoDividendo = RetornarCampo<DateTime>(dataReader["DataPagamentoDividendo"]);		

			return infofinselespeclasacao;
		}
	}
}
