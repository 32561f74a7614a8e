/*
 * Reads and writes rows of table TFREFRML_DFIN, keyed by NUM_SEQ_DOCM, for
 * FormularioDemonstracaoFinanceira objects. Each public method follows the same steps: it builds a
 * SQL string, passes it to the shared Database object with CreateSqlStringCommand, attaches named
 * parameters, executes it, and calls FecharConexao in a finally block so the connection check runs
 * whether the call succeeded or threw. Reads map the aliased columns back onto the entity and its
 * nested Documento and CompanhiaAberta objects, and skip NULL columns. The constructor refuses to
 * build an instance unless the caller passes the expected signature string, and Dispose goes
 * through the same close helper before base cleanup.
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Camada de dados para consultas e atualizações relacionadas à entidade FormularioDemonstracaoFinanceira.
    /// </summary>
    public class FormularioDemonstracaoFinanceiraDados : DadosBase
    {
        /// <summary>
        /// Fixed value that the constructor compares with the signature passed in, using C#
        /// ordinal, case-sensitive string equality; any other string, including one that differs
        /// only in letter case, makes construction fail.
        /// </summary>
        private const string ASSINATURA = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";
        /// <summary>
        /// Connection inspected by FecharConexao; while it is null, the close helper does nothing.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Guard read by Dispose; while it is false, a disposing call closes the connection.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// Construtor para inicialização com a base de dados e a assinatura do assembly.
        /// </summary>
        /// <param name="database">Componente de acesso a dados.</param>
        /// <param name="assinatura">Assinatura do assebly que está chamando esta classe.</param>
        public FormularioDemonstracaoFinanceiraDados(Database database, string assinatura)
            : base(database, assinatura)
        {

            // The base constructor has already received the same database and signature before
            // this assignment and the check below, so a wrong signature is rejected only after
            // base initialization has run.
            Database = database;

            //verificação da assinatura
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }


        /// <summary>
        ///Método que irá fazer a inclusão de um relatório de revisão especial da instituição no banco de dados.
        /// </summary>
        /// <param name="formularioDemonstracaoFinanceira">Objeto que contém os dados da demonstração</param>
        public void Salvar(FormularioDemonstracaoFinanceira formularioDemonstracaoFinanceira)
        {
            // A null argument is rejected before the try block, so no command is created, nothing
            // is sent to the database, and the finally with FecharConexao is not reached.
            if (formularioDemonstracaoFinanceira == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }
            try
            {
                StringBuilder sql = new StringBuilder();

                // The column order in the INSERT list must match the VALUES list below; the values
                // are bound as named parameters rather than concatenated into the SQL text.
                sql.Append(" INSERT INTO TFREFRML_DFIN ( ");
                sql.Append(" NUM_SEQ_DOCM, ");
                sql.Append(" COD_TIPO_EMP, ");
                sql.Append(" COD_TIPO_DMON, ");
                sql.Append(" COD_TIPO_RELA_REVI_ESPC, ");
                sql.Append(" COD_TIPO_CRIT_ELAB ");
                sql.Append(" ) VALUES ( ");
                sql.Append(" @NumeroSequencialDocumento, ");
                sql.Append(" @CodigoTipoEmpresa, ");
                sql.Append(" @CodigoTipoDemonstrativo, ");
                sql.Append(" @CodigoTipoRelatorioRevisaoEspecial, ");
                sql.Append(" @CodigoTipoCriterioElaboracao ");
                sql.Append(" ) ");


                // The command must exist before parameters are added, and each parameter name must
                // match a placeholder in the SQL text.
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", formularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento);
                // The company type comes from the nested Documento.CompanhiaAberta object; if
                // Documento or CompanhiaAberta is null, a NullReferenceException is raised here,
                // rethrown by the catch, and the finally still runs.
                Database.AddInParameter("@CodigoTipoEmpresa", formularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa);
                Database.AddInParameter("@CodigoTipoDemonstrativo", formularioDemonstracaoFinanceira.CodigoTipoDemonstrativo);
                Database.AddInParameter("@CodigoTipoRelatorioRevisaoEspecial", formularioDemonstracaoFinanceira.CodigoTipoRelatorioRevisaoEspecial);
                Database.AddInParameter("@CodigoTipoCriterioElaboracao", formularioDemonstracaoFinanceira.CodigoTipoCriterioElaboracao);

                
                Database.ExecuteNonQuery();
            }
            catch
            {
                // A bare throw rethrows the original exception with its stack trace intact; the
                // block adds no handling of its own.
                throw;
            }
            finally
            {
                // Runs on both success and failure, so the close check happens after every
                // attempt.
                FecharConexao();
            }
        }

        /// <summary>
        /// Método para exclusão de um relatório de revisão especial da instituição.
        /// </summary>
        /// <param name="formularioDemonstracaoFinanceira">Objeto que contém os dados da demonstração</param>
        public void Excluir(FormularioDemonstracaoFinanceira formularioDemonstracaoFinanceira)
        {
            if (formularioDemonstracaoFinanceira == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }
            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" DELETE FROM TFREFRML_DFIN "); 
                // Deletes every row whose NUM_SEQ_DOCM equals the document number; if no row
                // matches, the statement affects zero rows and this method raises no error.
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento "); 


                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", formularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento);                
                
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

        /// <summary>
        /// Método que faz a atualização do relatório cadastrado
        /// </summary>
        /// <param name="formularioDemonstracaoFinanceira">Objeto que contém os dados da demonstração</param>
        /// <param name="formularioDemonstracaoFinanceiraAnterior">Objeto que contém os dados da demonstração financeira que será atualizada</param>
        public void Atualizar(FormularioDemonstracaoFinanceira formularioDemonstracaoFinanceira, FormularioDemonstracaoFinanceira formularioDemonstracaoFinanceiraAnterior)
        {
            // Both arguments are required because the new values come from the first object, while
            // the row to change is located by the second.
            if (formularioDemonstracaoFinanceira == null || formularioDemonstracaoFinanceiraAnterior == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }
            try
            {
                System.Text.StringBuilder sql = new System.Text.StringBuilder();

                sql.Append(" UPDATE TFREFRML_DFIN SET ");
                sql.Append(" COD_TIPO_EMP = @CodigoTipoEmpresa, ");
                sql.Append(" COD_TIPO_DMON = @CodigoTipoDemonstrativo, ");
                sql.Append(" COD_TIPO_RELA_REVI_ESPC= @CodigoTipoRelatorioRevisaoEspecial, ");
                sql.Append(" COD_TIPO_CRIT_ELAB= @CodigoTipoCriterioElaboracao ");
                // NUM_SEQ_DOCM is not in the SET list, so the key stays unchanged and the document
                // number of the first argument is never read; for example, a new object numbered
                // 20 with a previous one numbered 10 updates the row with key 10, and its key
                // stays 10.
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumentoAnterior ");


                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@CodigoTipoEmpresa", formularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa);
                Database.AddInParameter("@CodigoTipoDemonstrativo", formularioDemonstracaoFinanceira.CodigoTipoDemonstrativo);
                Database.AddInParameter("@CodigoTipoRelatorioRevisaoEspecial", formularioDemonstracaoFinanceira.CodigoTipoRelatorioRevisaoEspecial);
                Database.AddInParameter("@CodigoTipoCriterioElaboracao", formularioDemonstracaoFinanceira.CodigoTipoCriterioElaboracao);
                Database.AddInParameter("@NumeroSequencialDocumentoAnterior", formularioDemonstracaoFinanceiraAnterior.Documento.NumeroSequencialDocumento);
                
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
        /// Pesquisar demostrativo pelo numero sequencial do documento
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero sequencial do documento</param>
        public FormularioDemonstracaoFinanceira Selecionar(long numeroSequencialDocumento)
        {
            // Stays null when no row matches, which lets callers tell that the document has no
            // record.
            FormularioDemonstracaoFinanceira retorno = null;
            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" SELECT ");
                sql.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.Append(" COD_TIPO_EMP CodigoTipoEmpresa, ");
                sql.Append(" COD_TIPO_DMON CodigoTipoDemonstrativo, ");
                sql.Append(" COD_TIPO_RELA_REVI_ESPC CodigoTipoRelatorioRevisaoEspecial, ");
                sql.Append(" COD_TIPO_CRIT_ELAB CodigoTipoCriterioElaboracao ");
                sql.Append(" FROM TFREFRML_DFIN");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);


                // The using block disposes the reader before FecharConexao runs in the finally.
                using (IDataReader dr = Database.ExecuteReader())
                {
                    // Only the first row is read; any further rows with the same key are ignored.
                    if (dr.Read())
                    {
                        retorno = new FormularioDemonstracaoFinanceira();

                        // The key is parsed from its string form as a 32-bit integer, so a stored
                        // value above 2147483647, such as 3000000000, throws OverflowException
                        // even though the method parameter is a long.
                        retorno.Documento.NumeroSequencialDocumento = Int32.Parse(dr["NumeroSequencialDocumento"].ToString());
                        
                        // NULL columns are skipped, which leaves whatever default the
                        // FormularioDemonstracaoFinanceira constructor gives those properties.
                        if (dr["CodigoTipoEmpresa"] != DBNull.Value)
                        {
                            retorno.Documento.CompanhiaAberta.TipoEmpresa = Int32.Parse(dr["CodigoTipoEmpresa"].ToString());
                        }

                        if (dr["CodigoTipoDemonstrativo"] != DBNull.Value)
                        {
                            retorno.CodigoTipoDemonstrativo = Int32.Parse(dr["CodigoTipoDemonstrativo"].ToString());
                        }

                        if (dr["CodigoTipoRelatorioRevisaoEspecial"] != DBNull.Value)
                        {
                            retorno.CodigoTipoRelatorioRevisaoEspecial = Int32.Parse(dr["CodigoTipoRelatorioRevisaoEspecial"].ToString());
                        }

                        if (dr["CodigoTipoCriterioElaboracao"] != DBNull.Value)
                        {
                            // Unlike the other codes, this one is parsed as a 64-bit integer.
                            retorno.CodigoTipoCriterioElaboracao = Int64.Parse(dr["CodigoTipoCriterioElaboracao"].ToString());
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
                FecharConexao();
            }
            return retorno;
        }


        /// <summary>
        ///Pesquisa de formulário de demonstração financeira
        /// </summary>
        public IList<FormularioDemonstracaoFinanceira> Listar()
       {
            // Stays null only when an exception is thrown, and in that case it is never returned
            // because the exception propagates.
            IList<FormularioDemonstracaoFinanceira> retorno = null;
            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" SELECT ");
                sql.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.Append(" COD_TIPO_EMP CodigoTipoEmpresa, ");
                sql.Append(" COD_TIPO_DMON CodigoTipoDemonstrativo, ");
                sql.Append(" COD_TIPO_RELA_REVI_ESPC CodigoTipoRelatorioRevisaoEspecial, ");
                sql.Append(" COD_TIPO_CRIT_ELAB CodigoTipoCriterioElaboracao ");
                sql.Append(" FROM TFREFRML_DFIN");

                
                
                Database.CreateSqlStringCommand(sql.ToString());

                using (IDataReader dr = Database.ExecuteReader())
                {
                    // Created once the reader is open, so a table with no rows yields an empty
                    // list rather than null.
                    retorno = new List<FormularioDemonstracaoFinanceira>();
                    
                    while (dr.Read())
                    {

                        FormularioDemonstracaoFinanceira formularioDemonstracaoFinanceira = new FormularioDemonstracaoFinanceira();

                        formularioDemonstracaoFinanceira = new FormularioDemonstracaoFinanceira();

                        // Only this parse passes Idioma.Cultura as the format provider; the other
                        // parses use the current culture.
                        formularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = Int32.Parse(dr["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);

                        if (dr["CodigoTipoEmpresa"] != DBNull.Value)
                        {
                            formularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa = Int32.Parse(dr["CodigoTipoEmpresa"].ToString());
                        }

                        if (dr["CodigoTipoDemonstrativo"] != DBNull.Value)
                        {
                            formularioDemonstracaoFinanceira.CodigoTipoDemonstrativo = Int32.Parse(dr["CodigoTipoDemonstrativo"].ToString());
                        }

                        if (dr["CodigoTipoRelatorioRevisaoEspecial"] != DBNull.Value)
                        {
                            formularioDemonstracaoFinanceira.CodigoTipoRelatorioRevisaoEspecial = Int32.Parse(dr["CodigoTipoRelatorioRevisaoEspecial"].ToString());
                        }

                        if (dr["CodigoTipoCriterioElaboracao"] != DBNull.Value)
                        {
                            formularioDemonstracaoFinanceira.CodigoTipoCriterioElaboracao = Int64.Parse(dr["CodigoTipoCriterioElaboracao"].ToString());
                        }
                        // Rows are added in the order the reader returns them; the query has no
                        // ORDER BY, so that order is whatever the database supplies.
                        retorno.Add(formularioDemonstracaoFinanceira);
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
            return retorno;
       }

       /// <summary>
        /// Método que retorna a quantidade de registro existente no banco de dados.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero sequencial do documento</param>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            // Overwritten on every path that returns normally, since a failed query throws instead
            // of reaching the return.
            long quantidade = -1;
            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" SELECT COUNT(*) ");
                sql.Append(" FROM TFREFRML_DFIN ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                

                // COUNT(*) always yields one row, so the result is 0 when the document is absent
                // and 1 or more otherwise; the scalar is converted to long through its string
                // form.
                quantidade = Int64.Parse(Database.ExecuteScalar().ToString());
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
        /// Método Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The connection is closed only when _isDisposed is false and disposing is true; a
                // call with disposing false skips the close.
                if (!_isDisposed)
                {
                    //libera recursos utilizados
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
                // Placed in finally so base cleanup still runs if closing the connection throws.
                base.Dispose(disposing);
            }
        }



        /// <summary>
        /// Método para fechar conexão com o banco de dados
        /// </summary>
        private void FecharConexao()
        {
            // Only a non-null connection that is not already Closed gets closed, so repeated calls
            // are harmless; this matters because every public method and Dispose call this helper.
            if (_conexao != null)
            {
                if (_conexao.State != ConnectionState.Closed)
                {
                    _conexao.Close();
                }
            }
        }
    }
}
