/*
 * Reads the form layout tables and turns their rows into GrupoQuadroCampo and
 * TituloGrupoQuadroCampo entities. The tables are TFREGRUP_QDRO_CAMP for group rows,
 * TFRETITU_GRUP_QDRO_CAMP for title links, TFRETITU_LITE for texts, plus the language and version
 * tables. Every public method follows one path: build the SQL text in a StringBuilder, hand it to
 * Database.CreateSqlStringCommand, add named parameters, then walk a data reader and copy columns
 * into entity properties. Only ListaResource and Dispose reach FecharConexao. Construction is
 * gated by a signature string checked after the base constructor runs.
 */
using System.Collections.Generic;
using System.Data;

using System.Text;

using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Data access for the configured groups, panels and fields of a document type and version, and
    /// for their titles in the literal tables. Every method runs its command through the shared
    /// Database object from the base class, so each call replaces the command the previous call
    /// built.
    /// </summary>
    public class GrupoQuadroCampoDados : DadosBase
    {
        /// <summary>
        /// The constructor compares the incoming signature against this constant, and it is the
        /// only value that lets an instance be built.
        /// </summary>
        private const string ASSINATURA = "0F5E9763-4FAA-4430-A5FF-5B404B980068";
        /// <summary>
        /// Connection inspected by FecharConexao. While it is null, closing does nothing.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Starts false. Dispose closes the connection only while this flag reads false.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// The signature must match ASSINATURA exactly, as an ordinal, case-sensitive string
        /// comparison. Any other value, including null, throws before the object can be used.
        /// </summary>
        public GrupoQuadroCampoDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // The base constructor has already run with the same signature by the time this
            // comparison executes, so any check or setup there comes first.
            if (ASSINATURA != assinatura)
            {
                // A plain System.Exception is thrown, so callers cannot catch this case by a
                // narrower exception type.
                throw new System.Exception("Assinatura de assembly inválida!");
            }
        }

        /// <summary>
        /// Lists, for one document type, literal version, group version and language, each
        /// configured group with its short and full title. The result is ordered by type, control
        /// order, group code and sub-group code. For example, rows (type A, order 2) and (type A,
        /// order 1) come out as order 1 first, then order 2. Returns an empty list when nothing
        /// matches.
        /// </summary>
        public IList<TituloGrupoQuadroCampo> ListaResource(int codigoTipoDocumento, int numeroVersaoLiteral, int numeroVersaoGrupoQuadroCampo, string idioma)
        {
            // Stays null until the reader has opened. If CreateSqlStringCommand or ExecuteReader
            // fails, the exception leaves the method and no list is returned.
            IList<TituloGrupoQuadroCampo> retorno = null;
            // Declared outside the loop but replaced by a new instance on each row, so every list
            // entry is a distinct object.
            TituloGrupoQuadroCampo titulolito = null;

            // The try exists mainly for its finally block. The catch only rethrows, which keeps
            // the original stack trace.
            try
            {
                // Each appended fragment carries a leading or trailing space, so the pieces stay
                // separated when joined into one SQL string.
                var consulta = new StringBuilder();

                // The six columns are aliased to the names the mapping loop reads from the reader.
                // Renaming an alias requires changing the matching reader key below.
                consulta.Append("SELECT ");
                consulta.Append(" GRUPQUACAMP.COD_TIPO_GRUP_QDRO_CAMP TipoGrupoQuadroCampo, ");
                consulta.Append(" GRUPQUACAMP.NUM_ORDE_CTRL IdentificadorOrdemControle, ");
                consulta.Append(" GRUPQUACAMP.COD_GRUP_QDRO_CAMP CodigoGrupoQuadroCampo, ");
                consulta.Append(" GRUPQUACAMP.COD_GRUP_QDRO_CAMP_RELC CodigoSubGrupoQuadroCampo, ");
                consulta.Append(" TITLITE.NOME_TITU_LITE DescricaoLiteral, ");
                consulta.Append(" TITLITE.DESC_LITE DescricaoCompletaLiteral ");
                consulta.Append(" FROM ");
                // The group table is joined to its title links on four columns: group code,
                // document type, group version and type code. A group with no title link for that
                // key is dropped.
                consulta.Append(" TFREGRUP_QDRO_CAMP GRUPQUACAMP ");
                consulta.Append(" INNER JOIN TFRETITU_GRUP_QDRO_CAMP TITGQC ON ( ");
                consulta.Append(" GRUPQUACAMP.COD_GRUP_QDRO_CAMP = TITGQC.COD_GRUP_QDRO_CAMP AND ");
                consulta.Append(" GRUPQUACAMP.COD_TIPO_DOCM = TITGQC.COD_TIPO_DOCM AND ");
                consulta.Append(" GRUPQUACAMP.NUM_VERS_GRUP_QDRO_CAMP = TITGQC.NUM_VERS_GRUP_QDRO_CAMP AND ");
                consulta.Append(" GRUPQUACAMP.COD_TIPO_GRUP_QDRO_CAMP = TITGQC.COD_TIPO_GRUP_QDRO_CAMP) ");
                // The title link is joined to the text table on literal code, literal version and
                // language. A link with no text row also drops the group from the result.
                consulta.Append(" INNER JOIN TFRETITU_LITE TITLITE ON ( ");
                consulta.Append(" TITGQC.COD_LITE = TITLITE.COD_LITE AND ");
                consulta.Append(" TITGQC.NUM_VERS_LITE = TITLITE.NUM_VERS_LITE AND ");
                consulta.Append(" TITGQC.COD_IDIO = TITLITE.COD_IDIO) ");
                // The language table is joined only to reach COD_IDIO_SO, the code compared with
                // the @Idioma parameter.
                consulta.Append(" INNER JOIN TFREIDIO IDIO ON( ");
                consulta.Append(" TITLITE.COD_IDIO = IDIO.COD_IDIO) ");
                consulta.Append(" WHERE ");
                // The language code is compared in upper case on both sides, so "pt-br" and
                // "PT-BR" select the same titles.
                consulta.Append(" UPPER(IDIO.COD_IDIO_SO) = UPPER(@Idioma) ");
                consulta.Append(" AND");
                // The document type is filtered on the group table, so the joins bring titles only
                // for that type.
                consulta.Append(" GRUPQUACAMP.COD_TIPO_DOCM = @CodigoTipoDocumento");
                consulta.Append(" AND");
                // The literal version is filtered on the text table, while the group version below
                // is filtered on the group table, so the two versions move independently.
                consulta.Append(" TITLITE.NUM_VERS_LITE = @NumeroVersaoLiteral");
                consulta.Append(" AND");
                // Group version filter. Together with the other conditions, all must hold for a
                // row to be kept.
                consulta.Append(" GRUPQUACAMP.NUM_VERS_GRUP_QDRO_CAMP = @NumeroVersaoGrupoQuadroCampo");
                consulta.Append(" AND ");
                // A row is kept only if its related code points at an existing group code, or is
                // 0. This keeps top-level rows and drops rows whose parent is not in the table.
                // The sub-select is not limited to the same document type or version.
                consulta.Append(" (GRUPQUACAMP.COD_GRUP_QDRO_CAMP_RELC IN (SELECT COD_GRUP_QDRO_CAMP FROM TFREGRUP_QDRO_CAMP) OR ");
                // The OR is wrapped in parentheses so it binds only the two related-code tests and
                // not the other AND conditions.
                consulta.Append(" (GRUPQUACAMP.COD_GRUP_QDRO_CAMP_RELC = 0)) ");
                consulta.Append(" AND ");
                // Rows with no control order are left out, so every returned item has a control
                // order to sort and parse.
                consulta.Append(" GRUPQUACAMP.NUM_ORDE_CTRL IS NOT NULL ");
                // Sort keys in priority order. The type code comes first, so all rows of one type
                // come out contiguous before the next type starts.
                consulta.Append(" ORDER BY  ");
                consulta.Append("GRUPQUACAMP.COD_TIPO_GRUP_QDRO_CAMP, ");
                consulta.Append("GRUPQUACAMP.NUM_ORDE_CTRL, ");
                consulta.Append("GRUPQUACAMP.COD_GRUP_QDRO_CAMP, ");
                consulta.Append("GRUPQUACAMP.COD_GRUP_QDRO_CAMP_RELC");

                // Replaces any command the shared Database object held from an earlier call.
                Database.CreateSqlStringCommand(consulta.ToString());

                //add parameters
                if (codigoTipoDocumento != 0) { Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento); }
                // Each parameter is added only when its argument is non-zero. The document type on
                // the line above follows the same rule.
                if (numeroVersaoLiteral != 0) { Database.AddInParameter("@NumeroVersaoLiteral", numeroVersaoLiteral); }
                // Group version parameter, added only for a non-zero value.
                if (numeroVersaoGrupoQuadroCampo != 0) { Database.AddInParameter("@NumeroVersaoGrupoQuadroCampo", numeroVersaoGrupoQuadroCampo); }
                // The language parameter is added only when the string is neither null nor empty.
                if (!string.IsNullOrEmpty(idioma)) { Database.AddInParameter("@Idioma", idioma); }


                // The reader is disposed at the end of this using block, before the finally block
                // closes the connection.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Created only after the reader opens, so a query that matches nothing returns
                    // an empty list rather than null.
                    retorno = new List<TituloGrupoQuadroCampo>();
                    // One TituloGrupoQuadroCampo per row, in the order given by the ORDER BY
                    // clause.
                    while (reader.Read())
                    {
                        // The assignments below write into titulolito.GrupoQuadroCampo and
                        // titulolito.TituloLiteral without creating them, so they rely on the new
                        // instance already holding both objects.
                        titulolito = new TituloGrupoQuadroCampo();

                        // Each column is converted only when its text is non-empty, so a NULL
                        // column leaves the entity's default value in place instead of failing
                        // int.Parse.
                        if (!string.IsNullOrEmpty(reader["TipoGrupoQuadroCampo"].ToString()))
                        {
                            // The type code is kept as text, with no parse, so codes that are not
                            // numeric survive unchanged.
                            titulolito.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo = reader["TipoGrupoQuadroCampo"].ToString();
                        }
                        if (!string.IsNullOrEmpty(reader["IdentificadorOrdemControle"].ToString()))
                        {
                            // The number is parsed with Idioma.Cultura rather than the thread
                            // culture, so the result does not depend on the server's regional
                            // settings.
                            titulolito.GrupoQuadroCampo.NumeroOrdemControle = int.Parse(reader["IdentificadorOrdemControle"].ToString(), Idioma.Cultura);
                        }
                        // For example, the text "12" becomes 12. Non-numeric text throws
                        // FormatException, and a value beyond the int range throws
                        // OverflowException. In both cases the finally block still runs.
                        if (!string.IsNullOrEmpty(reader["CodigoGrupoQuadroCampo"].ToString()))
                        {
                            // Group code parsed with the same culture as the control order.
                            titulolito.GrupoQuadroCampo.CodigoGrupoQuadroCampo = int.Parse(reader["CodigoGrupoQuadroCampo"].ToString(), Idioma.Cultura);
                        }
                        // By the WHERE clause, this value is either 0 or a code present in the
                        // group table.
                        if (!string.IsNullOrEmpty(reader["CodigoSubGrupoQuadroCampo"].ToString()))
                        {
                            // Related group code, stored in CodigoSubGrupoQuadroCampo.
                            titulolito.GrupoQuadroCampo.CodigoSubGrupoQuadroCampo = int.Parse(reader["CodigoSubGrupoQuadroCampo"].ToString(), Idioma.Cultura);
                        }

                        // The titles are copied without a null check. A NULL column becomes an
                        // empty string through ToString.
                        titulolito.TituloLiteral.DescricaoLiteral = reader["DescricaoLiteral"].ToString();
                        // Full description, copied like the short one.
                        titulolito.TituloLiteral.DescricaoCompletaLiteral = reader["DescricaoCompletaLiteral"].ToString();

                        // Rows are appended in reader order, so the list keeps the SQL sort.
                        retorno.Add(titulolito);
                    }
                }
            }
            catch (System.Exception)
            {
                // Rethrow with the original stack. The finally block below still runs before the
                // exception leaves.
                throw;
            }
            finally
            {
                // This method closes the connection on every exit path. The other query methods
                // leave it to Dispose.
                FecharConexao();
            }
            // Reached only on success, after the finally block has run.
            return retorno;
        }

        /// <summary>
        /// Reads the single group identified by document type, group version, group code and type
        /// code. Returns null when no row matches. If several rows match, only the first one read
        /// is used.
        /// </summary>
        public GrupoQuadroCampo Selecionar(int codigoTipoDocumento, int numeroVersaoGrupoQuadroCampo, int codigoGrupoQuadroCampo, int codigoTipoGrupoQuadroCampo)
        {
            // Stays null unless a row is read, so callers must test the result for null.
            GrupoQuadroCampo retorno = null;

            // The catch only rethrows and there is no finally, so this method leaves the
            // connection as it finds it.
            try
            {
                var consulta = new StringBuilder();

                // Selects all eleven columns of one group row, each aliased to the entity property
                // name the mapping below reads.
                consulta.Append(" SELECT ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.COD_TIPO_DOCM CodigoTipoDocumento, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.COD_GRUP_QDRO_CAMP CodigoGrupoQuadroCampo, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.NUM_VERS_GRUP_QDRO_CAMP NumeroVersaoGrupoQuadroCampo, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.COD_TIPO_GRUP_QDRO_CAMP CodigoTipoGrupoQuadroCampo, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.COD_GRUP_QDRO_CAMP_RELC CodigoSubGrupoQuadroCampo, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.IND_ITEM_MENU IndicadorItemMenu, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.IND_TXT_LIVR IndicadorTextoLivre, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.NOME_CTRL_RELC NomeControleRelacionado, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.NUM_IDT_AJUD NumeroIdentificadorAjuda, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.COD_TAB_DOMI CodigoTabelaDominio, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.NUM_ORDE_CTRL NumeroOrdemControle ");
                consulta.Append(" FROM TFREGRUP_QDRO_CAMP ");
                // All four keys must match for a row to qualify.
                consulta.Append(" WHERE TFREGRUP_QDRO_CAMP.COD_TIPO_DOCM = @CodigoTipoDocumento ");
                consulta.Append(" AND TFREGRUP_QDRO_CAMP.NUM_VERS_GRUP_QDRO_CAMP = @NumeroVersaoGrupoQuadroCampo ");
                consulta.Append(" AND TFREGRUP_QDRO_CAMP.COD_GRUP_QDRO_CAMP = @CodigoGrupoQuadroCampo ");
                consulta.Append(" AND TFREGRUP_QDRO_CAMP.COD_TIPO_GRUP_QDRO_CAMP = @codigoTipoGrupoQuadroCampo ");

                // Replaces the shared command with this query.
                Database.CreateSqlStringCommand(consulta.ToString());

                // All four parameters are always added, so a 0 argument matches rows stored with
                // 0. In ListaResource, by contrast, a 0 argument skips the parameter.
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                Database.AddInParameter("@NumeroVersaoGrupoQuadroCampo", numeroVersaoGrupoQuadroCampo);
                Database.AddInParameter("@CodigoGrupoQuadroCampo", codigoGrupoQuadroCampo);
                Database.AddInParameter("@CodigoTipoGrupoQuadroCampo", codigoTipoGrupoQuadroCampo);

                // The reader is closed after at most one Read call.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // A single Read means only the first returned row is mapped. Any further rows
                    // are ignored, and their order is not fixed by the query.
                    if (reader.Read())
                    {
                        // Created only when a row exists, so the null return is kept for the
                        // no-match case.
                        retorno = new GrupoQuadroCampo();

                        // These four key columns are parsed with no DBNull check, so a NULL in any
                        // of them throws FormatException. They are parsed with the current thread
                        // culture.
                        retorno.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo = int.Parse(reader["NumeroVersaoGrupoQuadroCampo"].ToString());
                        retorno.CodigoGrupoQuadroCampo = int.Parse(reader["CodigoGrupoQuadroCampo"].ToString());
                        retorno.VersaoGrupoQuadroCampo.CodigoTipoDocumento = int.Parse(reader["CodigoTipoDocumento"].ToString());
                        // The type code is stored as a string on the entity, even though the
                        // method receives it as an int.
                        retorno.CodigoTipoGrupoQuadroCampo = reader["CodigoTipoGrupoQuadroCampo"].ToString();
                        // Optional columns are assigned only when they are not DBNull, so a
                        // missing value keeps the entity's default.
                        if (reader["CodigoSubGrupoQuadroCampo"] != System.DBNull.Value)
                            retorno.CodigoSubGrupoQuadroCampo = int.Parse(reader["CodigoSubGrupoQuadroCampo"].ToString());
                        // bool.Parse accepts only "True" or "False", in any case and with
                        // surrounding spaces. A provider value whose ToString gives "1" would
                        // throw FormatException.
                        if (reader["IndicadorItemMenu"] != System.DBNull.Value)
                            retorno.IndicadorItemMenu = bool.Parse(reader["IndicadorItemMenu"].ToString());
                        // Same conversion rule as the menu flag.
                        if (reader["IndicadorTextoLivre"] != System.DBNull.Value)
                            retorno.IndicadorTextoLivre = bool.Parse(reader["IndicadorTextoLivre"].ToString());
                        // Control name copied as text.
                        if (reader["NomeControleRelacionado"] != System.DBNull.Value)
                            retorno.NomeControleRelacionado = reader["NomeControleRelacionado"].ToString();
                        // Help identifier parsed with the thread culture.
                        if (reader["NumeroIdentificadorAjuda"] != System.DBNull.Value)
                            retorno.NumeroIdentificadorAjuda = int.Parse(reader["NumeroIdentificadorAjuda"].ToString());
                        // Domain table code kept as text.
                        if (reader["CodigoTabelaDominio"] != System.DBNull.Value)
                            retorno.CodigoTabelaDominio = reader["CodigoTabelaDominio"].ToString();
                        // Control order, parsed like the other numeric columns.
                        if (reader["NumeroOrdemControle"] != System.DBNull.Value)
                            retorno.NumeroOrdemControle = int.Parse(reader["NumeroOrdemControle"].ToString());
                    }
                }
            }
            catch
            {
                // Bare rethrow, with no logging or wrapping.
                throw;
            }
            // Either null or the single populated entity.
            return retorno;
        }

        /// <summary>
        /// Returns the short title of one group in the given language, taken from the first
        /// matching row. Returns string.Empty when there is no match.
        /// </summary>
        public string SelecionarNomeGrupoNaLiteral(int codigoTipoDocumento, int numeroVersaoGrupoQuadroCampo, int codigoGrupoQuadroCampo, string codigoTipoGrupoQuadroCampo, string codigoIdioma)
        {
            // Initial result. It is returned unchanged when the query yields no row.
            string retorno = string.Empty;

            try
            {
                var consulta = new StringBuilder();

                // Only the short title column is selected, which keeps the reader key below
                // simple.
                consulta.Append(" Select ");
                consulta.Append(" TFRETITU_LITE.NOME_TITU_LITE ");
                consulta.Append(" From TFRETITU_GRUP_QDRO_CAMP ");
                // The link is joined to the text table on language, literal version and literal
                // code, so a link with no text row yields nothing.
                consulta.Append(" Inner Join TFRETITU_LITE On TFRETITU_LITE.COD_IDIO = TFRETITU_GRUP_QDRO_CAMP.COD_IDIO ");
                consulta.Append(" And TFRETITU_LITE.NUM_VERS_LITE = TFRETITU_GRUP_QDRO_CAMP.NUM_VERS_LITE ");
                consulta.Append(" And TFRETITU_LITE.COD_LITE = TFRETITU_GRUP_QDRO_CAMP.COD_LITE ");
                consulta.Append(" Where TFRETITU_GRUP_QDRO_CAMP.COD_TIPO_DOCM = @CodigoTipoDocumento ");
                consulta.Append(" And TFRETITU_GRUP_QDRO_CAMP.NUM_VERS_GRUP_QDRO_CAMP = @NumeroVersaoGrupoQuadroCampo ");
                consulta.Append(" And TFRETITU_GRUP_QDRO_CAMP.COD_GRUP_QDRO_CAMP = @CodigoGrupoQuadroCampo ");
                // Here the type code arrives as a string, while Selecionar takes it as an int. The
                // value is passed through as a string parameter.
                consulta.Append(" And TFRETITU_GRUP_QDRO_CAMP.COD_TIPO_GRUP_QDRO_CAMP = @CodigoTipoGrupoQuadroCampo ");
                // The language is matched directly on the link table's COD_IDIO with the caller's
                // value, with no lookup through TFREIDIO as in ListaResource and ListarQuadro.
                consulta.Append(" And TFRETITU_GRUP_QDRO_CAMP.COD_IDIO = @CodigoIdioma ");

                // Replaces the shared command.
                Database.CreateSqlStringCommand(consulta.ToString());

                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                Database.AddInParameter("@NumeroVersaoGrupoQuadroCampo", numeroVersaoGrupoQuadroCampo);
                Database.AddInParameter("@CodigoGrupoQuadroCampo", codigoGrupoQuadroCampo);
                Database.AddInParameter("@CodigoTipoGrupoQuadroCampo", codigoTipoGrupoQuadroCampo);
                // The language parameter is added even when the argument is null or empty.
                Database.AddInParameter("@CodigoIdioma", codigoIdioma);

                // Reader scoped to this using block.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Only the first matching row is read.
                    if (reader.Read())
                    {
                        // The current value, string.Empty, is passed along with the column. That
                        // value is what a caller gets when no row is read.
                        retorno = RetornarCampo(reader["NOME_TITU_LITE"], retorno);
                    }
                }
            }
            catch
            {
                // Rethrown unchanged.
                throw;
            }
            // The title text, or string.Empty when no row was read.
            return retorno;
        }

        /// <summary>
        /// Lists every group of one document type, version and type code that shares the given
        /// control order. Several groups can hold the same order. Returns an empty list when none
        /// do.
        /// </summary>
        public IList<GrupoQuadroCampo> ListaNumeroOrdemControle(int codigoTipoDocumento, int numeroVersaoGrupoQuadroCampo, int numeroOrdemControle, int codigoTipoGrupoQuadroCampo)
        {
            // Created before the query, so a query with no matches returns an empty list. A
            // failing query throws instead.
            IList<GrupoQuadroCampo> retorno = new List<GrupoQuadroCampo>();

            try
            {
                var consulta = new StringBuilder();

                // Same column list and aliases as Selecionar, so the mapping below mirrors that
                // method.
                consulta.Append(" SELECT ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.COD_TIPO_DOCM CodigoTipoDocumento, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.COD_GRUP_QDRO_CAMP CodigoGrupoQuadroCampo, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.NUM_VERS_GRUP_QDRO_CAMP NumeroVersaoGrupoQuadroCampo, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.COD_TIPO_GRUP_QDRO_CAMP CodigoTipoGrupoQuadroCampo, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.COD_GRUP_QDRO_CAMP_RELC CodigoSubGrupoQuadroCampo, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.IND_ITEM_MENU IndicadorItemMenu, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.IND_TXT_LIVR IndicadorTextoLivre, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.NOME_CTRL_RELC NomeControleRelacionado, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.NUM_IDT_AJUD NumeroIdentificadorAjuda, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.COD_TAB_DOMI CodigoTabelaDominio, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.NUM_ORDE_CTRL NumeroOrdemControle ");
                consulta.Append(" FROM TFREGRUP_QDRO_CAMP ");
                consulta.Append(" WHERE TFREGRUP_QDRO_CAMP.COD_TIPO_DOCM = @CodigoTipoDocumento ");
                consulta.Append(" AND TFREGRUP_QDRO_CAMP.NUM_VERS_GRUP_QDRO_CAMP = @NumeroVersaoGrupoQuadroCampo ");
                // Control order is the filter here, in place of the group code, which is why
                // several rows can come back.
                consulta.Append(" AND TFREGRUP_QDRO_CAMP.NUM_ORDE_CTRL = @NumeroOrdemControle ");
                consulta.Append(" AND TFREGRUP_QDRO_CAMP.COD_TIPO_GRUP_QDRO_CAMP = @codigoTipoGrupoQuadroCampo ");

                // Replaces the shared command.
                Database.CreateSqlStringCommand(consulta.ToString());

                // All four parameters are added unconditionally.
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                Database.AddInParameter("@NumeroVersaoGrupoQuadroCampo", numeroVersaoGrupoQuadroCampo);
                Database.AddInParameter("@NumeroOrdemControle", numeroOrdemControle);
                Database.AddInParameter("@CodigoTipoGrupoQuadroCampo", codigoTipoGrupoQuadroCampo);

                // Reader disposed after the loop.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Every returned row is mapped. The order is whatever the database returns,
                    // since there is no ORDER BY.
                    while (reader.Read())
                    {
                        GrupoQuadroCampo grupoQuadroCampo = new GrupoQuadroCampo();
                        // The key columns are parsed with no DBNull check, the same as in
                        // Selecionar, so a NULL key throws.
                        grupoQuadroCampo.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo = int.Parse(reader["NumeroVersaoGrupoQuadroCampo"].ToString());
                        grupoQuadroCampo.CodigoGrupoQuadroCampo = int.Parse(reader["CodigoGrupoQuadroCampo"].ToString());
                        grupoQuadroCampo.VersaoGrupoQuadroCampo.CodigoTipoDocumento = int.Parse(reader["CodigoTipoDocumento"].ToString());
                        // Type code kept as text.
                        grupoQuadroCampo.CodigoTipoGrupoQuadroCampo = reader["CodigoTipoGrupoQuadroCampo"].ToString();
                        // From here on, each optional column is assigned only when present.
                        if (reader["CodigoSubGrupoQuadroCampo"] != System.DBNull.Value)
                            grupoQuadroCampo.CodigoSubGrupoQuadroCampo = int.Parse(reader["CodigoSubGrupoQuadroCampo"].ToString());
                        if (reader["IndicadorItemMenu"] != System.DBNull.Value)
                            grupoQuadroCampo.IndicadorItemMenu = bool.Parse(reader["IndicadorItemMenu"].ToString());
                        if (reader["IndicadorTextoLivre"] != System.DBNull.Value)
                            grupoQuadroCampo.IndicadorTextoLivre = bool.Parse(reader["IndicadorTextoLivre"].ToString());
                        if (reader["NomeControleRelacionado"] != System.DBNull.Value)
                            grupoQuadroCampo.NomeControleRelacionado = reader["NomeControleRelacionado"].ToString();
                        if (reader["NumeroIdentificadorAjuda"] != System.DBNull.Value)
                            grupoQuadroCampo.NumeroIdentificadorAjuda = int.Parse(reader["NumeroIdentificadorAjuda"].ToString());
                        if (reader["CodigoTabelaDominio"] != System.DBNull.Value)
                            grupoQuadroCampo.CodigoTabelaDominio = reader["CodigoTabelaDominio"].ToString();
                        if (reader["NumeroOrdemControle"] != System.DBNull.Value)
                            grupoQuadroCampo.NumeroOrdemControle = int.Parse(reader["NumeroOrdemControle"].ToString());

                        // Each row becomes its own entity in the list.
                        retorno.Add(grupoQuadroCampo);
                    }
                }
            }
            catch
            {
                // Rethrown unchanged.
                throw;
            }
            // Empty or filled list, never null.
            return retorno;
        }

        /// <summary>
        /// Lists the direct children of a group: rows whose related-group code equals the given
        /// code, within one document type, version and type code. Passing 0 selects the rows with
        /// related code 0. The result order is whatever the database returns.
        /// </summary>
        public IList<GrupoQuadroCampo> ListaSubGrupo(int codigoTipoDocumento, int numeroVersaoGrupoQuadroCampo, int codigoSubGrupoQuadroCampo, int codigoTipoGrupoQuadroCampo)
        {
            // An empty list is the result when there are no children.
            IList<GrupoQuadroCampo> retorno = new List<GrupoQuadroCampo>();

            try
            {
                var consulta = new StringBuilder();

                // Same eleven-column projection as Selecionar.
                consulta.Append(" SELECT ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.COD_TIPO_DOCM CodigoTipoDocumento, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.COD_GRUP_QDRO_CAMP CodigoGrupoQuadroCampo, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.NUM_VERS_GRUP_QDRO_CAMP NumeroVersaoGrupoQuadroCampo, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.COD_TIPO_GRUP_QDRO_CAMP CodigoTipoGrupoQuadroCampo, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.COD_GRUP_QDRO_CAMP_RELC CodigoSubGrupoQuadroCampo, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.IND_ITEM_MENU IndicadorItemMenu, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.IND_TXT_LIVR IndicadorTextoLivre, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.NOME_CTRL_RELC NomeControleRelacionado, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.NUM_IDT_AJUD NumeroIdentificadorAjuda, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.COD_TAB_DOMI CodigoTabelaDominio, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.NUM_ORDE_CTRL NumeroOrdemControle ");
                consulta.Append(" FROM TFREGRUP_QDRO_CAMP ");
                consulta.Append(" WHERE TFREGRUP_QDRO_CAMP.COD_TIPO_DOCM = @CodigoTipoDocumento ");
                consulta.Append(" AND TFREGRUP_QDRO_CAMP.NUM_VERS_GRUP_QDRO_CAMP = @NumeroVersaoGrupoQuadroCampo ");
                // The related-code filter is what makes this a children query instead of a
                // single-row lookup.
                consulta.Append(" AND TFREGRUP_QDRO_CAMP.COD_GRUP_QDRO_CAMP_RELC = @CodigoSubGrupoQuadroCampo ");
                consulta.Append(" AND TFREGRUP_QDRO_CAMP.COD_TIPO_GRUP_QDRO_CAMP = @CodigoTipoGrupoQuadroCampo ");

                // Replaces the shared command.
                Database.CreateSqlStringCommand(consulta.ToString());

                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                Database.AddInParameter("@NumeroVersaoGrupoQuadroCampo", numeroVersaoGrupoQuadroCampo);
                // For example, passing 5 lists the rows whose related code is 5. Rows further
                // down, which point at those children, are not included, so walking a tree takes
                // one call per level.
                Database.AddInParameter("@CodigoSubGrupoQuadroCampo", codigoSubGrupoQuadroCampo);
                Database.AddInParameter("@CodigoTipoGrupoQuadroCampo", codigoTipoGrupoQuadroCampo);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // All matching rows are mapped.
                    while (reader.Read())
                    {
                        GrupoQuadroCampo grupoQuadroCampo = new GrupoQuadroCampo();

                        // Same mapping as Selecionar, column for column.
                        grupoQuadroCampo.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo = int.Parse(reader["NumeroVersaoGrupoQuadroCampo"].ToString());
                        grupoQuadroCampo.CodigoGrupoQuadroCampo = int.Parse(reader["CodigoGrupoQuadroCampo"].ToString());
                        grupoQuadroCampo.VersaoGrupoQuadroCampo.CodigoTipoDocumento = int.Parse(reader["CodigoTipoDocumento"].ToString());
                        grupoQuadroCampo.CodigoTipoGrupoQuadroCampo = reader["CodigoTipoGrupoQuadroCampo"].ToString();
                        if (reader["CodigoSubGrupoQuadroCampo"] != System.DBNull.Value)
                            grupoQuadroCampo.CodigoSubGrupoQuadroCampo = int.Parse(reader["CodigoSubGrupoQuadroCampo"].ToString());
                        if (reader["IndicadorItemMenu"] != System.DBNull.Value)
                            grupoQuadroCampo.IndicadorItemMenu = bool.Parse(reader["IndicadorItemMenu"].ToString());
                        if (reader["IndicadorTextoLivre"] != System.DBNull.Value)
                            grupoQuadroCampo.IndicadorTextoLivre = bool.Parse(reader["IndicadorTextoLivre"].ToString());
                        if (reader["NomeControleRelacionado"] != System.DBNull.Value)
                            grupoQuadroCampo.NomeControleRelacionado = reader["NomeControleRelacionado"].ToString();
                        if (reader["NumeroIdentificadorAjuda"] != System.DBNull.Value)
                            grupoQuadroCampo.NumeroIdentificadorAjuda = int.Parse(reader["NumeroIdentificadorAjuda"].ToString());
                        if (reader["CodigoTabelaDominio"] != System.DBNull.Value)
                            grupoQuadroCampo.CodigoTabelaDominio = reader["CodigoTabelaDominio"].ToString();
                        if (reader["NumeroOrdemControle"] != System.DBNull.Value)
                            grupoQuadroCampo.NumeroOrdemControle = int.Parse(reader["NumeroOrdemControle"].ToString());

                        // Appended in reader order.
                        retorno.Add(grupoQuadroCampo);
                    }
                }
            }
            catch
            {
                // Rethrown unchanged.
                throw;
            }
            // Empty or filled list.
            return retorno;
        }

        /// <summary>
        /// Lists the groups matching all five keys at once: document type, version, related group,
        /// type code and control order. Returns an empty list when none match.
        /// </summary>
        public IList<GrupoQuadroCampo> Lista(int codigoTipoDocumento, int numeroVersaoGrupoQuadroCampo, int codigoSubGrupoQuadroCampo, int codigoTipoGrupoQuadroCampo, int numeroOrdemControle)
        {
            // Empty when no row matches all keys.
            IList<GrupoQuadroCampo> retorno = new List<GrupoQuadroCampo>();

            try
            {
                var consulta = new StringBuilder();

                // Same projection as the other single-table list methods.
                consulta.Append(" SELECT ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.COD_TIPO_DOCM CodigoTipoDocumento, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.COD_GRUP_QDRO_CAMP CodigoGrupoQuadroCampo, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.NUM_VERS_GRUP_QDRO_CAMP NumeroVersaoGrupoQuadroCampo, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.COD_TIPO_GRUP_QDRO_CAMP CodigoTipoGrupoQuadroCampo, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.COD_GRUP_QDRO_CAMP_RELC CodigoSubGrupoQuadroCampo, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.IND_ITEM_MENU IndicadorItemMenu, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.IND_TXT_LIVR IndicadorTextoLivre, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.NOME_CTRL_RELC NomeControleRelacionado, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.NUM_IDT_AJUD NumeroIdentificadorAjuda, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.COD_TAB_DOMI CodigoTabelaDominio, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.NUM_ORDE_CTRL NumeroOrdemControle ");
                consulta.Append(" FROM TFREGRUP_QDRO_CAMP ");
                // Five conditions joined by AND, which makes this the narrowest of the list
                // queries.
                consulta.Append(" WHERE TFREGRUP_QDRO_CAMP.COD_TIPO_DOCM = @CodigoTipoDocumento ");
                consulta.Append(" AND TFREGRUP_QDRO_CAMP.NUM_VERS_GRUP_QDRO_CAMP = @NumeroVersaoGrupoQuadroCampo ");
                consulta.Append(" AND TFREGRUP_QDRO_CAMP.COD_GRUP_QDRO_CAMP_RELC = @CodigoSubGrupoQuadroCampo ");
                // Control order is combined with the related code here, so the result lists
                // siblings that share one position.
                consulta.Append(" AND TFREGRUP_QDRO_CAMP.NUM_ORDE_CTRL = @NumeroOrdemControle ");
                consulta.Append(" AND TFREGRUP_QDRO_CAMP.COD_TIPO_GRUP_QDRO_CAMP = @codigoTipoGrupoQuadroCampo ");

                // Replaces the shared command.
                Database.CreateSqlStringCommand(consulta.ToString());

                // All five parameters are added unconditionally, each under the name the SQL uses
                // for it.
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                Database.AddInParameter("@NumeroVersaoGrupoQuadroCampo", numeroVersaoGrupoQuadroCampo);
                Database.AddInParameter("@CodigoSubGrupoQuadroCampo", codigoSubGrupoQuadroCampo);
                Database.AddInParameter("@CodigoTipoGrupoQuadroCampo", codigoTipoGrupoQuadroCampo);
                Database.AddInParameter("@NumeroOrdemControle", numeroOrdemControle);

                // Reader disposed after the loop.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Every matching row is mapped, in no guaranteed order.
                    while (reader.Read())
                    {
                        GrupoQuadroCampo grupoQuadroCampo = new GrupoQuadroCampo();

                        // Key columns parsed exactly as in the other list methods.
                        grupoQuadroCampo.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo = int.Parse(reader["NumeroVersaoGrupoQuadroCampo"].ToString());
                        grupoQuadroCampo.CodigoGrupoQuadroCampo = int.Parse(reader["CodigoGrupoQuadroCampo"].ToString());
                        grupoQuadroCampo.VersaoGrupoQuadroCampo.CodigoTipoDocumento = int.Parse(reader["CodigoTipoDocumento"].ToString());
                        grupoQuadroCampo.CodigoTipoGrupoQuadroCampo = reader["CodigoTipoGrupoQuadroCampo"].ToString();
                        if (reader["CodigoSubGrupoQuadroCampo"] != System.DBNull.Value)
                            grupoQuadroCampo.CodigoSubGrupoQuadroCampo = int.Parse(reader["CodigoSubGrupoQuadroCampo"].ToString());
                        if (reader["IndicadorItemMenu"] != System.DBNull.Value)
                            grupoQuadroCampo.IndicadorItemMenu = bool.Parse(reader["IndicadorItemMenu"].ToString());
                        if (reader["IndicadorTextoLivre"] != System.DBNull.Value)
                            grupoQuadroCampo.IndicadorTextoLivre = bool.Parse(reader["IndicadorTextoLivre"].ToString());
                        if (reader["NomeControleRelacionado"] != System.DBNull.Value)
                            grupoQuadroCampo.NomeControleRelacionado = reader["NomeControleRelacionado"].ToString();
                        if (reader["NumeroIdentificadorAjuda"] != System.DBNull.Value)
                            grupoQuadroCampo.NumeroIdentificadorAjuda = int.Parse(reader["NumeroIdentificadorAjuda"].ToString());
                        if (reader["CodigoTabelaDominio"] != System.DBNull.Value)
                            grupoQuadroCampo.CodigoTabelaDominio = reader["CodigoTabelaDominio"].ToString();
                        if (reader["NumeroOrdemControle"] != System.DBNull.Value)
                            grupoQuadroCampo.NumeroOrdemControle = int.Parse(reader["NumeroOrdemControle"].ToString());

                        // Each row becomes its own entity.
                        retorno.Add(grupoQuadroCampo);
                    }
                }
            }
            catch
            {
                // Rethrown unchanged.
                throw;
            }
            // Empty or filled list.
            return retorno;
        }

        /// <summary>
        /// Lists the free-text groups of the latest active group version for a document type, each
        /// with its title in the given language.
        /// </summary>
        public IList<GrupoQuadroCampo> ListaWordsVerificar(int codigoTipoDocumento, string codigoIdioma)
        {
            // Empty when the second query matches nothing.
            IList<GrupoQuadroCampo> retorno = new List<GrupoQuadroCampo>();

            try
            {
                // This starting value is always replaced by the scalar read below. It never
                // reaches the second query.
                int versaoAtiva = 1;

                // First query. It finds the version; the second query uses it.
                StringBuilder consulta = new StringBuilder();

                // Takes the highest version number among the active versions. When the document
                // type has no active version, MAX yields NULL, ToString gives an empty string and
                // int.Parse throws FormatException.
                consulta.Append("SELECT Max(NUM_VERS_GRUP_QDRO_CAMP) ");
                // The version comes from the version table, not from the group rows, so a version
                // without group rows still wins if it is the highest active one.
                consulta.Append("  FROM TFREVERS_GRUP_QDRO_CAMP ");
                consulta.Append(" WHERE TFREVERS_GRUP_QDRO_CAMP.COD_TIPO_DOCM = @CodigoTipoDocumento ");
                // Only versions flagged active count toward the maximum.
                consulta.Append("   AND TFREVERS_GRUP_QDRO_CAMP.IND_VERS_ATVA = 1 ");

                // Installs the scalar query on the shared Database object.
                Database.CreateSqlStringCommand(consulta.ToString());

                // The document type is the only parameter of the first query.
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);

                // Both queries go through the same Database object, so the scalar must be read
                // before the next CreateSqlStringCommand replaces the command.
                versaoAtiva = int.Parse(Database.ExecuteScalar().ToString());

                // A fresh builder, so none of the first query's text carries into the second.
                consulta = new StringBuilder();

                // Columns are selected without aliases, so the reader keys below use the raw
                // column names.
                consulta.Append(" Select ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.COD_TIPO_DOCM, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.NUM_VERS_GRUP_QDRO_CAMP, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.COD_GRUP_QDRO_CAMP, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.COD_TIPO_GRUP_QDRO_CAMP, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.COD_GRUP_QDRO_CAMP_RELC, ");
                consulta.Append(" TFREGRUP_QDRO_CAMP.NUM_ORDE_CTRL, ");
                consulta.Append(" TFRETITU_LITE.NOME_TITU_LITE ");
                consulta.Append(" From TFREGRUP_QDRO_CAMP ");
                // Same four-part join between groups and title links as in ListaResource.
                consulta.Append(" Inner Join TFRETITU_GRUP_QDRO_CAMP On TFRETITU_GRUP_QDRO_CAMP.COD_TIPO_DOCM = TFREGRUP_QDRO_CAMP.COD_TIPO_DOCM ");
                consulta.Append(" And TFRETITU_GRUP_QDRO_CAMP.NUM_VERS_GRUP_QDRO_CAMP = TFREGRUP_QDRO_CAMP.NUM_VERS_GRUP_QDRO_CAMP ");
                consulta.Append(" And TFRETITU_GRUP_QDRO_CAMP.COD_GRUP_QDRO_CAMP = TFREGRUP_QDRO_CAMP.COD_GRUP_QDRO_CAMP ");
                consulta.Append(" And TFRETITU_GRUP_QDRO_CAMP.COD_TIPO_GRUP_QDRO_CAMP = TFREGRUP_QDRO_CAMP.COD_TIPO_GRUP_QDRO_CAMP ");
                // Title link joined to the text table on language, version and literal code.
                consulta.Append(" Inner Join TFRETITU_LITE On TFRETITU_LITE.COD_IDIO = TFRETITU_GRUP_QDRO_CAMP.COD_IDIO ");
                consulta.Append(" And TFRETITU_LITE.NUM_VERS_LITE = TFRETITU_GRUP_QDRO_CAMP.NUM_VERS_LITE ");
                consulta.Append(" And TFRETITU_LITE.COD_LITE = TFRETITU_GRUP_QDRO_CAMP.COD_LITE ");
                // The second query filters by the document type and the version found above. It
                // keeps only rows with related control name '999' and the free-text flag set.
                consulta.Append(" Where TFREGRUP_QDRO_CAMP.NUM_VERS_GRUP_QDRO_CAMP = @NumeroVersaoGrupoQuadroCampo ");
                // The document type is filtered again here, since the version number alone does
                // not identify a document type.
                consulta.Append(" And TFREGRUP_QDRO_CAMP.COD_TIPO_DOCM = @CodigoTipoDocumento ");
                // '999' is compared as a text literal against the control name column.
                consulta.Append(" And TFREGRUP_QDRO_CAMP.NOME_CTRL_RELC = '999' ");
                // The language is compared on the link table's COD_IDIO, as in
                // SelecionarNomeGrupoNaLiteral.
                consulta.Append(" And TFRETITU_GRUP_QDRO_CAMP.COD_IDIO = @CodigoIdioma ");
                // The free-text flag is filtered here rather than mapped, so every returned entity
                // comes from a row where it was set.
                consulta.Append(" And TFREGRUP_QDRO_CAMP.IND_TXT_LIVR = 1 ");

                // Replaces the scalar command with the list query.
                Database.CreateSqlStringCommand(consulta.ToString());

                // For example, if the active versions of this document type are 2 and 3,
                // versaoAtiva is 3 and only version 3 rows are listed.
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                Database.AddInParameter("@NumeroVersaoGrupoQuadroCampo", versaoAtiva);
                // The language parameter is added even when it is null or empty.
                Database.AddInParameter("@CodigoIdioma", codigoIdioma);

                // Reader disposed after the loop.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // One entity per matching row, with no ORDER BY, so the order is not fixed.
                    while (reader.Read())
                    {
                        var grupoQuadroCampo = new GrupoQuadroCampo();

                        // Each column goes through RetornarCampo, with the entity's current value
                        // passed as the second argument.
                        grupoQuadroCampo.VersaoGrupoQuadroCampo.CodigoTipoDocumento = RetornarCampo(reader["COD_TIPO_DOCM"], grupoQuadroCampo.VersaoGrupoQuadroCampo.CodigoTipoDocumento);
                        grupoQuadroCampo.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo = RetornarCampo(reader["NUM_VERS_GRUP_QDRO_CAMP"], grupoQuadroCampo.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo);
                        grupoQuadroCampo.CodigoGrupoQuadroCampo = RetornarCampo(reader["COD_GRUP_QDRO_CAMP"], grupoQuadroCampo.CodigoGrupoQuadroCampo);
                        // Type code passed with the entity's current string value.
                        grupoQuadroCampo.CodigoTipoGrupoQuadroCampo = RetornarCampo(reader["COD_TIPO_GRUP_QDRO_CAMP"], grupoQuadroCampo.CodigoTipoGrupoQuadroCampo);
                        grupoQuadroCampo.CodigoSubGrupoQuadroCampo = RetornarCampo(reader["COD_GRUP_QDRO_CAMP_RELC"], grupoQuadroCampo.CodigoSubGrupoQuadroCampo);
                        // Control order read the same way.
                        grupoQuadroCampo.NumeroOrdemControle = RetornarCampo(reader["NUM_ORDE_CTRL"], grupoQuadroCampo.NumeroOrdemControle);
                        // Here NomeControleRelacionado receives the title text from
                        // NOME_TITU_LITE, not the NOME_CTRL_RELC column. Callers of this method
                        // read the title from that property.
                        grupoQuadroCampo.NomeControleRelacionado = RetornarCampo(reader["NOME_TITU_LITE"], grupoQuadroCampo.NomeControleRelacionado);

                        // Appended in reader order.
                        retorno.Add(grupoQuadroCampo);
                    }
                }
            }
            catch
            {
                // Rethrown unchanged.
                throw;
            }
            // Empty or filled list.
            return retorno;
        }

        /// <summary>
        /// Lists the menu items (IND_ITEM_MENU = 1) of one document type, version and type code,
        /// ordered by control order. Each item carries its title in TituloLiteral.DescricaoLiteral.
        /// There is no try/finally here, so the connection stays as the base class leaves it.
        /// </summary>
        public IList<GrupoQuadroCampo> ListarQuadro(int codigoTipoDocumento, int numeroVersaoGrupoQuadroCampo, int codigoTipoGrupoQuadroCampo)
        {
            // Without a try, any exception leaves the method directly. The using block below still
            // disposes the reader.
            var retorno = new List<GrupoQuadroCampo>();
            // Query text built the same way as in the other methods.
            var consulta = new StringBuilder();

            // Nine columns, including the free-text flag and control name that ListaWordsVerificar
            // does not map.
            consulta.Append(" Select ");
            consulta.Append(" TFREGRUP_QDRO_CAMP.COD_TIPO_DOCM, ");
            consulta.Append(" TFREGRUP_QDRO_CAMP.NUM_VERS_GRUP_QDRO_CAMP, ");
            consulta.Append(" TFREGRUP_QDRO_CAMP.COD_GRUP_QDRO_CAMP, ");
            consulta.Append(" TFREGRUP_QDRO_CAMP.COD_TIPO_GRUP_QDRO_CAMP, ");
            consulta.Append(" TFREGRUP_QDRO_CAMP.COD_GRUP_QDRO_CAMP_RELC, ");
            consulta.Append(" TFREGRUP_QDRO_CAMP.NOME_CTRL_RELC, ");
            consulta.Append(" TFREGRUP_QDRO_CAMP.NUM_ORDE_CTRL, ");
            consulta.Append(" TFREGRUP_QDRO_CAMP.IND_TXT_LIVR, ");
            consulta.Append(" TFRETITU_LITE.NOME_TITU_LITE ");
            consulta.Append(" From TFREGRUP_QDRO_CAMP ");
            // Same four-part join between groups and title links.
            consulta.Append(" Inner Join TFRETITU_GRUP_QDRO_CAMP On TFRETITU_GRUP_QDRO_CAMP.COD_TIPO_DOCM = TFREGRUP_QDRO_CAMP.COD_TIPO_DOCM ");
            consulta.Append(" And TFRETITU_GRUP_QDRO_CAMP.NUM_VERS_GRUP_QDRO_CAMP = TFREGRUP_QDRO_CAMP.NUM_VERS_GRUP_QDRO_CAMP ");
            consulta.Append(" And TFRETITU_GRUP_QDRO_CAMP.COD_GRUP_QDRO_CAMP = TFREGRUP_QDRO_CAMP.COD_GRUP_QDRO_CAMP ");
            consulta.Append(" And TFRETITU_GRUP_QDRO_CAMP.COD_TIPO_GRUP_QDRO_CAMP = TFREGRUP_QDRO_CAMP.COD_TIPO_GRUP_QDRO_CAMP ");
            // The separator after Inner Join is a tab character, which SQL treats as ordinary
            // whitespace.
            consulta.Append(" Inner Join	TFRETITU_LITE On TFRETITU_LITE.COD_IDIO = TFRETITU_GRUP_QDRO_CAMP.COD_IDIO ");
            consulta.Append(" And TFRETITU_LITE.NUM_VERS_LITE = TFRETITU_GRUP_QDRO_CAMP.NUM_VERS_LITE ");
            consulta.Append(" And TFRETITU_LITE.COD_LITE = TFRETITU_GRUP_QDRO_CAMP.COD_LITE ");
            // Document type, version and type code must all match.
            consulta.Append(" Where TFREGRUP_QDRO_CAMP.COD_TIPO_DOCM = @CodigoTipoDocumento ");
            consulta.Append(" And TFREGRUP_QDRO_CAMP.NUM_VERS_GRUP_QDRO_CAMP = @NumeroVersaoGrupoQuadroCampo ");
            consulta.Append(" And TFREGRUP_QDRO_CAMP.COD_TIPO_GRUP_QDRO_CAMP = @CodigoTipoGrupoQuadroCampo ");
            // The language code is resolved through TFREIDIO by an exact COD_IDIO_SO match. When
            // no language row matches, the subselect gives NULL, the comparison is never true and
            // the list comes back empty.
            consulta.Append(" And TFRETITU_GRUP_QDRO_CAMP.COD_IDIO = (Select COD_IDIO From TFREIDIO Where COD_IDIO_SO = @CodigoIdioma) ");
            // Only rows flagged as menu items are listed.
            consulta.Append(" And TFREGRUP_QDRO_CAMP.IND_ITEM_MENU = 1 ");
            // Ascending control order. Rows with equal order come back in database order.
            consulta.Append(" Order By TFREGRUP_QDRO_CAMP.NUM_ORDE_CTRL ");

            // Replaces the shared command.
            Database.CreateSqlStringCommand(consulta.ToString());

            Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
            Database.AddInParameter("@NumeroVersaoGrupoQuadroCampo", numeroVersaoGrupoQuadroCampo);
            Database.AddInParameter("@CodigoTipoGrupoQuadroCampo", codigoTipoGrupoQuadroCampo);
            // The language comes from Idioma.IdiomaConfigurado at call time, not from a method
            // argument, so the same call can return titles in another language when that setting
            // changes.
            Database.AddInParameter("@CodigoIdioma", Idioma.IdiomaConfigurado);

            // Reader disposed after the loop.
            using (IDataReader reader = Database.ExecuteReader())
            {
                // One entity per menu row, in control order.
                while (reader.Read())
                {
                    // A new entity per row.
                    var grupoQuadroCampo = new GrupoQuadroCampo();

                    // Every column goes through RetornarCampo, with the entity's current value
                    // passed as the second argument.
                    grupoQuadroCampo.VersaoGrupoQuadroCampo.CodigoTipoDocumento = RetornarCampo(reader["COD_TIPO_DOCM"],grupoQuadroCampo.VersaoGrupoQuadroCampo.CodigoTipoDocumento);
                    // Version read through RetornarCampo, like the document type.
                    grupoQuadroCampo.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo = RetornarCampo(reader["NUM_VERS_GRUP_QDRO_CAMP"], grupoQuadroCampo.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo);
                    grupoQuadroCampo.CodigoGrupoQuadroCampo = RetornarCampo(reader["COD_GRUP_QDRO_CAMP"], grupoQuadroCampo.CodigoGrupoQuadroCampo);
                    grupoQuadroCampo.CodigoTipoGrupoQuadroCampo = RetornarCampo(reader["COD_TIPO_GRUP_QDRO_CAMP"], grupoQuadroCampo.CodigoTipoGrupoQuadroCampo);
                    grupoQuadroCampo.CodigoSubGrupoQuadroCampo = RetornarCampo(reader["COD_GRUP_QDRO_CAMP_RELC"], grupoQuadroCampo.CodigoSubGrupoQuadroCampo);
                    // The free-text flag is mapped here, where ListaWordsVerificar filters on it
                    // instead.
                    grupoQuadroCampo.IndicadorTextoLivre = RetornarCampo(reader["IND_TXT_LIVR"], grupoQuadroCampo.IndicadorTextoLivre);
                    // Here NomeControleRelacionado receives the real NOME_CTRL_RELC column, unlike
                    // in ListaWordsVerificar.
                    grupoQuadroCampo.NomeControleRelacionado = RetornarCampo(reader["NOME_CTRL_RELC"], grupoQuadroCampo.NomeControleRelacionado);
                    grupoQuadroCampo.NumeroOrdemControle = RetornarCampo(reader["NUM_ORDE_CTRL"], grupoQuadroCampo.NumeroOrdemControle);
                    // The title goes into TituloLiteral.DescricaoLiteral, so the new entity must
                    // already hold a TituloLiteral object.
                    grupoQuadroCampo.TituloLiteral.DescricaoLiteral = RetornarCampo(reader["NOME_TITU_LITE"], grupoQuadroCampo.TituloLiteral.DescricaoLiteral);

                    // Appended in sorted order.
                    retorno.Add(grupoQuadroCampo);
                }
            }

            // Empty or filled list.
            return retorno;
        }
        /// <summary>
        /// Same as the overload above, but also restricted to children of one related group. The
        /// extra int parameter is the only thing that tells the two overloads apart, and the order
        /// of the arguments decides which key each value fills.
        /// </summary>
        public IList<GrupoQuadroCampo> ListarQuadro(int codigoTipoDocumento, int numeroVersaoGrupoQuadroCampo, int codigoTipoGrupoQuadroCampo, int codigoSubGrupoQuadroCampo)
        {
            // As in the other overload, there is no try, so exceptions propagate directly.
            var retorno = new List<GrupoQuadroCampo>();
            var consulta = new StringBuilder();

            // Same nine-column projection as the other overload.
            consulta.Append(" Select ");
            consulta.Append(" TFREGRUP_QDRO_CAMP.COD_TIPO_DOCM, ");
            consulta.Append(" TFREGRUP_QDRO_CAMP.NUM_VERS_GRUP_QDRO_CAMP, ");
            consulta.Append(" TFREGRUP_QDRO_CAMP.COD_GRUP_QDRO_CAMP, ");
            consulta.Append(" TFREGRUP_QDRO_CAMP.COD_TIPO_GRUP_QDRO_CAMP, ");
            consulta.Append(" TFREGRUP_QDRO_CAMP.COD_GRUP_QDRO_CAMP_RELC, ");
            consulta.Append(" TFREGRUP_QDRO_CAMP.NOME_CTRL_RELC, ");
            consulta.Append(" TFREGRUP_QDRO_CAMP.NUM_ORDE_CTRL, ");
            consulta.Append(" TFREGRUP_QDRO_CAMP.IND_TXT_LIVR, ");
            consulta.Append(" TFRETITU_LITE.NOME_TITU_LITE ");
            consulta.Append(" From TFREGRUP_QDRO_CAMP ");
            consulta.Append(" Inner Join TFRETITU_GRUP_QDRO_CAMP On TFRETITU_GRUP_QDRO_CAMP.COD_TIPO_DOCM = TFREGRUP_QDRO_CAMP.COD_TIPO_DOCM ");
            consulta.Append(" And TFRETITU_GRUP_QDRO_CAMP.NUM_VERS_GRUP_QDRO_CAMP = TFREGRUP_QDRO_CAMP.NUM_VERS_GRUP_QDRO_CAMP ");
            consulta.Append(" And TFRETITU_GRUP_QDRO_CAMP.COD_GRUP_QDRO_CAMP = TFREGRUP_QDRO_CAMP.COD_GRUP_QDRO_CAMP ");
            consulta.Append(" And TFRETITU_GRUP_QDRO_CAMP.COD_TIPO_GRUP_QDRO_CAMP = TFREGRUP_QDRO_CAMP.COD_TIPO_GRUP_QDRO_CAMP ");
            // The separator after Inner Join is a tab character here as well.
            consulta.Append(" Inner Join	TFRETITU_LITE On TFRETITU_LITE.COD_IDIO = TFRETITU_GRUP_QDRO_CAMP.COD_IDIO ");
            consulta.Append(" And TFRETITU_LITE.NUM_VERS_LITE = TFRETITU_GRUP_QDRO_CAMP.NUM_VERS_LITE ");
            consulta.Append(" And TFRETITU_LITE.COD_LITE = TFRETITU_GRUP_QDRO_CAMP.COD_LITE ");
            // Document type, version and type code filters, the same as in the other overload.
            consulta.Append(" Where TFREGRUP_QDRO_CAMP.COD_TIPO_DOCM = @CodigoTipoDocumento ");
            consulta.Append(" And TFREGRUP_QDRO_CAMP.NUM_VERS_GRUP_QDRO_CAMP = @NumeroVersaoGrupoQuadroCampo ");
            consulta.Append(" And TFREGRUP_QDRO_CAMP.COD_TIPO_GRUP_QDRO_CAMP = @CodigoTipoGrupoQuadroCampo ");
            // Filters on the related-group code. Passing 0 lists the top-level menu items.
            consulta.Append(" And TFREGRUP_QDRO_CAMP.COD_GRUP_QDRO_CAMP_RELC = @CodigoSubGrupoQuadroCampo ");
            // Language resolved through TFREIDIO by an exact code match. No matching language row
            // means an empty list.
            consulta.Append(" And TFRETITU_GRUP_QDRO_CAMP.COD_IDIO = (Select COD_IDIO From TFREIDIO Where COD_IDIO_SO = @CodigoIdioma) ");
            // Only menu items are listed.
            consulta.Append(" And TFREGRUP_QDRO_CAMP.IND_ITEM_MENU = 1 ");
            // Ascending control order.
            consulta.Append(" Order By TFREGRUP_QDRO_CAMP.NUM_ORDE_CTRL ");

            // Replaces the shared command.
            Database.CreateSqlStringCommand(consulta.ToString());

            Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
            Database.AddInParameter("@NumeroVersaoGrupoQuadroCampo", numeroVersaoGrupoQuadroCampo);
            Database.AddInParameter("@CodigoTipoGrupoQuadroCampo", codigoTipoGrupoQuadroCampo);
            // The related-group parameter is the one addition over the other overload. All five
            // parameters are added unconditionally.
            Database.AddInParameter("@CodigoSubGrupoQuadroCampo", codigoSubGrupoQuadroCampo);
            // The language again comes from the configured setting, not from the caller.
            Database.AddInParameter("@CodigoIdioma", Idioma.IdiomaConfigurado);

            // Reader disposed after the loop.
            using (IDataReader reader = Database.ExecuteReader())
            {
                // One entity per menu row, in control order.
                while (reader.Read())
                {
                    // A new entity per row.
                    var grupoQuadroCampo = new GrupoQuadroCampo();

                    grupoQuadroCampo.VersaoGrupoQuadroCampo.CodigoTipoDocumento = RetornarCampo(reader["COD_TIPO_DOCM"], grupoQuadroCampo.VersaoGrupoQuadroCampo.CodigoTipoDocumento);
                    grupoQuadroCampo.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo = RetornarCampo(reader["NUM_VERS_GRUP_QDRO_CAMP"], grupoQuadroCampo.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo);
                    grupoQuadroCampo.CodigoGrupoQuadroCampo = RetornarCampo(reader["COD_GRUP_QDRO_CAMP"], grupoQuadroCampo.CodigoGrupoQuadroCampo);
                    grupoQuadroCampo.CodigoTipoGrupoQuadroCampo = RetornarCampo(reader["COD_TIPO_GRUP_QDRO_CAMP"], grupoQuadroCampo.CodigoTipoGrupoQuadroCampo);
                    // Because of the WHERE filter, this holds the passed related code on every
                    // returned row.
                    grupoQuadroCampo.CodigoSubGrupoQuadroCampo = RetornarCampo(reader["COD_GRUP_QDRO_CAMP_RELC"], grupoQuadroCampo.CodigoSubGrupoQuadroCampo);
                    grupoQuadroCampo.IndicadorTextoLivre = RetornarCampo(reader["IND_TXT_LIVR"], grupoQuadroCampo.IndicadorTextoLivre);
                    // Real control name column, as in the other overload.
                    grupoQuadroCampo.NomeControleRelacionado = RetornarCampo(reader["NOME_CTRL_RELC"], grupoQuadroCampo.NomeControleRelacionado);
                    grupoQuadroCampo.NumeroOrdemControle = RetornarCampo(reader["NUM_ORDE_CTRL"], grupoQuadroCampo.NumeroOrdemControle);
                    // Title stored in TituloLiteral.DescricaoLiteral.
                    grupoQuadroCampo.TituloLiteral.DescricaoLiteral = RetornarCampo(reader["NOME_TITU_LITE"], grupoQuadroCampo.TituloLiteral.DescricaoLiteral);

                    // Appended in sorted order.
                    retorno.Add(grupoQuadroCampo);
                }
            }

            // Empty or filled list.
            return retorno;
        }
        #region métodos protegidos e privados

        #region IDisposable

        /// <summary>
        /// Standard dispose pattern. The connection is closed only on an explicit Dispose, never
        /// from a finalizer, and at most once because of _isDisposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The catch only rethrows. The finally block is what ensures the base class is
            // disposed.
            try
            {
                // Skips the connection close once the flag is true.
                if (!(_isDisposed))
                {
                    // disposing is false on the finalizer path of the dispose pattern. In that
                    // case, other managed objects such as the connection are not touched.
                    if (disposing)
                    {
                        // desinicializa objetos
                        FecharConexao();
                    }
                }
            }
            catch (System.Exception)
            {
                // Rethrow. The finally block still disposes the base class first.
                throw;
            }
            finally
            {
                // The base class is disposed even when closing the connection throws, so its
                // resources are released on every path.
                base.Dispose(disposing);
            }
        }

        #endregion IDisposable

        /// <summary>
        /// Closes the connection when one is held and it is not already closed. It does nothing
        /// when _conexao is null, so it can be called repeatedly.
        /// </summary>
        private void FecharConexao()
        {
            // A null connection makes this a no-op.
            if (_conexao != null)
            {
                // Close runs for any state other than Closed, for example Open or Broken.
                if (_conexao.State != ConnectionState.Closed)
                {
                    // Closing returns the connection to the Closed state, so a second call skips
                    // this step.
                    _conexao.Close();
                }
            }
        }

        #endregion
    }
}
