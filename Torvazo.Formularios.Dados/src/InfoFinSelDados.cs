/*
 * Saves, updates, deletes and reads rows of HFREHIST_INFO_FINA_SEL. Each row is identified by
 * exercise number NUM_EXSO and document sequence number NUM_SEQ_DOCM, and holds profit, dividend,
 * return, retention and percentage values. Every data method builds its SQL with a StringBuilder,
 * creates a command on the inherited Database object, binds named parameters, executes, and calls
 * FecharConexao in a finally block. Exceptions reach the caller unchanged. Methods that take an
 * InfoFinSel draw both keys from its ExercicioSocial. Reads alias each column and turn every row
 * into an entity through InfoFinSelHelper.InfoFinSelHelperFull.
 */
namespace Torvazo.Formularios.Dados
{
    using System;
    using System.Data;
    using System.Collections.Generic;
    using System.Text;

    using Torvazo.Formularios.Entidades;
    using Torvazo.Formularios.FerramentasSQL;
    using Torvazo.Formularios.Utilidades;
    
    /// <summary>
    /// Essa classe é responsável por todas as ações de DataBase relacionadas 
    /// a classe InfoFinSel
    /// </summary>
    public class InfoFinSelDados : DadosBase
    {
        #region Constantes
        
        // Assinatura de segurança
        private const string ASSINATURA = "60C08BA5-A8B1-45eb-849A-6E30A789DFA4";
        
        #endregion

        #region Variáveis locais
        
        /// <summary>
        /// Connection closed by FecharConexao when present and open. Dispose and every data method
        /// go through that same check.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Starts false and guards the disposing branch of Dispose.
        /// </summary>
        private bool _isDisposed = false;
        
        #endregion

        #region Construtor
        
        public InfoFinSelDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // Exact, case-sensitive comparison: a null or different signature aborts construction
            // after the base constructor has already run.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #endregion

        #region Ações Backup

        /// <summary>
        /// Este método é usado para salvar um novo InfoFinSel.
        /// </summary>
        /// <param name="infoFinSel">InfoFinSel.</param>
        public void Salvar(InfoFinSel infoFinSel)
        {
            try
            {
                // The column list pairs one to one with the VALUES list. NUM_EXSO gets the
                // exercise number, NUM_SEQ_DOCM gets the document number, and the remaining six
                // columns get the financial values.
                StringBuilder sqlQuery = new StringBuilder();
                sqlQuery.AppendLine(" INSERT INTO HFREHIST_INFO_FINA_SEL");
                sqlQuery.AppendLine(" (           NUM_EXSO");
                sqlQuery.AppendLine(" ,           NUM_SEQ_DOCM");
                sqlQuery.AppendLine(" ,           VAL_LCLQ_AJU");
                sqlQuery.AppendLine(" ,           VAL_DIVI_DIST_TOT");
                sqlQuery.AppendLine(" ,           FAT_TAXA_RETO_PL");
                sqlQuery.AppendLine(" ,           VAL_LCLQ_RETE");
                sqlQuery.AppendLine(" ,           DATA_APRO_RETE_LCLQ");
                sqlQuery.AppendLine(" ,           PERC_DIVI_DIST_RELC_LCLQ_AJU)");
                sqlQuery.AppendLine(" VALUES");
                sqlQuery.AppendLine(" (           @NumeroExercicioSocial");
                sqlQuery.AppendLine(" ,           @NumeroSequencialDocumento");
                sqlQuery.AppendLine(" ,           @LucroLiquido");
                sqlQuery.AppendLine(" ,           @DividendoDistribuido");
                sqlQuery.AppendLine(" ,           @TaxaRetorno");
                sqlQuery.AppendLine(" ,           @LucroLiquidoRetido");
                sqlQuery.AppendLine(" ,           @DataAprovacaoRetencao");
                sqlQuery.AppendLine(" ,           @PercentualDividendoDistribuido)");
                
                Database.CreateSqlStringCommand(sqlQuery.ToString());
                
                // Both keys come from ExercicioSocial. Its NumeroSequencialExercicioSocial becomes
                // NUM_EXSO, and the document reached through its FormularioReferencia becomes
                // NUM_SEQ_DOCM, so one entity addresses the same row in Atualizar and Excluir.
                Database.AddInParameter("@NumeroExercicioSocial", infoFinSel.ExercicioSocial.NumeroSequencialExercicioSocial);
                Database.AddInParameter("@NumeroSequencialDocumento", infoFinSel.ExercicioSocial.FormularioReferencia.Documento.NumeroSequencialDocumento);
                // Values are bound as the entity holds them, without the rounding step the
                // valuation history class applies.
                Database.AddInParameter("@LucroLiquido", infoFinSel.LucroLiquido);
                Database.AddInParameter("@DividendoDistribuido", infoFinSel.DividendoDistribuido);
                Database.AddInParameter("@TaxaRetorno", infoFinSel.TaxaRetorno);
                Database.AddInParameter("@LucroLiquidoRetido", infoFinSel.LucroLiquidoRetido);
                Database.AddInParameter("@DataAprovacaoRetencao", infoFinSel.DataAprovacaoRetencao);
                Database.AddInParameter("@PercentualDividendoDistribuido", infoFinSel.PercentualDividendoDistribuido);
                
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
        /// Este método é usado para atualizar um InfoFinSel.
        /// </summary>
        /// <param name="infoFinSel">InfoFinSel.</param>
        public void Atualizar(InfoFinSel infoFinSel)
        {
            try
            {
                // Rewrites the six value columns of the rows matching the exercise and document
                // keys. The keys themselves cannot be changed through this statement.
                StringBuilder sqlQuery = new StringBuilder();
                sqlQuery.AppendLine("UPDATE");
                sqlQuery.AppendLine(" HFREHIST_INFO_FINA_SEL");
                sqlQuery.AppendLine(" SET");
                sqlQuery.AppendLine(" VAL_LCLQ_AJU = @LucroLiquido");
                sqlQuery.AppendLine(", VAL_DIVI_DIST_TOT = @DividendoDistribuido");
                sqlQuery.AppendLine(", FAT_TAXA_RETO_PL = @TaxaRetorno");
                sqlQuery.AppendLine(", VAL_LCLQ_RETE = @LucroLiquidoRetido");
                sqlQuery.AppendLine(", DATA_APRO_RETE_LCLQ = @DataAprovacaoRetencao");
                sqlQuery.AppendLine(", PERC_DIVI_DIST_RELC_LCLQ_AJU = @PercentualDividendoDistribuido");
                sqlQuery.AppendLine(" WHERE");
                sqlQuery.AppendLine(" NUM_EXSO = @NumeroExercicioSocial");
                sqlQuery.AppendLine(" AND");
                sqlQuery.AppendLine(" NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(sqlQuery.ToString());
                
                Database.AddInParameter("@LucroLiquido", infoFinSel.LucroLiquido);
                Database.AddInParameter("@DividendoDistribuido", infoFinSel.DividendoDistribuido);
                Database.AddInParameter("@TaxaRetorno", infoFinSel.TaxaRetorno);
                Database.AddInParameter("@LucroLiquidoRetido", infoFinSel.LucroLiquidoRetido);
                Database.AddInParameter("@DataAprovacaoRetencao", infoFinSel.DataAprovacaoRetencao);
                Database.AddInParameter("@PercentualDividendoDistribuido", infoFinSel.PercentualDividendoDistribuido);
                // The key parameters are added after the SET values, and they fill the WHERE
                // clause.
                Database.AddInParameter("@NumeroExercicioSocial", infoFinSel.ExercicioSocial.NumeroSequencialExercicioSocial);
                Database.AddInParameter("@NumeroSequencialDocumento", infoFinSel.ExercicioSocial.FormularioReferencia.Documento.NumeroSequencialDocumento);
                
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
        /// Este método é usado para excluir um InfoFinSel.
        /// </summary>
        /// <param name="infoFinSel">InfoFinSel.</param>
        public void Excluir(InfoFinSel infoFinSel)
        {
            try
            {
                StringBuilder sqlQuery = new StringBuilder();

                sqlQuery.AppendLine("DELETE FROM ");
                sqlQuery.AppendLine(" HFREHIST_INFO_FINA_SEL");
                sqlQuery.AppendLine(" WHERE");
                sqlQuery.AppendLine(" NUM_EXSO = @NumeroExercicioSocial");
                sqlQuery.AppendLine(" AND");
                sqlQuery.AppendLine(" NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(sqlQuery.ToString());
                
                // Only the entity's two keys are used. Its value fields play no part in choosing
                // which rows are deleted.
                Database.AddInParameter("@NumeroExercicioSocial", infoFinSel.ExercicioSocial.NumeroSequencialExercicioSocial);
                Database.AddInParameter("@NumeroSequencialDocumento", infoFinSel.ExercicioSocial.FormularioReferencia.Documento.NumeroSequencialDocumento);
                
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
        /// Este método é usado para excluir um InfoFinSel de um exercício social de um determinado Documento.
        /// </summary>
        /// <param name="numeroSequencialDocumento">numeroSequencialDocumento.</param>
        /// <param name="numeroExercicioSocial">numeroExercicioSocial.</param>
        public void Excluir(long numeroSequencialDocumento, int numeroExercicioSocial)
        {
            try
            {
                // Same DELETE as Excluir(InfoFinSel), for callers that hold only the raw keys
                // rather than an entity.
                StringBuilder sqlQuery = new StringBuilder();

                sqlQuery.AppendLine("DELETE FROM ");
                sqlQuery.AppendLine(" HFREHIST_INFO_FINA_SEL");
                sqlQuery.AppendLine(" WHERE");
                sqlQuery.AppendLine(" NUM_EXSO = @NumeroExercicioSocial");
                sqlQuery.AppendLine(" AND");
                sqlQuery.AppendLine(" NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(sqlQuery.ToString());

                Database.AddInParameter("@NumeroExercicioSocial", numeroExercicioSocial);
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
        /// Este método é usado para excluir  InfoFinSel da tabela de backup de um determinado Documento.
        /// </summary>
        /// <param name="numeroSequencialDocumento">numeroSequencialDocumento.</param>
        public void Excluir(long numeroSequencialDocumento)
        {
            try
            {
                // Clears every exercise of the document in one statement. A document with no rows
                // is left unchanged, and no error is raised.
                StringBuilder sqlQuery = new StringBuilder();

                sqlQuery.AppendLine("DELETE ");
                sqlQuery.AppendLine("  FROM HFREHIST_INFO_FINA_SEL ");
                sqlQuery.AppendLine(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(sqlQuery.ToString());
                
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
        /// Este método é usado para selecionar um InfoFinSel.
        /// </summary>
        /// <param name="numeroSequencialDocumento">numeroSequencialDocumento.</param>
        /// <param name="numeroExercicioSocial">numeroExercicioSocial.</param>
        /// <returns>InfoFinSel.</returns>
        public InfoFinSel Selecionar(long numeroSequencialDocumento, int numeroExercicioSocial)
        {
            // Stays null when no row matches, so a missing record reaches the caller as null
            // rather than as an exception.
            InfoFinSel item = null;

            try
            {
                StringBuilder sqlQuery = new StringBuilder();

                sqlQuery.AppendLine(" SELECT NUM_EXSO                     AS NumeroExercicioSocial");
                sqlQuery.AppendLine(" ,      NUM_SEQ_DOCM                 AS NumeroSequencialDocumento");
                sqlQuery.AppendLine(" ,      VAL_LCLQ_AJU                 AS LucroLiquido");
                sqlQuery.AppendLine(" ,      VAL_DIVI_DIST_TOT            AS DividendoDistribuido");
                sqlQuery.AppendLine(" ,      FAT_TAXA_RETO_PL             AS TaxaRetorno");
                sqlQuery.AppendLine(" ,      VAL_LCLQ_RETE                AS LucroLiquidoRetido");
                sqlQuery.AppendLine(" ,      DATA_APRO_RETE_LCLQ          AS DataAprovacaoRetencao");
                sqlQuery.AppendLine(" ,      PERC_DIVI_DIST_RELC_LCLQ_AJU AS PercentualDividendoDistribuido");
                // The column aliases give the names under which each row is handed to
                // InfoFinSelHelper.
                sqlQuery.AppendLine(" FROM   HFREHIST_INFO_FINA_SEL       AS InfoFinSel");
                sqlQuery.AppendLine(" WHERE  NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                sqlQuery.AppendLine(" AND  NUM_EXSO = @NumeroExercicioSocial");

                Database.CreateSqlStringCommand(sqlQuery.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroExercicioSocial", numeroExercicioSocial);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Only the first row read is turned into an entity. Any further rows with the
                    // same keys are ignored.
                    if (reader.Read())
                    {
                        item = InfoFinSelHelper.InfoFinSelHelperFull(reader);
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

            return item;
        }

        /// <summary>
        /// Este método é usado para listar InfoFinSel de um determinado documento backup.
        /// </summary>
        /// <param name="numeroSequencialDocumento">numeroSequencialDocumento.</param>
        /// <returns>lista de InfoFinSel.</returns>
        public IList<InfoFinSel> Listar(long numeroSequencialDocumento)
        {
            // Created before the try block, so an empty list is returned when the document has no
            // rows.
            IList<InfoFinSel> listaInfo = new List<InfoFinSel>();

            try
            {
                StringBuilder sqlQuery = new StringBuilder();

                sqlQuery.AppendLine(" SELECT NUM_EXSO                     AS NumeroExercicioSocial");
                sqlQuery.AppendLine(" ,      NUM_SEQ_DOCM                 AS NumeroSequencialDocumento");
                sqlQuery.AppendLine(" ,      VAL_LCLQ_AJU                 AS LucroLiquido");
                sqlQuery.AppendLine(" ,      VAL_DIVI_DIST_TOT            AS DividendoDistribuido");
                sqlQuery.AppendLine(" ,      FAT_TAXA_RETO_PL             AS TaxaRetorno");
                sqlQuery.AppendLine(" ,      VAL_LCLQ_RETE                AS LucroLiquidoRetido");
                sqlQuery.AppendLine(" ,      DATA_APRO_RETE_LCLQ          AS DataAprovacaoRetencao");
                sqlQuery.AppendLine(" ,      PERC_DIVI_DIST_RELC_LCLQ_AJU AS PercentualDividendoDistribuido");
                sqlQuery.AppendLine(" FROM   HFREHIST_INFO_FINA_SEL       AS InfoFinSel");
                sqlQuery.AppendLine(" WHERE  NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(sqlQuery.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // The query has no ORDER BY, so rows are taken in whatever order the database
                    // returns them.
                    while (reader.Read())
                    {
                        InfoFinSel item = InfoFinSelHelper.InfoFinSelHelperFull(reader);
                        listaInfo.Add(item);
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

            return listaInfo;
        }

        /// <summary>
        /// Este método é usado para obter a quantidade de registros de acordo com numeroSequencialDocumento.
        /// </summary>
        /// <param name="numeroSequencialDocumento">numeroSequencialDocumento.</param>
        /// <returns>quantidade de registros.</returns>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            long result = -1;

            try
            {
                StringBuilder sqlQuery = new StringBuilder();

                sqlQuery.Append(" SELECT COUNT(*) ");
                sqlQuery.Append(" FROM HFREHIST_INFO_FINA_SEL ");
                sqlQuery.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(sqlQuery.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                // ExecuteScalar returns the single COUNT(*) value, which is turned into text and
                // parsed; for example, a scalar 7 becomes "7" and then 7L.
                result = long.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return result;
        }
        
        #endregion

        #region Métodos utilitários
        /// <summary>
        /// Fechar a conexão, caso esteja aberta.
        /// Método utilitário, não faz parte da camada DAO.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The connection is closed only on the disposing path. A call with disposing false
                // skips it.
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
                // Runs even if closing the connection throws, so the base cleanup is never
                // skipped.
                base.Dispose(disposing);
            }
        }
        
        /// <summary>
        /// Fechar a conexão, caso esteja aberta.
        /// Método utilitário, não faz parte da camada DAO.
        /// </summary>
        private void FecharConexao()
        {
            // Does nothing when no connection object is held or when it is already closed.
            // Otherwise Close is called once.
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
