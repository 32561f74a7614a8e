/*
 * Fills a DistribuicaoCapitalSocial from the current reader row. Unlike the other helpers it does
 * not use RetornarCampo: it turns each value into text and parses it.
 */
using System;
using System.Data;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Dados.Helper
{
    internal class DistribuicaoCapitalSocialHelper
    {
        internal static DistribuicaoCapitalSocial PopulaTipoClasseDistribuicaoCapitalSocial(IDataReader dataReader)
        {
            DistribuicaoCapitalSocial distribuicao = new DistribuicaoCapitalSocial();

            distribuicao.Documento = new Documento();
            // The value is parsed as int and then widened, so a document number beyond the Int32
            // range throws OverflowException here.
            distribuicao.Documento.NumeroSequencialDocumento = (long)int.Parse(dataReader["NUM_SEQ_DOCM"].ToString());
            // DBNull.ToString() gives an empty string, so a null count column makes long.Parse
            // throw FormatException. The last-assembly date is the only null-checked column.
            distribuicao.QuantidadeAcionistasPessoaFisica = long.Parse(dataReader["QTE_ACIO_PSFI"].ToString());
            distribuicao.QuantidadeAcionistasPessoaJuridica = long.Parse(dataReader["QTE_ACIO_PSJU"].ToString());
            distribuicao.QuantidadeInvestidoresInstitucionais = long.Parse(dataReader["QTE_INNS"].ToString());
            distribuicao.UltimaAssembleia = dataReader["DATA_ULT_ASSB"] == System.DBNull.Value ? DateTime.MinValue : System.Convert.ToDateTime(dataReader["DATA_ULT_ASSB"]);
            distribuicao.QuantidadeAcoesOrdinarias = long.Parse(dataReader["QTE_AORD_CIRC"].ToString());
            // ToString and double.Parse both use the current culture, so the decimal separator
            // written is the one read back.
            distribuicao.PercentualAcoesOrdinarias = double.Parse(dataReader["PERC_AORD_CIRC"].ToString());
            distribuicao.QuantidadeAcoesPreferenciais = long.Parse(dataReader["QTE_APRF_CIRC"].ToString());
            distribuicao.PercentualAcoesPreferenciais = double.Parse(dataReader["PERC_APRF_CIRC"].ToString());
            distribuicao.QuantidadeTotalAcoes = long.Parse(dataReader["QTE_TOT_ACAO_CIRC"].ToString());
            distribuicao.PercentualTotalAcoes = double.Parse(dataReader["PERC_TOT_ACAO_CIRC"].ToString());

            return distribuicao;
        }
    }
}
