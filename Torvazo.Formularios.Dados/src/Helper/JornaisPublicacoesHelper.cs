/*
 * Turns one newspaper-publication row into a JornaisPublicacoes. Values are spread across the
 * nested objects Documento, DatasExerciciosSociais, TipoPublicacao.Dominio, Jornal and
 * Jornal.Estado, which must already exist on a new entity.
 */
using System.Data;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Dados.Helper
{
    internal class JornaisPublicacoesHelper : HelperBase
    {
        internal static JornaisPublicacoes TraduzirParaEntidade(IDataReader dataReader)
        {
            JornaisPublicacoes entidade = new JornaisPublicacoes();

            entidade.Documento.NumeroSequencialDocumento = RetornarCampo<int>(dataReader["NUM_SEQ_DOCM"]);
            entidade.DatasExerciciosSociais.NumeroExercicioSocial = RetornarCampo<short>(dataReader["NUM_EXSO"]);
            entidade.Jornal.NumeroSequencialJornal = RetornarCampo<int>(dataReader["NUM_SEQ_JORN_PUBL"]);
            entidade.TipoPublicacao.Dominio.CodigoOpcao = RetornarCampo<short>(dataReader["COD_TIPO_PUBL"]);
            entidade.DataPublicacao = RetornarCampo<System.DateTime>(dataReader["DATA_PUBL"]);
            // CodigoJornal sits on the entity itself, while the sequential journal number sits on
            // the nested Jornal.
            entidade.CodigoJornal = RetornarCampo<int>(dataReader["COD_JORN"]);
            // Convert.ChangeType maps a numeric flag of 0 to false and any other number to true.
            // DBNull gives false.
            entidade.Jornal.IndicadorUtilizacaoTabelaAuxiliarJornal = RetornarCampo<bool>(dataReader["IND_UTIL_TAB_OUTR_JORN"]);
            entidade.Jornal.Estado.IndicadorUtilizacaoTabelaAuxiliar = RetornarCampo<bool>(dataReader["IND_UTIL_TAB_OUTR_UF"]);
            entidade.Jornal.Estado.CodigoEstado = RetornarCampo<int>(dataReader["COD_UF"]);
            return entidade;
        }
    }
}
