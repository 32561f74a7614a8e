/*
 * Reads and writes action-history rows in table TFREHIST_ACAO for a document, keyed by action
 * type, action date, institution, document sequence number and registro sequence number. Every
 * method follows the same path: it builds a SQL string, creates a command on the inherited
 * Database object, adds named parameters, runs it, and closes the connection in a finally block.
 * Read methods map each reader row into a HistoricoAcao. Some methods join TFREDET_DOMI to bring a
 * text description of the action type in the configured language. Others filter the history to
 * particular action type codes.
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
    /// Data-access class built on DadosBase. It takes the Database instance passed to the
    /// constructor and uses it for every command. Each public method is self-contained: it opens no
    /// state that a later call needs, and it ends by calling FecharConexao.
    /// </summary>
    public class HistoricoAcaoDados : DadosBase
    {
        /// <summary>
        /// Fixed string that the constructor compares with the caller's signature argument.
        /// Construction succeeds only when the two match exactly, using ordinal, case-sensitive
        /// string equality.
        /// </summary>
        private const string ASSINATURA = "2EDB9F46-CC99-4ae1-8A26-BB6A50619093";

        /// <summary>
        /// Connection that FecharConexao inspects. While it is null, FecharConexao does nothing.
        /// </summary>
        private IDbConnection _conexao;

        /// <summary>
        /// Guard flag read by Dispose. The close step runs only while this is false.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// The base constructor runs first with both arguments, so the signature check below
        /// happens only after DadosBase has been initialised.
        /// </summary>
        public HistoricoAcaoDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // Plain string inequality: any difference in case, length or characters, or a null
            // argument, makes the constructor throw and no instance is returned.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }
        
        /// <summary>
        /// Inserts one history row. The type code, action date, observation text and analyst login
        /// come from historicoAcao. The institution, document and registro numbers come from the
        /// separate arguments, not from the entity.
        /// </summary>
        public void Salvar(HistoricoAcao historicoAcao, int codigoInstituicao, long numeroSequencialDocumento, int numeroSequencialRegistroNorrovio)
        {
            // A null entity is rejected with a general Exception before any command is created, so
            // no database work is done.
            if (historicoAcao == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                var consulta = new StringBuilder();

                #region SQL Insert

                consulta.Append(" INSERT INTO ");
                consulta.Append(" TFREHIST_ACAO ( ");
                consulta.Append(" COD_TIPO_ACAO_DOCM, ");
                consulta.Append(" DATA_ACAO_DOCM, ");
                consulta.Append(" COD_INST, ");
                consulta.Append(" NUM_SEQ_DOCM, ");
                consulta.Append(" NUM_SEQ_REG_NORROVIO, ");
                consulta.Append(" TXT_OBS_ACAO, ");
                consulta.Append(" NOME_LOGN_ANLS_EXCT ");
                consulta.Append(" ) VALUES ( ");
                consulta.Append(" @CodigoTipoAcaoDocumento, ");
                consulta.Append(" @DataAcaoDocumento, ");
                consulta.Append(" @CodigoInstituicao, ");
                consulta.Append(" @NumeroSequencialDocumento, ");
                consulta.Append(" @NumeroSequencialRegistroNorrovio, ");
                consulta.Append(" @TextoObservacaoAcao, ");
                consulta.Append(" @NomeLoginAnalistaExecutor ");
                consulta.Append(" ) ");

                #endregion

                // The parameter calls receive no command object, so they depend on this command
                // having been created first on the same Database. Every method keeps the order:
                // create, add parameters, execute.
                Database.CreateSqlStringCommand(consulta.ToString());
                Database.AddInParameter("@CodigoTipoAcaoDocumento", historicoAcao.CodigoTipoAcaoDocumento);
                Database.AddInParameter("@DataAcaoDocumento", historicoAcao.DataAcaoDocumento);
                Database.AddInParameter("@CodigoInstituicao", codigoInstituicao);
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", numeroSequencialRegistroNorrovio);
                Database.AddInParameter("@TextoObservacaoAcao", historicoAcao.TextoObservacaoAcao);
                Database.AddInParameter("@NomeLoginAnalistaExecutor", historicoAcao.NomeLoginAnalistaExecutor);

                Database.ExecuteNonQuery();
            }
            finally
            {
                // The finally block runs whether ExecuteNonQuery succeeds or throws, so the close
                // step always follows the insert attempt.
                FecharConexao();
            }
        }

        /// <summary>
        /// Rewrites the history row identified by the old entity's type code and date, together
        /// with the given institution, document and registro numbers. The SET clause writes the new
        /// entity's values.
        /// </summary>
        public void Atualizar(HistoricoAcao historicoAcao, HistoricoAcao historicoAcaoAnterior, int codigoInstituicao, long numeroSequencialDocumento, int numeroSequencialRegistroNorrovio)
        {
            // Both entities are needed: historicoAcao supplies the SET values and
            // historicoAcaoAnterior supplies part of the WHERE key. If either is null, the method
            // throws before any SQL is built.
            if (historicoAcao == null || historicoAcaoAnterior == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                var consulta = new StringBuilder();

                #region SQL Update

                consulta.Append(" UPDATE TFREHIST_ACAO SET ");
                consulta.Append(" COD_TIPO_ACAO_DOCM = @CodigoTipoAcaoDocumento, ");
                consulta.Append(" DATA_ACAO_DOCM = @DataAcaoDocumento, ");
                consulta.Append(" COD_INST = @CodigoInstituicao, ");
                consulta.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento, ");
                consulta.Append(" NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio, ");
                consulta.Append(" TXT_OBS_ACAO = @TextoObservacaoAcao, ");
                consulta.Append(" NOME_LOGN_ANLS_EXCT = @NomeLoginAnalistaExecutor ");
                // The WHERE clause matches on the previous key values. Because of this, the type
                // code and date, which are part of the key, can themselves be changed. If no row
                // matches, the update affects zero rows and no error is raised here.
                consulta.Append(" WHERE COD_TIPO_ACAO_DOCM = @CodigoTipoAcaoDocumentoAnterior ");
                consulta.Append(" AND DATA_ACAO_DOCM = @DataAcaoDocumentoAnterior ");
                consulta.Append(" AND COD_INST = @CodigoInstituicaoAnterior ");
                consulta.Append(" AND NUM_SEQ_DOCM = @NumeroSequencialDocumentoAnterior ");
                consulta.Append(" AND NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovioAnterior ");

                #endregion

                Database.CreateSqlStringCommand(consulta.ToString());

                Database.AddInParameter("@CodigoTipoAcaoDocumento", historicoAcao.CodigoTipoAcaoDocumento);
                Database.AddInParameter("@DataAcaoDocumento", historicoAcao.DataAcaoDocumento);
                Database.AddInParameter("@CodigoInstituicao", codigoInstituicao);
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", numeroSequencialRegistroNorrovio);
                Database.AddInParameter("@TextoObservacaoAcao", historicoAcao.TextoObservacaoAcao);
                Database.AddInParameter("@NomeLoginAnalistaExecutor", historicoAcao.NomeLoginAnalistaExecutor);

                Database.AddInParameter("@CodigoTipoAcaoDocumentoAnterior", historicoAcaoAnterior.CodigoTipoAcaoDocumento);
                Database.AddInParameter("@DataAcaoDocumentoAnterior", historicoAcaoAnterior.DataAcaoDocumento);
                // The "Anterior" institution, document and registro parameters receive the same
                // arguments as the SET values. Only the action type code and the action date can
                // differ between the matched row and the written row. For example, old type 3
                // dated one day and new type 4 dated the next moves that single row.
                Database.AddInParameter("@CodigoInstituicaoAnterior", codigoInstituicao);
                Database.AddInParameter("@NumeroSequencialDocumentoAnterior", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialRegistroNorrovioAnterior", numeroSequencialRegistroNorrovio);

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
        /// Looks up one row by the full five-part key, including the exact action date, without a
        /// description join. Returns null when no row matches.
        /// </summary>
        public HistoricoAcao Selecionar(int codigoTipoAcaoDocumento, DateTime dataAcaoDocumento, int codigoInstituicao, long numeroSequencialDocumento, long NumeroSequencialRegistroNorrovio)
        {
            HistoricoAcao historicoAcao = null;

            try
            {
                var consulta = new StringBuilder();

                #region SQL Select

                consulta.Append(" SELECT ");
                consulta.Append(" COD_TIPO_ACAO_DOCM CodigoTipoAcaoDocumento, ");
                consulta.Append(" DATA_ACAO_DOCM DataAcaoDocumento, ");
                consulta.Append(" COD_INST CodigoInstituicao, ");
                consulta.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                consulta.Append(" NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio, ");
                consulta.Append(" TXT_OBS_ACAO TextoObservacaoAcao, ");
                consulta.Append(" NOME_LOGN_ANLS_EXCT NomeLoginAnalistaExecutor ");
                consulta.Append(" FROM TFREHIST_ACAO ");
                consulta.Append(" WHERE COD_TIPO_ACAO_DOCM = @CodigoTipoAcaoDocumento ");
                consulta.Append(" AND DATA_ACAO_DOCM = @DataAcaoDocumento ");
                consulta.Append(" AND COD_INST = @CodigoInstituicao ");
                consulta.Append(" AND NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                consulta.Append(" AND NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio ");
                #endregion

                Database.CreateSqlStringCommand(consulta.ToString());
                Database.AddInParameter("@CodigoTipoAcaoDocumento", codigoTipoAcaoDocumento);
                Database.AddInParameter("@DataAcaoDocumento", dataAcaoDocumento);
                Database.AddInParameter("@CodigoInstituicao", codigoInstituicao);
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", NumeroSequencialRegistroNorrovio);
                using (var dr = Database.ExecuteReader())
                {
                    // Only the first row is read, so if several rows share the key, the one
                    // returned depends on the order the database supplies.
                    if (dr.Read())
                    {
                        historicoAcao = new HistoricoAcao();
                        // The column value is turned into text and parsed back. A stored type code
                        // of 7 becomes the string "7" and then the int 7. The date is parsed with
                        // Idioma.Cultura, so its text form must be readable in that culture.
                        historicoAcao.CodigoTipoAcaoDocumento = int.Parse(dr["CodigoTipoAcaoDocumento"].ToString());
                        historicoAcao.DataAcaoDocumento = DateTime.Parse(dr["DataAcaoDocumento"].ToString(), Idioma.Cultura);

                        // Only the type code, date, observation and login are copied into the
                        // entity here. The selected institution, document and registro columns are
                        // not read into it.
                        if (dr["TextoObservacaoAcao"] != null) historicoAcao.TextoObservacaoAcao = dr["TextoObservacaoAcao"].ToString();
                        if (dr["NomeLoginAnalistaExecutor"] != null) historicoAcao.NomeLoginAnalistaExecutor = dr["NomeLoginAnalistaExecutor"].ToString();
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

            return historicoAcao;
        }

        /// <summary>
        /// Metodo que retorna o historico.
        /// </summary>
        /// <param name="codigoTipoAcaoDocumento">Parâmetro codigoTipoAcaoDocumento (int).</param>
        /// <param name="codigoInstituicao">Parâmetro codigoInstituicao (int).</param>
        /// <param name="numeroSequencialDocumento">Parâmetro numeroSequencialDocumento (long).</param>
        /// <param name="NumeroSequencialRegistroNorrovio">Parâmetro NumeroSequencialRegistroNorrovio (long).</param>
        /// <returns>[HistoricoAcao]</returns>
        public HistoricoAcao Selecionar(int codigoTipoAcaoDocumento, int codigoInstituicao, long numeroSequencialDocumento, long NumeroSequencialRegistroNorrovio)
        {
            // This overload omits the action date from the key and adds the action-type
            // description. With several dated actions of the same type on one document, only the
            // first row read is returned.
            HistoricoAcao historicoAcao = null;

            try
            {
                var consulta = new StringBuilder();

                #region SQL Select

                consulta.Append(" SELECT ");
                consulta.Append(" HistoricoAcao.COD_TIPO_ACAO_DOCM CodigoTipoAcaoDocumento, ");
                consulta.Append(" DetalheDominio.DESC_OPC_DOMI DescricaoTipoAcaoDocumento, ");
                consulta.Append(" HistoricoAcao.DATA_ACAO_DOCM DataAcaoDocumento, ");
                consulta.Append(" HistoricoAcao.COD_INST CodigoInstituicao, ");
                consulta.Append(" HistoricoAcao.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                consulta.Append(" HistoricoAcao.NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio, ");
                consulta.Append(" HistoricoAcao.TXT_OBS_ACAO TextoObservacaoAcao, ");
                consulta.Append(" HistoricoAcao.NOME_LOGN_ANLS_EXCT NomeLoginAnalistaExecutor ");
                consulta.Append(" FROM TFREHIST_ACAO HistoricoAcao");
                consulta.Append(" INNER JOIN TFREDET_DOMI DetalheDominio ON (");
                // The description row must match the action code and the language whose
                // COD_IDIO_SO equals the configured language. The join is an inner join, so an
                // action with no description in that language yields no row, and the method
                // returns null.
                consulta.Append(" HistoricoAcao.COD_TIPO_ACAO_DOCM = DetalheDominio.COD_OPC_DOMI AND DetalheDominio.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma))");
                consulta.Append(" WHERE HistoricoAcao.COD_TIPO_ACAO_DOCM = @CodigoTipoAcaoDocumento ");
                consulta.Append(" AND HistoricoAcao.COD_INST = @CodigoInstituicao ");
                consulta.Append(" AND HistoricoAcao.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                consulta.Append(" AND HistoricoAcao.NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio ");
                // Restricts the joined description rows to the action-type domain table. Without
                // this, an option code shared by another domain table could produce extra rows.
                consulta.Append(" AND DetalheDominio.COD_TAB_DOMI = @TabelaDominio ");
                #endregion

                Database.CreateSqlStringCommand(consulta.ToString());
                Database.AddInParameter("@CodigoTipoAcaoDocumento", codigoTipoAcaoDocumento);
                Database.AddInParameter("@CodigoInstituicao", codigoInstituicao);
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", NumeroSequencialRegistroNorrovio);
                // The domain table and language codes come from TipoDominio and Idioma rather than
                // from the caller, so results change with the configured language.
                Database.AddInParameter("@TabelaDominio", TipoDominio.TipoAcaoDocumento);
                Database.AddInParameter("@CodigoIdioma", Idioma.IdiomaConfigurado);
                using (var dr = Database.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        historicoAcao = new HistoricoAcao();
                        historicoAcao.CodigoTipoAcaoDocumento = int.Parse(dr["CodigoTipoAcaoDocumento"].ToString());
                        historicoAcao.DataAcaoDocumento = DateTime.Parse(dr["DataAcaoDocumento"].ToString(), Idioma.Cultura);
                        // Unlike the first overload, this fills DescricaoTipoAcaoDocumento from
                        // the joined domain text.
                        historicoAcao.DescricaoTipoAcaoDocumento = dr["DescricaoTipoAcaoDocumento"].ToString();
                              
                        if (dr["TextoObservacaoAcao"] != null) historicoAcao.TextoObservacaoAcao = dr["TextoObservacaoAcao"].ToString();
                        if (dr["NomeLoginAnalistaExecutor"] != null) historicoAcao.NomeLoginAnalistaExecutor = dr["NomeLoginAnalistaExecutor"].ToString();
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

            return historicoAcao;
        }

        /// <summary>
        /// Metodo que retorna o historico de pendencia.
        /// </summary>
        /// <param name="codigoTipoAcaoDocumento">Parâmetro codigoTipoAcaoDocumento (int).</param>
        /// <param name="codigoInstituicao">Parâmetro codigoInstituicao (int).</param>
        /// <param name="numeroSequencialDocumento">Parâmetro numeroSequencialDocumento (long).</param>
        /// <param name="NumeroSequencialRegistroNorrovio">Parâmetro NumeroSequencialRegistroNorrovio (long).</param>
        /// <returns>[HistoricoAcao]</returns>
        public HistoricoAcao SelecionarHistoricoPendencia(int codigoTipoAcaoDocumento, int codigoInstituicao, long numeroSequencialDocumento, long NumeroSequencialRegistroNorrovio)
        {
            // Same lookup as the four-argument Selecionar, with one difference: rows whose
            // observation text is NULL are excluded. A matching action with no observation
            // therefore returns null here.
            HistoricoAcao historicoAcao = null;

            try
            {
                var consulta = new StringBuilder();

                #region SQL Select

                consulta.Append(" SELECT ");
                consulta.Append(" HistoricoAcao.COD_TIPO_ACAO_DOCM CodigoTipoAcaoDocumento, ");
                consulta.Append(" DetalheDominio.DESC_OPC_DOMI DescricaoTipoAcaoDocumento, ");
                consulta.Append(" HistoricoAcao.DATA_ACAO_DOCM DataAcaoDocumento, ");
                consulta.Append(" HistoricoAcao.COD_INST CodigoInstituicao, ");
                consulta.Append(" HistoricoAcao.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                consulta.Append(" HistoricoAcao.NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio, ");
                consulta.Append(" HistoricoAcao.TXT_OBS_ACAO TextoObservacaoAcao, ");
                consulta.Append(" HistoricoAcao.NOME_LOGN_ANLS_EXCT NomeLoginAnalistaExecutor ");
                consulta.Append(" FROM TFREHIST_ACAO HistoricoAcao");
                consulta.Append(" INNER JOIN TFREDET_DOMI DetalheDominio ON (");
                consulta.Append(" HistoricoAcao.COD_TIPO_ACAO_DOCM = DetalheDominio.COD_OPC_DOMI AND DetalheDominio.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma))");
                consulta.Append(" WHERE HistoricoAcao.COD_TIPO_ACAO_DOCM = @CodigoTipoAcaoDocumento ");
                consulta.Append(" AND HistoricoAcao.COD_INST = @CodigoInstituicao ");
                consulta.Append(" AND HistoricoAcao.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                consulta.Append(" AND HistoricoAcao.NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio ");
                consulta.Append(" AND DetalheDominio.COD_TAB_DOMI = @TabelaDominio ");
                // This extra condition is the only difference from the query in the four-argument
                // Selecionar.
                consulta.Append(" AND HistoricoAcao.TXT_OBS_ACAO IS NOT NULL ");
                #endregion

                Database.CreateSqlStringCommand(consulta.ToString());
                Database.AddInParameter("@CodigoTipoAcaoDocumento", codigoTipoAcaoDocumento);
                Database.AddInParameter("@CodigoInstituicao", codigoInstituicao);
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", NumeroSequencialRegistroNorrovio);
                Database.AddInParameter("@TabelaDominio", TipoDominio.TipoAcaoDocumento);
                Database.AddInParameter("@CodigoIdioma", Idioma.IdiomaConfigurado);
                using (var dr = Database.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        historicoAcao = new HistoricoAcao();
                        historicoAcao.CodigoTipoAcaoDocumento = int.Parse(dr["CodigoTipoAcaoDocumento"].ToString());
                        historicoAcao.DataAcaoDocumento = DateTime.Parse(dr["DataAcaoDocumento"].ToString(), Idioma.Cultura);
                        historicoAcao.DescricaoTipoAcaoDocumento = dr["DescricaoTipoAcaoDocumento"].ToString();

                        if (dr["TextoObservacaoAcao"] != null) historicoAcao.TextoObservacaoAcao = dr["TextoObservacaoAcao"].ToString();
                        if (dr["NomeLoginAnalistaExecutor"] != null) historicoAcao.NomeLoginAnalistaExecutor = dr["NomeLoginAnalistaExecutor"].ToString();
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

            return historicoAcao;
        }

        /// <summary>
        /// Metodo que retorna a lista dos historico.
        /// </summary>
        /// <returns>[IList<HistoricoAcao>]</returns>
        public IList<HistoricoAcao> Listar()
        {
            // Returns every history row in the table, for all institutions and documents. It has
            // no parameters and no description join. With no rows, it returns an empty list, never
            // null.
            IList<HistoricoAcao> Listar = new List<HistoricoAcao>();

            try
            {
                var consulta = new StringBuilder();

                #region SQL SELECT

                consulta.Append(" SELECT ");
                consulta.Append(" COD_TIPO_ACAO_DOCM CodigoTipoAcaoDocumento, ");
                consulta.Append(" DATA_ACAO_DOCM DataAcaoDocumento, ");
                consulta.Append(" COD_INST CodigoInstituicao, ");
                consulta.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                consulta.Append(" NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio, ");
                consulta.Append(" TXT_OBS_ACAO TextoObservacaoAcao, ");
                consulta.Append(" NOME_LOGN_ANLS_EXCT NomeLoginAnalistaExecutor ");
                consulta.Append(" FROM TFREHIST_ACAO ");
                // Newest action first. Callers that take element 0 get the most recent action
                // date.
                consulta.Append(" ORDER BY DATA_ACAO_DOCM DESC");

                #endregion

                Database.CreateSqlStringCommand(consulta.ToString());
                using (IDataReader dr = Database.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        var historicoAcao = new HistoricoAcao();
                        historicoAcao.CodigoTipoAcaoDocumento = int.Parse(dr["CodigoTipoAcaoDocumento"].ToString());
                        historicoAcao.DataAcaoDocumento = DateTime.Parse(dr["DataAcaoDocumento"].ToString(), Idioma.Cultura);

                        if (dr["TextoObservacaoAcao"] != null) historicoAcao.TextoObservacaoAcao = dr["TextoObservacaoAcao"].ToString();
                        if (dr["NomeLoginAnalistaExecutor"] != null) historicoAcao.NomeLoginAnalistaExecutor = dr["NomeLoginAnalistaExecutor"].ToString();

                        Listar.Add(historicoAcao);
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

            return Listar;
        }

        /// <summary>
        /// Returns all actions of one document with their type descriptions, newest first. The
        /// registro number is not filtered, so rows of every registro for that institution and
        /// document are included.
        /// </summary>
        public List<HistoricoAcao> Listar(int codigoInstituicao, long numeroSequencialDocumento)
        {
            List<HistoricoAcao> historicoAcao = new List<HistoricoAcao>();

            try
            {
                var consulta = new StringBuilder();
                #region SQL Select
                consulta.Append(" SELECT ");
                consulta.Append(" HistoricoAcao.COD_TIPO_ACAO_DOCM CodigoTipoAcaoDocumento, ");
                consulta.Append(" DetalheDominio.DESC_OPC_DOMI DescricaoTipoAcaoDocumento, ");
                consulta.Append(" HistoricoAcao.DATA_ACAO_DOCM DataAcaoDocumento, ");
                consulta.Append(" HistoricoAcao.COD_INST CodigoInstituicao, ");
                consulta.Append(" HistoricoAcao.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                consulta.Append(" HistoricoAcao.NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio, ");
                consulta.Append(" HistoricoAcao.TXT_OBS_ACAO TextoObservacaoAcao, ");
                consulta.Append(" HistoricoAcao.NOME_LOGN_ANLS_EXCT NomeLoginAnalistaExecutor ");
                consulta.Append(" FROM TFREHIST_ACAO HistoricoAcao");
                consulta.Append(" INNER JOIN TFREDET_DOMI DetalheDominio ON (");
                // The inner join drops any action whose type has no description in the configured
                // language, so the list can be shorter than the raw history.
                consulta.Append(" HistoricoAcao.COD_TIPO_ACAO_DOCM = DetalheDominio.COD_OPC_DOMI AND DetalheDominio.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma))");
                consulta.Append(" WHERE ");
                consulta.Append(" HistoricoAcao.COD_INST = @CodigoInstituicao ");
                consulta.Append(" AND HistoricoAcao.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                consulta.Append(" AND DetalheDominio.COD_TAB_DOMI = @TabelaDominio ");
                consulta.Append(" ORDER BY HistoricoAcao.DATA_ACAO_DOCM DESC");
                #endregion

                Database.CreateSqlStringCommand(consulta.ToString());
                Database.AddInParameter("@CodigoInstituicao", codigoInstituicao);
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@TabelaDominio", TipoDominio.TipoAcaoDocumento);
                Database.AddInParameter("@CodigoIdioma", Idioma.IdiomaConfigurado);

                using (IDataReader dr = Database.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        var historico = new HistoricoAcao();
                        historico.CodigoTipoAcaoDocumento = int.Parse(dr["CodigoTipoAcaoDocumento"].ToString());
                        historico.DescricaoTipoAcaoDocumento = dr["DescricaoTipoAcaoDocumento"].ToString();
                        historico.DataAcaoDocumento = DateTime.Parse(dr["DataAcaoDocumento"].ToString(), Idioma.Cultura);

                        if (dr["TextoObservacaoAcao"] != null) historico.TextoObservacaoAcao = dr["TextoObservacaoAcao"].ToString();
                        if (dr["NomeLoginAnalistaExecutor"] != null) historico.NomeLoginAnalistaExecutor = dr["NomeLoginAnalistaExecutor"].ToString();

                        historicoAcao.Add(historico);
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

            return historicoAcao;
        }

        /// <summary>
        /// Like Listar for one document, but keeps only rows whose action type code is 5, 7 or 9.
        /// These codes are fixed in the SQL text, not passed as parameters.
        /// </summary>
        public List<HistoricoAcao> ListarHistoricoAnalista(int codigoInstituicao, long numeroSequencialDocumento)
        {
            List<HistoricoAcao> historico = new List<HistoricoAcao>();

            try
            {
                var consulta = new StringBuilder();
                #region SQL Select

                consulta.Append(" SELECT ");
                consulta.Append(" HistoricoAcao.COD_TIPO_ACAO_DOCM CodigoTipoAcaoDocumento, ");
                consulta.Append(" DetalheDominio.DESC_OPC_DOMI DescricaoTipoAcaoDocumento, ");
                consulta.Append(" HistoricoAcao.DATA_ACAO_DOCM DataAcaoDocumento, ");
                consulta.Append(" HistoricoAcao.COD_INST CodigoInstituicao, ");
                consulta.Append(" HistoricoAcao.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                consulta.Append(" HistoricoAcao.NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio, ");
                consulta.Append(" HistoricoAcao.TXT_OBS_ACAO TextoObservacaoAcao, ");
                consulta.Append(" HistoricoAcao.NOME_LOGN_ANLS_EXCT NomeLoginAnalistaExecutor ");
                consulta.Append(" FROM TFREHIST_ACAO HistoricoAcao");
                consulta.Append(" INNER JOIN TFREDET_DOMI DetalheDominio ON (");
                consulta.Append(" HistoricoAcao.COD_TIPO_ACAO_DOCM = DetalheDominio.COD_OPC_DOMI AND DetalheDominio.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma))");
                consulta.Append(" WHERE ");
                consulta.Append(" HistoricoAcao.COD_INST = @CodigoInstituicao AND");
                // The parentheses group the three OR alternatives, so the institution, document
                // and domain-table conditions apply to all of them. Without the parentheses, AND
                // would bind more tightly and the filter would change.
                consulta.Append(" (HistoricoAcao.COD_TIPO_ACAO_DOCM = 5 OR ");
                consulta.Append(" HistoricoAcao.COD_TIPO_ACAO_DOCM = 7 OR ");
                consulta.Append(" HistoricoAcao.COD_TIPO_ACAO_DOCM = 9) ");
                consulta.Append(" AND HistoricoAcao.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                consulta.Append(" AND DetalheDominio.COD_TAB_DOMI = @TabelaDominio ");
                consulta.Append(" ORDER BY HistoricoAcao.DATA_ACAO_DOCM DESC");
                #endregion

                Database.CreateSqlStringCommand(consulta.ToString());
                Database.AddInParameter("@CodigoInstituicao", codigoInstituicao);
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@TabelaDominio", TipoDominio.TipoAcaoDocumento);
                Database.AddInParameter("@CodigoIdioma", Idioma.IdiomaConfigurado);

                using (IDataReader dr = Database.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        var historicoAcao = new HistoricoAcao();
                        historicoAcao.CodigoTipoAcaoDocumento = int.Parse(dr["CodigoTipoAcaoDocumento"].ToString());
                        historicoAcao.DescricaoTipoAcaoDocumento = dr["DescricaoTipoAcaoDocumento"].ToString();
                        historicoAcao.DataAcaoDocumento = DateTime.Parse(dr["DataAcaoDocumento"].ToString(), Idioma.Cultura);

                        if (dr["TextoObservacaoAcao"] != null) historicoAcao.TextoObservacaoAcao = dr["TextoObservacaoAcao"].ToString();
                        if (dr["NomeLoginAnalistaExecutor"] != null) historicoAcao.NomeLoginAnalistaExecutor = dr["NomeLoginAnalistaExecutor"].ToString();

                        historico.Add(historicoAcao);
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
            return historico;
        }

        /// <summary>
        /// Returns the document's actions with descriptions, newest first, excluding rows whose
        /// action type code is 2. An empty list means no other action type was recorded for that
        /// institution and document.
        /// </summary>
        public List<HistoricoAcao> VerificaVisualizacao(int codigoInstituicao, long numeroSequencialDocumento)
        {
            List<HistoricoAcao> historico = new List<HistoricoAcao>();

            try
            {
                var consulta = new StringBuilder();

                #region SQL Select

                consulta.Append(" SELECT ");
                consulta.Append(" HistoricoAcao.COD_TIPO_ACAO_DOCM CodigoTipoAcaoDocumento, ");
                consulta.Append(" DetalheDominio.DESC_OPC_DOMI DescricaoTipoAcaoDocumento, ");
                consulta.Append(" HistoricoAcao.DATA_ACAO_DOCM DataAcaoDocumento, ");
                consulta.Append(" HistoricoAcao.COD_INST CodigoInstituicao, ");
                consulta.Append(" HistoricoAcao.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                consulta.Append(" HistoricoAcao.NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio, ");
                consulta.Append(" HistoricoAcao.TXT_OBS_ACAO TextoObservacaoAcao, ");
                consulta.Append(" HistoricoAcao.NOME_LOGN_ANLS_EXCT NomeLoginAnalistaExecutor ");
                consulta.Append(" FROM TFREHIST_ACAO HistoricoAcao");
                consulta.Append(" INNER JOIN TFREDET_DOMI DetalheDominio ON (");
                consulta.Append(" HistoricoAcao.COD_TIPO_ACAO_DOCM = DetalheDominio.COD_OPC_DOMI AND DetalheDominio.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma))");
                consulta.Append(" WHERE ");
                consulta.Append(" HistoricoAcao.COD_INST = @CodigoInstituicao AND");
                // The code 2 is fixed in the SQL text. Every other type code passes, subject to
                // the description join.
                consulta.Append(" HistoricoAcao.COD_TIPO_ACAO_DOCM <> 2 ");
                consulta.Append(" AND HistoricoAcao.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                consulta.Append(" AND DetalheDominio.COD_TAB_DOMI = @TabelaDominio ");
                consulta.Append(" ORDER BY HistoricoAcao.DATA_ACAO_DOCM DESC");
                #endregion

                Database.CreateSqlStringCommand(consulta.ToString());
                Database.AddInParameter("@CodigoInstituicao", codigoInstituicao);
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@TabelaDominio", TipoDominio.TipoAcaoDocumento);
                Database.AddInParameter("@CodigoIdioma", Idioma.IdiomaConfigurado);

                using (IDataReader dr = Database.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        var historicoAcao = new HistoricoAcao();
                        historicoAcao.CodigoTipoAcaoDocumento = int.Parse(dr["CodigoTipoAcaoDocumento"].ToString());
                        historicoAcao.DescricaoTipoAcaoDocumento = dr["DescricaoTipoAcaoDocumento"].ToString();
                        historicoAcao.DataAcaoDocumento = DateTime.Parse(dr["DataAcaoDocumento"].ToString(), Idioma.Cultura);

                        if (dr["TextoObservacaoAcao"] != null) historicoAcao.TextoObservacaoAcao = dr["TextoObservacaoAcao"].ToString();
                        if (dr["NomeLoginAnalistaExecutor"] != null) historicoAcao.NomeLoginAnalistaExecutor = dr["NomeLoginAnalistaExecutor"].ToString();

                        historico.Add(historicoAcao);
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
            return historico;
        }

        /// <summary>
        /// Finds the most recent action of the given type, for the given institution and registro,
        /// among other documents that share the given reference date. The document passed in is
        /// excluded. Returns null when there is none.
        /// </summary>
        public HistoricoAcao SelecionaUltimoDocumentoInativado(int codigoInstituicao, int numeroSequencialRegistroNorrovio, DateTime dataRefencia, int codigoTipoAcao, long numeroSequencialDocumento)
        {
            HistoricoAcao historicoAcao = null;
            List<HistoricoAcao> historico = new List<HistoricoAcao>();

            try
            {
                var consulta = new StringBuilder();

                #region SQL Select

                consulta.Append(" SELECT ");
                consulta.Append(" Historico.COD_TIPO_ACAO_DOCM CodigoTipoAcaoDocumento, ");
                consulta.Append(" Historico.DATA_ACAO_DOCM DataAcaoDocumento, ");
                consulta.Append(" Historico.COD_INST CodigoInstituicao, ");
                consulta.Append(" Historico.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                consulta.Append(" Historico.NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio, ");
                consulta.Append(" Historico.TXT_OBS_ACAO TextoObservacaoAcao, ");
                consulta.Append(" Historico.NOME_LOGN_ANLS_EXCT NomeLoginAnalistaExecutor ");
                consulta.Append(" FROM TFREHIST_ACAO Historico ");
                // Joins the document table only by document sequence number, to filter on
                // DATA_REF_DOCM. No document columns are selected.
                consulta.Append(" INNER JOIN TFREDOCM Documento ON Documento.NUM_SEQ_DOCM = Historico.NUM_SEQ_DOCM ");
                consulta.Append(" WHERE Historico.COD_TIPO_ACAO_DOCM = @CodigoTipoAcao ");
                consulta.Append(" AND Historico.COD_INST = @CodigoInstituicao ");
                consulta.Append(" AND Historico.NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio ");
                // Excludes the caller's own document. For example, with numeroSequencialDocumento
                // 10, only rows of other document numbers are considered.
                consulta.Append(" AND Historico.NUM_SEQ_DOCM <> @NumeroSequencialDocumento ");
                // Requires the document's reference date to equal dataRefencia exactly, including
                // any time part the value carries.
                consulta.Append(" AND Documento.DATA_REF_DOCM = @DataReferencia ");
                consulta.Append(" ORDER BY Historico.DATA_ACAO_DOCM DESC ");

                #endregion

                Database.CreateSqlStringCommand(consulta.ToString());
                Database.AddInParameter("@CodigoTipoAcao", codigoTipoAcao);
                Database.AddInParameter("@CodigoInstituicao", codigoInstituicao);
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", numeroSequencialRegistroNorrovio);
                Database.AddInParameter("@DataReferencia", dataRefencia);
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader dr = Database.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        var item = new HistoricoAcao();

                        // These assignments write through item.Documento and
                        // item.Documento.CompanhiaAberta, so both must already be non-null on a
                        // new HistoricoAcao, or a NullReferenceException is thrown. The document
                        // number is converted to long and the registro to int.
                        if (dr["NumeroSequencialDocumento"] != null)item.Documento.NumeroSequencialDocumento = System.Convert.ToInt64(dr["NumeroSequencialDocumento"].ToString());
                        if (dr["NumeroSequencialRegistroNorrovio"] != null)item.Documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio = System.Convert.ToInt32(dr["NumeroSequencialRegistroNorrovio"].ToString());

                        item.CodigoTipoAcaoDocumento = int.Parse(dr["CodigoTipoAcaoDocumento"].ToString());
                        item.DataAcaoDocumento = DateTime.Parse(dr["DataAcaoDocumento"].ToString(), Idioma.Cultura);

                        if (dr["TextoObservacaoAcao"] != null) item.TextoObservacaoAcao = dr["TextoObservacaoAcao"].ToString();
                        if (dr["NomeLoginAnalistaExecutor"] != null) item.NomeLoginAnalistaExecutor = dr["NomeLoginAnalistaExecutor"].ToString();

                        historico.Add(item);
                    }
                }

                // Every matching row is loaded, then only the first is kept. Because of the DESC
                // ordering, that is the latest action date. With no rows, historicoAcao stays
                // null.
                if (historico != null && historico.Count > 0)
                {
                    historicoAcao = new HistoricoAcao();
                    historicoAcao = historico[0];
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

            return historicoAcao;
        }

        /// <summary>
        /// Runs the close step only on the first explicit disposal, when disposing is true and the
        /// flag is false. The finalizer path does not touch the connection.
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
                // The finally block makes base.Dispose run even when FecharConexao throws, so the
                // base class always gets its disposal call.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Closes _conexao when it is set and not already closed. A second call finds the state
        /// Closed and does nothing. A null connection is skipped without error.
        /// </summary>
        private void FecharConexao()
        {
            if (_conexao != null)
            {
                // A connection in any state other than Closed, including Open, Broken or
                // Connecting, is sent to Close.
                if (_conexao.State != ConnectionState.Closed)
                {
                    _conexao.Close();
                }
            }
        }
    }
}
