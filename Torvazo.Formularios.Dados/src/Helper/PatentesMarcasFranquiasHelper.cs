/*
 * Copies one patents, trademarks and franchises row into a PatentesMarcasFranquias. The column
 * names equal the property names. Null text stays null, and a null Id or CodigoTipo becomes 0. The
 * method is public, but its class is internal, so it is reachable only inside this assembly.
 */
using System.Data;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Dados.Helper
{
    internal class PatentesMarcasFranquiasHelper : HelperBase
    {
        public static PatentesMarcasFranquias PatentesMarcasFranquiasHelperFull(IDataReader dataReader)
        {
            PatentesMarcasFranquias item = new PatentesMarcasFranquias();

            item.Ativo = RetornarCampo<string>(dataReader["Ativo"]);
            item.CodigoTipo = RetornarCampo<int>(dataReader["CodigoTipo"]);
            item.ConsequenciasPerdas = RetornarCampo<string>(dataReader["ConsequenciasPerdas"]);
            item.Duracao = RetornarCampo<string>(dataReader["Duracao"]);
            item.EventosPodemCausarPerdas = RetornarCampo<string>(dataReader["EventosPodemCausarPerdas"]);
            item.Id = RetornarCampo<int>(dataReader["Id"]);
            // The document number is set directly on the entity, not through a nested Documento.
            item.NumeroSequencialDocumento = RetornarCampo<long>(dataReader["NumeroSequencialDocumento"]);
            item.TerritorioAfetado = RetornarCampo<string>(dataReader["TerritorioAfetado"]);

            return item;
        }
    }
}
