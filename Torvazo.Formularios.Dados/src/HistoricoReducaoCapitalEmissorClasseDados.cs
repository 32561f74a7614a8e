/*
 * Maps rows of table HFREHIST_REDC_CAPI_CLAS to HistoricoReducaoCapitalEmissorClasse entities and
 * back. It covers insert, update, delete at three key depths, single-row and list selects, and a
 * per-document count. Every method builds its SQL text in a StringBuilder, passes it to the
 * inherited Database through CreateSqlStringCommand, adds named parameters, and then executes.
 * Rows are keyed by document sequence number, reduction identifier and class identifier. The
 * document number is read from and written to the entity through
 * HistoricoReducaoCapitalEmissor.FormularioReferencia.Documento. An instance can only be built
 * when the caller passes the signature that matches the class constant.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Inherits Database and the signature handling from DadosBase. All SQL here targets one table
    /// and binds values through named parameters instead of concatenating them into the text.
    /// </summary>
    public class HistoricoReducaoCapitalEmissorClasseDados : DadosBase
    {
        /// <summary>
        /// Value the constructor compares with the supplied signature. C# string inequality is
        /// ordinal and case-sensitive, so a signature that differs only in letter case is rejected.
        /// </summary>
        private const string ASSINATURA = "4FCFE109-1085-4cf3-96B7-2F73D22D2505";
        /// <summary>
        /// Connection closed by FecharConexao, but only when it is set and not already in the
        /// Closed state.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Guard read by Dispose; while it is true the closing step is skipped.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// The base constructor runs with the same arguments before this check. On a mismatch the
        /// exception escapes the constructor and no instance reaches the caller.
        /// </summary>
        public HistoricoReducaoCapitalEmissorClasseDados(Database database, string assinatura) : base(database, assinatura)
        {
            if (ASSINATURA != assinatura)
            {
                // A mismatch throws a plain Exception, not an argument exception, so callers that
                // catch by type have to catch Exception itself.
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        /// <summary>
        /// Inserts one class row of a capital-reduction history entry. The document number and
        /// reduction identifier come from the parent objects, not from the class entity.
        /// HistoricoReducaoCapitalEmissor, its FormularioReferencia and its Documento must
        /// therefore all be non-null, or a NullReferenceException is thrown before the command
        /// runs.
        /// </summary>
        public void Salvar(HistoricoReducaoCapitalEmissorClasse historicoReducaoCapitalEmissorClasse)
        {
            // Only the top-level argument is tested; null objects further down the navigation
            // chain are not checked here.
            if (historicoReducaoCapitalEmissorClasse == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder strComando = new StringBuilder();

                // Four columns are written. NUM_IDT_REDC_CAPI_CLAS is not in the list, so the
                // entity's NumeroIdentificacaoReducaoCapital is not sent by this insert.
                strComando.Append(" INSERT INTO HFREHIST_REDC_CAPI_CLAS ( ");
                strComando.Append(" NUM_SEQ_DOCM, ");
                strComando.Append(" NUM_IDT_REDC_CAPI, ");
                strComando.Append(" COD_CLAS_APRF, ");
                strComando.Append(" QTE_ACAO ");
                strComando.Append(" ) VALUES ( ");
                strComando.Append(" @NumeroSequencialDocumento, ");
                strComando.Append(" @NumeroIdentificacao, ");
                strComando.Append(" @CodigoClasseAcaoPreferencial, ");
                strComando.Append(" @QuantidadeAcao ");
                strComando.Append(" ) ");

                // AddInParameter and ExecuteNonQuery take no command object, so every method in
                // the class keeps the same order: create the command, then add parameters, then
                // execute.
                Database.CreateSqlStringCommand(strComando.ToString());

                // Parameter names must match the placeholders in the SQL text exactly, including
                // the @ prefix. For example, document 42 with reduction 7 produces a row starting
                // (42, 7, ...).
                Database.AddInParameter("@NumeroSequencialDocumento", historicoReducaoCapitalEmissorClasse.HistoricoReducaoCapitalEmissor.FormularioReferencia.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacao", historicoReducaoCapitalEmissorClasse.HistoricoReducaoCapitalEmissor.NumeroIdentificacao);
                Database.AddInParameter("@CodigoClasseAcaoPreferencial", historicoReducaoCapitalEmissorClasse.CodigoClasseAcaoPreferencial);
                Database.AddInParameter("@QuantidadeAcao", historicoReducaoCapitalEmissorClasse.QuantidadeAcao);

                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                // Rethrows the caught exception unchanged, keeping its original stack trace.
                throw;
            }
            finally
            {
                // Runs on success and on failure, so each insert ends with the connection closed.
                // A second call is harmless because FecharConexao checks the state first.
                FecharConexao();
            }
        }

        /// <summary>
        /// Changes the class code and share quantity of an existing row. The row is found by the
        /// keys of historicoReducaoCapitalEmissorClasseAnterior, while only the two value columns
        /// come from the new object, so key changes in the new object are not applied. For example,
        /// with the previous object keyed (10, 3, 2) and the new one holding QuantidadeAcao 80, the
        /// row (10, 3, 2) ends with QTE_ACAO 80.
        /// </summary>
        public void Atualizar(HistoricoReducaoCapitalEmissorClasse historicoReducaoCapitalEmissorClasse, HistoricoReducaoCapitalEmissorClasse historicoReducaoCapitalEmissorClasseAnterior)
        {
            // Both objects are required, because one supplies the new values and the other the
            // WHERE keys.
            if (historicoReducaoCapitalEmissorClasse == null || historicoReducaoCapitalEmissorClasseAnterior == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder strComando = new StringBuilder();

                // Each fragment starts and ends with a space so appended pieces never run
                // together, for example SET and COD_CLAS_APRF.
                strComando.Append(" UPDATE HFREHIST_REDC_CAPI_CLAS SET ");
                strComando.Append(" COD_CLAS_APRF = @CodigoClasseAcaoPreferencial, ");
                strComando.Append(" QTE_ACAO = @QuantidadeAcao ");
                // The filter uses all three key columns. A key that matches nothing changes no
                // row.
                strComando.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumentoAnterior ");
                strComando.Append(" AND NUM_IDT_REDC_CAPI = @NumeroIdentificacaoAnterior ");
                strComando.Append(" AND NUM_IDT_REDC_CAPI_CLAS = @NumeroIdentificacaoReducaoCapitalAnterior ");

                Database.CreateSqlStringCommand(strComando.ToString());

                Database.AddInParameter("@CodigoClasseAcaoPreferencial", historicoReducaoCapitalEmissorClasse.CodigoClasseAcaoPreferencial);
                Database.AddInParameter("@QuantidadeAcao", historicoReducaoCapitalEmissorClasse.QuantidadeAcao);
                Database.AddInParameter("@NumeroSequencialDocumentoAnterior", historicoReducaoCapitalEmissorClasseAnterior.HistoricoReducaoCapitalEmissor.FormularioReferencia.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoAnterior", historicoReducaoCapitalEmissorClasseAnterior.HistoricoReducaoCapitalEmissor.NumeroIdentificacao);
                // The class identifier of the previous object is bound under
                // @NumeroIdentificacaoReducaoCapitalAnterior, matching the third WHERE condition.
                Database.AddInParameter("@NumeroIdentificacaoReducaoCapitalAnterior", historicoReducaoCapitalEmissorClasseAnterior.NumeroIdentificacaoReducaoCapital);

                Database.ExecuteNonQuery();
            }
            catch
            {
                // There is no finally here, so unlike Salvar this method does not call
                // FecharConexao.
                throw;
            }
        }

        public void Excluir(Int64 numeroSequencialDocumento, Int64 numeroIdentificacao, int numeroIdentificacaoAcrescimoCapitalEmissor)
        {
            try
            {
                StringBuilder strComando = new StringBuilder();

                strComando.Append(" DELETE FROM HFREHIST_REDC_CAPI_CLAS ");
                strComando.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                strComando.Append(" AND NUM_IDT_REDC_CAPI = @NumeroIdentificacao ");
                strComando.Append(" AND NUM_IDT_REDC_CAPI_CLAS = @NumeroIdentificacaoReducaoCapital ");

                Database.CreateSqlStringCommand(strComando.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacao", numeroIdentificacao);
                Database.AddInParameter("@NumeroIdentificacaoReducaoCapital", numeroIdentificacaoAcrescimoCapitalEmissor);

                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes every class row of one reduction inside one document. For example, (42, 7)
        /// removes classes 1, 2 and 3 of reduction 7 when all three exist.
        /// </summary>
        public void Excluir(Int64 numeroSequencialDocumento, Int64 numeroIdentificacao)
        {
            try
            {
                StringBuilder strComando = new StringBuilder();

                strComando.Append(" DELETE FROM HFREHIST_REDC_CAPI_CLAS ");
                strComando.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                strComando.Append(" AND NUM_IDT_REDC_CAPI = @NumeroIdentificacao ");

                Database.CreateSqlStringCommand(strComando.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacao", numeroIdentificacao);

                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Widest of the three delete overloads: it removes every class row of the document,
        /// whatever its reduction or class.
        /// </summary>
        public void Excluir(Int64 numeroSequencialDocumento)
        {
            try
            {
                StringBuilder strComando = new StringBuilder();

                strComando.Append(" DELETE FROM HFREHIST_REDC_CAPI_CLAS ");
                strComando.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(strComando.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the row with the full three-part key as a new entity, or null when no row
        /// matches, so callers must test the result. Only the first row is read, even if more rows
        /// match.
        /// </summary>
        public HistoricoReducaoCapitalEmissorClasse Selecionar(Int64 numeroSequencialDocumento, Int64 numeroIdentificacao, int numeroIdentificacaoAcrescimoCapitalEmissor)
        {
            HistoricoReducaoCapitalEmissorClasse historicoReducaoCapitalEmissorClasse = null;

            try
            {
                StringBuilder strComando = new StringBuilder();

                strComando.Append(" SELECT ");
                strComando.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                strComando.Append(" NUM_IDT_REDC_CAPI NumeroIdentificacao, ");
                // The class identifier is aliased NumeroIdentificacaoAcrescimoCapitalEmissor, and
                // the parsing below reads it by that alias, so the alias and the indexer string
                // must change together.
                strComando.Append(" NUM_IDT_REDC_CAPI_CLAS NumeroIdentificacaoAcrescimoCapitalEmissor, ");
                strComando.Append(" COD_CLAS_APRF CodigoClasseAcaoPreferencial, ");
                strComando.Append(" QTE_ACAO QuantidadeAcao ");
                strComando.Append(" FROM HFREHIST_REDC_CAPI_CLAS ");
                strComando.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                strComando.Append(" AND NUM_IDT_REDC_CAPI = @NumeroIdentificacao ");
                strComando.Append(" AND NUM_IDT_REDC_CAPI_CLAS = @NumeroIdentificacaoReducaoCapital ");

                Database.CreateSqlStringCommand(strComando.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacao", numeroIdentificacao);
                Database.AddInParameter("@NumeroIdentificacaoReducaoCapital", numeroIdentificacaoAcrescimoCapitalEmissor);

                // The using block disposes the reader even when parsing a column throws.
                using (IDataReader dr = Database.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        // The entity is created only after Read succeeds, so the initial null is
                        // the no-row result. The next line writes through
                        // HistoricoReducaoCapitalEmissor, FormularioReferencia and Documento
                        // without creating them, so a new entity must already hold those objects.
                        historicoReducaoCapitalEmissorClasse = new HistoricoReducaoCapitalEmissorClasse();

                        // Each value is read as an object, turned into text and parsed with
                        // Idioma.Cultura. The three key columns get no DBNull test, and DBNull
                        // becomes an empty string, so a null key throws FormatException. The
                        // document number is parsed as Int32, so a value above 2,147,483,647
                        // throws OverflowException.
                        historicoReducaoCapitalEmissorClasse.HistoricoReducaoCapitalEmissor.FormularioReferencia.Documento.NumeroSequencialDocumento = Int32.Parse(dr["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        historicoReducaoCapitalEmissorClasse.HistoricoReducaoCapitalEmissor.NumeroIdentificacao = Int64.Parse(dr["NumeroIdentificacao"].ToString(), Idioma.Cultura);
                        historicoReducaoCapitalEmissorClasse.NumeroIdentificacaoReducaoCapital = Int32.Parse(dr["NumeroIdentificacaoAcrescimoCapitalEmissor"].ToString(), Idioma.Cultura);

                        // When a nullable column holds DBNull, the property keeps whatever value
                        // the new entity starts with.
                        if (dr["CodigoClasseAcaoPreferencial"] != DBNull.Value)
                        {
                            historicoReducaoCapitalEmissorClasse.CodigoClasseAcaoPreferencial = Int32.Parse(dr["CodigoClasseAcaoPreferencial"].ToString(), Idioma.Cultura);
                        }

                        if (dr["QuantidadeAcao"] != DBNull.Value)
                        {
                            // QuantidadeAcao is parsed as decimal, so fractional quantities are
                            // kept.
                            historicoReducaoCapitalEmissorClasse.QuantidadeAcao = decimal.Parse(dr["QuantidadeAcao"].ToString(), Idioma.Cultura);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return historicoReducaoCapitalEmissorClasse;
        }

        /// <summary>
        /// Reads the whole table into a list. An empty table gives an empty list, never null,
        /// because the list exists before the query runs.
        /// </summary>
        public IList<HistoricoReducaoCapitalEmissorClasse> Listar()
        {
            IList<HistoricoReducaoCapitalEmissorClasse> listHistoricoReducaoCapitalEmissorClasse = new List<HistoricoReducaoCapitalEmissorClasse>();

            try
            {
                StringBuilder strComando = new StringBuilder();

                strComando.Append(" SELECT ");
                strComando.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                strComando.Append(" NUM_IDT_REDC_CAPI NumeroIdentificacao, ");
                strComando.Append(" NUM_IDT_REDC_CAPI_CLAS NumeroIdentificacaoAcrescimoCapitalEmissor, ");
                strComando.Append(" COD_CLAS_APRF CodigoClasseAcaoPreferencial, ");
                strComando.Append(" QTE_ACAO QuantidadeAcao ");
                strComando.Append(" FROM HFREHIST_REDC_CAPI_CLAS ");
                // The ORDER BY fixes the list order: grouped by document, then reduction, then
                // ascending class identifier.
                strComando.Append(" ORDER BY NUM_SEQ_DOCM, NUM_IDT_REDC_CAPI, NUM_IDT_REDC_CAPI_CLAS ");

                Database.CreateSqlStringCommand(strComando.ToString());

                using (IDataReader dr = Database.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        HistoricoReducaoCapitalEmissorClasse historicoReducaoCapitalEmissorClasse = new HistoricoReducaoCapitalEmissorClasse();

                        historicoReducaoCapitalEmissorClasse.HistoricoReducaoCapitalEmissor.FormularioReferencia.Documento.NumeroSequencialDocumento = Int32.Parse(dr["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        historicoReducaoCapitalEmissorClasse.HistoricoReducaoCapitalEmissor.NumeroIdentificacao = Int64.Parse(dr["NumeroIdentificacao"].ToString(), Idioma.Cultura);
                        historicoReducaoCapitalEmissorClasse.NumeroIdentificacaoReducaoCapital = Int32.Parse(dr["NumeroIdentificacaoAcrescimoCapitalEmissor"].ToString(), Idioma.Cultura);

                        if (dr["CodigoClasseAcaoPreferencial"] != DBNull.Value)
                        {
                            historicoReducaoCapitalEmissorClasse.CodigoClasseAcaoPreferencial = Int32.Parse(dr["CodigoClasseAcaoPreferencial"].ToString(), Idioma.Cultura);
                        }

                        if (dr["QuantidadeAcao"] != DBNull.Value)
                        {
                            historicoReducaoCapitalEmissorClasse.QuantidadeAcao = decimal.Parse(dr["QuantidadeAcao"].ToString(), Idioma.Cultura);
                        }

                        // An item is added only after all its columns are parsed. A row that fails
                        // to parse aborts the whole call through the rethrow, so no partial list
                        // is returned.
                        listHistoricoReducaoCapitalEmissorClasse.Add(historicoReducaoCapitalEmissorClasse);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return listHistoricoReducaoCapitalEmissorClasse;
        }

        /// <summary>
        /// Same mapping as the parameterless Listar, filtered to one document. With NUM_SEQ_DOCM
        /// fixed by the filter, rows come back ordered by reduction and then class.
        /// </summary>
        public IList<HistoricoReducaoCapitalEmissorClasse> Listar(Int64 numeroSequencialDocumento)
        {
            IList<HistoricoReducaoCapitalEmissorClasse> listHistoricoReducaoCapitalEmissorClasse = new List<HistoricoReducaoCapitalEmissorClasse>();

            try
            {
                StringBuilder strComando = new StringBuilder();

                strComando.Append(" SELECT ");
                strComando.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                strComando.Append(" NUM_IDT_REDC_CAPI NumeroIdentificacao, ");
                strComando.Append(" NUM_IDT_REDC_CAPI_CLAS NumeroIdentificacaoAcrescimoCapitalEmissor, ");
                strComando.Append(" COD_CLAS_APRF CodigoClasseAcaoPreferencial, ");
                strComando.Append(" QTE_ACAO QuantidadeAcao ");
                strComando.Append(" FROM HFREHIST_REDC_CAPI_CLAS ");
                strComando.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                strComando.Append(" ORDER BY NUM_SEQ_DOCM, NUM_IDT_REDC_CAPI, NUM_IDT_REDC_CAPI_CLAS ");

                Database.CreateSqlStringCommand(strComando.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader dr = Database.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        HistoricoReducaoCapitalEmissorClasse historicoReducaoCapitalEmissorClasse = new HistoricoReducaoCapitalEmissorClasse();

                        historicoReducaoCapitalEmissorClasse.HistoricoReducaoCapitalEmissor.FormularioReferencia.Documento.NumeroSequencialDocumento = Int32.Parse(dr["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        historicoReducaoCapitalEmissorClasse.HistoricoReducaoCapitalEmissor.NumeroIdentificacao = Int64.Parse(dr["NumeroIdentificacao"].ToString(), Idioma.Cultura);
                        historicoReducaoCapitalEmissorClasse.NumeroIdentificacaoReducaoCapital = Int32.Parse(dr["NumeroIdentificacaoAcrescimoCapitalEmissor"].ToString(), Idioma.Cultura);

                        if (dr["CodigoClasseAcaoPreferencial"] != DBNull.Value)
                        {
                            historicoReducaoCapitalEmissorClasse.CodigoClasseAcaoPreferencial = Int32.Parse(dr["CodigoClasseAcaoPreferencial"].ToString(), Idioma.Cultura);
                        }

                        if (dr["QuantidadeAcao"] != DBNull.Value)
                        {
                            historicoReducaoCapitalEmissorClasse.QuantidadeAcao = decimal.Parse(dr["QuantidadeAcao"].ToString(), Idioma.Cultura);
                        }

                        listHistoricoReducaoCapitalEmissorClasse.Add(historicoReducaoCapitalEmissorClasse);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return listHistoricoReducaoCapitalEmissorClasse;
        }

        /// <summary>
        /// Filters to one reduction of one document, so the result is that reduction's classes in
        /// ascending class identifier order, or an empty list.
        /// </summary>
        public IList<HistoricoReducaoCapitalEmissorClasse> Listar(Int64 numeroSequencialDocumento, Int64 numeroIdentificacao)
        {
            IList<HistoricoReducaoCapitalEmissorClasse> listHistoricoReducaoCapitalEmissorClasse = new List<HistoricoReducaoCapitalEmissorClasse>();

            try
            {
                StringBuilder strComando = new StringBuilder();

                strComando.Append(" SELECT ");
                strComando.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                strComando.Append(" NUM_IDT_REDC_CAPI NumeroIdentificacao, ");
                strComando.Append(" NUM_IDT_REDC_CAPI_CLAS NumeroIdentificacaoAcrescimoCapitalEmissor, ");
                strComando.Append(" COD_CLAS_APRF CodigoClasseAcaoPreferencial, ");
                strComando.Append(" QTE_ACAO QuantidadeAcao ");
                strComando.Append(" FROM HFREHIST_REDC_CAPI_CLAS ");
                strComando.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                strComando.Append(" AND NUM_IDT_REDC_CAPI = @NumeroIdentificacao ");
                strComando.Append(" ORDER BY NUM_SEQ_DOCM, NUM_IDT_REDC_CAPI, NUM_IDT_REDC_CAPI_CLAS ");

                Database.CreateSqlStringCommand(strComando.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacao", numeroIdentificacao);

                using (IDataReader dr = Database.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        HistoricoReducaoCapitalEmissorClasse historicoReducaoCapitalEmissorClasse = new HistoricoReducaoCapitalEmissorClasse();

                        historicoReducaoCapitalEmissorClasse.HistoricoReducaoCapitalEmissor.FormularioReferencia.Documento.NumeroSequencialDocumento = Int32.Parse(dr["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        historicoReducaoCapitalEmissorClasse.HistoricoReducaoCapitalEmissor.NumeroIdentificacao = Int64.Parse(dr["NumeroIdentificacao"].ToString(), Idioma.Cultura);
                        historicoReducaoCapitalEmissorClasse.NumeroIdentificacaoReducaoCapital = Int32.Parse(dr["NumeroIdentificacaoAcrescimoCapitalEmissor"].ToString(), Idioma.Cultura);

                        if (dr["CodigoClasseAcaoPreferencial"] != DBNull.Value)
                        {
                            historicoReducaoCapitalEmissorClasse.CodigoClasseAcaoPreferencial = Int32.Parse(dr["CodigoClasseAcaoPreferencial"].ToString(), Idioma.Cultura);
                        }

                        if (dr["QuantidadeAcao"] != DBNull.Value)
                        {
                            historicoReducaoCapitalEmissorClasse.QuantidadeAcao = decimal.Parse(dr["QuantidadeAcao"].ToString(), Idioma.Cultura);
                        }

                        listHistoricoReducaoCapitalEmissorClasse.Add(historicoReducaoCapitalEmissorClasse);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return listHistoricoReducaoCapitalEmissorClasse;
        }

        /// <summary>
        /// Counts the class rows of one document with COUNT(*), which yields 0, not an empty
        /// result, when nothing matches.
        /// </summary>
        public Int64 BuscarQuantidadeRegistros(Int64 numeroSequencialDocumento)
        {
            // The -1 is never returned: any failure is rethrown before the return is reached.
            Int64 quantidade = -1;

            try
            {
                StringBuilder strComando = new StringBuilder();

                strComando.Append(" SELECT COUNT(*) ");
                strComando.Append(" FROM HFREHIST_REDC_CAPI_CLAS ");
                strComando.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(strComando.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                // The scalar is converted through its text form, so the numeric type the provider
                // returns for COUNT(*) does not matter to the parse.
                quantidade = Int64.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Closes the connection whether or not the count succeeded, as Salvar does.
                FecharConexao();
            }
            return quantidade;
        }

        /// <summary>
        /// Follows the dispose pattern: the connection is closed only when disposing is true, and
        /// the call with disposing false skips it.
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
                // base.Dispose sits in finally, so the base class still runs its own cleanup even
                // when closing the connection throws.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Closes _conexao only when it exists and is not already Closed. These checks make
        /// repeated calls do nothing, which matters because Salvar, BuscarQuantidadeRegistros and
        /// Dispose can each call it on the same instance.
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
