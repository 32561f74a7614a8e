/*
 * Maintains TFREPERI_FRML_SCRD, the periods of a document, where each row holds a start date, an
 * end date and a period number (NUM_IDT_PERI) under a document number (NUM_SEQ_DOCM). Single-row
 * operations identify a period by that pair, reading the document number through the entity's
 * FormularioSecuritizadora.Documento path. The Int64 overload of Excluir and Listar act on all
 * periods of one document. Each method creates a command on the shared Database object, binds
 * named parameters, executes it and closes the connection in a finally block. Reads map aliased
 * columns into PeriodoSecuritizadora objects and skip NULL columns.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Dados
{
    public class PeriodoSecuritizadoraDados : DadosBase
    {
        #region Constantes
        /// <summary>
        /// The constructor throws unless its assinatura argument equals this value exactly.
        /// </summary>
        private const string ASSINATURA = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";
        #endregion
	
        #region Atributos
        /// <summary>
        /// FecharConexao closes this connection only when it is set and open; while it is null,
        /// FecharConexao has no effect.
        /// </summary>
        private IDbConnection _conexao = null;

        /// <summary>
        /// Dispose tests this flag before closing the connection.
        /// </summary>
        private bool _isDisposed = false;
        #endregion

        #region Construtores
        /// <summary>
        /// The base constructor gets the database and signature before this body performs the
        /// signature check.
        /// </summary>
        public PeriodoSecuritizadoraDados(Database database, string assinatura) : base(database, assinatura)
        {
            this.Database = database;

            if (PeriodoSecuritizadoraDados.ASSINATURA != assinatura) { throw new Exception("Assinatura de assembly inválida!"); }
        }
        #endregion

        #region Metodos Publicos
        /// <summary>
        /// Inserts one period using the period number supplied by the caller, so nothing is read
        /// back. Only the entity itself is null-checked, so FormularioSecuritizadora and its
        /// Documento must also be non-null.
        /// </summary>
        public void Salvar(PeriodoSecuritizadora periodoSecuritizadora)
        {
            if (periodoSecuritizadora == null) { throw new Exception("Parâmetro não pode ser nulo!"); }

            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" INSERT INTO TFREPERI_FRML_SCRD ( ");
                sql.Append(" DATA_INIC_PERI, ");
                sql.Append(" DATA_FIM_PERI, ");
                sql.Append(" NUM_IDT_PERI, ");
                sql.Append(" NUM_SEQ_DOCM ");
                sql.Append(" ) VALUES ( ");
                sql.Append(" @DataInicio, ");
                sql.Append(" @DataFim, ");
                sql.Append(" @NumeroIdentificacaoPeriodo, ");
                sql.Append(" @NumeroSequencialDocumento ");
                sql.Append(" ) ");

                // The command must be created on Database before the parameters below are added to
                // it.
                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", periodoSecuritizadora.FormularioSecuritizadora.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@DataInicio", periodoSecuritizadora.DataInicio);
                // The entity's DataTermino fills DATA_FIM_PERI through @DataFim; Atualizar binds
                // it the same way, and the reads map the DataFim alias back into DataTermino.
                Database.AddInParameter("@DataFim", periodoSecuritizadora.DataTermino);
                Database.AddInParameter("@NumeroIdentificacaoPeriodo", periodoSecuritizadora.NumeroIdentificacaoPeriodo);

                Database.ExecuteNonQuery();
            }
            catch
            {
                // The bare throw passes the original exception on unchanged, and the finally block
                // closes the connection either way.
                throw;
            }
            finally
            {
                this.FecharConexao();
            }
        }

        /// <summary>
        /// Deletes the single period that matches both the document number and the period number; a
        /// pair with no match deletes nothing and raises no error.
        /// </summary>
        public void Excluir(PeriodoSecuritizadora periodoSecuritizadora)
        {
            if (periodoSecuritizadora == null) { throw new Exception("Parâmetro não pode ser nulo!"); }

            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" DELETE FROM TFREPERI_FRML_SCRD ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento AND NUM_IDT_PERI = @NumeroIdentificacaoPeriodo");

                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", periodoSecuritizadora.FormularioSecuritizadora.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoPeriodo", periodoSecuritizadora.NumeroIdentificacaoPeriodo);

                Database.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }
        }

        /// <summary>
        /// Removes every period of a document in one statement; a document with no periods deletes
        /// nothing and raises no error.
        /// </summary>
        public void Excluir(Int64 numeroSequencialDocto)
        {
            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" DELETE FROM TFREPERI_FRML_SCRD ");
                sql.Append("  WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocto);

                Database.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }
        }

        /// <summary>
        /// Changes only the two dates; the document and period numbers select the row and stay
        /// unchanged.
        /// </summary>
        public void Atualizar(PeriodoSecuritizadora periodoSecuritizadora)
        {
            if (periodoSecuritizadora == null) { throw new Exception("Parâmetro não pode ser nulo!"); }

            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" UPDATE TFREPERI_FRML_SCRD SET ");
                sql.Append(" DATA_INIC_PERI = @DataInicio, ");
                sql.Append(" DATA_FIM_PERI = @DataFim ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento and NUM_IDT_PERI = @NumeroIdentificacaoPeriodo");

                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@DataInicio", periodoSecuritizadora.DataInicio);
                Database.AddInParameter("@DataFim", periodoSecuritizadora.DataTermino);
                Database.AddInParameter("@NumeroSequencialDocumento", periodoSecuritizadora.FormularioSecuritizadora.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoPeriodo", periodoSecuritizadora.NumeroIdentificacaoPeriodo);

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

        /// <summary>
        /// Método que lista os períodos de acordo com o número sequencial do documento
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        /// <returns>Lista de PeriodoSecuritizadora</returns>
        public List<PeriodoSecuritizadora> Listar(Int64 numeroSequencialDocumento)
        {
            // The list is created only when the first row is read, so a document without periods
            // yields null rather than an empty list.
            List<PeriodoSecuritizadora> listaPeriodoSecuritizadora = null;
            PeriodoSecuritizadora periodoSecuritizadora = null;

            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" SELECT ");
                sql.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.Append(" DATA_INIC_PERI DataInicio, ");
                sql.Append(" DATA_FIM_PERI DataFim, ");
                sql.Append(" NUM_IDT_PERI NumeroIdentificacaoPeriodo ");
                sql.Append(" FROM TFREPERI_FRML_SCRD ");
                // There is no ORDER BY, so rows come back in whatever order the database produces,
                // and the list order is not defined by this query.
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                // The using block disposes the reader before FecharConexao runs in the finally
                // block.
                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        if (listaPeriodoSecuritizadora == null)
                        {
                            listaPeriodoSecuritizadora = new List<PeriodoSecuritizadora>();
                        }

                        periodoSecuritizadora = new PeriodoSecuritizadora();

                        // The document number is written through
                        // FormularioSecuritizadora.Documento, the same path Salvar and Excluir
                        // read it from.
                        periodoSecuritizadora.FormularioSecuritizadora.Documento.NumeroSequencialDocumento = Int32.Parse(dataReader["NumeroSequencialDocumento"].ToString());

                        // Each optional column is copied only when it is not NULL. A NULL leaves
                        // the entity's starting value; for example, a row with a NULL
                        // DATA_FIM_PERI leaves DataTermino untouched.
                        if (dataReader["NumeroIdentificacaoPeriodo"] != System.DBNull.Value)
                        {
                            periodoSecuritizadora.NumeroIdentificacaoPeriodo = Int32.Parse(dataReader["NumeroIdentificacaoPeriodo"].ToString());
                        }

                        if (dataReader["DataInicio"] != System.DBNull.Value)
                        {
                            // Convert.ToDateTime turns the boxed value returned by the reader into
                            // a DateTime.
                            periodoSecuritizadora.DataInicio = Convert.ToDateTime(dataReader["DataInicio"]);
                        }

                        if (dataReader["DataFim"] != System.DBNull.Value)
                        {
                            periodoSecuritizadora.DataTermino = Convert.ToDateTime(dataReader["DataFim"]);
                        }

                        // Every row read is added, including rows whose optional columns were all
                        // NULL.
                        listaPeriodoSecuritizadora.Add(periodoSecuritizadora);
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

            return listaPeriodoSecuritizadora;
        }

        /// <summary>
        /// Returns the period that matches both the document number and the period number, or null
        /// when there is none; only the first row read is mapped.
        /// </summary>
        public PeriodoSecuritizadora Selecionar(Int64 numeroSequencialDocumento, Int32 numeroIdentificacaoPeriodo)
        {
            PeriodoSecuritizadora periodoSecuritizadora = null;

            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" SELECT ");
                sql.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.Append(" DATA_INIC_PERI DataInicio, ");
                sql.Append(" DATA_FIM_PERI DataFim, ");
                sql.Append(" NUM_IDT_PERI NumeroIdentificacaoPeriodo ");
                sql.Append(" FROM TFREPERI_FRML_SCRD ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento and NUM_IDT_PERI = @NumeroIdentificacaoPeriodo");

                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoPeriodo", numeroIdentificacaoPeriodo);

                // The using block disposes the reader before the connection is closed in the
                // finally block.
                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    if (dataReader.Read())
                    {
                        periodoSecuritizadora = new PeriodoSecuritizadora();

                        periodoSecuritizadora.FormularioSecuritizadora.Documento.NumeroSequencialDocumento = Int32.Parse(dataReader["NumeroSequencialDocumento"].ToString());

                        if (dataReader["NumeroIdentificacaoPeriodo"] != System.DBNull.Value)
                        {
                            periodoSecuritizadora.NumeroIdentificacaoPeriodo = Int32.Parse(dataReader["NumeroIdentificacaoPeriodo"].ToString());
                        }

                        if (dataReader["DataInicio"] != System.DBNull.Value)
                        {
                            periodoSecuritizadora.DataInicio = Convert.ToDateTime(dataReader["DataInicio"]);
                        }

                        if (dataReader["DataFim"] != System.DBNull.Value)
                        {
                            periodoSecuritizadora.DataTermino = Convert.ToDateTime(dataReader["DataFim"]);
                        }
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

            return periodoSecuritizadora;
        }
        #endregion

        #region Finalização

        /// <summary>
        /// With disposing true and the flag false, closes the connection. base.Dispose in finally
        /// runs even if closing throws, and that exception still reaches the caller.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!this._isDisposed)
                {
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
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Closes _conexao only when it exists and is not already Closed, so calling this again
        /// after a close has no further effect.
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
