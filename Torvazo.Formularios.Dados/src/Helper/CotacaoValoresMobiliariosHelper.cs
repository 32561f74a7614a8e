/*
 * Copies one quote row from an IDataReader into a CotacaoValoresMobiliarios, using the short
 * database column names. Most codes come with a matching description column, and each pair is
 * copied side by side. Every read goes through RetornarCampo, so null numbers become 0, null
 * strings stay null and a null date becomes DateTime.MinValue.
 */
using System;
using System.Data;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Dados.Helper
{
    public class CotacaoValoresMobiliariosHelper : HelperBase
    {
        public static CotacaoValoresMobiliarios CotacaoValoresMobiliariosHelperFull(IDataReader dr)
        {
            var retorno = new CotacaoValoresMobiliarios();

                retorno.CodigoCotacao = RetornarCampo<long>(dr["NUM_SEQ_COT_VLMO"]);
                // This path, like Exercicio, runs through nested objects that this method does not
                // create, so they must already exist on a new CotacaoValoresMobiliarios.
                retorno.Formulario.Documento.NumeroSequencialDocumento = RetornarCampo<long>(dr["NUM_SEQ_DOCM"]);
                retorno.Exercicio.NumeroSequencialExercicioSocial = RetornarCampo<int>(dr["NUM_EXSO"]);
                // A DBNull end-of-quarter date comes back as default(DateTime), which is
                // DateTime.MinValue, not null.
                retorno.DataFimTrimestre = RetornarCampo<DateTime>(dr["DATA_FIM_TRIM"]);
                retorno.ValorMobiliario = RetornarCampo<int>(dr["COD_VLMO"]);
                retorno.ValorMobiliarioDescricao = RetornarCampo<string>(dr["DESC_VLMO"]);
                retorno.MercadoValorMobiliario = RetornarCampo<int>(dr["COD_MERC_VLMO"]);
                retorno.MercadoValMobiliarioDescricao = RetornarCampo<string>(dr["DESC_MERC_VLMO"]);
                retorno.EntidadeAdministradora = RetornarCampo<int>(dr["COD_ENTD_ADM"]);
                retorno.EntidadeAdministradoraDescricao = RetornarCampo<string>(dr["DESC_ENTD_ADM"]);
                retorno.EspecieAcao = RetornarCampo<int>(dr["COD_ESPE_ACAO"]);
                retorno.EspecieAcaoDescricao = RetornarCampo<string>(dr["DESC_ESPE_ACAO"]);
                retorno.ClasseAcaoPN = RetornarCampo<int>(dr["COD_CLAS_APRF"]);
                retorno.ClasseAcaoPNDescricao = RetornarCampo<string>(dr["DESC_CLAS_APRF"]);
                retorno.DescricaoOutrosValores = RetornarCampo<string>(dr["DESC_OUTR_VLMO"]);
                retorno.VolumeNegociado = RetornarCampo<decimal>(dr["VAL_VOL_NEG"]);
                retorno.MaiorCotacao = RetornarCampo<decimal>(dr["VAL_MAIO_COT"]);
                retorno.MenorCotacao = RetornarCampo<decimal>(dr["VAL_MNOR_COT"]);
                // Convert.ChangeType to short throws OverflowException when the stored scale code
                // is outside the Int16 range.
                retorno.CodigoEscalaCotacao = RetornarCampo<short>(dr["COD_ESCA_COT"]);
                retorno.CotacaoMedia = RetornarCampo<decimal>(dr["VAL_MED_COT_VLMO"]);

            return retorno;
        }
    }
}
