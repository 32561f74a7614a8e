/*
 * Maps a share buyback plan row into PlanoRecompraAcoes. It mixes RetornarCampo, which tolerates
 * DBNull, with direct Convert calls, which do not.
 */
using System.Data;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Dados.Helper
{
    internal class PlanoRecompraAcoesHelper : HelperBase
    {
        internal static PlanoRecompraAcoes TraduzirParaEntidade(IDataReader dataReader)
        {
            PlanoRecompraAcoes entidade = new PlanoRecompraAcoes();

            // Read as int, so the document number must fit in Int32.
            entidade.NumeroSequencialDocumento = RetornarCampo<int>(dataReader["NumeroSequencialDocumento"]);
            // Convert.ToInt32 on DBNull throws InvalidCastException. This and every other direct
            // Convert column must therefore be non-null.
            entidade.NumeroIdentificacaoPlano = System.Convert.ToInt32(dataReader["NumeroIdentificacaoPlano"]);
            // A null date becomes DateTime.MinValue through RetornarCampo.
            entidade.DataDeliberacao = RetornarCampo<System.DateTime>(dataReader["DataDeliberacao"]);
            entidade.CodigoEspecieAcaoAprovado = System.Convert.ToInt32(dataReader["CodigoEspecieAcaoAprovado"]);
            entidade.CodigoClasseAcaoAprovado = System.Convert.ToInt32(dataReader["CodigoClasseAcaoAprovado"]);
            entidade.QuantidadeAcoesAprovado = System.Convert.ToInt64(dataReader["QuantidadeAcoesAprovado"]);
            entidade.PercentualAcoesCirculacaoAprovado = System.Convert.ToDecimal(dataReader["PercentualAcoesCirculacaoAprovado"]);
            entidade.DataInicialPeriodoRecompraAprovado = RetornarCampo<System.DateTime>(dataReader["DataInicialPeriodoRecompraAprovado"]);
            entidade.DataFinalPeriodoRecompraAprovado = RetornarCampo<System.DateTime>(dataReader["DataFinalPeriodoRecompraAprovado"]);
            entidade.ReservaLucrosParaRecompraAprovado = System.Convert.ToDecimal(dataReader["ReservaLucrosParaRecompraAprovado"]);
            // Null text is turned into string.Empty, and any other value is taken through
            // ToString.
            entidade.CaracteristicasImportantesAprovado = dataReader["CaracteristicasImportantesAprovado"] == System.DBNull.Value ? string.Empty : dataReader["CaracteristicasImportantesAprovado"].ToString();
            entidade.CodigoEspecieAcaoAdquirida = System.Convert.ToInt32(dataReader["CodigoEspecieAcaoAdquirida"]);
            entidade.CodigoClasseAcaoAdquirida = System.Convert.ToInt32(dataReader["CodigoClasseAcaoAdquirida"]);
            entidade.QuantidadeAcoesAdquirida = System.Convert.ToInt64(dataReader["QuantidadeAcoesAdquirida"]);
            entidade.PrecoMedioPonderadoAdquirida = System.Convert.ToDecimal(dataReader["PrecoMedioPonderadoAdquirida"]);
            entidade.PercentualAcoesCirculacaoAdquirida = System.Convert.ToDecimal(dataReader["PercentualAcoesCirculacaoAdquirida"]);

            return entidade;
        }
    }
}
