using System;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Teste de conexão
    /// </summary>
    [Serializable]
    public class TesteConexaoNegocios
    {
        /// <summary>
        /// Testa a conexão com o serviço.
        /// </summary>
        /// <returns>Mensagem de saida do serviço.</returns>
        public string TestarConexao()
        {
            // A new connection object is created on every call, so each test reflects the current
            // settings.
            Database database = new Database();
            return database.TestarConexao();
        }
    }
}
