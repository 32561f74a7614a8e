/*
 * Inserts, updates, deletes and reads rows of HFREHIST_INFO_FINA_SEL_ACAO for
 * InfoFinSelEspeClasAcao objects, using the Database object inherited from DadosBase. Every public
 * method follows the same sequence: build the SQL text in a StringBuilder, call
 * CreateSqlStringCommand, add named parameters, execute, and then call FecharConexao in a finally
 * block. Rows are keyed by NUM_SEQ_INFO_FINA_SEL_ACAO, whose value Salvar reads back after the
 * insert. The two Listar overloads filter rows by NUM_SEQ_DOCM and NUM_EXSO.
 * InfoFinSelEspeClasAcaoHelper.InfoFinSelEspeClasAcaoHelperFull maps reader rows to objects.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Entidades;
using System.Data.Common;


namespace Torvazo.Formularios.Dados
{

    public class InfoFinSelEspeClasAcaoDados : DadosBase
    {
        /// <summary>
        /// The constructor compares this with its assinatura argument. String != is an ordinal
        /// comparison, so a difference in any character, including letter case, makes construction
        /// throw.
        /// </summary>
        private const string ASSINATURA = "60C08BA5-A8B1-45eb-849A-6E30A789DFA4";

        /// <summary>
        /// FecharConexao closes this connection only when it is non-null and not already Closed.
        /// </summary>
        private IDbConnection _conexao = null;
        /// <summary>
        /// Dispose checks this flag; while it is false, Dispose(true) runs FecharConexao.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// The base constructor runs first with the same arguments and the check comes after it, so
        /// a wrong assinatura throws a plain Exception once DadosBase has already been initialised.
        /// </summary>
        public InfoFinSelEspeClasAcaoDados(Database database, string assinatura)
            : base(database, assinatura)
        {

            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        public int Salvar(InfoFinSelEspeClasAcao infoFinSelEspeClasAcao)
        {
            int idInfoFinSelEspeClasAcao = 0;

            try
            {
                StringBuilder _sql = new StringBuilder();

                // Each fragment carries its own leading space or comma so the joined text keeps
                // tokens apart. The column list and the VALUES list are matched by position, so
                // they must be reordered together. NUM_SEQ_INFO_FINA_SEL_ACAO is not listed; its
                // value is read back after the insert.
                _sql.Append("INSERT INTO");
                _sql.Append(" HFREHIST_INFO_FINA_SEL_ACAO");
                _sql.Append("(");
                _sql.Append(" NUM_EXSO");
                _sql.Append(", NUM_SEQ_DOCM");
                _sql.Append(", COD_ESPE_ACAO");
                _sql.Append(", COD_CLAS_APRF");
                _sql.Append(", COD_DIVI_DIST");
                _sql.Append(", VAL_DIVI_DIST");
                _sql.Append(", DATA_PGTO_DIVI");
                _sql.Append(")");
                // ")" followed by "VALUES" with no space gives ")VALUES(". This is still valid SQL
                // because parentheses delimit tokens.
                _sql.Append("VALUES");
                _sql.Append("(");
                _sql.Append(" @NumeroExercicioSocial");
                _sql.Append(", @NumeroSequencialDocumento");
                _sql.Append(", @CodigoEspecieAcao");
                _sql.Append(", @CodigoClassificacaoAcao");
                _sql.Append(", @CodigoDividendoDistribuido");
                _sql.Append(", @Montante");
                _sql.Append(", @DataPagamentoDividendo");
                _sql.Append(")");

                // Parameters are added only after the command is created, and every method here
                // keeps that order.
                Database.CreateSqlStringCommand(_sql.ToString());
                // NUM_EXSO receives NumeroSequencialExercicioSocial of the linked exercise. The
                // document number is reached through
                // ExercicioSocial.FormularioReferencia.Documento. A null at any step of these
                // chains throws NullReferenceException before the insert runs.
                Database.AddInParameter("@NumeroExercicioSocial", infoFinSelEspeClasAcao.InfoFinSel.ExercicioSocial.NumeroSequencialExercicioSocial);
                Database.AddInParameter("@NumeroSequencialDocumento", infoFinSelEspeClasAcao.InfoFinSel.ExercicioSocial.FormularioReferencia.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoEspecieAcao", infoFinSelEspeClasAcao.CodigoEspecieAcao);
                Database.AddInParameter("@CodigoClassificacaoAcao", infoFinSelEspeClasAcao.CodigoClassificacaoAcao);
                Database.AddInParameter("@CodigoDividendoDistribuido", infoFinSelEspeClasAcao.CodigoDividendoDistribuido);
                Database.AddInParameter("@Montante", infoFinSelEspeClasAcao.Montante);
                Database.AddInParameter("@DataPagamentoDividendo", infoFinSelEspeClasAcao.DataPagamentoDividendo);

                Database.ExecuteNonQuery();

                // @@Identity returns the last identity value generated in the current connection
                // session. It therefore gives the new row's key only when this command runs on the
                // same connection as the insert.
                Database.CreateSqlStringCommand("Select @@Identity");

                // The scalar is parsed with int.Parse and Idioma.Cultura. A value outside the int
                // range throws OverflowException.
                idInfoFinSelEspeClasAcao = int.Parse(Database.ExecuteScalar().ToString(), Idioma.Cultura);
            }
            catch (System.Exception)
            {
                // The catch only rethrows with a bare throw, which keeps the original stack trace.
                // The finally block still runs FecharConexao whether the call succeeds or fails.
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return idInfoFinSelEspeClasAcao;
        }

        /// <summary>
        /// Overwrites the five data columns of the row whose key equals IdInfoFinSelEspeClasAcao;
        /// NUM_EXSO and NUM_SEQ_DOCM keep their stored values. An Id that matches no row updates
        /// nothing, and the affected-row count is not checked.
        /// </summary>
        public void Atualizar(InfoFinSelEspeClasAcao infoFinSelEspeClasAcao)
        {
            try
            {
                StringBuilder _sql = new StringBuilder();

                _sql.Append("UPDATE");
                _sql.Append(" HFREHIST_INFO_FINA_SEL_ACAO");
                _sql.Append(" SET");
                _sql.Append(" COD_ESPE_ACAO = @CodigoEspecieAcao");
                _sql.Append(", COD_CLAS_APRF = @CodigoClassificacaoAcao");
                _sql.Append(", COD_DIVI_DIST = @CodigoDividendoDistribuido");
                _sql.Append(", VAL_DIVI_DIST = @Montante");
                _sql.Append(", DATA_PGTO_DIVI = @DataPagamentoDividendo");
                _sql.Append(" WHERE");
                _sql.Append(" NUM_SEQ_INFO_FINA_SEL_ACAO = @IdInfoFinSelEspeClasAcao");

                Database.CreateSqlStringCommand(_sql.ToString());
                Database.AddInParameter("@CodigoEspecieAcao", infoFinSelEspeClasAcao.CodigoEspecieAcao);
                Database.AddInParameter("@CodigoClassificacaoAcao", infoFinSelEspeClasAcao.CodigoClassificacaoAcao);
                Database.AddInParameter("@CodigoDividendoDistribuido", infoFinSelEspeClasAcao.CodigoDividendoDistribuido);
                Database.AddInParameter("@Montante", infoFinSelEspeClasAcao.Montante);
                Database.AddInParameter("@DataPagamentoDividendo", infoFinSelEspeClasAcao.DataPagamentoDividendo);
                Database.AddInParameter("@IdInfoFinSelEspeClasAcao", infoFinSelEspeClasAcao.IdInfoFinSelEspeClasAcao);

                Database.ExecuteNonQuery();
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Deletes by key only. A key with no matching row deletes nothing, and the count returned
        /// by ExecuteNonQuery is not used.
        /// </summary>
        public void Excluir(int idInfoFinSelEspeClasAcao)
        {
            try
            {
                StringBuilder _sql = new StringBuilder();

                _sql.Append("DELETE FROM");
                _sql.Append(" HFREHIST_INFO_FINA_SEL_ACAO");
                _sql.Append(" WHERE");
                _sql.Append(" NUM_SEQ_INFO_FINA_SEL_ACAO = @IdInfoFinSelEspeClasAcao");

                Database.CreateSqlStringCommand(_sql.ToString());
                Database.AddInParameter("@IdInfoFinSelEspeClasAcao", idInfoFinSelEspeClasAcao);

                Database.ExecuteNonQuery();
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Returns null when no row has the given key; otherwise it maps the first row read.
        /// </summary>
        public InfoFinSelEspeClasAcao Selecionar(int idInfoFinSelEspeClasAcao)
        {
            InfoFinSelEspeClasAcao infoFinSelEspeClasAcao = null;

            try
            {
                StringBuilder _sql = new StringBuilder();

                _sql.Append("SELECT");
                // Each column is aliased to an entity-style name; for example, VAL_DIVI_DIST is
                // read as Montante. Changing an alias changes the name under which the helper
                // receives that column.
                _sql.Append(" NUM_SEQ_INFO_FINA_SEL_ACAO IdInfoFinSelEspeClasAcao");
                _sql.Append(", NUM_EXSO NumeroExercicioSocial");
                _sql.Append(", NUM_SEQ_DOCM NumeroSequencialDocumento");
                _sql.Append(", COD_ESPE_ACAO CodigoEspecieAcao");
                _sql.Append(", COD_CLAS_APRF CodigoClassificacaoAcao");
                _sql.Append(", COD_DIVI_DIST CodigoDividendoDistribuido");
                _sql.Append(", VAL_DIVI_DIST Montante");
                _sql.Append(", DATA_PGTO_DIVI DataPagamentoDividendo");
                _sql.Append(" FROM HFREHIST_INFO_FINA_SEL_ACAO InfoFinSelEspeClasAcao");
                _sql.Append(" WHERE");
                _sql.Append(" NUM_SEQ_INFO_FINA_SEL_ACAO = @IdInfoFinSelEspeClasAcao");

                Database.CreateSqlStringCommand(_sql.ToString());
                Database.AddInParameter("@IdInfoFinSelEspeClasAcao", idInfoFinSelEspeClasAcao);

                // The using block disposes the reader before the finally block calls
                // FecharConexao.
                using (IDataReader _dataReader = Database.ExecuteReader())
                {
                    if (_dataReader.Read())
                    {
                        // The helper receives the reader already positioned on the current row by
                        // Read().
                        infoFinSelEspeClasAcao = InfoFinSelEspeClasAcaoHelper.InfoFinSelEspeClasAcaoHelperFull(_dataReader);

                    }
                }
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return infoFinSelEspeClasAcao;
        }

        /// <summary>
        /// Returns every row of one document across all exercises. When nothing matches, the result
        /// is an empty list rather than null.
        /// </summary>
        public IList<InfoFinSelEspeClasAcao> Listar(long numeroSequencialDocumento)
        {
            IList<InfoFinSelEspeClasAcao> infoFinSelEspeClasAcaoIList = new List<InfoFinSelEspeClasAcao>();

            try
            {
                StringBuilder _sql = new StringBuilder();

                _sql.Append("SELECT");
                _sql.Append(" NUM_SEQ_INFO_FINA_SEL_ACAO IdInfoFinSelEspeClasAcao");
                _sql.Append(", NUM_EXSO NumeroExercicioSocial");
                _sql.Append(", NUM_SEQ_DOCM NumeroSequencialDocumento");
                _sql.Append(", COD_ESPE_ACAO CodigoEspecieAcao");
                _sql.Append(", COD_CLAS_APRF CodigoClassificacaoAcao");
                _sql.Append(", COD_DIVI_DIST CodigoDividendoDistribuido");
                _sql.Append(", VAL_DIVI_DIST Montante");
                _sql.Append(", DATA_PGTO_DIVI DataPagamentoDividendo");
                _sql.Append(" FROM HFREHIST_INFO_FINA_SEL_ACAO InfoFinSelEspeClasAcao");
                _sql.Append(" WHERE");
                _sql.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(_sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader _dataReader = Database.ExecuteReader())
                {

                    // Each row becomes a new object appended in the order the reader returns it.
                    // The query has no ORDER BY, so that order is not fixed.
                    while (_dataReader.Read())
                    {
                        InfoFinSelEspeClasAcao infoFinSelEspeClasAcao = InfoFinSelEspeClasAcaoHelper.InfoFinSelEspeClasAcaoHelperFull(_dataReader);

                        infoFinSelEspeClasAcaoIList.Add(infoFinSelEspeClasAcao);
                    }
                }
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return infoFinSelEspeClasAcaoIList;
        }

        /// <summary>
        /// Returns the same columns as the single-argument overload, narrowed to one exercise of
        /// the document. AppendLine ends each fragment with a newline, which already separates the
        /// clauses.
        /// </summary>
        public IList<InfoFinSelEspeClasAcao> Listar(long numeroSequencialDocumento, int numeroExercicioSocial)
        {
            IList<InfoFinSelEspeClasAcao> infoFinSelEspeClasAcaoIList = new List<InfoFinSelEspeClasAcao>();

            try
            {
                StringBuilder sql = new StringBuilder();

                sql.AppendLine(" SELECT NUM_SEQ_INFO_FINA_SEL_ACAO  AS IdInfoFinSelEspeClasAcao");
                sql.AppendLine(" ,      NUM_EXSO                    AS NumeroExercicioSocial");
                sql.AppendLine(" ,      NUM_SEQ_DOCM                AS NumeroSequencialDocumento");
                sql.AppendLine(" ,      COD_ESPE_ACAO               AS CodigoEspecieAcao");
                sql.AppendLine(" ,      COD_CLAS_APRF               AS CodigoClassificacaoAcao");
                sql.AppendLine(" ,      COD_DIVI_DIST               AS CodigoDividendoDistribuido");
                sql.AppendLine(" ,      VAL_DIVI_DIST               AS Montante");
                sql.AppendLine(" ,      DATA_PGTO_DIVI              AS DataPagamentoDividendo");
                sql.AppendLine(" FROM   HFREHIST_INFO_FINA_SEL_ACAO AS InfoFinSelEspeClasAcao");
                // Both conditions must hold, so rows of the same document under another NUM_EXSO
                // are left out.
                sql.AppendLine(" WHERE  NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                sql.AppendLine(" AND NUM_EXSO = @NumeroExercicioSocial");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroExercicioSocial", numeroExercicioSocial);
                using (IDataReader _dataReader = Database.ExecuteReader())
                {

                    while (_dataReader.Read())
                    {
                        InfoFinSelEspeClasAcao infoFinSelEspeClasAcao = InfoFinSelEspeClasAcaoHelper.InfoFinSelEspeClasAcaoHelperFull(_dataReader);

                        infoFinSelEspeClasAcaoIList.Add(infoFinSelEspeClasAcao);
                    }
                }
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return infoFinSelEspeClasAcaoIList;
        }

        /// <summary>
        /// Does nothing when _conexao is null or already Closed. This makes it harmless to call
        /// repeatedly from each finally block and again from Dispose.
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
        /// Closes the connection only on an explicit dispose (disposing true) while _isDisposed is
        /// false. base.Dispose runs in the finally block, so it is reached even if FecharConexao
        /// throws, and that exception then propagates.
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
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }

}
