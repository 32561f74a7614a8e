/*
 * Persists and reads rows of HFREHIST_VALO_ACAO_PART_EMSS. Each row is identified by exercise
 * number, document sequence number and participant identifier, and carries two percentages and one
 * amount. Every public method follows one sequence on the inherited Database object: create a
 * command from SQL text (mostly taken from the private query properties), add named parameters,
 * execute, and call FecharConexao in a finally block. Insert and update reject a null entity and
 * round the percentages to six places and the amount to two before binding. The two list methods
 * read exercise rows from TFREEXSO with the latest end date first, and one of them joins the
 * history of a single participant.
 */
namespace Torvazo.Formularios.Dados
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;

    using Torvazo.Formularios.Entidades;
    using Torvazo.Formularios.FerramentasSQL;
    using Torvazo.Formularios.Utilidades;

    /// <summary>
    /// Histórico valorização por ação emissor.
    /// </summary>
    public class HistoricoValorizacaoAcaoParticipacaoEmissorDados : DadosBase
    {
        #region Constantes

        // Assinatura de segurança
        private const string ASSINATURA = "BC077220-B8EB-42ff-B1A0-9AF82A12A7A8";

        #endregion

        #region Variáveis locais

        /// <summary>
        /// Connection checked by FecharConexao, which closes it only when it is non-null and not
        /// already closed.
        /// </summary>
        private IDbConnection _conexao;

        #endregion

        #region Construtor

        /// <summary>
        /// Construtor padrão.
        /// </summary>
        public HistoricoValorizacaoAcaoParticipacaoEmissorDados(Database database, string assinatura) :
            base(database, assinatura)
        {
            // The comparison is exact and case-sensitive, so a null signature or any other string
            // aborts construction. The base constructor has already run with that signature by
            // this point.
            if (!ASSINATURA.Equals(assinatura))
                throw new Exception("Assinatura de assembly inválida!");
        }

        #endregion

        #region Queries

        /// <summary>
        /// UPDATE that rewrites only the three value columns of the rows matching exercise,
        /// document and participant. The key columns are never changed by this statement.
        /// </summary>
        private string QueryAtualizar
        {
            get
            {
                StringBuilder sqlQuery = new StringBuilder();
                sqlQuery.AppendLine(" UPDATE HFREHIST_VALO_ACAO_PART_EMSS");
                sqlQuery.AppendLine(" SET    PERC_VALO_PART_VAL_CTBL = @PercentualValorizacaoParticipacaoValorContabil");
                sqlQuery.AppendLine(" ,      PERC_VALO_PART_VAL_MERC = @PercentualValorizacaoParticipacaoValorMercado");
                sqlQuery.AppendLine(" ,      VAL_MONT_DIVI_RECB = @ValorMontanteDividendoRecebido");
                // All three key columns must match. If no row matches, the update affects nothing
                // and raises no error.
                sqlQuery.AppendLine(" WHERE  NUM_EXSO = @NumeroExercicio");
                sqlQuery.AppendLine(" AND    NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                sqlQuery.AppendLine(" AND    NUM_IDT_PART_SCTR_SCOL = @NumeroIdentificadorSoemParticipante");

                return sqlQuery.ToString();
            }
        }

        /// <summary>
        /// Counts history rows for one participant within one document across all exercises.
        /// PossuiFilhos reads the result back by the column name Registros.
        /// </summary>
        private string QueryPossuiFilhos
        {
            get { return "SELECT COUNT(*) AS Registros FROM HFREHIST_VALO_ACAO_PART_EMSS WHERE NUM_IDT_PART_SCTR_SCOL = @numeroIdentificadorSoemParticipante AND NUM_SEQ_DOCM = @NumeroSequencialDocumento"; }
        }

        /// <summary>
        /// Deletes the participant's history rows for every exercise of the document at once,
        /// unlike the document-wide delete in Excluir(long).
        /// </summary>
        private string QueryExcluir
        {
            get { return "DELETE FROM HFREHIST_VALO_ACAO_PART_EMSS WHERE NUM_IDT_PART_SCTR_SCOL = @NumeroIdentificadorSoemParticipante AND NUM_SEQ_DOCM = @NumeroSequencialDocumento"; }
        }

        /// <summary>
        /// INSERT that writes all six columns of a history row, keys and values together, in the
        /// same order as the placeholders below.
        /// </summary>
        private string QueryInserir
        {
            get
            {
                StringBuilder sqlQuery = new StringBuilder();
                sqlQuery.AppendLine(" INSERT INTO HFREHIST_VALO_ACAO_PART_EMSS");
                sqlQuery.AppendLine(" (           NUM_IDT_PART_SCTR_SCOL");
                sqlQuery.AppendLine(" ,           PERC_VALO_PART_VAL_CTBL");
                sqlQuery.AppendLine(" ,           PERC_VALO_PART_VAL_MERC");
                sqlQuery.AppendLine(" ,           VAL_MONT_DIVI_RECB");
                sqlQuery.AppendLine(" ,           NUM_SEQ_DOCM");
                sqlQuery.AppendLine(" ,           NUM_EXSO)");
                sqlQuery.AppendLine(" VALUES");
                sqlQuery.AppendLine(" (           @NumeroIdentificadorSoemParticipante");
                sqlQuery.AppendLine(" ,           @PercentualValorizacaoParticipacaoValorContabil");
                sqlQuery.AppendLine(" ,           @PercentualValorizacaoParticipacaoValorMercado");
                sqlQuery.AppendLine(" ,           @ValorMontanteDividendoRecebido");
                sqlQuery.AppendLine(" ,           @NumeroSequencialDocumento");
                sqlQuery.AppendLine(" ,           @NumeroExercicio)");

                return sqlQuery.ToString();
            }
        }

        /// <summary>
        /// Lists the exercises of a document together with one participant's history values. The
        /// columns are aliased to the entity's property names so ListarHistoricoValorizacao can
        /// read each one by name.
        /// </summary>
        private string QueryListar
        {
            get
            {
                StringBuilder sqlQuery = new StringBuilder();
                sqlQuery.AppendLine(" SELECT     HFREHIST_VALO_ACAO_PART_EMSS.NUM_IDT_PART_SCTR_SCOL       AS NumeroIdentificadorSoemParticipante");
                sqlQuery.AppendLine(" ,          HFREHIST_VALO_ACAO_PART_EMSS.NUM_EXSO                AS NumeroExercicio");
                sqlQuery.AppendLine(" ,          TFREEXSO.NUM_SEQ_DOCM                                AS NumeroSequencialDocumento");
                sqlQuery.AppendLine(" ,          TFREEXSO.DATA_INIC_EXSO                              AS DataInicioExercicioSocial");
                sqlQuery.AppendLine(" ,          TFREEXSO.DATA_FIM_EXSO                               AS DataFimExercicioSocial");
                sqlQuery.AppendLine(" ,          HFREHIST_VALO_ACAO_PART_EMSS.PERC_VALO_PART_VAL_CTBL AS PercentualValorizacaoParticipacaoValorContabil");
                sqlQuery.AppendLine(" ,          HFREHIST_VALO_ACAO_PART_EMSS.PERC_VALO_PART_VAL_MERC AS PercentualValorizacaoParticipacaoValorMercado");
                sqlQuery.AppendLine(" ,          HFREHIST_VALO_ACAO_PART_EMSS.VAL_MONT_DIVI_RECB      AS ValorMontanteDividendoRecebido");
                sqlQuery.AppendLine(" FROM       TFREEXSO");
                // History rows are matched to exercises by exercise number only. The document
                // filter is applied to TFREEXSO, not to the history table.
                sqlQuery.AppendLine(" LEFT JOIN HFREHIST_VALO_ACAO_PART_EMSS                         ON HFREHIST_VALO_ACAO_PART_EMSS.NUM_EXSO = TFREEXSO.NUM_EXSO");
                sqlQuery.AppendLine(" WHERE      TFREEXSO.NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                // This condition tests a column of the joined table. An exercise with no history
                // row for the participant gets NULL here and is dropped, so only exercises that
                // have history come back.
                sqlQuery.AppendLine(" AND        HFREHIST_VALO_ACAO_PART_EMSS.NUM_IDT_PART_SCTR_SCOL = @NumeroIdentificadorSoemParticipante");
                sqlQuery.AppendLine(" ORDER BY   TFREEXSO.DATA_FIM_EXSO DESC");

                return sqlQuery.ToString();
            }
        }

        // Essa query serve para listar as datas finais de cada ano em histórico
        // para que assim possa ser feita uma comparação posterior com as datas de encerramento
        // dos exercícios existentes
        private string QueryListarDatasEncerramentoHistorico
        {
            get
            {
                // This reads only TFREEXSO, so every exercise of the document is returned whether
                // or not it has history rows, latest end date first.
                StringBuilder sqlQuery = new StringBuilder();
                sqlQuery.AppendLine(" SELECT ");
                sqlQuery.AppendLine(" NUM_EXSO AS NumeroExercicio, ");
                sqlQuery.AppendLine(" DATA_FIM_EXSO AS DataFimExercicioSocial ");
                sqlQuery.AppendLine(" FROM TFREEXSO ");
                sqlQuery.AppendLine(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                sqlQuery.AppendLine(" ORDER BY DATA_FIM_EXSO DESC ");

                return sqlQuery.ToString();
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Este método é usado para atualizar um HistoricoValorizacaoAcaoParticipacaoEmissor.
        /// </summary>
        /// <param name="histVal">HistoricoValorizacaoAcaoParticipacaoEmissor.</param>
        public void Atualizar(HistoricoValorizacaoAcaoParticipacaoEmissor histVal)
        {
            // A null entity is rejected before any command is created.
            if (histVal == null)
                throw new Exception("Parâmetro não pode ser nulo.");

            try
            {
                Database.CreateSqlStringCommand(QueryAtualizar);
                // Decimal.Round defaults to banker's rounding, so a midpoint goes to the even
                // digit: 1.2345675 becomes 1.234568, while 1.2345665 becomes 1.234566.
                Database.AddInParameter("@PercentualValorizacaoParticipacaoValorContabil",
                                        Decimal.Round(histVal.PercentualValorizacaoParticipacaoValorContabil, 6));

                Database.AddInParameter("@PercentualValorizacaoParticipacaoValorMercado",
                                        Decimal.Round(histVal.PercentualValorizacaoParticipacaoValorMercado, 6));

                // The amount keeps two places under the same to-even rule: 10.125 gives 10.12, and
                // 10.135 gives 10.14.
                Database.AddInParameter("@ValorMontanteDividendoRecebido",
                                        Decimal.Round(histVal.ValorMontanteDividendoRecebido, 2));

                Database.AddInParameter("@NumeroExercicio", histVal.NumeroExercicio);
                // The document number comes from the entity's FormularioReferencia.Documento, not
                // from a field on the entity itself.
                Database.AddInParameter("@NumeroSequencialDocumento", histVal.FormularioReferencia.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificadorSoemParticipante", histVal.NumeroIdentificadorSoemParticipante);
                Database.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // This runs on success and on failure, so the connection check happens even when
                // the update throws.
                FecharConexao();
            }
        }

        /// <summary>
        /// Este método é usado para verificar se o HistoricoValorizacaoAcaoParticipacaoEmissor tem filhos.
        /// </summary>
        /// <param name="numeroIdentificadorSoemParticipante">numeroIdentificadorSoemParticipante.</param>
        /// <param name="numeroSequencialDocumento">numeroSequencialDocumento.</param>
        /// <returns>Retorna quantidades de filhos.</returns>
        public int PossuiFilhos(int numeroIdentificadorSoemParticipante, long numeroSequencialDocumento)
        {
            // The count stays 0 if the reader yields no row. COUNT(*) without GROUP BY returns
            // exactly one row, so in practice the count is always read.
            int retorno = 0;
            try
            {
                Database.CreateSqlStringCommand(QueryPossuiFilhos);
                Database.AddInParameter("@NumeroIdentificadorSoemParticipante", numeroIdentificadorSoemParticipante);
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    if (reader.Read())
                        retorno = RetornarCampo(reader["Registros"], 0);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                FecharConexao();
            }

            return retorno;
        }

        /// <summary>
        /// Este método é usado para excluir um histórico de valorização de acordo com o soem participante.
        /// </summary>
        /// <param name="numeroSoemParticipante">numeroSoemParticipante.</param>
        /// <param name="numeroSequencialDocumento">numeroSequencialDocumento.</param>
        public void Excluir(int numeroSoemParticipante, long numeroSequencialDocumento)
        {
            try
            {
                // This uses the same key pair as PossuiFilhos, so a caller can first count the
                // rows this call will delete.
                Database.CreateSqlStringCommand(QueryExcluir);
                Database.AddInParameter("@NumeroIdentificadorSoemParticipante", numeroSoemParticipante);
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Este método é usado para excluir um histórico de valorização de acordo com o sequencial do Documento.
        /// </summary>
        /// <param name="numeroSequencialDocumento">numeroSequencialDocumento.</param>
        public void Excluir(long numeroSequencialDocumento)
        {
            try
            {
                // This is wider than the other overload: every participant's history for the
                // document is removed in one statement.
                Database.CreateSqlStringCommand("DELETE FROM HFREHIST_VALO_ACAO_PART_EMSS WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Este método é usado para inserir um novo Histórico de valorização.
        /// </summary>
        /// <param name="histVal">HistoricoValorizacaoAcaoParticipacaoEmissor.</param>
        public void Inserir(HistoricoValorizacaoAcaoParticipacaoEmissor histVal)
        {
            if (histVal == null)
                throw new Exception("Parâmetro não pode ser nulo.");

            try
            {
                // The same rounding as in Atualizar is applied before binding, so identical input
                // is stored identically whether it is inserted or updated.
                Database.CreateSqlStringCommand(QueryInserir);
                Database.AddInParameter("@NumeroIdentificadorSoemParticipante", histVal.NumeroIdentificadorSoemParticipante);
                Database.AddInParameter("@PercentualValorizacaoParticipacaoValorContabil",
                                        Decimal.Round(histVal.PercentualValorizacaoParticipacaoValorContabil, 6));

                Database.AddInParameter("@PercentualValorizacaoParticipacaoValorMercado",
                                        Decimal.Round(histVal.PercentualValorizacaoParticipacaoValorMercado, 6));

                Database.AddInParameter("@ValorMontanteDividendoRecebido",
                                        Decimal.Round(histVal.ValorMontanteDividendoRecebido, 2));

                Database.AddInParameter("@NumeroSequencialDocumento", histVal.FormularioReferencia.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroExercicio", histVal.NumeroExercicio);
                Database.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Este método é usado para listar Histórico de valorização por ação do SoemParticipante.
        /// </summary>
        /// <param name="soem">SociedadesEmissorTenhaParticipacao.</param>
        /// <returns>Retorna um lista de Historico de valorização por ação do SoemParticipante.</returns>
        public List<HistoricoValorizacaoAcaoParticipacaoEmissor> ListarHistoricoValorizacao(
            SociedadesEmissorTenhaParticipacao soem)
        {
            try
            {
                // A new list is built on each call. When no exercise has history for the
                // participant, an empty list is returned rather than null.
                List<HistoricoValorizacaoAcaoParticipacaoEmissor> listaHistorico
                    = new List<HistoricoValorizacaoAcaoParticipacaoEmissor>();

                Database.CreateSqlStringCommand(QueryListar);
                // The document number is taken from the participant object's form reference, and
                // the participant key from IdSoemParticipante.
                Database.AddInParameter("@NumeroSequencialDocumento", soem.FormularioReferencia.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificadorSoemParticipante", soem.IdSoemParticipante);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        HistoricoValorizacaoAcaoParticipacaoEmissor item = new HistoricoValorizacaoAcaoParticipacaoEmissor();
                        // Each field is read by its alias, with the freshly constructed item's
                        // current value passed as RetornarCampo's second argument.
                        item.NumeroIdentificadorSoemParticipante = RetornarCampo(reader["NumeroIdentificadorSoemParticipante"], item.NumeroIdentificadorSoemParticipante);
                        item.NumeroExercicio = RetornarCampo(reader["NumeroExercicio"], item.NumeroExercicio);
                        item.DataInicioExercicioSocial = RetornarCampo(reader["DataInicioExercicioSocial"], item.DataInicioExercicioSocial);
                        item.DataFimExercicioSocial = RetornarCampo(reader["DataFimExercicioSocial"], item.DataFimExercicioSocial);
                        // The document number is read from the TFREEXSO column, not from the
                        // history table.
                        item.FormularioReferencia.Documento.NumeroSequencialDocumento = RetornarCampo(reader["NumeroSequencialDocumento"], item.FormularioReferencia.Documento.NumeroSequencialDocumento);
                        item.PercentualValorizacaoParticipacaoValorContabil = RetornarCampo(reader["PercentualValorizacaoParticipacaoValorContabil"], item.PercentualValorizacaoParticipacaoValorContabil);
                        item.PercentualValorizacaoParticipacaoValorMercado = RetornarCampo(reader["PercentualValorizacaoParticipacaoValorMercado"], item.PercentualValorizacaoParticipacaoValorMercado);
                        item.ValorMontanteDividendoRecebido = RetornarCampo(reader["ValorMontanteDividendoRecebido"], item.ValorMontanteDividendoRecebido);
                        listaHistorico.Add(item);
                    }
                }

                return listaHistorico;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Este método serve para listar as datas finais do HistoricoValorizacao,
        /// de modo que essas datas possam ser posteriormente comparadas para
        /// identificação de dados divergentes
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <returns></returns>
        public List<HistoricoValorizacaoAcaoParticipacaoEmissor>
            ListarDatasEncerramentoHistorico(long numeroSequencialDocumento)
        {
            try
            {
                List<HistoricoValorizacaoAcaoParticipacaoEmissor> listaDatasEncerramentoHist
                    = new List<HistoricoValorizacaoAcaoParticipacaoEmissor>();

                // Only NumeroExercicio and DataFimExercicioSocial are filled on each returned
                // entity. All other properties keep whatever the constructor gives them.
                Database.CreateSqlStringCommand(QueryListarDatasEncerramentoHistorico);
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        HistoricoValorizacaoAcaoParticipacaoEmissor item
                            = new HistoricoValorizacaoAcaoParticipacaoEmissor();

                        item.NumeroExercicio = RetornarCampo(reader["NumeroExercicio"], item.NumeroExercicio);
                        item.DataFimExercicioSocial = RetornarCampo(reader["DataFimExercicioSocial"], item.DataFimExercicioSocial);

                        listaDatasEncerramentoHist.Add(item);
                    }
                }

                return listaDatasEncerramentoHist;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                FecharConexao();
            }
        }

        #endregion

        #region Métodos utilitários

        /// <summary>
        /// Fechar a conexão, caso esteja aberta.
        /// Método utilitário, não faz parte da camada DAO.
        /// </summary>
        private void FecharConexao()
        {
            // Both checks matter: a null field is skipped, and a connection that is already closed
            // is not closed again.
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
