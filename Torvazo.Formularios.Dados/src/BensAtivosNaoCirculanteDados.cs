/*
 * Maps rows of TFREBEM_ATIV_NAO_CIRL to BensAtivosNaoCirculante objects, covering insert, update,
 * delete, reading one row, listing the rows of one document and counting them. Every public data
 * method builds its SQL in a StringBuilder, creates a command on the inherited Database object,
 * adds named parameters and executes it. A finally block then calls FecharConexao, whether the
 * statement succeeded or threw. Rows belong to a document through NUM_SEQ_DOCM and are identified
 * by NUM_IDT_BEM_ATIV_NAO_CIRL. Only Listar joins the lookup tables that supply country, state and
 * city names.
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
    /// Data access class for the non-current asset items attached to a document; an instance can
    /// only be built by a caller that passes the expected signature string.
    /// </summary>
    public class BensAtivosNaoCirculanteDados : DadosBase
    {
        /// <summary>
        /// Signature that the constructor compares against the string passed by the caller; any
        /// other value makes construction fail.
        /// </summary>
        private const string ASSINATURA = "E14A965F-5E09-4675-A8CC-0CB0C49747FB";

        /// <summary>
        /// Connection that FecharConexao closes; when it is null, closing does nothing.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Guard read by Dispose so that the connection-closing step is skipped once the object is
        /// marked as disposed.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// The base constructor runs with the given signature before the check below, so a wrong
        /// signature still reaches DadosBase before the exception is thrown.
        /// </summary>
        public BensAtivosNaoCirculanteDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // Comparison is ordinal and case-sensitive, so the same value in lowercase is rejected
            // too.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        /// <summary>
        /// Inserts the item under its document and returns the key assigned by the database. The
        /// caller must fill Documento, PaisBemAtivo, EstadoBemAtivo and MunicipioBemAtivo, because
        /// each is dereferenced while the parameters are added.
        /// </summary>
        public long Salvar(BensAtivosNaoCirculante bem)
        {
            // The key is parsed as int and widened to long on return. For example, a scalar of 57
            // becomes identificador 57 and is returned as 57L.
            int identificador = 0;

            if (bem == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sql = new StringBuilder();
                // The key column NUM_IDT_BEM_ATIV_NAO_CIRL is left out of the column list; its
                // value is read back after the insert.
                sql.AppendLine(" INSERT INTO TFREBEM_ATIV_NAO_CIRL");
                sql.AppendLine(" (           NUM_SEQ_DOCM");
                sql.AppendLine(" ,           DESC_BEM_ATIV");
                sql.AppendLine(" ,           IND_UTIL_TAB_OUTR_PAIS");
                sql.AppendLine(" ,           COD_PAIS");
                sql.AppendLine(" ,           IND_UTIL_TAB_OUTR_UF");
                sql.AppendLine(" ,           COD_UF");
                sql.AppendLine(" ,           IND_UTIL_TAB_OUTR_CID");
                sql.AppendLine(" ,           COD_CID");
                sql.AppendLine(" ,           COD_TIPO_PRDD)");
                sql.AppendLine(" VALUES(     @NumeroSequencialDocumento");
                sql.AppendLine(" ,           @DescricaoBemAtivo");
                sql.AppendLine(" ,           @IndicadorPaisAuxiliar");
                sql.AppendLine(" ,           @CodigoPais");
                sql.AppendLine(" ,           @IndicadorEstadoAuxiliar");
                sql.AppendLine(" ,           @CodigoEstado");
                sql.AppendLine(" ,           @IndicadorCidadeAuxiliar");
                sql.AppendLine(" ,           @CodigoCidade");
                sql.AppendLine(" ,           @CodigoTipoPropriedade)");

                // The command must be created first because the AddInParameter calls that follow
                // attach their values to the command just created; each placeholder in the SQL
                // needs a parameter with the same name.
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", bem.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@DescricaoBemAtivo", bem.DescricaoBemAtivo);
                Database.AddInParameter("@IndicadorPaisAuxiliar", bem.PaisBemAtivo.IndicadorUtilizacaoTabelaAuxiliar);
                Database.AddInParameter("@CodigoPais", bem.PaisBemAtivo.CodigoPais);
                Database.AddInParameter("@IndicadorEstadoAuxiliar", bem.EstadoBemAtivo.IndicadorUtilizacaoTabelaAuxiliar);
                Database.AddInParameter("@CodigoEstado", bem.EstadoBemAtivo.CodigoEstado);
                Database.AddInParameter("@IndicadorCidadeAuxiliar", bem.MunicipioBemAtivo.IndicadorUtilizacaoTabelaAuxiliar);
                Database.AddInParameter("@CodigoCidade", bem.MunicipioBemAtivo.CodigoMunicipio);
                Database.AddInParameter("@CodigoTipoPropriedade", bem.CodigoTipoPropriedade);
                Database.ExecuteNonQuery();

                // @@IDENTITY in SQL Server returns the last identity value generated in the
                // current session, so this query must run after the insert and in the same session
                // to return this row's key.
                Database.CreateSqlStringCommand("Select @@Identity");
                identificador = int.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
                // Rethrows the original exception unchanged; the finally block below still runs
                // first.
                throw;
            }
            finally
            {
                // Runs on success and on failure, so the connection is released even when the
                // insert or the identity read throws.
                FecharConexao();
            }

            return identificador;
        }

        /// <summary>
        /// Overwrites every column except the document number, locating the row only by
        /// NumeroIdentificacaoBem. When no row has that key, nothing is changed and no error is
        /// raised, because the affected-row count is not checked.
        /// </summary>
        public void Atualizar(BensAtivosNaoCirculante bem)
        {
            if (bem == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.AppendLine(" UPDATE TFREBEM_ATIV_NAO_CIRL");
                sql.AppendLine(" SET    DESC_BEM_ATIV               = @DescricaoBemAtivo");
                sql.AppendLine(" ,      IND_UTIL_TAB_OUTR_PAIS      = @IndicadorPaisAuxiliar");
                sql.AppendLine(" ,      COD_PAIS                    = @CodigoPais");
                sql.AppendLine(" ,      IND_UTIL_TAB_OUTR_UF        = @IndicadorEstadoAuxiliar");
                sql.AppendLine(" ,      COD_UF                      = @CodigoEstado");
                sql.AppendLine(" ,      IND_UTIL_TAB_OUTR_CID       = @IndicadorCidadeAuxiliar");
                sql.AppendLine(" ,      COD_CID                     = @CodigoCidade");
                // The placeholder is named @CodigoTipoSociedade, but it carries
                // CodigoTipoPropriedade. The name given to AddInParameter below must match this
                // name exactly.
                sql.AppendLine(" ,      COD_TIPO_PRDD               = @CodigoTipoSociedade");
                sql.AppendLine(" WHERE  NUM_IDT_BEM_ATIV_NAO_CIRL   = @NumeroIdentificacaoBem");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@DescricaoBemAtivo", bem.DescricaoBemAtivo);
                Database.AddInParameter("@IndicadorPaisAuxiliar", bem.PaisBemAtivo.IndicadorUtilizacaoTabelaAuxiliar);
                Database.AddInParameter("@CodigoPais", bem.PaisBemAtivo.CodigoPais);
                Database.AddInParameter("@IndicadorEstadoAuxiliar", bem.EstadoBemAtivo.IndicadorUtilizacaoTabelaAuxiliar);
                Database.AddInParameter("@CodigoEstado", bem.EstadoBemAtivo.CodigoEstado);
                Database.AddInParameter("@IndicadorCidadeAuxiliar", bem.MunicipioBemAtivo.IndicadorUtilizacaoTabelaAuxiliar);
                Database.AddInParameter("@CodigoCidade", bem.MunicipioBemAtivo.CodigoMunicipio);
                Database.AddInParameter("@CodigoTipoSociedade", bem.CodigoTipoPropriedade);
                // The key goes only into the WHERE clause, so the update cannot change which row
                // the item points to.
                Database.AddInParameter("@NumeroIdentificacaoBem", bem.NumeroIdentificacaoBem);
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
        /// Deletes a single item only when both its key and its document number match. An item
        /// whose Documento points to another document deletes zero rows, and no error is raised.
        /// </summary>
        public void Excluir(BensAtivosNaoCirculante bem)
        {
            if (bem == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.AppendLine(" DELETE TFREBEM_ATIV_NAO_CIRL");
                sql.AppendLine(" WHERE  NUM_IDT_BEM_ATIV_NAO_CIRL = @NumeroIdentificacaoBem");
                sql.AppendLine(" AND    NUM_SEQ_DOCM              = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroIdentificacaoBem", bem.NumeroIdentificacaoBem);
                // Documento must not be null, because its sequence number is part of the filter.
                Database.AddInParameter("@NumeroSequencialDocumento", bem.Documento.NumeroSequencialDocumento);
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
        /// Deletes every item of the given document in one statement. A document with no items is
        /// not an error; zero rows are affected.
        /// </summary>
        public void Excluir(long numeroSequencialDocto)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.AppendLine(" DELETE TFREBEM_ATIV_NAO_CIRL");
                sql.AppendLine("  WHERE NUM_SEQ_DOCM  = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocto);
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
        /// Returns null when no row has this identifier. The query does not read
        /// any of the name columns, so those fields keep the defaults set
        /// by the constructor.
        /// </summary>
        public BensAtivosNaoCirculante Selecionar(long numeroIdentificacaoBem)
        {
            // Stays null unless the reader returns a row, which gives the documented null result
            // for an unknown key.
            BensAtivosNaoCirculante bem = null;

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.AppendLine(" SELECT BEM.NUM_SEQ_DOCM               AS NumeroSequencialDocumento");
                sql.AppendLine(" ,      BEM.NUM_IDT_BEM_ATIV_NAO_CIRL  AS NumeroIdentificacaoBem");
                sql.AppendLine(" ,      BEM.DESC_BEM_ATIV              AS DescricaoBemAtivo");
                sql.AppendLine(" ,      BEM.IND_UTIL_TAB_OUTR_PAIS     AS IndicadorPaisAuxiliar");
                sql.AppendLine(" ,      BEM.COD_PAIS                   AS CodigoPais");
                sql.AppendLine(" ,      BEM.IND_UTIL_TAB_OUTR_UF       AS IndicadorEstadoAuxiliar");
                sql.AppendLine(" ,      BEM.COD_UF                     AS CodigoEstado");
                sql.AppendLine(" ,      BEM.IND_UTIL_TAB_OUTR_CID      AS IndicadorCidadeAuxiliar");
                sql.AppendLine(" ,      BEM.COD_CID                    AS CodigoCidade");
                sql.AppendLine(" ,      BEM.COD_TIPO_PRDD              AS CodigoTipoPropriedade");
                sql.AppendLine(" FROM   TFREBEM_ATIV_NAO_CIRL      AS BEM");
                // The filter has no document condition, so the key alone selects the row.
                sql.AppendLine(" WHERE  NUM_IDT_BEM_ATIV_NAO_CIRL = @IdentificacaoBem");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@IdentificacaoBem", numeroIdentificacaoBem);

                // The using block disposes the reader before the finally block closes the
                // connection.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Only the first row is read; any further rows are ignored.
                    if (reader.Read())
                    {
                        // The nested Documento, PaisBemAtivo, EstadoBemAtivo and MunicipioBemAtivo
                        // objects are assigned into directly, so the parameterless constructor
                        // must create them.
                        bem = new BensAtivosNaoCirculante();
                        // Values are converted through their text form. A stored 1234 becomes
                        // "1234" and then 1234L, and a non-numeric value would make long.Parse
                        // throw.
                        bem.Documento.NumeroSequencialDocumento = long.Parse(reader["NumeroSequencialDocumento"].ToString());
                        bem.NumeroIdentificacaoBem = long.Parse(reader["NumeroIdentificacaoBem"].ToString());

                        if (reader["DescricaoBemAtivo"] != null)
                        {
                            bem.DescricaoBemAtivo = reader["DescricaoBemAtivo"].ToString();
                        }
                        if (reader["IndicadorPaisAuxiliar"] != null)
                        {
                            // bool.Parse accepts only the texts True and False, regardless of
                            // case. A bit column read as a Boolean gives exactly those texts.
                            bem.PaisBemAtivo.IndicadorUtilizacaoTabelaAuxiliar = bool.Parse(reader["IndicadorPaisAuxiliar"].ToString());
                        }
                        if (reader["CodigoPais"] != null)
                        {
                            bem.PaisBemAtivo.CodigoPais = int.Parse(reader["CodigoPais"].ToString());
                        }
                        if (reader["IndicadorEstadoAuxiliar"] != null)
                        {
                            bem.EstadoBemAtivo.IndicadorUtilizacaoTabelaAuxiliar = bool.Parse(reader["IndicadorEstadoAuxiliar"].ToString());
                        }
                        if (reader["CodigoEstado"] != null)
                        {
                            bem.EstadoBemAtivo.CodigoEstado = int.Parse(reader["CodigoEstado"].ToString());
                        }
                        if (reader["IndicadorCidadeAuxiliar"] != null)
                        {
                            bem.MunicipioBemAtivo.IndicadorUtilizacaoTabelaAuxiliar = bool.Parse(reader["IndicadorCidadeAuxiliar"].ToString());
                        }
                        if (reader["CodigoCidade"] != null)
                        {
                            bem.MunicipioBemAtivo.CodigoMunicipio = int.Parse(reader["CodigoCidade"].ToString());
                        }
                        if (reader["CodigoTipoPropriedade"] != null)
                        {
                            bem.CodigoTipoPropriedade = int.Parse(reader["CodigoTipoPropriedade"].ToString());
                        }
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

            return bem;
        }

        /// <summary>
        /// Returns every item of the given document with its location names resolved for the
        /// configured language. The result is an empty list, not null, when the document has no
        /// items.
        /// </summary>
        public IList<BensAtivosNaoCirculante> Listar(long numeroSequencialDocumento)
        {
            // Assigned inside the using block before the loop, so an empty result still returns a
            // list instance.
            IList<BensAtivosNaoCirculante> lista = null;
            BensAtivosNaoCirculante bem = null;

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.AppendLine(" SELECT BEM.NUM_SEQ_DOCM               AS NumeroSequencialDocumento");
                sql.AppendLine(" ,      BEM.NUM_IDT_BEM_ATIV_NAO_CIRL  AS NumeroIdentificacaoBem");
                sql.AppendLine(" ,      BEM.DESC_BEM_ATIV              AS DescricaoBemAtivo");
                sql.AppendLine(" ,      BEM.IND_UTIL_TAB_OUTR_PAIS     AS IndicadorPaisAuxiliar");
                sql.AppendLine(" ,      BEM.COD_PAIS                   AS CodigoPais");
                sql.AppendLine(" ,      BEM.IND_UTIL_TAB_OUTR_UF       AS IndicadorEstadoAuxiliar");
                sql.AppendLine(" ,      BEM.COD_UF                     AS CodigoEstado");
                sql.AppendLine(" ,      BEM.IND_UTIL_TAB_OUTR_CID      AS IndicadorCidadeAuxiliar");
                sql.AppendLine(" ,      BEM.COD_CID                    AS CodigoCidade");
                sql.AppendLine(" ,      BEM.COD_TIPO_PRDD              AS CodigoTipoPropriedade");
                // Each name is chosen row by row from the indicator. For example, with
                // IND_UTIL_TAB_OUTR_PAIS = 1 and COD_PAIS = 5, NomePais comes from the
                // AFREOUTR_PAIS row whose COD_OUTR_PAIS is 5. Otherwise it comes from the
                // TFREDET_DOMI row with COD_OPC_DOMI 5 in the country domain.
                sql.AppendLine(" ,      CASE WHEN BEM.IND_UTIL_TAB_OUTR_PAIS = 1 THEN PAIS.NOME_OUTR_PAIS ELSE DETALHEPAIS.DESC_OPC_DOMI END AS NomePais");
                sql.AppendLine(" ,      CASE WHEN BEM.IND_UTIL_TAB_OUTR_UF   = 1 THEN UF.NOME_OUTR_UF     ELSE DETALHEUF.DESC_OPC_DOMI   END AS NomeEstado");
                // The state abbreviation follows the same rule as the state name: it comes from
                // AFREOUTR_UF when the indicator is 1 and from the domain detail table otherwise.
                sql.AppendLine(" ,      CASE WHEN BEM.IND_UTIL_TAB_OUTR_UF   = 1 THEN UF.SIGL_OUTR_UF     ELSE DETALHEUF.SIGL_OPC_DOMI   END AS SiglaEstado");
                sql.AppendLine(" ,      CASE WHEN BEM.IND_UTIL_TAB_OUTR_CID  = 1 THEN CID.NOME_OUTR_CID   ELSE DETALHECID.DESC_OPC_DOMI  END AS NomeCidade");
                sql.AppendLine(" FROM   TFREBEM_ATIV_NAO_CIRL          AS BEM");
                // All joins are LEFT joins, so an item whose code has no match in a lookup table
                // is still returned, with a NULL name.
                sql.AppendLine(" LEFT   JOIN AFREOUTR_PAIS             AS PAIS         ON BEM.COD_PAIS = PAIS.COD_OUTR_PAIS");
                sql.AppendLine(" LEFT   JOIN AFREOUTR_UF               AS UF           ON BEM.COD_UF   = UF.COD_OUTR_UF");
                sql.AppendLine(" LEFT   JOIN AFREOUTR_CID              AS CID          ON BEM.COD_CID  = CID.COD_OUTR_CID");
                // The inner subquery turns the configured language code into COD_IDIO. If no
                // language row matches, the join condition is never true and the name from this
                // table is NULL.
                sql.AppendLine(" LEFT   JOIN TFREDET_DOMI              AS DETALHEPAIS  ON BEM.COD_PAIS = DETALHEPAIS.COD_OPC_DOMI AND DETALHEPAIS.COD_TAB_DOMI = @DominioPais AND DETALHEPAIS.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma)");
                sql.AppendLine(" LEFT   JOIN TFREDET_DOMI              AS DETALHEUF    ON BEM.COD_UF   = DETALHEUF.COD_OPC_DOMI   AND DETALHEUF.COD_TAB_DOMI   = @DominioEstado AND DETALHEUF.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma)");
                sql.AppendLine(" LEFT   JOIN TFREDET_DOMI              AS DETALHECID   ON BEM.COD_CID  = DETALHECID.COD_OPC_DOMI  AND DETALHECID.COD_TAB_DOMI  = @DominioMunicipio AND DETALHECID.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma)");
                sql.AppendLine(" WHERE  BEM.NUM_SEQ_DOCM = @SequencialDocumento");

                Database.CreateSqlStringCommand(sql.ToString());
                // The three domain values tell TFREDET_DOMI which of its tables to read for
                // countries, states and cities. @CodigoIdioma is added once but is used in all
                // three joins.
                Database.AddInParameter("@DominioPais", TipoDominio.Pais);
                Database.AddInParameter("@DominioEstado", TipoDominio.Estado);
                Database.AddInParameter("@DominioMunicipio", TipoDominio.Municipio);
                Database.AddInParameter("@CodigoIdioma", Idioma.IdiomaConfigurado);
                Database.AddInParameter("@SequencialDocumento", numeroSequencialDocumento);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // A new object is created for each row, so the list never holds two references
                    // to the same instance.
                    lista = new List<BensAtivosNaoCirculante>();

                    while (reader.Read())
                    {
                        bem = new BensAtivosNaoCirculante();
                        bem.Documento.NumeroSequencialDocumento = long.Parse(reader["NumeroSequencialDocumento"].ToString());
                        bem.NumeroIdentificacaoBem = long.Parse(reader["NumeroIdentificacaoBem"].ToString());

                        if (reader["DescricaoBemAtivo"] != null)
                        {
                            bem.DescricaoBemAtivo = reader["DescricaoBemAtivo"].ToString();
                        }
                        if (reader["IndicadorPaisAuxiliar"] != null)
                        {
                            bem.PaisBemAtivo.IndicadorUtilizacaoTabelaAuxiliar = bool.Parse(reader["IndicadorPaisAuxiliar"].ToString());
                        }
                        if (reader["CodigoPais"] != null)
                        {
                            bem.PaisBemAtivo.CodigoPais = int.Parse(reader["CodigoPais"].ToString());
                        }
                        // Name columns come from the CASE expressions and exist only in this
                        // query; Selecionar does not read them.
                        if (reader["NomePais"] != null)
                        {
                            bem.PaisBemAtivo.NomePais = reader["NomePais"].ToString();
                        }
                        if (reader["IndicadorEstadoAuxiliar"] != null)
                        {
                            bem.EstadoBemAtivo.IndicadorUtilizacaoTabelaAuxiliar = bool.Parse(reader["IndicadorEstadoAuxiliar"].ToString());
                        }
                        if (reader["CodigoEstado"] != null)
                        {
                            bem.EstadoBemAtivo.CodigoEstado = int.Parse(reader["CodigoEstado"].ToString());
                        }
                        if (reader["NomeEstado"] != null)
                        {
                            bem.EstadoBemAtivo.NomeEstado = reader["NomeEstado"].ToString();
                        }
                        if (reader["SiglaEstado"] != null)
                        {
                            bem.EstadoBemAtivo.SiglaEstado = reader["SiglaEstado"].ToString();
                        }
                        if (reader["IndicadorCidadeAuxiliar"] != null)
                        {
                            bem.MunicipioBemAtivo.IndicadorUtilizacaoTabelaAuxiliar = bool.Parse(reader["IndicadorCidadeAuxiliar"].ToString());
                        }
                        if (reader["CodigoCidade"] != null)
                        {
                            bem.MunicipioBemAtivo.CodigoMunicipio = int.Parse(reader["CodigoCidade"].ToString());
                        }
                        if (reader["NomeCidade"] != null)
                        {
                            bem.MunicipioBemAtivo.NomeMunicipio = reader["NomeCidade"].ToString();
                        }
                        if (reader["CodigoTipoPropriedade"] != null)
                        {
                            bem.CodigoTipoPropriedade = int.Parse(reader["CodigoTipoPropriedade"].ToString());
                        }

                        // Items are added in the order the reader returns them; the query has no
                        // ORDER BY, so that order is not fixed.
                        lista.Add(bem);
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

            return lista;
        }

        /// <summary>
        /// Counts the items of one document; COUNT(*) gives 0 for a document with no items.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            long quantidade = -1L;

            try
            {
                StringBuilder sql = new StringBuilder();
                // Append adds no line breaks, so each fragment begins with a space to keep the
                // keywords apart once they are joined.
                sql.Append(" SELECT COUNT(*) ");
                sql.Append(" FROM TFREBEM_ATIV_NAO_CIRL ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                // The scalar is converted through its text form. For example, a count of 3 becomes
                // "3" and then 3L.
                quantidade = long.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return quantidade;
        }

        /// <summary>
        /// Closes the connection only on an explicit dispose that has not already run. When
        /// disposing is false, only the base implementation runs.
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
                // Placed in finally so the base class cleanup still runs if closing the connection
                // throws.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Shared cleanup called by every data method and by Dispose. It is a no-op when there is
        /// no connection object or when the connection is already closed.
        /// </summary>
        private void FecharConexao()
        {
            if (_conexao != null)
            {
                // Any state other than Closed, including Broken, leads to Close.
                if (_conexao.State != ConnectionState.Closed)
                {
                    _conexao.Close();
                }
            }
        }
    }
}
