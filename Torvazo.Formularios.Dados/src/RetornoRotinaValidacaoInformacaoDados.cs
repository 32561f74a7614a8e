/*
 * Stores and reads rows of TFRERETO_ROT_VALD_INFO, which pairs a field-group key (group code,
 * version number, group type, document type) and an issuer category with two optional validation
 * codes: one for unsatisfactory information and one for unfilled information. Each public method
 * follows the same sequence on the inherited Database object: build the SQL text, call
 * CreateSqlStringCommand, add the parameters, then execute. Because AddInParameter and the Execute
 * calls take no command argument, they work on whatever command Database currently holds. Two
 * calls on one instance must therefore not interleave. Read methods map columns through SQL
 * aliases that match the entity property names, and copy each value into the nested
 * GrupoQuadroCampo, VersaoGrupoQuadroCampo and CompanhiaAberta objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Dados
{
    public class RetornoRotinaValidacaoInformacaoDados : DadosBase
    {
        /// <summary>
        /// Fixed value the caller must pass to the constructor; any other value makes construction
        /// fail.
        /// </summary>
        private const string ASSINATURA = "7EA06CF7-48C7-4013-B13D-FBF6BF914F09";

        /// <summary>
        /// Connection closed by FecharConexao, both after Salvar and during Dispose; FecharConexao
        /// does nothing while this field is null.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Read by Dispose to skip the cleanup step once the object counts as disposed.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// The base constructor runs with the given database and signature before the comparison
        /// below. A mismatch therefore throws only after the base has been initialised, and the
        /// caller gets no usable instance.
        /// </summary>
        public RetornoRotinaValidacaoInformacaoDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // Ordinal string comparison, so the value must match exactly, including letter case
            // and hyphens.
            if (ASSINATURA != assinatura) //Aqui é a assinatura do próprio type arquivo
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #region Métodos Públicos

        /// <summary>
        /// Inserts one row built from the entity's nested objects. The argument must be non-null,
        /// and so must its GrupoQuadroCampo, GrupoQuadroCampo.VersaoGrupoQuadroCampo and
        /// CompanhiaAberta; a null nested object throws NullReferenceException while the parameters
        /// are being added. COD_SITU_COAB is not written, so its value in the new row is left to
        /// the database.
        /// </summary>
        public void Salvar(RetornoRotinaValidacaoInformacao retornoRotinaValidacaoInformacao)
        {
            // Rejects a null entity with a plain Exception before any command is created, so
            // Database's current command is left untouched.
            if (null == retornoRotinaValidacaoInformacao)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder query = new StringBuilder();
                // The seven columns listed here must stay in the same order as the seven
                // placeholders in the VALUES clause below; each column is matched with the
                // placeholder in the same position.
                query.Append(" INSERT INTO TFRERETO_ROT_VALD_INFO ( ");
                query.Append(" COD_GRUP_QDRO_CAMP, ");
                query.Append(" NUM_VERS_GRUP_QDRO_CAMP, ");
                query.Append(" COD_TIPO_GRUP_QDRO_CAMP, ");
                query.Append(" COD_TIPO_DOCM, ");
                query.Append(" COD_CATG_EMSS, ");
                query.Append(" COD_VALD_INFO_NAO_SATI, ");
                query.Append(" COD_VALD_INFO_NAO_PENC ");
                query.Append(" ) VALUES ( ");
                query.Append(" @CodigoGrupoQuadroCampo, ");
                query.Append(" @NumeroVersaoGrupoQuadroCampo, ");
                query.Append(" @CodigoTipoGrupoQuadroCampo, ");
                query.Append(" @CodigoTipoDocumento, ");
                query.Append(" @CodigoCategoriaEmissor, ");
                query.Append(" @CodigoValidacaoInformacaoNaoSatisfatoria, ");
                query.Append(" @CodigoValidacaoInformacaoNaoPreenchida ");
                query.Append(" ) ");

                // Must run before the AddInParameter calls, because the parameters attach to the
                // command created here.
                Database.CreateSqlStringCommand(query.ToString());

                Database.AddInParameter("@CodigoGrupoQuadroCampo", retornoRotinaValidacaoInformacao.GrupoQuadroCampo.CodigoGrupoQuadroCampo);
                Database.AddInParameter("@NumeroVersaoGrupoQuadroCampo", retornoRotinaValidacaoInformacao.GrupoQuadroCampo.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo);
                // CodigoTipoGrupoQuadroCampo is a string on the entity, unlike the other key
                // parts, which are ints; the read methods copy it back with ToString.
                Database.AddInParameter("@CodigoTipoGrupoQuadroCampo", retornoRotinaValidacaoInformacao.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo);
                Database.AddInParameter("@CodigoTipoDocumento", retornoRotinaValidacaoInformacao.GrupoQuadroCampo.VersaoGrupoQuadroCampo.CodigoTipoDocumento);
                // The issuer category comes from CompanhiaAberta, not from the field group, so
                // both nested objects feed the row key.
                Database.AddInParameter("@CodigoCategoriaEmissor", retornoRotinaValidacaoInformacao.CompanhiaAberta.CodigoCategoriaEmissor);
                Database.AddInParameter("@CodigoValidacaoInformacaoNaoSatisfatoria", retornoRotinaValidacaoInformacao.CodigoValidacaoInformacaoNaoSatisfatoria);
                Database.AddInParameter("@CodigoValidacaoInformacaoNaoPreenchida", retornoRotinaValidacaoInformacao.CodigoValidacaoInformacaoNaoPreenchida);

                // The affected-row count is discarded. A constraint violation surfaces as the
                // provider's exception, passes through the catch below and then reaches the
                // finally block.
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                // Rethrows the same exception object and keeps its original stack trace, so
                // callers see the provider's error unchanged.
                throw;
            }
            finally
            {
                // Runs on success and on failure, so the connection state is settled before
                // control returns to the caller.
                FecharConexao();
            }
        }

        /// <summary>
        /// Rewrites every column of the row whose five key columns match the previous entity. This
        /// lets the key itself change. For example, a previous key of group 10, version 2, type
        /// "A", document 5, category 3 with a new category of 4 produces SET COD_CATG_EMSS = 4
        /// WHERE ... COD_CATG_EMSS = 3. Both entities and their nested objects must be non-null.
        /// </summary>
        public void Atualizar(RetornoRotinaValidacaoInformacao retornoRotinaValidacaoInformacao, RetornoRotinaValidacaoInformacao retornoRotinaValidacaoInformacaoAnterior)
        {
            if (null == retornoRotinaValidacaoInformacao || null == retornoRotinaValidacaoInformacaoAnterior)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder query = new StringBuilder();
                query.Append(" UPDATE TFRERETO_ROT_VALD_INFO SET ");
                query.Append(" COD_GRUP_QDRO_CAMP = @CodigoGrupoQuadroCampo, ");
                query.Append(" NUM_VERS_GRUP_QDRO_CAMP = @NumeroVersaoGrupoQuadroCampo, ");
                query.Append(" COD_TIPO_GRUP_QDRO_CAMP = @CodigoTipoGrupoQuadroCampo, ");
                query.Append(" COD_TIPO_DOCM = @CodigoTipoDocumento, ");
                query.Append(" COD_CATG_EMSS = @CodigoCategoriaEmissor, ");
                query.Append(" COD_VALD_INFO_NAO_SATI = @CodigoValidacaoInformacaoNaoSatisfatoria, ");
                query.Append(" COD_VALD_INFO_NAO_PENC = @CodigoValidacaoInformacaoNaoPreenchida ");
                // Only the old entity's five key columns identify the target row; its two
                // validation codes play no part in the match.
                query.Append(" WHERE COD_GRUP_QDRO_CAMP = @CodigoGrupoQuadroCampoAnterior ");
                query.Append(" AND NUM_VERS_GRUP_QDRO_CAMP = @NumeroVersaoGrupoQuadroCampoAnterior ");
                query.Append(" AND COD_TIPO_GRUP_QDRO_CAMP = @CodigoTipoGrupoQuadroCampoAnterior ");
                query.Append(" AND COD_TIPO_DOCM = @CodigoTipoDocumentoAnterior ");
                query.Append(" AND COD_CATG_EMSS = @CodigoCategoriaEmissorAnterior ");

                Database.CreateSqlStringCommand(query.ToString());

                // The new values bind to the plain parameter names and the old key binds to the
                // names ending in "Anterior"; swapping the two entities would update the row that
                // holds the new key instead.
                Database.AddInParameter("@CodigoGrupoQuadroCampo", retornoRotinaValidacaoInformacao.GrupoQuadroCampo.CodigoGrupoQuadroCampo);
                Database.AddInParameter("@NumeroVersaoGrupoQuadroCampo", retornoRotinaValidacaoInformacao.GrupoQuadroCampo.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo);
                Database.AddInParameter("@CodigoTipoGrupoQuadroCampo", retornoRotinaValidacaoInformacao.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo);
                Database.AddInParameter("@CodigoTipoDocumento", retornoRotinaValidacaoInformacao.GrupoQuadroCampo.VersaoGrupoQuadroCampo.CodigoTipoDocumento);
                Database.AddInParameter("@CodigoCategoriaEmissor", retornoRotinaValidacaoInformacao.CompanhiaAberta.CodigoCategoriaEmissor);
                Database.AddInParameter("@CodigoValidacaoInformacaoNaoSatisfatoria", retornoRotinaValidacaoInformacao.CodigoValidacaoInformacaoNaoSatisfatoria);
                Database.AddInParameter("@CodigoValidacaoInformacaoNaoPreenchida", retornoRotinaValidacaoInformacao.CodigoValidacaoInformacaoNaoPreenchida);
                Database.AddInParameter("@CodigoGrupoQuadroCampoAnterior", retornoRotinaValidacaoInformacaoAnterior.GrupoQuadroCampo.CodigoGrupoQuadroCampo);
                Database.AddInParameter("@NumeroVersaoGrupoQuadroCampoAnterior", retornoRotinaValidacaoInformacaoAnterior.GrupoQuadroCampo.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo);
                Database.AddInParameter("@CodigoTipoGrupoQuadroCampoAnterior", retornoRotinaValidacaoInformacaoAnterior.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo);
                Database.AddInParameter("@CodigoTipoDocumentoAnterior", retornoRotinaValidacaoInformacaoAnterior.GrupoQuadroCampo.VersaoGrupoQuadroCampo.CodigoTipoDocumento);
                Database.AddInParameter("@CodigoCategoriaEmissorAnterior", retornoRotinaValidacaoInformacaoAnterior.CompanhiaAberta.CodigoCategoriaEmissor);

                // If no row matches the old key, zero rows are affected and the method returns
                // normally without any error.
                Database.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Looks up one row by the five key columns plus the company situation code. Returns null
        /// when no row matches; when several rows match, it builds the entity from the first one
        /// the reader returns.
        /// </summary>
        public RetornoRotinaValidacaoInformacao Selecionar(int codigoGrupoQuadroCampo,
                                                          int numeroVersaoGrupoQuadroCampo,
                                                          int codigoTipoGrupoQuadroCampo,
                                                          int codigoTipoDocumento,
                                                          int codigoCategoriaEmissor,
                                                          int codigoSituacaoCompanhia)
        {
            RetornoRotinaValidacaoInformacao retornoRotinaValidacaoInformacao = null;

            try
            {
                StringBuilder query = new StringBuilder();
                query.Append(" SELECT ");
                query.Append(" COD_GRUP_QDRO_CAMP CodigoGrupoQuadroCampo, ");
                query.Append(" NUM_VERS_GRUP_QDRO_CAMP NumeroVersaoGrupoQuadroCampo, ");
                query.Append(" COD_TIPO_GRUP_QDRO_CAMP CodigoTipoGrupoQuadroCampo, ");
                query.Append(" COD_TIPO_DOCM CodigoTipoDocumento, ");
                query.Append(" COD_CATG_EMSS CodigoCategoriaEmissor, ");
                query.Append(" COD_VALD_INFO_NAO_SATI CodigoValidacaoInformacaoNaoSatisfatoria, ");
                // Unlike the two Listar methods, this query also reads COD_SITU_COAB and filters
                // on it, so the returned entity is the only one whose
                // CompanhiaAberta.CodigoSituacaoCompanhiaAberta is filled.
                query.Append(" COD_VALD_INFO_NAO_PENC CodigoValidacaoInformacaoNaoPreenchida,   ");
                query.Append(" COD_SITU_COAB CodigoSituacaoCompanhia ");
                query.Append(" FROM TFRERETO_ROT_VALD_INFO ");
                query.Append(" WHERE COD_GRUP_QDRO_CAMP = @CodigoGrupoQuadroCampo ");
                query.Append(" AND NUM_VERS_GRUP_QDRO_CAMP = @NumeroVersaoGrupoQuadroCampo ");
                query.Append(" AND COD_TIPO_GRUP_QDRO_CAMP = @CodigoTipoGrupoQuadroCampo ");
                query.Append(" AND COD_TIPO_DOCM = @CodigoTipoDocumento ");
                query.Append(" AND COD_CATG_EMSS = @CodigoCategoriaEmissor ");
                query.Append(" AND COD_SITU_COAB = @CodigoSituacaoCompanhia ");

                Database.CreateSqlStringCommand(query.ToString());

                Database.AddInParameter("@CodigoGrupoQuadroCampo", codigoGrupoQuadroCampo);
                Database.AddInParameter("@NumeroVersaoGrupoQuadroCampo", numeroVersaoGrupoQuadroCampo);
                Database.AddInParameter("@CodigoTipoGrupoQuadroCampo", codigoTipoGrupoQuadroCampo);
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                Database.AddInParameter("@CodigoCategoriaEmissor", codigoCategoriaEmissor);
                Database.AddInParameter("@CodigoSituacaoCompanhia", codigoSituacaoCompanhia);

                // The using block disposes the reader on every path, including when int.Parse
                // throws partway through the mapping.
                using (IDataReader retorno = Database.ExecuteReader())
                {
                    if (retorno.Read())
                    {
                        // The code assigns to GrupoQuadroCampo, VersaoGrupoQuadroCampo and
                        // CompanhiaAberta right after creating the entity, so it relies on the
                        // entity's constructor to create those nested objects.
                        retornoRotinaValidacaoInformacao = new RetornoRotinaValidacaoInformacao();
                        // Values are parsed from their text form. A DBNull in any of these key
                        // columns would fail int.Parse with a FormatException, so only the two
                        // validation codes below are guarded.
                        retornoRotinaValidacaoInformacao.GrupoQuadroCampo.CodigoGrupoQuadroCampo = int.Parse(retorno["CodigoGrupoQuadroCampo"].ToString());
                        retornoRotinaValidacaoInformacao.GrupoQuadroCampo.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo = int.Parse(retorno["NumeroVersaoGrupoQuadroCampo"].ToString());
                        retornoRotinaValidacaoInformacao.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo = retorno["CodigoTipoGrupoQuadroCampo"].ToString();
                        retornoRotinaValidacaoInformacao.GrupoQuadroCampo.VersaoGrupoQuadroCampo.CodigoTipoDocumento = int.Parse(retorno["CodigoTipoDocumento"].ToString());
                        retornoRotinaValidacaoInformacao.CompanhiaAberta.CodigoCategoriaEmissor = int.Parse(retorno["CodigoCategoriaEmissor"].ToString());
                        retornoRotinaValidacaoInformacao.CompanhiaAberta.CodigoSituacaoCompanhiaAberta = int.Parse(retorno["CodigoSituacaoCompanhia"].ToString());
                        // A NULL validation code leaves the property at whatever default the
                        // entity gives it, so a caller cannot tell a NULL column from a row that
                        // stored that default.
                        if (retorno["CodigoValidacaoInformacaoNaoSatisfatoria"] != DBNull.Value)
                        {
                            retornoRotinaValidacaoInformacao.CodigoValidacaoInformacaoNaoSatisfatoria = int.Parse(retorno["CodigoValidacaoInformacaoNaoSatisfatoria"].ToString());
                        }
                        if (retorno["CodigoValidacaoInformacaoNaoPreenchida"] != DBNull.Value)
                        {
                            retornoRotinaValidacaoInformacao.CodigoValidacaoInformacaoNaoPreenchida = int.Parse(retorno["CodigoValidacaoInformacaoNaoPreenchida"].ToString());
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged, so a failure leaves the result unreturned rather than
                // returning a partly filled entity.
                throw;
            }

            return retornoRotinaValidacaoInformacao;
        }

        /// <summary>
        /// Reads every row of the table without any filter. COD_SITU_COAB is not selected, so the
        /// company situation code stays unset on each entity.
        /// </summary>
        public IList<RetornoRotinaValidacaoInformacao> Listar()
        {
            IList<RetornoRotinaValidacaoInformacao> listaRetornoRotinaValidacaoInformacao = null;

            try
            {
                StringBuilder query = new StringBuilder();
                query.Append(" SELECT ");
                query.Append(" COD_GRUP_QDRO_CAMP CodigoGrupoQuadroCampo, ");
                query.Append(" NUM_VERS_GRUP_QDRO_CAMP NumeroVersaoGrupoQuadroCampo, ");
                query.Append(" COD_TIPO_GRUP_QDRO_CAMP CodigoTipoGrupoQuadroCampo, ");
                query.Append(" COD_TIPO_DOCM CodigoTipoDocumento, ");
                query.Append(" COD_CATG_EMSS CodigoCategoriaEmissor, ");
                query.Append(" COD_VALD_INFO_NAO_SATI CodigoValidacaoInformacaoNaoSatisfatoria, ");
                query.Append(" COD_VALD_INFO_NAO_PENC CodigoValidacaoInformacaoNaoPreenchida ");
                query.Append(" FROM TFRERETO_ROT_VALD_INFO ");

                Database.CreateSqlStringCommand(query.ToString());

                using (IDataReader retorno = Database.ExecuteReader())
                {
                    // The list is created only after ExecuteReader succeeds. An empty table yields
                    // an empty list, and since any failure is rethrown, the method never returns
                    // null.
                    listaRetornoRotinaValidacaoInformacao = new List<RetornoRotinaValidacaoInformacao>();
                    while (retorno.Read())
                    {
                        RetornoRotinaValidacaoInformacao retornoRotinaValidacaoInformacao = new RetornoRotinaValidacaoInformacao();
                        // Same column-to-property mapping as in Selecionar, minus the situation
                        // code; a change to one mapping has to be repeated in the other methods to
                        // keep the results consistent.
                        retornoRotinaValidacaoInformacao.GrupoQuadroCampo.CodigoGrupoQuadroCampo = int.Parse(retorno["CodigoGrupoQuadroCampo"].ToString());
                        retornoRotinaValidacaoInformacao.GrupoQuadroCampo.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo = int.Parse(retorno["NumeroVersaoGrupoQuadroCampo"].ToString());
                        retornoRotinaValidacaoInformacao.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo = retorno["CodigoTipoGrupoQuadroCampo"].ToString();
                        retornoRotinaValidacaoInformacao.GrupoQuadroCampo.VersaoGrupoQuadroCampo.CodigoTipoDocumento = int.Parse(retorno["CodigoTipoDocumento"].ToString());
                        retornoRotinaValidacaoInformacao.CompanhiaAberta.CodigoCategoriaEmissor = int.Parse(retorno["CodigoCategoriaEmissor"].ToString());
                        if (retorno["CodigoValidacaoInformacaoNaoSatisfatoria"] != DBNull.Value)
                        {
                            retornoRotinaValidacaoInformacao.CodigoValidacaoInformacaoNaoSatisfatoria = int.Parse(retorno["CodigoValidacaoInformacaoNaoSatisfatoria"].ToString());
                        }
                        if (retorno["CodigoValidacaoInformacaoNaoPreenchida"] != DBNull.Value)
                        {
                            retornoRotinaValidacaoInformacao.CodigoValidacaoInformacaoNaoPreenchida = int.Parse(retorno["CodigoValidacaoInformacaoNaoPreenchida"].ToString());
                        }

                        // Rows are added in the order the reader returns them; the query has no
                        // ORDER BY, so that order is not fixed.
                        listaRetornoRotinaValidacaoInformacao.Add(retornoRotinaValidacaoInformacao);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return listaRetornoRotinaValidacaoInformacao;
        }

        /// <summary>
        /// Same mapping as the unfiltered Listar, restricted to one issuer category. An unknown
        /// category gives an empty list, not null.
        /// </summary>
        public IList<RetornoRotinaValidacaoInformacao> Listar(int codigoCategoriaEmissor)
        {
            IList<RetornoRotinaValidacaoInformacao> lista = null;

            try
            {
                StringBuilder query = new StringBuilder();
                query.Append(" SELECT ");
                query.Append(" COD_GRUP_QDRO_CAMP CodigoGrupoQuadroCampo, ");
                query.Append(" NUM_VERS_GRUP_QDRO_CAMP NumeroVersaoGrupoQuadroCampo, ");
                query.Append(" COD_TIPO_GRUP_QDRO_CAMP CodigoTipoGrupoQuadroCampo, ");
                query.Append(" COD_TIPO_DOCM CodigoTipoDocumento, ");
                query.Append(" COD_CATG_EMSS CodigoCategoriaEmissor, ");
                query.Append(" COD_VALD_INFO_NAO_SATI CodigoValidacaoInformacaoNaoSatisfatoria, ");
                query.Append(" COD_VALD_INFO_NAO_PENC CodigoValidacaoInformacaoNaoPreenchida ");
                query.Append(" FROM TFRERETO_ROT_VALD_INFO ");
                // COD_CATG_EMSS is the only filter, so the result spans every field group, version
                // and document type registered for that category.
                query.Append(" WHERE COD_CATG_EMSS = @CodigoCategoriaEmissor ");

                Database.CreateSqlStringCommand(query.ToString());

                Database.AddInParameter("@CodigoCategoriaEmissor", codigoCategoriaEmissor);

                using (IDataReader retorno = Database.ExecuteReader())
                {
                    lista = new List<RetornoRotinaValidacaoInformacao>();
                    while (retorno.Read())
                    {
                        RetornoRotinaValidacaoInformacao retornoRotinaValidacaoInformacao = new RetornoRotinaValidacaoInformacao();
                        retornoRotinaValidacaoInformacao.GrupoQuadroCampo.CodigoGrupoQuadroCampo = int.Parse(retorno["CodigoGrupoQuadroCampo"].ToString());
                        retornoRotinaValidacaoInformacao.GrupoQuadroCampo.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo = int.Parse(retorno["NumeroVersaoGrupoQuadroCampo"].ToString());
                        retornoRotinaValidacaoInformacao.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo = retorno["CodigoTipoGrupoQuadroCampo"].ToString();
                        retornoRotinaValidacaoInformacao.GrupoQuadroCampo.VersaoGrupoQuadroCampo.CodigoTipoDocumento = int.Parse(retorno["CodigoTipoDocumento"].ToString());
                        retornoRotinaValidacaoInformacao.CompanhiaAberta.CodigoCategoriaEmissor = int.Parse(retorno["CodigoCategoriaEmissor"].ToString());
                        if (retorno["CodigoValidacaoInformacaoNaoSatisfatoria"] != DBNull.Value)
                        {
                            retornoRotinaValidacaoInformacao.CodigoValidacaoInformacaoNaoSatisfatoria = int.Parse(retorno["CodigoValidacaoInformacaoNaoSatisfatoria"].ToString());
                        }
                        if (retorno["CodigoValidacaoInformacaoNaoPreenchida"] != DBNull.Value)
                        {
                            retornoRotinaValidacaoInformacao.CodigoValidacaoInformacaoNaoPreenchida = int.Parse(retorno["CodigoValidacaoInformacaoNaoPreenchida"].ToString());
                        }
                        lista.Add(retornoRotinaValidacaoInformacao);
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

        #region Métodos Sobreescritos

        /// <summary>
        /// Closes the connection only for an explicit Dispose call (disposing is true). The finally
        /// block makes sure base.Dispose runs even when FecharConexao throws, so the base class's
        /// own cleanup is never skipped.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The guard uses _isDisposed; while it is false, each Dispose call with disposing
                // set to true calls FecharConexao again. That repeat is harmless, because
                // FecharConexao does nothing once the connection is closed.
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
                // Rethrows any error raised while closing, but only after the finally block below
                // has disposed the base.
                throw;
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Closes the connection held in _conexao when it exists and is not already closed, so
        /// calling it several times or before any connection exists is harmless.
        /// </summary>
        private void FecharConexao()
        {
            if (null != _conexao)
            {
                // Any state other than Closed, such as Open or Broken, leads to Close, which
                // returns the connection to the Closed state.
                if (_conexao.State != ConnectionState.Closed)
                {
                    _conexao.Close();
                }
            }
        }

        #endregion
    }
}
