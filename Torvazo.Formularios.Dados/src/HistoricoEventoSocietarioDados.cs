/*
 * Provides insert, update, delete, single-row read, list and count operations on the HFREHIST_EVSO
 * table, mapping each row to and from a HistoricoEventoSocietario entity. Every public method
 * follows the same order on the inherited Database helper: build the SQL text, call
 * CreateSqlStringCommand, add the named parameters, then execute. Parameters therefore always
 * attach to the most recently created command. Rows are keyed by the pair NUM_SEQ_DOCM (the
 * document number reached through FormularioReferencia.Documento) and NUM_IDT_EVSO (the event
 * identifier). Read methods convert every column to text and parse it back with Idioma.Cultura,
 * and they leave nullable columns at the entity's defaults when the value is DBNull. The private
 * _conexao field is shared by FecharConexao, which Salvar, BuscarQuantidadeRegistros and Dispose
 * call.
 */
#region Diretivas

using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Utilidades;

#endregion Diretivas

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Classe para acesso a dados do Histórico de Evento Societário
    /// </summary>
    public class HistoricoEventoSocietarioDados : DadosBase
    {
        #region Atributos

        /// <summary>
        /// Expected value of the assinatura constructor argument; the constructor compares the
        /// caller's string to it with an exact, case-sensitive ordinal comparison.
        /// </summary>
        private const string ASSINATURA = "8D33FA14-D8C3-46bd-A60E-76581943831F";
        /// <summary>
        /// Connection that FecharConexao closes. It is left alone when it is null or already in the
        /// Closed state.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Read by Dispose(bool) so that the connection-closing step only runs while this flag is
        /// false.
        /// </summary>
        private bool _isDisposed = false;
        #endregion Atributos

        #region Construtores

        ///<summary>
        ///Construtor com parametros
        ///</summary> 
        ///<param name="assinatura">assinatura da aplicacao</param>
        ///<param name="database">nome do banco de dados</param>
        public HistoricoEventoSocietarioDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // The base constructor runs before this check, so a wrong assinatura still reaches
            // DadosBase first, and only then does this object refuse to be built. Any difference
            // from ASSINATURA, including letter case or surrounding spaces, throws a plain
            // Exception.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #endregion Construtores

        #region Metodos Publicos
        /// <summary>
        /// Salva um HistoricoEventoSocietario no banco
        /// </summary>
        /// <param name="historicoEventoSocietario">Entidade HistoricoEventoSocietario</param>
        /// <returns>Retorna o identificador gerado</returns>
        public int Salvar(HistoricoEventoSocietario historicoEventoSocietario)
        {
            // Holds the identifier read back after the insert. The value 0 is never returned,
            // because an exception on any later step propagates out of the method.
            int identificador = 0;

            // A null entity is rejected before any command is built. A null FormularioReferencia
            // or Documento inside a non-null entity is not checked here and would fail when the
            // parameters are added.
            if (historicoEventoSocietario == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                // The column list and the VALUES list must stay in the same order and count (nine
                // each). NUM_IDT_EVSO is not supplied here, so its value comes from the database
                // and is read back by the second query below.
                StringBuilder SQL = new StringBuilder();

                SQL.Append(" INSERT INTO HFREHIST_EVSO ( ");
                SQL.Append(" NUM_SEQ_DOCM, ");
                SQL.Append(" DATA_APRO, ");
                SQL.Append(" COD_TIPO_EVEN, ");
                SQL.Append(" QTE_AORD_ANTE_APRO, ");
                SQL.Append(" QTE_APRF_ANTE_APRO, ");
                SQL.Append(" QTE_TOT_ACAO_ANTE_APRO, ");
                SQL.Append(" QTE_AORD_DEPS_APRO, ");
                SQL.Append(" QTE_APRF_DEPS_APRO, ");
                SQL.Append(" QTE_TOT_ACAO_DEPS_APRO ");
                SQL.Append(" ) VALUES ( ");
                SQL.Append(" @NumeroSequencialDocumento, ");
                SQL.Append(" @DataAprovacao, ");
                SQL.Append(" @CodigoTipoEvento, ");
                SQL.Append(" @QuantidadeAcaoOrdinariaAntesAprovacao, ");
                SQL.Append(" @QuantidadeAcaoPreferencialAntesAprovacao, ");
                SQL.Append(" @QuantidadeTotalAcaoAntesAprovacao, ");
                SQL.Append(" @QuantidadeAcaoOrdinariaDepoisAprovacao, ");
                SQL.Append(" @QuantidadeAcaoPreferencialDepoisAprovacao, ");
                SQL.Append(" @QuantidadeTotalAcaoDepoisAprovacao ");
                SQL.Append(" ) ");

                // This must run before the AddInParameter calls, because the parameters attach to
                // the command that the Database helper currently holds.
                this.Database.CreateSqlStringCommand(SQL.ToString());

                // The document number is taken from the entity's FormularioReferencia.Documento
                // chain, not from a property on the entity itself. The same value later filters
                // the Max query.
                this.Database.AddInParameter("@NumeroSequencialDocumento", historicoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento);
                this.Database.AddInParameter("@DataAprovacao", historicoEventoSocietario.DataAprovacao);
                this.Database.AddInParameter("@CodigoTipoEvento", historicoEventoSocietario.CodigoTipoEvento);
                this.Database.AddInParameter("@QuantidadeAcaoOrdinariaAntesAprovacao", historicoEventoSocietario.QuantidadeAcaoOrdinariaAntesAprovacao);
                this.Database.AddInParameter("@QuantidadeAcaoPreferencialAntesAprovacao", historicoEventoSocietario.QuantidadeAcaoPreferencialAntesAprovacao);
                this.Database.AddInParameter("@QuantidadeTotalAcaoAntesAprovacao", historicoEventoSocietario.QuantidadeTotalAcaoAntesAprovacao);
                this.Database.AddInParameter("@QuantidadeAcaoOrdinariaDepoisAprovacao", historicoEventoSocietario.QuantidadeAcaoOrdinariaDepoisAprovacao);
                this.Database.AddInParameter("@QuantidadeAcaoPreferencialDepoisAprovacao", historicoEventoSocietario.QuantidadeAcaoPreferencialDepoisAprovacao);
                this.Database.AddInParameter("@QuantidadeTotalAcaoDepoisAprovacao", historicoEventoSocietario.QuantidadeTotalAcaoDepoisAprovacao);

                // The result of ExecuteNonQuery (the affected row count) is ignored. Success is
                // assumed if no exception is thrown.
                this.Database.ExecuteNonQuery();

                // Replaces the insert command with a query for the largest NUM_IDT_EVSO of this
                // document. The parameter uses its own name, @NumeroSequencialDocumentoMax. For
                // example, if document 42 holds rows with identifiers 5 and 9 after the insert,
                // the query yields 9.
                this.Database.CreateSqlStringCommand("Select Max(NUM_IDT_EVSO) NUM_IDT_EVSO From HFREHIST_EVSO Where NUM_SEQ_DOCM = @NumeroSequencialDocumentoMax;");
                this.Database.AddInParameter("@NumeroSequencialDocumentoMax", historicoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento);

                // The scalar is converted to text and parsed as an int. A value that is not an
                // integer, or that falls outside the Int32 range, makes int.Parse throw, and the
                // finally block below still runs.
                identificador = int.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
                // A bare throw rethrows the original exception with its stack trace intact. The
                // finally block below runs in either case.
                throw;
            }
            finally
            {
                // Runs after both success and failure, so the connection is closed whenever the
                // insert or the read-back ends.
                this.FecharConexao();
            }
            return identificador;
        }

        /// <summary>
        /// Atualiza um HistoricoEventoSocietario
        /// </summary>
        /// <param name="historicoEventoSocietario">Entidade a ser atualizada</param>
        /// <param name="historicoEventoSocietarioAnterior">Entidade anterior</param>
        public void Atualizar(HistoricoEventoSocietario historicoEventoSocietario, HistoricoEventoSocietario historicoEventoSocietarioAnterior)
        {
            // Both entities are required. The new one supplies the values to write, and the
            // previous one supplies the key of the row to change.
            if (historicoEventoSocietario == null || historicoEventoSocietarioAnterior == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }
            try
            {
                StringBuilder SQL = new StringBuilder();

                // Every data column is overwritten, including NUM_SEQ_DOCM, so an update can move
                // the row to another document. Null or default values on the new entity are
                // written as they are.
                SQL.Append(" UPDATE HFREHIST_EVSO SET ");
                SQL.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento, ");
                SQL.Append(" DATA_APRO = @DataAprovacao, ");
                SQL.Append(" COD_TIPO_EVEN = @CodigoTipoEvento, ");
                SQL.Append(" QTE_AORD_ANTE_APRO = @QuantidadeAcaoOrdinariaAntesAprovacao, ");
                SQL.Append(" QTE_APRF_ANTE_APRO = @QuantidadeAcaoPreferencialAntesAprovacao, ");
                SQL.Append(" QTE_TOT_ACAO_ANTE_APRO = @QuantidadeTotalAcaoAntesAprovacao, ");
                SQL.Append(" QTE_AORD_DEPS_APRO = @QuantidadeAcaoOrdinariaDepoisAprovacao, ");
                SQL.Append(" QTE_APRF_DEPS_APRO = @QuantidadeAcaoPreferencialDepoisAprovacao, ");
                SQL.Append(" QTE_TOT_ACAO_DEPS_APRO = @QuantidadeTotalAcaoDepoisAprovacao ");
                // The row is located by the previous entity's key, not the new one's. The
                // parameter name spelled "Sicietario" must match exactly between this SQL text and
                // the AddInParameter call further down.
                SQL.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumentoAnterior ");
                SQL.Append(" AND NUM_IDT_EVSO = @NumeroIdentificacaoEventoSicietarioAnterior ");

                this.Database.CreateSqlStringCommand(SQL.ToString());

                // These nine parameters come from the new entity and match the SET clause one to
                // one.
                this.Database.AddInParameter("@NumeroSequencialDocumento", historicoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento);
                this.Database.AddInParameter("@DataAprovacao", historicoEventoSocietario.DataAprovacao);
                this.Database.AddInParameter("@CodigoTipoEvento", historicoEventoSocietario.CodigoTipoEvento);
                this.Database.AddInParameter("@QuantidadeAcaoOrdinariaAntesAprovacao", historicoEventoSocietario.QuantidadeAcaoOrdinariaAntesAprovacao);
                this.Database.AddInParameter("@QuantidadeAcaoPreferencialAntesAprovacao", historicoEventoSocietario.QuantidadeAcaoPreferencialAntesAprovacao);
                this.Database.AddInParameter("@QuantidadeTotalAcaoAntesAprovacao", historicoEventoSocietario.QuantidadeTotalAcaoAntesAprovacao);
                this.Database.AddInParameter("@QuantidadeAcaoOrdinariaDepoisAprovacao", historicoEventoSocietario.QuantidadeAcaoOrdinariaDepoisAprovacao);
                this.Database.AddInParameter("@QuantidadeAcaoPreferencialDepoisAprovacao", historicoEventoSocietario.QuantidadeAcaoPreferencialDepoisAprovacao);
                this.Database.AddInParameter("@QuantidadeTotalAcaoDepoisAprovacao", historicoEventoSocietario.QuantidadeTotalAcaoDepoisAprovacao);

                // The document number for the WHERE clause is read through the previous entity's
                // FormularioReferencia.Documento, and the identifier comes from its
                // NumeroIdentificacaoEventoSocietario.
                this.Database.AddInParameter("@NumeroSequencialDocumentoAnterior", historicoEventoSocietarioAnterior.FormularioReferencia.Documento.NumeroSequencialDocumento);
                this.Database.AddInParameter("@NumeroIdentificacaoEventoSicietarioAnterior", historicoEventoSocietarioAnterior.NumeroIdentificacaoEventoSocietario);

                // If no row matches the previous key, nothing is updated and no exception is
                // raised, because the affected row count is not checked.
                this.Database.ExecuteNonQuery();
            }
            catch
            {
                // A bare catch with throw rethrows the original exception unchanged, so callers
                // see the same error and stack trace.
                throw;
            }
        }

        /// <summary>
        /// Exclui um HistoricoEventoSocietario
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial documento</param>
        /// <param name="numeroIdentificacaoEventoSicietario">Numero identificacao evento sicietario</param>
        public void Excluir(long numeroSequencialDocumento, int numeroIdentificacaoEventoSicietario)
        {
            try
            {
                StringBuilder SQL = new StringBuilder();

                // Deletes at most the rows matching the composite key. A key with no match changes
                // nothing and raises no error.
                SQL.Append(" DELETE FROM HFREHIST_EVSO ");
                SQL.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                SQL.Append(" AND NUM_IDT_EVSO = @NumeroIdentificacaoEventoSicietario ");

                this.Database.CreateSqlStringCommand(SQL.ToString());

                this.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                this.Database.AddInParameter("@NumeroIdentificacaoEventoSicietario", numeroIdentificacaoEventoSicietario);

                // Runs the delete on the command built above. The affected row count is ignored.
                this.Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Seleciona um HistoricoEventoSocietario
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial documento</param>
        /// <param name="numeroIdentificacaoEventoSicietario">Numero identificacao evento sicietario</param>
        /// <returns>Entidade HistoricoEventoSocietario</returns>
        public HistoricoEventoSocietario Selecionar(long numeroSequencialDocumento, int numeroIdentificacaoEventoSicietario)
        {
            // Stays null when no row matches, so callers must handle a null result rather than an
            // exception.
            HistoricoEventoSocietario historicoEventoSocietario = null;

            try
            {
                StringBuilder SQL = new StringBuilder();

                // Each column is aliased to the entity's property name. The reader below looks
                // columns up by these aliases, so renaming an alias requires the same change in
                // the reader code.
                SQL.Append(" SELECT ");
                SQL.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                SQL.Append(" NUM_IDT_EVSO NumeroIdentificacaoEventoSicietario, ");
                SQL.Append(" DATA_APRO DataAprovacao, ");
                SQL.Append(" COD_TIPO_EVEN CodigoTipoEvento, ");
                SQL.Append(" QTE_AORD_ANTE_APRO QuantidadeAcaoOrdinariaAntesAprovacao, ");
                SQL.Append(" QTE_APRF_ANTE_APRO QuantidadeAcaoPreferencialAntesAprovacao, ");
                SQL.Append(" QTE_TOT_ACAO_ANTE_APRO QuantidadeTotalAcaoAntesAprovacao, ");
                SQL.Append(" QTE_AORD_DEPS_APRO QuantidadeAcaoOrdinariaDepoisAprovacao, ");
                SQL.Append(" QTE_APRF_DEPS_APRO QuantidadeAcaoPreferencialDepoisAprovacao, ");
                SQL.Append(" QTE_TOT_ACAO_DEPS_APRO QuantidadeTotalAcaoDepoisAprovacao ");
                SQL.Append(" FROM HFREHIST_EVSO ");
                SQL.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                SQL.Append(" AND NUM_IDT_EVSO = @NumeroIdentificacaoEventoSicietario ");

                this.Database.CreateSqlStringCommand(SQL.ToString());

                this.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                this.Database.AddInParameter("@NumeroIdentificacaoEventoSicietario", numeroIdentificacaoEventoSicietario);

                // The using block disposes the reader once mapping ends, even if a parse throws
                // partway through.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Reads only the first row. With the composite key filter, at most one row is
                    // expected.
                    if (reader.Read())
                    {
                        historicoEventoSocietario = new HistoricoEventoSocietario();
                        // The two key columns are parsed without a DBNull check. Both are
                        // converted to text and then parsed with Int32.Parse, so a stored document
                        // number above Int32.MaxValue throws OverflowException.
                        historicoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento = Int32.Parse(reader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        historicoEventoSocietario.NumeroIdentificacaoEventoSocietario = Int32.Parse(reader["NumeroIdentificacaoEventoSicietario"].ToString(), Idioma.Cultura);

                        // Each nullable column is assigned only when it is not DBNull. Otherwise
                        // the property keeps whatever value the HistoricoEventoSocietario
                        // constructor set.
                        if (reader["DataAprovacao"] != System.DBNull.Value)
                        {
                            // The date goes through ToString and back through DateTime.Parse with
                            // Idioma.Cultura, so the text form produced for the current culture
                            // must be parseable in that culture.
                            historicoEventoSocietario.DataAprovacao = DateTime.Parse(reader["DataAprovacao"].ToString(), Idioma.Cultura);
                        }

                        if (reader["CodigoTipoEvento"] != System.DBNull.Value)
                        {
                            historicoEventoSocietario.CodigoTipoEvento = Int32.Parse(reader["CodigoTipoEvento"].ToString(), Idioma.Cultura);
                        }

                        if (reader["QuantidadeAcaoOrdinariaAntesAprovacao"] != System.DBNull.Value)
                        {
                            // The six quantity columns are read as decimal through the same text
                            // round-trip with Idioma.Cultura, which means the decimal separator
                            // must agree between the ToString output and that culture.
                            historicoEventoSocietario.QuantidadeAcaoOrdinariaAntesAprovacao = Decimal.Parse(reader["QuantidadeAcaoOrdinariaAntesAprovacao"].ToString(), Idioma.Cultura);
                        }

                        if (reader["QuantidadeAcaoPreferencialAntesAprovacao"] != System.DBNull.Value)
                        {
                            historicoEventoSocietario.QuantidadeAcaoPreferencialAntesAprovacao = Decimal.Parse(reader["QuantidadeAcaoPreferencialAntesAprovacao"].ToString(), Idioma.Cultura);
                        }

                        if (reader["QuantidadeTotalAcaoAntesAprovacao"] != System.DBNull.Value)
                        {
                            historicoEventoSocietario.QuantidadeTotalAcaoAntesAprovacao = Decimal.Parse(reader["QuantidadeTotalAcaoAntesAprovacao"].ToString(), Idioma.Cultura);
                        }

                        if (reader["QuantidadeAcaoOrdinariaDepoisAprovacao"] != System.DBNull.Value)
                        {
                            historicoEventoSocietario.QuantidadeAcaoOrdinariaDepoisAprovacao = Decimal.Parse(reader["QuantidadeAcaoOrdinariaDepoisAprovacao"].ToString(), Idioma.Cultura);
                        }

                        if (reader["QuantidadeAcaoPreferencialDepoisAprovacao"] != System.DBNull.Value)
                        {
                            historicoEventoSocietario.QuantidadeAcaoPreferencialDepoisAprovacao = Decimal.Parse(reader["QuantidadeAcaoPreferencialDepoisAprovacao"].ToString(), Idioma.Cultura);
                        }

                        if (reader["QuantidadeTotalAcaoDepoisAprovacao"] != System.DBNull.Value)
                        {
                            historicoEventoSocietario.QuantidadeTotalAcaoDepoisAprovacao = Decimal.Parse(reader["QuantidadeTotalAcaoDepoisAprovacao"].ToString(), Idioma.Cultura);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            // Returns either a fully mapped entity or null. Exceptions are never turned into a
            // null result.
            return historicoEventoSocietario;
        }

        /// <summary>
        /// Lista todos os HistoricoEventoSocietario
        /// </summary>
        /// <returns>Retorna a lista de HistoricoEventoSocietario</returns>
        public IList<HistoricoEventoSocietario> Listar()
        {
            // Starts empty and is returned as it is when the table has no rows, so the result is
            // never null.
            IList<HistoricoEventoSocietario> listaRetorno = new List<HistoricoEventoSocietario>();

            try
            {
                StringBuilder SQL = new StringBuilder();

                SQL.Append(" SELECT ");
                SQL.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                SQL.Append(" NUM_IDT_EVSO NumeroIdentificacaoEventoSicietario, ");
                SQL.Append(" DATA_APRO DataAprovacao, ");
                SQL.Append(" COD_TIPO_EVEN CodigoTipoEvento, ");
                SQL.Append(" QTE_AORD_ANTE_APRO QuantidadeAcaoOrdinariaAntesAprovacao, ");
                SQL.Append(" QTE_APRF_ANTE_APRO QuantidadeAcaoPreferencialAntesAprovacao, ");
                SQL.Append(" QTE_TOT_ACAO_ANTE_APRO QuantidadeTotalAcaoAntesAprovacao, ");
                SQL.Append(" QTE_AORD_DEPS_APRO QuantidadeAcaoOrdinariaDepoisAprovacao, ");
                SQL.Append(" QTE_APRF_DEPS_APRO QuantidadeAcaoPreferencialDepoisAprovacao, ");
                SQL.Append(" QTE_TOT_ACAO_DEPS_APRO QuantidadeTotalAcaoDepoisAprovacao ");
                SQL.Append(" FROM HFREHIST_EVSO ");
                // The ordering groups rows by document and then by approval date within each
                // document. Rows whose DATA_APRO is NULL fall at the start or the end of their
                // group, depending on the database's NULL ordering.
                SQL.Append(" ORDER BY NUM_SEQ_DOCM, DATA_APRO ");

                this.Database.CreateSqlStringCommand(SQL.ToString());

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // A new entity is created for each row. The column mapping repeats the one in
                    // Selecionar, so a column change must be made in all three read methods.
                    while (reader.Read())
                    {
                        HistoricoEventoSocietario historicoEventoSocietario = new HistoricoEventoSocietario();
                        // Key columns are parsed as Int32 with no DBNull check, so a row with a
                        // NULL key or a document number beyond the Int32 range stops the whole
                        // listing with an exception.
                        historicoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento = Int32.Parse(reader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        historicoEventoSocietario.NumeroIdentificacaoEventoSocietario = Int32.Parse(reader["NumeroIdentificacaoEventoSicietario"].ToString(), Idioma.Cultura);

                        // Optional columns are copied only when they are not DBNull. Otherwise the
                        // entity's default value remains.
                        if (reader["DataAprovacao"] != System.DBNull.Value)
                        {
                            historicoEventoSocietario.DataAprovacao = DateTime.Parse(reader["DataAprovacao"].ToString(), Idioma.Cultura);
                        }

                        if (reader["CodigoTipoEvento"] != System.DBNull.Value)
                        {
                            historicoEventoSocietario.CodigoTipoEvento = Int32.Parse(reader["CodigoTipoEvento"].ToString(), Idioma.Cultura);
                        }

                        if (reader["QuantidadeAcaoOrdinariaAntesAprovacao"] != System.DBNull.Value)
                        {
                            historicoEventoSocietario.QuantidadeAcaoOrdinariaAntesAprovacao = Decimal.Parse(reader["QuantidadeAcaoOrdinariaAntesAprovacao"].ToString(), Idioma.Cultura);
                        }

                        if (reader["QuantidadeAcaoPreferencialAntesAprovacao"] != System.DBNull.Value)
                        {
                            historicoEventoSocietario.QuantidadeAcaoPreferencialAntesAprovacao = Decimal.Parse(reader["QuantidadeAcaoPreferencialAntesAprovacao"].ToString(), Idioma.Cultura);
                        }

                        if (reader["QuantidadeTotalAcaoAntesAprovacao"] != System.DBNull.Value)
                        {
                            historicoEventoSocietario.QuantidadeTotalAcaoAntesAprovacao = Decimal.Parse(reader["QuantidadeTotalAcaoAntesAprovacao"].ToString(), Idioma.Cultura);
                        }

                        if (reader["QuantidadeAcaoOrdinariaDepoisAprovacao"] != System.DBNull.Value)
                        {
                            historicoEventoSocietario.QuantidadeAcaoOrdinariaDepoisAprovacao = Decimal.Parse(reader["QuantidadeAcaoOrdinariaDepoisAprovacao"].ToString(), Idioma.Cultura);
                        }

                        if (reader["QuantidadeAcaoPreferencialDepoisAprovacao"] != System.DBNull.Value)
                        {
                            historicoEventoSocietario.QuantidadeAcaoPreferencialDepoisAprovacao = Decimal.Parse(reader["QuantidadeAcaoPreferencialDepoisAprovacao"].ToString(), Idioma.Cultura);
                        }

                        if (reader["QuantidadeTotalAcaoDepoisAprovacao"] != System.DBNull.Value)
                        {
                            historicoEventoSocietario.QuantidadeTotalAcaoDepoisAprovacao = Decimal.Parse(reader["QuantidadeTotalAcaoDepoisAprovacao"].ToString(), Idioma.Cultura);
                        }

                        // An entity is added only after all of its columns map without error, so a
                        // failing row leaves no partial entity in the list.
                        listaRetorno.Add(historicoEventoSocietario);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            // The list is returned in the query's order: by document number and then by approval
            // date.
            return listaRetorno;
        }
        /// <summary>
        /// Lista os HistoricoEventoSocietario de um documento
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial documento</param>
        /// <returns>Retorna a lista de HistoricoEventoSocietario</returns>
        public IList<HistoricoEventoSocietario> Listar(long numeroSequencialDocumento)
        {
            // Returns an empty list, not null, when the document has no events.
            IList<HistoricoEventoSocietario> listaRetorno = new List<HistoricoEventoSocietario>();

            try
            {
                StringBuilder SQL = new StringBuilder();

                SQL.Append(" SELECT ");
                SQL.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                SQL.Append(" NUM_IDT_EVSO NumeroIdentificacaoEventoSicietario, ");
                SQL.Append(" DATA_APRO DataAprovacao, ");
                SQL.Append(" COD_TIPO_EVEN CodigoTipoEvento, ");
                SQL.Append(" QTE_AORD_ANTE_APRO QuantidadeAcaoOrdinariaAntesAprovacao, ");
                SQL.Append(" QTE_APRF_ANTE_APRO QuantidadeAcaoPreferencialAntesAprovacao, ");
                SQL.Append(" QTE_TOT_ACAO_ANTE_APRO QuantidadeTotalAcaoAntesAprovacao, ");
                SQL.Append(" QTE_AORD_DEPS_APRO QuantidadeAcaoOrdinariaDepoisAprovacao, ");
                SQL.Append(" QTE_APRF_DEPS_APRO QuantidadeAcaoPreferencialDepoisAprovacao, ");
                SQL.Append(" QTE_TOT_ACAO_DEPS_APRO QuantidadeTotalAcaoDepoisAprovacao ");
                SQL.Append(" FROM HFREHIST_EVSO ");
                // The filter keeps a single document, so the first ORDER BY key is constant and
                // the rows come out ordered by approval date alone.
                SQL.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                SQL.Append(" ORDER BY NUM_SEQ_DOCM, DATA_APRO ");

                this.Database.CreateSqlStringCommand(SQL.ToString());

                // The long argument is bound directly. The mapped NumeroSequencialDocumento values
                // are still parsed back through Int32.Parse.
                this.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        HistoricoEventoSocietario historicoEventoSocietario = new HistoricoEventoSocietario();
                        historicoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento = Int32.Parse(reader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        historicoEventoSocietario.NumeroIdentificacaoEventoSocietario = Int32.Parse(reader["NumeroIdentificacaoEventoSicietario"].ToString(), Idioma.Cultura);

                        if (reader["DataAprovacao"] != System.DBNull.Value)
                        {
                            historicoEventoSocietario.DataAprovacao = DateTime.Parse(reader["DataAprovacao"].ToString(), Idioma.Cultura);
                        }

                        if (reader["CodigoTipoEvento"] != System.DBNull.Value)
                        {
                            historicoEventoSocietario.CodigoTipoEvento = Int32.Parse(reader["CodigoTipoEvento"].ToString(), Idioma.Cultura);
                        }

                        if (reader["QuantidadeAcaoOrdinariaAntesAprovacao"] != System.DBNull.Value)
                        {
                            historicoEventoSocietario.QuantidadeAcaoOrdinariaAntesAprovacao = Decimal.Parse(reader["QuantidadeAcaoOrdinariaAntesAprovacao"].ToString(), Idioma.Cultura);
                        }

                        if (reader["QuantidadeAcaoPreferencialAntesAprovacao"] != System.DBNull.Value)
                        {
                            historicoEventoSocietario.QuantidadeAcaoPreferencialAntesAprovacao = Decimal.Parse(reader["QuantidadeAcaoPreferencialAntesAprovacao"].ToString(), Idioma.Cultura);
                        }

                        if (reader["QuantidadeTotalAcaoAntesAprovacao"] != System.DBNull.Value)
                        {
                            historicoEventoSocietario.QuantidadeTotalAcaoAntesAprovacao = Decimal.Parse(reader["QuantidadeTotalAcaoAntesAprovacao"].ToString(), Idioma.Cultura);
                        }

                        if (reader["QuantidadeAcaoOrdinariaDepoisAprovacao"] != System.DBNull.Value)
                        {
                            historicoEventoSocietario.QuantidadeAcaoOrdinariaDepoisAprovacao = Decimal.Parse(reader["QuantidadeAcaoOrdinariaDepoisAprovacao"].ToString(), Idioma.Cultura);
                        }

                        if (reader["QuantidadeAcaoPreferencialDepoisAprovacao"] != System.DBNull.Value)
                        {
                            historicoEventoSocietario.QuantidadeAcaoPreferencialDepoisAprovacao = Decimal.Parse(reader["QuantidadeAcaoPreferencialDepoisAprovacao"].ToString(), Idioma.Cultura);
                        }

                        if (reader["QuantidadeTotalAcaoDepoisAprovacao"] != System.DBNull.Value)
                        {
                            historicoEventoSocietario.QuantidadeTotalAcaoDepoisAprovacao = Decimal.Parse(reader["QuantidadeTotalAcaoDepoisAprovacao"].ToString(), Idioma.Cultura);
                        }

                        listaRetorno.Add(historicoEventoSocietario);
                    }
                }
            }
            catch
            {
                throw;
            }
            return listaRetorno;
        }

        /// <summary>
        /// Busca a quantidade de HistoricoEventoSocietario no BD
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial documento</param>
        /// <returns>Retorna o número de registros</returns>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            // Holds the count read from the database. Because any exception propagates, the method
            // either returns a real count or throws.
            long retorno = -1;

            try
            {
                StringBuilder SQL = new StringBuilder();

                SQL.Append(" SELECT COUNT(*) ");
                SQL.Append(" FROM HFREHIST_EVSO ");
                SQL.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                this.Database.CreateSqlStringCommand(SQL.ToString());

                this.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                // COUNT(*) always yields one row, so ExecuteScalar has a value. For a document
                // with no events, the text "0" parses to 0.
                retorno = long.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // The connection is closed after both a successful count and a failed one.
                this.FecharConexao();
            }
            return retorno;
        }

        #endregion Metodos Publicos

        #region Metodos Protegidos
        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">Se chamou o método (true = sim; false = não)</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // While the flag is false, a disposing call closes the connection. The base class
                // is disposed whether or not the flag is set.
                if (!this._isDisposed)
                {
                    // The connection is closed only on the explicit dispose path (disposing true),
                    // not when the finalizer calls this method with false.
                    if (disposing)
                    {
                        this.FecharConexao();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Placed in finally so that DadosBase.Dispose runs even when closing the
                // connection throws.
                base.Dispose(disposing);
            }

        }

        #endregion Metodos Protegidos

        #region Metodos Privados

        /// <summary>
        /// Fecha a conexao
        /// </summary>
        private void FecharConexao()
        {
            // Calling this method again is harmless: a null connection or one already in the
            // Closed state is left untouched.
            if (_conexao != null && _conexao.State != ConnectionState.Closed)
            {
                _conexao.Close();
            }
        }

        #endregion Metodos Privados
    }
}
