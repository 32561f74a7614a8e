/*
 * Reads and writes security quote rows in table HFREHIST_COT_VLMO: it inserts, updates, deletes,
 * selects, lists, groups by fiscal year and counts them. Each public method builds SQL text,
 * passes it to the inherited Database with CreateSqlStringCommand, adds named parameters and then
 * executes, so the command under construction lives inside Database and that order of calls must
 * hold. Read methods turn each row into an entity through
 * CotacaoValoresMobiliariosHelper.CotacaoValoresMobiliariosHelperFull and pull descriptions from
 * TFREDET_DOMI in the configured language. The field _codigoTipoDocumento, set by the two-argument
 * Salvar and Atualizar overloads, decides whether the average-quote column is written. Every
 * method calls FecharConexao in its finally block.
 */
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Torvazo.Formularios.Dados.Helper;
using System.Data.Common;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados
{
    public class CotacaoValoresMobiliariosDados : DadosBase
    {
        /// <summary>
        /// The constructor compares the caller's signature string with this constant using ordinal,
        /// case-sensitive equality, and construction fails for any other value.
        /// </summary>
        private const string ASSINATURA = "F9CB7C2A-4BC8-4aa5-BE90-7C51F2E219F0";
        /// <summary>
        /// Starts at 0 and is assigned only by the two-argument Salvar and Atualizar overloads, so
        /// the one-argument versions use whatever value was set last. Only a match with
        /// TipoDocumento.ITR adds the average-quote column.
        /// </summary>
        private int _codigoTipoDocumento;
        /// <summary>
        /// FecharConexao reads this field and closes it only when it is non-null and not already
        /// Closed.
        /// </summary>
        private IDbConnection _conexao = null;
        /// <summary>
        /// Dispose closes the connection only while this flag is false.
        /// </summary>
        private bool _isDisposed = false;

        #region Construtor
        /// <summary>
        /// The base constructor runs with the given database and signature before the check below,
        /// so a wrong signature throws only after base initialisation has happened.
        /// </summary>
        public CotacaoValoresMobiliariosDados(Database database, String assinatura) : base(database, assinatura)
        {
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }

        }
        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Inserts one quote row. NUM_SEQ_COT_VLMO is not in the column list, so this insert does
        /// not write the row key; Atualizar and Excluir later find rows by that key.
        /// </summary>
        public void Salvar(CotacaoValoresMobiliarios cotacao)
        {
            try
            {
                StringBuilder query = new StringBuilder();
                query.Append("INSERT INTO");
                query.Append(" HFREHIST_COT_VLMO");
                query.Append("(");
                query.Append(" NUM_EXSO");
                query.Append(", NUM_SEQ_DOCM");
                query.Append(", COD_VLMO");
                query.Append(", COD_MERC_VLMO");
                query.Append(", DESC_OUTR_VLMO");
                query.Append(", COD_ESPE_ACAO");
                query.Append(", COD_CLAS_APRF");
                query.Append(", VAL_VOL_NEG");
                query.Append(", VAL_MAIO_COT");
                query.Append(", VAL_MNOR_COT");
                query.Append(", DATA_FIM_TRIM");
                query.Append(", COD_ENTD_ADM");
                query.Append(", COD_ESCA_COT");
                // The column list, the VALUES list and the parameter list each test the same
                // condition. All three must stay in step, or the column and value counts differ or
                // a placeholder is left without a parameter.
                if (_codigoTipoDocumento == (int)TipoDocumento.ITR)
                {
                    query.Append(", VAL_MED_COT_VLMO");
                }
                query.Append(")");
                query.Append(" VALUES");
                query.Append("(");
                query.Append(" @NumeroExercicioSocial");
                query.Append(", @NumeroSequencialDocumento");
                query.Append(", @CodigoValorMobiliario");
                query.Append(", @CodigoMercadoValorMobiliario");
                query.Append(", @DescricaoOutroValorMobiliario");
                query.Append(", @CodigoEspecieAcao");
                query.Append(", @CodigoClasseAcaoPreferencial");
                query.Append(", @ValorVolumeNegociado");
                query.Append(", @ValorMaiorCotacao");
                query.Append(", @ValorMenorCotacao");
                query.Append(", @DataFimTrimestre");
                query.Append(", @CodigoEntidadeAdministradora");
                query.Append(", @CodigoEscalaCotacao");
                if (_codigoTipoDocumento == (int)TipoDocumento.ITR)
                {
                    query.Append(", @ValorMedioCotacao");
                }
                query.Append(")");

                // The command must exist before AddInParameter is called, because the parameters
                // attach to the command Database is currently holding.
                this.Database.CreateSqlStringCommand(query.ToString());

                // The exercise number is read through cotacao.Exercicio and the document number
                // through Exercicio.FormularioReferencia.Documento. A null anywhere in those
                // chains throws before the SQL runs, and the finally block still calls
                // FecharConexao.
                Database.AddInParameter("@NumeroExercicioSocial", cotacao.Exercicio.NumeroSequencialExercicioSocial);
                Database.AddInParameter("@NumeroSequencialDocumento", cotacao.Exercicio.FormularioReferencia.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoValorMobiliario", cotacao.ValorMobiliario);
                Database.AddInParameter("@CodigoMercadoValorMobiliario", cotacao.MercadoValorMobiliario);
                Database.AddInParameter("@DescricaoOutroValorMobiliario", cotacao.DescricaoOutrosValores);
                Database.AddInParameter("@CodigoEspecieAcao", cotacao.EspecieAcao);
                Database.AddInParameter("@CodigoClasseAcaoPreferencial", cotacao.ClasseAcaoPN);
                Database.AddInParameter("@ValorVolumeNegociado", cotacao.VolumeNegociado);
                Database.AddInParameter("@ValorMaiorCotacao", cotacao.MaiorCotacao);
                Database.AddInParameter("@ValorMenorCotacao", cotacao.MenorCotacao);
                Database.AddInParameter("@DataFimTrimestre", cotacao.DataFimTrimestre);
                Database.AddInParameter("@CodigoEntidadeAdministradora", cotacao.EntidadeAdministradora);
                Database.AddInParameter("@CodigoEscalaCotacao", cotacao.CodigoEscalaCotacao);
                if (_codigoTipoDocumento == (int)TipoDocumento.ITR)
                {
                    Database.AddInParameter("@ValorMedioCotacao", cotacao.CotacaoMedia);
                }

                // ExecuteNonQuery runs the command that Database built from the calls above.
                this.Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                // The bare throw rethrows the exception with its original stack trace. The finally
                // block below runs either way.
                throw;
            }
            finally
            {
                // Runs on success and on failure, so every exit path reaches FecharConexao.
                FecharConexao();
            }

        }

        /// <summary>
        /// Updates the row whose NUM_SEQ_COT_VLMO equals cotacao.CodigoCotacao. NUM_SEQ_DOCM is not
        /// in the SET list and never changes, but NUM_EXSO does. When the type is not ITR,
        /// VAL_MED_COT_VLMO is left out and keeps its stored value.
        /// </summary>
        public void Atualizar(CotacaoValoresMobiliarios cotacao)
        {
            try
            {
                StringBuilder query = new StringBuilder();
                query.Append("UPDATE");
                query.Append(" HFREHIST_COT_VLMO SET");
                query.Append(" COD_VLMO = @CodigoValorMobiliario");
                query.Append(", COD_MERC_VLMO = @CodigoMercadoValorMobiliario");
                query.Append(", DESC_OUTR_VLMO = @DescricaoOutroValorMobiliario");
                query.Append(", COD_ESPE_ACAO = @CodigoEspecieAcao");
                query.Append(", COD_CLAS_APRF = @CodigoClasseAcaoPreferencial");
                query.Append(", VAL_VOL_NEG = @ValorVolumeNegociado");
                query.Append(", VAL_MAIO_COT = @ValorMaiorCotacao");
                query.Append(", VAL_MNOR_COT = @ValorMenorCotacao");
                query.Append(", DATA_FIM_TRIM = @DataFimTrimestre");
                query.Append(", COD_ENTD_ADM = @CodigoEntidadeAdministradora");
                query.Append(", COD_ESCA_COT = @CodigoEscalaCotacao");
                query.Append(", NUM_EXSO = @NumeroExercicioSocial");
                if (_codigoTipoDocumento == (int)TipoDocumento.ITR)
                {
                    query.Append(", VAL_MED_COT_VLMO = @ValorMedioCotacao");
                }
                // If CodigoCotacao matches no row, zero rows change and this method raises no
                // error of its own.
                query.Append(" WHERE NUM_SEQ_COT_VLMO = @NumeroSequencialCotacaoValorMobiliario");

                this.Database.CreateSqlStringCommand(query.ToString());

                Database.AddInParameter("@CodigoValorMobiliario", cotacao.ValorMobiliario);
                Database.AddInParameter("@CodigoMercadoValorMobiliario", cotacao.MercadoValorMobiliario);
                Database.AddInParameter("@DescricaoOutroValorMobiliario", cotacao.DescricaoOutrosValores);
                Database.AddInParameter("@CodigoEspecieAcao", cotacao.EspecieAcao);
                Database.AddInParameter("@CodigoClasseAcaoPreferencial", cotacao.ClasseAcaoPN);
                Database.AddInParameter("@ValorVolumeNegociado", cotacao.VolumeNegociado);
                Database.AddInParameter("@ValorMaiorCotacao", cotacao.MaiorCotacao);
                Database.AddInParameter("@ValorMenorCotacao", cotacao.MenorCotacao);
                Database.AddInParameter("@DataFimTrimestre", cotacao.DataFimTrimestre);
                Database.AddInParameter("@CodigoEntidadeAdministradora", cotacao.EntidadeAdministradora);
                Database.AddInParameter("@CodigoEscalaCotacao", cotacao.CodigoEscalaCotacao);
                Database.AddInParameter("@NumeroExercicioSocial", cotacao.Exercicio.NumeroSequencialExercicioSocial);
                if (_codigoTipoDocumento == (int)TipoDocumento.ITR)
                {
                    Database.AddInParameter("@ValorMedioCotacao", cotacao.CotacaoMedia);
                }
                // This key parameter is added last, after the optional average quote. Each
                // placeholder is matched by name.
                Database.AddInParameter("@NumeroSequencialCotacaoValorMobiliario", cotacao.CodigoCotacao);

                this.Database.ExecuteNonQuery();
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
        /// Deletes a single row by key. CodigoCotacao is the only property of cotacao that this
        /// method reads.
        /// </summary>
        public void Excluir(CotacaoValoresMobiliarios cotacao)
        {
            try
            {
                // The verbatim string continues onto the next line, and the line break and
                // indentation are treated as ordinary whitespace in the SQL.
                string query = @"DELETE FROM HFREHIST_COT_VLMO WHERE NUM_SEQ_COT_VLMO = 
                                        @NumeroSequencialCotacaoValorMobiliario";

                this.Database.CreateSqlStringCommand(query);
                this.Database.AddInParameter("@NumeroSequencialCotacaoValorMobiliario", cotacao.CodigoCotacao);

                this.Database.ExecuteNonQuery();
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
        /// Deletes quote rows through a two-step document lookup rather than by a direct column.
        /// See the comment on the query for how the documents are found.
        /// </summary>
        public void ExcluirTodos(int numeroSequencialRegistroNorrovio)
        {
            try
            {
                // Inner subquery: take num_docm_relc from the documents of the given registration
                // that have no num_prot_entr. Outer filter: keep only those related documents that
                // also have no num_prot_entr. Example: document 10 of the registration points to
                // document 20. Rows of 20 are deleted only if both 10 and 20 have a null protocol.
                string query = @"DELETE FROM HFREHIST_COT_VLMO WHERE NUM_SEQ_DOCM in (select num_seq_docm from tfredocm where num_prot_entr is null and num_seq_docm in (select num_docm_relc from tfredocm where num_seq_reg_norrovio = @NumeroSequencialRegistroNorrovio  and num_prot_entr is null))";

                this.Database.CreateSqlStringCommand(query);
                this.Database.AddInParameter("@NumeroSequencialRegistroNorrovio", numeroSequencialRegistroNorrovio);

                this.Database.ExecuteNonQuery();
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
        /// The overload is chosen by argument type. ExcluirTodos(5) calls the int overload above,
        /// which filters by registration; ExcluirTodos(5L) or a long variable calls this one, which
        /// filters by document.
        /// </summary>
        public void ExcluirTodos(Int64 numeroSequencialDocumento)
        {
            try
            {
                string query = @"DELETE FROM HFREHIST_COT_VLMO WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento";

                this.Database.CreateSqlStringCommand(query);
                this.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                this.Database.ExecuteNonQuery();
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
        /// If a row is found, the method returns a new entity built by the helper. Otherwise it
        /// returns the same instance it was given, unchanged, so callers cannot tell "not found"
        /// from the return type alone.
        /// </summary>
        public CotacaoValoresMobiliarios Selecionar(CotacaoValoresMobiliarios cotacao)
        {
            try
            {
                StringBuilder query = new StringBuilder();
                CriarQueryBase(query);

                query.Append(" WHERE NUM_SEQ_COT_VLMO = @NumeroSequencialCotacaoValorMobiliario");

                this.Database.CreateSqlStringCommand(query.ToString());
                this.Database.AddInParameter("@NumeroSequencialCotacaoValorMobiliario", cotacao.CodigoCotacao);
                // Every join built by CriarQueryBase uses @CodigoIdioma in its language subquery,
                // so any caller of CriarQueryBase must add this parameter.
                this.Database.AddInParameter("@CodigoIdioma", Idioma.IdiomaConfigurado);

                // The reader is disposed at the end of the using block, before the finally block
                // calls FecharConexao.
                using (IDataReader reader = this.Database.ExecuteReader())
                    if (reader.Read())
                        cotacao = CotacaoValoresMobiliariosHelper.CotacaoValoresMobiliariosHelperFull(reader);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return cotacao;
        }

        /// <summary>
        /// Always returns a dictionary with exactly one entry, keyed by the exercicio passed in.
        /// Its list may be empty when no row matches. Rows are ordered by year, quarter-end date
        /// and security description.
        /// </summary>
        public Dictionary<ExercicioSocial, MultipleSortableBindingListView<CotacaoValoresMobiliarios>> SelecionarPeloExercicioSocial(ExercicioSocial exercicio)
        {
            MultipleSortableBindingListView<CotacaoValoresMobiliarios> cotacaoValoresMobiliariosList = new MultipleSortableBindingListView<CotacaoValoresMobiliarios>();
            Dictionary<ExercicioSocial, MultipleSortableBindingListView<CotacaoValoresMobiliarios>> dicionario = new Dictionary<ExercicioSocial, MultipleSortableBindingListView<CotacaoValoresMobiliarios>>();

            try
            {
                CotacaoValoresMobiliarios cotacao;

                StringBuilder query = new StringBuilder();
                CriarQueryBase(query);

                query.Append(" WHERE VLMO.NUM_EXSO = @NumeroExercicioSocial");
                query.Append(" ORDER BY VLMO.NUM_EXSO, VLMO.DATA_FIM_TRIM, DESC_VLMO");

                this.Database.CreateSqlStringCommand(query.ToString());
                this.Database.AddInParameter("@NumeroExercicioSocial", exercicio.NumeroSequencialExercicioSocial);
                this.Database.AddInParameter("@CodigoIdioma", Idioma.IdiomaConfigurado);
                using (var reader = this.Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        cotacao = CotacaoValoresMobiliariosHelper.CotacaoValoresMobiliariosHelperFull(reader);
                        cotacaoValoresMobiliariosList.Add(cotacao);
                    }
                }
                // The entry is added only after the read loop finishes. On an exception the
                // dictionary is never returned, because the exception is rethrown.
                dicionario.Add(exercicio, cotacaoValoresMobiliariosList);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return dicionario;
        }

        /// <summary>
        /// Returns every row, with no ORDER BY. Because CriarQueryBase uses INNER JOINs for the
        /// security and market descriptions, rows without those descriptions in the configured
        /// language are left out.
        /// </summary>
        public List<CotacaoValoresMobiliarios> ListarCotacoesValoresMobiliarios()
        {
            List<CotacaoValoresMobiliarios> cotacaoValoresMobiliariosList = new List<CotacaoValoresMobiliarios>();

            try
            {
                StringBuilder query = new StringBuilder();
                CriarQueryBase(query);

                this.Database.CreateSqlStringCommand(query.ToString());
                this.Database.AddInParameter("@CodigoIdioma", Idioma.IdiomaConfigurado);

                using (IDataReader reader = this.Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        cotacaoValoresMobiliariosList.Add(CotacaoValoresMobiliariosHelper.CotacaoValoresMobiliariosHelperFull(reader));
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

            return cotacaoValoresMobiliariosList;
        }

        /// <summary>
        /// Uses its own SELECT, which has the same columns as CriarQueryBase but LEFT JOINs on all
        /// five descriptions. Rows of this document whose security or market code has no
        /// description are still returned, with null DESC_VLMO or DESC_MERC_VLMO. There is no ORDER
        /// BY.
        /// </summary>
        public List<CotacaoValoresMobiliarios> ListarCotacoesValoresMobiliarios(Int64 numeroSequencialDocumento)
        {
            List<CotacaoValoresMobiliarios> cotacaoValoresMobiliariosList = new List<CotacaoValoresMobiliarios>();

            try
            {
                StringBuilder query = new StringBuilder();
                query.Append("SELECT ");
                query.Append(" VLMO.NUM_EXSO");
                query.Append(", VLMO.NUM_SEQ_DOCM");
                query.Append(", VLMO.COD_VLMO");
                query.Append(", DOM_VLMO.DESC_OPC_DOMI as DESC_VLMO");
                query.Append(", VLMO.COD_MERC_VLMO");
                query.Append(", DOM_MERC.DESC_OPC_DOMI as DESC_MERC_VLMO");
                query.Append(", VLMO.DESC_OUTR_VLMO");
                query.Append(", VLMO.COD_ESPE_ACAO");
                query.Append(", DOM_ESPE.DESC_OPC_DOMI as DESC_ESPE_ACAO");
                query.Append(", VLMO.COD_CLAS_APRF");
                query.Append(", DOM_CLAS.DESC_OPC_DOMI as DESC_CLAS_APRF");
                query.Append(", VLMO.VAL_VOL_NEG");
                query.Append(", VLMO.VAL_MAIO_COT");
                query.Append(", VLMO.VAL_MNOR_COT");
                query.Append(", VLMO.DATA_FIM_TRIM");
                query.Append(", VLMO.COD_ENTD_ADM");
                query.Append(", VLMO.COD_ESCA_COT");
                query.Append(", DOM_ENTD.DESC_OPC_DOMI as DESC_ENTD_ADM");
                query.Append(", VLMO.NUM_SEQ_COT_VLMO");
                query.Append(", VLMO.VAL_MED_COT_VLMO");
                query.Append(" FROM HFREHIST_COT_VLMO VLMO");
                // Each join takes TFREDET_DOMI rows with a different COD_TAB_DOMI value and the
                // language ID mapped from @CodigoIdioma. LEFT JOIN keeps the quote row when no
                // description matches.
                query.Append(" LEFT JOIN TFREDET_DOMI DOM_VLMO ON DOM_VLMO.COD_OPC_DOMI = VLMO.COD_VLMO AND DOM_VLMO.COD_TAB_DOMI = 17 AND DOM_VLMO.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma)");
                query.Append(" LEFT JOIN TFREDET_DOMI DOM_MERC ON DOM_MERC.COD_OPC_DOMI = VLMO.COD_MERC_VLMO AND DOM_MERC.COD_TAB_DOMI = 18 AND DOM_MERC.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma)");
                query.Append(" LEFT JOIN TFREDET_DOMI DOM_ENTD ON DOM_ENTD.COD_OPC_DOMI = VLMO.COD_ENTD_ADM AND DOM_ENTD.COD_TAB_DOMI = 59 AND DOM_ENTD.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma)");
                query.Append(" LEFT JOIN TFREDET_DOMI DOM_ESPE ON DOM_ESPE.COD_OPC_DOMI = VLMO.COD_ESPE_ACAO AND DOM_ESPE.COD_TAB_DOMI = 10 AND DOM_ESPE.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma)");
                query.Append(" LEFT JOIN TFREDET_DOMI DOM_CLAS ON DOM_CLAS.COD_OPC_DOMI = VLMO.COD_CLAS_APRF AND DOM_CLAS.COD_TAB_DOMI = 11 AND DOM_CLAS.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma)");
                // The trailing space is harmless, because nothing is appended after this clause.
                query.Append(" WHERE VLMO.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                this.Database.CreateSqlStringCommand(query.ToString());
                this.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                this.Database.AddInParameter("@CodigoIdioma", Idioma.IdiomaConfigurado);

                using (IDataReader reader = this.Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        cotacaoValoresMobiliariosList.Add(CotacaoValoresMobiliariosHelper.CotacaoValoresMobiliariosHelperFull(reader));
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

            return cotacaoValoresMobiliariosList;
        }

        
        /// <summary>
        /// This groups all quotes by fiscal year in one pass. A new dictionary entry starts each
        /// time the year number differs from the previous row's, so the query orders the rows by
        /// year to bring the rows of one year together.
        /// </summary>
        public Dictionary<ExercicioSocial, MultipleSortableBindingListView<CotacaoValoresMobiliarios>> Listar()
        {
            // Holds the rows of the year currently being read. It is replaced with a fresh list
            // each time a year is closed.
            MultipleSortableBindingListView<CotacaoValoresMobiliarios> listCot = new MultipleSortableBindingListView<CotacaoValoresMobiliarios>();
            Dictionary<ExercicioSocial, MultipleSortableBindingListView<CotacaoValoresMobiliarios>> dicionarioEx = new Dictionary<ExercicioSocial, MultipleSortableBindingListView<CotacaoValoresMobiliarios>>();
            CotacaoValoresMobiliarios cotTemp = null; ;

            try
            {
                StringBuilder query = new StringBuilder();
                CriarQueryBase(query);
                query.Append(" ORDER BY VLMO.NUM_EXSO");

                this.Database.CreateSqlStringCommand(query.ToString());
                this.Database.AddInParameter("@CodigoIdioma", Idioma.IdiomaConfigurado);
                using (IDataReader leitor = this.Database.ExecuteReader())
                {
                    // Acts as a starting marker with year number 0, so the first row never closes
                    // a group.
                    ExercicioSocial tempExercicio = new ExercicioSocial(null, 0, DateTime.MinValue, DateTime.MaxValue);
                    while (leitor.Read())
                    {
                        cotTemp = CotacaoValoresMobiliariosHelper.CotacaoValoresMobiliariosHelperFull(leitor);

                        // Example with rows of years 3, 3, 5: rows one and two fall into the else
                        // branch and join one list. Row three differs, so year 3 is stored with
                        // two rows and a new list starts for year 5.
                        if (tempExercicio.NumeroSequencialExercicioSocial > 0 && cotTemp.Exercicio.NumeroSequencialExercicioSocial != tempExercicio.NumeroSequencialExercicioSocial)
                        {
                            // The key is the ExercicioSocial object taken from the last row read
                            // for that year, not from the first.
                            dicionarioEx.Add(tempExercicio, listCot);
                            tempExercicio = cotTemp.Exercicio;
                            listCot = new MultipleSortableBindingListView<CotacaoValoresMobiliarios>();
                        }
                        else
                        {
                            // Even when the year is unchanged, the key object is replaced with the
                            // current row's Exercicio.
                            tempExercicio = cotTemp.Exercicio;
                        }

                        listCot.Add(cotTemp);
                    }

                    // Stores the last open group. On an empty result the marker keeps number 0 and
                    // nothing is added, so the dictionary is returned empty. The ContainsKey test
                    // avoids the ArgumentException that Add throws on a duplicate key.
                    if (tempExercicio.NumeroSequencialExercicioSocial > 0 && !dicionarioEx.ContainsKey(tempExercicio))
                    {
                        dicionarioEx.Add(tempExercicio, listCot);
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

            return dicionarioEx;
        }

        /// <summary>
        /// Returns the count of rows for one document, or throws. The -1 start value is never
        /// returned, because any failure is rethrown before the return.
        /// </summary>
        public Int64 BuscarQuantidadeRegistros(Int64 numeroSequencialDocumento)
        {
            Int64 qtde = -1;

            try
            {
                StringBuilder query = new StringBuilder();
                query.Append(" SELECT COUNT(*) ");
                query.Append(" FROM HFREHIST_COT_VLMO ");
                query.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                this.Database.CreateSqlStringCommand(query.ToString());
                this.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                // The scalar is converted through its string form, so Int64.Parse handles whatever
                // numeric type the provider returns for COUNT(*).
                qtde = Int64.Parse(Database.ExecuteScalar().ToString());

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return qtde;
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Closes the connection only on an explicit dispose that has not already run. base.Dispose
        /// sits in finally, so it runs even if closing throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!this._isDisposed)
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

        private static void CriarQueryBase(StringBuilder query)
        {
            query.Append("SELECT ");
            query.Append(" VLMO.NUM_EXSO");
            query.Append(", VLMO.NUM_SEQ_DOCM");
            query.Append(", VLMO.COD_VLMO");
            query.Append(", DOM_VLMO.DESC_OPC_DOMI as DESC_VLMO");
            query.Append(", VLMO.COD_MERC_VLMO");
            query.Append(", DOM_MERC.DESC_OPC_DOMI as DESC_MERC_VLMO");
            query.Append(", VLMO.DESC_OUTR_VLMO");
            query.Append(", VLMO.COD_ESPE_ACAO");
            query.Append(", DOM_ESPE.DESC_OPC_DOMI as DESC_ESPE_ACAO");
            query.Append(", VLMO.COD_CLAS_APRF");
            query.Append(", DOM_CLAS.DESC_OPC_DOMI as DESC_CLAS_APRF");
            query.Append(", VLMO.VAL_VOL_NEG");
            query.Append(", VLMO.VAL_MAIO_COT");
            query.Append(", VLMO.VAL_MNOR_COT");
            query.Append(", VLMO.DATA_FIM_TRIM");
            query.Append(", VLMO.COD_ENTD_ADM");
            query.Append(", VLMO.COD_ESCA_COT");
            query.Append(", DOM_ENTD.DESC_OPC_DOMI as DESC_ENTD_ADM");
            query.Append(", VLMO.NUM_SEQ_COT_VLMO");
            query.Append(", VLMO.VAL_MED_COT_VLMO");
            query.Append(" FROM HFREHIST_COT_VLMO VLMO");
            query.Append(" INNER JOIN TFREDET_DOMI DOM_VLMO ON DOM_VLMO.COD_OPC_DOMI = VLMO.COD_VLMO AND DOM_VLMO.COD_TAB_DOMI = 17 AND DOM_VLMO.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma)");
            query.Append(" INNER JOIN TFREDET_DOMI DOM_MERC ON DOM_MERC.COD_OPC_DOMI = VLMO.COD_MERC_VLMO AND DOM_MERC.COD_TAB_DOMI = 18 AND DOM_MERC.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma)");
            query.Append(" LEFT JOIN TFREDET_DOMI DOM_ENTD ON DOM_ENTD.COD_OPC_DOMI = VLMO.COD_ENTD_ADM AND DOM_ENTD.COD_TAB_DOMI = 59 AND DOM_ENTD.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma)");
            query.Append(" LEFT JOIN TFREDET_DOMI DOM_ESPE ON DOM_ESPE.COD_OPC_DOMI = VLMO.COD_ESPE_ACAO AND DOM_ESPE.COD_TAB_DOMI = 10 AND DOM_ESPE.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma)");
            query.Append(" LEFT JOIN TFREDET_DOMI DOM_CLAS ON DOM_CLAS.COD_OPC_DOMI = VLMO.COD_CLAS_APRF AND DOM_CLAS.COD_TAB_DOMI = 11 AND DOM_CLAS.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma)");
        }

        /// <summary>
        /// Does nothing when there is no connection or it is already closed, so repeat calls from
        /// finally blocks and from Dispose have no further effect.
        /// </summary>
        private void FecharConexao()
        {
            if (_conexao != null)
            {
                if (ConnectionState.Closed != (_conexao.State))
                {
                    _conexao.Close();
                }
            }
        }


        #endregion



        /// <summary>
        /// Stores the document type, then delegates. The stored value also stays in effect for
        /// later one-argument Atualizar and Salvar calls on this instance.
        /// </summary>
        public void Atualizar(CotacaoValoresMobiliarios cotacao, int codigoTipoDocumento)
        {
            _codigoTipoDocumento = codigoTipoDocumento;
            Atualizar(cotacao);
        }

        /// <summary>
        /// Sets the type before Salvar builds its query, because Salvar reads the field three times
        /// to decide on the average-quote column.
        /// </summary>
        public void Salvar(CotacaoValoresMobiliarios cotacao, int codigoTipoDocumento)
        {
            _codigoTipoDocumento = codigoTipoDocumento;
            Salvar(cotacao);
        }
    }
}
