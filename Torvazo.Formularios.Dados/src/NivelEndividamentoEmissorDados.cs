/*
 * Stores and reads the issuer debt-level rows kept in table TFREHIST_ENDV, one row per document,
 * fiscal year and identification number. Each public method builds parameterized SQL text, then
 * creates the command on the inherited Database object, adds its input parameters and executes it.
 * Salvar inserts and Atualizar updates; Selecionar, Listar and BuscarQuantidadeRegistros read. The
 * two Excluir overloads delete. Every method closes the connection in a finally block, so it runs
 * whether the call succeeds or throws. Dispose closes it again when the object is disposed.
 */
using System;
using System.Text;
using System.Data;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Entidades;
using System.Collections.Generic;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Data-access class for NivelEndividamentoEmissor entities, built on DadosBase, which supplies
    /// Database, RetornarCampo and the dispose chain.
    /// </summary>
    public class NivelEndividamentoEmissorDados : DadosBase
    {
        /// <summary>
        /// Expected value of the signature string passed to the constructor; any other value makes
        /// construction fail.
        /// </summary>
        private const string ASSINATURA = "F565BFF0-2C14-47f4-A6D4-C1D7E8F8EF48";
        /// <summary>
        /// Connection examined by FecharConexao; nothing happens when it is null.
        /// </summary>
        IDbConnection _conexao;
        bool _isDisposed = false;

        /// <summary>
        /// The base constructor runs first with the same arguments, and only then is the signature
        /// compared.
        /// </summary>
        public NivelEndividamentoEmissorDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // The comparison is an exact, case-sensitive string match against ASSINATURA.
            if (ASSINATURA != assinatura) throw new Exception("Assinatura de assembly inválida!");
        }

        public void Salvar(NivelEndividamentoEmissor nivelEndividamentoEmissor)
        {
            // The null check comes before the try, so a null argument throws without reaching
            // FecharConexao.
            if (nivelEndividamentoEmissor == null) throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                StringBuilder strSql = new StringBuilder();

                // NUM_IDT_ENDV is not in the column list; Selecionar and Listar read it back, and
                // Atualizar and Excluir match on it.
                strSql.Append(" INSERT INTO TFREHIST_ENDV ( ");
                strSql.Append(" NUM_SEQ_DOCM,  ");
                strSql.Append(" NUM_EXSO,  ");
                strSql.Append(" VAL_MONT_TOT_DVDA, ");
                strSql.Append(" VAL_INDC_ENDV, ");
                strSql.Append(" DESC_OUTR_INDC_ENDV ");
                strSql.Append(" ) VALUES ( ");
                strSql.Append(" @NumeroSequencialDocumento, ");
                strSql.Append(" @NumeroExercicioSocial, ");
                strSql.Append(" @ValorMontanteTotalDivida,");
                strSql.Append(" @ValorIndiceEndividamento,");
                strSql.Append(" @DescricaoOutrosIndicesEndividamento");
                strSql.Append(" ) ");

                // The parameters added next and the execute call all act on the command created
                // here, so the three steps must stay in this order.
                Database.CreateSqlStringCommand(strSql.ToString());

                // Reading Documento and ExercicioSocial assumes both are non-null; if either is
                // null, this throws before anything runs.
                Database.AddInParameter("@NumeroSequencialDocumento", nivelEndividamentoEmissor.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroExercicioSocial", nivelEndividamentoEmissor.ExercicioSocial.NumeroExercicioSocial);
                Database.AddInParameter("@ValorMontanteTotalDivida", nivelEndividamentoEmissor.MontanteTotalDivida);
                Database.AddInParameter("@ValorIndiceEndividamento", nivelEndividamentoEmissor.IndiceEndividamento);
                Database.AddInParameter("@DescricaoOutrosIndicesEndividamento", nivelEndividamentoEmissor.OutrosIndicesEndividamento);

                // Runs the INSERT with the five bound values.
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                // Rethrows the original exception with its stack trace unchanged.
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        public void Atualizar(NivelEndividamentoEmissor nivelEndividamentoEmissor)
        {
            if (nivelEndividamentoEmissor == null) throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                StringBuilder strSql = new StringBuilder();
                // Only the two values and the description are changed. The document number, fiscal
                // year and identification number serve only to find the row.
                strSql.Append(" UPDATE TFREHIST_ENDV SET ");
                strSql.Append(" VAL_MONT_TOT_DVDA = @ValorMontanteTotalDivida, ");
                strSql.Append(" VAL_INDC_ENDV = @ValorIndiceEndividamento, ");
                strSql.Append(" DESC_OUTR_INDC_ENDV = @DescricaoOutrosIndicesEndividamento ");
                strSql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                strSql.Append(" AND NUM_EXSO = @NumeroExercicioSocial ");
                // With all three keys in the WHERE clause, at most the row matching that full
                // combination is changed. An entity whose NumeroIdentificacao matches no row
                // updates nothing and raises no error.
                strSql.Append(" AND NUM_IDT_ENDV = @NumeroIdentificacao ");

                Database.CreateSqlStringCommand(strSql.ToString());
                Database.AddInParameter("@ValorMontanteTotalDivida", nivelEndividamentoEmissor.MontanteTotalDivida);
                Database.AddInParameter("@ValorIndiceEndividamento", nivelEndividamentoEmissor.IndiceEndividamento);
                Database.AddInParameter("@DescricaoOutrosIndicesEndividamento", nivelEndividamentoEmissor.OutrosIndicesEndividamento);
                Database.AddInParameter("@NumeroSequencialDocumento", nivelEndividamentoEmissor.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroExercicioSocial", nivelEndividamentoEmissor.ExercicioSocial.NumeroExercicioSocial);
                Database.AddInParameter("@NumeroIdentificacao", nivelEndividamentoEmissor.NumeroIdentificacao);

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
        /// Returns the row for one document and fiscal year, or null when there is none.
        /// </summary>
        public NivelEndividamentoEmissor Selecionar(long numeroSequencialDocumento, int numeroExercicioSocial)
        {
            NivelEndividamentoEmissor entidade = null;

            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append(" SELECT ");
                strSql.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                strSql.Append(" NUM_EXSO NumeroExercicioSocial, ");
                strSql.Append(" NUM_IDT_ENDV NumeroIdentificacao, ");
                strSql.Append(" VAL_MONT_TOT_DVDA ValorMontanteTotalDivida, ");
                strSql.Append(" VAL_INDC_ENDV ValorIndiceEndividamento, ");
                strSql.Append(" DESC_OUTR_INDC_ENDV DescricaoOutrosIndicesEndividamento");
                strSql.Append(" FROM TFREHIST_ENDV ");
                strSql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                // Only the document number and fiscal year are filtered, with no ORDER BY. If
                // several identification numbers share the pair, which row comes first is not
                // fixed by this query.
                strSql.Append(" AND NUM_EXSO = @NumeroExercicioSocial ");

                Database.CreateSqlStringCommand(strSql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroExercicioSocial", numeroExercicioSocial);

                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    // Only the first row is read; any further matching rows are ignored.
                    if (dataReader.Read())
                    {
                        // The property assignments below rely on the new entity already having
                        // non-null Documento and ExercicioSocial objects.
                        entidade = new NivelEndividamentoEmissor();

                        // RetornarCampo receives the reader value and, as its second argument, the
                        // freshly constructed entity's current value for the same property.
                        entidade.Documento.NumeroSequencialDocumento = RetornarCampo(dataReader["NumeroSequencialDocumento"], entidade.Documento.NumeroSequencialDocumento);
                        entidade.ExercicioSocial.NumeroExercicioSocial = RetornarCampo(dataReader["NumeroExercicioSocial"], entidade.ExercicioSocial.NumeroExercicioSocial);
                        entidade.NumeroIdentificacao = RetornarCampo(dataReader["NumeroIdentificacao"], entidade.NumeroIdentificacao);
                        entidade.IndiceEndividamento = RetornarCampo(dataReader["ValorIndiceEndividamento"], entidade.IndiceEndividamento);
                        entidade.MontanteTotalDivida = RetornarCampo(dataReader["ValorMontanteTotalDivida"], entidade.MontanteTotalDivida);
                        entidade.OutrosIndicesEndividamento = RetornarCampo(dataReader["DescricaoOutrosIndicesEndividamento"], entidade.OutrosIndicesEndividamento);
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

            return entidade;
        }

        /// <summary>
        /// Deletes one row chosen by all three keys. If no row matches, nothing is deleted and no
        /// error is raised.
        /// </summary>
        public NivelEndividamentoEmissor Excluir(long numeroSequencialDocumento, int numeroExercicioSocial, int numeroIdentificacao)
        {
            NivelEndividamentoEmissor entidade = null;
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append(" DELETE FROM TFREHIST_ENDV ");
                strSql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                strSql.Append(" AND NUM_EXSO = @NumeroExercicioSocial ");
                strSql.Append(" AND NUM_IDT_ENDV = @NumeroIdentificacao ");

                Database.CreateSqlStringCommand(strSql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroExercicioSocial", numeroExercicioSocial);
                Database.AddInParameter("@NumeroIdentificacao", numeroIdentificacao);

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

            // entidade is never assigned in this method, so this returns null.
            return entidade;
        }

        /// <summary>
        /// Deletes every row for the document, across all fiscal years and identification numbers.
        /// </summary>
        public NivelEndividamentoEmissor Excluir(long numeroSequencialDocumento)
        {
            NivelEndividamentoEmissor entidade = null;
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append(" DELETE FROM TFREHIST_ENDV ");
                strSql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(strSql.ToString());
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

            return entidade;
        }

        /// <summary>
        /// Returns every row of a document. On normal return the list is never null, and it is
        /// empty when nothing matches.
        /// </summary>
        public List<NivelEndividamentoEmissor> Listar(long numeroSequencialDocumento)
        {
            List<NivelEndividamentoEmissor> lista = null;

            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append(" SELECT ");
                strSql.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                strSql.Append(" NUM_EXSO NumeroExercicioSocial,  ");
                strSql.Append(" NUM_IDT_ENDV NumeroIdentificacao, ");
                strSql.Append(" VAL_MONT_TOT_DVDA ValorMontanteTotalDivida, ");
                strSql.Append(" VAL_INDC_ENDV ValorIndiceEndividamento, ");
                strSql.Append(" DESC_OUTR_INDC_ENDV DescricaoOutrosIndicesEndividamento");
                strSql.Append(" FROM TFREHIST_ENDV ");
                strSql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                // Sorts by fiscal year ascending, then by total debt descending, then by
                // identification number descending. For example, rows (2020, 500, id 1) and (2020,
                // 900, id 2) come out with id 2 first.
                strSql.Append(" ORDER BY NUM_EXSO Asc, VAL_MONT_TOT_DVDA Desc, NUM_IDT_ENDV Desc");

                Database.CreateSqlStringCommand(strSql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    // The list is created before the read loop, so an empty result still returns
                    // an empty list.
                    lista = new List<NivelEndividamentoEmissor>();

                    while (dataReader.Read())
                    {
                        // A new entity per row, so list entries never share an instance.
                        NivelEndividamentoEmissor entidade = new NivelEndividamentoEmissor();

                        entidade.Documento.NumeroSequencialDocumento = RetornarCampo(dataReader["NumeroSequencialDocumento"], entidade.Documento.NumeroSequencialDocumento);
                        entidade.ExercicioSocial.NumeroExercicioSocial = RetornarCampo(dataReader["NumeroExercicioSocial"], entidade.ExercicioSocial.NumeroExercicioSocial);
                        entidade.NumeroIdentificacao = RetornarCampo(dataReader["NumeroIdentificacao"], entidade.NumeroIdentificacao);
                        entidade.IndiceEndividamento = RetornarCampo(dataReader["ValorIndiceEndividamento"], entidade.IndiceEndividamento);
                        entidade.MontanteTotalDivida = RetornarCampo(dataReader["ValorMontanteTotalDivida"], entidade.MontanteTotalDivida);
                        entidade.OutrosIndicesEndividamento = RetornarCampo(dataReader["DescricaoOutrosIndicesEndividamento"], entidade.OutrosIndicesEndividamento);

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
        /// Counts the rows of a document. The initial -1 is replaced on success, and any failure
        /// propagates, so -1 is never returned.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            long quantidade = -1;

            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append(" SELECT COUNT(*) ");
                strSql.Append(" FROM TFREHIST_ENDV ");
                strSql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(strSql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                // The scalar goes through ToString before long.Parse, so it works whatever numeric
                // type the provider returns. For example, an int 3 becomes "3" and then 3L.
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
        /// Closes the connection only when called with disposing true and the _isDisposed flag is
        /// still false. The base Dispose always runs, even if closing throws.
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
                // Runs in finally so that the base class dispose chain completes even when
                // FecharConexao throws.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Closes the connection only when it exists and is not already closed, so repeated calls
        /// from the methods and from Dispose are harmless.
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
    }
}
