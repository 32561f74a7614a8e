/*
 * Reads and writes rows of table TFRECTRL_VERS_TAB_DOMI, each linking a document sequence number
 * to a domain code and that domain's version number. Every public operation takes the same path on
 * the inherited Database object: it builds the SQL text, calls CreateSqlStringCommand, adds one
 * parameter per placeholder, then executes. Parameters are therefore added after the command is
 * created and before execution. Exceptions are rethrown unchanged, and a finally block calls
 * FecharConexao after each operation, whether it succeeded or failed. Construction fails unless
 * the caller passes the exact signature string held in ASSINATURA.
 */
namespace Torvazo.Formularios.Dados
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;

    using Torvazo.Formularios.Entidades;
    using Torvazo.Formularios.FerramentasSQL;

    /// <summary>
    /// Classe de acesso a dados da tabela de controle de versão de dominio.
    /// </summary>
    public class ControleDominioDados : DadosBase
    {
        /// <summary>
        /// Expected value of the assinatura constructor argument. The C# string inequality used
        /// against it is ordinal, so case and hyphens must match exactly.
        /// </summary>
        private const string ASSINATURA = "D26E6D44-81EB-4697-B475-68DC3B996615";
        /// <summary>
        /// Connection that FecharConexao inspects; while it is null, FecharConexao does nothing.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Checked by Dispose; only while it is false can a disposing call reach FecharConexao.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// Construtor para acesso a base.
        /// </summary>
        /// <param name="database">Database a ser usado</param>
        /// <param name="assinatura">Assinatura da assembly a ser usada</param>
        public ControleDominioDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // The base constructor has already run with these arguments when this check executes.
            // On a mismatch a plain Exception is thrown, so the caller never receives the
            // instance.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #region Métodos de manipulação do banco
        /// <summary>
        /// Salva dados na tabela
        /// </summary>
        /// <param name="controleDominio">Dados do objeto de dominio</param>
        public void Salvar(ControleDominio controleDominio)
        {
            // A null entity is rejected before any SQL is built, so no command is created on the
            // Database object.
            if (controleDominio == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder strSql = new StringBuilder();

                strSql.Append(" INSERT INTO TFRECTRL_VERS_TAB_DOMI ( ");
                strSql.Append(" NUM_SEQ_DOCM, ");
                strSql.Append(" COD_TAB_DOMI, ");
                strSql.Append(" NUM_VERS_DOMI ");
                strSql.Append(" ) VALUES ( ");
                strSql.Append(" @NumeroSequencialDocumento, ");
                strSql.Append(" @CodigoDominio, ");
                strSql.Append(" @NumeroVersaoDominio ");
                strSql.Append(" ) ");

                // The parameter calls that follow bind to the placeholder names in this text, so
                // each name passed to AddInParameter must match its placeholder exactly.
                base.Database.CreateSqlStringCommand(strSql.ToString());
                base.Database.AddInParameter("@NumeroSequencialDocumento", controleDominio.NumeroSequencialDocumento);
                base.Database.AddInParameter("@CodigoDominio", controleDominio.CodigoDominio);
                base.Database.AddInParameter("@NumeroVersaoDominio", controleDominio.NumeroVersaoDominio);

                // Runs the insert. The affected-row count is not used, so a rejected row such as a
                // duplicate key surfaces only as an exception from the provider.
                base.Database.ExecuteNonQuery();
            }
            catch
            {
                // The bare throw keeps the original stack trace, and the finally block below still
                // runs before the exception leaves the method.
                throw;
            }
            finally
            {
                // Runs on success and on failure alike, so each call to Salvar ends with
                // FecharConexao.
                this.FecharConexao();
            }
        }

        /// <summary>
        /// Salva dados na tabela
        /// </summary>
        /// <param name="versoesDominios">Dados do objeto de versões de domínios</param>
        /// <param name="numeroSequencialDocumento">Número do documento</param>
        public void Salvar(IList<VersaoDominio> versoesDominios, long numeroSequencialDocumento)
        {
            // A zero document number is rejected together with a null list, under the same
            // message. An empty list passes the check, inserts nothing and still reaches the
            // finally block.
            if (versoesDominios == null || numeroSequencialDocumento == 0)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                // Each element gets its own command and execution. If one insert throws, the loop
                // stops and the exception propagates, while inserts already executed for earlier
                // elements are not undone by this method.
                foreach (VersaoDominio versaoDominio in versoesDominios)
                {
                    StringBuilder strSql = new StringBuilder();

                    strSql.Append(" INSERT INTO TFRECTRL_VERS_TAB_DOMI ( ");
                    strSql.Append(" NUM_SEQ_DOCM, ");
                    strSql.Append(" COD_TAB_DOMI, ");
                    strSql.Append(" NUM_VERS_DOMI ");
                    strSql.Append(" ) VALUES ( ");
                    strSql.Append(" @NumeroSequencialDocumento, ");
                    strSql.Append(" @CodigoDominio, ");
                    strSql.Append(" @NumeroVersaoDominio ");
                    strSql.Append(" ) ");

                    base.Database.CreateSqlStringCommand(strSql.ToString());
                    // Every row takes the document number from the argument, not from the element,
                    // so all rows inserted by one call share it.
                    base.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                    // The domain code is read from the nested TabelaDominio. An element that is
                    // null, or whose TabelaDominio is null, throws NullReferenceException and
                    // stops the loop.
                    base.Database.AddInParameter("@CodigoDominio", versaoDominio.TabelaDominio.CodigoTabelaDominio);
                    base.Database.AddInParameter("@NumeroVersaoDominio", versaoDominio.NumeroVersaoDominio);

                    base.Database.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Called once after the whole loop, not once per inserted row.
                this.FecharConexao();
            }
        }

        /// <summary>
        /// Atualiza a chave primária da tabela
        /// </summary>
        /// <param name="controleDominio">Dados do objeto de dominio para alteração</param>
        /// <param name="controleDominioAnterior">Dados do objeto de dominio anterior</param>
        public void Atualizar(ControleDominio controleDominio, ControleDominio controleDominioAnterior)
        {
            // Both the new values and the previous key are required, since the previous one
            // locates the row.
            if (controleDominio == null || controleDominioAnterior == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder strSql = new StringBuilder();

                strSql.Append(" UPDATE TFRECTRL_VERS_TAB_DOMI SET ");
                strSql.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento, ");
                strSql.Append(" COD_TAB_DOMI = @CodigoDominio, ");
                strSql.Append(" NUM_VERS_DOMI = @NumeroVersaoDominio ");
                // The row is located by all three previous column values, which must equal what is
                // stored. For example, previous (10, 3, 2) with new (10, 3, 4) changes that row's
                // version from 2 to 4.
                strSql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumentoAnterior ");
                strSql.Append(" AND COD_TAB_DOMI = @CodigoDominioAnterior ");
                strSql.Append(" AND NUM_VERS_DOMI = @NumeroVersaoDominioAnterior ");

                base.Database.CreateSqlStringCommand(strSql.ToString());
                base.Database.AddInParameter("@NumeroSequencialDocumento", controleDominio.NumeroSequencialDocumento);
                base.Database.AddInParameter("@CodigoDominio", controleDominio.CodigoDominio);
                base.Database.AddInParameter("@NumeroVersaoDominio", controleDominio.NumeroVersaoDominio);
                base.Database.AddInParameter("@NumeroSequencialDocumentoAnterior", controleDominioAnterior.NumeroSequencialDocumento);
                base.Database.AddInParameter("@CodigoDominioAnterior", controleDominioAnterior.CodigoDominio);
                base.Database.AddInParameter("@NumeroVersaoDominioAnterior", controleDominioAnterior.NumeroVersaoDominio);

                // If no row matches the previous values, nothing is changed and no error is
                // raised, because the affected-row count is ignored.
                base.Database.ExecuteNonQuery();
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

        /// <summary>
        /// Retorna dados da tabela
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        /// <param name="codigoDominio">Código de dominio</param>
        /// <param name="numeroVersaoDominio">Número da versão de dominio</param>
        /// <returns>Entidade carregada</returns>
        public ControleDominio Selecionar(long numeroSequencialDocumento, int codigoDominio, int numeroVersaoDominio)
        {
            // Stays null when no row matches; callers detect absence by the null return.
            ControleDominio controleDominio = null;

            try
            {
                StringBuilder strSql = new StringBuilder();

                strSql.Append(" SELECT ");
                strSql.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                strSql.Append(" COD_TAB_DOMI CodigoDominio, ");
                strSql.Append(" NUM_VERS_DOMI NumeroVersaoDominio ");
                strSql.Append(" FROM TFRECTRL_VERS_TAB_DOMI ");
                strSql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                strSql.Append(" AND COD_TAB_DOMI = @CodigoDominio ");
                strSql.Append(" AND NUM_VERS_DOMI = @NumeroVersaoDominio ");

                base.Database.CreateSqlStringCommand(strSql.ToString());
                base.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                base.Database.AddInParameter("@CodigoDominio", codigoDominio);
                base.Database.AddInParameter("@NumeroVersaoDominio", numeroVersaoDominio);

                using (IDataReader registro = base.Database.ExecuteReader())
                {
                    // Only the first row the reader returns is mapped into the result.
                    if (registro.Read())
                    {
                        controleDominio = new ControleDominio();
                        // Each column is converted through its string form. The document number is
                        // parsed with Idioma.Cultura and the other two columns with the current
                        // culture. A NULL column gives an empty string, which makes int.Parse
                        // throw FormatException.
                        controleDominio.NumeroSequencialDocumento = int.Parse(registro["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        controleDominio.CodigoDominio = int.Parse(registro["CodigoDominio"].ToString());
                        controleDominio.NumeroVersaoDominio = int.Parse(registro["NumeroVersaoDominio"].ToString());
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }

            return controleDominio;
        }

        /// <summary>
        /// Retorna dados da tabela
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        /// <param name="codigoDominio">Código de dominio</param>
        /// <returns>Entidade carregada</returns>
        public ControleDominio Selecionar(long numeroSequencialDocumento, int codigoDominio)
        {
            ControleDominio controleDominio = null;

            try
            {
                StringBuilder strSql = new StringBuilder();

                strSql.Append(" SELECT ");
                strSql.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                strSql.Append(" COD_TAB_DOMI CodigoDominio, ");
                strSql.Append(" NUM_VERS_DOMI NumeroVersaoDominio ");
                strSql.Append(" FROM TFRECTRL_VERS_TAB_DOMI ");
                // Unlike the three-argument overload, the version is not filtered, so several rows
                // can match one document and domain code.
                strSql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                strSql.Append(" AND COD_TAB_DOMI = @CodigoDominio ");

                base.Database.CreateSqlStringCommand(strSql.ToString());
                base.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                base.Database.AddInParameter("@CodigoDominio", codigoDominio);

                using (IDataReader registro = base.Database.ExecuteReader())
                {
                    // Only the first row is mapped. With no ORDER BY, which version that is
                    // depends on the order in which the database returns the rows.
                    if (registro.Read())
                    {
                        controleDominio = new ControleDominio();
                        controleDominio.NumeroSequencialDocumento = int.Parse(registro["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        controleDominio.CodigoDominio = int.Parse(registro["CodigoDominio"].ToString());
                        controleDominio.NumeroVersaoDominio = int.Parse(registro["NumeroVersaoDominio"].ToString());
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }

            return controleDominio;
        }

        /// <summary>
        /// Retorna dados da tabela
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        /// <returns>Entidade carregada</returns>
        public IList<ControleDominio> Listar(long numeroSequencialDocumento)
        {
            // Created before the query, so a document with no rows yields an empty list rather
            // than null.
            IList<ControleDominio> controlesDominios = new List<ControleDominio>();

            try
            {
                StringBuilder strSql = new StringBuilder();

                strSql.Append(" SELECT ");
                strSql.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                strSql.Append(" COD_TAB_DOMI CodigoDominio, ");
                strSql.Append(" NUM_VERS_DOMI NumeroVersaoDominio ");
                strSql.Append(" FROM TFRECTRL_VERS_TAB_DOMI ");
                strSql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                base.Database.CreateSqlStringCommand(strSql.ToString());
                base.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader registro = base.Database.ExecuteReader())
                {
                    // Every matching row becomes one entity, added in reader order.
                    while (registro.Read())
                    {
                        ControleDominio controleDominio = new ControleDominio();
                        controleDominio.NumeroSequencialDocumento = int.Parse(registro["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        controleDominio.CodigoDominio = int.Parse(registro["CodigoDominio"].ToString());
                        controleDominio.NumeroVersaoDominio = int.Parse(registro["NumeroVersaoDominio"].ToString());

                        controlesDominios.Add(controleDominio);
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }

            return controlesDominios;
        }

        /// <summary>
        /// Descarrega recursos alocados
        /// </summary>
        /// <param name="disposing">Indica se é chamado pelo destrutor</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The connection is closed only when the instance is not marked disposed and
                // disposing is true; when disposing is false, FecharConexao is skipped.
                if (!this._isDisposed)
                {
                    if (disposing)
                    {
                        // Fecha a conexão com o banco de dados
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
                // Runs even if closing the connection throws, so base cleanup is attempted in
                // every case.
                base.Dispose(disposing);
            }
        }
        #endregion

        #region Métodos privados
        /// <summary>
        /// Fecha conexão com banco de dados
        /// </summary>
        private void FecharConexao()
        {
            // Does nothing when no connection is held or it is already closed. This makes repeated
            // calls harmless, as when every operation's finally block and Dispose both call it.
            if (this._conexao != null)
            {
                if (this._conexao.State != ConnectionState.Closed)
                {
                    this._conexao.Close();
                }
            }
        }
        #endregion
    }
}
