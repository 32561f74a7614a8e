/*
 * Stores and reads rows of the HFREHIST_EVSO_CLAS_DEPS_APRO table as
 * HistoricoEventoSocietarioClasseDepois entities, using the Database object inherited from
 * DadosBase. Each operation builds its SQL text in a StringBuilder, creates a string command on
 * Database, binds named parameters and then executes the command, either as a non-query or through
 * a reader. Rows are keyed by document sequence number, corporate event number and class number,
 * so deletes and lists can narrow from a whole document down to a single row. Reads copy aliased
 * columns back onto the nested entity graph and leave the preferred-class code and share quantity
 * unset when those columns are NULL. Construction requires a matching signature string, and
 * disposal calls FecharConexao before the base disposal.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using System.Data;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.FerramentasSQL;
using System.Text;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Data access class for the after-event class rows; every public method is self-contained and
    /// works only through the inherited Database member.
    /// </summary>
    public class HistoricoEventoSocietarioClasseDepoisDados : DadosBase
    {
        /// <summary>
        /// Expected signature; the constructor compares the caller's string against it and refuses
        /// to build the object when they differ.
        /// </summary>
        const string ASSINATURA = "4F601203-76AC-4ccc-A3A8-75DA33A6FE73";

        /// <summary>
        /// Connection that FecharConexao inspects; when it is null, FecharConexao does nothing.
        /// </summary>
        IDbConnection _conexao;
        /// <summary>
        /// Guards Dispose so the connection is closed only while this flag is false.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// The base constructor receives database and assinatura before this check runs; a
        /// mismatched signature then throws a plain Exception and the object is never returned to
        /// the caller.
        /// </summary>
        public HistoricoEventoSocietarioClasseDepoisDados(Database database, string assinatura) : base(database, assinatura)
        {
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        /// <summary>
        /// Inserts one row built from the entity, taking the document and event numbers from its
        /// nested HistoricoEventoSocietario; a null argument throws before any SQL is built.
        /// </summary>
        public void Salvar(HistoricoEventoSocietarioClasseDepois historicoEventoSocietarioClasseDepois)
        {
            if (historicoEventoSocietarioClasseDepois == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            // If any step in the chain HistoricoEventoSocietario.FormularioReferencia.Documento is
            // null, the resulting NullReferenceException is raised inside this try block,
            // rethrown, and the finally block still runs.
            try
            {
                StringBuilder sql = new StringBuilder();

                // The column list and the VALUES placeholders must stay in the same order.
                // NUM_IDT_EVSO_CLAS is not written here, so this method never supplies the class
                // number.
                sql.Append(" INSERT INTO HFREHIST_EVSO_CLAS_DEPS_APRO ( ");
                sql.Append(" NUM_SEQ_DOCM, ");
                sql.Append(" NUM_IDT_EVSO, ");
                sql.Append(" COD_CLAS_APRF, ");
                sql.Append(" QTE_ACAO ");
                sql.Append(" ) VALUES ( ");
                sql.Append(" @NumeroSequencialDocumento, ");
                sql.Append(" @NumeroIdentificacaoEventoSocietario, ");
                sql.Append(" @CodigoClasseAcaoPreferencial, ");
                sql.Append(" @QuantidadeAcao ");
                sql.Append(" ) ");

                // The command is created first, and the parameters below are added after it;
                // reordering these calls would bind them before the statement exists.
                Database.CreateSqlStringCommand(sql.ToString());
                // The parameter names must match the @ placeholders in the SQL text exactly,
                // because binding is done by name.
                Database.AddInParameter("@NumeroSequencialDocumento", historicoEventoSocietarioClasseDepois.HistoricoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoEventoSocietario", historicoEventoSocietarioClasseDepois.HistoricoEventoSocietario.NumeroIdentificacaoEventoSocietario);
                Database.AddInParameter("@CodigoClasseAcaoPreferencial", historicoEventoSocietarioClasseDepois.CodigoClasseAcaoPreferencial);
                Database.AddInParameter("@QuantidadeAcao", historicoEventoSocietarioClasseDepois.QuantidadeAcao);
                Database.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // A bare throw rethrows the original exception and keeps its stack trace; the
                // caught variable is not used.
                throw;
            }
            finally
            {
                // Runs on success and on failure alike, so the connection check happens even when
                // the insert throws.
                FecharConexao();
            }

        }

        /// <summary>
        /// Rewrites one row: the first argument supplies the new values and the second supplies the
        /// key that locates the existing row. Both must be non-null.
        /// </summary>
        public void Atualizar(HistoricoEventoSocietarioClasseDepois historicoEventoSocietarioClasseDepois, HistoricoEventoSocietarioClasseDepois historicoEventoSocietarioClasseDepoisAnterior)
        {
            if (historicoEventoSocietarioClasseDepois == null || historicoEventoSocietarioClasseDepoisAnterior == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sql = new StringBuilder();

                // SET writes the document, event, class code and quantity columns;
                // NUM_IDT_EVSO_CLAS only appears in the WHERE clause, so the class number of the
                // row itself is never changed.
                sql.Append(" UPDATE HFREHIST_EVSO_CLAS_DEPS_APRO SET ");
                sql.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento, ");
                sql.Append(" NUM_IDT_EVSO = @NumeroIdentificacaoEventoSocietario, ");
                sql.Append(" COD_CLAS_APRF = @CodigoClasseAcaoPreferencial, ");
                sql.Append(" QTE_ACAO = @QuantidadeAcao ");
                // The WHERE clause uses the previous object's full three-part key. Example:
                // previous key (10, 2, 5) with new event number 3 turns row (10, 2, 5) into (10,
                // 3, 5) and keeps its class number 5.
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumentoAnterior ");
                sql.Append(" AND NUM_IDT_EVSO = @NumeroIdentificacaoEventoSocietarioAnterior ");
                sql.Append(" AND NUM_IDT_EVSO_CLAS = @NumeroIdentificacaoEventoSocietarioClasseAnterior ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", historicoEventoSocietarioClasseDepois.HistoricoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoEventoSocietario", historicoEventoSocietarioClasseDepois.HistoricoEventoSocietario.NumeroIdentificacaoEventoSocietario);
                Database.AddInParameter("@CodigoClasseAcaoPreferencial", historicoEventoSocietarioClasseDepois.CodigoClasseAcaoPreferencial);
                Database.AddInParameter("@QuantidadeAcao", historicoEventoSocietarioClasseDepois.QuantidadeAcao);
                // These three parameters come from the previous object, while the four above come
                // from the new one; swapping the two arguments would target the wrong row.
                Database.AddInParameter("@NumeroSequencialDocumentoAnterior", historicoEventoSocietarioClasseDepoisAnterior.HistoricoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoEventoSocietarioAnterior", historicoEventoSocietarioClasseDepoisAnterior.HistoricoEventoSocietario.NumeroIdentificacaoEventoSocietario);
                Database.AddInParameter("@NumeroIdentificacaoEventoSocietarioClasseAnterior", historicoEventoSocietarioClasseDepoisAnterior.NumeroIdentificacaoEventoSocietarioClasse);
                // When no row matches the previous key, the statement affects nothing, and this
                // code does not raise an error.
                Database.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes at most the single row identified by document, event and class number.
        /// </summary>
        public void Excluir(long numeroSequencialDocumento, int numeroIdentificacaoEventoSocietario, int numeroIdentificacaoEventoSocietarioClasse)
        {
            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" DELETE FROM HFREHIST_EVSO_CLAS_DEPS_APRO ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                sql.Append(" AND NUM_IDT_EVSO = @NumeroIdentificacaoEventoSocietario ");
                sql.Append(" AND NUM_IDT_EVSO_CLAS = @NumeroIdentificacaoEventoSocietarioClasse ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoEventoSocietario", numeroIdentificacaoEventoSocietario);
                Database.AddInParameter("@NumeroIdentificacaoEventoSocietarioClasse", numeroIdentificacaoEventoSocietarioClasse);

                // A key that matches nothing completes without an error, because the affected-row
                // count is not checked.
                Database.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// Deletes every class row of one event in one document. Example: Excluir(10, 2) removes
        /// (10, 2, 1) and (10, 2, 5) alike.
        /// </summary>
        public void Excluir(long numeroSequencialDocumento, int numeroIdentificacaoEventoSocietario)
        {
            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" DELETE FROM HFREHIST_EVSO_CLAS_DEPS_APRO ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                sql.Append(" AND NUM_IDT_EVSO = @NumeroIdentificacaoEventoSocietario ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoEventoSocietario", numeroIdentificacaoEventoSocietario);

                Database.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// Deletes every row of the document, across all events and classes; this is the broadest
        /// of the three Excluir overloads.
        /// </summary>
        public void Excluir(long numeroSequencialDocumento)
        {
            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" DELETE FROM HFREHIST_EVSO_CLAS_DEPS_APRO ");
                sql.Append("  WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                Database.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Loads one row by its full three-part key and returns null when no row matches.
        /// </summary>
        public HistoricoEventoSocietarioClasseDepois Selecionar(long numeroSequencialDocumento, int numeroIdentificacaoEventoSocietario, int numeroIdentificacaoEventoSocietarioClasse)
        {
            // Stays null unless the reader yields a row, which makes null the "not found" result.
            HistoricoEventoSocietarioClasseDepois historicoEventoSocietarioClasseDepois = null;
            try
            {
                StringBuilder sql = new StringBuilder();

                // Column aliases are the names the reader is indexed by below; renaming an alias
                // requires changing the matching reader[...] lookup.
                sql.Append(" SELECT ");
                sql.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.Append(" NUM_IDT_EVSO NumeroIdentificacaoEventoSocietario, ");
                sql.Append(" NUM_IDT_EVSO_CLAS NumeroIdentificacaoEventoSocietarioClasse, ");
                sql.Append(" COD_CLAS_APRF CodigoClasseAcaoPreferencial, ");
                sql.Append(" QTE_ACAO QuantidadeAcao ");
                sql.Append(" FROM HFREHIST_EVSO_CLAS_DEPS_APRO ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                sql.Append(" AND NUM_IDT_EVSO = @NumeroIdentificacaoEventoSocietario ");
                sql.Append(" AND NUM_IDT_EVSO_CLAS = @NumeroIdentificacaoEventoSocietarioClasse ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoEventoSocietario", numeroIdentificacaoEventoSocietario);
                Database.AddInParameter("@NumeroIdentificacaoEventoSocietarioClasse", numeroIdentificacaoEventoSocietarioClasse);

                // The using block disposes the reader on return and on exceptions.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Only the first row is read; the full-key filter is expected to match one
                    // row.
                    if (reader.Read())
                    {

                        // The assignments below reach through
                        // HistoricoEventoSocietario.FormularioReferencia.Documento on a freshly
                        // constructed entity, so they rely on its constructor having populated
                        // that chain.
                        historicoEventoSocietarioClasseDepois = new HistoricoEventoSocietarioClasseDepois();
                        // Each value is converted to text and parsed back with Idioma.Cultura, so
                        // the text form the reader produces must be parseable in that culture.
                        historicoEventoSocietarioClasseDepois.HistoricoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento = int.Parse(reader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        historicoEventoSocietarioClasseDepois.HistoricoEventoSocietario.NumeroIdentificacaoEventoSocietario = int.Parse(reader["NumeroIdentificacaoEventoSocietario"].ToString(), Idioma.Cultura);
                        historicoEventoSocietarioClasseDepois.NumeroIdentificacaoEventoSocietarioClasse = int.Parse(reader["NumeroIdentificacaoEventoSocietarioClasse"].ToString(), Idioma.Cultura);
                        // NULL columns are skipped, so the property keeps whatever value the
                        // entity's constructor gave it instead of failing in int.Parse.
                        if (reader["CodigoClasseAcaoPreferencial"] != DBNull.Value)
                        {
                            historicoEventoSocietarioClasseDepois.CodigoClasseAcaoPreferencial = int.Parse(reader["CodigoClasseAcaoPreferencial"].ToString(), Idioma.Cultura);
                        }
                        // QuantidadeAcao is parsed as decimal, so fractional quantities survive;
                        // NULL leaves the property at its initial value.
                        if (reader["QuantidadeAcao"] != DBNull.Value)
                        {
                            historicoEventoSocietarioClasseDepois.QuantidadeAcao = decimal.Parse(reader["QuantidadeAcao"].ToString(), Idioma.Cultura);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return historicoEventoSocietarioClasseDepois;
        }

        /// <summary>
        /// Returns every row of the table, ordered by the three key columns; an empty table gives
        /// an empty list, never null.
        /// </summary>
        public IList<HistoricoEventoSocietarioClasseDepois> Listar()
        {
            IList<HistoricoEventoSocietarioClasseDepois> lista = new List<HistoricoEventoSocietarioClasseDepois>();
            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" SELECT ");
                sql.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.Append(" NUM_IDT_EVSO NumeroIdentificacaoEventoSocietario, ");
                sql.Append(" NUM_IDT_EVSO_CLAS NumeroIdentificacaoEventoSocietarioClasse, ");
                sql.Append(" COD_CLAS_APRF CodigoClasseAcaoPreferencial, ");
                sql.Append(" QTE_ACAO QuantidadeAcao ");
                sql.Append(" FROM HFREHIST_EVSO_CLAS_DEPS_APRO ");
                // Sorting by document, then event, then class makes the list order stable across
                // calls. Example: (1, 1, 2) comes before (1, 2, 1), which comes before (2, 1, 1).
                sql.Append(" ORDER BY NUM_SEQ_DOCM, NUM_IDT_EVSO, NUM_IDT_EVSO_CLAS ");

                Database.CreateSqlStringCommand(sql.ToString());

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Each row gets its own new entity, mapped the same way as in Selecionar,
                    // including the NULL checks on class code and quantity.
                    while (reader.Read())
                    {
                        HistoricoEventoSocietarioClasseDepois historicoEventoSocietarioClasseDepois = new HistoricoEventoSocietarioClasseDepois();
                        historicoEventoSocietarioClasseDepois.HistoricoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento = int.Parse(reader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        historicoEventoSocietarioClasseDepois.HistoricoEventoSocietario.NumeroIdentificacaoEventoSocietario = int.Parse(reader["NumeroIdentificacaoEventoSocietario"].ToString(), Idioma.Cultura);
                        historicoEventoSocietarioClasseDepois.NumeroIdentificacaoEventoSocietarioClasse = int.Parse(reader["NumeroIdentificacaoEventoSocietarioClasse"].ToString(), Idioma.Cultura);
                        if (reader["CodigoClasseAcaoPreferencial"] != DBNull.Value)
                        {
                            historicoEventoSocietarioClasseDepois.CodigoClasseAcaoPreferencial = int.Parse(reader["CodigoClasseAcaoPreferencial"].ToString(), Idioma.Cultura);
                        }
                        if (reader["QuantidadeAcao"] != DBNull.Value)
                        {
                            historicoEventoSocietarioClasseDepois.QuantidadeAcao = decimal.Parse(reader["QuantidadeAcao"].ToString(), Idioma.Cultura);
                        }
                        lista.Add(historicoEventoSocietarioClasseDepois);
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return lista;
        }

        /// <summary>
        /// Returns all rows of one document, ordered by event and class; an unknown document gives
        /// an empty list.
        /// </summary>
        public IList<HistoricoEventoSocietarioClasseDepois> Listar(long numeroSequencialDocumento)
        {
            IList<HistoricoEventoSocietarioClasseDepois> lista = new List<HistoricoEventoSocietarioClasseDepois>();
            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" SELECT ");
                sql.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.Append(" NUM_IDT_EVSO NumeroIdentificacaoEventoSocietario, ");
                sql.Append(" NUM_IDT_EVSO_CLAS NumeroIdentificacaoEventoSocietarioClasse, ");
                sql.Append(" COD_CLAS_APRF CodigoClasseAcaoPreferencial, ");
                sql.Append(" QTE_ACAO QuantidadeAcao ");
                sql.Append(" FROM HFREHIST_EVSO_CLAS_DEPS_APRO ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                // Ordering by NUM_SEQ_DOCM is redundant under the filter but harmless; event and
                // class decide the order.
                sql.Append(" ORDER BY NUM_SEQ_DOCM, NUM_IDT_EVSO, NUM_IDT_EVSO_CLAS ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        HistoricoEventoSocietarioClasseDepois historicoEventoSocietarioClasseDepois = new HistoricoEventoSocietarioClasseDepois();
                        historicoEventoSocietarioClasseDepois.HistoricoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento = int.Parse(reader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        historicoEventoSocietarioClasseDepois.HistoricoEventoSocietario.NumeroIdentificacaoEventoSocietario = int.Parse(reader["NumeroIdentificacaoEventoSocietario"].ToString(), Idioma.Cultura);
                        historicoEventoSocietarioClasseDepois.NumeroIdentificacaoEventoSocietarioClasse = int.Parse(reader["NumeroIdentificacaoEventoSocietarioClasse"].ToString(), Idioma.Cultura);
                        if (reader["CodigoClasseAcaoPreferencial"] != DBNull.Value)
                        {
                            historicoEventoSocietarioClasseDepois.CodigoClasseAcaoPreferencial = int.Parse(reader["CodigoClasseAcaoPreferencial"].ToString(), Idioma.Cultura);
                        }
                        if (reader["QuantidadeAcao"] != DBNull.Value)
                        {
                            historicoEventoSocietarioClasseDepois.QuantidadeAcao = decimal.Parse(reader["QuantidadeAcao"].ToString(), Idioma.Cultura);
                        }
                        lista.Add(historicoEventoSocietarioClasseDepois);
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return lista;
        }

        /// <summary>
        /// Returns the class rows of one event in one document, ordered by class number; no match
        /// gives an empty list.
        /// </summary>
        public IList<HistoricoEventoSocietarioClasseDepois> Listar(long numeroSequencialDocumento, int numeroIdentificacaoEventoSocietario)
        {
            IList<HistoricoEventoSocietarioClasseDepois> lista = new List<HistoricoEventoSocietarioClasseDepois>();
            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" SELECT ");
                sql.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.Append(" NUM_IDT_EVSO NumeroIdentificacaoEventoSocietario, ");
                sql.Append(" NUM_IDT_EVSO_CLAS NumeroIdentificacaoEventoSocietarioClasse, ");
                sql.Append(" COD_CLAS_APRF CodigoClasseAcaoPreferencial, ");
                sql.Append(" QTE_ACAO QuantidadeAcao ");
                sql.Append(" FROM HFREHIST_EVSO_CLAS_DEPS_APRO ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                sql.Append(" AND NUM_IDT_EVSO = @NumeroIdentificacaoEventoSocietario ");
                sql.Append(" ORDER BY NUM_SEQ_DOCM, NUM_IDT_EVSO, NUM_IDT_EVSO_CLAS ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoEventoSocietario", numeroIdentificacaoEventoSocietario);

                // Reader disposal and row mapping follow the same pattern as the other Listar
                // overloads.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        HistoricoEventoSocietarioClasseDepois historicoEventoSocietarioClasseDepois = new HistoricoEventoSocietarioClasseDepois();
                        historicoEventoSocietarioClasseDepois.HistoricoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento = int.Parse(reader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        historicoEventoSocietarioClasseDepois.HistoricoEventoSocietario.NumeroIdentificacaoEventoSocietario = int.Parse(reader["NumeroIdentificacaoEventoSocietario"].ToString(), Idioma.Cultura);
                        historicoEventoSocietarioClasseDepois.NumeroIdentificacaoEventoSocietarioClasse = int.Parse(reader["NumeroIdentificacaoEventoSocietarioClasse"].ToString(), Idioma.Cultura);
                        if (reader["CodigoClasseAcaoPreferencial"] != DBNull.Value)
                        {
                            historicoEventoSocietarioClasseDepois.CodigoClasseAcaoPreferencial = int.Parse(reader["CodigoClasseAcaoPreferencial"].ToString(), Idioma.Cultura);
                        }
                        if (reader["QuantidadeAcao"] != DBNull.Value)
                        {
                            historicoEventoSocietarioClasseDepois.QuantidadeAcao = decimal.Parse(reader["QuantidadeAcao"].ToString(), Idioma.Cultura);
                        }
                        lista.Add(historicoEventoSocietarioClasseDepois);
                    }
                }
            }
            catch
            {
                throw;
            }
            return lista;
        }

        /// <summary>
        /// Closes the connection only when called with disposing true and the object is not already
        /// marked disposed. The base disposal always follows.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!_isDisposed)
                {
                    if (disposing)
                    {
                        // Closing happens only on an explicit dispose; it is skipped when
                        // disposing is false.
                        FecharConexao();
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while closing is rethrown to the caller, but only after the finally
                // block has run.
                throw;
            }
            finally
            {
                // Placed in finally so the base class disposes even when FecharConexao throws.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Closes _conexao when it exists and is not already closed; a null or closed connection is
        /// left alone, so repeated calls are harmless.
        /// </summary>
        private void FecharConexao()
        {
            if (_conexao != null)
            {
                // Checking State first avoids calling Close on a connection that is already
                // closed.
                if (_conexao.State != ConnectionState.Closed)
                {
                    _conexao.Close();
                }
            }
        }
    }
}
