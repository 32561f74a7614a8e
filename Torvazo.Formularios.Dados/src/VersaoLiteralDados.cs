/*
 * Reads one row of TFREVERS_LITE by its version number through the inherited Database object and
 * maps it to a VersaoLiteral, or returns null when no row exists. Construction requires the class
 * signature, and FecharConexao only touches the local _conexao field.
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
    public class VersaoLiteralDados : DadosBase
    {
        private bool _isDisposed = false;
        private IDbConnection _conexao = null;

        /// <summary>
        /// The constructor compares the given signature to this string and throws on any
        /// difference.
        /// </summary>
        private const string ASSINATURA = "0E51CA2A-D7F7-4b9c-94A8-A2526F982522";

        #region Constructors


        public VersaoLiteralDados(Database database, string assinatura)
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
        /// Fetches the row whose NUM_VERS_LITE equals the argument; only the first row is mapped.
        /// </summary>
        public VersaoLiteral Selecionar(Int16 numeroVersaoLiteral)
        {
            VersaoLiteral versaoLiteral = null;

            try
            {
                StringBuilder SQL = new StringBuilder();
                SQL.Append("SELECT ");
                SQL.Append("NUM_VERS_LITE NumeroVersaoLiteral, ");
                SQL.Append("IND_VERS_LITE_ATVA IndicadorVersaoLiteralAtivo ");
                SQL.Append("FROM TFREVERS_LITE ");
                SQL.Append("WHERE NUM_VERS_LITE = @NumeroVersaoLiteral");

                Database.CreateSqlStringCommand(SQL.ToString());

                Database.AddInParameter("@NumeroVersaoLiteral", numeroVersaoLiteral);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        versaoLiteral = new VersaoLiteral();
                        // The number goes through text and Int16.Parse, so a null column value,
                        // which becomes "", would make the parse throw.
                        versaoLiteral.NumeroVersaoLiteral = Int16.Parse(reader["NumeroVersaoLiteral"].ToString());

                        if (reader["IndicadorVersaoLiteralAtivo"] != DBNull.Value)
                        {
                            // Boolean.Parse accepts only the text "True" or "False", ignoring case
                            // and surrounding spaces, which is what a boolean value gives through
                            // ToString. A null indicator leaves the entity's default.
                            versaoLiteral.IndicadorVersaoLiteralAtivo = Boolean.Parse(reader["IndicadorVersaoLiteralAtivo"].ToString());
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return versaoLiteral;
        }

        /// <summary>
        /// On a first call with disposing true it runs FecharConexao, and base.Dispose always runs
        /// from the finally block.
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

        #endregion

        #region Private Methods

        /// <summary>
        /// Closes _conexao when it is set and not already closed; it does not call Database.Close.
        /// </summary>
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
