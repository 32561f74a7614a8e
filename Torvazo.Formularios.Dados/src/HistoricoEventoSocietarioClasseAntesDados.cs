/*
 * Maps rows of the table HFREHIST_EVSO_CLAS_ANTE_APRO to HistoricoEventoSocietarioClasseAntes
 * entities and back, through insert, update, delete and select statements run on the Database
 * object inherited from DadosBase. Each method builds its SQL text in a StringBuilder, hands it to
 * Database.CreateSqlStringCommand, attaches named parameters and then executes, so those three
 * steps must come in that order on the shared Database. Rows are keyed by document number, event
 * number and class number, and the delete and list overloads narrow by one, two or all three of
 * these. Reading methods copy columns into new entities, skipping the two optional columns when
 * they hold DBNull.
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
    /// Data-access class for these history rows; an instance is only built when the caller passes
    /// the exact signature string held in ASSINATURA, and connection closing goes through
    /// FecharConexao from both Salvar and Dispose.
    /// </summary>
    public class HistoricoEventoSocietarioClasseAntesDados : DadosBase
    {
        /// <summary>
        /// Compared with the constructor's assinatura argument by string inequality, which is
        /// ordinal and case-sensitive, so any difference in characters or letter case rejects the
        /// caller.
        /// </summary>
        private const string ASSINATURA = @"6BFABA3F-6BF9-42fd-B2E4-98B59280ACB3";
        /// <summary>
        /// Connection closed by FecharConexao; when it is null, closing does nothing.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Checked by Dispose before closing the connection; while it is false, a disposing call
        /// closes it.
        /// </summary>
        private bool _isDisposed = false;
  
        #region Construtor

        /// <summary>
        /// The base constructor runs with database and assinatura before the signature check, so a
        /// mismatching signature still reaches DadosBase, and then the exception stops construction
        /// so no instance is returned.
        /// </summary>
        public HistoricoEventoSocietarioClasseAntesDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            if (ASSINATURA != assinatura) { throw new Exception("Assinatura de assembly inválida!"); }
        }

        #endregion Construtor

        #region HistoricoEventoSocietarioClasseAntesDados Members

        /// <summary>
        /// Inserts one row built from the entity. A null entity throws a plain Exception, and a
        /// null HistoricoEventoSocietario, FormularioReferencia or Documento along the parameter
        /// path throws NullReferenceException. It is the only method here that calls FecharConexao
        /// in a finally block, so closing runs whether the insert succeeds or throws.
        /// </summary>
        public void Salvar(HistoricoEventoSocietarioClasseAntes historicoEventoSocietarioClasseAntes)
        {
            if (historicoEventoSocietarioClasseAntes == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sql = new StringBuilder();

                    // The column list names four columns and leaves out NUM_IDT_EVSO_CLAS, which
                    // the update, delete and select statements use as the third key part; the
                    // insert supplies no value for it.
                    sql.Append(" INSERT INTO HFREHIST_EVSO_CLAS_ANTE_APRO ( ");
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

                    // The command must be created before parameters are added, since
                    // AddInParameter takes no command argument and attaches to the one Database
                    // last created.
                    Database.CreateSqlStringCommand(sql.ToString());
                    // The document number is read through
                    // HistoricoEventoSocietario.FormularioReferencia.Documento, the same path the
                    // reading methods fill when they build entities.
                    Database.AddInParameter("@NumeroSequencialDocumento", historicoEventoSocietarioClasseAntes.HistoricoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento);
                    Database.AddInParameter("@NumeroIdentificacaoEventoSocietario", historicoEventoSocietarioClasseAntes.HistoricoEventoSocietario.NumeroIdentificacaoEventoSocietario);
                    Database.AddInParameter("@CodigoClasseAcaoPreferencial", historicoEventoSocietarioClasseAntes.CodigoClasseAcaoPreferencial);
                    Database.AddInParameter("@QuantidadeAcao", historicoEventoSocietarioClasseAntes.QuantidadeAcao);
                    
                    // The row count that ExecuteNonQuery returns is discarded, so the caller gets
                    // no signal of how many rows were written.
                    Database.ExecuteNonQuery();
               
            }
            catch (Exception)
            {
                // Rethrows the same exception with its original stack trace; the finally block
                // still runs afterwards.
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Rewrites the row identified by the old entity with the values of the new one. Both
        /// arguments must be non-null; the WHERE clause uses document, event and class number from
        /// historicoEventoSocietarioClasseAntesAnterior, while SET copies document, event, class
        /// code and quantity from the new entity. The new entity's
        /// NumeroIdentificacaoEventoSocietarioClasse is never read, so the row keeps its class
        /// number.
        /// </summary>
        public void Atualizar(HistoricoEventoSocietarioClasseAntes historicoEventoSocietarioClasseAntes, HistoricoEventoSocietarioClasseAntes historicoEventoSocietarioClasseAntesAnterior)
        {
            if (historicoEventoSocietarioClasseAntes == null || historicoEventoSocietarioClasseAntesAnterior == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {

                StringBuilder sql = new StringBuilder();

                sql.Append(" UPDATE HFREHIST_EVSO_CLAS_ANTE_APRO SET ");
                sql.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento, ");
                sql.Append(" NUM_IDT_EVSO = @NumeroIdentificacaoEventoSocietario, ");
                sql.Append(" COD_CLAS_APRF = @CodigoClasseAcaoPreferencial, ");
                sql.Append(" QTE_ACAO = @QuantidadeAcao ");
                // Example: an old entity with document 10, event 2, class 5 and a new entity with
                // document 10, event 3 match the row (10, 2, 5) and leave it as (10, 3, 5) with
                // the new code and quantity; if no row matches, nothing changes and no error is
                // raised.
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumentoAnterior ");
                sql.Append(" AND NUM_IDT_EVSO = @NumeroIdentificacaoEventoSocietarioAnterior ");
                sql.Append(" AND NUM_IDT_EVSO_CLAS = @NumeroIdentificacaoEventoSocietarioClasseAnterior ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", historicoEventoSocietarioClasseAntes.HistoricoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoEventoSocietario", historicoEventoSocietarioClasseAntes.HistoricoEventoSocietario.NumeroIdentificacaoEventoSocietario);
                Database.AddInParameter("@CodigoClasseAcaoPreferencial", historicoEventoSocietarioClasseAntes.CodigoClasseAcaoPreferencial);
                Database.AddInParameter("@QuantidadeAcao", historicoEventoSocietarioClasseAntes.QuantidadeAcao);
                Database.AddInParameter("@NumeroSequencialDocumentoAnterior", historicoEventoSocietarioClasseAntesAnterior.HistoricoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoEventoSocietarioAnterior", historicoEventoSocietarioClasseAntesAnterior.HistoricoEventoSocietario.NumeroIdentificacaoEventoSocietario);
                // Only this parameter comes from the old entity's own class number; the other two
                // Anterior values come through its HistoricoEventoSocietario chain.
                Database.AddInParameter("@NumeroIdentificacaoEventoSocietarioClasseAnterior", historicoEventoSocietarioClasseAntesAnterior.NumeroIdentificacaoEventoSocietarioClasse);
                
                // Runs the update; the number of affected rows is not returned to the caller.
                Database.ExecuteNonQuery();
            }
            catch
            {
                // Rethrows unchanged; unlike Salvar, no finally block calls FecharConexao here.
                throw;
            }
        }

        /// <summary>
        /// Deletes at most the single row matching all three key parts; a key with no row deletes
        /// nothing and raises no error.
        /// </summary>
        public void Excluir(Int64 numeroSequencialDocumento, Int32 numeroIdentificacaoEventoSocietario, Int32 numeroIdentificacaoEventoSocietarioClasse)
        {
            try
            {

                StringBuilder sql = new StringBuilder();

                sql.Append(" DELETE FROM HFREHIST_EVSO_CLAS_ANTE_APRO ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                sql.Append(" AND NUM_IDT_EVSO = @NumeroIdentificacaoEventoSocietario ");
                sql.Append(" AND NUM_IDT_EVSO_CLAS = @NumeroIdentificacaoEventoSocietarioClasse ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoEventoSocietario", numeroIdentificacaoEventoSocietario);
                Database.AddInParameter("@NumeroIdentificacaoEventoSocietarioClasse", numeroIdentificacaoEventoSocietarioClasse);
                
                Database.ExecuteNonQuery();
            }
            catch
            {
                // Rethrows unchanged with the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Deletes every class row under one event of one document; for example document 10 and
        /// event 2 removes (10, 2, 1), (10, 2, 5) and any other class of that pair.
        /// </summary>
        public void Excluir(Int64 numeroSequencialDocumento, Int32 numeroIdentificacaoEventoSocietario)
        {
            try
            {

                StringBuilder sql = new StringBuilder();

                sql.Append(" DELETE FROM HFREHIST_EVSO_CLAS_ANTE_APRO ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                sql.Append(" AND NUM_IDT_EVSO = @NumeroIdentificacaoEventoSocietario ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoEventoSocietario", numeroIdentificacaoEventoSocietario);
                
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Widest delete: removes all rows of the document across all its events and classes, and
        /// does nothing when the document has none.
        /// </summary>
        public void Excluir(Int64 numeroSequencialDocumento)
        {
            try
            {

                StringBuilder sql = new StringBuilder();

                sql.Append(" DELETE FROM HFREHIST_EVSO_CLAS_ANTE_APRO ");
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
        /// Returns the row matching all three key parts as a new entity, or null when no row
        /// matches; only the first row read is used.
        /// </summary>
        public HistoricoEventoSocietarioClasseAntes Selecionar(Int64 numeroSequencialDocumento, Int32 numeroIdentificacaoEventoSocietario, Int32 numeroIdentificacaoEventoSocietarioClasse)
        {
            HistoricoEventoSocietarioClasseAntes historicoEventoSocietarioClasseAntes = null;

            try
            {

                StringBuilder sql = new StringBuilder();

                sql.Append(" SELECT ");
                sql.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.Append(" NUM_IDT_EVSO NumeroIdentificacaoEventoSocietario, ");
                sql.Append(" NUM_IDT_EVSO_CLAS NumeroIdentificacaoEventoSocietarioClasse, ");
                sql.Append(" COD_CLAS_APRF CodigoClasseAcaoPreferencial, ");
                sql.Append(" QTE_ACAO QuantidadeAcao ");
                sql.Append(" FROM HFREHIST_EVSO_CLAS_ANTE_APRO ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                sql.Append(" AND NUM_IDT_EVSO = @NumeroIdentificacaoEventoSocietario ");
                sql.Append(" AND NUM_IDT_EVSO_CLAS = @NumeroIdentificacaoEventoSocietarioClasse ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoEventoSocietario", numeroIdentificacaoEventoSocietario);
                Database.AddInParameter("@NumeroIdentificacaoEventoSocietarioClasse", numeroIdentificacaoEventoSocietarioClasse);
                
                // The using block disposes the reader even when a conversion below throws.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        historicoEventoSocietarioClasseAntes = new HistoricoEventoSocietarioClasseAntes();
                        // Each value is turned into text and parsed back with Idioma.Cultura. The
                        // document number is parsed with Convert.ToInt32 although the parameter is
                        // Int64, so a stored number above 2,147,483,647 throws OverflowException.
                        historicoEventoSocietarioClasseAntes.HistoricoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento = Convert.ToInt32(reader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        historicoEventoSocietarioClasseAntes.HistoricoEventoSocietario.NumeroIdentificacaoEventoSocietario = Convert.ToInt32(reader["NumeroIdentificacaoEventoSocietario"].ToString(), Idioma.Cultura);
                        historicoEventoSocietarioClasseAntes.NumeroIdentificacaoEventoSocietarioClasse = Convert.ToInt32(reader["NumeroIdentificacaoEventoSocietarioClasse"].ToString(), Idioma.Cultura);

                        // The two optional columns are only copied when not DBNull; otherwise the
                        // property keeps whatever value a new entity starts with. The three key
                        // columns get no such check.
                        if (!(reader["CodigoClasseAcaoPreferencial"] == DBNull.Value))
                        {
                            historicoEventoSocietarioClasseAntes.CodigoClasseAcaoPreferencial = Convert.ToInt32(reader["CodigoClasseAcaoPreferencial"].ToString(), Idioma.Cultura);
                        }

                        if (!(reader["QuantidadeAcao"] == DBNull.Value))
                        {
                            // The quantity takes the decimal route: its text comes from the reader
                            // value's ToString and is parsed with Idioma.Cultura, so both must
                            // agree on the decimal separator for the value to survive the round
                            // trip.
                            historicoEventoSocietarioClasseAntes.QuantidadeAcao = Convert.ToDecimal(reader["QuantidadeAcao"].ToString(), Idioma.Cultura);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            // Null here means no matching row, so callers must check before use.
            return historicoEventoSocietarioClasseAntes;
        }

        /// <summary>
        /// Reads the whole table into new entities ordered by document, event and class number; an
        /// empty table gives an empty list, never null.
        /// </summary>
        public IList<HistoricoEventoSocietarioClasseAntes> Listar()
        {
            IList<HistoricoEventoSocietarioClasseAntes> listaHistoricoEventoSocietarioClasseAntes = new List<HistoricoEventoSocietarioClasseAntes>();

            try
            {

                StringBuilder sql = new StringBuilder();

                sql.Append(" SELECT ");
                sql.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.Append(" NUM_IDT_EVSO NumeroIdentificacaoEventoSocietario, ");
                sql.Append(" NUM_IDT_EVSO_CLAS NumeroIdentificacaoEventoSocietarioClasse, ");
                sql.Append(" COD_CLAS_APRF CodigoClasseAcaoPreferencial, ");
                sql.Append(" QTE_ACAO QuantidadeAcao ");
                sql.Append(" FROM HFREHIST_EVSO_CLAS_ANTE_APRO ");
                // Ordering by the full key gives a fixed sequence: rows (10, 2, 5), (9, 3, 1) and
                // (10, 1, 7) come back as (9, 3, 1), (10, 1, 7), (10, 2, 5).
                sql.Append(" ORDER BY NUM_SEQ_DOCM, NUM_IDT_EVSO, NUM_IDT_EVSO_CLAS ");

                // No parameters are added, since this statement has no WHERE clause.
                Database.CreateSqlStringCommand(sql.ToString());
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Each row gets its own new entity, filled the same way as in Selecionar,
                    // including the DBNull checks on the two optional columns.
                    while (reader.Read())
                    {
                        HistoricoEventoSocietarioClasseAntes historicoEventoSocietarioClasseAntes = new HistoricoEventoSocietarioClasseAntes();
                        historicoEventoSocietarioClasseAntes.HistoricoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento = Convert.ToInt32(reader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        historicoEventoSocietarioClasseAntes.HistoricoEventoSocietario.NumeroIdentificacaoEventoSocietario = Convert.ToInt32(reader["NumeroIdentificacaoEventoSocietario"].ToString(), Idioma.Cultura);
                        historicoEventoSocietarioClasseAntes.NumeroIdentificacaoEventoSocietarioClasse = Convert.ToInt32(reader["NumeroIdentificacaoEventoSocietarioClasse"].ToString(), Idioma.Cultura);

                        if (!(reader["CodigoClasseAcaoPreferencial"] == DBNull.Value))
                        {
                            historicoEventoSocietarioClasseAntes.CodigoClasseAcaoPreferencial = Convert.ToInt32(reader["CodigoClasseAcaoPreferencial"].ToString(), Idioma.Cultura);
                        }

                        if (!(reader["QuantidadeAcao"] == DBNull.Value))
                        {
                            historicoEventoSocietarioClasseAntes.QuantidadeAcao = Convert.ToDecimal(reader["QuantidadeAcao"].ToString(), Idioma.Cultura);
                        }

                        // Entities are added in reader order, so the list keeps the ORDER BY
                        // sequence.
                        listaHistoricoEventoSocietarioClasseAntes.Add(historicoEventoSocietarioClasseAntes);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return listaHistoricoEventoSocietarioClasseAntes;
        }

        /// <summary>
        /// Same mapping as the parameterless Listar, restricted to one document; an unknown
        /// document returns an empty list.
        /// </summary>
        public IList<HistoricoEventoSocietarioClasseAntes> Listar(Int64 numeroSequencialDocumento)
        {
            IList<HistoricoEventoSocietarioClasseAntes> listaHistoricoEventoSocietarioClasseAntes = new List<HistoricoEventoSocietarioClasseAntes>();

            try
            {

                StringBuilder sql = new StringBuilder();

                sql.Append(" SELECT ");
                sql.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.Append(" NUM_IDT_EVSO NumeroIdentificacaoEventoSocietario, ");
                sql.Append(" NUM_IDT_EVSO_CLAS NumeroIdentificacaoEventoSocietarioClasse, ");
                sql.Append(" COD_CLAS_APRF CodigoClasseAcaoPreferencial, ");
                sql.Append(" QTE_ACAO QuantidadeAcao ");
                sql.Append(" FROM HFREHIST_EVSO_CLAS_ANTE_APRO ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                sql.Append(" ORDER BY NUM_SEQ_DOCM, NUM_IDT_EVSO, NUM_IDT_EVSO_CLAS ");

                Database.CreateSqlStringCommand(sql.ToString());
                // The single parameter must be added after CreateSqlStringCommand and before
                // ExecuteReader, matching the order used by every other method.
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        HistoricoEventoSocietarioClasseAntes historicoEventoSocietarioClasseAntes = new HistoricoEventoSocietarioClasseAntes();
                        historicoEventoSocietarioClasseAntes.HistoricoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento = Convert.ToInt32(reader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        historicoEventoSocietarioClasseAntes.HistoricoEventoSocietario.NumeroIdentificacaoEventoSocietario = Convert.ToInt32(reader["NumeroIdentificacaoEventoSocietario"].ToString(), Idioma.Cultura);
                        historicoEventoSocietarioClasseAntes.NumeroIdentificacaoEventoSocietarioClasse = Convert.ToInt32(reader["NumeroIdentificacaoEventoSocietarioClasse"].ToString(), Idioma.Cultura);

                        if (!(reader["CodigoClasseAcaoPreferencial"] == DBNull.Value))
                        {
                            historicoEventoSocietarioClasseAntes.CodigoClasseAcaoPreferencial = Convert.ToInt32(reader["CodigoClasseAcaoPreferencial"].ToString(), Idioma.Cultura);
                        }

                        if (!(reader["QuantidadeAcao"] == DBNull.Value))
                        {
                            historicoEventoSocietarioClasseAntes.QuantidadeAcao = Convert.ToDecimal(reader["QuantidadeAcao"].ToString(), Idioma.Cultura);
                        }

                        listaHistoricoEventoSocietarioClasseAntes.Add(historicoEventoSocietarioClasseAntes);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return listaHistoricoEventoSocietarioClasseAntes;
        }

        /// <summary>
        /// Narrows to one event within the document; since the WHERE clause fixes the first two
        /// sort keys, rows effectively come back ordered by class number.
        /// </summary>
        public IList<HistoricoEventoSocietarioClasseAntes> Listar(Int64 numeroSequencialDocumento, Int32 numeroIdentificacaoEventoSocietario)
        {
            IList<HistoricoEventoSocietarioClasseAntes> listaHistoricoEventoSocietarioClasseAntes = new List<HistoricoEventoSocietarioClasseAntes>();

            try
            {

                StringBuilder sql = new StringBuilder();

                sql.Append(" SELECT ");
                sql.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.Append(" NUM_IDT_EVSO NumeroIdentificacaoEventoSocietario, ");
                sql.Append(" NUM_IDT_EVSO_CLAS NumeroIdentificacaoEventoSocietarioClasse, ");
                sql.Append(" COD_CLAS_APRF CodigoClasseAcaoPreferencial, ");
                sql.Append(" QTE_ACAO QuantidadeAcao ");
                sql.Append(" FROM HFREHIST_EVSO_CLAS_ANTE_APRO ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                sql.Append(" AND NUM_IDT_EVSO = @NumeroIdentificacaoEventoSocietario ");
                sql.Append(" ORDER BY NUM_SEQ_DOCM, NUM_IDT_EVSO, NUM_IDT_EVSO_CLAS ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoEventoSocietario", numeroIdentificacaoEventoSocietario);
                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        HistoricoEventoSocietarioClasseAntes historicoEventoSocietarioClasseAntes = new HistoricoEventoSocietarioClasseAntes();
                        historicoEventoSocietarioClasseAntes.HistoricoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento = Convert.ToInt32(reader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        historicoEventoSocietarioClasseAntes.HistoricoEventoSocietario.NumeroIdentificacaoEventoSocietario = Convert.ToInt32(reader["NumeroIdentificacaoEventoSocietario"].ToString(), Idioma.Cultura);
                        historicoEventoSocietarioClasseAntes.NumeroIdentificacaoEventoSocietarioClasse = Convert.ToInt32(reader["NumeroIdentificacaoEventoSocietarioClasse"].ToString(), Idioma.Cultura);

                        if (!(reader["CodigoClasseAcaoPreferencial"] == DBNull.Value))
                        {
                            historicoEventoSocietarioClasseAntes.CodigoClasseAcaoPreferencial = Convert.ToInt32(reader["CodigoClasseAcaoPreferencial"].ToString(), Idioma.Cultura);
                        }

                        if (!(reader["QuantidadeAcao"] == DBNull.Value))
                        {
                            historicoEventoSocietarioClasseAntes.QuantidadeAcao = Convert.ToDecimal(reader["QuantidadeAcao"].ToString(), Idioma.Cultura);
                        }

                        listaHistoricoEventoSocietarioClasseAntes.Add(historicoEventoSocietarioClasseAntes);
                    }
                }
            }
            catch
            {
                // Rethrows unchanged, as in the other methods.
                throw;
            }
            return listaHistoricoEventoSocietarioClasseAntes;
        }

        #endregion HistoricoEventoSocietarioClasseAntesDados Members

        #region IDisposable Members

        /// <summary>
        /// Closes the connection when called with disposing true while _isDisposed is still false;
        /// with disposing false only the base Dispose runs. The finally block makes base.Dispose
        /// run even when FecharConexao throws, after which the exception propagates.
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

        #endregion IDisposable Members

        #region FecharConexão
     
        /// <summary>
        /// Closes _conexao only when it exists and is not already in the Closed state, so calling
        /// it twice, or with no connection, does nothing.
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

        #endregion FecharConexão        
    }
}
