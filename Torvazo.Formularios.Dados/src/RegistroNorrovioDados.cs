/*
 * Reads and writes rows of the TFREREG_NORROVIO table for RegistroNorrovio objects, through a
 * Database object shared with the DadosBase base class. Each public method follows the same
 * sequence on that object: build the SQL text, create the command, attach its parameters, then
 * execute. Each method calls FecharConexao in a finally block, so the close step runs whether the
 * query succeeds or throws. Construction is refused unless the caller passes the expected
 * signature string.
 */
namespace Torvazo.Formularios.Dados
{
    using System;
    using System.Data;
    using System.Collections.Generic;
    using Torvazo.Formularios.Entidades;
    using Torvazo.Formularios.Excecoes;
    using Torvazo.Formularios.FerramentasSQL;

    /// <summary>
    /// Classe de acesso ao Registro na Norrovio
    /// </summary>
    public class RegistroNorrovioDados : DadosBase
    {
        #region Constates
        /// <summary>
        /// Value the constructor compares against the signature argument it receives.
        /// </summary>
        private const string ASSINATURA = "BAF4D287-3702-4fcf-BA97-E738C499FA51";
        #endregion


        #region Métodos
        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="database">Conexão padrão</param>
        /// <param name="assinatura">Assinatura da assembly</param>
        public RegistroNorrovioDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // The base constructor has already run with both arguments before this check. String
            // inequality here is ordinal and case-sensitive, so the text must match character for
            // character.
            if (ASSINATURA != assinatura)
            {
                // Throwing from the constructor means the caller never receives an instance when
                // the signature differs.
                throw new Exception("Assinatura de assembly inválida!");
            }
        }
        #endregion


        #region Membros públicos
        /// <summary>
        /// Insere na base o objeto informado
        /// </summary>
        /// <param name="registroNorrovio">objeto que deseja inserir</param>
        /// <returns>numero da inserção</returns>
        public int Salvar(RegistroNorrovio registroNorrovio)
        {
            // Stays 0 when the identity query returns null or text that is not an integer, so
            // callers get 0 rather than an exception in those cases.
            int num = 0;
            try
            {
                System.Text.StringBuilder psqlCommand = new System.Text.StringBuilder();
                psqlCommand.Append("INSERT INTO TFREREG_NORROVIO ( ");
                psqlCommand.Append(" COD_TIPO_PAR, ");
                psqlCommand.Append(" COD_NORROVIO, ");
                psqlCommand.Append(" IND_SA_ATVA ");
                psqlCommand.Append(" ) VALUES ( ");
                psqlCommand.Append(" @CodigoTipoParticipante, ");
                psqlCommand.Append(" @CodigoNorrovio, ");
                psqlCommand.Append(" @IndicadorAtivo ");
                psqlCommand.Append(" ) ");

                // Parameters are attached to the command just created here, so they must be added
                // after this call and before ExecuteNonQuery.
                Database.CreateSqlStringCommand(psqlCommand.ToString());
                Database.AddInParameter("@CodigoTipoParticipante", registroNorrovio.CodigoTipoParticipante);
                Database.AddInParameter("@CodigoNorrovio", registroNorrovio.CodigoNorrovio);
                Database.AddInParameter("@IndicadorAtivo", registroNorrovio.IndicadorSociedadeAnonimaAtiva);
                Database.ExecuteNonQuery();

                // A second command on the same Database object reads the SQL Server @@Identity
                // value, which is taken as the number of the row just inserted.
                Database.CreateSqlStringCommand("Select @@Identity");
                object obj = Database.ExecuteScalar();
                if (obj != null)
                {
                    // The scalar is converted through its text form. For example, an identity of
                    // 42 gives "42" and then num = 42. A failed parse leaves num at 0.
                    int.TryParse(obj.ToString(), out num);
                }
            }
            catch (Exception)
            {
                // Rethrowing with a bare throw passes the original exception and stack trace to
                // the caller, and the finally block still runs.
                throw;
            }
            finally
            {
                // Runs after success or failure, so the close step happens before the id is
                // returned or the exception propagates.
                this.FecharConexao();
            }
            return num;
        }

        /// <summary>
        /// Atualiza o objeto passado no parametro na base
        /// </summary>
        /// <param name="registroNorrovio">Objeto que deseja atualizar</param>
        public void Atualizar(RegistroNorrovio registroNorrovio)
        {
            // The row to change is chosen only by NumeroSequencialRegistroNorrovio. The three
            // other columns are all overwritten with the object's current values.
            try
            {
                System.Text.StringBuilder psqlCommand = new System.Text.StringBuilder();
                psqlCommand.Append(" UPDATE TFREREG_NORROVIO SET ");
                psqlCommand.Append(" COD_TIPO_PAR = @CodigoTipoParticipante, ");
                psqlCommand.Append(" COD_NORROVIO = @CodigoNorrovio, ");
                psqlCommand.Append(" IND_SA_ATVA = @IndicadorAtivo ");
                psqlCommand.Append(" WHERE NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio ");

                Database.CreateSqlStringCommand(psqlCommand.ToString());
                Database.AddInParameter("@CodigoTipoParticipante", registroNorrovio.CodigoTipoParticipante);
                Database.AddInParameter("@CodigoNorrovio", registroNorrovio.CodigoNorrovio);
                Database.AddInParameter("@IndicadorAtivo", registroNorrovio.IndicadorSociedadeAnonimaAtiva);
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", registroNorrovio.NumeroSequencialRegistroNorrovio);
                // The affected-row count is not read, so an id that matches no row completes
                // without an error and changes nothing.
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }
        }

        ///<summary>
        /// Retorna um objeto com o base no numero que é passado no parametro
        /// </summary>
        /// <param name="numeroSequencialRegistroNorrovio">numero do objeto que deseja retornar</param>
        /// <returns>objeto que buscado na base</returns>
        public RegistroNorrovio Selecionar(int numeroSequencialRegistroNorrovio)
        {
            // Stays null when no row has the requested number, so callers must handle a null
            // result.
            RegistroNorrovio registroNorrovio = null;
            try
            {
                System.Text.StringBuilder psqlCommand = new System.Text.StringBuilder();
                psqlCommand.Append(" SELECT ");
                psqlCommand.Append(" NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio, ");
                psqlCommand.Append(" COD_TIPO_PAR CodigoTipoParticipante, ");
                psqlCommand.Append(" COD_NORROVIO CodigoNorrovio, ");
                psqlCommand.Append(" IND_SA_ATVA IndicadorSociedadeAnonimaAtiva ");
                psqlCommand.Append(" FROM TFREREG_NORROVIO ");
                psqlCommand.Append(" WHERE NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio ");

                Database.CreateSqlStringCommand(psqlCommand.ToString());
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", numeroSequencialRegistroNorrovio);
                // The using block disposes the reader before the finally block runs FecharConexao.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Read is called once, so only the first matching row is mapped.
                    if (reader.Read())
                    {

                        registroNorrovio = new RegistroNorrovio();
                        // The key column is parsed without a DBNull check. A DBNull value would
                        // give empty text and int.Parse would throw FormatException.
                        registroNorrovio.NumeroSequencialRegistroNorrovio = int.Parse(reader["NumeroSequencialRegistroNorrovio"].ToString());

                        // Nullable columns are copied only when present. Otherwise the property
                        // keeps the default value set by the RegistroNorrovio constructor.
                        if (reader["CodigoTipoParticipante"] != System.DBNull.Value)
                        {
                            // Parsed with the culture taken from Idioma.Cultura rather than the
                            // thread's current culture.
                            registroNorrovio.CodigoTipoParticipante = int.Parse(reader["CodigoTipoParticipante"].ToString(), Torvazo.Formularios.Entidades.Idioma.Cultura);
                        }

                        if (reader["CodigoNorrovio"] != System.DBNull.Value)
                        {
                            registroNorrovio.CodigoNorrovio = reader["CodigoNorrovio"].ToString();
                        }

                        if (reader["IndicadorSociedadeAnonimaAtiva"] != System.DBNull.Value)
                        {
                            // Works when the provider returns a boolean whose text is "True" or
                            // "False". Any other text makes bool.Parse throw.
                            registroNorrovio.IndicadorSociedadeAnonimaAtiva = bool.Parse(reader["IndicadorSociedadeAnonimaAtiva"].ToString());
                        }
                    }
                }
            }
            catch
            {
                // Rethrows unchanged; the finally block below still closes before the exception
                // leaves the method.
                throw;
            }
            finally
            {
                // Runs after the reader has been disposed, whether or not a row was found.
                this.FecharConexao();
            }
            return registroNorrovio;
        }

        /// <summary>
        /// Retorna uma lista com todos os itens cadastrados
        /// </summary>
        /// <returns>Lista com todos os itens cadastrados</returns>
        public IList<RegistroNorrovio> Listar()
        {
            // Created before the query, so a table with no rows yields an empty list rather than
            // null.
            IList<RegistroNorrovio> registroNorrovio = new List<RegistroNorrovio>();
            try
            {
                System.Text.StringBuilder psqlCommand = new System.Text.StringBuilder();
                psqlCommand.Append(" SELECT ");
                psqlCommand.Append(" NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio, ");
                psqlCommand.Append(" COD_TIPO_PAR CodigoTipoParticipante, ");
                psqlCommand.Append(" COD_NORROVIO CodigoNorrovio, ");
                psqlCommand.Append(" IND_SA_ATVA IndicadorSociedadeAnonimaAtiva ");
                psqlCommand.Append(" FROM TFREREG_NORROVIO ");

                // No WHERE clause, so every row in the table is read into memory.
                Database.CreateSqlStringCommand(psqlCommand.ToString());
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Each row gets its own new object. The column mapping and DBNull rules are
                    // the same as in Selecionar.
                    while (reader.Read())
                    {
                        RegistroNorrovio newRegistroNorrovio = new RegistroNorrovio();
                        newRegistroNorrovio.NumeroSequencialRegistroNorrovio = int.Parse(reader["NumeroSequencialRegistroNorrovio"].ToString());

                        if (reader["CodigoTipoParticipante"] != System.DBNull.Value)
                        {
                            newRegistroNorrovio.CodigoTipoParticipante = int.Parse(reader["CodigoTipoParticipante"].ToString(), Torvazo.Formularios.Entidades.Idioma.Cultura);
                        }

                        if (reader["CodigoNorrovio"] != System.DBNull.Value)
                        {
                            newRegistroNorrovio.CodigoNorrovio = reader["CodigoNorrovio"].ToString();
                        }

                        if (reader["IndicadorSociedadeAnonimaAtiva"] != System.DBNull.Value)
                        {
                            newRegistroNorrovio.IndicadorSociedadeAnonimaAtiva = bool.Parse(reader["IndicadorSociedadeAnonimaAtiva"].ToString());
                        }

                        // Rows are added in the order the reader returns them. With no ORDER BY in
                        // the query, that order is not defined by the SQL.
                        registroNorrovio.Add(newRegistroNorrovio);

                    }
                }

            }
            catch (Exception)
            {
                // Rethrows unchanged. Rows already mapped are discarded along with the local list.
                throw;
            }
            finally
            {
                this.FecharConexao();
            }
            return registroNorrovio;

        }
        #endregion


        #region Protected
        /// <summary>
        /// Follows the dispose pattern, where disposing is true on an explicit Dispose call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!_isDisposed)
                {
                    // The close step runs only on an explicit Dispose call, not when this method
                    // is reached with disposing set to false.
                    if (disposing)
                    {
                        this.FecharConexao();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Placed in finally so base-class cleanup runs even if closing the connection
                // throws.
                base.Dispose(disposing);
            }
        }
        #endregion
        #region Private Members
        /// <summary>
        /// Connection that FecharConexao closes. It starts as null.
        /// </summary>
        private IDbConnection _conexao = null;

        /// <summary>
        /// Flag read by Dispose to skip the close step once set.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// Closes only a connection that exists and is not already closed. Repeated calls are
        /// harmless, which matters because every public method and Dispose call it.
        /// </summary>
        private void FecharConexao()
        {
            if (_conexao != null && _conexao.State != ConnectionState.Closed)
                _conexao.Close();
        } 
        #endregion
    }
}
