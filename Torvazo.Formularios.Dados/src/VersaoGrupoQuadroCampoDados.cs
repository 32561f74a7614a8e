/*
 * Looks up, for a document type, the highest active version number in TFREVERS_GRUP_QDRO_CAMP
 * through the inherited Database object, and returns 0 when there is none. Its FecharConexao only
 * closes the local _conexao field and never calls Database.Close.
 */
#region USING

using System;
using System.Data;
using System.Text;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using System.Data.Common;
using System.Data.SqlClient;

#endregion

namespace Torvazo.Formularios.Dados
{
    public class VersaoGrupoQuadroCampoDados : DadosBase
    {
        private bool _isDisposed = false;
        private IDbConnection _conexao = null;

        /// <summary>
        /// The constructor rejects any signature that is not exactly this string.
        /// </summary>
        private const string ASSINATURA = "21721D1C-3B8C-41ed-A26E-A8F6E92722C4";

        #region Constructors


        public VersaoGrupoQuadroCampoDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Takes MAX over rows with IND_VERS_ATVA = 1 for the given document type. Because of GROUP
        /// BY, no matching rows means no result row, so ExecuteScalar returns null and the method
        /// returns 0. Example: active versions 1 and 3 give 3.
        /// </summary>
        public Int32 Selecionar(Int32 codigoTipoDocumento)
        {
            Object retorno = null;

            try
            {
                StringBuilder SQL = new StringBuilder();

                SQL.Append("SELECT");
                SQL.Append(" MAX(NUM_VERS_GRUP_QDRO_CAMP)");
                SQL.Append(" FROM");
                SQL.Append(" TFREVERS_GRUP_QDRO_CAMP");
                SQL.Append(" WHERE");
                SQL.Append(" IND_VERS_ATVA = 1");
                SQL.Append(" AND");
                SQL.Append(" COD_TIPO_DOCM = @CodigoTipoDocumento");
                SQL.Append(" GROUP BY COD_TIPO_DOCM");

                Database.CreateSqlStringCommand(SQL.ToString());

                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);

                retorno = Database.ExecuteScalar();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
            // The result is converted after the finally block has run and is parsed with
            // Idioma.Cultura.
            if (retorno == null)
            {
                return 0;
            }
            else return Int32.Parse(retorno.ToString(), Idioma.Cultura);

        }

        #endregion

        #region Private Methods

        /// <summary>
        /// On a first call with disposing true it runs FecharConexao, and the finally block always
        /// runs base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!this._isDisposed)
                {
                    if (disposing)
                    {
                        FecharConexao();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private void FecharConexao()
        {
            if (_conexao != null)
            {
                if (_conexao.State != ConnectionState.Closed)
                {
                    _conexao.Close();
                }
            }
        }

        #endregion
    }
}
