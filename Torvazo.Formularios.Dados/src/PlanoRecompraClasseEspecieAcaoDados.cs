/*
 * Reads and writes rows of the HFREHIST_PLA_REPR_CLAS_ESPE_ACAO table for
 * HistoricoPlanoRecompraClasseEspecieAcao entities, each row keyed by a document sequence number,
 * a plan number and its own row id. Every public method does the same steps in order: build the
 * SQL text, call CreateSqlStringCommand on the inherited Database, add the named parameters,
 * execute, and then close the connection through FecharConexao in a finally block. Salvar returns
 * the id the database generated for the new row, and Atualizar needs that id again to find the
 * row. The constructor refuses to build the object unless the caller passes the matching signature
 * string. The two RetornarCampo helpers convert raw reader values to typed values and give a
 * fallback for NULL.
 */
namespace Torvazo.Formularios.Dados
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;

    using Torvazo.Formularios.Entidades;
    using Torvazo.Formularios.Excecoes;
    using Torvazo.Formularios.FerramentasSQL;
    using Torvazo.Formularios.Utilidades;

    /// <summary>
    /// Data access class for the acquired and planned share rows of a plan history; it gets
    /// Database and the dispose chain from DadosBase.
    /// </summary>
    public class PlanoRecompraClasseEspecieAcaoDados : DadosBase
    {
        #region Variaveis
        /// <summary>
        /// The constructor compares its argument against this constant, so the value callers pass
        /// in must stay exactly equal to it.
        /// </summary>
        private const string ASSINATURA = "E20B30C6-7FFE-47e6-82AF-86001B6FCD75";
        /// <summary>
        /// Connection that FecharConexao closes; that method ignores it when it is null or already
        /// closed.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Dispose reads this flag before it closes the connection.
        /// </summary>
        private bool _isDisposed = false;
        #endregion

        #region Construtores

        /// <summary>
        /// The base constructor runs first with the same database and signature; the check in the
        /// body runs after it.
        /// </summary>
        public PlanoRecompraClasseEspecieAcaoDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // C# string != is an ordinal, case-sensitive comparison, so a signature that differs
            // only in letter case is still rejected.
            if (ASSINATURA != assinatura)
            throw new Exception("Assinatura de assembly inválida!");
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Método utilizado para Adicionar
        /// </summary>
        /// <param name="entidade">Parametro</param>
        public int Salvar(HistoricoPlanoRecompraClasseEspecieAcao entidade)
        {
            // Inserts one row from entidade and returns the new row id. Both key values are read
            // through entidade.HistoricoPlanoRecompra and its Documento, so a null at either level
            // throws before any SQL runs.
            try
            {
                StringBuilder sql = new StringBuilder();
               
                // The row id column NUM_IDT_PLA_REPR_CLAS_ESPE_ACAO is not in the column list, so
                // the database supplies it; Salvar reads it back afterwards.
                sql.Append(" INSERT INTO HFREHIST_PLA_REPR_CLAS_ESPE_ACAO");
                sql.Append(" (");
                sql.Append(" 	 NUM_SEQ_DOCM");
                sql.Append(" 	,NUM_IDT_PLA_REPR");
                sql.Append(" 	,COD_ESPE_ACAO_ADQR");
                sql.Append(" 	,COD_CLAS_APRF_ADQR");
                sql.Append(" 	,QTE_ACAO_ADQR");
                sql.Append(" 	,PERC_ACAO_ADQR_RELC_TOT_CIRC");
                sql.Append(" 	,VAL_PREC_MED_ACAO_ADQR");
                sql.Append(" 	,COD_ESCA_COT");
                sql.Append(" 	,QTE_ACAO_PREV");
                sql.Append(" 	,PERC_ACAO_RELC_TOT_CIRC");
                sql.Append(" )");
                sql.Append(" VALUES");
                sql.Append(" (");
                sql.Append(" 	 @NumeroSequencialDocumento");
                sql.Append(" 	,@NumeroIdentificacaoPlanoRecompra");
                sql.Append(" 	,@CodigoEspecieAcao");
                sql.Append(" 	,@CodigoClasseAcao");
                sql.Append(" 	,@QuantidadeAcoes");
                sql.Append(" 	,@PercentualAcoesCirculacao");
                sql.Append(" 	,@PrecoMedioPonderadoAdquirida");
                sql.Append(" 	,@CodigoEscalaCotacao");
                sql.Append(" 	,@QuantidadeAcoesPrevistas");
                sql.Append(" 	,@PercentualAcaoPrevistas");
                sql.Append(" )");

                Database.CreateSqlStringCommand(sql.ToString());

                // Each parameter name must match a placeholder in the SQL text above. Unmatched
                // names leave the statement without a value for that placeholder.
                Database.AddInParameter("@NumeroSequencialDocumento", entidade.HistoricoPlanoRecompra.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoPlanoRecompra", entidade.HistoricoPlanoRecompra.NumeroIdentificacaoPlanoRecompra);
                Database.AddInParameter("@CodigoEspecieAcao", entidade.CodigoEspecieAcaoAdquirida);
                Database.AddInParameter("@CodigoClasseAcao", entidade.CodigoClasseAcaoAdquirida);
                Database.AddInParameter("@QuantidadeAcoes", entidade.QuantidadeAcoesAdquirida);
                Database.AddInParameter("@PercentualAcoesCirculacao", entidade.PercentualAcoesCirculacaoAdquirida);
                Database.AddInParameter("@PrecoMedioPonderadoAdquirida", entidade.PrecoMedioPonderadoAdquirida);
                Database.AddInParameter("@CodigoEscalaCotacao", entidade.CodigoEscalaCotacao);
                Database.AddInParameter("@QuantidadeAcoesPrevistas", entidade.QuantidadeAcoesPrevista);
                Database.AddInParameter("@PercentualAcaoPrevistas", entidade.PercentualAcoesCirculacaoPrevista);

                Database.ExecuteNonQuery();

                // A second command on the same Database asks for the last identity value. Its text
                // is parsed with Int32.Parse, so a value above int range raises OverflowException.
                Database.CreateSqlStringCommand("Select @@Identity");
                return Int32.Parse(Database.ExecuteScalar().ToString());
                
            }
            catch (Exception ex)
            {
                // Passes the caught exception on to the caller. The finally block still runs and
                // closes the connection.
                throw ex;
            }
            finally
            {
                // Runs after both a successful insert and a failure, so the connection is released
                // in both cases.
                FecharConexao();
            }
        }


        /// <summary>
        /// Método utilizado para Excluir
        /// </summary>
        /// <param name="numeroSequencialDocumento">Parametro</param>
        public void Excluir(long numeroSequencialDocumento)
        {
            // Removes every row of the document, whatever its plan number. A document with no rows
            // is not an error, because ExecuteNonQuery's affected count is discarded.
            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" DELETE ");
                sql.Append(" FROM  HFREHIST_PLA_REPR_CLAS_ESPE_ACAO ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");


                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);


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
        /// Método utilizado para Excluir
        /// </summary>
        /// <param name="entidade">Parametro</param>
        public void Excluir(HistoricoPlanoRecompraClasseEspecieAcao entidade)
        {
            // A narrower delete than the long overload: only the two key values of the entity are
            // used, so it removes every row of that document and plan and ignores the entity's
            // other fields and its row id.
            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" DELETE ");
                sql.Append(" FROM HFREHIST_PLA_REPR_CLAS_ESPE_ACAO ");
                sql.Append(" WHERE "); 
                sql.Append("        NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                sql.Append("        AND NUM_IDT_PLA_REPR=@NumeroIdentificacaoPlano");

                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", entidade.HistoricoPlanoRecompra.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoPlano", entidade.HistoricoPlanoRecompra.NumeroIdentificacaoPlanoRecompra);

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
        /// Método utilizado para Atualizar
        /// </summary>
        /// <param name="entidade">Parametro</param>
        public void Atualizar(HistoricoPlanoRecompraClasseEspecieAcao entidade)
        {
            // Overwrites the eight value columns of the single row matched by document, plan and
            // row id. The key columns themselves are never changed. If nothing matches, nothing is
            // updated and no error is raised.
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" UPDATE HFREHIST_PLA_REPR_CLAS_ESPE_ACAO SET");
                sql.Append(" 	 COD_ESPE_ACAO_ADQR=@CodigoEspecieAcao");
                sql.Append(" 	,COD_CLAS_APRF_ADQR=@CodigoClasseAcao");
                sql.Append(" 	,QTE_ACAO_ADQR=@QuantidadeAcoes");
                sql.Append(" 	,PERC_ACAO_ADQR_RELC_TOT_CIRC=@PercentualAcoesCirculacaoAdquirida");
                sql.Append(" 	,VAL_PREC_MED_ACAO_ADQR=@PrecoMedioPonderadoAdquirida");
                sql.Append(" 	,COD_ESCA_COT=@CodigoEscalaCotacao");
                sql.Append(" 	,QTE_ACAO_PREV=@QuantidadeAcoesPrevistas");
                sql.Append(" 	,PERC_ACAO_RELC_TOT_CIRC=@PercentualAcoesPrevistas");
                sql.Append(" WHERE NUM_SEQ_DOCM=@NumeroSequencialDocumento"); 
                sql.Append("       AND NUM_IDT_PLA_REPR=@NumeroIdentificacaoPlano");
                // The row id comes from
                // entidade.NumeroIdentificacaoPlanoRecompraClasseEspecieAcao; an entity left at 0
                // there (for example, built by hand and never loaded) matches no row.
                sql.Append("       AND NUM_IDT_PLA_REPR_CLAS_ESPE_ACAO=@NumeroIdentificacaoPlanoClasseEspecieAcao");

                
                Database.CreateSqlStringCommand(sql.ToString());
                
                Database.AddInParameter("@CodigoEspecieAcao", entidade.CodigoEspecieAcaoAdquirida);
                Database.AddInParameter("@CodigoClasseAcao", entidade.CodigoClasseAcaoAdquirida);
                Database.AddInParameter("@QuantidadeAcoes", entidade.QuantidadeAcoesAdquirida);
                Database.AddInParameter("@PercentualAcoesCirculacaoAdquirida", entidade.PercentualAcoesCirculacaoAdquirida);
                Database.AddInParameter("@PrecoMedioPonderadoAdquirida", entidade.PrecoMedioPonderadoAdquirida);
                Database.AddInParameter("@CodigoEscalaCotacao", entidade.CodigoEscalaCotacao);
                Database.AddInParameter("@QuantidadeAcoesPrevistas", entidade.QuantidadeAcoesPrevista);
                Database.AddInParameter("@PercentualAcoesPrevistas", entidade.PercentualAcoesCirculacaoPrevista);
                Database.AddInParameter("@NumeroSequencialDocumento", entidade.HistoricoPlanoRecompra.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoPlano", entidade.HistoricoPlanoRecompra.NumeroIdentificacaoPlanoRecompra);
                Database.AddInParameter("@NumeroIdentificacaoPlanoClasseEspecieAcao", entidade.NumeroIdentificacaoPlanoRecompraClasseEspecieAcao);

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
        /// Método utilizado para recuperar a lista das classes e espécies de ações de um plano de recompra de um documento
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <param name="numeroIdentificacaoPlanoRecompra"></param>
        /// <returns>Lista de Planos de Recompra</returns>
        public List<HistoricoPlanoRecompraClasseEspecieAcao> ListarTodos(long numeroSequencialDocumento, int numeroIdentificacaoPlanoRecompra)
        {
            // The list is created before the try, so a document and plan with no rows yields an
            // empty list, not null.
            List<HistoricoPlanoRecompraClasseEspecieAcao> lista = new List<HistoricoPlanoRecompraClasseEspecieAcao>();

            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append("  SELECT");
                sql.Append("   NUM_IDT_PLA_REPR_CLAS_ESPE_ACAO    AS NumeroIdentificacaoPlanoClasseEspecieAcao");
                sql.Append("  ,NUM_SEQ_DOCM						AS NumeroSequencialDocumento");
                sql.Append("  ,NUM_IDT_PLA_REPR					AS NumeroIdentificacaoPlanoRecompra");
                sql.Append("  ,COD_ESPE_ACAO_ADQR			        AS CodigoEspecieAcao");
                sql.Append("  ,COD_CLAS_APRF_ADQR			        AS CodigoClasseAcao");
                sql.Append("  ,QTE_ACAO_ADQR					    AS QuantidadeAcoes");
                sql.Append("  ,PERC_ACAO_ADQR_RELC_TOT_CIRC	    AS PercentualAcoesCirculacaoAdquirida");
                sql.Append("  ,VAL_PREC_MED_ACAO_ADQR				AS PrecoMedioPonderadoAdquirida");
                sql.Append("  ,COD_ESCA_COT						AS CodigoEscalaCotacao");
                sql.Append("  ,QTE_ACAO_PREV						AS QuantidadeAcoesPrevistas");
                sql.Append("  ,PERC_ACAO_RELC_TOT_CIRC			AS PercentualAcoesPrevistas");
                sql.Append("  FROM HFREHIST_PLA_REPR_CLAS_ESPE_ACAO");
                sql.Append(" WHERE NUM_SEQ_DOCM=@NumeroSequencialDocumento");
                sql.Append(" AND NUM_IDT_PLA_REPR=@NumeroIdentificacaoPlanoRecompra");
                // ORDER BY uses the column aliases, so rows come back sorted by species code first
                // and class code second.
                sql.Append(" ORDER BY CodigoEspecieAcao, CodigoClasseAcao");

                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoPlanoRecompra", numeroIdentificacaoPlanoRecompra);
                
                // The using block disposes the reader before the finally closes the connection.
                using (IDataReader dr = Database.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        HistoricoPlanoRecompraClasseEspecieAcao entidade = new HistoricoPlanoRecompraClasseEspecieAcao();
                        // Only the row id goes through RetornarCampo, so only it maps NULL to 0.
                        // The other columns must hold values for their Convert calls to succeed.
                        entidade.NumeroIdentificacaoPlanoRecompraClasseEspecieAcao = Convert.ToInt32(RetornarCampo<int>(dr["NumeroIdentificacaoPlanoClasseEspecieAcao"]));
                        entidade.HistoricoPlanoRecompra.Documento.NumeroSequencialDocumento = Convert.ToInt32(dr["NumeroSequencialDocumento"]);
                        // The plan number is taken from the argument, not from the row. The WHERE
                        // clause makes the two equal.
                        entidade.HistoricoPlanoRecompra.NumeroIdentificacaoPlanoRecompra = numeroIdentificacaoPlanoRecompra;
                        entidade.CodigoEspecieAcaoAdquirida = Convert.ToInt32(dr["CodigoEspecieAcao"]);
                        entidade.CodigoClasseAcaoAdquirida = Convert.ToInt32(dr["CodigoClasseAcao"]);
                        entidade.QuantidadeAcoesAdquirida = Convert.ToInt64(dr["QuantidadeAcoes"]);
                        entidade.PercentualAcoesCirculacaoAdquirida = Convert.ToDecimal(dr["PercentualAcoesCirculacaoAdquirida"]);
                        entidade.PrecoMedioPonderadoAdquirida = Convert.ToDecimal(dr["PrecoMedioPonderadoAdquirida"]);
                        // These three columns are turned into text and parsed back.
                        // Convert.ToInt32, ToInt64 and ToDecimal on a string use the current
                        // culture, the same culture ToString used, so a value such as 12.5
                        // round-trips.
                        entidade.CodigoEscalaCotacao = Convert.ToInt32(dr["CodigoEscalaCotacao"].ToString());
                        entidade.QuantidadeAcoesPrevista = Convert.ToInt64(dr["QuantidadeAcoesPrevistas"].ToString());
                        entidade.PercentualAcoesCirculacaoPrevista = Convert.ToDecimal(dr["PercentualAcoesPrevistas"].ToString());
                        lista.Add(entidade);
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

            return lista;
        }

        /// <summary>
        /// Seleciona uma classe e espécie adquiridas de acordo com o númeo de seq. do documento e o nrº do It. do plano.
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <param name="numeroIdentificacaoPlano"></param>
        /// <returns>Classe e espécie de ação do plano de recompra</returns>
        public HistoricoPlanoRecompraClasseEspecieAcao Selecionar(long numeroSequencialDocumento, int numeroIdentificacaoPlano)
        {
            // Returned as-is when no row matches, so a caller gets a blank entity rather than null
            // and must inspect its fields to detect a miss.
            HistoricoPlanoRecompraClasseEspecieAcao entidade = new HistoricoPlanoRecompraClasseEspecieAcao();
            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append("  SELECT");
                sql.Append("   NUM_IDT_PLA_REPR_CLAS_ESPE_ACAO    AS NumeroIdentificacaoPlanoClasseEspecieAcao");
                sql.Append("  ,NUM_SEQ_DOCM						AS NumeroSequencialDocumento");
                sql.Append("  ,NUM_IDT_PLA_REPR					AS NumeroIdentificacaoPlanoRecompra");
                sql.Append("  ,COD_ESPE_ACAO_ADQR			        AS CodigoEspecieAcao");
                sql.Append("  ,COD_CLAS_APRF_ADQR			        AS CodigoClasseAcao");
                sql.Append("  ,QTE_ACAO_ADQR					    AS QuantidadeAcoes");
                sql.Append("  ,PERC_ACAO_ADQR_RELC_TOT_CIRC	    AS PercentualAcoesCirculacaoAdquirida");
                sql.Append("  ,VAL_PREC_MED_ACAO_ADQR				AS PrecoMedioPonderadoAdquirida");
                sql.Append("  ,COD_ESCA_COT						AS CodigoEscalaCotacao");
                sql.Append("  ,QTE_ACAO_PREV						AS QuantidadeAcoesPrevistas");
                sql.Append("  ,PERC_ACAO_RELC_TOT_CIRC			AS PercentualAcoesPrevistas");
                sql.Append("  FROM HFREHIST_PLA_REPR_CLAS_ESPE_ACAO");
                sql.Append(" WHERE NUM_SEQ_DOCM=@NumeroSequencialDocumento"); 
                sql.Append("       AND NUM_IDT_PLA_REPR=@NumeroIdentificacaoPlano");

                
                
                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento",  numeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoPlano", numeroIdentificacaoPlano);

                using (IDataReader dr = Database.ExecuteReader())
                {
                    // Only the first matching row is read. The query has no ORDER BY, so when a
                    // document and plan have several rows, which one is returned is up to the
                    // database.
                    if (dr.Read())
                    {
                        entidade = new HistoricoPlanoRecompraClasseEspecieAcao();
                        entidade.NumeroIdentificacaoPlanoRecompraClasseEspecieAcao = Convert.ToInt32(RetornarCampo<int>(dr["NumeroIdentificacaoPlanoClasseEspecieAcao"]));
                        entidade.HistoricoPlanoRecompra.Documento.NumeroSequencialDocumento = Convert.ToInt32(dr["NumeroSequencialDocumento"]);
                        // Unlike ListarTodos, the plan number here is read from the row.
                        entidade.HistoricoPlanoRecompra.NumeroIdentificacaoPlanoRecompra = Convert.ToInt32(dr["NumeroIdentificacaoPlanoRecompra"]);
                        entidade.CodigoEspecieAcaoAdquirida = Convert.ToInt32(dr["CodigoEspecieAcao"]);
                        entidade.CodigoClasseAcaoAdquirida = Convert.ToInt32(dr["CodigoClasseAcao"]);
                        entidade.QuantidadeAcoesAdquirida = Convert.ToInt64(dr["QuantidadeAcoes"]);
                        entidade.PercentualAcoesCirculacaoAdquirida = Convert.ToDecimal(dr["PercentualAcoesCirculacaoAdquirida"]);
                        entidade.PrecoMedioPonderadoAdquirida = Convert.ToDecimal(dr["PrecoMedioPonderadoAdquirida"]);
                        entidade.CodigoEscalaCotacao = Convert.ToInt32(dr["CodigoEscalaCotacao"].ToString());
                        entidade.QuantidadeAcoesPrevista = Convert.ToInt64(dr["QuantidadeAcoesPrevistas"].ToString());
                        entidade.PercentualAcoesCirculacaoPrevista = Convert.ToDecimal(dr["PercentualAcoesPrevistas"].ToString());
                        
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

            // Either the blank entity from the start of the method or the one filled from the
            // first row.
            return entidade;
        }


        /// <summary>
        /// Libera a classe da memória
        /// </summary>
        /// <param name="disposing">True/False para liberar</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The connection is closed only when disposing is true and the flag is unset.
                // base.Dispose runs in the finally, so the base class is disposed even if closing
                // throws.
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
        /// Closes _conexao only when it exists and is not in the Closed state. The finally of every
        /// method and Dispose all call this, so repeated calls do nothing after the first close.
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
        /// Converts a reader value to T with Convert.ChangeType. For example, DBNull with T int
        /// gives 0, the string "42" gives 42, and "abc" raises a FormatException that is passed on
        /// to the caller.
        /// </summary>
        protected static T RetornarCampo<T>(object valor)
        {
            if (valor != null && valor != DBNull.Value)
            {
                try
                {
                    return (T)Convert.ChangeType(valor, typeof(T));
                }
                catch (Exception e)
                {                    
                    throw e;
                }
            }
            else
            {
                return default(T);
            }
        }

        /// <summary>
        /// Parses the value as an int with Idioma.Cultura and casts it to TipoPessoa. For example,
        /// "2" gives (TipoPessoa)2, while DBNull, null or "x" return the fallback campo. Any
        /// exception is swallowed and replaced by the fallback.
        /// </summary>
        protected static TipoPessoa RetornarCampo(object valor, TipoPessoa campo)
        {
            TipoPessoa retorno = campo;
            try
            {
                if (valor != null && valor != DBNull.Value)
                {
                    // An enum cast does not check that the number is a defined member, so "99"
                    // becomes (TipoPessoa)99 rather than the fallback.
                    retorno = (TipoPessoa)int.Parse(valor.ToString(), Idioma.Cultura);
                }
            }
            catch { retorno = campo; }
            return retorno;
        }

        #endregion 
    }
}
