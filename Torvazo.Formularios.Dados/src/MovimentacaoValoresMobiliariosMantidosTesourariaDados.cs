/*
 * Reads and writes rows of HFREHIST_MVTO_VLMO. Each row is keyed by a database-generated identity,
 * a document number and a fiscal-year number, and carries quantity, total and average-price
 * figures for the opening balance, acquisitions, disposals, cancellations and closing balance. The
 * Query properties build SQL text with named placeholders. Each public method sets one of these
 * texts as the current command on the inherited Database, binds values from the entity or its
 * arguments by name, runs it, and calls FecharConexao in a finally block. Inserir issues a second
 * command right after the INSERT to read back the generated key, so those two steps must stay in
 * that order. The constructor refuses any caller that does not pass the expected signature string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Torvazo.Formularios.Dados.Helper;
using Torvazo.Formularios.Entidades;
using System.Data;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// All data access goes through the Database instance held by DadosBase; this class adds only
    /// SQL text, parameter binding and row mapping.
    /// </summary>
    public class MovimentacaoValoresMobiliariosMantidosTesourariaDados : DadosBase
    {
        /// <summary>
        /// Only FecharConexao reads this field, and it closes the connection only when the field is
        /// set and the connection is not already closed.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Expected value of the constructor's assinatura argument. string.Equals compares
        /// ordinally, so the match is exact and case-sensitive.
        /// </summary>
        private const string ASSINATURA = "BC077220-B8EB-42ff-B1A0-9AF82A12A7A8";

        /// <summary>
        /// The base constructor runs before this check, so DadosBase has already received the
        /// arguments when a wrong signature makes this throw. A null assinatura also fails, because
        /// Equals returns false for null.
        /// </summary>
        public MovimentacaoValoresMobiliariosMantidosTesourariaDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            if (!ASSINATURA.Equals(assinatura))
                throw new Exception("Assinatura de assembly inválida!");
        }

        /// <summary>
        /// Builds a new UPDATE text on every read. It rewrites all eighteen value columns but not
        /// NUM_SEQ_DOCM or NUM_EXSO, which are used only, with NUM_IDT_VLMO, to locate the row. If
        /// the three keys do not all match a row, nothing changes and no error is raised, since an
        /// UPDATE affecting zero rows is not a failure.
        /// </summary>
        public string QueryAtualizar
        {
            get
            {
                StringBuilder query = new StringBuilder();
                query.AppendLine(" UPDATE HFREHIST_MVTO_VLMO");
                query.AppendLine(" SET    COD_VLMO               = @CodigoValorMobiliario");
                query.AppendLine(" ,      COD_ESPE_ACAO          = @CodigoEspecieAcao");
                query.AppendLine(" ,      COD_CLAS_APRF          = @CodigoClasseAcaoPreferencial");
                query.AppendLine(" ,      DESC_VLMO              = @DescricaoValorMobiliario");
                query.AppendLine(" ,      QTE_FISI_SALD_INIC     = @QuantidadeFisicaSaldoInicial");
                query.AppendLine(" ,      VAL_TOT_SALD_INIC      = @ValorTotalSaldoInicial");
                query.AppendLine(" ,      VAL_PREC_MED_SALD_INIC = @ValorPrecoMedioSaldoInicial");
                query.AppendLine(" ,      QTE_FISI_AQUI          = @QuantidadeFisicaAquisicao");
                query.AppendLine(" ,      VAL_TOT_AQUI           = @ValorTotalAquisicao");
                query.AppendLine(" ,      QTE_FISI_ALIE          = @QuantidadeFisicaAlienacao");
                query.AppendLine(" ,      VAL_TOT_ALIE           = @ValorTotalAlienacao");
                query.AppendLine(" ,      VAL_PREC_MED_ALIE      = @ValorPrecoMedioAlienacao");
                query.AppendLine(" ,      VAL_PREC_MED_AQUI      = @ValorPrecoMedioAquisicao");
                query.AppendLine(" ,      QTE_FISI_CANC          = @QuantidadeFisicaCancelamento");
                query.AppendLine(" ,      VAL_TOT_CANC           = @ValorTotalCancelamento");
                query.AppendLine(" ,      VAL_PREC_MED_CANC      = @ValorPrecoMedioCancelamento");
                query.AppendLine(" ,      QTE_FISI_SALD_FIM      = @QuantidadeFisicaSaldoFinal");
                query.AppendLine(" ,      VAL_TOT_SALD_FIM       = @ValorTotalSaldoFinal");
                query.AppendLine(" ,      VAL_PREC_MED_SALD_FIM  = @ValorPrecoMedioSaldoFinal");
                // All three keys must match, so updating a row under a different document or
                // fiscal year than it was inserted with affects nothing.
                query.AppendLine(" WHERE  NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliarioMantidoTerouraria");
                query.AppendLine(" AND    NUM_SEQ_DOCM           = @NumeroSequencialDocumento");
                query.AppendLine(" AND    NUM_EXSO               = @ExercicioSocial");

                return query.ToString();
            }
        }

        /// <summary>
        /// NUM_IDT_VLMO is absent from the column list, so the database supplies it and Inserir
        /// reads it back afterwards. The column list and VALUES list have 21 entries each, in the
        /// same order; adding a column means adding its placeholder at the same position.
        /// </summary>
        public string QueryInserir
        {
            get
            {
                StringBuilder query = new StringBuilder();

                query.AppendLine(" INSERT INTO HFREHIST_MVTO_VLMO");
                query.AppendLine(" (           NUM_SEQ_DOCM");
                query.AppendLine(" ,           NUM_EXSO");
                query.AppendLine(" ,           COD_VLMO");
                query.AppendLine(" ,           COD_ESPE_ACAO");
                query.AppendLine(" ,           COD_CLAS_APRF");
                query.AppendLine(" ,           DESC_VLMO");
                query.AppendLine(" ,           QTE_FISI_SALD_INIC");
                query.AppendLine(" ,           VAL_TOT_SALD_INIC");
                query.AppendLine(" ,           VAL_PREC_MED_SALD_INIC");
                query.AppendLine(" ,           QTE_FISI_AQUI");
                query.AppendLine(" ,           VAL_TOT_AQUI");
                query.AppendLine(" ,           QTE_FISI_ALIE");
                query.AppendLine(" ,           VAL_TOT_ALIE");
                query.AppendLine(" ,           VAL_PREC_MED_ALIE");
                query.AppendLine(" ,           VAL_PREC_MED_AQUI");
                query.AppendLine(" ,           QTE_FISI_CANC");
                query.AppendLine(" ,           VAL_TOT_CANC");
                query.AppendLine(" ,           VAL_PREC_MED_CANC");
                query.AppendLine(" ,           QTE_FISI_SALD_FIM");
                query.AppendLine(" ,           VAL_TOT_SALD_FIM");
                query.AppendLine(" ,           VAL_PREC_MED_SALD_FIM)");
                query.AppendLine(" VALUES(     @NumeroSequencialDocumento");
                query.AppendLine(" ,           @ExercicioSocial");
                query.AppendLine(" ,           @CodigoValorMobiliario");
                query.AppendLine(" ,           @CodigoEspecieAcao");
                query.AppendLine(" ,           @CodigoClasseAcaoPreferencial");
                query.AppendLine(" ,           @DescricaoValorMobiliario");
                query.AppendLine(" ,           @QuantidadeFisicaSaldoInicial");
                query.AppendLine(" ,           @ValorTotalSaldoInicial");
                query.AppendLine(" ,           @ValorPrecoMedioSaldoInicial");
                query.AppendLine(" ,           @QuantidadeFisicaAquisicao");
                query.AppendLine(" ,           @ValorTotalAquisicao");
                query.AppendLine(" ,           @QuantidadeFisicaAlienacao");
                query.AppendLine(" ,           @ValorTotalAlienacao");
                query.AppendLine(" ,           @ValorPrecoMedioAlienacao");
                query.AppendLine(" ,           @ValorPrecoMedioAquisicao");
                query.AppendLine(" ,           @QuantidadeFisicaCancelamento");
                query.AppendLine(" ,           @ValorTotalCancelamento");
                query.AppendLine(" ,           @ValorPrecoMedioCancelamento");
                query.AppendLine(" ,           @QuantidadeFisicaSaldoFinal");
                query.AppendLine(" ,           @ValorTotalSaldoFinal");
                query.AppendLine(" ,           @ValorPrecoMedioSaldoFinal)");

                return query.ToString();
            }
        }

        /// <summary>
        /// Only NUM_SEQ_DOCM is filtered, so all rows of one document are returned across every
        /// fiscal year. Each column is aliased to the same name as its placeholder elsewhere, so
        /// the reader exposes fields under those names, not the table's column names.
        /// </summary>
        public string QueryListar
        {
            get
            {
                StringBuilder query = new StringBuilder();
                query.AppendLine(" SELECT NUM_IDT_VLMO AS NumeroIdentificacaoValorMobiliarioMantidoTerouraria");
                query.AppendLine(" ,      NUM_SEQ_DOCM           AS NumeroSequencialDocumento");
                query.AppendLine(" ,      NUM_EXSO               AS ExercicioSocial");
                query.AppendLine(" ,      COD_VLMO               AS CodigoValorMobiliario");
                query.AppendLine(" ,      COD_ESPE_ACAO          AS CodigoEspecieAcao");
                query.AppendLine(" ,      COD_CLAS_APRF          AS CodigoClasseAcaoPreferencial");
                query.AppendLine(" ,      DESC_VLMO              AS DescricaoValorMobiliario");
                query.AppendLine(" ,      QTE_FISI_SALD_INIC     AS QuantidadeFisicaSaldoInicial");
                query.AppendLine(" ,      VAL_TOT_SALD_INIC      AS ValorTotalSaldoInicial");
                query.AppendLine(" ,      VAL_PREC_MED_SALD_INIC AS ValorPrecoMedioSaldoInicial");
                query.AppendLine(" ,      QTE_FISI_AQUI          AS QuantidadeFisicaAquisicao");
                query.AppendLine(" ,      VAL_TOT_AQUI           AS ValorTotalAquisicao");
                query.AppendLine(" ,      QTE_FISI_ALIE          AS QuantidadeFisicaAlienacao");
                query.AppendLine(" ,      VAL_TOT_ALIE           AS ValorTotalAlienacao");
                query.AppendLine(" ,      VAL_PREC_MED_ALIE      AS ValorPrecoMedioAlienacao");
                query.AppendLine(" ,      VAL_PREC_MED_AQUI      AS ValorPrecoMedioAquisicao");
                query.AppendLine(" ,      QTE_FISI_CANC          AS QuantidadeFisicaCancelamento");
                query.AppendLine(" ,      VAL_TOT_CANC           AS ValorTotalCancelamento");
                query.AppendLine(" ,      VAL_PREC_MED_CANC      AS ValorPrecoMedioCancelamento");
                query.AppendLine(" ,      QTE_FISI_SALD_FIM      AS QuantidadeFisicaSaldoFinal");
                query.AppendLine(" ,      VAL_TOT_SALD_FIM       AS ValorTotalSaldoFinal");
                query.AppendLine(" ,      VAL_PREC_MED_SALD_FIM  AS ValorPrecoMedioSaldoFinal");
                query.AppendLine(" FROM   HFREHIST_MVTO_VLMO");
                query.AppendLine(" WHERE  NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                return query.ToString();
            }
        }

        /// <summary>
        /// Uses the same three-key filter as QueryAtualizar, so it deletes at most the rows
        /// matching identity, document and fiscal year together.
        /// </summary>
        public string QueryExcluir
        {
            get
            {
                StringBuilder query = new StringBuilder();
                query.AppendLine(" DELETE FROM HFREHIST_MVTO_VLMO ");
                query.AppendLine(" WHERE  NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliarioMantidoTerouraria");
                query.AppendLine(" AND    NUM_SEQ_DOCM           = @NumeroSequencialDocumento");
                query.AppendLine(" AND    NUM_EXSO               = @ExercicioSocial");

                return query.ToString();
            }
        }

        /// <summary>
        /// This deletes only rows whose document has no entry protocol (num_prot_entr is null) and
        /// is named as num_docm_relc by a document of the given NORROVIO registration that also has no
        /// entry protocol. Rows of documents that already have a protocol are kept.
        /// </summary>
        public string QueryExcluirTodos
        {
            get
            {
                StringBuilder query = new StringBuilder();
                query.AppendLine(" DELETE FROM HFREHIST_MVTO_VLMO ");
                // If a num_docm_relc value is NULL, it matches nothing under IN in SQL, so
                // documents reached only through such rows are never deleted. The same
                // registration number feeds only the innermost subquery.
                query.AppendLine(" WHERE NUM_SEQ_DOCM in (select num_seq_docm from tfredocm where num_prot_entr is null and num_seq_docm in (select num_docm_relc from tfredocm where num_seq_reg_norrovio = @NumeroSequencialRegistroNorrovio  and num_prot_entr is null))");
                return query.ToString();
            }
        }

        /// <summary>
        /// Unlike QueryExcluir, this ignores the identity and the fiscal year and removes every row
        /// of one document. Within this class, ExcluirTodos(long) is the only member that reads it.
        /// </summary>
        public string QueryExcluirTodos2
        {
            get
            {
                StringBuilder query = new StringBuilder();
                query.AppendLine(" DELETE FROM HFREHIST_MVTO_VLMO ");
                query.AppendLine(" WHERE NUM_SEQ_DOCM  = @NumeroSequencialDocumento");
                return query.ToString();
            }
        }

        /// <summary>
        /// FormularioReferencia.Documento and ExercicioSocial must be non-null. Otherwise, reading
        /// their numbers throws NullReferenceException before any SQL runs, though FecharConexao
        /// still runs in finally. On success, the same instance comes back with its identity
        /// property filled in.
        /// </summary>
        public MovimentacaoValoresMobiliariosMantidosTesouraria Inserir(MovimentacaoValoresMobiliariosMantidosTesouraria movimentacaoValores)
        {
            if (movimentacaoValores == null)
                throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                // Each placeholder of QueryInserir gets exactly one binding below, matched by
                // name, after the command text has been set.
                Database.CreateSqlStringCommand(QueryInserir);
                Database.AddInParameter("@NumeroSequencialDocumento", movimentacaoValores.FormularioReferencia.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@ExercicioSocial", movimentacaoValores.ExercicioSocial.NumeroSequencialExercicioSocial);
                Database.AddInParameter("@CodigoValorMobiliario", movimentacaoValores.CodigoValorMobiliario);
                Database.AddInParameter("@CodigoEspecieAcao", movimentacaoValores.CodigoEspecieAcao);
                Database.AddInParameter("@CodigoClasseAcaoPreferencial", movimentacaoValores.CodigoClasseAcaoPreferencial);
                Database.AddInParameter("@DescricaoValorMobiliario", movimentacaoValores.DescricaoValorMobiliario);
                Database.AddInParameter("@QuantidadeFisicaSaldoInicial", movimentacaoValores.QuantidadeFisicaSaldoInicial);
                Database.AddInParameter("@ValorTotalSaldoInicial", movimentacaoValores.ValorTotalSaldoInicial);
                Database.AddInParameter("@ValorPrecoMedioSaldoInicial", movimentacaoValores.ValorPrecoMedioSaldoInicial);
                Database.AddInParameter("@QuantidadeFisicaAquisicao", movimentacaoValores.QuantidadeFisicaAquisicao);
                Database.AddInParameter("@ValorTotalAquisicao", movimentacaoValores.ValorTotalAquisicao);
                Database.AddInParameter("@QuantidadeFisicaAlienacao", movimentacaoValores.QuantidadeFisicaAlienacao);
                Database.AddInParameter("@ValorTotalAlienacao", movimentacaoValores.ValorTotalAlienacao);
                Database.AddInParameter("@ValorPrecoMedioAlienacao", movimentacaoValores.ValorPrecoMedioAlienacao);
                Database.AddInParameter("@ValorPrecoMedioAquisicao", movimentacaoValores.ValorPrecoMedioAquisicao);
                Database.AddInParameter("@QuantidadeFisicaCancelamento", movimentacaoValores.QuantidadeFisicaCancelamento);
                Database.AddInParameter("@ValorTotalCancelamento", movimentacaoValores.ValorTotalCancelamento);
                Database.AddInParameter("@ValorPrecoMedioCancelamento", movimentacaoValores.ValorPrecoMedioCancelamento);
                Database.AddInParameter("@QuantidadeFisicaSaldoFinal", movimentacaoValores.QuantidadeFisicaSaldoFinal);
                Database.AddInParameter("@ValorTotalSaldoFinal", movimentacaoValores.ValorTotalSaldoFinal);
                Database.AddInParameter("@ValorPrecoMedioSaldoFinal", movimentacaoValores.ValorPrecoMedioSaldoFinal);
                Database.ExecuteNonQuery();

                // @@Identity returns the last identity value generated in the current SQL Server
                // session. It yields the new NUM_IDT_VLMO only when this command shares the
                // session of the INSERT just run. The scalar is turned into text and parsed with
                // Idioma.Cultura. If no identity value exists, DBNull's text is empty and
                // int.Parse throws FormatException.
                Database.CreateSqlStringCommand("Select @@Identity");
                movimentacaoValores.NumeroIdentificacaoValorMobiliarioMantidoTerouraria = int.Parse(Database.ExecuteScalar().ToString(), Idioma.Cultura);

                return movimentacaoValores;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on both the success and failure paths, so the return inside try still
                // passes through here before the caller gets the entity.
                FecharConexao();
            }
        }

        /// <summary>
        /// Binds every value column plus the three keys.
        /// NumeroIdentificacaoValorMobiliarioMantidoTerouraria must already hold the row's
        /// identity, for example the value Inserir set, or no row matches and the call silently
        /// does nothing.
        /// </summary>
        public void Atualizar(MovimentacaoValoresMobiliariosMantidosTesouraria movimentacaoValores)
        {
            if (movimentacaoValores == null)
                throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                Database.CreateSqlStringCommand(QueryAtualizar);
                Database.AddInParameter("@CodigoValorMobiliario", movimentacaoValores.CodigoValorMobiliario);
                Database.AddInParameter("@CodigoEspecieAcao", movimentacaoValores.CodigoEspecieAcao);
                Database.AddInParameter("@CodigoClasseAcaoPreferencial", movimentacaoValores.CodigoClasseAcaoPreferencial);
                Database.AddInParameter("@DescricaoValorMobiliario", movimentacaoValores.DescricaoValorMobiliario);
                Database.AddInParameter("@QuantidadeFisicaSaldoInicial", movimentacaoValores.QuantidadeFisicaSaldoInicial);
                Database.AddInParameter("@ValorTotalSaldoInicial", movimentacaoValores.ValorTotalSaldoInicial);
                Database.AddInParameter("@ValorPrecoMedioSaldoInicial", movimentacaoValores.ValorPrecoMedioSaldoInicial);
                Database.AddInParameter("@QuantidadeFisicaAquisicao", movimentacaoValores.QuantidadeFisicaAquisicao);
                Database.AddInParameter("@ValorTotalAquisicao", movimentacaoValores.ValorTotalAquisicao);
                Database.AddInParameter("@QuantidadeFisicaAlienacao", movimentacaoValores.QuantidadeFisicaAlienacao);
                Database.AddInParameter("@ValorTotalAlienacao", movimentacaoValores.ValorTotalAlienacao);
                Database.AddInParameter("@ValorPrecoMedioAlienacao", movimentacaoValores.ValorPrecoMedioAlienacao);
                Database.AddInParameter("@ValorPrecoMedioAquisicao", movimentacaoValores.ValorPrecoMedioAquisicao);
                Database.AddInParameter("@QuantidadeFisicaCancelamento", movimentacaoValores.QuantidadeFisicaCancelamento);
                Database.AddInParameter("@ValorTotalCancelamento", movimentacaoValores.ValorTotalCancelamento);
                Database.AddInParameter("@ValorPrecoMedioCancelamento", movimentacaoValores.ValorPrecoMedioCancelamento);
                Database.AddInParameter("@QuantidadeFisicaSaldoFinal", movimentacaoValores.QuantidadeFisicaSaldoFinal);
                Database.AddInParameter("@ValorTotalSaldoFinal", movimentacaoValores.ValorTotalSaldoFinal);
                Database.AddInParameter("@ValorPrecoMedioSaldoFinal", movimentacaoValores.ValorPrecoMedioSaldoFinal);
                // The document and fiscal-year numbers here only locate the row; they are not
                // written, because QueryAtualizar's SET list omits them.
                Database.AddInParameter("@NumeroSequencialDocumento", movimentacaoValores.FormularioReferencia.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@ExercicioSocial", movimentacaoValores.ExercicioSocial.NumeroSequencialExercicioSocial);
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliarioMantidoTerouraria", movimentacaoValores.NumeroIdentificacaoValorMobiliarioMantidoTerouraria);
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
        /// There is no null check here, unlike in Inserir and Atualizar. A null argument fails with
        /// NullReferenceException at the first parameter read, still inside try, so FecharConexao
        /// runs.
        /// </summary>
        public void Excluir(MovimentacaoValoresMobiliariosMantidosTesouraria movimentacaoValores)
        {
            try
            {
                Database.CreateSqlStringCommand(QueryExcluir);
                Database.AddInParameter("@NumeroSequencialDocumento", movimentacaoValores.FormularioReferencia.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@ExercicioSocial", movimentacaoValores.ExercicioSocial.NumeroSequencialExercicioSocial);
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliarioMantidoTerouraria", movimentacaoValores.NumeroIdentificacaoValorMobiliarioMantidoTerouraria);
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
        /// Overload resolution picks the query. An int argument runs the NORROVIO registration delete
        /// and a long runs the per-document delete. For example, ExcluirTodos(10) treats 10 as a
        /// registration number, while ExcluirTodos(10L) treats it as a document number.
        /// </summary>
        public void ExcluirTodos(int numeroSequencialRegistroNORROVIO)
        {
            try
            {
                Database.CreateSqlStringCommand(QueryExcluirTodos);
                // This single value is the only parameter of QueryExcluirTodos; the two-level
                // subquery resolves which documents it reaches.
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", numeroSequencialRegistroNORROVIO);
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
        /// Removes every row with this document number, whatever its identity or fiscal year. A
        /// document with no rows affects nothing and does not throw.
        /// </summary>
        public void ExcluirTodos(long numeroSequencialDocumento)
        {
            try
            {
                Database.CreateSqlStringCommand(QueryExcluirTodos2);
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
        /// Returns a new list on each call. If no row matches, the list is empty rather than null.
        /// The list is returned only when no exception occurred, because the catch rethrows.
        /// </summary>
        public List<MovimentacaoValoresMobiliariosMantidosTesouraria> Listar(long numeroSequencialDocumento)
        {
            List<MovimentacaoValoresMobiliariosMantidosTesouraria> listaMovimentacaoValores = null;

            try
            {
                MovimentacaoValoresMobiliariosMantidosTesouraria movimentacaoValores = null;
                Database.CreateSqlStringCommand(QueryListar);
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                // The using block disposes the reader before the finally block calls
                // FecharConexao, so the reader is closed first on every path.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    listaMovimentacaoValores = new List<MovimentacaoValoresMobiliariosMantidosTesouraria>();
                    movimentacaoValores = new MovimentacaoValoresMobiliariosMantidosTesouraria();

                    while (reader.Read())
                    {
                        // The helper converts the reader's current row, so it must run inside the
                        // loop before the next Read moves the cursor. Its result replaces the
                        // variable and is appended as is.
                        movimentacaoValores = MovimentacaoValoresMobiliariosMantidosTesourariaHelper.MovimentacaoValoresMobiliariosMantidosTesourariaHelperFull(reader);
                        listaMovimentacaoValores.Add(movimentacaoValores);
                    }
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

            return listaMovimentacaoValores;
        }

        /// <summary>
        /// Counts the rows of one document across all fiscal years. COUNT(*) always yields a single
        /// value, 0 for a document with no rows, so the parse below receives a number's text.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            long quantidadeRegistros = -1;

            try
            {
                StringBuilder query = new StringBuilder();
                query.Append(" SELECT COUNT(*) ");
                query.Append(" FROM HFREHIST_MVTO_VLMO ");
                query.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(query.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                // long.Parse here uses the current culture, while the identity parse in Inserir
                // passes Idioma.Cultura explicitly.
                quantidadeRegistros = long.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return quantidadeRegistros;
        }

        /// <summary>
        /// Does nothing when _conexao is null or already Closed, so repeated calls from every
        /// finally block are harmless.
        /// </summary>
        private void FecharConexao()
        {
            if (_conexao != null)
                if (_conexao.State != System.Data.ConnectionState.Closed)
                    _conexao.Close();
        }
    }
}
