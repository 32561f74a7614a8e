/*
 * Stores and queries the per-language account descriptions in TFREDET_CON, whose rows are matched
 * on seven columns: COD_IDIO, COD_TIPO_DOCM, COD_TIPO_EMP, COD_TIPO_DFIN, COD_TIPO_INFO_FINA,
 * NUM_VERS_PCON and NUM_CON. All queries but Listar join TFREPCON on the six non-language columns
 * to read the account flags, and most also join TFREIDIO so they can filter by a language code
 * string. Each data method builds SQL in a StringBuilder, creates a command on the inherited
 * Database, adds named parameters, executes, copies columns into DetalhePlanoConta objects and
 * calls FecharConexao in finally. The parameter calls name no command, so CreateSqlStringCommand
 * must come first in each method.
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Data-access class for TFREDET_CON built on DadosBase, which supplies the Database property
    /// and the Dispose chain. Every method sends its commands through the one inherited Database
    /// object. CreateSqlStringCommand sets that object's command, and later calls fill and run it.
    /// So one method's calls must not be interleaved with another's on the same instance.
    /// </summary>
    public class DetalhePlanoContaDados : DadosBase
    {
        /// <summary>
        /// Fixed value the constructor compares with the assinatura argument. A caller must pass
        /// exactly this string, or construction fails.
        /// </summary>
        private const string ASSINATURA = "4F97C3BE-0A4C-4320-AD3B-733256F54EC0";
        /// <summary>
        /// Connection field that FecharConexao closes when it is non-null and not already closed.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Disposal flag read by Dispose. While it is false, a call with disposing true reaches
        /// FecharConexao.
        /// </summary>
        private bool _isDisposed = false;

        #region Construtores

        /// <summary>
        /// The database and assinatura arguments go to the DadosBase constructor first. So the base
        /// constructor has already run by the time the signature check below throws.
        /// </summary>
        public DetalhePlanoContaDados(Database database, String assinatura) : base(database, assinatura)
        {
            // C# string inequality is ordinal and case-sensitive. A value that differs only in
            // letter case, such as lower-case hex digits, fails and throws a plain Exception.
            if (ASSINATURA != assinatura)
                throw new Exception("Assinatura de assembly inválida!");
        }

        #endregion

        #region Métodos
        /// <summary>
        /// Inserts one TFREDET_CON row from detalhePlanoConta. The six account values come from
        /// PlanoConta and its VersaoPlanoConta, the language from Idioma and the text from
        /// DescricaoConta. Nothing is read back: the method returns once ExecuteNonQuery completes,
        /// or rethrows its error.
        /// </summary>
        public void Salvar(DetalhePlanoConta detalhePlanoConta)
        {
            // Only the top-level object is checked. A null Idioma, PlanoConta or VersaoPlanoConta
            // raises NullReferenceException while the parameters are being added, before anything
            // reaches the database, and the finally block still runs.
            if (detalhePlanoConta == null)
                throw new Exception("Parâmetro não pode ser nulo!");

            // The try is there for its finally. Whatever happens while the command is being built
            // or executed, FecharConexao runs afterwards.
            try
            {
                StringBuilder query = new StringBuilder();

                query.Append("INSERT INTO TFREDET_CON (");
                // The column list and the VALUES placeholder list correspond one to one by
                // position. The seventh column, NUM_CON, takes @NumeroConta, and DESC_CON takes
                // @DescricaoConta. Reordering one list without the other would store values in the
                // wrong columns.
                query.Append("COD_IDIO, COD_TIPO_DOCM, COD_TIPO_EMP, COD_TIPO_DFIN, COD_TIPO_INFO_FINA, NUM_VERS_PCON, NUM_CON, DESC_CON");
                query.Append(") VALUES (");
                query.Append("@CodigoIdioma, @CodigoTipoDocumento, @CodigoTipoEmpresa, @CodigoTipoDemonstracaoFinanceira, @CodigoTipoInformacaoFinanceira, @NumeroVersaoPlanoConta, @NumeroConta, @DescricaoConta");
                query.Append(")");

                // Creates the command that the following AddInParameter calls and ExecuteNonQuery
                // act on, so it must come before them.
                Database.CreateSqlStringCommand(query.ToString());
                // Each value is read through the entity's nested objects. The eight parameters
                // match the eight placeholders by name, and none is conditional, so all eight are
                // always bound.
                Database.AddInParameter("@CodigoIdioma", detalhePlanoConta.Idioma.CodigoIdioma);
                Database.AddInParameter("@CodigoTipoDocumento", detalhePlanoConta.PlanoConta.VersaoPlanoConta.CodigoTipoDocumento);
                Database.AddInParameter("@CodigoTipoEmpresa", detalhePlanoConta.PlanoConta.VersaoPlanoConta.CodigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", detalhePlanoConta.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira);
                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", detalhePlanoConta.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira);
                Database.AddInParameter("@NumeroVersaoPlanoConta", detalhePlanoConta.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta);
                Database.AddInParameter("@NumeroConta", detalhePlanoConta.PlanoConta.NumeroConta);
                // This method writes only to TFREDET_CON. It does not create the matching TFREPCON
                // row, which Selecionar's inner join needs before it can find this description.
                Database.AddInParameter("@DescricaoConta", detalhePlanoConta.DescricaoConta);

                // The affected-row count is not read. A database error, such as one raised for a
                // duplicate row, reaches the caller through the catch below.
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                // throw; rethrows the same exception object with its original stack trace, so
                // callers see the database error unchanged.
                throw;
            }
            finally
            {
                // Runs in every case: after success, after the rethrow, and after a
                // NullReferenceException from a missing nested object.
                FecharConexao();
            }
        }

        /// <summary>
        /// Rows are matched by the key taken from detalhePlanoContaAnterior, in the WHERE clause. The key
        /// columns are then set to the values from detalhePlanoConta, and DESC_CON is set
        /// from detalhePlanoConta.
        /// </summary>
        public void Atualizar(DetalhePlanoConta detalhePlanoConta, DetalhePlanoConta detalhePlanoContaAnterior)
        {
            // Both arguments are required. detalhePlanoConta supplies the new values and
            // detalhePlanoContaAnterior the values that locate the row. As in Salvar, their nested
            // Idioma, PlanoConta and VersaoPlanoConta objects are not checked here.
            if (detalhePlanoConta == null || detalhePlanoContaAnterior == null)
                throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                StringBuilder query = new StringBuilder();

                // All seven key columns are rewritten along with DESC_CON, so one call can move a
                // description to another language, version or account as well as change its text.
                // Example: an old NUM_CON of 10 with a new NUM_CON of 12 relocates the row under
                // account 12.
                query.Append("UPDATE TFREDET_CON SET ");
                // The SET list uses the unsuffixed parameters, and the WHERE list below uses the
                // "Anterior" ones. Swapping either set of names changes which row is located and
                // what it becomes.
                query.Append("COD_IDIO = @CodigoIdioma, ");
                query.Append("COD_TIPO_DOCM = @CodigoTipoDocumento, ");
                query.Append("COD_TIPO_EMP = @CodigoTipoEmpresa, ");
                query.Append("COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira, ");
                query.Append("COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira, ");
                query.Append("NUM_VERS_PCON = @NumeroVersaoPlanoConta, ");
                query.Append("NUM_CON = @NumeroConta, ");
                // DESC_CON takes its new value from detalhePlanoConta, like the key columns. The
                // description in detalhePlanoContaAnterior is never read.
                query.Append("DESC_CON = @DescricaoConta ");
                // All seven old values must match. If the same object is passed as both arguments,
                // the row is rewritten with its own key, and only DESC_CON can change.
                query.Append("WHERE COD_IDIO = @CodigoIdiomaAnterior ");
                query.Append("AND COD_TIPO_DOCM = @CodigoTipoDocumentoAnterior ");
                query.Append("AND COD_TIPO_EMP = @CodigoTipoEmpresaAnterior ");
                query.Append("AND COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceiraAnterior ");
                query.Append("AND COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceiraAnterior ");
                query.Append("AND NUM_VERS_PCON = @NumeroVersaoPlanoContaAnterior ");
                query.Append("AND NUM_CON = @NumeroContaAnterior");

                // The SQL text is complete before the command is created. Fifteen parameters are
                // then bound to it: eight for SET and seven for WHERE.
                Database.CreateSqlStringCommand(query.ToString());
                // These unsuffixed parameters feed the SET clause, DESC_CON included.
                Database.AddInParameter("@CodigoIdioma", detalhePlanoConta.Idioma.CodigoIdioma);
                Database.AddInParameter("@CodigoTipoDocumento", detalhePlanoConta.PlanoConta.VersaoPlanoConta.CodigoTipoDocumento);
                Database.AddInParameter("@CodigoTipoEmpresa", detalhePlanoConta.PlanoConta.VersaoPlanoConta.CodigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", detalhePlanoConta.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira);
                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", detalhePlanoConta.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira);
                Database.AddInParameter("@NumeroVersaoPlanoConta", detalhePlanoConta.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta);
                Database.AddInParameter("@NumeroConta", detalhePlanoConta.PlanoConta.NumeroConta);
                Database.AddInParameter("@DescricaoConta", detalhePlanoConta.DescricaoConta);

                // These parameters feed only the WHERE clause. There is no
                // "@DescricaoContaAnterior", because the SQL does not use one.
                Database.AddInParameter("@CodigoIdiomaAnterior", detalhePlanoContaAnterior.Idioma.CodigoIdioma);
                // The old-key values come only from the second argument. If
                // detalhePlanoContaAnterior carries a key that is no longer in the table, no row
                // matches and nothing changes.
                Database.AddInParameter("@CodigoTipoDocumentoAnterior", detalhePlanoContaAnterior.PlanoConta.VersaoPlanoConta.CodigoTipoDocumento);
                Database.AddInParameter("@CodigoTipoEmpresaAnterior", detalhePlanoContaAnterior.PlanoConta.VersaoPlanoConta.CodigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDemonstracaoFinanceiraAnterior", detalhePlanoContaAnterior.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira);
                Database.AddInParameter("@CodigoTipoInformacaoFinanceiraAnterior", detalhePlanoContaAnterior.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira);
                Database.AddInParameter("@NumeroVersaoPlanoContaAnterior", detalhePlanoContaAnterior.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta);
                Database.AddInParameter("@NumeroContaAnterior", detalhePlanoContaAnterior.PlanoConta.NumeroConta);

                // When no row matches the old key, zero rows are updated and the call still
                // returns normally, because the count from ExecuteNonQuery is not examined.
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
        /// Fetches one description by the full seven-value key, all passed as strings. It returns
        /// the description with the account's fixed-account and level-validation flags from
        /// TFREPCON, or null when no row matches. codigoTipoDemonstracaoFinanceira is the only
        /// optional filter: null or empty leaves COD_TIPO_DFIN unconstrained.
        /// </summary>
        public DetalhePlanoConta Selecionar(string codigoIdioma, string numeroVersaoPlanoConta, string codigoTipoEmpresa, string codigoTipoDocumento, string codigoTipoDemonstracaoFinanceira, string codigoTipoInformacaoFinanceira, string numeroConta)
        {
            // Stays null unless the reader yields a row, which is how the caller learns that
            // nothing matched.
            DetalhePlanoConta detalhePlanoCont = null;
            try
            {
                StringBuilder query = new StringBuilder();

                query.Append("SELECT ");
                // Each column gets an alias equal to the name later used with the reader indexer.
                // Renaming an alias without changing the matching reader key makes that lookup
                // fail at run time.
                query.Append("TFREDET_CON.COD_IDIO CodigoIdioma, ");
                query.Append("TFREDET_CON.COD_TIPO_DOCM CodigoTipoDocumento, ");
                query.Append("TFREDET_CON.COD_TIPO_EMP CodigoTipoEmpresa, ");
                query.Append("TFREDET_CON.COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira, ");
                query.Append("TFREDET_CON.COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira, ");
                query.Append("TFREDET_CON.NUM_VERS_PCON NumeroVersaoPlanoConta, ");
                query.Append("TFREDET_CON.NUM_CON NumeroConta, ");
                query.Append("TFREDET_CON.DESC_CON DescricaoConta, ");
                // Only these two flags come from TFREPCON. This method leaves the order number and
                // the quantity and decimal indicators at the entity's defaults.
                query.Append("TFREPCON.IND_CON_FIX IndicadorContaFixa, ");
                query.Append("TFREPCON.IND_VALD_NIV IndicadorValidacaoNivel ");
                query.Append("FROM TFREDET_CON ");
                
                // This is an inner join. A description whose account has no TFREPCON row under the
                // same six values produces no result row, so the method returns null even though
                // TFREDET_CON holds the description.
                query.Append("INNER JOIN TFREPCON ");
                query.Append("ON  ");
                // The join uses the six account columns without COD_IDIO, so every language's
                // description of an account meets the same TFREPCON row.
                query.Append("TFREDET_CON.COD_TIPO_EMP = TFREPCON.COD_TIPO_EMP AND  ");
                query.Append("TFREDET_CON.COD_TIPO_DOCM = TFREPCON.COD_TIPO_DOCM AND ");
                query.Append("TFREDET_CON.NUM_VERS_PCON = TFREPCON.NUM_VERS_PCON AND ");
                query.Append("TFREDET_CON.COD_TIPO_INFO_FINA = TFREPCON.COD_TIPO_INFO_FINA AND  ");
                query.Append("TFREDET_CON.COD_TIPO_DFIN = TFREPCON.COD_TIPO_DFIN AND ");
                query.Append("TFREDET_CON.NUM_CON = TFREPCON.NUM_CON      ");

                // COD_IDIO is compared directly with the string codigoIdioma. The list methods
                // instead match the language through TFREIDIO.COD_IDIO_SO.
                query.Append("WHERE TFREDET_CON.COD_IDIO = @CodigoIdioma ");
                query.Append("AND TFREDET_CON.COD_TIPO_DOCM = @CodigoTipoDocumento ");
                query.Append("AND TFREDET_CON.COD_TIPO_EMP = @CodigoTipoEmpresa ");

                // When the statement-type code is omitted, several rows that differ only in
                // COD_TIPO_DFIN can match. The reader below takes just the first one, and with no
                // ORDER BY, which row comes first is not fixed.
                if (!String.IsNullOrEmpty(codigoTipoDemonstracaoFinanceira))
                {
                    query.Append("AND TFREDET_CON.COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira ");
                }
                
                // These conditions always apply. A null or empty string for any of them is bound
                // and compared as given; the condition is not dropped.
                query.Append("AND TFREDET_CON.COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira ");
                query.Append("AND TFREDET_CON.NUM_VERS_PCON = @NumeroVersaoPlanoConta ");
                query.Append("AND TFREDET_CON.NUM_CON = @NumeroConta");

                Database.CreateSqlStringCommand(query.ToString());
                Database.AddInParameter("@CodigoIdioma", codigoIdioma);
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                Database.AddInParameter("@CodigoTipoEmpresa", codigoTipoEmpresa);
                // Uses the same test as the SQL fragment above, so
                // @CodigoTipoDemonstracaoFinanceira is bound exactly when the text contains it.
                // Changing one test without the other leaves a placeholder without a value, or a
                // value without a placeholder.
                if (!String.IsNullOrEmpty(codigoTipoDemonstracaoFinanceira))
                {
                    Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", codigoTipoDemonstracaoFinanceira);
                }
                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", codigoTipoInformacaoFinanceira);
                Database.AddInParameter("@NumeroVersaoPlanoConta", numeroVersaoPlanoConta);
                Database.AddInParameter("@NumeroConta", numeroConta);

                // The using block disposes the reader before the finally block calls
                // FecharConexao.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Read is called once, so at most one row is mapped even when the query
                    // returns more.
                    if (reader.Read())
                    {
                        detalhePlanoCont = new DetalhePlanoConta();
                        // The language code is turned into text and parsed as an Int32 with the
                        // Idioma.Cultura format provider. Text with a fraction or non-digit
                        // characters, such as 3.0, throws FormatException.
                        detalhePlanoCont.Idioma.CodigoIdioma = Int32.Parse(reader["CodigoIdioma"].ToString(), Idioma.Cultura);
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.CodigoTipoDocumento = reader["CodigoTipoDocumento"].ToString();
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.CodigoTipoEmpresa = reader["CodigoTipoEmpresa"].ToString();
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = reader["CodigoTipoDemonstracaoFinanceira"].ToString();
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = reader["CodigoTipoInformacaoFinanceira"].ToString();
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = reader["NumeroVersaoPlanoConta"].ToString();
                        detalhePlanoCont.PlanoConta.NumeroConta = reader["NumeroConta"].ToString();
                        // Convert.ToBoolean on the raw value treats a numeric 0 as false and any
                        // other number as true. A database null in this column would throw
                        // InvalidCastException.
                        detalhePlanoCont.PlanoConta.IndicadorContaFixa = Convert.ToBoolean(reader["IndicadorContaFixa"]);
                        detalhePlanoCont.PlanoConta.IndicadorValidacaoNivel = Convert.ToBoolean(reader["IndicadorValidacaoNivel"]);
                        if (reader["DescricaoConta"] != null)
                        {
                            detalhePlanoCont.DescricaoConta = reader["DescricaoConta"].ToString();
                        }
                    }
                }

                // Returning from inside try still runs the finally block before control reaches
                // the caller.
                return detalhePlanoCont;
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
        /// Returns every row of TFREDET_CON with no filter or join, so each entity carries only the
        /// key and the description. The PlanoConta flags and order number stay at their defaults.
        /// An empty table yields an empty list, never null.
        /// </summary>
        public IList<DetalhePlanoConta> Listar()
        {
            IList<DetalhePlanoConta> lstConta = new List<DetalhePlanoConta>();
            try
            {
                StringBuilder query = new StringBuilder();

                query.Append("SELECT ");
                query.Append("COD_IDIO CodigoIdioma, ");
                query.Append("COD_TIPO_DOCM CodigoTipoDocumento, ");
                query.Append("COD_TIPO_EMP CodigoTipoEmpresa, ");
                query.Append("COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira, ");
                query.Append("COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira, ");
                query.Append("NUM_VERS_PCON NumeroVersaoPlanoConta, ");
                query.Append("NUM_CON NumeroConta, ");
                query.Append("DESC_CON DescricaoConta ");
                // With no ORDER BY, the order of the returned list is whatever the database
                // produces.
                query.Append("FROM TFREDET_CON ");
                
                Database.CreateSqlStringCommand(query.ToString());

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // A new DetalhePlanoConta is created for each row, so no two list entries
                    // share an instance.
                    while (reader.Read())
                    {
                        DetalhePlanoConta detalhePlanoCont = new DetalhePlanoConta();
                        detalhePlanoCont.Idioma.CodigoIdioma = Int32.Parse(reader["CodigoIdioma"].ToString(), Idioma.Cultura);
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.CodigoTipoDocumento = reader["CodigoTipoDocumento"].ToString();
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.CodigoTipoEmpresa = reader["CodigoTipoEmpresa"].ToString();
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = reader["CodigoTipoDemonstracaoFinanceira"].ToString();
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = reader["CodigoTipoInformacaoFinanceira"].ToString();
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = reader["NumeroVersaoPlanoConta"].ToString();
                        detalhePlanoCont.PlanoConta.NumeroConta = reader["NumeroConta"].ToString();
                        if (reader["DescricaoConta"] != null)
                        {
                            detalhePlanoCont.DescricaoConta = reader["DescricaoConta"].ToString();
                        }

                        lstConta.Add(detalhePlanoCont);
                    }
                }

                // The list is fully built before it is returned. The reader was disposed at the
                // end of the using block, so nothing in the list stays attached to it.
                return lstConta;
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
        /// Lists the descriptions of every account in one plan version, given as VersaoPlanoConta,
        /// for the language whose TFREIDIO.COD_IDIO_SO equals idioma, ignoring letter case. Each
        /// entity also gets the fixed-account flag from TFREPCON. All five version filters are
        /// mandatory, and versao must not be null, because its properties are read while the
        /// parameters are bound.
        /// </summary>
        public IList<DetalhePlanoConta> ListarInformacoesFinanceiras(string idioma, VersaoPlanoConta versao)
        {
            IList<DetalhePlanoConta> lstConta = new List<DetalhePlanoConta>();
            try
            {
                StringBuilder query = new StringBuilder();

                // AppendLine ends every fragment with a newline, which SQL treats as whitespace.
                // So these fragments need no trailing space, unlike the Append-based queries
                // above.
                query.AppendLine(" SELECT     TFREDET_CON.COD_IDIO           AS CodigoIdioma");
                query.AppendLine(" ,          TFREDET_CON.COD_TIPO_DOCM      AS CodigoTipoDocumento");
                query.AppendLine(" ,          TFREDET_CON.COD_TIPO_EMP       AS CodigoTipoEmpresa");
                query.AppendLine(" ,          TFREDET_CON.COD_TIPO_DFIN      AS CodigoTipoDemonstracaoFinanceira");
                query.AppendLine(" ,          TFREDET_CON.COD_TIPO_INFO_FINA AS CodigoTipoInformacaoFinanceira");
                query.AppendLine(" ,          TFREDET_CON.NUM_VERS_PCON      AS NumeroVersaoPlanoConta");
                query.AppendLine(" ,          TFREDET_CON.NUM_CON            AS NumeroConta");
                query.AppendLine(" ,          TFREDET_CON.DESC_CON           AS DescricaoConta");
                query.AppendLine(" ,          TFREPCON.IND_CON_FIX           AS IndicadorContaFixa");
                query.AppendLine(" FROM       TFREDET_CON");
                // This join uses all six key columns, so each description meets at most its own
                // TFREPCON row.
                query.AppendLine(" INNER JOIN TFREPCON ON TFREDET_CON.NUM_CON = TFREPCON.NUM_CON");
                query.AppendLine("        AND TFREDET_CON.COD_TIPO_EMP        = TFREPCON.COD_TIPO_EMP ");
                query.AppendLine("        AND TFREDET_CON.COD_TIPO_DOCM       = TFREPCON.COD_TIPO_DOCM ");
                query.AppendLine("        AND TFREDET_CON.COD_TIPO_DFIN       = TFREPCON.COD_TIPO_DFIN ");
                query.AppendLine("        AND TFREDET_CON.NUM_VERS_PCON       = TFREPCON.NUM_VERS_PCON ");
                query.AppendLine("        AND TFREDET_CON.COD_TIPO_INFO_FINA  = TFREPCON.COD_TIPO_INFO_FINA ");
                // This join maps the numeric COD_IDIO to its COD_IDIO_SO text, so the caller can
                // filter with a language string instead of a number. The join is inner, so a
                // description whose COD_IDIO has no TFREIDIO row is never listed.
                query.AppendLine(" INNER JOIN TFREIDIO on TFREDET_CON.COD_IDIO = TFREIDIO.COD_IDIO ");
                query.AppendLine(" WHERE      TFREDET_CON.COD_TIPO_EMP        =  @CodTipoEmpresa");
                query.AppendLine("        AND TFREDET_CON.COD_TIPO_DOCM       =  @CodTipoDocumento");
                query.AppendLine("        AND TFREDET_CON.COD_TIPO_DFIN       =  @CodTipoDfin");
                query.AppendLine("        AND TFREDET_CON.NUM_VERS_PCON       =  @NumVers");
                query.AppendLine("        AND TFREDET_CON.COD_TIPO_INFO_FINA  =  @CodTipoInfoFina");
                // UPPER on both sides makes the match case-insensitive. For example, idioma pt-BR
                // matches a stored PT-BR or pt-br.
                query.AppendLine("        AND UPPER(TFREIDIO.COD_IDIO_SO)  =  UPPER(@Idioma) ");                

                Database.CreateSqlStringCommand(query.ToString());
                // These shortened parameter names, such as @CodTipoEmpresa and @NumVers, are used
                // only by this method. Each must match its placeholder in the WHERE text above.
                Database.AddInParameter("@CodTipoEmpresa", versao.CodigoTipoEmpresa);
                Database.AddInParameter("@CodTipoDocumento", versao.CodigoTipoDocumento);
                Database.AddInParameter("@CodTipoDfin", versao.CodigoTipoDemonstracaoFinanceira);
                Database.AddInParameter("@NumVers", versao.NumeroVersaoPlanoConta);
                Database.AddInParameter("@CodTipoInfoFina", versao.CodigoTipoInformacaoFinanceira);
                Database.AddInParameter("@Idioma", idioma);

                // Each row read becomes one entity. A language with no descriptions for the
                // version gives an empty list.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        DetalhePlanoConta detalhePlanoCont = new DetalhePlanoConta();
                        detalhePlanoCont.Idioma.CodigoIdioma = Int32.Parse(reader["CodigoIdioma"].ToString(), Idioma.Cultura);
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.CodigoTipoDocumento = reader["CodigoTipoDocumento"].ToString();
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.CodigoTipoEmpresa = reader["CodigoTipoEmpresa"].ToString();
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = reader["CodigoTipoDemonstracaoFinanceira"].ToString();
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = reader["CodigoTipoInformacaoFinanceira"].ToString();
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = reader["NumeroVersaoPlanoConta"].ToString();
                        detalhePlanoCont.PlanoConta.NumeroConta = reader["NumeroConta"].ToString();
                        if (reader["DescricaoConta"] != null)
                        {
                            detalhePlanoCont.DescricaoConta = reader["DescricaoConta"].ToString();
                        }

                        if (reader["IndicadorContaFixa"] != null)
                        {
                            // The flag is converted from its string form.
                            // Convert.ToBoolean(string) accepts only True or False in any letter
                            // case, so text such as 1 throws FormatException.
                            detalhePlanoCont.PlanoConta.IndicadorContaFixa = Convert.ToBoolean(reader["IndicadorContaFixa"].ToString(), Idioma.Cultura);
                        }

                        lstConta.Add(detalhePlanoCont);
                    }
                }
                // With no ORDER BY, list order is left to the database.
                return lstConta;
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
        /// Lists the descriptions of one plan version and language that do not yet have an entry
        /// for document numeroSequencialDocumento in TFREINFO_FINA_DFIN_NOVO. Results are ordered
        /// by TFREPCON.NUM_ORDE_CON and carry all the account flags. A zero
        /// codigoTipoDemonstracaoFinanceira or codigoTipoInformacaoFinanceira drops that filter.
        /// numeroIdentificacaoPeriodoDFin is used only when the statement type equals
        /// TipoDemonstracaoFinanceira.DemonstradoFinanceiroIntermediario.
        /// </summary>
        public IList<DetalhePlanoConta> ListarDetalhePlanoConta(long numeroSequencialDocumento, int codigoTipoEmpresa, int codigoTipoDocumento, int codigoTipoDemonstracaoFinanceira, int numeroVersaoPlanoConta, int codigoTipoInformacaoFinanceira, string idioma, int numeroIdentificacaoPeriodoDFin)
        {
            IList<DetalhePlanoConta> lstConta = new List<DetalhePlanoConta>();
            try
            {
                StringBuilder query = new StringBuilder();

                query.AppendLine(" SELECT     TFREDET_CON.COD_IDIO           AS CodigoIdioma");
                query.AppendLine(" ,          TFREDET_CON.COD_TIPO_DOCM      AS CodigoTipoDocumento");
                query.AppendLine(" ,          TFREDET_CON.COD_TIPO_EMP       AS CodigoTipoEmpresa");
                query.AppendLine(" ,          TFREDET_CON.COD_TIPO_DFIN      AS CodigoTipoDemonstracaoFinanceira");
                query.AppendLine(" ,          TFREDET_CON.COD_TIPO_INFO_FINA AS CodigoTipoInformacaoFinanceira");
                query.AppendLine(" ,          TFREDET_CON.NUM_VERS_PCON      AS NumeroVersaoPlanoConta");
                query.AppendLine(" ,          TFREDET_CON.NUM_CON            AS NumeroConta");
                query.AppendLine(" ,          TFREDET_CON.DESC_CON           AS DescricaoConta");
                query.AppendLine(" ,          TFREPCON.IND_CON_FIX           AS IndicadorContaFixa");
                query.AppendLine(" ,          TFREPCON.NUM_ORDE_CON          AS NumeroOrdemControle");
                query.AppendLine(" ,          TFREPCON.IND_QTE               AS IndicadorQuantidade");
                query.AppendLine(" ,          TFREPCON.IND_DECI              AS IndicadorDecimal");
                query.AppendLine(" ,          TFREPCON.IND_VALD_NIV         AS IndicadorValidacaoNivel");
                query.AppendLine(" FROM       TFREDET_CON");
                // This is a LEFT JOIN, so a description with no TFREPCON row is still returned,
                // with every TFREPCON column null. The DBNull checks below then leave those entity
                // fields at their defaults.
                query.AppendLine(" LEFT JOIN TFREPCON ON TFREDET_CON.NUM_CON = TFREPCON.NUM_CON");
                query.AppendLine("        AND TFREDET_CON.COD_TIPO_EMP        = TFREPCON.COD_TIPO_EMP ");
                query.AppendLine("        AND TFREDET_CON.COD_TIPO_DOCM       = TFREPCON.COD_TIPO_DOCM ");
                query.AppendLine("        AND TFREDET_CON.COD_TIPO_DFIN       = TFREPCON.COD_TIPO_DFIN ");
                query.AppendLine("        AND TFREDET_CON.NUM_VERS_PCON       = TFREPCON.NUM_VERS_PCON ");
                query.AppendLine("        AND TFREDET_CON.COD_TIPO_INFO_FINA  = TFREPCON.COD_TIPO_INFO_FINA ");
                query.AppendLine(" INNER JOIN TFREIDIO ON TFREDET_CON.COD_IDIO = TFREIDIO.COD_IDIO ");
                // The IN lists widen the match beyond the caller's codes. With codigoTipoEmpresa 2
                // and codigoTipoDocumento 1, rows with COD_TIPO_EMP 2 or 4 and COD_TIPO_DOCM 1 or
                // 5 are all kept. Passing 4 or 5 makes the list act as a plain equality.
                query.AppendLine(" WHERE      TFREDET_CON.COD_TIPO_EMP IN (@CodigoTipoEmpresa, 4) ");
                query.AppendLine("        AND TFREDET_CON.COD_TIPO_DOCM IN (@CodigoTipoDocumento, 5)");
                // Zero means no statement-type filter. Any other value becomes an equality on
                // COD_TIPO_DFIN.
                if (codigoTipoDemonstracaoFinanceira != 0)
                {
                    query.AppendLine("        AND TFREDET_CON.COD_TIPO_DFIN       =  @CodigoTipoDemonstracaoFinanceira");
                }

                query.AppendLine("        AND TFREDET_CON.NUM_VERS_PCON       =  @NumeroVersaoPlanoConta");
                if (codigoTipoInformacaoFinanceira != 0)
                {
                    // Unlike the statement-type filter, this one also admits 3: with
                    // codigoTipoInformacaoFinanceira 1 the clause keeps types 1 and 3. With 0 the
                    // whole clause is left out, so every type is returned, not only 3.
                    query.AppendLine("        AND TFREDET_CON.COD_TIPO_INFO_FINA IN (@CodigoTipoInformacaoFinanceira, 3)");
                }
                    
                query.AppendLine("        AND UPPER(TFREIDIO.COD_IDIO_SO)  =  UPPER(@Idioma) ");
                // NOT EXISTS removes accounts already recorded for this document. The subquery is
                // correlated through TFREPCON on five columns, without NUM_VERS_PCON. For a
                // description with no TFREPCON row, every correlated comparison is with null and
                // is never true. So no subquery row exists, and the description is kept.
                query.AppendLine("        AND NOT EXISTS (  ");
                query.AppendLine("        SELECT NULL FROM TFREINFO_FINA_DFIN_NOVO WHERE  ");
                query.AppendLine("        TFREPCON.COD_TIPO_EMP = TFREINFO_FINA_DFIN_NOVO.COD_TIPO_EMP  ");
                query.AppendLine("        AND TFREPCON.COD_TIPO_DOCM       = TFREINFO_FINA_DFIN_NOVO.COD_TIPO_DOCM  ");
                query.AppendLine("        AND TFREPCON.COD_TIPO_DFIN       = TFREINFO_FINA_DFIN_NOVO.COD_TIPO_DFIN  ");
                query.AppendLine("        AND TFREPCON.COD_TIPO_INFO_FINA  = TFREINFO_FINA_DFIN_NOVO.COD_TIPO_INFO_FINA  ");
                query.AppendLine("        AND TFREPCON.NUM_CON  = TFREINFO_FINA_DFIN_NOVO.NUM_CON   ");
                // The period predicate and its parameter are added under the same test, which
                // compares the caller's code with the enum value converted to int. For any other
                // statement type, entries from every period of the document count.
                if (codigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstradoFinanceiroIntermediario))
                {
                    query.AppendLine("        AND TFREINFO_FINA_DFIN_NOVO.NUM_IDT_PERI_DFIN = @NumeroIdentificacaoPeriodoDFin   ");
                }
                // This closes the NOT EXISTS subquery. The document-number condition always
                // applies, so numeroSequencialDocumento is required.
                query.AppendLine("        AND TFREINFO_FINA_DFIN_NOVO.NUM_SEQ_DOCM  = @NumeroSequencialDocumento )  ");
                // Ordering uses TFREPCON.NUM_ORDE_CON. Rows without a TFREPCON match have null
                // there, and where those rows sort is up to the database.
                query.AppendLine("        ORDER BY TFREPCON.NUM_ORDE_CON ");

                Database.CreateSqlStringCommand(query.ToString());
                // Each conditional AddInParameter uses the same test as the SQL fragment that
                // introduces its placeholder. So the text and the parameter set agree for any mix
                // of zero and non-zero codes.
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@CodigoTipoEmpresa", codigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                if (codigoTipoDemonstracaoFinanceira != 0)
                {
                    Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", codigoTipoDemonstracaoFinanceira);
                }
                
                // The version number is always a filter. A numeroVersaoPlanoConta of 0 matches
                // only rows whose NUM_VERS_PCON is 0; it does not remove the filter as a zero code
                // does above.
                Database.AddInParameter("@NumeroVersaoPlanoConta", numeroVersaoPlanoConta);
                if (codigoTipoInformacaoFinanceira != 0)
                {
                    Database.AddInParameter("@CodigoTipoInformacaoFinanceira", codigoTipoInformacaoFinanceira);
                }
                if (codigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstradoFinanceiroIntermediario))
                {
                    Database.AddInParameter("@NumeroIdentificacaoPeriodoDFin", numeroIdentificacaoPeriodoDFin);
                }                
                
                Database.AddInParameter("@Idioma", idioma);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        DetalhePlanoConta detalhePlanoCont = new DetalhePlanoConta();
                        detalhePlanoCont.Idioma.CodigoIdioma = Int32.Parse(reader["CodigoIdioma"].ToString(), Idioma.Cultura);
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.CodigoTipoDocumento = reader["CodigoTipoDocumento"].ToString();
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.CodigoTipoEmpresa = reader["CodigoTipoEmpresa"].ToString();
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = reader["CodigoTipoDemonstracaoFinanceira"].ToString();
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = reader["CodigoTipoInformacaoFinanceira"].ToString();
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = reader["NumeroVersaoPlanoConta"].ToString();
                        detalhePlanoCont.PlanoConta.NumeroConta = reader["NumeroConta"].ToString();
                        if (reader["DescricaoConta"] != null)
                        {
                            detalhePlanoCont.DescricaoConta = reader["DescricaoConta"].ToString();
                        }

                        // These checks compare with DBNull.Value, which a data reader returns for
                        // a database null. So LEFT JOIN rows without an account leave these fields
                        // unset and never reach a conversion of empty text.
                        if (reader["IndicadorContaFixa"] != DBNull.Value)
                        {
                            detalhePlanoCont.PlanoConta.IndicadorContaFixa = Convert.ToBoolean(reader["IndicadorContaFixa"].ToString(), Idioma.Cultura);
                        }

                        if (reader["NumeroOrdemControle"] != DBNull.Value)
                        {
                            // The order number is converted from its string form. For a
                            // description without a TFREPCON row the column holds a database null
                            // and is skipped.
                            detalhePlanoCont.PlanoConta.NumeroOrdemConta = Convert.ToInt32(reader["NumeroOrdemControle"].ToString(), Idioma.Cultura);
                        }

                        // The quantity, decimal and level-validation flags follow the same
                        // pattern. Each must read as True or False once turned into text.
                        if (reader["IndicadorQuantidade"] != DBNull.Value)
                        {
                            detalhePlanoCont.PlanoConta.IndicadorQuantidade = Convert.ToBoolean(reader["IndicadorQuantidade"].ToString(), Idioma.Cultura);
                        }

                        if (reader["IndicadorDecimal"] != DBNull.Value)
                        {
                            detalhePlanoCont.PlanoConta.IndicadorDecimal = Convert.ToBoolean(reader["IndicadorDecimal"].ToString(), Idioma.Cultura);
                        }

                        if (reader["IndicadorValidacaoNivel"] != DBNull.Value)
                        {
                            detalhePlanoCont.PlanoConta.IndicadorValidacaoNivel = Convert.ToBoolean(reader["IndicadorValidacaoNivel"].ToString(), Idioma.Cultura);
                        }

                        lstConta.Add(detalhePlanoCont);
                    }
                }
                // An empty result, for example when every account already has an entry for the
                // document, gives an empty list.
                return lstConta;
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
        /// Uses the same filters, joins, ordering and mapping as the overload above, but without
        /// the document and period exclusion, so it returns every matching description. When
        /// somenteContaFixa is true, only accounts whose IND_CON_FIX is 1 are returned.
        /// </summary>
        public IList<DetalhePlanoConta> ListarDetalhePlanoConta(int codigoTipoEmpresa, int codigoTipoDocumento, int codigoTipoDemonstracaoFinanceira, int numeroVersaoPlanoConta, int codigoTipoInformacaoFinanceira, string idioma, bool somenteContaFixa)
        {
            IList<DetalhePlanoConta> lstConta = new List<DetalhePlanoConta>();
            try
            {
                StringBuilder query = new StringBuilder();

                query.AppendLine(" SELECT     TFREDET_CON.COD_IDIO           AS CodigoIdioma");
                query.AppendLine(" ,          TFREDET_CON.COD_TIPO_DOCM      AS CodigoTipoDocumento");
                query.AppendLine(" ,          TFREDET_CON.COD_TIPO_EMP       AS CodigoTipoEmpresa");
                query.AppendLine(" ,          TFREDET_CON.COD_TIPO_DFIN      AS CodigoTipoDemonstracaoFinanceira");
                query.AppendLine(" ,          TFREDET_CON.COD_TIPO_INFO_FINA AS CodigoTipoInformacaoFinanceira");
                query.AppendLine(" ,          TFREDET_CON.NUM_VERS_PCON      AS NumeroVersaoPlanoConta");
                query.AppendLine(" ,          TFREDET_CON.NUM_CON            AS NumeroConta");
                query.AppendLine(" ,          TFREDET_CON.DESC_CON           AS DescricaoConta");
                query.AppendLine(" ,          TFREPCON.IND_CON_FIX           AS IndicadorContaFixa");
                query.AppendLine(" ,          TFREPCON.NUM_ORDE_CON          AS NumeroOrdemControle");
                query.AppendLine(" ,          TFREPCON.IND_QTE               AS IndicadorQuantidade");
                query.AppendLine(" ,          TFREPCON.IND_DECI              AS IndicadorDecimal");
                query.AppendLine(" ,          TFREPCON.IND_VALD_NIV         AS IndicadorValidacaoNivel");
                query.AppendLine(" FROM       TFREDET_CON");
                // Also a LEFT JOIN, which keeps descriptions without a TFREPCON row unless the
                // fixed-account filter below is added.
                query.AppendLine(" LEFT JOIN TFREPCON ON TFREDET_CON.NUM_CON = TFREPCON.NUM_CON");
                query.AppendLine("        AND TFREDET_CON.COD_TIPO_EMP        = TFREPCON.COD_TIPO_EMP ");
                query.AppendLine("        AND TFREDET_CON.COD_TIPO_DOCM       = TFREPCON.COD_TIPO_DOCM ");
                query.AppendLine("        AND TFREDET_CON.COD_TIPO_DFIN       = TFREPCON.COD_TIPO_DFIN ");
                query.AppendLine("        AND TFREDET_CON.NUM_VERS_PCON       = TFREPCON.NUM_VERS_PCON ");
                query.AppendLine("        AND TFREDET_CON.COD_TIPO_INFO_FINA  = TFREPCON.COD_TIPO_INFO_FINA ");
                query.AppendLine(" INNER JOIN TFREIDIO ON TFREDET_CON.COD_IDIO = TFREIDIO.COD_IDIO ");
                // The same widening applies here: codigoTipoEmpresa 2 admits 2 and 4, and
                // codigoTipoDocumento 1 admits 1 and 5.
                query.AppendLine(" WHERE      TFREDET_CON.COD_TIPO_EMP IN (@CodigoTipoEmpresa, 4) ");
                query.AppendLine("        AND TFREDET_CON.COD_TIPO_DOCM IN (@CodigoTipoDocumento, 5)");
                if (codigoTipoDemonstracaoFinanceira != 0)
                {
                    query.AppendLine("        AND TFREDET_CON.COD_TIPO_DFIN       =  @CodigoTipoDemonstracaoFinanceira");
                }
                query.AppendLine("        AND TFREDET_CON.NUM_VERS_PCON       =  @NumeroVersaoPlanoConta");
                if (codigoTipoInformacaoFinanceira != 0)
                {
                    query.AppendLine("        AND TFREDET_CON.COD_TIPO_INFO_FINA IN (@CodigoTipoInformacaoFinanceira, 3)");
                }
                query.AppendLine("        AND UPPER(TFREIDIO.COD_IDIO_SO)  =  UPPER(@Idioma) ");
                if (somenteContaFixa)
                {
                    // A description with no TFREPCON row has a null IND_CON_FIX, and null = 1 is
                    // not true, so this predicate also drops those rows. With somenteContaFixa
                    // set, the LEFT JOIN therefore returns the same rows an inner join would.
                    query.AppendLine("  AND TFREPCON.IND_CON_FIX = 1 ");
                }
                // ORDER BY must follow every WHERE fragment, including the optional fixed-account
                // one. A filter appended after it would produce invalid SQL.
                query.AppendLine("       ORDER BY TFREPCON.NUM_ORDE_CON  ");

                // The parameter set matches the text for every combination of zero codes and the
                // flag. somenteContaFixa adds only a literal, so it needs no parameter.
                Database.CreateSqlStringCommand(query.ToString());
                Database.AddInParameter("@CodigoTipoEmpresa", codigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                if (codigoTipoDemonstracaoFinanceira != 0)
                {
                    Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", codigoTipoDemonstracaoFinanceira);
                }

                Database.AddInParameter("@NumeroVersaoPlanoConta", numeroVersaoPlanoConta);
                if (codigoTipoInformacaoFinanceira != 0)
                {
                    Database.AddInParameter("@CodigoTipoInformacaoFinanceira", codigoTipoInformacaoFinanceira);
                }

                Database.AddInParameter("@Idioma", idioma);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        DetalhePlanoConta detalhePlanoCont = new DetalhePlanoConta();
                        detalhePlanoCont.Idioma.CodigoIdioma = Int32.Parse(reader["CodigoIdioma"].ToString(), Idioma.Cultura);
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.CodigoTipoDocumento = reader["CodigoTipoDocumento"].ToString();
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.CodigoTipoEmpresa = reader["CodigoTipoEmpresa"].ToString();
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = reader["CodigoTipoDemonstracaoFinanceira"].ToString();
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = reader["CodigoTipoInformacaoFinanceira"].ToString();
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = reader["NumeroVersaoPlanoConta"].ToString();
                        detalhePlanoCont.PlanoConta.NumeroConta = reader["NumeroConta"].ToString();
                        if (reader["DescricaoConta"] != null)
                        {
                            detalhePlanoCont.DescricaoConta = reader["DescricaoConta"].ToString();
                        }

                        if (reader["IndicadorContaFixa"] != DBNull.Value)
                        {
                            detalhePlanoCont.PlanoConta.IndicadorContaFixa = Convert.ToBoolean(reader["IndicadorContaFixa"].ToString(), Idioma.Cultura);
                        }

                        if (reader["NumeroOrdemControle"] != DBNull.Value)
                        {
                            detalhePlanoCont.PlanoConta.NumeroOrdemConta = Convert.ToInt32(reader["NumeroOrdemControle"].ToString(), Idioma.Cultura);
                        }

                        if (reader["IndicadorQuantidade"] != DBNull.Value)
                        {
                            detalhePlanoCont.PlanoConta.IndicadorQuantidade = Convert.ToBoolean(reader["IndicadorQuantidade"].ToString(), Idioma.Cultura);
                        }

                        if (reader["IndicadorDecimal"] != DBNull.Value)
                        {
                            detalhePlanoCont.PlanoConta.IndicadorDecimal = Convert.ToBoolean(reader["IndicadorDecimal"].ToString(), Idioma.Cultura);
                        }

                        if (reader["IndicadorValidacaoNivel"] != DBNull.Value)
                        {
                            detalhePlanoCont.PlanoConta.IndicadorValidacaoNivel = Convert.ToBoolean(reader["IndicadorValidacaoNivel"].ToString(), Idioma.Cultura);
                        }

                        lstConta.Add(detalhePlanoCont);
                    }
                }
                return lstConta;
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
        /// Lists descriptions as the eight-argument ListarDetalhePlanoConta does, leaving out
        /// accounts with an entry in TFREINFO_FINA_DFIN_NOVO for numeroSequencialDocumento. It has
        /// no period filter and no ORDER BY, so entries from every period count and list order is
        /// left to the database.
        /// </summary>
        public IList<DetalhePlanoConta> ListarDetalhePlanoContaOLD2(long numeroSequencialDocumento, int codigoTipoEmpresa, int codigoTipoDocumento, int codigoTipoDemonstracaoFinanceira, int numeroVersaoPlanoConta, int codigoTipoInformacaoFinanceira, string idioma)
        {
            IList<DetalhePlanoConta> lstConta = new List<DetalhePlanoConta>();
            try
            {
                StringBuilder query = new StringBuilder();

                query.AppendLine(" SELECT     TFREDET_CON.COD_IDIO           AS CodigoIdioma");
                query.AppendLine(" ,          TFREDET_CON.COD_TIPO_DOCM      AS CodigoTipoDocumento");
                query.AppendLine(" ,          TFREDET_CON.COD_TIPO_EMP       AS CodigoTipoEmpresa");
                query.AppendLine(" ,          TFREDET_CON.COD_TIPO_DFIN      AS CodigoTipoDemonstracaoFinanceira");
                query.AppendLine(" ,          TFREDET_CON.COD_TIPO_INFO_FINA AS CodigoTipoInformacaoFinanceira");
                query.AppendLine(" ,          TFREDET_CON.NUM_VERS_PCON      AS NumeroVersaoPlanoConta");
                query.AppendLine(" ,          TFREDET_CON.NUM_CON            AS NumeroConta");
                query.AppendLine(" ,          TFREDET_CON.DESC_CON           AS DescricaoConta");
                query.AppendLine(" ,          TFREPCON.IND_CON_FIX           AS IndicadorContaFixa");
                query.AppendLine(" ,          TFREPCON.NUM_ORDE_CON          AS NumeroOrdemControle");
                query.AppendLine(" ,          TFREPCON.IND_QTE               AS IndicadorQuantidade");
                query.AppendLine(" ,          TFREPCON.IND_DECI              AS IndicadorDecimal");
                query.AppendLine(" ,          TFREPCON.IND_VALD_NIV         AS IndicadorValidacaoNivel");
                query.AppendLine(" FROM       TFREDET_CON");
                query.AppendLine(" LEFT JOIN TFREPCON ON TFREDET_CON.NUM_CON = TFREPCON.NUM_CON");
                query.AppendLine("        AND TFREDET_CON.COD_TIPO_EMP        = TFREPCON.COD_TIPO_EMP ");
                query.AppendLine("        AND TFREDET_CON.COD_TIPO_DOCM       = TFREPCON.COD_TIPO_DOCM ");
                query.AppendLine("        AND TFREDET_CON.COD_TIPO_DFIN       = TFREPCON.COD_TIPO_DFIN ");
                query.AppendLine("        AND TFREDET_CON.NUM_VERS_PCON       = TFREPCON.NUM_VERS_PCON ");
                query.AppendLine("        AND TFREDET_CON.COD_TIPO_INFO_FINA  = TFREPCON.COD_TIPO_INFO_FINA ");
                query.AppendLine(" INNER JOIN TFREIDIO ON TFREDET_CON.COD_IDIO = TFREIDIO.COD_IDIO ");
                query.AppendLine(" WHERE      TFREDET_CON.COD_TIPO_EMP IN (@CodigoTipoEmpresa, 4) ");
                query.AppendLine("        AND TFREDET_CON.COD_TIPO_DOCM IN (@CodigoTipoDocumento, 5)");
                if (codigoTipoDemonstracaoFinanceira != 0)
                {
                    query.AppendLine("        AND TFREDET_CON.COD_TIPO_DFIN       =  @CodigoTipoDemonstracaoFinanceira");
                }

                query.AppendLine("        AND TFREDET_CON.NUM_VERS_PCON       =  @NumeroVersaoPlanoConta");
                if (codigoTipoInformacaoFinanceira != 0)
                {
                    query.AppendLine("        AND TFREDET_CON.COD_TIPO_INFO_FINA IN (@CodigoTipoInformacaoFinanceira, 3)");
                }

                query.AppendLine("        AND UPPER(TFREIDIO.COD_IDIO_SO)  =  UPPER(@Idioma) ");
                // The exclusion is correlated on the same five TFREPCON columns plus the document
                // number. A description without a TFREPCON row still passes it, because every
                // correlated comparison is with null.
                query.AppendLine("        AND NOT EXISTS (  ");
                query.AppendLine("        SELECT NULL FROM TFREINFO_FINA_DFIN_NOVO WHERE  ");
                query.AppendLine("        TFREPCON.COD_TIPO_EMP = TFREINFO_FINA_DFIN_NOVO.COD_TIPO_EMP  ");
                query.AppendLine("        AND TFREPCON.COD_TIPO_DOCM       = TFREINFO_FINA_DFIN_NOVO.COD_TIPO_DOCM  ");
                query.AppendLine("        AND TFREPCON.COD_TIPO_DFIN       = TFREINFO_FINA_DFIN_NOVO.COD_TIPO_DFIN  ");
                query.AppendLine("        AND TFREPCON.COD_TIPO_INFO_FINA  = TFREINFO_FINA_DFIN_NOVO.COD_TIPO_INFO_FINA  ");
                query.AppendLine("        AND TFREPCON.NUM_CON  = TFREINFO_FINA_DFIN_NOVO.NUM_CON   ");

                query.AppendLine("        AND TFREINFO_FINA_DFIN_NOVO.NUM_SEQ_DOCM  = @NumeroSequencialDocumento )  ");
                

                Database.CreateSqlStringCommand(query.ToString());
                // The document, company-type, document-type, version and language parameters are
                // always bound. The two optional codes are bound under the same zero tests that
                // add their clauses.
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@CodigoTipoEmpresa", codigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                if (codigoTipoDemonstracaoFinanceira != 0)
                {
                Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", codigoTipoDemonstracaoFinanceira);
                }

                Database.AddInParameter("@NumeroVersaoPlanoConta", numeroVersaoPlanoConta);
                if (codigoTipoInformacaoFinanceira != 0)
                {
                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", codigoTipoInformacaoFinanceira);
                }
                    
                Database.AddInParameter("@Idioma", idioma);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        DetalhePlanoConta detalhePlanoCont = new DetalhePlanoConta();
                        detalhePlanoCont.Idioma.CodigoIdioma = Int32.Parse(reader["CodigoIdioma"].ToString(), Idioma.Cultura);
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.CodigoTipoDocumento = reader["CodigoTipoDocumento"].ToString();
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.CodigoTipoEmpresa = reader["CodigoTipoEmpresa"].ToString();
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = reader["CodigoTipoDemonstracaoFinanceira"].ToString();
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = reader["CodigoTipoInformacaoFinanceira"].ToString();
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = reader["NumeroVersaoPlanoConta"].ToString();
                        detalhePlanoCont.PlanoConta.NumeroConta = reader["NumeroConta"].ToString();
                        if (reader["DescricaoConta"] != null)
                        {
                            detalhePlanoCont.DescricaoConta = reader["DescricaoConta"].ToString();
                        }

                        if (reader["IndicadorContaFixa"] != null)
                        {
                            detalhePlanoCont.PlanoConta.IndicadorContaFixa = Convert.ToBoolean(reader["IndicadorContaFixa"].ToString(), Idioma.Cultura);
                        }

                        if (reader["NumeroOrdemControle"] != null)
                        {
                            detalhePlanoCont.PlanoConta.NumeroOrdemConta = Convert.ToInt32(reader["NumeroOrdemControle"].ToString(), Idioma.Cultura);
                        }

                        if (reader["IndicadorQuantidade"] != null)
                        {
                            detalhePlanoCont.PlanoConta.IndicadorQuantidade = Convert.ToBoolean(reader["IndicadorQuantidade"].ToString(), Idioma.Cultura);
                        }

                        if (reader["IndicadorDecimal"] != null)
                        {
                            detalhePlanoCont.PlanoConta.IndicadorDecimal = Convert.ToBoolean(reader["IndicadorDecimal"].ToString(), Idioma.Cultura);
                        }

                        if (reader["IndicadorValidacaoNivel"] != null)
                        {
                            detalhePlanoCont.PlanoConta.IndicadorValidacaoNivel = Convert.ToBoolean(reader["IndicadorValidacaoNivel"].ToString(), Idioma.Cultura);
                        }

                        lstConta.Add(detalhePlanoCont);
                    }
                }
                // An empty list is returned when nothing matches; the method does not return null.
                return lstConta;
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
        /// Lists descriptions for one plan version and language, using left joins through
        /// TFREINFO_FINA_DFIN_NOVO to TFREDESC_CON_INFO_FINA_DFIN. A row is kept when the latter
        /// has no description or a different one. There is no document-number parameter, so entries
        /// from any document are considered.
        /// </summary>
        public IList<DetalhePlanoConta> ListarDetalhePlanoContaOLD1(int codigoTipoEmpresa, int codigoTipoDocumento, int codigoTipoDemonstracaoFinanceira, int numeroVersaoPlanoConta, int codigoTipoInformacaoFinanceira, string idioma)
        {
            IList<DetalhePlanoConta> lstConta = new List<DetalhePlanoConta>();
            try
            {
                StringBuilder query = new StringBuilder();

                query.AppendLine(" SELECT     TFREDET_CON.COD_IDIO           AS CodigoIdioma");
                query.AppendLine(" ,          TFREDET_CON.COD_TIPO_DOCM      AS CodigoTipoDocumento");
                query.AppendLine(" ,          TFREDET_CON.COD_TIPO_EMP       AS CodigoTipoEmpresa");
                query.AppendLine(" ,          TFREDET_CON.COD_TIPO_DFIN      AS CodigoTipoDemonstracaoFinanceira");
                query.AppendLine(" ,          TFREDET_CON.COD_TIPO_INFO_FINA AS CodigoTipoInformacaoFinanceira");
                query.AppendLine(" ,          TFREDET_CON.NUM_VERS_PCON      AS NumeroVersaoPlanoConta");
                query.AppendLine(" ,          TFREDET_CON.NUM_CON            AS NumeroConta");
                query.AppendLine(" ,          TFREDET_CON.DESC_CON           AS DescricaoConta");
                query.AppendLine(" ,          TFREPCON.IND_CON_FIX           AS IndicadorContaFixa");
                query.AppendLine(" ,          TFREPCON.NUM_ORDE_CON          AS NumeroOrdemControle");
                query.AppendLine(" ,          TFREPCON.IND_QTE               AS IndicadorQuantidade");
                query.AppendLine(" ,          TFREPCON.IND_DECI              AS IndicadorDecimal");
                query.AppendLine(" ,          TFREPCON.IND_VALD_NIV         AS IndicadorValidacaoNivel");
                query.AppendLine(" FROM       TFREDET_CON");
                query.AppendLine(" LEFT JOIN TFREPCON ON TFREDET_CON.NUM_CON = TFREPCON.NUM_CON");
                query.AppendLine("        AND TFREDET_CON.COD_TIPO_EMP        = TFREPCON.COD_TIPO_EMP ");
                query.AppendLine("        AND TFREDET_CON.COD_TIPO_DOCM       = TFREPCON.COD_TIPO_DOCM ");
                query.AppendLine("        AND TFREDET_CON.COD_TIPO_DFIN       = TFREPCON.COD_TIPO_DFIN ");
                query.AppendLine("        AND TFREDET_CON.NUM_VERS_PCON       = TFREPCON.NUM_VERS_PCON ");
                query.AppendLine("        AND TFREDET_CON.COD_TIPO_INFO_FINA  = TFREPCON.COD_TIPO_INFO_FINA ");
                // This left join is not limited to one document. So a description can come back
                // once for each matching TFREINFO_FINA_DFIN_NOVO row, and again for each joined
                // TFREDESC_CON_INFO_FINA_DFIN row.
                query.AppendLine(" LEFT JOIN TFREINFO_FINA_DFIN_NOVO ON TFREPCON.COD_TIPO_EMP = TFREINFO_FINA_DFIN_NOVO.COD_TIPO_EMP");
                query.AppendLine("        AND TFREPCON.COD_TIPO_DOCM       = TFREINFO_FINA_DFIN_NOVO.COD_TIPO_DOCM ");
                query.AppendLine("        AND TFREPCON.COD_TIPO_DFIN       = TFREINFO_FINA_DFIN_NOVO.COD_TIPO_DFIN ");
                query.AppendLine("        AND TFREPCON.COD_TIPO_INFO_FINA  = TFREINFO_FINA_DFIN_NOVO.COD_TIPO_INFO_FINA ");
                query.AppendLine("        AND TFREPCON.NUM_CON  = TFREINFO_FINA_DFIN_NOVO.NUM_CON ");
                // This join matches on document sequence and NUM_IDT_INFO_FINA_DFIN. Where the
                // previous join found nothing, both keys are null, so this join adds nulls too.
                query.AppendLine(" LEFT JOIN TFREDESC_CON_INFO_FINA_DFIN ON TFREINFO_FINA_DFIN_NOVO.NUM_SEQ_DOCM        = TFREDESC_CON_INFO_FINA_DFIN.NUM_SEQ_DOCM");
                query.AppendLine("        AND TFREINFO_FINA_DFIN_NOVO.NUM_IDT_INFO_FINA_DFIN       = TFREDESC_CON_INFO_FINA_DFIN.NUM_IDT_INFO_FINA_DFIN ");
                // Joins are evaluated before the WHERE filters. So the description columns tested
                // below are already null for rows whose account has no entry in the left-joined
                // tables.
                query.AppendLine(" INNER JOIN TFREIDIO on TFREDET_CON.COD_IDIO = TFREIDIO.COD_IDIO ");
                query.AppendLine(" WHERE      TFREDET_CON.COD_TIPO_EMP IN (@CodigoTipoEmpresa, 4) ");
                query.AppendLine("        AND TFREDET_CON.COD_TIPO_DOCM IN (@CodigoTipoDocumento, 5)");
                if (codigoTipoDemonstracaoFinanceira != 0)
                {
                    query.AppendLine("        AND TFREDET_CON.COD_TIPO_DFIN       =  @CodigoTipoDemonstracaoFinanceira");
                }
                query.AppendLine("        AND TFREDET_CON.NUM_VERS_PCON       =  @NumeroVersaoPlanoConta");
                if (codigoTipoInformacaoFinanceira != 0)
                {
                    query.AppendLine("        AND TFREDET_CON.COD_TIPO_INFO_FINA IN (@CodigoTipoInformacaoFinanceira, 3)");
                }
                query.AppendLine("        AND UPPER(TFREIDIO.COD_IDIO_SO)  =  UPPER(@Idioma) ");
                // A row survives when TFREDESC_CON_INFO_FINA_DFIN.DESC_CON is null or differs from
                // TFREDET_CON.DESC_CON. Example: texts Receita and Receita drop the row, while
                // Receita and Receitas keep it. A null TFREDET_CON.DESC_CON against non-null text
                // makes the <> test unknown, so that row is dropped.
                query.AppendLine("        AND (TFREDET_CON.DESC_CON  <> TFREDESC_CON_INFO_FINA_DFIN.DESC_CON  ");
                query.AppendLine("        \t\tOR TFREDESC_CON_INFO_FINA_DFIN.DESC_CON IS NULL) ");
                // The joined description must share the caller's language through
                // TFREIDIO.COD_IDIO, or be absent. The tab characters in these fragments are plain
                // whitespace to the SQL parser.
                query.AppendLine("AND (TFREIDIO.COD_IDIO = TFREDESC_CON_INFO_FINA_DFIN.COD_IDIO OR ");
                query.AppendLine("\t\tTFREDESC_CON_INFO_FINA_DFIN.COD_IDIO IS NULL) ");
                

                // The extra joins and conditions add no placeholders. Four parameters are always
                // bound, plus up to two optional codes, so a call binds four to six.
                Database.CreateSqlStringCommand(query.ToString());
                Database.AddInParameter("@CodigoTipoEmpresa", codigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                if (codigoTipoDemonstracaoFinanceira != 0)
                {
                    Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", codigoTipoDemonstracaoFinanceira);
                }

                Database.AddInParameter("@NumeroVersaoPlanoConta", numeroVersaoPlanoConta);
                if (codigoTipoInformacaoFinanceira != 0)
                {
                    Database.AddInParameter("@CodigoTipoInformacaoFinanceira", codigoTipoInformacaoFinanceira);
                }

                Database.AddInParameter("@Idioma", idioma);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        DetalhePlanoConta detalhePlanoCont = new DetalhePlanoConta();
                        detalhePlanoCont.Idioma.CodigoIdioma = Int32.Parse(reader["CodigoIdioma"].ToString(), Idioma.Cultura);
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.CodigoTipoDocumento = reader["CodigoTipoDocumento"].ToString();
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.CodigoTipoEmpresa = reader["CodigoTipoEmpresa"].ToString();
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = reader["CodigoTipoDemonstracaoFinanceira"].ToString();
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = reader["CodigoTipoInformacaoFinanceira"].ToString();
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = reader["NumeroVersaoPlanoConta"].ToString();
                        detalhePlanoCont.PlanoConta.NumeroConta = reader["NumeroConta"].ToString();
                        if (reader["DescricaoConta"] != null)
                        {
                            detalhePlanoCont.DescricaoConta = reader["DescricaoConta"].ToString();
                        }

                        if (reader["IndicadorContaFixa"] != null)
                        {
                            detalhePlanoCont.PlanoConta.IndicadorContaFixa = Convert.ToBoolean(reader["IndicadorContaFixa"].ToString(), Idioma.Cultura);
                        }

                        if (reader["NumeroOrdemControle"] != null)
                        {
                            detalhePlanoCont.PlanoConta.NumeroOrdemConta = Convert.ToInt32(reader["NumeroOrdemControle"].ToString(), Idioma.Cultura);
                        }

                        if (reader["IndicadorQuantidade"] != null)
                        {
                            detalhePlanoCont.PlanoConta.IndicadorQuantidade = Convert.ToBoolean(reader["IndicadorQuantidade"].ToString(), Idioma.Cultura);
                        }

                        if (reader["IndicadorDecimal"] != null)
                        {
                            detalhePlanoCont.PlanoConta.IndicadorDecimal = Convert.ToBoolean(reader["IndicadorDecimal"].ToString(), Idioma.Cultura);
                        }

                        if (reader["IndicadorValidacaoNivel"] != null)
                        {
                            detalhePlanoCont.PlanoConta.IndicadorValidacaoNivel = Convert.ToBoolean(reader["IndicadorValidacaoNivel"].ToString(), Idioma.Cultura);
                        }

                        lstConta.Add(detalhePlanoCont);
                    }
                }
                // With no ORDER BY, list order is left to the database.
                return lstConta;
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
        /// Lists descriptions for one plan version and language. It uses the same IN widening, and
        /// the same rule that a zero code means no filter, as the other list methods. But it has an
        /// inner join to TFREPCON, no exclusion by document and no ordering, so descriptions
        /// without a TFREPCON row are not returned.
        /// </summary>
        public IList<DetalhePlanoConta> ListarDetalhePlanoContaOLD(int codigoTipoEmpresa, int codigoTipoDocumento, int codigoTipoDemonstracaoFinanceira, int numeroVersaoPlanoConta, int codigoTipoInformacaoFinanceira, string idioma)
        {
            IList<DetalhePlanoConta> lstConta = new List<DetalhePlanoConta>();
            try
            {
                StringBuilder query = new StringBuilder();

                query.AppendLine(" SELECT     TFREDET_CON.COD_IDIO           AS CodigoIdioma");
                query.AppendLine(" ,          TFREDET_CON.COD_TIPO_DOCM      AS CodigoTipoDocumento");
                query.AppendLine(" ,          TFREDET_CON.COD_TIPO_EMP       AS CodigoTipoEmpresa");
                query.AppendLine(" ,          TFREDET_CON.COD_TIPO_DFIN      AS CodigoTipoDemonstracaoFinanceira");
                query.AppendLine(" ,          TFREDET_CON.COD_TIPO_INFO_FINA AS CodigoTipoInformacaoFinanceira");
                query.AppendLine(" ,          TFREDET_CON.NUM_VERS_PCON      AS NumeroVersaoPlanoConta");
                query.AppendLine(" ,          TFREDET_CON.NUM_CON            AS NumeroConta");
                query.AppendLine(" ,          TFREDET_CON.DESC_CON           AS DescricaoConta");
                query.AppendLine(" ,          TFREPCON.IND_CON_FIX           AS IndicadorContaFixa");
                query.AppendLine(" ,          TFREPCON.NUM_ORDE_CON          AS NumeroOrdemControle");
                query.AppendLine(" ,          TFREPCON.IND_QTE               AS IndicadorQuantidade");
                query.AppendLine(" ,          TFREPCON.IND_DECI              AS IndicadorDecimal");
                query.AppendLine(" ,          TFREPCON.IND_VALD_NIV         AS IndicadorValidacaoNivel");
                query.AppendLine(" FROM       TFREDET_CON");
                // Because this join is inner, every returned row has its TFREPCON columns filled,
                // unless a column itself holds null.
                query.AppendLine(" INNER JOIN TFREPCON ON TFREDET_CON.NUM_CON = TFREPCON.NUM_CON");
                query.AppendLine("        AND TFREDET_CON.COD_TIPO_EMP        = TFREPCON.COD_TIPO_EMP ");
                query.AppendLine("        AND TFREDET_CON.COD_TIPO_DOCM       = TFREPCON.COD_TIPO_DOCM ");
                query.AppendLine("        AND TFREDET_CON.COD_TIPO_DFIN       = TFREPCON.COD_TIPO_DFIN ");
                query.AppendLine("        AND TFREDET_CON.NUM_VERS_PCON       = TFREPCON.NUM_VERS_PCON ");
                query.AppendLine("        AND TFREDET_CON.COD_TIPO_INFO_FINA  = TFREPCON.COD_TIPO_INFO_FINA ");
                query.AppendLine(" INNER JOIN TFREIDIO on TFREDET_CON.COD_IDIO = TFREIDIO.COD_IDIO ");
                query.AppendLine(" WHERE      TFREDET_CON.COD_TIPO_EMP IN (@CodigoTipoEmpresa, 4) ");
                query.AppendLine("        AND TFREDET_CON.COD_TIPO_DOCM IN (@CodigoTipoDocumento, 5)");
                if (codigoTipoDemonstracaoFinanceira != 0)
                {
                    query.AppendLine("        AND TFREDET_CON.COD_TIPO_DFIN       =  @CodigoTipoDemonstracaoFinanceira");
                }
                query.AppendLine("        AND TFREDET_CON.NUM_VERS_PCON       =  @NumeroVersaoPlanoConta");
                if (codigoTipoInformacaoFinanceira != 0)
                {
                    query.AppendLine("        AND TFREDET_CON.COD_TIPO_INFO_FINA IN (@CodigoTipoInformacaoFinanceira, 3)");
                }
                // The language filter is the last WHERE fragment; the SQL ends here with no ORDER
                // BY.
                query.AppendLine("        AND UPPER(TFREIDIO.COD_IDIO_SO)  =  UPPER(@Idioma) ");
                
                Database.CreateSqlStringCommand(query.ToString());
                // Four parameters are always bound, and two more when their codes are non-zero, so
                // a call binds four to six.
                Database.AddInParameter("@CodigoTipoEmpresa", codigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                if (codigoTipoDemonstracaoFinanceira != 0)
                {
                    Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", codigoTipoDemonstracaoFinanceira);
                }

                Database.AddInParameter("@NumeroVersaoPlanoConta", numeroVersaoPlanoConta);
                if (codigoTipoInformacaoFinanceira != 0)
                {
                    Database.AddInParameter("@CodigoTipoInformacaoFinanceira", codigoTipoInformacaoFinanceira);
                }

                Database.AddInParameter("@Idioma", idioma);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        DetalhePlanoConta detalhePlanoCont = new DetalhePlanoConta();
                        detalhePlanoCont.Idioma.CodigoIdioma = Int32.Parse(reader["CodigoIdioma"].ToString(), Idioma.Cultura);
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.CodigoTipoDocumento = reader["CodigoTipoDocumento"].ToString();
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.CodigoTipoEmpresa = reader["CodigoTipoEmpresa"].ToString();
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = reader["CodigoTipoDemonstracaoFinanceira"].ToString();
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = reader["CodigoTipoInformacaoFinanceira"].ToString();
                        detalhePlanoCont.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = reader["NumeroVersaoPlanoConta"].ToString();
                        detalhePlanoCont.PlanoConta.NumeroConta = reader["NumeroConta"].ToString();
                        if (reader["DescricaoConta"] != null)
                        {
                            detalhePlanoCont.DescricaoConta = reader["DescricaoConta"].ToString();
                        }

                        if (reader["IndicadorContaFixa"] != null)
                        {
                            detalhePlanoCont.PlanoConta.IndicadorContaFixa = Convert.ToBoolean(reader["IndicadorContaFixa"].ToString(), Idioma.Cultura);
                        }

                        if (reader["NumeroOrdemControle"] != null)
                        {
                            detalhePlanoCont.PlanoConta.NumeroOrdemConta = Convert.ToInt32(reader["NumeroOrdemControle"].ToString(), Idioma.Cultura);
                        }

                        if (reader["IndicadorQuantidade"] != null)
                        {
                            detalhePlanoCont.PlanoConta.IndicadorQuantidade = Convert.ToBoolean(reader["IndicadorQuantidade"].ToString(), Idioma.Cultura);
                        }

                        if (reader["IndicadorDecimal"] != null)
                        {
                            detalhePlanoCont.PlanoConta.IndicadorDecimal = Convert.ToBoolean(reader["IndicadorDecimal"].ToString(), Idioma.Cultura);
                        }

                        if (reader["IndicadorValidacaoNivel"] != null)
                        {
                            detalhePlanoCont.PlanoConta.IndicadorValidacaoNivel = Convert.ToBoolean(reader["IndicadorValidacaoNivel"].ToString(), Idioma.Cultura);
                        }

                        lstConta.Add(detalhePlanoCont);
                    }
                }
                return lstConta;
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
        #endregion

        /// <summary>
        /// Overrides the DadosBase dispose method. With disposing true, it closes the connection
        /// and then calls base.Dispose. Because base.Dispose sits in finally, it runs even if
        /// closing throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // When _isDisposed is true, the close step is skipped but base.Dispose still runs.
                if (!_isDisposed)
                {
                    // With disposing false, the connection is not touched and only base.Dispose
                    // runs.
                    if (disposing)
                    {
                        FecharConexao();
                    }
                }
            }
            catch (Exception)
            {
                // An error from closing is rethrown unchanged, after the finally block has called
                // base.Dispose.
                throw;
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Cleanup called from the finally block of every data method and from Dispose, so it can
        /// be called several times in a row.
        /// </summary>
        private void FecharConexao()
        {
            // Close is skipped when the field is null or its state is already Closed, so a repeat
            // call does nothing further.
            if (_conexao != null && _conexao.State != ConnectionState.Closed)
            {
                _conexao.Close();
            }
        }
    }
}
