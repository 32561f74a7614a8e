/*
 * Reads and writes rows of the TFREDET_DOMI table, which holds a sigla, a description and a plural
 * description for each option of a versioned domain table, per language; Atualizar identifies a
 * row by its language, table, version and option codes. Each public method builds its SQL text in
 * a StringBuilder, sets it on the inherited Database object with CreateSqlStringCommand, binds
 * named parameters with AddInParameter, and then runs ExecuteNonQuery or ExecuteReader. Readers
 * map each row into a new DetalheDominio by filling its nested Idioma and Dominio objects. Each
 * data method rethrows any exception unchanged and calls FecharConexao in a finally block, and
 * Dispose calls it too.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados
{
    public class DetalheDominioDados : DadosBase
    {
        /// <summary>
        /// Connection that FecharConexao checks and closes; it starts as null, and while it stays
        /// null FecharConexao does nothing.
        /// </summary>
        private IDbConnection _conexao = null;
        /// <summary>
        /// Value the constructor compares against its assinatura argument; any other string makes
        /// construction fail.
        /// </summary>
        private const string ASSINATURA = "970DA65E-865A-4c11-8D25-A4FAAE5AC2F5";
        /// <summary>
        /// Read by Dispose, which skips closing the connection once this flag is true.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// The base constructor runs before this body, so DadosBase already holds the database and
        /// assinatura when the check below runs.
        /// </summary>
        public DetalheDominioDados(Torvazo.Formularios.FerramentasSQL.Database database, string assinatura)
            : base(database, assinatura)
        {
            // Plain ordinal string comparison: it is case-sensitive, and a null argument also
            // fails it, so only the exact constant lets the object be created.
            if (ASSINATURA != assinatura)
            {
                // Throwing here means the caller never receives an instance, so no method can be
                // called with an unmatched assinatura.
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        /// <summary>
        /// Inserts one TFREDET_DOMI row built from the entity's language, table, version and option
        /// codes and its three text fields.
        /// </summary>
        public void Salvar(DetalheDominio detalheDominio)
        {           
            // Only the top-level argument is checked. A null Idioma, Dominio, VersaoDominio or
            // TabelaDominio link inside it throws NullReferenceException while the parameters are
            // added, so the statement is not executed; the finally block still runs.
            if (detalheDominio == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sqlQueryBuilder = new StringBuilder();

                // The column list and the VALUES list are written in the same order, so each
                // column receives the parameter in the matching position; a new column needs an
                // entry in both lists and its own AddInParameter call.
                sqlQueryBuilder.Append("INSERT INTO TFREDET_DOMI (");
                sqlQueryBuilder.Append("COD_IDIO, COD_TAB_DOMI, NUM_VERS_DOMI, COD_OPC_DOMI, SIGL_OPC_DOMI, DESC_OPC_DOMI, DESC_PLUR_OPC_DOMI");
                sqlQueryBuilder.Append(") VALUES (");
                sqlQueryBuilder.Append("@CodigoIdioma, @CodigoTabelaDominio, @NumeroVersaoDominio, @CodigoOpcao, @SiglaOpcaoDominio, @DescricaoOpcaoDominio, @DescricaoPluralOpcaoDominio");
                sqlQueryBuilder.Append(")");

                // cria o comando para insercao dos dados
                this.Database.CreateSqlStringCommand(sqlQueryBuilder.ToString());

                // The table code comes from the deepest link of the chain,
                // Dominio.VersaoDominio.TabelaDominio, while the version and option codes come
                // from the levels above it; the text fields come straight from the entity.
                this.Database.AddInParameter("@CodigoIdioma", detalheDominio.Idioma.CodigoIdioma);
                this.Database.AddInParameter("@CodigoTabelaDominio", detalheDominio.Dominio.VersaoDominio.TabelaDominio.CodigoTabelaDominio);
                this.Database.AddInParameter("@NumeroVersaoDominio", detalheDominio.Dominio.VersaoDominio.NumeroVersaoDominio);
                this.Database.AddInParameter("@CodigoOpcao", detalheDominio.Dominio.CodigoOpcao);
                this.Database.AddInParameter("@SiglaOpcaoDominio", detalheDominio.SiglaOpcaoDominio);
                this.Database.AddInParameter("@DescricaoOpcaoDominio", detalheDominio.DescricaoOpcaoDominio);
                this.Database.AddInParameter("@DescricaoPluralOpcaoDominio", detalheDominio.DescricaoPluralOpcaoDominio);

                // Runs the INSERT. A duplicate key or a missing related row surfaces here as the
                // provider's exception and is passed on by the catch below.
                this.Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace, so callers see the failing call
                // itself; the catch only lets the finally block run first.
                throw;
            }
            finally
            {
                // Runs on success and on failure alike, so each call ends by checking the
                // connection state.
                FecharConexao();
            }
        }

        /// <summary>
        /// Rewrites every column of one row, including the four key columns, so a row can be moved
        /// to another language, table, version or option. The row to change is found with the key
        /// taken from detalheDominioAnterior.
        /// </summary>
        public void Atualizar(DetalheDominio detalheDominio, DetalheDominio detalheDominioAnterior)
        {
            // Both arguments are required: the first supplies the new values, the second supplies
            // the key of the current row.
            if (detalheDominio == null || detalheDominioAnterior == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sqlQueryBuilder = new StringBuilder();

                // The SET list writes all seven columns, so text fields left unset on the new
                // entity are written as whatever value the entity holds.
                sqlQueryBuilder.Append("UPDATE TFREDET_DOMI SET ");
                sqlQueryBuilder.Append("COD_IDIO = @CodigoIdioma, ");
                sqlQueryBuilder.Append("COD_TAB_DOMI = @CodigoTabelaDominio, ");
                sqlQueryBuilder.Append("NUM_VERS_DOMI = @NumeroVersaoDominio, ");
                sqlQueryBuilder.Append("COD_OPC_DOMI = @CodigoOpcao, ");
                sqlQueryBuilder.Append("SIGL_OPC_DOMI = @SiglaOpcaoDominio, ");
                sqlQueryBuilder.Append("DESC_OPC_DOMI = @DescricaoOpcaoDominio, ");
                sqlQueryBuilder.Append("DESC_PLUR_OPC_DOMI = @DescricaoPluralOpcaoDominio ");
                // The WHERE clause uses the separate …Anterior parameters. For example, moving
                // option 3 to option 4 binds @CodigoOpcao = 4 and @CodigoOpcaoAnterior = 3, so the
                // statement finds the row stored under 3 and rewrites it with 4.
                sqlQueryBuilder.Append("WHERE COD_IDIO = @CodigoIdiomaAnterior ");
                sqlQueryBuilder.Append("AND COD_TAB_DOMI = @CodigoTabelaDominioAnterior ");
                sqlQueryBuilder.Append("AND NUM_VERS_DOMI = @NumeroVersaoDominioAnterior ");
                sqlQueryBuilder.Append("AND COD_OPC_DOMI = @CodigoOpcaoAnterior");

                // cria o comando para atualizacao dos dados
                this.Database.CreateSqlStringCommand(sqlQueryBuilder.ToString());

                // These seven parameters feed the SET list; the four below feed the WHERE clause.
                // Both groups must be added before ExecuteNonQuery runs.
                this.Database.AddInParameter("@CodigoIdioma", detalheDominio.Idioma.CodigoIdioma);
                this.Database.AddInParameter("@CodigoTabelaDominio", detalheDominio.Dominio.VersaoDominio.TabelaDominio.CodigoTabelaDominio);
                this.Database.AddInParameter("@NumeroVersaoDominio", detalheDominio.Dominio.VersaoDominio.NumeroVersaoDominio);
                this.Database.AddInParameter("@CodigoOpcao", detalheDominio.Dominio.CodigoOpcao);
                this.Database.AddInParameter("@SiglaOpcaoDominio", detalheDominio.SiglaOpcaoDominio);
                this.Database.AddInParameter("@DescricaoOpcaoDominio", detalheDominio.DescricaoOpcaoDominio);
                this.Database.AddInParameter("@DescricaoPluralOpcaoDominio", detalheDominio.DescricaoPluralOpcaoDominio);
                // Key values of the row as it is stored now, read through the same nested path as
                // the new values.
                this.Database.AddInParameter("@CodigoIdiomaAnterior", detalheDominioAnterior.Idioma.CodigoIdioma);
                this.Database.AddInParameter("@CodigoTabelaDominioAnterior", detalheDominioAnterior.Dominio.VersaoDominio.TabelaDominio.CodigoTabelaDominio);
                this.Database.AddInParameter("@NumeroVersaoDominioAnterior", detalheDominioAnterior.Dominio.VersaoDominio.NumeroVersaoDominio);
                this.Database.AddInParameter("@CodigoOpcaoAnterior", detalheDominioAnterior.Dominio.CodigoOpcao);

                // An UPDATE whose WHERE matches no row is not an error in SQL, so a wrong previous
                // key completes without an exception.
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
        /// Returns the first TFREDET_DOMI row matching the language, table and version, narrowed by
        /// option, description and sigla when those are given, or null when no row matches.
        /// </summary>
        public DetalheDominio Selecionar(string codigoIdioma, string numeroVersaoDominio, TipoDominio codigoTabelaDominio, int codigoOpcaoDominio, string descricaoOpcaoDominio, string siglaOpcaoDominio)
        {
            // Stays null unless the reader yields a row, and that null is what the method returns.
            DetalheDominio detalheDominio = null;

            try
            {
                StringBuilder sqlQueryBuilder = new StringBuilder();

                sqlQueryBuilder.Append("SELECT ");
                sqlQueryBuilder.Append("DetalheDominio.COD_IDIO CodigoIdioma, ");
                sqlQueryBuilder.Append("DetalheDominio.COD_TAB_DOMI CodigoTabelaDominio, ");
                sqlQueryBuilder.Append("DetalheDominio.NUM_VERS_DOMI NumeroVersaoDominio, ");
                sqlQueryBuilder.Append("DetalheDominio.COD_OPC_DOMI CodigoOpcaoDominio, ");
                sqlQueryBuilder.Append("DetalheDominio.SIGL_OPC_DOMI SiglaOpcaoDominio, ");
                sqlQueryBuilder.Append("DetalheDominio.DESC_OPC_DOMI DescricaoOpcaoDominio, ");
                sqlQueryBuilder.Append("DetalheDominio.DESC_PLUR_OPC_DOMI DescricaoPluralOpcaoDominio ");
                sqlQueryBuilder.Append("FROM TFREDET_DOMI DetalheDominio ");
                sqlQueryBuilder.Append("INNER JOIN ");
                sqlQueryBuilder.Append("TFREIDIO Idioma ");
                sqlQueryBuilder.Append("ON DetalheDominio.COD_IDIO = Idioma.COD_IDIO ");
                // The language is matched by Idioma.COD_IDIO_SO, a text code reached through the
                // join to TFREIDIO, not by the numeric COD_IDIO stored in TFREDET_DOMI, so
                // codigoIdioma is passed as a string.
                sqlQueryBuilder.Append("WHERE Idioma.COD_IDIO_SO = @CodigoIdioma ");
                sqlQueryBuilder.Append("AND COD_TAB_DOMI = @CodigoTabelaDominio ");
                sqlQueryBuilder.Append("AND NUM_VERS_DOMI = @NumeroVersaoDominio ");

                // An option code of 0 means no option filter; any other value, including negative
                // ones, adds the condition.
                if (codigoOpcaoDominio != 0 && codigoOpcaoDominio != 0)
                {
                    sqlQueryBuilder.Append(" AND COD_OPC_DOMI = @CodigoOpcaoDominio");
                }

                // Null and empty descriptions both leave the description unfiltered.
                if (!string.IsNullOrEmpty(descricaoOpcaoDominio))
                {
                    sqlQueryBuilder.Append(" AND DESC_OPC_DOMI = @DescricaoOpcaoDominio");
                }

                // Same rule for the sigla: the filter is added only for a non-empty value.
                if (!string.IsNullOrEmpty(siglaOpcaoDominio))
                {
                    sqlQueryBuilder.Append(" AND SIGL_OPC_DOMI = @SiglaOpcaoDominio");
                }

                // cria o comando para selecaoo dos dados
                this.Database.CreateSqlStringCommand(sqlQueryBuilder.ToString());

                // These three parameters match the conditions that are always present in the WHERE
                // clause.
                this.Database.AddInParameter("@CodigoIdioma", codigoIdioma);
                this.Database.AddInParameter("@CodigoTabelaDominio", codigoTabelaDominio);
                this.Database.AddInParameter("@NumeroVersaoDominio", numeroVersaoDominio);

                // Each optional parameter is added under the same test that added its condition.
                // Changing one test without the other leaves a placeholder with no parameter, or
                // adds a parameter that the text never uses.
                if (codigoOpcaoDominio != 0 && codigoOpcaoDominio != 0)
                {
                    this.Database.AddInParameter("@CodigoOpcaoDominio", codigoOpcaoDominio);
                }

                if (!string.IsNullOrEmpty(descricaoOpcaoDominio))
                {
                    this.Database.AddInParameter("@DescricaoOpcaoDominio", descricaoOpcaoDominio);
                }

                if (!string.IsNullOrEmpty(siglaOpcaoDominio))
                {
                    this.Database.AddInParameter("@SiglaOpcaoDominio", siglaOpcaoDominio);
                }

                // The reader is closed by the using block before the finally runs FecharConexao.
                using (IDataReader reader = this.Database.ExecuteReader())
                {
                    // Only the first row is read. The query has no ORDER BY, so when several rows
                    // match, this text does not fix which one is returned.
                    if (reader.Read())
                    {
                        detalheDominio = new DetalheDominio();
                        // Values are converted through ToString and int.Parse with Idioma.Cultura.
                        // A database NULL arrives as DBNull, whose text is empty, and int.Parse of
                        // an empty string throws FormatException.
                        detalheDominio.Idioma.CodigoIdioma = int.Parse(reader["CodigoIdioma"].ToString(), Idioma.Cultura);
                        detalheDominio.Dominio.VersaoDominio.TabelaDominio.CodigoTabelaDominio = int.Parse(reader["CodigoTabelaDominio"].ToString(), Idioma.Cultura);
                        detalheDominio.Dominio.VersaoDominio.NumeroVersaoDominio = int.Parse(reader["NumeroVersaoDominio"].ToString(), Idioma.Cultura);
                        // Checking for empty text first means a NULL option code leaves
                        // CodigoOpcao at its default instead of throwing.
                        if (!string.IsNullOrEmpty(reader["CodigoOpcaoDominio"].ToString()))
                        {
                            detalheDominio.Dominio.CodigoOpcao = int.Parse(reader["CodigoOpcaoDominio"].ToString(), Idioma.Cultura);
                        }
                        // The text fields are copied with ToString, so a NULL column becomes an
                        // empty string on the entity.
                        if (reader["SiglaOpcaoDominio"] != null)
                        {
                            detalheDominio.SiglaOpcaoDominio = reader["SiglaOpcaoDominio"].ToString();
                        }
                        if (reader["DescricaoOpcaoDominio"] != null)
                        {
                            detalheDominio.DescricaoOpcaoDominio = reader["DescricaoOpcaoDominio"].ToString();
                        }
                        if (reader["DescricaoPluralOpcaoDominio"] != null)
                        {
                            detalheDominio.DescricaoPluralOpcaoDominio = reader["DescricaoPluralOpcaoDominio"].ToString();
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

            // Null means no row matched the filters; callers must check for it.
            return detalheDominio;
        }

        /// <summary>
        /// Like Selecionar, but it also joins the TFREDOMI option row, and when
        /// codigoDominioRelacionado is positive it keeps only options whose COD_OPC_DOMI_RELC
        /// equals that value. It returns the first matching row or null.
        /// </summary>
        public DetalheDominio SelecionarNovoRelacionado(string codigoIdioma, string numeroVersaoDominio, TipoDominio codigoTabelaDominio, int codigoOpcaoDominio, string descricaoOpcaoDominio, string siglaOpcaoDominio, int codigoDominioRelacionado)
        {
            DetalheDominio detalheDominio = null;

            try
            {
                StringBuilder sqlQueryBuilder = new StringBuilder();

                sqlQueryBuilder.Append("SELECT ");
                sqlQueryBuilder.Append("  DetalheDominio.COD_IDIO CodigoIdioma, ");
                sqlQueryBuilder.Append("  DetalheDominio.COD_TAB_DOMI CodigoTabelaDominio, ");
                sqlQueryBuilder.Append("  DetalheDominio.NUM_VERS_DOMI NumeroVersaoDominio, ");
                sqlQueryBuilder.Append("  DetalheDominio.COD_OPC_DOMI CodigoOpcaoDominio, ");
                sqlQueryBuilder.Append("  DetalheDominio.SIGL_OPC_DOMI SiglaOpcaoDominio, ");
                sqlQueryBuilder.Append("  DetalheDominio.DESC_OPC_DOMI DescricaoOpcaoDominio, ");
                sqlQueryBuilder.Append("  DetalheDominio.DESC_PLUR_OPC_DOMI DescricaoPluralOpcaoDominio, ");
                sqlQueryBuilder.Append("  Dominio.COD_OPC_DOMI_RELC CodigoDominioRelacionado ");
                sqlQueryBuilder.Append(" FROM TFREDET_DOMI DetalheDominio ");
                sqlQueryBuilder.Append("INNER JOIN TFREIDIO Idioma ");
                sqlQueryBuilder.Append("   ON DetalheDominio.COD_IDIO = Idioma.COD_IDIO ");
                // Joins on table code and option code only. Each detail row can therefore match
                // every TFREDOMI row with the same table and option, whatever its version.
                sqlQueryBuilder.Append("INNER JOIN TFREDOMI Dominio ");
                sqlQueryBuilder.Append("   ON DetalheDominio.COD_TAB_DOMI = Dominio.COD_TAB_DOMI ");
                sqlQueryBuilder.Append("  AND DetalheDominio.COD_OPC_DOMI = Dominio.COD_OPC_DOMI ");
                sqlQueryBuilder.Append("WHERE Idioma.COD_IDIO_SO = @CodigoIdioma ");
                // Columns are qualified with DetalheDominio here because TFREDOMI also has
                // COD_TAB_DOMI and COD_OPC_DOMI; unqualified, SQL Server would reject them as
                // ambiguous.
                sqlQueryBuilder.Append("  AND DetalheDominio.COD_TAB_DOMI = @CodigoTabelaDominio ");
                sqlQueryBuilder.Append("  AND DetalheDominio.NUM_VERS_DOMI = @NumeroVersaoDominio ");

                // Same optional filters as in Selecionar: option code when non-zero, description
                // and sigla when non-empty.
                if (codigoOpcaoDominio != 0 && codigoOpcaoDominio != 0)
                {
                    sqlQueryBuilder.Append(" AND DetalheDominio.COD_OPC_DOMI = @CodigoOpcaoDominio");
                }

                if (!string.IsNullOrEmpty(descricaoOpcaoDominio))
                {
                    sqlQueryBuilder.Append(" AND DetalheDominio.DESC_OPC_DOMI = @DescricaoOpcaoDominio");
                }

                if (!string.IsNullOrEmpty(siglaOpcaoDominio))
                {
                    sqlQueryBuilder.Append(" AND DetalheDominio.SIGL_OPC_DOMI = @SiglaOpcaoDominio");
                }

                // Zero and negative values both mean no related-option filter. For example, 7 adds
                // the condition and binds @CodigoOpcaoDominioRelacionado = 7, while 0 adds
                // neither.
                if (codigoDominioRelacionado > 0)
                {
                    sqlQueryBuilder.Append(" AND Dominio.COD_OPC_DOMI_RELC = @CodigoOpcaoDominioRelacionado");
                }

                // cria o comando para selecaoo dos dados
                this.Database.CreateSqlStringCommand(sqlQueryBuilder.ToString());

                // The base parameters and the optional ones below mirror the text built above,
                // test for test.
                this.Database.AddInParameter("@CodigoIdioma", codigoIdioma);
                this.Database.AddInParameter("@CodigoTabelaDominio", codigoTabelaDominio);
                this.Database.AddInParameter("@NumeroVersaoDominio", numeroVersaoDominio);

                if (codigoOpcaoDominio != 0 && codigoOpcaoDominio != 0)
                {
                    this.Database.AddInParameter("@CodigoOpcaoDominio", codigoOpcaoDominio);
                }

                if (!string.IsNullOrEmpty(descricaoOpcaoDominio))
                {
                    this.Database.AddInParameter("@DescricaoOpcaoDominio", descricaoOpcaoDominio);
                }

                if (!string.IsNullOrEmpty(siglaOpcaoDominio))
                {
                    this.Database.AddInParameter("@SiglaOpcaoDominio", siglaOpcaoDominio);
                }

                // Added under the same positive test as its condition, so the placeholder and its
                // parameter are always present or absent together.
                if (codigoDominioRelacionado > 0)
                {
                    this.Database.AddInParameter("@CodigoOpcaoDominioRelacionado", codigoDominioRelacionado);
                }

                // The reader is closed by the using block before the finally closes the
                // connection.
                using (IDataReader reader = this.Database.ExecuteReader())
                {
                    // Only the first row is mapped, with the same rules as in Selecionar: the
                    // option code is skipped when empty, and text fields become empty strings when
                    // NULL.
                    if (reader.Read())
                    {
                        detalheDominio = new DetalheDominio();
                        detalheDominio.Idioma.CodigoIdioma = int.Parse(reader["CodigoIdioma"].ToString(), Idioma.Cultura);
                        detalheDominio.Dominio.VersaoDominio.TabelaDominio.CodigoTabelaDominio = int.Parse(reader["CodigoTabelaDominio"].ToString(), Idioma.Cultura);
                        detalheDominio.Dominio.VersaoDominio.NumeroVersaoDominio = int.Parse(reader["NumeroVersaoDominio"].ToString(), Idioma.Cultura);
                        if (!string.IsNullOrEmpty(reader["CodigoOpcaoDominio"].ToString()))
                        {
                            detalheDominio.Dominio.CodigoOpcao = int.Parse(reader["CodigoOpcaoDominio"].ToString(), Idioma.Cultura);
                        }
                        if (reader["SiglaOpcaoDominio"] != null)
                        {
                            detalheDominio.SiglaOpcaoDominio = reader["SiglaOpcaoDominio"].ToString();
                        }
                        if (reader["DescricaoOpcaoDominio"] != null)
                        {
                            detalheDominio.DescricaoOpcaoDominio = reader["DescricaoOpcaoDominio"].ToString();
                        }
                        if (reader["DescricaoPluralOpcaoDominio"] != null)
                        {
                            detalheDominio.DescricaoPluralOpcaoDominio = reader["DescricaoPluralOpcaoDominio"].ToString();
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

            // Null when nothing matched the filters.
            return detalheDominio;
        }
  
        /// <summary>
        /// Lists every TFREDET_DOMI row with the given version number, numeric language code
        /// COD_IDIO, and table code; the third argument is compared with COD_TAB_DOMI.
        /// </summary>
        public IList<DetalheDominio> Listar(int numeroVersaoDominio, int codigoIdioma, int codigoTipoUtilizadorDominio)
        {
            // Created before the query runs, so a search with no rows returns an empty list, never
            // null.
            IList<DetalheDominio> detalheDominioTrasnferencia = new List<DetalheDominio>();

            try
            {
                StringBuilder sqlQueryBuilder = new StringBuilder();

                sqlQueryBuilder.Append(" SELECT ");
                sqlQueryBuilder.Append(" TFREDET_DOMI.NUM_VERS_DOMI NumeroVersaoDominio, ");
                sqlQueryBuilder.Append(" TFREDET_DOMI.COD_OPC_DOMI CodigoOpcaoDominio, ");
                sqlQueryBuilder.Append(" TFREDET_DOMI.COD_IDIO CodigoIdioma, ");
                sqlQueryBuilder.Append(" TFREDET_DOMI.COD_TAB_DOMI CodigoTabelaDominio, ");
                sqlQueryBuilder.Append(" TFREDET_DOMI.SIGL_OPC_DOMI SiglaOpcaoDominio, ");
                sqlQueryBuilder.Append(" TFREDET_DOMI.DESC_OPC_DOMI DescricaoOpcaoDominio, ");
                sqlQueryBuilder.Append(" TFREDET_DOMI.DESC_PLUR_OPC_DOMI DescricaoPluralOpcaoDominio ");
                sqlQueryBuilder.Append(" FROM TFREDET_DOMI ");
                // All three filters are required and bound as integers. Unlike Selecionar, there
                // is no join to TFREIDIO, so the numeric language code is used directly.
                sqlQueryBuilder.Append(" WHERE TFREDET_DOMI.NUM_VERS_DOMI = @NumeroVersaoDominio");
                sqlQueryBuilder.Append(" AND TFREDET_DOMI.COD_IDIO = @CodigoIdioma");
                sqlQueryBuilder.Append(" AND TFREDET_DOMI.COD_TAB_DOMI = @CodigoTipoUtilizadorDominio");

                // cria o comando para selecaoo dos dados
                this.Database.CreateSqlStringCommand(sqlQueryBuilder.ToString());

                // Names match the placeholders above, including @CodigoTipoUtilizadorDominio,
                // which carries the table code.
                this.Database.AddInParameter("@NumeroVersaoDominio", numeroVersaoDominio);
                this.Database.AddInParameter("@CodigoIdioma", codigoIdioma);
                this.Database.AddInParameter("@CodigoTipoUtilizadorDominio", codigoTipoUtilizadorDominio);

                using (IDataReader reader = this.Database.ExecuteReader())
                {
                    // Each row becomes a new DetalheDominio, added to the list in the order the
                    // reader returns rows; the query has no ORDER BY.
                    while (reader.Read())
                    {
                        DetalheDominio dd = new DetalheDominio();
                        dd.Dominio.VersaoDominio.NumeroVersaoDominio = int.Parse(reader["NumeroVersaoDominio"].ToString(), Idioma.Cultura);
                        // The option code is parsed without a NULL check, so a NULL there throws
                        // FormatException and stops the listing.
                        dd.Dominio.CodigoOpcao = int.Parse(reader["CodigoOpcaoDominio"].ToString(), Idioma.Cultura);
                        dd.Idioma.CodigoIdioma = int.Parse(reader["CodigoIdioma"].ToString(), Idioma.Cultura);
                        dd.Dominio.VersaoDominio.TabelaDominio.CodigoTabelaDominio = int.Parse(reader["CodigoTabelaDominio"].ToString(), Idioma.Cultura);
                        // Compares with DBNull.Value, so text fields holding NULL keep the
                        // entity's default instead of becoming empty strings.
                        if (reader["SiglaOpcaoDominio"] != DBNull.Value)
                        {
                            dd.SiglaOpcaoDominio = reader["SiglaOpcaoDominio"].ToString();
                        }
                        if (reader["DescricaoOpcaoDominio"] != DBNull.Value)
                        {
                            dd.DescricaoOpcaoDominio = reader["DescricaoOpcaoDominio"].ToString();
                        }
                        if (reader["DescricaoPluralOpcaoDominio"] != DBNull.Value)
                        {
                            dd.DescricaoPluralOpcaoDominio = reader["DescricaoPluralOpcaoDominio"].ToString();
                        }
                        detalheDominioTrasnferencia.Add(dd);
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }


            // Rows read before an exception are not returned, because the exception is rethrown
            // and this line is not reached.
            return detalheDominioTrasnferencia;
        }

        /// <summary>
        /// Lists the option details of one domain table and version, for one kind of user and one
        /// OS language code, joined with the table, version, option and language rows. Either only
        /// root options are returned, or options linked to a given parent table and version,
        /// optionally limited to one parent option. Sort order depends on the domain type.
        /// </summary>
        public IList<DetalheDominio> Listar(string idioma, Int16 codigoTipoUtilizadorDominio, int versaoDominio, int versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, Int16 opcaoDominio)
        {
            // Created up front, so no matching rows yields an empty list.
            IList<DetalheDominio> listaDetalhsDominio = new List<DetalheDominio>();

            try
            {
                StringBuilder sqlQueryBuilder = new StringBuilder();

                // AppendLine ends each fragment with a newline, so the pieces stay separate words
                // in the final SQL without leading spaces.
                sqlQueryBuilder.AppendLine("SELECT       TabelaDominio.COD_TAB_DOMI         AS CodigoTabelaDominio");
                sqlQueryBuilder.AppendLine(",            TabelaDominio.NOME_TAB_DOMI        AS NomeTabelaDominio");
                sqlQueryBuilder.AppendLine(",            TabelaDominio.DESC_TAB_DOMI        AS DescricaoTabelaDominio");
                sqlQueryBuilder.AppendLine(",            TabelaDominio.IND_PERM_ALTE        AS IndicadorPermiteAlteracao");
                sqlQueryBuilder.AppendLine(",            VersaoDominio.NUM_VERS_DOMI        AS NumeroVersaoDominio");
                sqlQueryBuilder.AppendLine(",            VersaoDominio.IND_VERS_ATVA        AS IndicadorVersaoAtiva");
                sqlQueryBuilder.AppendLine(",            Dominio.COD_OPC_DOMI               AS CodigoOpcaoDominio");
                sqlQueryBuilder.AppendLine(",            Dominio.COD_OPC_DOMI_RELC      AS CodigoOpcaoDominioRelacionado");
                sqlQueryBuilder.AppendLine(",            Dominio.COD_TAB_DOMI_RELC          AS CodigoTabelaDominioRelacionado");
                sqlQueryBuilder.AppendLine(",            Dominio.NUM_VERS_DOMI_RELC         AS NumeroVersaoDominioRelacionado");
                sqlQueryBuilder.AppendLine(",            Dominio.COD_TIPO_UTIL_DOMI         AS CodigoTipoUtilizadorDominio");
                sqlQueryBuilder.AppendLine(",            DetalheDominio.DESC_OPC_DOMI       AS DescricaoOpcaoDominio");
                sqlQueryBuilder.AppendLine(",            DetalheDominio.SIGL_OPC_DOMI       AS SiglaOpcaoDominio");
                sqlQueryBuilder.AppendLine(",            DetalheDominio.DESC_PLUR_OPC_DOMI  AS DescricaoPluralOpcaoDominio");
                sqlQueryBuilder.AppendLine(",            Idioma.NOME_IDIO                   AS NomeIdioma");
                sqlQueryBuilder.AppendLine(",            Idioma.COD_IDIO                    AS CodigoIdioma");
                sqlQueryBuilder.AppendLine(",            Idioma.COD_IDIO_SO                 AS CodigoIdiomaSistemaOperacional");
                // Five inner joins: a detail row appears only when its table, version, option and
                // language rows all exist.
                sqlQueryBuilder.AppendLine(" FROM        TFRETAB_DOMI                       AS TabelaDominio");
                sqlQueryBuilder.AppendLine(" INNER JOIN  TFREVERS_TAB_DOMI AS VersaoDominio     ON TabelaDominio.COD_TAB_DOMI = VersaoDominio.COD_TAB_DOMI");
                sqlQueryBuilder.AppendLine(" INNER JOIN  TFREDOMI      AS Dominio           ON Dominio.COD_TAB_DOMI       = VersaoDominio.COD_TAB_DOMI");
                sqlQueryBuilder.AppendLine("        AND  Dominio.NUM_VERS_DOMI = VersaoDominio.NUM_VERS_DOMI");
                sqlQueryBuilder.AppendLine(" INNER JOIN  TFREDET_DOMI  AS DetalheDominio    ON Dominio.COD_TAB_DOMI       = DetalheDominio.COD_TAB_DOMI");
                sqlQueryBuilder.AppendLine("        AND  Dominio.NUM_VERS_DOMI = DetalheDominio.NUM_VERS_DOMI");
                sqlQueryBuilder.AppendLine("        AND  Dominio.COD_OPC_DOMI  = DetalheDominio.COD_OPC_DOMI");
                sqlQueryBuilder.AppendLine(" INNER JOIN  TFREIDIO      AS Idioma            ON DetalheDominio.COD_IDIO    = Idioma.COD_IDIO");
                // Append, not AppendLine, so the first condition chosen below continues the WHERE
                // line.
                sqlQueryBuilder.Append(" WHERE");

                // SemDominioPai selects root options, whose three related columns are all NULL;
                // any other value filters by the parent table it names.
                if (tipoDominioRecursivo != TipoDominio.SemDominioPai)
                {
                    sqlQueryBuilder.AppendLine("       Dominio.COD_TAB_DOMI_RELC         = @TabelaDominioRecursivo");
                    // Passing -1 or lower for opcaoDominio drops the parent-option condition, so
                    // children of every option in the parent table are returned; 0 and above keep
                    // it. For example, 5 keeps only children of parent option 5.
                    if (opcaoDominio > -1) sqlQueryBuilder.AppendLine(" AND         Dominio.COD_OPC_DOMI_RELC = @OpcaoDominio");
                    sqlQueryBuilder.AppendLine(" AND         Dominio.NUM_VERS_DOMI_RELC    = @VersaoDominioRecursivo");
                }
                else
                {
                    // IS NULL is needed because a comparison with NULL never matches in SQL.
                    sqlQueryBuilder.AppendLine("       Dominio.COD_TAB_DOMI_RELC     IS NULL");
                    sqlQueryBuilder.AppendLine(" AND         Dominio.COD_OPC_DOMI_RELC IS NULL");
                    sqlQueryBuilder.AppendLine(" AND         Dominio.NUM_VERS_DOMI_RELC    IS NULL");
                }

                // These four conditions apply in both branches and close the WHERE clause.
                sqlQueryBuilder.AppendLine(" AND         Dominio.COD_TAB_DOMI       = @TabelaDominio");
                sqlQueryBuilder.AppendLine(" AND         Dominio.NUM_VERS_DOMI      = @VersaoDominio");
                sqlQueryBuilder.AppendLine(" AND         Dominio.COD_TIPO_UTIL_DOMI = @CodigoTipoUtilizadorDominio");
                sqlQueryBuilder.AppendLine(" AND         Idioma.COD_IDIO_SO         = @Idioma");

                // ContratosFerramenteaOpercao sorts by table code; the four merchandise types sort
                // by option code; every other type sorts by description.
                if (tipoDominio == TipoDominio.ContratosFerramenteaOpercao)
                {
                    sqlQueryBuilder.AppendLine(" ORDER BY DetalheDominio.COD_TAB_DOMI");
                }
                else if (tipoDominio == TipoDominio.TipoMercadoria
                         || tipoDominio == TipoDominio.TipoMercadoriaFisica
                         || tipoDominio == TipoDominio.CamaraMercadoriaFisica
                         || tipoDominio == TipoDominio.CamaraMercadoria)
                {
                    sqlQueryBuilder.AppendLine(" ORDER BY Dominio.COD_OPC_DOMI");
                }
                else
                {
                    sqlQueryBuilder.AppendLine(" ORDER BY DetalheDominio.DESC_OPC_DOMI");
                }

                // cria o comando para selecao dos dados
                this.Database.CreateSqlStringCommand(sqlQueryBuilder.ToString());

                // Parent parameters are bound under the same tests used when building the text, so
                // a root query carries none of them, and a negative opcaoDominio leaves
                // @OpcaoDominio unbound.
                if (tipoDominioRecursivo != TipoDominio.SemDominioPai)
                {
                    // Enum values are cast to int, so the parameters carry the numeric codes
                    // stored in the table columns.
                    this.Database.AddInParameter("@TabelaDominioRecursivo", (int)tipoDominioRecursivo);
                    if (opcaoDominio > -1) this.Database.AddInParameter("@OpcaoDominio", opcaoDominio);
                    this.Database.AddInParameter("@VersaoDominioRecursivo", (int)versaoDominioRecursivo);
                }

                this.Database.AddInParameter("@TabelaDominio", (int)tipoDominio);
                this.Database.AddInParameter("@VersaoDominio", (int)versaoDominio);
                this.Database.AddInParameter("@CodigoTipoUtilizadorDominio", codigoTipoUtilizadorDominio);
                // The OS language code is compared with Idioma.COD_IDIO_SO as text.
                this.Database.AddInParameter("@Idioma", (string)idioma);

                using (IDataReader reader = this.Database.ExecuteReader())
                {
                    // Each row becomes one DetalheDominio with its table, version, option, parent
                    // and language data filled in.
                    while (reader.Read())
                    {
                        DetalheDominio detalheDominio = new DetalheDominio();
                        detalheDominio.Dominio.VersaoDominio.TabelaDominio.CodigoTabelaDominio = int.Parse(reader["CodigoTabelaDominio"].ToString(), Idioma.Cultura);
                        detalheDominio.Dominio.VersaoDominio.TabelaDominio.NomeTabelaDominio = reader["NomeTabelaDominio"].ToString();
                        detalheDominio.Dominio.VersaoDominio.TabelaDominio.DescricaoTabelaDominio = reader["DescricaoTabelaDominio"].ToString();
                        // bool.Parse accepts only the text "True" or "False", ignoring case and
                        // surrounding spaces, so the indicator columns must render that way
                        // through ToString or the row throws FormatException.
                        detalheDominio.Dominio.VersaoDominio.TabelaDominio.IndicadorPermiteAlteracao = bool.Parse(reader["IndicadorPermiteAlteracao"].ToString());
                        detalheDominio.Dominio.VersaoDominio.NumeroVersaoDominio = int.Parse(reader["NumeroVersaoDominio"].ToString(), Idioma.Cultura);
                        detalheDominio.Dominio.VersaoDominio.IndicadorVersaoAtiva = bool.Parse(reader["IndicadorVersaoAtiva"].ToString());
                        detalheDominio.Dominio.CodigoOpcao = int.Parse(reader["CodigoOpcaoDominio"].ToString(), Idioma.Cultura);
                        // DominioPai is created the first time a related value is set, so the
                        // parent option, table and version codes all land on the same Dominio
                        // instance. Root rows have NULL related columns and leave DominioPai as
                        // the entity built it.
                        if (reader["CodigoOpcaoDominioRelacionado"] != null)
                        {
                            if (reader["CodigoOpcaoDominioRelacionado"] != DBNull.Value)
                            {
                                if (detalheDominio.Dominio.DominioPai == null)
                                {
                                    detalheDominio.Dominio.DominioPai = new Dominio();
                                }
                                detalheDominio.Dominio.DominioPai.CodigoOpcao = int.Parse(reader["CodigoOpcaoDominioRelacionado"].ToString(), Idioma.Cultura);
                            }
                        }
                        // Fills the parent's table code on the same lazily created DominioPai.
                        if (reader["CodigoTabelaDominioRelacionado"] != null)
                        {
                            if (reader["CodigoOpcaoDominioRelacionado"] != DBNull.Value)
                            {
                                if (detalheDominio.Dominio.DominioPai == null)
                                {
                                    detalheDominio.Dominio.DominioPai = new Dominio();
                                }
                                detalheDominio.Dominio.DominioPai.VersaoDominio.TabelaDominio.CodigoTabelaDominio = int.Parse(reader["CodigoTabelaDominioRelacionado"].ToString(), Idioma.Cultura);
                            }
                        }
                        // Fills the parent's version number, completing the parent key of option,
                        // table and version.
                        if (reader["NumeroVersaoDominioRelacionado"] != null)
                        {
                            if (reader["CodigoOpcaoDominioRelacionado"] != DBNull.Value)
                            {
                                if (detalheDominio.Dominio.DominioPai == null)
                                {
                                    detalheDominio.Dominio.DominioPai = new Dominio();
                                }
                                detalheDominio.Dominio.DominioPai.VersaoDominio.NumeroVersaoDominio = int.Parse(reader["NumeroVersaoDominioRelacionado"].ToString(), Idioma.Cultura);
                            }
                        }
                        // The user-kind code is parsed without a NULL check, as are the language
                        // code below.
                        detalheDominio.Dominio.CodigoTipoUtilizadorDominio = int.Parse(reader["CodigoTipoUtilizadorDominio"].ToString(), Idioma.Cultura);
                        if (reader["SiglaOpcaoDominio"] != null)
                        {
                            detalheDominio.SiglaOpcaoDominio = reader["SiglaOpcaoDominio"].ToString();
                        }
                        if (reader["DescricaoOpcaoDominio"] != null)
                        {
                            detalheDominio.DescricaoOpcaoDominio = reader["DescricaoOpcaoDominio"].ToString();
                        }
                        if (reader["DescricaoPluralOpcaoDominio"] != null)
                        {
                            detalheDominio.DescricaoPluralOpcaoDominio = reader["DescricaoPluralOpcaoDominio"].ToString();
                        }
                        // The language is filled with both its numeric code and its OS code, so
                        // callers can match either.
                        detalheDominio.Idioma.CodigoIdioma = int.Parse(reader["CodigoIdioma"].ToString(), Idioma.Cultura);
                        detalheDominio.Idioma.NomeIdioma = reader["NomeIdioma"].ToString();
                        detalheDominio.Idioma.CodigoIdiomaSistemaOperacional = reader["CodigoIdiomaSistemaOperacional"].ToString();

                        listaDetalhsDominio.Add(detalheDominio);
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

            // Rows read before an exception are not returned, because the catch rethrows and this
            // line is not reached.
            return listaDetalhsDominio;
        }

        /// <summary>
        /// Same joins, filters and row mapping as the seven-argument Listar, with two differences:
        /// the parent-option condition is always part of the query for a non-root request, and
        /// results are always sorted by description. It returns a concrete List.
        /// </summary>
        public List<DetalheDominio> ListarDominio(string idioma, Int16 codigoTipoUtilizadorDominio, int versaoDominio, int versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, Int16 opcaoDominio)
        {
            // Starts empty, so a query with no matching rows returns an empty list.
            List<DetalheDominio> listaDetalhsDominio = new List<DetalheDominio>();

            try
            {
                StringBuilder sqlQueryBuilder = new StringBuilder();

                sqlQueryBuilder.Append("SELECT");
                sqlQueryBuilder.Append(" TabelaDominio.COD_TAB_DOMI CodigoTabelaDominio");
                sqlQueryBuilder.Append(", TabelaDominio.NOME_TAB_DOMI NomeTabelaDominio");
                sqlQueryBuilder.Append(", TabelaDominio.DESC_TAB_DOMI DescricaoTabelaDominio");
                sqlQueryBuilder.Append(", TabelaDominio.IND_PERM_ALTE IndicadorPermiteAlteracao");
                sqlQueryBuilder.Append(", VersaoDominio.NUM_VERS_DOMI NumeroVersaoDominio");
                sqlQueryBuilder.Append(", VersaoDominio.IND_VERS_ATVA IndicadorVersaoAtiva");
                sqlQueryBuilder.Append(", Dominio.COD_OPC_DOMI CodigoOpcaoDominio");
                sqlQueryBuilder.Append(", Dominio.COD_OPC_DOMI_RELC CodigoOpcaoDominioRelacionado");
                sqlQueryBuilder.Append(", Dominio.COD_TAB_DOMI_RELC CodigoTabelaDominioRelacionado");
                sqlQueryBuilder.Append(", Dominio.NUM_VERS_DOMI_RELC NumeroVersaoDominioRelacionado");
                sqlQueryBuilder.Append(", Dominio.COD_TIPO_UTIL_DOMI CodigoTipoUtilizadorDominio");
                sqlQueryBuilder.Append(", DetalheDominio.DESC_OPC_DOMI DescricaoOpcaoDominio");
                sqlQueryBuilder.Append(", DetalheDominio.SIGL_OPC_DOMI SiglaOpcaoDominio");
                sqlQueryBuilder.Append(", DetalheDominio.DESC_PLUR_OPC_DOMI DescricaoPluralOpcaoDominio");
                sqlQueryBuilder.Append(", Idioma.NOME_IDIO NomeIdioma");
                sqlQueryBuilder.Append(", Idioma.COD_IDIO CodigoIdioma");
                sqlQueryBuilder.Append(", Idioma.COD_IDIO_SO CodigoIdiomaSistemaOperacional");
                sqlQueryBuilder.Append(" FROM");
                sqlQueryBuilder.Append(" TFRETAB_DOMI TabelaDominio");
                sqlQueryBuilder.Append(" INNER JOIN");
                sqlQueryBuilder.Append(" TFREVERS_TAB_DOMI VersaoDominio");
                sqlQueryBuilder.Append(" ON TabelaDominio.COD_TAB_DOMI = VersaoDominio.COD_TAB_DOMI");
                sqlQueryBuilder.Append(" INNER JOIN");
                sqlQueryBuilder.Append(" TFREDOMI Dominio");
                sqlQueryBuilder.Append(" ON Dominio.COD_TAB_DOMI = VersaoDominio.COD_TAB_DOMI");
                sqlQueryBuilder.Append(" AND");
                sqlQueryBuilder.Append(" Dominio.NUM_VERS_DOMI = VersaoDominio.NUM_VERS_DOMI");
                sqlQueryBuilder.Append(" INNER JOIN");
                sqlQueryBuilder.Append(" TFREDET_DOMI DetalheDominio");
                sqlQueryBuilder.Append(" ON Dominio.COD_TAB_DOMI = DetalheDominio.COD_TAB_DOMI");
                sqlQueryBuilder.Append(" AND");
                sqlQueryBuilder.Append(" Dominio.NUM_VERS_DOMI = DetalheDominio.NUM_VERS_DOMI");
                sqlQueryBuilder.Append(" AND");
                sqlQueryBuilder.Append(" Dominio.COD_OPC_DOMI = DetalheDominio.COD_OPC_DOMI");
                sqlQueryBuilder.Append(" INNER JOIN");
                sqlQueryBuilder.Append(" TFREIDIO Idioma");
                sqlQueryBuilder.Append(" ON DetalheDominio.COD_IDIO = Idioma.COD_IDIO");
                sqlQueryBuilder.Append(" WHERE");

                // Root options have all three related columns NULL, written with IS NULL because
                // comparing with NULL never matches.
                if (tipoDominioRecursivo == TipoDominio.SemDominioPai)
                {
                    sqlQueryBuilder.Append(" Dominio.COD_TAB_DOMI_RELC IS NULL");
                    sqlQueryBuilder.Append(" AND");
                    sqlQueryBuilder.Append(" Dominio.COD_OPC_DOMI_RELC IS NULL");
                    sqlQueryBuilder.Append(" AND");
                    sqlQueryBuilder.Append(" Dominio.NUM_VERS_DOMI_RELC IS NULL");
                }
                else
                {
                    sqlQueryBuilder.Append(" Dominio.COD_TAB_DOMI_RELC = @TabelaDominioRecursivo");
                    sqlQueryBuilder.Append(" AND");
                    // Unlike Listar, a negative opcaoDominio does not remove this condition; it is
                    // bound and compared as is. For example, -1 matches only rows whose
                    // COD_OPC_DOMI_RELC is -1.
                    sqlQueryBuilder.Append(" Dominio.COD_OPC_DOMI_RELC = @OpcaoDominio");
                    sqlQueryBuilder.Append(" AND");
                    sqlQueryBuilder.Append(" Dominio.NUM_VERS_DOMI_RELC = @VersaoDominioRecursivo");
                }

                // The shared conditions start with AND because one of the two branches above
                // always writes the first condition.
                sqlQueryBuilder.Append(" AND");
                sqlQueryBuilder.Append(" Dominio.COD_TAB_DOMI = @TabelaDominio");
                sqlQueryBuilder.Append(" AND");
                sqlQueryBuilder.Append(" Dominio.NUM_VERS_DOMI = @VersaoDominio");
                sqlQueryBuilder.Append(" AND");
                sqlQueryBuilder.Append(" Dominio.COD_TIPO_UTIL_DOMI = @CodigoTipoUtilizadorDominio");
                sqlQueryBuilder.Append(" AND");
                sqlQueryBuilder.Append(" Idioma.COD_IDIO_SO = @Idioma");
                // Fixed sort for every domain type, unlike the type-based ordering in Listar.
                sqlQueryBuilder.Append(" ORDER BY DetalheDominio.DESC_OPC_DOMI");

                // cria o comando para selecaoo dos dados
                this.Database.CreateSqlStringCommand(sqlQueryBuilder.ToString());

                // Parent parameters exist only for non-root requests, matching the branch that
                // placed their placeholders in the text.
                if (tipoDominioRecursivo != TipoDominio.SemDominioPai)
                {
                    this.Database.AddInParameter("@TabelaDominioRecursivo", (int)tipoDominioRecursivo);
                    this.Database.AddInParameter("@OpcaoDominio", opcaoDominio);
                    this.Database.AddInParameter("@VersaoDominioRecursivo", (int)versaoDominioRecursivo);
                }

                // Enum arguments are cast to int to bind the stored numeric codes.
                this.Database.AddInParameter("@TabelaDominio", (int)tipoDominio);
                this.Database.AddInParameter("@VersaoDominio", (int)versaoDominio);
                this.Database.AddInParameter("@CodigoTipoUtilizadorDominio", codigoTipoUtilizadorDominio);
                this.Database.AddInParameter("@Idioma", (string)idioma);

                // The reader is disposed before the finally block checks the connection.
                using (IDataReader reader = this.Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        DetalheDominio detalheDominio = new DetalheDominio();
                        // Mapping is the same as in Listar: int.Parse with Idioma.Cultura for
                        // codes, bool.Parse for the two indicators, and a DominioPai created on
                        // first use for the related values.
                        detalheDominio.Dominio.VersaoDominio.TabelaDominio.CodigoTabelaDominio = int.Parse(reader["CodigoTabelaDominio"].ToString(), Idioma.Cultura);
                        detalheDominio.Dominio.VersaoDominio.TabelaDominio.NomeTabelaDominio = reader["NomeTabelaDominio"].ToString();
                        detalheDominio.Dominio.VersaoDominio.TabelaDominio.DescricaoTabelaDominio = reader["DescricaoTabelaDominio"].ToString();
                        detalheDominio.Dominio.VersaoDominio.TabelaDominio.IndicadorPermiteAlteracao = bool.Parse(reader["IndicadorPermiteAlteracao"].ToString());
                        detalheDominio.Dominio.VersaoDominio.NumeroVersaoDominio = int.Parse(reader["NumeroVersaoDominio"].ToString(), Idioma.Cultura);
                        detalheDominio.Dominio.VersaoDominio.IndicadorVersaoAtiva = bool.Parse(reader["IndicadorVersaoAtiva"].ToString());
                        detalheDominio.Dominio.CodigoOpcao = int.Parse(reader["CodigoOpcaoDominio"].ToString(), Idioma.Cultura);
                        // The first related value to arrive creates DominioPai; the two checks
                        // below reuse that instance.
                        if (reader["CodigoOpcaoDominioRelacionado"] != null)
                        {
                            if (reader["CodigoOpcaoDominioRelacionado"] != DBNull.Value)
                            {
                                if (detalheDominio.Dominio.DominioPai == null)
                                {
                                    detalheDominio.Dominio.DominioPai = new Dominio();
                                }
                                detalheDominio.Dominio.DominioPai.CodigoOpcao = int.Parse(reader["CodigoOpcaoDominioRelacionado"].ToString(), Idioma.Cultura);
                            }
                        }
                        if (reader["CodigoTabelaDominioRelacionado"] != null)
                        {
                            if (reader["CodigoOpcaoDominioRelacionado"] != DBNull.Value)
                            {
                                if (detalheDominio.Dominio.DominioPai == null)
                                {
                                    detalheDominio.Dominio.DominioPai = new Dominio();
                                }
                                detalheDominio.Dominio.DominioPai.VersaoDominio.TabelaDominio.CodigoTabelaDominio = int.Parse(reader["CodigoTabelaDominioRelacionado"].ToString(), Idioma.Cultura);
                            }
                        }
                        if (reader["NumeroVersaoDominioRelacionado"] != null)
                        {
                            if (reader["CodigoOpcaoDominioRelacionado"] != DBNull.Value)
                            {
                                if (detalheDominio.Dominio.DominioPai == null)
                                {
                                    detalheDominio.Dominio.DominioPai = new Dominio();
                                }
                                detalheDominio.Dominio.DominioPai.VersaoDominio.NumeroVersaoDominio = int.Parse(reader["NumeroVersaoDominioRelacionado"].ToString(), Idioma.Cultura);
                            }
                        }
                        // The user-kind code, language code and names are read without NULL
                        // checks.
                        detalheDominio.Dominio.CodigoTipoUtilizadorDominio = int.Parse(reader["CodigoTipoUtilizadorDominio"].ToString(), Idioma.Cultura);
                        if (reader["SiglaOpcaoDominio"] != null)
                        {
                            detalheDominio.SiglaOpcaoDominio = reader["SiglaOpcaoDominio"].ToString();
                        }
                        if (reader["DescricaoOpcaoDominio"] != null)
                        {
                            detalheDominio.DescricaoOpcaoDominio = reader["DescricaoOpcaoDominio"].ToString();
                        }
                        if (reader["DescricaoPluralOpcaoDominio"] != null)
                        {
                            detalheDominio.DescricaoPluralOpcaoDominio = reader["DescricaoPluralOpcaoDominio"].ToString();
                        }
                        detalheDominio.Idioma.CodigoIdioma = int.Parse(reader["CodigoIdioma"].ToString(), Idioma.Cultura);
                        detalheDominio.Idioma.NomeIdioma = reader["NomeIdioma"].ToString();
                        detalheDominio.Idioma.CodigoIdiomaSistemaOperacional = reader["CodigoIdiomaSistemaOperacional"].ToString();
                        listaDetalhsDominio.Add(detalheDominio);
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

            return listaDetalhsDominio;
        }

        /// <summary>
        /// When disposing is true and the flag is not set, it closes the connection through
        /// FecharConexao; any failure is rethrown.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!this._isDisposed)
                {
                    // Only the managed path closes the connection; a call with disposing false
                    // goes straight to the base.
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
                // In the finally block so the base cleanup runs even if closing the connection
                // throws.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Closes _conexao when it is set and its state is anything other than Closed; a null or
        /// already closed connection is left as it is, so repeated calls do nothing more.
        /// </summary>
        private void FecharConexao()
        {
            if (this._conexao != null)
            {
                // Comparing with Closed also covers states such as Open and Broken, which are
                // closed too.
                if (this._conexao.State != ConnectionState.Closed)
                {
                    this._conexao.Close();
                }
            }
        }
    }
}
