/*
 * Persists and reads rows of table HFREHIST_ACRE_CAPI_CLAS and maps them to and from
 * HistoricoAcrescimoCapitalEmissorClasse entities. Each row is identified by three columns:
 * NUM_SEQ_DOCM, NUM_IDT_ACRE_CAPI and NUM_IDT_ACRE_CAPI_CLAS. Every public method uses the
 * inherited Database member in the same order: build the SQL text, call CreateSqlStringCommand,
 * add the named parameters, then execute it as a non-query or a reader. The first two key values
 * reach the SQL through the entity's HistoricoAcrescimoCapitalEmissor (the document number via
 * FormularioReferencia.Documento), while the third sits on the entity itself. The reader-based
 * methods repeat the same column aliases and mapping code, so a column change has to be made in
 * each of them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Instances are disposable through DadosBase, and disposing them closes the connection held in
    /// _conexao through FecharConexao.
    /// </summary>
    public class HistoricoAcrescimoCapitalEmissorClasseDados : DadosBase
    {
        #region Construtor

        /// <summary>
        /// The base constructor runs before this body, so the base already receives database and
        /// assinatura when the check below rejects them. The comparison is an exact, case-sensitive
        /// string equality, and null or any other text throws a plain Exception.
        /// </summary>
        public HistoricoAcrescimoCapitalEmissorClasseDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #endregion

        #region Atributos

        /// <summary>
        /// Expected signature that the constructor compares with its argument; an instance can only
        /// be built by passing exactly this text.
        /// </summary>
        private const string ASSINATURA = "FE2B6FFA-51AC-4705-9620-326AD6E3E835";

        /// <summary>
        /// Connection that FecharConexao closes when it is set and not already closed.
        /// </summary>
        private IDbConnection _conexao;

        /// <summary>
        /// Read in Dispose so that the connection is closed only while this is false.
        /// </summary>
        private bool _isDisposed = false;

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Inserts one row from the entity. NUM_IDT_ACRE_CAPI_CLAS is not in the column list, so
        /// this insert does not set it, and the entity's NumeroIdentificacaoAcrescimoCapitalEmissor
        /// is not used here. Null input throws before any SQL is built, and the finally block calls
        /// FecharConexao whether the insert succeeds or fails.
        /// </summary>
        public void Salvar(HistoricoAcrescimoCapitalEmissorClasse historicoAcrescimoCapitalEmissorClasse)
        {
            if (historicoAcrescimoCapitalEmissorClasse == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }
            try
            {
                var sqlInsert = new StringBuilder();
                sqlInsert.Append(" INSERT INTO HFREHIST_ACRE_CAPI_CLAS ( ");
                sqlInsert.Append(" NUM_SEQ_DOCM, ");
                sqlInsert.Append(" NUM_IDT_ACRE_CAPI, ");
                sqlInsert.Append(" COD_CLAS_APRF, ");
                sqlInsert.Append(" QTE_ACAO ");
                sqlInsert.Append(" ) VALUES ( ");
                sqlInsert.Append(" @NumeroSequencialDocumento, ");
                sqlInsert.Append(" @NumeroIdentificacao, ");
                sqlInsert.Append(" @CodigoClasseAcaoPreferencial, ");
                sqlInsert.Append(" @QuantidadeAcao ");
                sqlInsert.Append(" ) ");

                // The command is created before any parameter is added, and each parameter name
                // must match a placeholder appended above.
                Database.CreateSqlStringCommand(sqlInsert.ToString());

                // The document number is read through three nested references. If
                // HistoricoAcrescimoCapitalEmissor, FormularioReferencia or Documento is null,
                // this line throws NullReferenceException, which is rethrown after FecharConexao
                // still runs in finally.
                Database.AddInParameter("@NumeroSequencialDocumento", historicoAcrescimoCapitalEmissorClasse.HistoricoAcrescimoCapitalEmissor.FormularioReferencia.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacao", historicoAcrescimoCapitalEmissorClasse.HistoricoAcrescimoCapitalEmissor.NumeroIdentificacao);
                Database.AddInParameter("@CodigoClasseAcaoPreferencial", historicoAcrescimoCapitalEmissorClasse.CodigoClasseAcaoPreferencial);
                Database.AddInParameter("@QuantidadeAcao", historicoAcrescimoCapitalEmissorClasse.QuantidadeAcao);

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
        /// Updates only COD_CLAS_APRF and QTE_ACAO. The row is located by the three key values of
        /// the previous entity, not the new one, so the key columns keep their stored values even
        /// when the new entity carries different ones. Both arguments must be non-null, or a plain
        /// Exception is thrown before any SQL is built.
        /// </summary>
        public void Atualizar(HistoricoAcrescimoCapitalEmissorClasse historicoAcrescimoCapitalEmissorClasse, HistoricoAcrescimoCapitalEmissorClasse historicoAcrescimoCapitalEmissorClasseAnterior)
        {
            if (historicoAcrescimoCapitalEmissorClasse == null || historicoAcrescimoCapitalEmissorClasseAnterior == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                var sbUpdate = new StringBuilder();
                sbUpdate.Append(" UPDATE HFREHIST_ACRE_CAPI_CLAS SET ");
                sbUpdate.Append(" COD_CLAS_APRF = @CodigoClasseAcaoPreferencial, ");
                sbUpdate.Append(" QTE_ACAO = @QuantidadeAcao ");
                sbUpdate.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumentoAnterior ");
                sbUpdate.Append(" AND NUM_IDT_ACRE_CAPI = @NumeroIdentificacaoAnterior ");
                sbUpdate.Append(" AND NUM_IDT_ACRE_CAPI_CLAS = @NumeroIdentificacaoAcrescimoCapitalEmissorAnterior ");

                Database.CreateSqlStringCommand(sbUpdate.ToString());

                Database.AddInParameter("@DataDeliberacao", historicoAcrescimoCapitalEmissorClasse.HistoricoAcrescimoCapitalEmissor.DataDeliberacao);
                // The SET values come from the new entity; a null CodigoClasseAcaoPreferencial or
                // QuantidadeAcao is passed as is to AddInParameter.
                Database.AddInParameter("@CodigoClasseAcaoPreferencial", historicoAcrescimoCapitalEmissorClasse.CodigoClasseAcaoPreferencial);
                Database.AddInParameter("@QuantidadeAcao", historicoAcrescimoCapitalEmissorClasse.QuantidadeAcao);
                // These three parameters come from the previous entity and feed the WHERE clause.
                // For example, a previous entity with document 10, identification 3 and class
                // identifier 2 targets only the row stored under 10, 3 and 2; this method does not
                // inspect how many rows were changed.
                Database.AddInParameter("@NumeroSequencialDocumentoAnterior", historicoAcrescimoCapitalEmissorClasseAnterior.HistoricoAcrescimoCapitalEmissor.FormularioReferencia.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoAnterior", historicoAcrescimoCapitalEmissorClasseAnterior.HistoricoAcrescimoCapitalEmissor.NumeroIdentificacao);
                Database.AddInParameter("@NumeroIdentificacaoAcrescimoCapitalEmissorAnterior", historicoAcrescimoCapitalEmissorClasseAnterior.NumeroIdentificacaoAcrescimoCapitalEmissor);

                Database.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// This is the narrowest of the three delete overloads. With arguments 10, 3 and 2 it
        /// removes only rows whose NUM_SEQ_DOCM is 10, NUM_IDT_ACRE_CAPI is 3 and
        /// NUM_IDT_ACRE_CAPI_CLAS is 2.
        /// </summary>
        public void Excluir(long numeroSequencialDocumento, long numeroIdentificacao, int numeroIdentificacaoAcrescimoCapitalEmissor)
        {
            try
            {
                var sqlDelete = new StringBuilder();
                sqlDelete.Append(" DELETE FROM HFREHIST_ACRE_CAPI_CLAS ");
                sqlDelete.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                sqlDelete.Append(" AND NUM_IDT_ACRE_CAPI = @NumeroIdentificacao ");
                sqlDelete.Append(" AND NUM_IDT_ACRE_CAPI_CLAS = @NumeroIdentificacaoAcrescimoCapitalEmissor ");

                Database.CreateSqlStringCommand(sqlDelete.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacao", numeroIdentificacao);
                Database.AddInParameter("@NumeroIdentificacaoAcrescimoCapitalEmissor", numeroIdentificacaoAcrescimoCapitalEmissor);

                // Any database exception reaches the caller unchanged through the rethrow below.
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Removes every class row under one NUM_IDT_ACRE_CAPI of a document. With 10 and 3 it
        /// deletes the rows keyed 10/3/1, 10/3/2 and so on, and leaves the other identifications of
        /// document 10 in place.
        /// </summary>
        public void Excluir(long numeroSequencialDocumento, long numeroIdentificacao)
        {
            try
            {
                var sqlDelete = new StringBuilder();
                sqlDelete.Append(" DELETE FROM HFREHIST_ACRE_CAPI_CLAS ");
                sqlDelete.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                sqlDelete.Append(" AND NUM_IDT_ACRE_CAPI = @NumeroIdentificacao ");

                Database.CreateSqlStringCommand(sqlDelete.ToString());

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
        /// Removes all rows of the document whatever their other two key columns hold; this is the
        /// broadest delete in this class.
        /// </summary>
        public void Excluir(long numeroSequencialDocumento)
        {
            try
            {
                var sqlDelete = new StringBuilder();
                sqlDelete.Append(" DELETE FROM HFREHIST_ACRE_CAPI_CLAS ");
                sqlDelete.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(sqlDelete.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns null when no row matches. When rows are found, only the first is mapped, since
        /// Read is called once.
        /// </summary>
        public HistoricoAcrescimoCapitalEmissorClasse Selecionar(long numeroSequencialDocumento, long numeroIdentificacao, int numeroIdentificacaoAcrescimoCapitalEmissor)
        {
            // Stays null unless the reader yields a row, which is what callers receive for a
            // missing key.
            HistoricoAcrescimoCapitalEmissorClasse historicoAcrescimoCapitalEmissorClasse = null;

            try
            {
                var sqlSelect = new StringBuilder();
                sqlSelect.Append(" SELECT ");
                sqlSelect.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sqlSelect.Append(" NUM_IDT_ACRE_CAPI NumeroIdentificacao, ");
                sqlSelect.Append(" NUM_IDT_ACRE_CAPI_CLAS NumeroIdentificacaoAcrescimoCapitalEmissor, ");
                sqlSelect.Append(" COD_CLAS_APRF CodigoClasseAcaoPreferencial, ");
                sqlSelect.Append(" QTE_ACAO QuantidadeAcao ");
                sqlSelect.Append(" FROM HFREHIST_ACRE_CAPI_CLAS ");
                sqlSelect.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                sqlSelect.Append(" AND NUM_IDT_ACRE_CAPI = @NumeroIdentificacao ");
                sqlSelect.Append(" AND NUM_IDT_ACRE_CAPI_CLAS = @NumeroIdentificacaoAcrescimoCapitalEmissor ");

                Database.CreateSqlStringCommand(sqlSelect.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacao", numeroIdentificacao);
                Database.AddInParameter("@NumeroIdentificacaoAcrescimoCapitalEmissor", numeroIdentificacaoAcrescimoCapitalEmissor);

                // The reader runs only after all three parameters are added, and the using block
                // disposes it on both normal exit and exceptions, before the result is returned.
                using (var dr = Database.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        historicoAcrescimoCapitalEmissorClasse = new HistoricoAcrescimoCapitalEmissorClasse();

                        // Values pass through text: ToString on the column value, then Parse with
                        // Idioma.Cultura. The three key columns have no DBNull check, so a NULL in
                        // any of them gives an empty string and Parse throws FormatException.
                        historicoAcrescimoCapitalEmissorClasse.HistoricoAcrescimoCapitalEmissor.FormularioReferencia.Documento.NumeroSequencialDocumento = int.Parse(dr["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        historicoAcrescimoCapitalEmissorClasse.HistoricoAcrescimoCapitalEmissor.NumeroIdentificacao = long.Parse(dr["NumeroIdentificacao"].ToString(), Idioma.Cultura);
                        historicoAcrescimoCapitalEmissorClasse.NumeroIdentificacaoAcrescimoCapitalEmissor = int.Parse(dr["NumeroIdentificacaoAcrescimoCapitalEmissor"].ToString(), Idioma.Cultura);

                        // Optional column: when it is NULL, the property keeps whatever value the
                        // new entity was constructed with.
                        if (dr["CodigoClasseAcaoPreferencial"] != DBNull.Value)
                        {
                            historicoAcrescimoCapitalEmissorClasse.CodigoClasseAcaoPreferencial = int.Parse(dr["CodigoClasseAcaoPreferencial"].ToString(), Idioma.Cultura);
                        }

                        if (dr["QuantidadeAcao"] != DBNull.Value)
                        {
                            // QTE_ACAO is parsed as decimal, so fractional quantities survive,
                            // unlike the int and long key columns.
                            historicoAcrescimoCapitalEmissorClasse.QuantidadeAcao = decimal.Parse(dr["QuantidadeAcao"].ToString(), Idioma.Cultura);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return historicoAcrescimoCapitalEmissorClasse;
        }

        /// <summary>
        /// Returns every row of the table, each in its own new entity mapped the same way as in
        /// Selecionar. An empty table gives an empty list, never null.
        /// </summary>
        public IList<HistoricoAcrescimoCapitalEmissorClasse> Listar()
        {
            IList<HistoricoAcrescimoCapitalEmissorClasse> lista = new List<HistoricoAcrescimoCapitalEmissorClasse>();

            try
            {
                var sqlSelect = new StringBuilder();
                sqlSelect.Append(" SELECT ");
                sqlSelect.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sqlSelect.Append(" NUM_IDT_ACRE_CAPI NumeroIdentificacao, ");
                sqlSelect.Append(" NUM_IDT_ACRE_CAPI_CLAS NumeroIdentificacaoAcrescimoCapitalEmissor, ");
                sqlSelect.Append(" COD_CLAS_APRF CodigoClasseAcaoPreferencial, ");
                sqlSelect.Append(" QTE_ACAO QuantidadeAcao ");
                sqlSelect.Append(" FROM HFREHIST_ACRE_CAPI_CLAS ");
                // Sorting on all three key columns gives a repeatable order whenever those values
                // identify a row.
                sqlSelect.Append(" ORDER BY NUM_SEQ_DOCM, NUM_IDT_ACRE_CAPI, NUM_IDT_ACRE_CAPI_CLAS ");

                Database.CreateSqlStringCommand(sqlSelect.ToString());

                using (var dr = Database.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        var historicoAcrescimoCapitalEmissorClasse = new HistoricoAcrescimoCapitalEmissorClasse();

                        // The same chain of nested references as in Selecionar is assigned here,
                        // so the same null and FormatException cases apply to each row.
                        historicoAcrescimoCapitalEmissorClasse.HistoricoAcrescimoCapitalEmissor.FormularioReferencia.Documento.NumeroSequencialDocumento = int.Parse(dr["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        historicoAcrescimoCapitalEmissorClasse.HistoricoAcrescimoCapitalEmissor.NumeroIdentificacao = long.Parse(dr["NumeroIdentificacao"].ToString(), Idioma.Cultura);
                        historicoAcrescimoCapitalEmissorClasse.NumeroIdentificacaoAcrescimoCapitalEmissor = int.Parse(dr["NumeroIdentificacaoAcrescimoCapitalEmissor"].ToString(), Idioma.Cultura);

                        if (dr["CodigoClasseAcaoPreferencial"] != DBNull.Value)
                        {
                            historicoAcrescimoCapitalEmissorClasse.CodigoClasseAcaoPreferencial = int.Parse(dr["CodigoClasseAcaoPreferencial"].ToString(), Idioma.Cultura);
                        }

                        if (dr["QuantidadeAcao"] != DBNull.Value)
                        {
                            historicoAcrescimoCapitalEmissorClasse.QuantidadeAcao = decimal.Parse(dr["QuantidadeAcao"].ToString(), Idioma.Cultura);
                        }

                        // The entity is added only after every column is mapped, so a parse
                        // failure on any row leaves that row out and aborts the whole listing
                        // through the rethrow.
                        lista.Add(historicoAcrescimoCapitalEmissorClasse);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return lista;
        }

        /// <summary>
        /// Uses the same mapping as the parameterless Listar, restricted to one document.
        /// NUM_SEQ_DOCM is constant within the result, so rows in effect sort by NUM_IDT_ACRE_CAPI
        /// and then NUM_IDT_ACRE_CAPI_CLAS.
        /// </summary>
        public IList<HistoricoAcrescimoCapitalEmissorClasse> Listar(long numeroSequencialDocumento)
        {
            IList<HistoricoAcrescimoCapitalEmissorClasse> lista = new List<HistoricoAcrescimoCapitalEmissorClasse>();

            try
            {
                var sqlSelect = new StringBuilder();
                sqlSelect.Append(" SELECT ");
                sqlSelect.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sqlSelect.Append(" NUM_IDT_ACRE_CAPI NumeroIdentificacao, ");
                sqlSelect.Append(" NUM_IDT_ACRE_CAPI_CLAS NumeroIdentificacaoAcrescimoCapitalEmissor, ");
                sqlSelect.Append(" COD_CLAS_APRF CodigoClasseAcaoPreferencial, ");
                sqlSelect.Append(" QTE_ACAO QuantidadeAcao ");
                sqlSelect.Append(" FROM HFREHIST_ACRE_CAPI_CLAS ");
                sqlSelect.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                sqlSelect.Append(" ORDER BY NUM_SEQ_DOCM, NUM_IDT_ACRE_CAPI, NUM_IDT_ACRE_CAPI_CLAS ");

                Database.CreateSqlStringCommand(sqlSelect.ToString());

                // This is the only parameter; the list is empty, not null, when the document has
                // no rows.
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (var dr = Database.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        var historicoAcrescimoCapitalEmissorClasse = new HistoricoAcrescimoCapitalEmissorClasse();

                        historicoAcrescimoCapitalEmissorClasse.HistoricoAcrescimoCapitalEmissor.FormularioReferencia.Documento.NumeroSequencialDocumento = int.Parse(dr["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        historicoAcrescimoCapitalEmissorClasse.HistoricoAcrescimoCapitalEmissor.NumeroIdentificacao = long.Parse(dr["NumeroIdentificacao"].ToString(), Idioma.Cultura);
                        historicoAcrescimoCapitalEmissorClasse.NumeroIdentificacaoAcrescimoCapitalEmissor = int.Parse(dr["NumeroIdentificacaoAcrescimoCapitalEmissor"].ToString(), Idioma.Cultura);

                        if (dr["CodigoClasseAcaoPreferencial"] != DBNull.Value)
                        {
                            historicoAcrescimoCapitalEmissorClasse.CodigoClasseAcaoPreferencial = int.Parse(dr["CodigoClasseAcaoPreferencial"].ToString(), Idioma.Cultura);
                        }

                        if (dr["QuantidadeAcao"] != DBNull.Value)
                        {
                            historicoAcrescimoCapitalEmissorClasse.QuantidadeAcao = decimal.Parse(dr["QuantidadeAcao"].ToString(), Idioma.Cultura);
                        }

                        lista.Add(historicoAcrescimoCapitalEmissorClasse);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return lista;
        }

        /// <summary>
        /// Returns the rows of one document and one NUM_IDT_ACRE_CAPI. They are in effect ordered
        /// by NUM_IDT_ACRE_CAPI_CLAS, since the WHERE clause fixes the first two sort keys, and the
        /// list is empty when nothing matches.
        /// </summary>
        public IList<HistoricoAcrescimoCapitalEmissorClasse> Listar(long numeroSequencialDocumento, long numeroIdentificacao)
        {
            IList<HistoricoAcrescimoCapitalEmissorClasse> lista = new List<HistoricoAcrescimoCapitalEmissorClasse>();

            try
            {
                var sqlSelect = new StringBuilder();
                sqlSelect.Append(" SELECT ");
                sqlSelect.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sqlSelect.Append(" NUM_IDT_ACRE_CAPI NumeroIdentificacao, ");
                sqlSelect.Append(" NUM_IDT_ACRE_CAPI_CLAS NumeroIdentificacaoAcrescimoCapitalEmissor, ");
                sqlSelect.Append(" COD_CLAS_APRF CodigoClasseAcaoPreferencial, ");
                sqlSelect.Append(" QTE_ACAO QuantidadeAcao ");
                sqlSelect.Append(" FROM HFREHIST_ACRE_CAPI_CLAS ");
                sqlSelect.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                sqlSelect.Append(" AND NUM_IDT_ACRE_CAPI = @NumeroIdentificacao ");
                sqlSelect.Append(" ORDER BY NUM_SEQ_DOCM, NUM_IDT_ACRE_CAPI, NUM_IDT_ACRE_CAPI_CLAS ");

                Database.CreateSqlStringCommand(sqlSelect.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                // Both filters must match, so with 10 and 3 a row keyed 10/4/1 is left out.
                Database.AddInParameter("@NumeroIdentificacao", numeroIdentificacao);

                using (var dr = Database.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        var historicoAcrescimoCapitalEmissorClasse = new HistoricoAcrescimoCapitalEmissorClasse();

                        historicoAcrescimoCapitalEmissorClasse.HistoricoAcrescimoCapitalEmissor.FormularioReferencia.Documento.NumeroSequencialDocumento = int.Parse(dr["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        historicoAcrescimoCapitalEmissorClasse.HistoricoAcrescimoCapitalEmissor.NumeroIdentificacao = long.Parse(dr["NumeroIdentificacao"].ToString(), Idioma.Cultura);
                        historicoAcrescimoCapitalEmissorClasse.NumeroIdentificacaoAcrescimoCapitalEmissor = int.Parse(dr["NumeroIdentificacaoAcrescimoCapitalEmissor"].ToString(), Idioma.Cultura);

                        if (dr["CodigoClasseAcaoPreferencial"] != DBNull.Value)
                        {
                            historicoAcrescimoCapitalEmissorClasse.CodigoClasseAcaoPreferencial = int.Parse(dr["CodigoClasseAcaoPreferencial"].ToString(), Idioma.Cultura);
                        }

                        if (dr["QuantidadeAcao"] != DBNull.Value)
                        {
                            historicoAcrescimoCapitalEmissorClasse.QuantidadeAcao = decimal.Parse(dr["QuantidadeAcao"].ToString(), Idioma.Cultura);
                        }

                        lista.Add(historicoAcrescimoCapitalEmissorClasse);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return lista;
        }

        #endregion

        #region Métodos Protegido/Privado

        /// <summary>
        /// Closes the connection only when called with disposing true and while _isDisposed is
        /// false. base.Dispose runs in the finally block, so the base class is disposed even if
        /// FecharConexao throws, and that exception then still propagates.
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
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Does nothing when _conexao is null or already Closed, so it can be called repeatedly, as
        /// from Salvar's finally block and later from Dispose.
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

        #endregion
    }
}
