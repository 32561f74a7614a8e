/*
 * Reads and writes rows of the TFREPROS_JUDI_ADMI_REPE table through the shared Database helper
 * inherited from DadosBase, mapping each row to and from a
 * ProcedimentoJudicialAdministrativoRespectivo entity. Every public method follows the same order:
 * build the SQL text, call CreateSqlStringCommand, add the parameters, execute, then call
 * FecharConexao in a finally block so that the close runs on success and on failure. Rows are tied
 * to a document by NUM_SEQ_DOCM. The reading methods fill each entity's Documento by calling the
 * DocumentoDados instance that the constructor creates.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using Torvazo.Formularios.FerramentasSQL;
using System.Data;
using Torvazo.Formularios.Entidades;


namespace Torvazo.Formularios.Dados
{
    public class ProcedimentoJudicialAdministrativoRespectivoDados : DadosBase
    {
        /// <summary>
        /// Compared with the signature passed to the constructor; any other value makes
        /// construction fail.
        /// </summary>
        private const string ASSINATURA = "2EAA8E6B-2396-4c33-BB52-55783CAE8CC9";
        /// <summary>
        /// Handed to the DocumentoDados constructor so that this class can build its own document
        /// reader.
        /// </summary>
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        /// <summary>
        /// Connection checked by FecharConexao, which closes it only when it is set and not already
        /// closed.
        /// </summary>
        private IDbConnection _conexao;
        private bool _isDisposed = false;
        /// <summary>
        /// Loads the full document for each row read by Listar and Selecionar.
        /// </summary>
        private DocumentoDados docDados;

        /// <summary>
        /// The caller must pass the exact ASSINATURA string. The base constructor runs first, so
        /// the Database property is already set when the check fails and when DocumentoDados is
        /// built.
        /// </summary>
        public ProcedimentoJudicialAdministrativoRespectivoDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }

            // Built on the same Database instance, so document lookups share the helper used by
            // this class.
            docDados = new DocumentoDados(base.Database, ASSINATURA_DOCUMENTO);
        }

        /// <summary>
        /// Inserts one row and returns the identity value the database generated for it. Documento
        /// must not be null, because its NumeroSequencialDocumento is read as a parameter. Any
        /// failure propagates to the caller after the connection is closed.
        /// </summary>
        public int Salvar(ProcedimentoJudicialAdministrativoRespectivo procedimentoResp)

        {
            int result = 0;
            
            if (procedimentoResp == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" INSERT INTO TFREPROS_JUDI_ADMI_REPE ( ");

                sql.Append(" TXT_DESC_MOTV_PROS, ");
                sql.Append(" NUM_SEQ_DOCM, ");
                sql.Append(" COD_ESPE_PROS, ");
                sql.Append(" COD_TIPO_PATE_PROS_JUDI, ");
                sql.Append(" COD_TIPO_PROS, ");
                sql.Append(" VAL_PRCN_JUDI_ADMI_REPE, ");
                sql.Append(" VAL_PRVS_JUDI_ADMI_REPE ");
                sql.Append(" ) VALUES ( ");

                sql.Append(" @TXT_DESC_MOTV_PROS, ");
                sql.Append(" @NUM_SEQ_DOCM, ");
                sql.Append(" @COD_ESPE_PROS, ");
                sql.Append(" @COD_TIPO_PATE_PROS_JUDI, ");
                sql.Append(" @COD_TIPO_PROS, ");
                sql.Append(" @VAL_PRCN_JUDI_ADMI_REPE, ");
                sql.Append(" @VAL_PRVS_JUDI_ADMI_REPE ");
                sql.Append(" ) ");

                // Parameters added below attach to the command created here, so this call has to
                // come before them.
                Database.CreateSqlStringCommand(sql.ToString());


                Database.AddInParameter("@TXT_DESC_MOTV_PROS", procedimentoResp.DescricaoMotivoProcesso);
                Database.AddInParameter("@NUM_SEQ_DOCM", procedimentoResp.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@COD_ESPE_PROS", procedimentoResp.CodEspecieProcesso);
                Database.AddInParameter("@COD_TIPO_PATE_PROS_JUDI", procedimentoResp.CodTipoParteProcesso);
                Database.AddInParameter("@COD_TIPO_PROS", procedimentoResp.CodTipoProcesso);
                Database.AddInParameter("@VAL_PRCN_JUDI_ADMI_REPE", procedimentoResp.ValorEnvolvido);
                Database.AddInParameter("@VAL_PRVS_JUDI_ADMI_REPE", procedimentoResp.ValorProvisionado);

                // The insert must run before the identity query below; otherwise @@Identity would
                // not refer to this row.
                Database.ExecuteNonQuery();

                // Second command on the helper. In SQL Server, @@Identity returns the last
                // identity value generated in the current session.
                Database.CreateSqlStringCommand("Select @@Identity");
                // The scalar is converted to text and parsed. For example, an identity of 57
                // becomes "57" and then 57; a value outside the int range makes int.Parse throw.
                result = int.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace; the finally block still closes the
                // connection.
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return result;
        }

        /// <summary>
        /// Returns every row linked to the given document, sorted by species, party type and
        /// process type. When no row matches, the result is an empty list, not null, because the
        /// list is created before the loop. An exception is rethrown instead of returning anything.
        /// </summary>
        public IList<ProcedimentoJudicialAdministrativoRespectivo> Listar(long numeroSequencialDocumento)
        {
            IList<ProcedimentoJudicialAdministrativoRespectivo> listaRetorno = null;
            ProcedimentoJudicialAdministrativoRespectivo procedimentoResp;

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT ");

                sql.Append(" NUM_IDT_PRCN_JUDI, ");
                sql.Append(" TXT_DESC_MOTV_PROS, ");
                sql.Append(" NUM_SEQ_DOCM, ");
                sql.Append(" COD_ESPE_PROS, ");
                sql.Append(" COD_TIPO_PATE_PROS_JUDI, ");
                sql.Append(" COD_TIPO_PROS, ");
                sql.Append(" VAL_PRCN_JUDI_ADMI_REPE, ");
                sql.Append(" VAL_PRVS_JUDI_ADMI_REPE ");

                sql.Append(" FROM TFREPROS_JUDI_ADMI_REPE ");

                sql.Append(" WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");

                sql.Append(" ORDER BY ");
                sql.Append(" COD_ESPE_PROS, ");
                sql.Append(" COD_TIPO_PATE_PROS_JUDI, ");
                sql.Append(" COD_TIPO_PROS ");
                

                Database.CreateSqlStringCommand(sql.ToString());
                // The parameter is passed as a long to match the document key used throughout this
                // class.
                Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialDocumento);


                // The using block disposes the reader even when mapping a row throws.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    listaRetorno = new List<ProcedimentoJudicialAdministrativoRespectivo>();

                    while (reader.Read())
                    {
                        procedimentoResp = new ProcedimentoJudicialAdministrativoRespectivo();

                        // The identity column is read as text and parsed. A NULL here would give
                        // an empty string and make int.Parse throw.
                        procedimentoResp.NumeroProcedimentoJudicial = int.Parse(reader["NUM_IDT_PRCN_JUDI"].ToString());

                        if (reader["TXT_DESC_MOTV_PROS"] != null)
                        {
                            procedimentoResp.DescricaoMotivoProcesso = reader["TXT_DESC_MOTV_PROS"].ToString();
                        }

                        if (reader["NUM_SEQ_DOCM"] != null)
                        {
                            // Runs a separate document lookup for every row while this reader is
                            // still open, so a list of ten rows makes ten calls to
                            // docDados.Selecionar.
                            procedimentoResp.Documento = docDados.Selecionar(long.Parse(reader["NUM_SEQ_DOCM"].ToString()));
                        }

                        // Columns that are SQL NULL come back as DBNull.Value and are skipped,
                        // which leaves the entity property at its default value.
                        if (reader["COD_ESPE_PROS"] != DBNull.Value)
                        {
                            // Read through text. For example, a stored 3 becomes "3" and then 3.
                            procedimentoResp.CodEspecieProcesso = int.Parse(reader["COD_ESPE_PROS"].ToString());
                        }

                        if (reader["COD_TIPO_PATE_PROS_JUDI"] != DBNull.Value)
                        {
                            procedimentoResp.CodTipoParteProcesso = int.Parse(reader["COD_TIPO_PATE_PROS_JUDI"].ToString());
                        }

                        if (reader["COD_TIPO_PROS"] != DBNull.Value)
                        {
                            procedimentoResp.CodTipoProcesso = int.Parse(reader["COD_TIPO_PROS"].ToString());
                        }

                        if (reader["VAL_PRCN_JUDI_ADMI_REPE"] != DBNull.Value)
                        {
                            // Decimal values also pass through ToString and decimal.Parse, so the
                            // text form produced by the reader has to parse back to the same
                            // number.
                            procedimentoResp.ValorEnvolvido = decimal.Parse(reader["VAL_PRCN_JUDI_ADMI_REPE"].ToString());
                        }

                        if (reader["VAL_PRVS_JUDI_ADMI_REPE"] != DBNull.Value)
                        {
                            procedimentoResp.ValorProvisionado = decimal.Parse(reader["VAL_PRVS_JUDI_ADMI_REPE"].ToString());
                        }

                        // Rows are added in the order set by the ORDER BY clause.
                        listaRetorno.Add(procedimentoResp);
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

            return listaRetorno;
        }

        /// <summary>
        /// Looks up a single row by its identity. Returns null when no row has that identity.
        /// </summary>
        public ProcedimentoJudicialAdministrativoRespectivo Selecionar(int numeroProc)

        {
            ProcedimentoJudicialAdministrativoRespectivo procedimentoResp = null;

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT ");

                sql.Append(" NUM_IDT_PRCN_JUDI, ");
                sql.Append(" TXT_DESC_MOTV_PROS, ");
                sql.Append(" NUM_SEQ_DOCM, ");
                sql.Append(" COD_ESPE_PROS, ");
                sql.Append(" COD_TIPO_PATE_PROS_JUDI, ");
                sql.Append(" COD_TIPO_PROS, ");
                sql.Append(" VAL_PRCN_JUDI_ADMI_REPE, ");
                sql.Append(" VAL_PRVS_JUDI_ADMI_REPE ");

                sql.Append(" FROM TFREPROS_JUDI_ADMI_REPE ");

                sql.Append(" WHERE NUM_IDT_PRCN_JUDI = @NUM_IDT_PRCN_JUDI ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NUM_IDT_PRCN_JUDI", numeroProc);

                // Only the first row is read. The identity is expected to be unique, so at most
                // one row should match.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    

                    if (reader.Read())
                    {
                        procedimentoResp = new ProcedimentoJudicialAdministrativoRespectivo();

                        procedimentoResp.NumeroProcedimentoJudicial = int.Parse(reader["NUM_IDT_PRCN_JUDI"].ToString());
                        
                        if (reader["TXT_DESC_MOTV_PROS"] != null)
                        {
                            procedimentoResp.DescricaoMotivoProcesso = reader["TXT_DESC_MOTV_PROS"].ToString();
                        }

                        if (reader["NUM_SEQ_DOCM"] != null)
                        {
                            // Loads the linked document through the same DocumentoDados instance
                            // that Listar uses.
                            procedimentoResp.Documento = docDados.Selecionar(long.Parse(reader["NUM_SEQ_DOCM"].ToString()));
                        }

                        // A NULL code leaves the property at its default, the same as in Listar.
                        if (reader["COD_ESPE_PROS"] != DBNull.Value)
                        {
                            procedimentoResp.CodEspecieProcesso = int.Parse(reader["COD_ESPE_PROS"].ToString());
                        }

                        if (reader["COD_TIPO_PATE_PROS_JUDI"] != DBNull.Value)
                        {
                            procedimentoResp.CodTipoParteProcesso = int.Parse(reader["COD_TIPO_PATE_PROS_JUDI"].ToString());
                        }

                        if (reader["COD_TIPO_PROS"] != DBNull.Value)
                        {
                            procedimentoResp.CodTipoProcesso = int.Parse(reader["COD_TIPO_PROS"].ToString());
                        }

                        if (reader["VAL_PRCN_JUDI_ADMI_REPE"] != DBNull.Value)
                        {
                            procedimentoResp.ValorEnvolvido = decimal.Parse(reader["VAL_PRCN_JUDI_ADMI_REPE"].ToString());
                        }

                        if (reader["VAL_PRVS_JUDI_ADMI_REPE"] != DBNull.Value)
                        {
                            procedimentoResp.ValorProvisionado = decimal.Parse(reader["VAL_PRVS_JUDI_ADMI_REPE"].ToString());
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

            return procedimentoResp;
        }


        /// <summary>
        /// Overwrites every column of the row whose identity is
        /// procedimentoResp.NumeroProcedimentoJudicial. Both arguments must be non-null, and
        /// procedimentoResp.Documento must also be set.
        /// </summary>
        public void Atualizar(ProcedimentoJudicialAdministrativoRespectivo procedimentoResp, ProcedimentoJudicialAdministrativoRespectivo procedimentoRespAnterior)
        {
            if (procedimentoResp == null || procedimentoRespAnterior==null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" UPDATE TFREPROS_JUDI_ADMI_REPE SET ");

                sql.Append(" TXT_DESC_MOTV_PROS = @TXT_DESC_MOTV_PROS, ");
                // NUM_SEQ_DOCM is part of the SET list, so an update can move the row to another
                // document.
                sql.Append(" NUM_SEQ_DOCM = @NUM_SEQ_DOCM, ");
                sql.Append(" COD_ESPE_PROS = @COD_ESPE_PROS, ");
                sql.Append(" COD_TIPO_PATE_PROS_JUDI = @COD_TIPO_PATE_PROS_JUDI, ");
                sql.Append(" COD_TIPO_PROS = @COD_TIPO_PROS, ");
                sql.Append(" VAL_PRCN_JUDI_ADMI_REPE = @VAL_PRCN_JUDI_ADMI_REPE, ");
                sql.Append(" VAL_PRVS_JUDI_ADMI_REPE = @VAL_PRVS_JUDI_ADMI_REPE");

                // The row is found only by its identity, not by the document number.
                sql.Append(" WHERE NUM_IDT_PRCN_JUDI = @NUM_IDT_PRCN_JUDI ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@TXT_DESC_MOTV_PROS", procedimentoResp.DescricaoMotivoProcesso);
                Database.AddInParameter("@NUM_SEQ_DOCM", procedimentoResp.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@COD_ESPE_PROS", procedimentoResp.CodEspecieProcesso);
                Database.AddInParameter("@COD_TIPO_PATE_PROS_JUDI", procedimentoResp.CodTipoParteProcesso);
                Database.AddInParameter("@COD_TIPO_PROS", procedimentoResp.CodTipoProcesso);
                Database.AddInParameter("@VAL_PRCN_JUDI_ADMI_REPE", procedimentoResp.ValorEnvolvido);
                Database.AddInParameter("@VAL_PRVS_JUDI_ADMI_REPE", procedimentoResp.ValorProvisionado);
                // The identity comes from the new object. If it does not match any row, the update
                // changes nothing and raises no error.
                Database.AddInParameter("@NUM_IDT_PRCN_JUDI", procedimentoResp.NumeroProcedimentoJudicial);

                
                // The number of affected rows is not checked, so the caller cannot tell whether a
                // row was updated.
                Database.ExecuteNonQuery();

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Deletes a row only when both its identity and its document number match. If either one
        /// differs, no row is removed and no error is raised.
        /// </summary>
        public void Excluir(int numeroResp, long numeroSequencialDocumento)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" DELETE FROM TFREPROS_JUDI_ADMI_REPE ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                sql.Append(" AND NUM_IDT_PRCN_JUDI = @NUM_IDT_PRCN_JUDI");

                Database.CreateSqlStringCommand(sql.ToString());
                // The parameter name differs from the column name. It only has to match the
                // placeholder in the SQL text above.
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NUM_IDT_PRCN_JUDI", numeroResp);

                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Deletes every row linked to the document, and succeeds when there are none.
        /// </summary>
        public void Excluir(long numeroSequencialDocumento)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" DELETE FROM TFREPROS_JUDI_ADMI_REPE ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                // No filter other than the document number is applied, so this removes the whole
                // set of rows that Listar would return for that document.
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Counts the rows linked to a document; the result is 0 when there are none.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            // Initial value that is never returned: either the count replaces it or the exception
            // propagates.
            long quantidade = -1;

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT COUNT(*) ");
                sql.Append(" FROM TFREPROS_JUDI_ADMI_REPE ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                // COUNT(*) always returns one row, so ExecuteScalar yields a value to parse. For
                // example, 4 matching rows become "4" and then 4.
                quantidade = long.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return quantidade;
        }

        /// <summary>
        /// Closes the connection only when it exists and is not already closed, so calling this
        /// twice, as each method's finally block followed by Dispose does, is harmless.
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

        /// <summary>
        /// Closes the connection only when called with disposing set to true. The base class is
        /// disposed in the finally block, even if closing the connection throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!_isDisposed)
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
                // Dispose de classe base
                base.Dispose(disposing);
            }
        }
    }
}
