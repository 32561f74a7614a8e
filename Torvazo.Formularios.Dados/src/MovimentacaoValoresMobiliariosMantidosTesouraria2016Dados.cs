/*
 * Reads and writes rows of HFREHIST_MVTO_VLMO, where each row belongs to a document (NUM_SEQ_DOCM)
 * and an exercise (NUM_EXSO) and holds opening, acquisition, disposal, cancellation and closing
 * quantities, totals and average prices. Every public method follows the same path: it builds a
 * SQL string, passes it to Database.CreateSqlStringCommand, adds named parameters, executes, and
 * then calls FecharConexao from a finally block. The Database object inherited from DadosBase
 * holds the current command between those calls, so within each method the command is created
 * before parameters are added and executed. Some methods rethrow failures, while
 * SelecionarNumeroIdentificacao, AtualizarNumeroIdentificacao and ListarDadosCompletos swallow
 * them and return defaults.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Torvazo.Formularios.FerramentasSQL;
using System.Text;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados.Helper;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Data access for HFREHIST_MVTO_VLMO rows and their link to TFREVLMO_MANT_TESO, using the
    /// Database object supplied to the constructor and kept by DadosBase.
    /// </summary>
    public class MovimentacaoValoresMobiliariosMantidosTesouraria2016Dados : DadosBase
    {
        /// <summary>
        /// Connection that FecharConexao closes when it is set and open; nothing else in this class
        /// reads or assigns it.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Expected signature that the constructor compares against its assinatura argument; any
        /// other string makes construction throw.
        /// </summary>
        private const string ASSINATURA = "BC077220-B8EB-42ff-B1A0-9AF82A12A7A8";

        #region Construtores

        /// <summary>
        /// The base constructor runs with the given database and signature before the check below,
        /// so a mismatched signature still throws and no instance is returned to the caller.
        /// </summary>
        public MovimentacaoValoresMobiliariosMantidosTesouraria2016Dados(Database database, String assinatura)
            : base(database, assinatura)
        {

            // String.Equals here is an exact, case-sensitive comparison, so a signature that
            // differs only in letter case is rejected. A null assinatura also fails the check
            // instead of throwing a NullReferenceException, because the call is made on the
            // constant.
            if (!ASSINATURA.Equals(assinatura))
                throw new Exception("Assinatura de assembly inválida!");
        }
        #endregion

        /// <summary>
        /// Inserts one row, reads back the identity the database generated, and stores it on the
        /// same object, which is then returned. Any failure is rethrown after FecharConexao runs.
        /// </summary>
        public MovimentacaoValoresMobiliariosMantidosTesouraria2016 Inserir(MovimentacaoValoresMobiliariosMantidosTesouraria2016 movimentacaoValores)
        {
            // Rejects only a null entity. Null FormularioReferencia, Documento or ExercicioSocial
            // still fail later, when the parameters are read, and are rethrown from the catch
            // block.
            if (null == movimentacaoValores)
                throw new Exception("Parâmetro não pode ser nulo!");
            try
            {
                
                StringBuilder cmd = new StringBuilder();
                

                // The column list and the VALUES list below are matched by position. Adding or
                // reordering a column means editing both lists in the same place. NUM_IDT_VLMO is
                // left out so the database can generate it.
                cmd.AppendLine(" INSERT INTO HFREHIST_MVTO_VLMO");
                cmd.AppendLine(" (           NUM_SEQ_DOCM");
                cmd.AppendLine(" ,           NUM_EXSO");
                cmd.AppendLine(" ,           COD_VLMO");
                cmd.AppendLine(" ,           COD_ESPE_ACAO");
                cmd.AppendLine(" ,           COD_CLAS_APRF");
                cmd.AppendLine(" ,           DESC_VLMO");
                cmd.AppendLine(" ,           QTE_FISI_SALD_INIC");
                cmd.AppendLine(" ,           VAL_TOT_SALD_INIC");
                cmd.AppendLine(" ,           VAL_PREC_MED_SALD_INIC");
                cmd.AppendLine(" ,           QTE_FISI_AQUI");
                cmd.AppendLine(" ,           VAL_TOT_AQUI");
                cmd.AppendLine(" ,           QTE_FISI_ALIE");
                cmd.AppendLine(" ,           VAL_TOT_ALIE");
                cmd.AppendLine(" ,           VAL_PREC_MED_ALIE");
                cmd.AppendLine(" ,           VAL_PREC_MED_AQUI");
                cmd.AppendLine(" ,           QTE_FISI_CANC");
                cmd.AppendLine(" ,           VAL_TOT_CANC");
                cmd.AppendLine(" ,           VAL_PREC_MED_CANC");
                cmd.AppendLine(" ,           QTE_FISI_SALD_FIM");
                cmd.AppendLine(" ,           VAL_TOT_SALD_FIM");
                cmd.AppendLine(" ,           VAL_PREC_MED_SALD_FIM)");

                cmd.AppendLine(" VALUES(     @NumeroSequencialDocumento");
                cmd.AppendLine(" ,           @ExercicioSocial");
                cmd.AppendLine(" ,           @CodigoValorMobiliario");
                cmd.AppendLine(" ,           @CodigoEspecieAcao");
                cmd.AppendLine(" ,           @CodigoClasseAcaoPreferencial");
                cmd.AppendLine(" ,           @DescricaoValorMobiliario");
                cmd.AppendLine(" ,           @QuantidadeFisicaSaldoInicial");
                cmd.AppendLine(" ,           @ValorTotalSaldoInicial");
                cmd.AppendLine(" ,           @ValorPrecoMedioSaldoInicial");
                cmd.AppendLine(" ,           @QuantidadeFisicaAquisicao");
                cmd.AppendLine(" ,           @ValorTotalAquisicao");
                cmd.AppendLine(" ,           @QuantidadeFisicaAlienacao");
                cmd.AppendLine(" ,           @ValorTotalAlienacao");
                cmd.AppendLine(" ,           @ValorPrecoMedioAlienacao");
                cmd.AppendLine(" ,           @ValorPrecoMedioAquisicao");
                cmd.AppendLine(" ,           @QuantidadeFisicaCancelamento");
                cmd.AppendLine(" ,           @ValorTotalCancelamento");
                cmd.AppendLine(" ,           @ValorPrecoMedioCancelamento");
                cmd.AppendLine(" ,           @QuantidadeFisicaSaldoFinal");
                cmd.AppendLine(" ,           @ValorTotalSaldoFinal");
                cmd.AppendLine(" ,           @ValorPrecoMedioSaldoFinal)");
                
                // This registers the statement that the AddInParameter calls below attach to.
                // Calling it after them would lose those parameters.
                Database.CreateSqlStringCommand(cmd.ToString());

                // The document key comes from FormularioReferencia.Documento and the exercise key
                // from ExercicioSocial.NumeroSequencialExercicioSocial. Update and delete use
                // these same paths to locate the row again.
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

                // The insert must finish before the identity query. @@IDENTITY reports the last
                // identity created in the current SQL Server session, so the read depends on
                // running in the same session as the insert.
                Database.ExecuteNonQuery();
                Database.CreateSqlStringCommand("Select @@Identity");
                // The scalar is converted to text and parsed with Idioma.Cultura. For example, a
                // generated identity of 1234 becomes "1234" and then 1234, which is assigned to
                // NumeroIdentificacaoValorMobiliarioMantidoTerouraria. A null scalar would throw
                // here and be rethrown.
                movimentacaoValores.NumeroIdentificacaoValorMobiliarioMantidoTerouraria = int.Parse(Database.ExecuteScalar().ToString(), Idioma.Cultura);

                return movimentacaoValores;
            }
            catch (Exception ex)
            {
                
                throw ex;
            }
            finally
            {
                // This runs on both success and failure, so the connection is closed even when the
                // insert or the identity read throws.
                FecharConexao();
            }
        }

        /// <summary>
        /// Overwrites every data column of one existing row. The row is found by identity, document
        /// and exercise together, so the entity needs all three keys as they are stored.
        /// </summary>
        public void Atualizar(MovimentacaoValoresMobiliariosMantidosTesouraria2016 movimentacaoValores)
        {
            // Rejects only a null entity. Null nested objects fail when their parameters are read.
            if (null == movimentacaoValores)
                throw new Exception("Parâmetro não pode ser nulo!");
            try
            {
                

                StringBuilder cmd = new StringBuilder();
                
                cmd.AppendLine(" UPDATE HFREHIST_MVTO_VLMO");
                cmd.AppendLine(" SET    COD_VLMO               = @CodigoValorMobiliario");
                cmd.AppendLine(" ,      COD_ESPE_ACAO          = @CodigoEspecieAcao");
                cmd.AppendLine(" ,      COD_CLAS_APRF          = @CodigoClasseAcaoPreferencial");
                cmd.AppendLine(" ,      DESC_VLMO              = @DescricaoValorMobiliario");
                cmd.AppendLine(" ,      QTE_FISI_SALD_INIC     = @QuantidadeFisicaSaldoInicial");
                cmd.AppendLine(" ,      VAL_TOT_SALD_INIC      = @ValorTotalSaldoInicial");
                cmd.AppendLine(" ,      VAL_PREC_MED_SALD_INIC = @ValorPrecoMedioSaldoInicial");
                cmd.AppendLine(" ,      QTE_FISI_AQUI          = @QuantidadeFisicaAquisicao");
                cmd.AppendLine(" ,      VAL_TOT_AQUI           = @ValorTotalAquisicao");
                cmd.AppendLine(" ,      QTE_FISI_ALIE          = @QuantidadeFisicaAlienacao");
                cmd.AppendLine(" ,      VAL_TOT_ALIE           = @ValorTotalAlienacao");
                cmd.AppendLine(" ,      VAL_PREC_MED_ALIE      = @ValorPrecoMedioAlienacao");
                cmd.AppendLine(" ,      VAL_PREC_MED_AQUI      = @ValorPrecoMedioAquisicao");
                cmd.AppendLine(" ,      QTE_FISI_CANC          = @QuantidadeFisicaCancelamento");
                cmd.AppendLine(" ,      VAL_TOT_CANC           = @ValorTotalCancelamento");
                cmd.AppendLine(" ,      VAL_PREC_MED_CANC      = @ValorPrecoMedioCancelamento");
                cmd.AppendLine(" ,      QTE_FISI_SALD_FIM      = @QuantidadeFisicaSaldoFinal");
                cmd.AppendLine(" ,      VAL_TOT_SALD_FIM       = @ValorTotalSaldoFinal");
                cmd.AppendLine(" ,      VAL_PREC_MED_SALD_FIM  = @ValorPrecoMedioSaldoFinal");
                // All three conditions must match. If the entity's document or exercise differs
                // from the stored row, the statement affects zero rows and no error is raised.
                cmd.AppendLine(" WHERE  NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliarioMantidoTerouraria");
                cmd.AppendLine(" AND    NUM_SEQ_DOCM           = @NumeroSequencialDocumento");
                cmd.AppendLine(" AND    NUM_EXSO               = @ExercicioSocial");

                Database.CreateSqlStringCommand(cmd.ToString());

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
                Database.AddInParameter("@NumeroSequencialDocumento", movimentacaoValores.FormularioReferencia.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@ExercicioSocial", movimentacaoValores.ExercicioSocial.NumeroSequencialExercicioSocial);
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliarioMantidoTerouraria", movimentacaoValores.NumeroIdentificacaoValorMobiliarioMantidoTerouraria);
                
                // The affected-row count is not checked, so an update that matches nothing and one
                // that matches a row look the same to the caller.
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
        /// Deletes a single row, located by identity, document and exercise. There is no null
        /// guard, so a null entity fails at the first property access and the error is rethrown.
        /// </summary>
        public void Excluir(MovimentacaoValoresMobiliariosMantidosTesouraria2016 movimentacaoValores)
        {
            try
            {
                
                StringBuilder cmd = new StringBuilder();

                cmd.AppendLine(" DELETE FROM HFREHIST_MVTO_VLMO ");
                // Any of the three values being wrong leaves the row in place without an error,
                // because the affected-row count is not checked.
                cmd.AppendLine(" WHERE  NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliarioMantidoTerouraria");
                cmd.AppendLine(" AND    NUM_SEQ_DOCM           = @NumeroSequencialDocumento");
                cmd.AppendLine(" AND    NUM_EXSO               = @ExercicioSocial");
                
                Database.CreateSqlStringCommand(cmd.ToString());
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
        /// Deletes every row of one document regardless of exercise or identity. It runs the same
        /// statement as ExcluirTodos(long). A document with no rows simply deletes nothing.
        /// </summary>
        public void Excluir(long numeroSequencialDocto)
        {
            try
            {
                
                StringBuilder cmd = new StringBuilder();
                cmd.AppendLine(" DELETE FROM HFREHIST_MVTO_VLMO ");
                cmd.AppendLine("  WHERE NUM_SEQ_DOCM    = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(cmd.ToString());

                
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocto);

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
        /// The int parameter type is what selects this overload. ExcluirTodos(5) binds here and
        /// deletes by NORROVIO registration, while ExcluirTodos(5L) or a long variable binds to the
        /// document-based overload below. Changing an argument's type changes which rows are
        /// deleted.
        /// </summary>
        public void ExcluirTodos(int numeroSequencialRegistroNORROVIO)
        {
            try
            {
                StringBuilder cmd = new StringBuilder();
                cmd.AppendLine(" DELETE FROM HFREHIST_MVTO_VLMO ");
                // Deletes only rows whose document is still unsent (num_prot_entr is null) and is
                // referenced through num_docm_relc by another unsent document of the given NORROVIO
                // registration. A sent document, or one related only to sent documents, keeps its
                // rows. The inner and outer checks on num_prot_entr both have to hold.
                cmd.AppendLine(" WHERE NUM_SEQ_DOCM in (select num_seq_docm from tfredocm where num_prot_entr is null and num_seq_docm in (select num_docm_relc from tfredocm where num_seq_reg_norrovio = @NumeroSequencialRegistroNorrovio  and num_prot_entr is null))");
                
                Database.CreateSqlStringCommand(cmd.ToString());
                // The same parameter appears only once in the SQL, inside the innermost subquery
                // that finds the related documents of the registration.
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
        /// Deletes every row of one document. A long argument is needed to reach this overload
        /// instead of the registration-based int overload above.
        /// </summary>
        public void ExcluirTodos(long numeroSequencialDocumento)
        {
            try
            {
               
                StringBuilder cmd = new StringBuilder();
                cmd.AppendLine(" DELETE FROM HFREHIST_MVTO_VLMO ");
                cmd.AppendLine(" WHERE NUM_SEQ_DOCM  = @NumeroSequencialDocumento");
                
                Database.CreateSqlStringCommand(cmd.ToString());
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
        /// Returns all rows of one document as the base
        /// MovimentacaoValoresMobiliariosMantidosTesouraria type, without the link column or the
        /// percentage that ListarDadosCompletos adds.
        /// </summary>
        public List<MovimentacaoValoresMobiliariosMantidosTesouraria> Listar(long numeroSequencialDocumento)
        {
            // Failures are rethrown, so when the method returns normally this has always been
            // replaced by a list.
            List<MovimentacaoValoresMobiliariosMantidosTesouraria> lista = null;
            try
            {
               
                MovimentacaoValoresMobiliariosMantidosTesouraria item = null;
                StringBuilder cmd = new StringBuilder();

                cmd.AppendLine(" SELECT NUM_IDT_VLMO AS NumeroIdentificacaoValorMobiliarioMantidoTerouraria");
                cmd.AppendLine(" ,      NUM_SEQ_DOCM           AS NumeroSequencialDocumento");
                cmd.AppendLine(" ,      NUM_EXSO               AS ExercicioSocial");
                cmd.AppendLine(" ,      COD_VLMO               AS CodigoValorMobiliario");
                cmd.AppendLine(" ,      COD_ESPE_ACAO          AS CodigoEspecieAcao");
                cmd.AppendLine(" ,      COD_CLAS_APRF          AS CodigoClasseAcaoPreferencial");
                cmd.AppendLine(" ,      DESC_VLMO              AS DescricaoValorMobiliario");
                cmd.AppendLine(" ,      QTE_FISI_SALD_INIC     AS QuantidadeFisicaSaldoInicial");
                cmd.AppendLine(" ,      VAL_TOT_SALD_INIC      AS ValorTotalSaldoInicial");
                cmd.AppendLine(" ,      VAL_PREC_MED_SALD_INIC AS ValorPrecoMedioSaldoInicial");
                cmd.AppendLine(" ,      QTE_FISI_AQUI          AS QuantidadeFisicaAquisicao");
                cmd.AppendLine(" ,      VAL_TOT_AQUI           AS ValorTotalAquisicao");
                cmd.AppendLine(" ,      QTE_FISI_ALIE          AS QuantidadeFisicaAlienacao");
                cmd.AppendLine(" ,      VAL_TOT_ALIE           AS ValorTotalAlienacao");
                cmd.AppendLine(" ,      VAL_PREC_MED_ALIE      AS ValorPrecoMedioAlienacao");
                cmd.AppendLine(" ,      VAL_PREC_MED_AQUI      AS ValorPrecoMedioAquisicao");
                cmd.AppendLine(" ,      QTE_FISI_CANC          AS QuantidadeFisicaCancelamento");
                cmd.AppendLine(" ,      VAL_TOT_CANC           AS ValorTotalCancelamento");
                cmd.AppendLine(" ,      VAL_PREC_MED_CANC      AS ValorPrecoMedioCancelamento");
                cmd.AppendLine(" ,      QTE_FISI_SALD_FIM      AS QuantidadeFisicaSaldoFinal");
                cmd.AppendLine(" ,      VAL_TOT_SALD_FIM       AS ValorTotalSaldoFinal");
                cmd.AppendLine(" ,      VAL_PREC_MED_SALD_FIM  AS ValorPrecoMedioSaldoFinal");
                cmd.AppendLine(" FROM   HFREHIST_MVTO_VLMO");
                cmd.AppendLine(" WHERE  NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(cmd.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                // The using block disposes the reader before FecharConexao runs in finally, so the
                // reader is released before the connection is closed.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // The list is created as soon as the reader opens. A document without rows
                    // therefore yields an empty list, not null.
                    lista = new List<MovimentacaoValoresMobiliariosMantidosTesouraria>();
                    item = new MovimentacaoValoresMobiliariosMantidosTesouraria();

                    while (reader.Read())
                    {
                        // The helper maps the current reader row by the column aliases selected
                        // above, so renaming an alias in the SELECT requires a matching change in
                        // the helper.
                        item = MovimentacaoValoresMobiliariosMantidosTesourariaHelper.MovimentacaoValoresMobiliariosMantidosTesourariaHelperFull(reader);
                        lista.Add(item);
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

            return lista;
        }


        /// <summary>
        /// Counts the rows stored for one document. A document with no rows gives 0.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
                // Any failure is rethrown, so this initial -1 never reaches a caller.
                long qtd = -1;
                try
                {
                    StringBuilder cmd = new StringBuilder();
                    cmd.Append(" SELECT COUNT(*) ");
                    cmd.Append(" FROM HFREHIST_MVTO_VLMO ");
                    cmd.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                    Database.CreateSqlStringCommand(cmd.ToString());
                    Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                    // COUNT(*) without GROUP BY always returns exactly one row. The parse uses the
                    // current culture, which matters little for an integer count.
                    qtd = long.Parse(Database.ExecuteScalar().ToString());
                }
                catch (Exception)
                {

                    throw;
                }
                finally
                {
                    FecharConexao();
                }
                return qtd;
        }

        /// <summary>
        /// Reads NUM_IDT_VLMO_MANT_TESO for the row found by document and identity. It returns 0
        /// when the query fails, when the value cannot be parsed, or when no value comes back.
        /// </summary>
        public int SelecionarNumeroIdentificacao(int numeroIdentificacaoValorMobiliarioMantidoTerouraria, long numeroSequencialDocumento)
        {
            int numeroIdentificacao = 0;
            try
            {
                StringBuilder cmd = new StringBuilder();
                cmd.Append(" SELECT NUM_IDT_VLMO_MANT_TESO ");
                cmd.Append(" FROM HFREHIST_MVTO_VLMO ");
                cmd.Append(" WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM");
                cmd.Append("   AND NUM_IDT_VLMO = @NUM_IDT_VLMO");
        
                Database.CreateSqlStringCommand(cmd.ToString());

                Database.AddInParameter("@NUM_IDT_VLMO", numeroIdentificacaoValorMobiliarioMantidoTerouraria);
                Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialDocumento);

                // If the scalar is null, ToString throws. If it is DBNull, ToString returns an
                // empty string that int.Parse rejects. Either way the empty catch leaves
                // numeroIdentificacao at 0.
                numeroIdentificacao = int.Parse(Database.ExecuteScalar().ToString());

            }
            catch
            {
            }
            finally
            {
                FecharConexao();
            }

            return numeroIdentificacao;
        }


        /// <summary>
        /// Sets the row's link to TFREVLMO_MANT_TESO from item.NumeroIdentificacao. The row is
        /// matched by document and identity only, not by exercise. Exceptions are swallowed, so the
        /// caller cannot tell whether the update happened.
        /// </summary>
        public void AtualizarNumeroIdentificacao(MovimentacaoValoresMobiliariosMantidosTesouraria2016 item)
        {
            try
            {
                StringBuilder cmd = new StringBuilder();
                cmd.Append(" UPDATE HFREHIST_MVTO_VLMO ");
                cmd.Append(" SET NUM_IDT_VLMO_MANT_TESO = @NUM_IDT_VLMO_MANT_TESO ");
                cmd.Append(" WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM");
                cmd.Append("   AND NUM_IDT_VLMO = @NUM_IDT_VLMO");

                Database.CreateSqlStringCommand(cmd.ToString());

                // The new link value comes from NumeroIdentificacao, while the row is located by
                // NumeroIdentificacaoValorMobiliarioMantidoTerouraria. The two properties should
                // not be mixed up.
                Database.AddInParameter("@NUM_IDT_VLMO_MANT_TESO", item.NumeroIdentificacao);
                Database.AddInParameter("@NUM_IDT_VLMO", item.NumeroIdentificacaoValorMobiliarioMantidoTerouraria);
                Database.AddInParameter("@NUM_SEQ_DOCM", item.FormularioReferencia.Documento.NumeroSequencialDocumento);

                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
            }
            finally
            {
                FecharConexao();
            }
        }


        /// <summary>
        /// Lists a document's rows together with their link column and the PERC_RELC_MESM_VLMO_CIRC
        /// percentage from TFREVLMO_MANT_TESO, mapped to the 2016 entity.
        /// </summary>
        public List<MovimentacaoValoresMobiliariosMantidosTesouraria2016> ListarDadosCompletos(long numeroSequencialDocumento)
        {
            // The list is created before the try, so the caller always gets a list. If reading
            // fails partway, the exception is swallowed and the rows added so far are returned.
            List<MovimentacaoValoresMobiliariosMantidosTesouraria2016> lista = new List<MovimentacaoValoresMobiliariosMantidosTesouraria2016>();

            try
            {
                StringBuilder cmd = new StringBuilder();

                cmd.AppendLine("SELECT MVTO.NUM_IDT_VLMO             AS NumeroIdentificacaoValorMobiliarioMantidoTerouraria ");
                cmd.AppendLine(",      MVTO.NUM_SEQ_DOCM             AS NumeroSequencialDocumento");
                cmd.AppendLine(",      MVTO.NUM_EXSO                 AS ExercicioSocial");
                cmd.AppendLine(",      MVTO.COD_VLMO                 AS CodigoValorMobiliario");
                cmd.AppendLine(",      MVTO.COD_ESPE_ACAO            AS CodigoEspecieAcao");
                cmd.AppendLine(",      MVTO.COD_CLAS_APRF            AS CodigoClasseAcaoPreferencial");
                cmd.AppendLine(",      MVTO.DESC_VLMO                AS DescricaoValorMobiliario");
                cmd.AppendLine(",      MVTO.QTE_FISI_SALD_INIC       AS QuantidadeFisicaSaldoInicial");
                cmd.AppendLine(",      MVTO.VAL_TOT_SALD_INIC        AS ValorTotalSaldoInicial");
                cmd.AppendLine(",      MVTO.VAL_PREC_MED_SALD_INIC   AS ValorPrecoMedioSaldoInicial");
                cmd.AppendLine(",      MVTO.QTE_FISI_AQUI            AS QuantidadeFisicaAquisicao");
                cmd.AppendLine(",      MVTO.VAL_TOT_AQUI             AS ValorTotalAquisicao");
                cmd.AppendLine(",      MVTO.QTE_FISI_ALIE            AS QuantidadeFisicaAlienacao");
                cmd.AppendLine(",      MVTO.VAL_TOT_ALIE             AS ValorTotalAlienacao");
                cmd.AppendLine(",      MVTO.VAL_PREC_MED_ALIE        AS ValorPrecoMedioAlienacao");
                cmd.AppendLine(",      MVTO.VAL_PREC_MED_AQUI        AS ValorPrecoMedioAquisicao");
                cmd.AppendLine(",      MVTO.QTE_FISI_CANC            AS QuantidadeFisicaCancelamento");
                cmd.AppendLine(",      MVTO.VAL_TOT_CANC             AS ValorTotalCancelamento");
                cmd.AppendLine(",      MVTO.VAL_PREC_MED_CANC        AS ValorPrecoMedioCancelamento");
                cmd.AppendLine(",      MVTO.QTE_FISI_SALD_FIM        AS QuantidadeFisicaSaldoFinal");
                cmd.AppendLine(",      MVTO.VAL_TOT_SALD_FIM         AS ValorTotalSaldoFinal");
                cmd.AppendLine(",      MVTO.VAL_PREC_MED_SALD_FIM    AS ValorPrecoMedioSaldoFinal");
                cmd.AppendLine(",      MVTO.NUM_IDT_VLMO_MANT_TESO   AS NumeroIdenficacao");
                // This column comes from the joined table. It is null for rows without a matching
                // TFREVLMO_MANT_TESO entry.
                cmd.AppendLine(",	   TESO.PERC_RELC_MESM_VLMO_CIRC AS Percentual");
                cmd.AppendLine(" FROM  HFREHIST_MVTO_VLMO MVTO");
                // A LEFT JOIN keeps rows whose NUM_IDT_VLMO_MANT_TESO is null or has no match, so
                // every movement row of the document is listed even before
                // AtualizarNumeroIdentificacao has set its link.
                cmd.AppendLine(" LEFT JOIN TFREVLMO_MANT_TESO TESO ON MVTO.NUM_IDT_VLMO_MANT_TESO = TESO.NUM_IDT_VLMO_MANT_TESO");
                cmd.AppendLine(" WHERE MVTO.NUM_SEQ_DOCM = @NUM_SEQ_DOCM");

                Database.CreateSqlStringCommand(cmd.ToString());

                Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialDocumento);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // The 2016 helper reads the extra link and percentage aliases as well as
                        // the movement columns.
                        lista.Add(MovimentacaoValoresMobiliariosMantidosTesourariaHelper.MovimentacaoValoresMobiliariosMantidosTesouraria2016HelperFull(reader));
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                FecharConexao();
            }

            return lista;
        }

        #region Métodos Privados

        /// <summary>
        /// Every public method calls this from its finally block. It acts only when _conexao is
        /// set, so it does nothing otherwise.
        /// </summary>
        private void FecharConexao()
        {
            if (_conexao != null)
            {
                // The state check avoids calling Close on a connection that is already closed. Any
                // open, connecting or broken state is closed.
                if (_conexao.State != ConnectionState.Closed)
                {
                    _conexao.Close();
                }
            }
        }
        #endregion

    }
}
