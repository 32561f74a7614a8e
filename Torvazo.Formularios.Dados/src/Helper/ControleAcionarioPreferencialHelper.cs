/*
 * Builds one ControleAcionarioPreferencial from the current row of an IDataReader. Each column is
 * read by name through HelperBase.RetornarCampo, so a DBNull column becomes 0 instead of throwing.
 * The outer Convert call then narrows or widens the value to the property's type.
 */
using System.Data;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Dados.Helper
{
    internal class ControleAcionarioPreferencialHelper : HelperBase
    {
        internal static ControleAcionarioPreferencial ControleAcionarioPreferencialHelperFull(IDataReader dataReader)
        {
            ControleAcionarioPreferencial item = new ControleAcionarioPreferencial();

            item.Documento.NumeroSequencialDocumento = System.Convert.ToInt64(RetornarCampo<long>(dataReader["NumeroSequencialDocumento"]));
            item.NumeroIdentificacaoAcionista = System.Convert.ToInt32(RetornarCampo<int>(dataReader["NumeroIdentificacaoAcionista"]));
            item.NumeroSequencialClassePreferencial = System.Convert.ToInt32(RetornarCampo<int>(dataReader["NumeroSequencialClassePreferencial"]));
            // The stored number is cast straight to the TipoControleAcionarioClasse enum, so a
            // null column gives the enum's zero value.
            item.TipoClasseControleAcionario = (TipoControleAcionarioClasse)System.Convert.ToInt64(RetornarCampo<long>(dataReader["TipoClasseControleAcionario"]));
            item.CodigoClasseAcaoPreferencial = System.Convert.ToInt64(RetornarCampo<long>(dataReader["CodigoClasseAcaoPreferencial"]));
            // The column is read as decimal and then rounded by Convert.ToInt64 to the nearest
            // whole number, with ties going to even: 10.5 becomes 10 and 11.5 becomes 12.
            item.QuantidadeAcao = System.Convert.ToInt64(RetornarCampo<decimal>(dataReader["QuantidadeAcao"]));
            item.PercentualAcao = System.Convert.ToDecimal(RetornarCampo<decimal>(dataReader["PercentualAcao"]));

            return item;
        }
    }
}
