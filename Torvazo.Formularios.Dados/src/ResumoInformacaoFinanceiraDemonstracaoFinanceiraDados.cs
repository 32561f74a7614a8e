/*
 * Stores, deletes and reads rows of TFRERESU_INFO_FINA_DFIN. Each row pairs a document number, a
 * period id and a plan-of-accounts summary id with a value. Every public method builds its SQL
 * text, creates the command on the shared Database, adds named parameters, executes, and calls
 * FecharConexao in a finally block. Salvar and Excluir take the same three-part key from the
 * entity graph. Listar returns the raw key columns, while ListarResumo joins descriptive tables
 * and packs the description and formula into one string. The constructor refuses any caller whose
 * signature differs from the class constant.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Classe que acessa o banco para inserir e excluir informações
    /// da tabela TFRERESU_INFO_FINA_DFIN do documento "Demonstração Financeira".
    /// </summary>
    public class ResumoInformacaoFinanceiraDemonstracaoFinanceiraDados : DadosBase
    {
        #region Construtor

        /// <summary>
        /// Construtor.
        /// </summary>
        /// <param name="database">Conexões com o banco.</param>
        /// <param name="assinatura">Assinatura.</param>
        public ResumoInformacaoFinanceiraDemonstracaoFinanceiraDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // The base constructor has already run when this check throws, but the caller never
            // receives the instance.
            if (ASSINATURA != assinatura) throw new Exception("Assinatura de assembly inválida!");
        }
        #endregion

        #region Constantes

        /// <summary>
        /// Callers must pass exactly this string, compared case-sensitively, or construction fails.
        /// </summary>
        private const string ASSINATURA = "C9C89F8B-13DE-4aa3-A830-18601666115D";

        #endregion

        #region Variáveis

        /// <summary>
        /// FecharConexao closes this connection only when it is set and its state is not Closed.
        /// </summary>
        private System.Data.IDbConnection _conexao = null;

        #endregion

        #region Variáveis Auxiliares

        /// <summary>
        /// Dispose tests this flag before closing the connection.
        /// </summary>
        private bool _isDisposed = false;

        #endregion

        #region Métodos

        /// <summary>
        /// Salva as informações do resumo de uma determinada demonstração financeira de uma empresa.
        /// </summary>
        /// <param name="resumoInformacaoFinanceira">Resumo de uma determinada demonstração
        /// financeira de uma empresa.</param>
        public void Salvar(ResumoInformacaoFinanceiraDemonstracaoFinanceira resumoInformacaoFinanceira)
        {
            // The null check sits outside the try, so this exception is thrown without
            // FecharConexao running.
            if (resumoInformacaoFinanceira == null) throw new Exception("Parâmetro não pode ser nulo!");
            try
            {
                StringBuilder instrucoes = new StringBuilder();

                // The column list and the VALUES list must stay in the same order, and the
                // parameter names must match the AddInParameter calls below.
                instrucoes.Append("INSERT INTO TFRERESU_INFO_FINA_DFIN (");
                instrucoes.Append("NUM_SEQ_DOCM, NUM_IDT_PERI_DFIN, NUM_IDT_RESU_PCON, VAL_RESU");
                instrucoes.Append(") VALUES (");
                instrucoes.Append("@NumeroSequencialDocumento, @NumeroIdentificacaoPeriodo, @NumeroIdentificacaoResumoPlanoConta, @ValorResumo");
                instrucoes.Append(")");

                // AddInParameter and ExecuteNonQuery take no command argument, so they depend on
                // this call having run first on the same Database.
                Database.CreateSqlStringCommand(instrucoes.ToString());
                // The document number is reached through period, form and document, so a null link
                // throws inside the try; the exception propagates after FecharConexao runs.
                Database.AddInParameter("@NumeroSequencialDocumento", resumoInformacaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoPeriodo", resumoInformacaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo);
                Database.AddInParameter("@NumeroIdentificacaoResumoPlanoConta", resumoInformacaoFinanceira.ResumoPlanoConta.NumeroIdentificacaoResumoPlanoConta);
                Database.AddInParameter("@ValorResumo", resumoInformacaoFinanceira.ValorResumo);
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace kept.
                throw;
            }
            finally
            {
                // This runs after success and after any exception, so each call ends by closing.
                FecharConexao();
            }
        }

        /// <summary>
        /// Exclui as informações do resumo de uma determinada demonstração financeira de uma empresa.
        /// </summary>
        /// <param name="resumoInformacaoFinanceira">Resumo de uma determinada demonstração
        /// financeira de uma empresa.</param>
        public void Excluir(ResumoInformacaoFinanceiraDemonstracaoFinanceira resumoInformacaoFinanceira)
        {
            if (resumoInformacaoFinanceira == null) throw new Exception("Parâmetro não pode ser nulo!");
            try
            {
                StringBuilder instrucoes = new StringBuilder();

                // The WHERE clause uses the same three columns that Salvar inserts, so passing the
                // entity that was saved removes its row, along with any other row sharing that
                // key.
                instrucoes.Append("DELETE TFRERESU_INFO_FINA_DFIN ");
                instrucoes.Append("WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                instrucoes.Append("AND NUM_IDT_PERI_DFIN = @NumeroIdentificacaoPeriodo ");
                instrucoes.Append("AND NUM_IDT_RESU_PCON = @NumeroIdentificacaoResumoPlanoConta ");

                Database.CreateSqlStringCommand(instrucoes.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", resumoInformacaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoPeriodo", resumoInformacaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo);
                Database.AddInParameter("@NumeroIdentificacaoResumoPlanoConta", resumoInformacaoFinanceira.ResumoPlanoConta.NumeroIdentificacaoResumoPlanoConta);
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
        /// Método responsável por listar o resumo de uma demonstração financeira, incluindo apenas 
        /// os valores necessários para construção da HashTable que alimenta o DataSet.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento.</param>
        /// <returns>Resumo de uma determinada demonstração financeira.</returns>
        /// <remarks>Difnx05</remarks>
        public IList<ResumoInformacaoFinanceiraDemonstracaoFinanceira> ListarResumo(long numeroSequencialDocumento)
        {
            // The list is created before the query, so a document with no rows yields an empty
            // list rather than null.
            IList<ResumoInformacaoFinanceiraDemonstracaoFinanceira> resumos = new List<ResumoInformacaoFinanceiraDemonstracaoFinanceira>();
            try
            {
                #region Query

                StringBuilder instrucoes = new StringBuilder();

                // The aliases here are the names the reader loop uses, so renaming one requires
                // changing both places.
                instrucoes.Append("SELECT ");
                    instrucoes.Append("C.DESC_RESU_DFIN DescricaoResumo, ");
                    instrucoes.Append("B.COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira, ");
                    instrucoes.Append("D.DATA_FIM_PERI_DFIN DataFimPeriodo, ");
                    instrucoes.Append("A.VAL_RESU ValorResumo, ");
                    instrucoes.Append("B.TXT_FOML_RESU_PCON TextoFormulaResumo ");

                instrucoes.Append("FROM TFRERESU_INFO_FINA_DFIN A ");
                    instrucoes.Append("INNER JOIN TFRERESU_PCON B ");
                        instrucoes.Append("ON A.NUM_IDT_RESU_PCON = B.NUM_IDT_RESU_PCON ");

                    // C is joined on the summary id alone. The COD_IDIO filter in the WHERE clause
                    // keeps only its rows with that code, and each A row appears once per matching
                    // C row.
                    instrucoes.Append("INNER JOIN TFREDET_RESU_DFIN C ");
                        instrucoes.Append("ON A.NUM_IDT_RESU_PCON = C.NUM_IDT_RESU_PCON ");

                    // D is matched on both period id and document number, so a period id only
                    // joins to periods of the same document.
                    instrucoes.Append("INNER JOIN TFREPERI_DFIN D ");
                        instrucoes.Append("ON A.NUM_IDT_PERI_DFIN = D.NUM_IDT_PERI_DFIN ");
                        instrucoes.Append("AND A.NUM_SEQ_DOCM = D.NUM_SEQ_DOCM ");

                instrucoes.Append("WHERE A.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                    instrucoes.Append("AND C.COD_IDIO = 1 ");

                // Rows come grouped by financial information type and, within a type, in period id
                // order. For example, type rows A/1, A/2, B/1 arrive in that order.
                instrucoes.Append("ORDER BY B.COD_TIPO_INFO_FINA, A.NUM_IDT_PERI_DFIN ");
                
                #endregion

                Database.CreateSqlStringCommand(instrucoes.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                // The using block disposes the reader before the finally block calls
                // FecharConexao.
                using (IDataReader dr = Database.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // The nested ResumoPlanoConta.VersaoPlanoConta and
                        // PeriodoDemonstracaoFinanceira are dereferenced right after construction.
                        // Only the fields assigned below are filled, and the ids keep their
                        // defaults.
                        ResumoInformacaoFinanceiraDemonstracaoFinanceira resumo = new ResumoInformacaoFinanceiraDemonstracaoFinanceira();

                        resumo.ResumoPlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = dr["CodigoTipoInformacaoFinanceira"].ToString();
                        // Values go through ToString and are parsed with Idioma.Cultura, so the
                        // text form must match that culture. A DBNull turns into an empty string,
                        // which Convert.ToDateTime rejects with a FormatException.
                        resumo.PeriodoDemonstracaoFinanceira.DataFimPeriodo = Convert.ToDateTime(dr["DataFimPeriodo"].ToString(), Idioma.Cultura);
                        resumo.ValorResumo = Convert.ToDecimal(dr["ValorResumo"].ToString(), Idioma.Cultura);
                        // Description and formula share one field joined by "|". For example,
                        // description "Ativo" and formula "1+2" become "Ativo|1+2".
                        resumo.ResumoPlanoConta.TextoFormulaResumo = dr["DescricaoResumo"].ToString() + "|" + dr["TextoFormulaResumo"].ToString();
                        resumos.Add(resumo);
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

            return (resumos);
        }

        /// <summary>
        /// Lista as informações do resumo de uma determinada demonstração financeira de uma empresa.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento.</param>
        /// <returns>Resumo de uma determinada demonstração financeira de uma empresa.</returns>
        /// <remarks>Difnx05</remarks>
        public List<ResumoInformacaoFinanceiraDemonstracaoFinanceira> Listar(long numeroSequencialDocumento)
        {
            // The list is assigned only inside the using block; if the query fails, the method
            // leaves through the rethrow and never returns it.
            List<ResumoInformacaoFinanceiraDemonstracaoFinanceira> resumos;
            try
            {
                StringBuilder instrucoes = new StringBuilder();

                // Each fragment starts with a space, so the appended pieces never run together
                // into one token.
                instrucoes.Append(" SELECT");
                instrucoes.Append(" NUM_SEQ_DOCM AS NumeroSequencialDocumento,");
                instrucoes.Append(" NUM_IDT_PERI_DFIN AS NumeroIdentificacaoPeriodo,");
                instrucoes.Append(" NUM_IDT_RESU_PCON AS NumeroIdentificacaoResumoPlanoConta,");
                instrucoes.Append(" VAL_RESU AS ValorResumo");
                instrucoes.Append(" FROM TFRERESU_INFO_FINA_DFIN");
                instrucoes.Append(" WHERE");
                instrucoes.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                // ORDER BY refers to the select aliases, giving rows by period and then by summary
                // id.
                instrucoes.Append(" ORDER BY NumeroIdentificacaoPeriodo, NumeroIdentificacaoResumoPlanoConta");

                Database.CreateSqlStringCommand(instrucoes.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader dr = Database.ExecuteReader())
                {
                    resumos = new List<ResumoInformacaoFinanceiraDemonstracaoFinanceira>();
                    while (dr.Read())
                    {
                        ResumoInformacaoFinanceiraDemonstracaoFinanceira resumo = new ResumoInformacaoFinanceiraDemonstracaoFinanceira();

                        // The key columns are read back as numbers so that the entity can later be
                        // passed to Excluir or Salvar with the same key.
                        resumo.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = Convert.ToInt64(dr["NumeroSequencialDocumento"].ToString());
                        resumo.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = Convert.ToInt32(dr["NumeroIdentificacaoPeriodo"].ToString());
                        resumo.ResumoPlanoConta.NumeroIdentificacaoResumoPlanoConta = Convert.ToInt32(dr["NumeroIdentificacaoResumoPlanoConta"].ToString());
                        // This parse uses the current thread culture, whereas ListarResumo parses
                        // the same column with Idioma.Cultura.
                        resumo.ValorResumo = Convert.ToDecimal(dr["ValorResumo"].ToString());
                        resumos.Add(resumo);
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

            return (resumos);
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Destructor. Dispose these resources before the class is destroyed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The connection is closed only when called with disposing true and the flag still
                // unset. A finalizer-style call with false skips it.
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
                // The base Dispose runs in finally, so base cleanup still happens if closing the
                // connection throws.
                base.Dispose(disposing);
            }
        }

        #endregion

        #region Métodos Internos

        /// <summary>
        /// Fecha a conexão.
        /// </summary>
        private void FecharConexao()
        {
            // Because of these checks the method can be called repeatedly, from each method's
            // finally block and from Dispose, and an absent or closed connection is left alone.
            if (_conexao != null)
            {
                if (_conexao.State != ConnectionState.Closed)
                    _conexao.Close();
            }
        }

        #endregion
    }
}
