/*
 * Reads and writes the rows of table TFREPERI_DFIN. Each row holds one period of a financial
 * statement and is keyed by a document sequence number plus a period identifier. Every public
 * method follows the same sequence on the shared Database object: build the SQL text, create the
 * command from it, add named input parameters, execute it, and call FecharConexao in a finally
 * block. Salvar, Atualizar and the two delete methods change rows, while Selecionar, Listar and
 * BuscarQuantidadeRegistros turn rows back into PeriodoDemonstracaoFinanceira objects or a count.
 * Exceptions reach the caller unchanged.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using System.Data;
using System.Data.SqlClient;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Acesso ao banco de dados relacionado aos períodos da Demonstracao Financeira
    /// </summary>
    public class PeriodoDemonstracaoFinanceiraDados: DadosBase
    {
        #region Declarações

        /// <summary>
        /// Constant that the constructor compares with the assinatura argument; a caller passing
        /// any other string gets an exception instead of an instance.
        /// </summary>
        private const string ASSINATURA = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";

        /// <summary>
        /// Connection that FecharConexao closes, but only when the field is set and the connection
        /// is not already closed.
        /// </summary>
        private IDbConnection _conexao;

        /// <summary>
        /// Flag that Dispose checks before it releases anything.
        /// </summary>
        private bool _isDisposed = false;

        #endregion
        #region Construtor

        /// <summary>
        /// Takes the Database through which every command in this class is created and run. The
        /// assinatura must equal ASSINATURA exactly, because the C# string != operator compares
        /// ordinally and is case-sensitive.
        /// </summary>
        public PeriodoDemonstracaoFinanceiraDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // Sets the Database property that every method below uses to create and execute its
            // commands.
            Database = database;

            // The base constructor has already run when this check fails, so the exception only
            // stops the caller from getting the object.
            if(ASSINATURA != assinatura)
                throw new Exception("Assinatura de assembly inválida!");
        }

        #endregion

        #region Função Salvar

        /// <summary>
        /// Salva um período de uma demonstracao financeira
        /// </summary>
        public void Salvar(PeriodoDemonstracaoFinanceira periodoDemonstracaoFinanceira)
        {
            // Null is rejected before any SQL is built. The nested
            // FormularioDemonstracaoFinanceira.Documento must also be non-null, or the first
            // parameter line below throws.
            if (periodoDemonstracaoFinanceira == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                // Inserts one row with all five columns. The document number comes from the nested
                // Documento object, not from a separate argument.
                StringBuilder sql = new StringBuilder();
                sql.Append(" INSERT INTO TFREPERI_DFIN ( ");
                sql.Append(" NUM_SEQ_DOCM, ");
                sql.Append(" NUM_IDT_PERI_DFIN, ");
                sql.Append(" DATA_INIC_PERI_DFIN, ");
                sql.Append(" DATA_FIM_PERI_DFIN, ");
                sql.Append(" NUM_TRIM_DFIN ");
                sql.Append(" ) VALUES ( ");
                sql.Append(" @NumeroSequencialDocumento, ");
                sql.Append(" @NumeroIdentificacaoPeriodo, ");
                sql.Append(" @DataInicioPeriodo, ");
                sql.Append(" @DataFimPeriodo, ");
                sql.Append(" @NumeroTrimestre ");
                sql.Append(" ) ");
                // Creates the command on the shared Database. The AddInParameter calls that follow
                // attach to this command, so they must come after it and before ExecuteNonQuery.
                this.Database.CreateSqlStringCommand(sql.ToString());

                // Read through FormularioDemonstracaoFinanceira.Documento, so a period that is not
                // linked to a form and a document fails here, before anything is sent.
                Database.AddInParameter("@NumeroSequencialDocumento", periodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoPeriodo", periodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo);
                Database.AddInParameter("@DataInicioPeriodo", periodoDemonstracaoFinanceira.DataInicioPeriodo);
                Database.AddInParameter("@DataFimPeriodo", periodoDemonstracaoFinanceira.DataFimPeriodo);
                Database.AddInParameter("@NumeroTrimestre", periodoDemonstracaoFinanceira.NumeroTrimestre);
                
                Database.ExecuteNonQuery();
            }
            catch
            {
                // A bare throw keeps the original stack trace, and the finally block still runs
                // while the exception propagates.
                throw;
            }
            finally
            {
                // Runs after both success and failure, so each call ends by going through the
                // connection-closing path.
                FecharConexao();
            }
        }

        #endregion

        #region Função Excluir

        /// <summary>
        /// Exclui os períodos de uma Demonstração Financeira do banco
        /// </summary>
        public void Excluir(long numeroSequencialDocumento)
        {
            try
            {
                // Deletes every period row of the document in one statement. A document with no
                // periods simply affects zero rows and raises no error.
                StringBuilder sql = new StringBuilder();

                sql.Append(" DELETE FROM TFREPERI_DFIN ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                this.Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        #endregion

        #region Função Excluir Periodo

        /// <summary>
        /// Exclui um periodo de uma Demonstração financeira
        /// </summary>
        public void ExcluirPeriodo(long numeroSequencialDocumento, int numeroIdentificacaoPeriodo)
        {
            try
            {
                StringBuilder sql = new StringBuilder();

                // Both key columns must match, so only the given period of that document is
                // removed. For example, document 10 with period 2 leaves periods 1 and 3 of
                // document 10 in place.
                sql.Append(" DELETE FROM TFREPERI_DFIN ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                sql.Append(" AND NUM_IDT_PERI_DFIN = @NumeroIdentificaoPeriodo ");
                this.Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                // This parameter name must match the placeholder in the SQL above character for
                // character, including its spelling, or the command cannot bind it.
                Database.AddInParameter("@NumeroIdentificaoPeriodo", numeroIdentificacaoPeriodo);
                Database.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        #endregion

        #region Função Atualizar

        /// <summary>
        /// Atualiza um período de uma demonstracao financeira
        /// </summary>
        public void Atualizar(PeriodoDemonstracaoFinanceira periodoDemonstracaoFinanceira, PeriodoDemonstracaoFinanceira periodoDemonstracaoFinanceiraAnterior)
        {
            // Both objects are required: the current one supplies the new values and the previous
            // one supplies the key of the row to change.
            if ((periodoDemonstracaoFinanceira == null) || (periodoDemonstracaoFinanceiraAnterior == null))
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sql = new StringBuilder();

                // Only the start date, end date and quarter are written. The key columns are
                // matched against the previous object and stay as they are, so a different
                // document number or period identifier on the current object is ignored. Example:
                // previous is document 10, period 2, and current carries new dates and quarter 1;
                // row (10, 2) receives those dates and quarter 1.
                sql.Append(" UPDATE TFREPERI_DFIN SET ");
                sql.Append(" DATA_INIC_PERI_DFIN= @DataInicioPeriodo, ");
                sql.Append(" DATA_FIM_PERI_DFIN= @DataFimPeriodo, ");
                sql.Append(" NUM_TRIM_DFIN= @NumeroTrimestre ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumentoAnterior AND ");
                sql.Append(" NUM_IDT_PERI_DFIN = @NumeroIdentificacaoPeriodoAnterior");
                this.Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@DataInicioPeriodo", periodoDemonstracaoFinanceira.DataInicioPeriodo);
                Database.AddInParameter("@DataFimPeriodo", periodoDemonstracaoFinanceira.DataFimPeriodo);
                Database.AddInParameter("@NumeroTrimestre", periodoDemonstracaoFinanceira.NumeroTrimestre);
                Database.AddInParameter("@NumeroSequencialDocumentoAnterior", periodoDemonstracaoFinanceiraAnterior.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoPeriodoAnterior", periodoDemonstracaoFinanceiraAnterior.NumeroIdentificacaoPeriodo);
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
        #endregion

        #region Função RetornarPeriodosDemostracoesFinancerias

        /// <summary>
        /// Seleciona um periodo cadastrado para a Demonstracao financeira
        /// </summary>
        public PeriodoDemonstracaoFinanceira Selecionar(long numeroSequencialDocumento, int numeroIdentificacaoPeriodo)
        {
            // Stays null when no row matches, so callers get null for an unknown document or
            // period.
            PeriodoDemonstracaoFinanceira periodo = null;
            
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT ");
                sql.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.Append(" NUM_IDT_PERI_DFIN NumeroIdentificacaoPeriodo, ");
                sql.Append(" DATA_INIC_PERI_DFIN DataInicioPeriodo, ");
                sql.Append(" DATA_FIM_PERI_DFIN DataFimPeriodo, ");
                sql.Append(" NUM_TRIM_DFIN NumeroTrimestre ");
                sql.Append(" FROM TFREPERI_DFIN");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento AND ");
                sql.Append(" NUM_IDT_PERI_DFIN = @NumeroIdentificacaoPeriodo ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoPeriodo", numeroIdentificacaoPeriodo);

                using (IDataReader dr = Database.ExecuteReader())
                {
                    // Only the first row is read. The WHERE clause uses both key columns.
                    if (dr.Read())
                    {
                        //Criando o objeto de negocio
                        periodo = new PeriodoDemonstracaoFinanceira();
                        // The document number is parsed with Idioma.Cultura and without a DBNull
                        // check. The other columns are parsed with the current culture, and only
                        // when they are not NULL. A NULL column leaves the property at whatever
                        // value the new object already holds.
                        periodo.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = int.Parse(dr["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        if (dr["NumeroIdentificacaoPeriodo"] != DBNull.Value)
                            periodo.NumeroIdentificacaoPeriodo = int.Parse(dr["NumeroIdentificacaoPeriodo"].ToString());
                        if (dr["DataInicioPeriodo"] != DBNull.Value)
                            periodo.DataInicioPeriodo = DateTime.Parse(dr["DataInicioPeriodo"].ToString());
                        if (dr["DataFimPeriodo"] != DBNull.Value)
                            periodo.DataFimPeriodo = DateTime.Parse(dr["DataFimPeriodo"].ToString());
                        if (dr["NumeroTrimestre"] != DBNull.Value)
                            periodo.NumeroTrimestre = int.Parse(dr["NumeroTrimestre"].ToString());
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return periodo;
        }

        #endregion
        
        #region Selecionar

        /// <summary>
        /// Retorna os períodos das Demonstracoes Financeiras
        /// </summary>
        public IList<PeriodoDemonstracaoFinanceira> Listar(long numeroSequencialDocumento)
        {
            // Replaced by an empty list as soon as the reader opens, so a document without periods
            // yields an empty list rather than null.
            IList<PeriodoDemonstracaoFinanceira> periodos = null;

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT ");
                sql.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.Append(" NUM_IDT_PERI_DFIN NumeroIdentificacaoPeriodo, ");
                sql.Append(" DATA_INIC_PERI_DFIN DataInicioPeriodo, ");
                sql.Append(" DATA_FIM_PERI_DFIN DataFimPeriodo, ");
                sql.Append(" NUM_TRIM_DFIN NumeroTrimestre ");
                sql.Append(" FROM TFREPERI_DFIN ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                // Rows come back sorted by period identifier, so the list is in ascending
                // NUM_IDT_PERI_DFIN order.
                sql.Append(" ORDER BY NUM_IDT_PERI_DFIN ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader dr = Database.ExecuteReader())
                {
                    periodos = new List<PeriodoDemonstracaoFinanceira>();

                    while (dr.Read())
                    {
                        //Criando o objeto de negocio
                        PeriodoDemonstracaoFinanceira periodo = new PeriodoDemonstracaoFinanceira();
                        periodo = new PeriodoDemonstracaoFinanceira();
                        // Uses the same column mapping and parsing rules as Selecionar, applied to
                        // each row in turn.
                        periodo.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = int.Parse(dr["NumeroSequencialDocumento"].ToString(),Idioma.Cultura);
                        if (dr["NumeroIdentificacaoPeriodo"] != DBNull.Value)
                            periodo.NumeroIdentificacaoPeriodo = int.Parse(dr["NumeroIdentificacaoPeriodo"].ToString());
                        if (dr["DataInicioPeriodo"] != DBNull.Value)
                            periodo.DataInicioPeriodo = DateTime.Parse(dr["DataInicioPeriodo"].ToString());
                        if (dr["DataFimPeriodo"] != DBNull.Value)
                            periodo.DataFimPeriodo = DateTime.Parse(dr["DataFimPeriodo"].ToString());
                        if (dr["NumeroTrimestre"] != DBNull.Value)
                            periodo.NumeroTrimestre = int.Parse(dr["NumeroTrimestre"].ToString());
                    
                        // Each row becomes its own object, and the list keeps them in query order.
                        periodos.Add(periodo);
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return periodos;
        }

        #endregion
        /// <summary>
        /// Monta SQL que retorna o total de registros 
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <returns></returns>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            // Overwritten by the count on success. Failures are rethrown, so callers see an
            // exception, not this -1.
            long quantidade = -1;
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT COUNT(*) ");
                sql.Append(" FROM TFREPERI_DFIN ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                // The COUNT(*) scalar is turned into text and parsed as long. A document with no
                // periods gives 0.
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

        #region Dispose

        /// <summary>
        /// Closes the connection only on an explicit dispose (disposing true) and while the flag is
        /// unset. base.Dispose sits in finally, so the base class still releases its part even if
        /// closing throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!_isDisposed)
                {
                    if (disposing)
                    {
                        //libere aqui seus recursos gerenciados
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

        #region FecharConexao

        /// <summary>
        /// Fecha a conexão com o banco
        /// </summary>
        private void FecharConexao()
        {
            // Both checks guard Close: nothing happens when no connection is held or it is already
            // closed. Repeated calls from the methods' finally blocks therefore do nothing extra.
            if (_conexao != null)
                if (_conexao.State != ConnectionState.Closed)
                    _conexao.Close();

        }

        #endregion
    }
}
