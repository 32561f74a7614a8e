/*
 * Reads and writes rows of TFRESITU_ARQ, which tie an institution code, a document number and a
 * registration sequence number to a file status code, a show-on-site flag and an
 * automatic-reception log text. Each public operation builds parameterized SQL text and passes it
 * to the shared Database object with CreateSqlStringCommand. It then adds the parameters and
 * executes, in that order, since the later calls take no command argument. Each operation calls
 * FecharConexao in a finally block, and Dispose calls it again when disposing. Reads map each row
 * into a new SituacaoArquivo, filling its nested Instituicao and RegistroNorrovio objects.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using System.Data;
using Torvazo.Formularios.Excecoes;


namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Classe de acesso a dados na relacao entre situacao do arquivo e Arquivo.
    /// </summary>
    public class SituacaoArquivoDados : DadosBase
    {
        /// <summary>
        /// Compared with the assinatura argument in the constructor; any other string, including
        /// null, makes construction throw.
        /// </summary>
        private const string ASSINATURA = "2EF12B78-AE0F-4344-A820-68A112CA7FFE";
        /// <summary>
        /// Closed by FecharConexao only when it is non-null and not already in the Closed state.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Checked by Dispose before it closes the connection.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// Construtor
        /// </summary>
        public SituacaoArquivoDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // Sets the Database property that every query method below uses; the base constructor
            // has already received the same object.
            Database = database;

            // This check runs after the base constructor has finished. C# string inequality is
            // ordinal and case-sensitive, so a signature differing only in letter case is
            // rejected.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        /// <summary>
        /// Insere a situação do arquivo.
        /// </summary>
        /// <param name="situacaoArquivo">Entidade SituacaoArquivo.</param>
        /// <param name="numeroSequencialDocumento">Número Seqüencial do Documento</param>
        public void Salvar(SituacaoArquivo situacaoArquivo, long numeroSequencialDocumento)
        {
            // Only the entity itself is checked. Instituicao and Instituicao.RegistroNorrovio are
            // dereferenced below without checks, so they must be non-null too, or a
            // NullReferenceException is thrown.
            if (situacaoArquivo == null)
            {
                // Thrown before any SQL is built, so nothing is sent to Database when the entity
                // is null.
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sql = new StringBuilder();
                // The column list and the VALUES list must stay in the same order; for example,
                // the sixth column TXT_LOG_RECB_AUTO pairs with the sixth parameter
                // @TextoLogRecebimentoAutomatico.
                sql.Append(" INSERT INTO TFRESITU_ARQ ( ");
                sql.Append(" COD_INST, ");
                sql.Append(" NUM_SEQ_DOCM, ");
                sql.Append(" NUM_SEQ_REG_NORROVIO, ");
                sql.Append(" COD_SITU_ARQ, ");
                sql.Append(" IND_EXIB_ARQ_SITE, ");
                sql.Append(" TXT_LOG_RECB_AUTO ");               
                sql.Append(" ) VALUES ( ");
                sql.Append(" @CodigoInstituicao, ");
                sql.Append(" @NumeroSequencialDocumento, ");
                sql.Append(" @NumeroSequencialRegistroNorrovio, ");
                sql.Append(" @CodigoSituacaoArquivo, ");
                sql.Append(" @IndicadorExibicaoArquivoSite, ");
                sql.Append(" @TextoLogRecebimentoAutomatico ");                
                sql.Append(")");
                
                // Must come before the AddInParameter calls, which take no command and so attach
                // to the command created here.
                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@CodigoInstituicao", situacaoArquivo.Instituicao.CodigoInstituicao);
                // The document number comes from the argument, not from the entity, so the caller
                // decides which document this status row belongs to.
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", situacaoArquivo.Instituicao.RegistroNorrovio.NumeroSequencialRegistroNorrovio);
                Database.AddInParameter("@CodigoSituacaoArquivo", situacaoArquivo.CodigoSituacaoArquivo);
                Database.AddInParameter("@IndicadorExibicaoArquivoSite", situacaoArquivo.IndicadorExibicaoArquivoSite);
                Database.AddInParameter("@TextoLogRecebimentoAutomatico", situacaoArquivo.TextoLogRecebimentoAutomatico);
                     
                // Any error raised while inserting passes through the rethrow below, after the
                // finally has run.
                Database.ExecuteNonQuery();
            }
            catch
            {
                // A bare throw rethrows the same exception with its original stack trace.
                throw;
            }
            finally
            {
                // Runs whether the insert succeeds or throws.
                FecharConexao();
            }
        }

        /// <summary>
        /// Atualiza a situação do arquivo.
        /// </summary>
        /// <param name="situacaoArquivo">Entidade situacaoArquivo.</param>
        /// <param name="situacaoArquivoAnterior">Entidade situacaoArquivo anterior.</param>
        /// <param name="numeroSequencialDocumento">Número Seqüencial do Documento</param>
        public void Atualizar(SituacaoArquivo situacaoArquivo, SituacaoArquivo situacaoArquivoAnterior, long numeroSequencialDocumento)
        {
            // Both entities are checked here. Their Instituicao and Instituicao.RegistroNorrovio
            // are still dereferenced without checks, so those must be non-null as well.
            if (situacaoArquivo == null || situacaoArquivoAnterior == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }
            
            try
            {           
                StringBuilder sql = new StringBuilder();
                // SET rewrites all six columns, including the three used in the WHERE clause. The
                // WHERE clause finds the row by the values in situacaoArquivoAnterior. Example:
                // with previous institution 10 and registration 5, and new institution 12 and
                // registration 7, the row (10, doc, 5) becomes (12, doc, 7).
                sql.Append("UPDATE TFRESITU_ARQ SET ");
                sql.Append(" COD_INST = @CodigoInstituicao, ");
                sql.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento, ");
                sql.Append(" NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio, ");
                sql.Append(" COD_SITU_ARQ = @CodigoSituacaoArquivo, ");
                sql.Append(" IND_EXIB_ARQ_SITE = @IndicadorExibicaoArquivoSite, ");
                sql.Append(" TXT_LOG_RECB_AUTO = @TextoLogRecebimentoAutomatico ");
                sql.Append("WHERE COD_INST = @CodigoInstituicaoAnterior  ");
                sql.Append("AND NUM_SEQ_DOCM = @NumeroSequencialDocumentoAnterior ");
                sql.Append("AND NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovioAnterior ");                
                
                // Same order as in Salvar: create the command, add every parameter, then execute.
                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@CodigoInstituicao", situacaoArquivo.Instituicao.CodigoInstituicao);
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", situacaoArquivo.Instituicao.RegistroNorrovio.NumeroSequencialRegistroNorrovio);
                Database.AddInParameter("@CodigoSituacaoArquivo", situacaoArquivo.CodigoSituacaoArquivo);
                Database.AddInParameter("@IndicadorExibicaoArquivoSite", situacaoArquivo.IndicadorExibicaoArquivoSite);
                Database.AddInParameter("@TextoLogRecebimentoAutomatico", situacaoArquivo.TextoLogRecebimentoAutomatico);
                Database.AddInParameter("@CodigoInstituicaoAnterior", situacaoArquivoAnterior.Instituicao.CodigoInstituicao);
                // The same numeroSequencialDocumento fills both the new value and the WHERE
                // filter, so the matched row keeps its document number.
                Database.AddInParameter("@NumeroSequencialDocumentoAnterior", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialRegistroNorrovioAnterior", situacaoArquivoAnterior.Instituicao.RegistroNorrovio.NumeroSequencialRegistroNorrovio);

                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Runs whether the update succeeds or throws.
                FecharConexao();
            }
        }

        /// <summary>
        /// Seleciona a situação do arquivo
        /// </summary>
        /// <param name="codigoInstituicao">Código da instituição</param>
        /// <param name="numeroSequencialDocumento">Número Seqüencial do Documento</param>
        /// <param name="numeroSequencialRegistroNorrovio">Número seqüencial Registro na NORROVIO</param>
        /// <returns>A entidade SituacaoArquivo preenchida, ou Null caso nenhum registros tenham sido encontrados.</returns>
        public SituacaoArquivo Selecionar(int codigoInstituicao, long numeroSequencialDocumento, int numeroSequencialRegistroNorrovio)
        {
            // Stays null unless the reader yields a row, so callers receive null when nothing
            // matches.
            SituacaoArquivo situacaoArquivo = null;

            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append("SELECT ");
                sql.Append(" COD_INST CodigoInstituicao, ");
                sql.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.Append(" NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio, ");
                sql.Append(" COD_SITU_ARQ CodigoSituacaoArquivo, ");
                sql.Append(" IND_EXIB_ARQ_SITE IndicadorExibicaoArquivoSite, ");
                sql.Append(" TXT_LOG_RECB_AUTO TextoLogRecebimentoAutomatico ");
                sql.Append(" FROM TFRESITU_ARQ ");
                sql.Append(" WHERE COD_INST = @CodigoInstituicao  ");
                sql.Append(" AND NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                sql.Append(" AND NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio ");                

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@CodigoInstituicao", codigoInstituicao);
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", numeroSequencialRegistroNorrovio);

                // The using block disposes the reader before the finally below calls
                // FecharConexao.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Only the first row is read; any further rows the query returns are ignored.
                    if (reader.Read())
                    {
                        situacaoArquivo = new SituacaoArquivo();
                        // The two key columns are read with ToString and int.Parse without a
                        // DBNull check. DBNull turns into an empty string, which int.Parse rejects
                        // with a FormatException, and the catch below rethrows it.
                        situacaoArquivo.Instituicao.CodigoInstituicao = int.Parse(reader["CodigoInstituicao"].ToString());
                        situacaoArquivo.Instituicao.RegistroNorrovio.NumeroSequencialRegistroNorrovio = int.Parse(reader["NumeroSequencialRegistroNorrovio"].ToString());

                        // Testing against DBNull.Value first means a NULL column leaves the
                        // entity's default CodigoSituacaoArquivo in place instead of failing in
                        // int.Parse.
                        if (reader["CodigoSituacaoArquivo"] != DBNull.Value)
                        {
                            situacaoArquivo.CodigoSituacaoArquivo = int.Parse(reader["CodigoSituacaoArquivo"].ToString());
                        }

                        if (reader["IndicadorExibicaoArquivoSite"] != DBNull.Value)
                        {
                            // The value is turned into text and then parsed. Convert.ToBoolean
                            // accepts only "True" or "False" in any letter case, which is the text
                            // a .NET bool produces, and throws FormatException for other text.
                            situacaoArquivo.IndicadorExibicaoArquivoSite = Convert.ToBoolean(reader["IndicadorExibicaoArquivoSite"].ToString(), Idioma.Cultura);
                        }
                        if (reader["TextoLogRecebimentoAutomatico"] != DBNull.Value)
                        {                                                        
                            situacaoArquivo.TextoLogRecebimentoAutomatico = reader["TextoLogRecebimentoAutomatico"].ToString();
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

            // Returned after the finally, so the connection-closing step has already run by the
            // time the caller gets the entity or null.
            return situacaoArquivo;
        }

        /// <summary>
        /// Lista todas situações do arquivo
        /// </summary>
        /// <returns>Lista com os dados selecionados.</returns>
        public IList<SituacaoArquivo> Listar()
        {
            // Created before the query runs, so an empty table yields an empty list and never
            // null.
            IList<SituacaoArquivo> lstEntidade = new List<SituacaoArquivo>();

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT ");
                sql.Append(" COD_INST CodigoInstituicao, ");
                sql.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.Append(" NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio, ");
                sql.Append(" COD_SITU_ARQ CodigoSituacaoArquivo, ");
                sql.Append(" IND_EXIB_ARQ_SITE IndicadorExibicaoArquivoSite, ");
                sql.Append(" TXT_LOG_RECB_AUTO TextoLogRecebimentoAutomatico ");
                sql.Append(" FROM TFRESITU_ARQ ");
                                                                       
                // No parameters are added because this SELECT has no WHERE clause and returns
                // every row of the table.
                Database.CreateSqlStringCommand(sql.ToString());

                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        SituacaoArquivo situacaoArquivo = new SituacaoArquivo();
                        // Key columns are parsed as in Selecionar, so a NULL key in any row
                        // throws, and the rows read before it are discarded along with the list.
                        situacaoArquivo.Instituicao.CodigoInstituicao = int.Parse(reader["CodigoInstituicao"].ToString());
                        situacaoArquivo.Instituicao.RegistroNorrovio.NumeroSequencialRegistroNorrovio = int.Parse(reader["NumeroSequencialRegistroNorrovio"].ToString());
                        
                        if (reader["CodigoSituacaoArquivo"] != DBNull.Value)
                        {
                            situacaoArquivo.CodigoSituacaoArquivo = int.Parse(reader["CodigoSituacaoArquivo"].ToString());
                        }

                        if (reader["IndicadorExibicaoArquivoSite"] != DBNull.Value)
                        {
                            situacaoArquivo.IndicadorExibicaoArquivoSite = Convert.ToBoolean(reader["IndicadorExibicaoArquivoSite"].ToString(), Idioma.Cultura);
                        }

                        if (reader["TextoLogRecebimentoAutomatico"] != null)
                        {
                            situacaoArquivo.TextoLogRecebimentoAutomatico = reader["TextoLogRecebimentoAutomatico"].ToString();
                        }
                        // Entities are added in the order the reader returns them; the SELECT has
                        // no ORDER BY, so that order is left to the database.
                        lstEntidade.Add(situacaoArquivo);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Runs after the reader has been disposed, whether the loop finished or threw.
                FecharConexao();
            }

            // Holds one entity per row read, or is empty when the table has no rows.
            return lstEntidade;
        }

        /// <summary>
        /// Lista todas situações do arquivo a partir do número seqüencial de documento e da situação do documento à uma lista
        /// </summary>
        /// <returns>Lista com os dados selecionados.</returns>
        public IList<SituacaoArquivo> Listar(long numeroSequencialDocumento, SituacaoDoDocumento situacaoDoDocumento)
        {
            // Starts empty, so no matching rows gives an empty list and not null.
            IList<SituacaoArquivo> lstEntidade = new List<SituacaoArquivo>();

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT ");
                sql.Append(" COD_INST CodigoInstituicao, ");
                sql.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.Append(" NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio, ");
                sql.Append(" COD_SITU_ARQ CodigoSituacaoArquivo, ");
                sql.Append(" IND_EXIB_ARQ_SITE IndicadorExibicaoArquivoSite, ");
                sql.Append(" TXT_LOG_RECB_AUTO TextoLogRecebimentoAutomatico ");
                sql.Append(" FROM TFRESITU_ARQ ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                // Both filters must match, so only rows of this document with exactly the
                // requested status code are returned.
                sql.Append(" AND COD_SITU_ARQ = @CodigoSituacaoArquivo ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                // The enum is cast to its underlying int for COD_SITU_ARQ. For example, a member
                // whose value is 3 filters on COD_SITU_ARQ = 3.
                Database.AddInParameter("@CodigoSituacaoArquivo", (int)situacaoDoDocumento);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        SituacaoArquivo situacaoArquivo = new SituacaoArquivo();
                        situacaoArquivo.Instituicao.CodigoInstituicao = int.Parse(reader["CodigoInstituicao"].ToString());
                        situacaoArquivo.Instituicao.RegistroNorrovio.NumeroSequencialRegistroNorrovio = int.Parse(reader["NumeroSequencialRegistroNorrovio"].ToString());
                        
                        if (reader["CodigoSituacaoArquivo"] != null)
                        {
                            situacaoArquivo.CodigoSituacaoArquivo = int.Parse(reader["CodigoSituacaoArquivo"].ToString());
                        }  

                        if (reader["IndicadorExibicaoArquivoSite"] != DBNull.Value)
                        {
                            situacaoArquivo.IndicadorExibicaoArquivoSite = Convert.ToBoolean(reader["IndicadorExibicaoArquivoSite"].ToString(), Idioma.Cultura);
                        }

                        if (reader["TextoLogRecebimentoAutomatico"] != null)
                        {
                            situacaoArquivo.TextoLogRecebimentoAutomatico = reader["TextoLogRecebimentoAutomatico"].ToString();
                        }
                        // One entity per matching row, in reader order.
                        lstEntidade.Add(situacaoArquivo);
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

            // Returned after the finally has run.
            return lstEntidade;
        }

        /// <summary>
        /// Destructor Dispose
        /// </summary>
        /// <param name="disposing">Indica se está disposing.</param>
        protected override void Dispose(bool disposing)
        {
            // Closes the connection only when called with disposing true and _isDisposed still
            // false. base.Dispose sits in the finally, so it runs even if closing throws.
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
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Shared by every operation's finally block and by Dispose, so it may be called several
        /// times.
        /// </summary>
        private void FecharConexao()
        {
            if (_conexao != null)
            {
                // The state check skips Close when the connection is already Closed, so repeated
                // calls do nothing further.
                if (_conexao.State != ConnectionState.Closed)
                {
                    _conexao.Close();
                }
            }
        }
    }
}
