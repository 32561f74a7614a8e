/*
 * Reads and writes rows of TFREDIST_CPSC_CLAS. Every statement identifies a row by NUM_SEQ_DOCM
 * together with COD_CLAS_APRF. ListarClasseAcoes and Selecionar share
 * ClasseAcaoHelper.PopulaTipoClasseAcoes to turn a reader row into a ClasseAcoes entity. Each
 * method sets the command text on Database, attaches parameters and then executes, in that order.
 * Some of the methods call FecharConexao afterwards.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados.Helper;

namespace Torvazo.Formularios.Dados
{
    public class ClasseAcoesDados : DadosBase
    {
        /// <summary>
        /// Checked by FecharConexao, which closes it only when it is non-null and not already
        /// closed.
        /// </summary>
        private IDbConnection _conexao = null;

        /// <summary>
        /// Assinatura do assembly
        /// </summary>
        private const string ASSINATURA = "B619AAFF-B0BD-40dc-93F3-FE29057F2332";

        /// <summary>
        /// The base constructor runs first with the given signature. A mismatch with ASSINATURA
        /// then throws a plain Exception.
        /// </summary>
        public ClasseAcoesDados(FerramentasSQL.Database database, string assinatura)
            : base(database, assinatura)
        {
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #region Seleção

        /// <summary>
        /// Lista classes de ações
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero Sequencial Documento</param>
        /// <returns>IList<ClasseAcoes></returns>
        public IList<ClasseAcoes> ListarClasseAcoes(long numeroSequencialDocumento)
        {
            // The list exists before the query runs, so a document with no rows yields an empty
            // list rather than null.
            IList<ClasseAcoes> lista = new List<ClasseAcoes>();

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT ");
                sql.Append("NUM_SEQ_DOCM, ");
                sql.Append("COD_CLAS_APRF, ");
                sql.Append("QTE_ACAO_CIRC, ");
                sql.Append("PERC_ACAO_CIRC ");
                sql.Append("FROM ");
                sql.Append("TFREDIST_CPSC_CLAS ");
                sql.Append("WHERE ");
                sql.Append("NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader dr = Database.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // Each row goes through ClasseAcaoHelper.PopulaTipoClasseAcoes, the same
                        // mapper Selecionar uses. The columns in both SELECT statements must
                        // therefore match what that helper reads.
                        lista.Add(ClasseAcaoHelper.PopulaTipoClasseAcoes(dr));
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

        #region Tratamento Complementos membros
        /// <summary>
        /// Use:
        /// Método para Salvar a classe de ações.
        /// </summary>
        /// <param name="classeAcoes">Entidade: ClasseAcoes</param>
        public void Salvar(ClasseAcoes classeAcoes)
        {
            // Checked outside the try, so a null argument throws before FecharConexao is reached.
            if (classeAcoes == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("INSERT INTO ");
                sql.Append("TFREDIST_CPSC_CLAS ");
                sql.Append("(NUM_SEQ_DOCM, ");
                sql.Append("COD_CLAS_APRF, ");
                sql.Append("QTE_ACAO_CIRC, ");
                sql.Append("PERC_ACAO_CIRC) ");
                sql.Append("VALUES ");
                sql.Append("(@NumeroSequencialDocumento, ");
                sql.Append("@ClasseAcao, ");
                sql.Append("@QuantidadeAcoes, ");
                sql.Append("@PercentualAcoes)");

                Database.CreateSqlStringCommand(sql.ToString());
                // classeAcoes.Documento must be set, or this line raises NullReferenceException
                // before the insert runs.
                Database.AddInParameter("@NumeroSequencialDocumento", classeAcoes.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@ClasseAcao", classeAcoes.ClasseAcao);
                Database.AddInParameter("@QuantidadeAcoes", classeAcoes.QuantidadeAcoes);
                Database.AddInParameter("@PercentualAcoes", classeAcoes.PercentualAcoes);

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
        #endregion

        #region Update Delete Complementos membros

        /// <summary>
        /// Use:
        /// Método para Atualizar a classe de ações.
        /// </summary>
        /// <param name="classeAcoes">Entidade ClasseAcoes</param>
        /// <returns>Void</returns>
        public void Atualizar(ClasseAcoes classeAcoes)
        {
            // There is no null check here, so classeAcoes and its Documento must be non-null.
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("UPDATE ");
                sql.Append("TFREDIST_CPSC_CLAS ");
                sql.Append("SET ");
                sql.Append("NUM_SEQ_DOCM = @NumeroSequencialDocumento, ");
                sql.Append("COD_CLAS_APRF = @ClasseAcao, ");
                sql.Append("QTE_ACAO_CIRC = @QuantidadeAcoes, ");
                sql.Append("PERC_ACAO_CIRC = @PercentualAcoes ");
                // The WHERE clause binds the same two values under separate names ending in 2. The
                // key columns are rewritten with their current values, so only QTE_ACAO_CIRC and
                // PERC_ACAO_CIRC change. For example, document 10 with class 3 updates only the
                // row (10, 3). A class not yet saved for that document updates nothing, without
                // error.
                sql.Append("WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento2 ");
                sql.Append("AND COD_CLAS_APRF = @ClasseAcao2");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", classeAcoes.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@ClasseAcao", classeAcoes.ClasseAcao);
                Database.AddInParameter("@QuantidadeAcoes", classeAcoes.QuantidadeAcoes);
                Database.AddInParameter("@PercentualAcoes", classeAcoes.PercentualAcoes);
                Database.AddInParameter("@NumeroSequencialDocumento2", classeAcoes.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@ClasseAcao2", classeAcoes.ClasseAcao);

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
        /// Use:
        /// Método para deletar as classes de ações de um documento.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Entidade: long</param>
        /// <returns>Void</returns>
        public void Excluir(long numeroSequencialDocumento)
        {
            // Removes every class row of the document in one statement.
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" DELETE FROM TFREDIST_CPSC_CLAS ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Removes the single row that matches the document and class of classeAcoes. classeAcoes
        /// and its Documento must be non-null.
        /// </summary>
        public void Excluir(ClasseAcoes classeAcoes)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" DELETE FROM TFREDIST_CPSC_CLAS ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                sql.Append(" AND COD_CLAS_APRF = @ClasseAcao ");
                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", classeAcoes.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@ClasseAcao", classeAcoes.ClasseAcao);

                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Use:
        /// Método para Selecionar ClasseAcoes.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Entidade: long</param>
        /// <param name="classeAcao">Entidade: int</param>
        /// <returns>ClasseAcoes</returns>
        public ClasseAcoes Selecionar(long numeroSequencialDocumento, int classeAcao)
        {
            // Stays null when no row matches the document and class, and that null is what the
            // method returns.
            ClasseAcoes classeAcoes = null;

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT ");
                sql.Append("NUM_SEQ_DOCM, ");
                sql.Append("COD_CLAS_APRF, ");
                sql.Append("QTE_ACAO_CIRC, ");
                sql.Append("PERC_ACAO_CIRC ");
                sql.Append("FROM ");
                sql.Append("TFREDIST_CPSC_CLAS ");
                sql.Append("WHERE ");
                sql.Append("NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                sql.Append(" AND ");
                sql.Append("COD_CLAS_APRF = @ClasseAcao");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@ClasseAcao", classeAcao);

                using (IDataReader dr = Database.ExecuteReader())
                {
                    // Only the first row is mapped.
                    if (dr.Read())
                    {
                        classeAcoes = ClasseAcaoHelper.PopulaTipoClasseAcoes(dr);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return classeAcoes;
        }

        /// <summary>
        /// Fecha a conexao
        /// </summary>
        private void FecharConexao()
        {
            // Repeated calls are harmless, because a connection that is already closed is not
            // closed again.
            if (this._conexao != null)
                if (this._conexao.State != ConnectionState.Closed) this._conexao.Close();
        }

    }
}
