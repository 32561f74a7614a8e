using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Dados e acesso ao banco de dados para o manutenção das informações financeiras das demonstrações financeiras dos valores mobiliarios cadastrados no sistema de IPE
    /// </summary>
    public class InfoFinaDfinSecAuxiliarDados : DadosBase
    {
        /// <summary>
        /// The constructor compares this constant with an ordinary string inequality, which is
        /// ordinal and case-sensitive. The same characters in a different case count as a mismatch
        /// and make construction throw.
        /// </summary>
        private const string ASSINATURA = "CD50FAAB-246B-47ee-A192-83AE3209C9A8";

        /// <summary>
        /// The connection that FecharConexao checks and closes at the end of every data method. The
        /// SQL in this class runs through the inherited Database object, not through this field
        /// directly.
        /// </summary>
        private IDbConnection _conexao;
        private bool _isDisposed = false;

        /// <summary>
        /// Construtor da classe de dados
        /// </summary>
        /// <param name="database">Banco de dados</param>
        /// <param name="assinatura">Assinatura para identificar qual tread está usando a classe</param>
        public InfoFinaDfinSecAuxiliarDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // The caller must pass the exact signature constant, or construction fails before the
            // object can be used.
            if (ASSINATURA != assinatura)
            {
                // A plain Exception is thrown, so a caller cannot catch a narrower type to tell a
                // signature mismatch apart from other failures.
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        /// <summary>
        /// Lists the account lines of a security for one chart-of-accounts version and information
        /// type, ordered by NUM_ORDE_CON. codigoIdioma, codigoTipoEmpresa and codigoTipoDocumento
        /// are accepted but not used in the query.
        /// </summary>
        public IList<InfoFinaDfinSecAuxiliar> ListarCompleto(int numeroIdentificacaoValorMobiliario,
                                                                                                            int codigoTipoDemonstracaoFinanceira,
                                                                                                            int codigoTipoInformacaoFinanceira,
                                                                                                            long codigoIdioma,
                                                                                                            int numeroIdentificacaoPeriodo,
                                                                                                            int numeroVersaoPlanoConta,
                                                                                                            int codigoTipoEmpresa,
                                                                                                            int codigoTipoDocumento)

        {
            // This variable is reused across rows, but the loop assigns a fresh instance to it
            // before filling in any column, so the list never holds the same object twice.
            InfoFinaDfinSecAuxiliar informacaoFinanceiraDemonstracaoFinanceira = null;
            // The list starts empty and is returned as it is when no row matches, so callers get
            // an empty list and never null.
            IList<InfoFinaDfinSecAuxiliar> listaInformacaoFinanceiraDemonstracaoFinanceira = new List<InfoFinaDfinSecAuxiliar>();
            // The try/finally makes FecharConexao run after both success and failure. The catch
            // only rethrows with throw;, which keeps the original exception and its stack trace.
            try
            {
                // The query is built from fixed text pieces. Each piece starts with a space, so
                // neighbouring pieces never run together into one token.
                StringBuilder commandText = new StringBuilder();
                // Each selected column gets an alias that equals the key used to read the row
                // below. The mapping depends on these aliases, not on the table's column names, so
                // renaming one means renaming its reader key as well.
                commandText.Append(" select COD_TIPO_EMP CodigoTipoEmpresa");
                commandText.Append(" ,COD_TIPO_DOCM CodigoTipoDocumento");
                commandText.Append(" ,COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira");
                commandText.Append(" ,NUM_VERS_PCON NumeroVersaoPlanoConta");
                commandText.Append(" ,NUM_CON NumeroConta");
                commandText.Append(" ,COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira");
                commandText.Append(" ,NUM_IDT_VLMO NumeroIdentificacaoValorMobiliario");
                commandText.Append(" ,NUM_IDT_INFO_FINA_DFIN NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora");
                commandText.Append(" ,DESC_CON1  DescricaoConta1");
                commandText.Append(" ,DESC_CON2  DescricaoConta2");
                commandText.Append(" ,DESC_CON3  DescricaoConta3");
                commandText.Append(" ,VAL_CON1  ValorConta1");
                commandText.Append(" ,VAL_CON2  ValorConta2");
                commandText.Append(" ,VAL_CON3  ValorConta3");
                commandText.Append(" ,VAL_CON4  ValorConta4");
                commandText.Append(" ,VAL_CON5  ValorConta5");
                // VAL_CON7 is listed before VAL_CON6. Values are read by alias, so the order of
                // the select list has no effect on which property receives which value.
                commandText.Append(" ,VAL_CON7  ValorConta7");
                commandText.Append(" ,VAL_CON6  ValorConta6");
                commandText.Append(" ,VAL_CON8  ValorConta8");
                commandText.Append(" ,VAL_CON9  ValorConta9");
                commandText.Append(" ,VAL_CON10 ValorConta10");
                commandText.Append(" ,VAL_CON11 ValorConta11");
                commandText.Append(" ,VAL_CON12 ValorConta12");
                commandText.Append(" ,IND_CON_FIX IndicadorContaFixa");
                commandText.Append(" ,NUM_ORDE_CON NumeroOrdemConta");
                commandText.Append(" ,IND_QTE IndicadorQuantidade");
                commandText.Append(" ,IND_DECI IndicadorDecimal");
                commandText.Append(" ,IND_VALD_NIV IndicadorValidacaoNivel");
                commandText.Append(" ,NUM_IDT_PERI_SEC NumeroIdentificacaoPeriodoSecuritizadora");
                // Every lookup in this class reads the same table. The chart tables TFREPCON and
                // TFREDET_CON are touched only by SalvarPlanoContas.
                commandText.Append(" from TFREDFIN_EMIS_VLMO_AUX");
                // The lowercase "and" here is followed by optional pieces that each end in AND,
                // and the fixed version and information-type conditions close the chain. Whichever
                // options are chosen, the WHERE clause never ends on a dangling AND.
                commandText.Append(" where NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario and");
                // Code 99 selects types 6 and 7 together. In that case no
                // @CodigoTipoDemonstracaoFinanceira parameter is added below, so the SQL text and
                // the parameter list must stay in step.
                if (codigoTipoDemonstracaoFinanceira != (int)TipoDemonstracaoFinanceira.QuadroDiversos)
                    commandText.Append(" COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira AND ");
                else
                    commandText.Append(" COD_TIPO_DFIN IN(6, 7) AND ");

                // Period 0 means every period. The NUM_IDT_PERI_SEC filter and its parameter are
                // then both left out.
                if (numeroIdentificacaoPeriodo != 0)
                    commandText.Append(" NUM_IDT_PERI_SEC = @NumeroIdentificacaoPeriodo AND ");

                // Example: security 10, statement type 2, period 0, version 1 and information type
                // 1 give "where NUM_IDT_VLMO = @... and COD_TIPO_DFIN = @... AND NUM_VERS_PCON =
                // @... AND COD_TIPO_INFO_FINA IN (@..., 3) ORDER BY NUM_ORDE_CON", and exactly
                // four parameters are bound.
                commandText.Append(" NUM_VERS_PCON = @VersaoPlanoConta AND ");
                // Rows with information type 3 are always returned alongside the requested type.
                commandText.Append(" COD_TIPO_INFO_FINA IN (@CodigoTipoInformacaoFinanceira, 3) ");
                // Ordering by NUM_ORDE_CON puts the lines in chart sequence. When several rows
                // share an order number, for example one row of the requested information type and
                // one of type 3, the query does not fix which of them comes first.
                commandText.Append(" ORDER BY NUM_ORDE_CON ");

                // CreateSqlStringCommand starts the command that the following AddInParameter
                // calls attach to, so it must run before any parameter is added. Reversing the
                // order would attach values to a different command.
                Database.CreateSqlStringCommand(commandText.ToString());
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", numeroIdentificacaoValorMobiliario);
                // This repeats the exact test used while building the SQL. If only one of the two
                // copies changed, the command would carry a parameter its text never uses, or its
                // text would refer to a parameter that was never bound.
                if (codigoTipoDemonstracaoFinanceira != (int)TipoDemonstracaoFinanceira.QuadroDiversos)
                    Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", codigoTipoDemonstracaoFinanceira);

                // The period uses the same pairing: the parameter is bound only when its filter
                // text was appended, so for period 0 neither of them exists.
                if (numeroIdentificacaoPeriodo != 0)
                    Database.AddInParameter("@NumeroIdentificacaoPeriodo", numeroIdentificacaoPeriodo);

                // The SQL names this placeholder @VersaoPlanoConta, while the argument is
                // numeroVersaoPlanoConta. The name given to AddInParameter must match the SQL
                // text, not the C# argument.
                Database.AddInParameter("@VersaoPlanoConta", numeroVersaoPlanoConta);
                // This value is bound once and sits in the IN list next to the literal 3. When the
                // caller passes 3 itself, the list just repeats that value and the result is
                // unchanged.
                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", codigoTipoInformacaoFinanceira);

                // Columns are read by their SQL aliases, so renaming an alias in the query also
                // requires the matching reader key to change.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // One entity is built per row and added in the order the reader returns the
                    // rows, which is the NUM_ORDE_CON order set by the query.
                    while (reader.Read())
                    {
                        // The code writes through the nested PlanoConta, VersaoPlanoConta and
                        // PeriodoSecuritizadora objects without creating them here, so it relies
                        // on a new instance already having them.
                        informacaoFinanceiraDemonstracaoFinanceira = new InfoFinaDfinSecAuxiliar();

                        // The reader indexer returns DBNull.Value, not null, for a NULL column, so
                        // these null checks let NULLs through. DBNull's ToString is an empty
                        // string, and Convert.ToInt32 of an empty string throws FormatException,
                        // so a NULL in any integer column stops the whole listing. An alias
                        // missing from the select makes the indexer throw instead.
                        if (reader["NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora = Convert.ToInt32(reader["NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora"].ToString());

                        // The security number read back equals the filter value, since the query
                        // only returns rows of that security.
                        if (reader["NumeroIdentificacaoValorMobiliario"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificacaoValorMobiliario = Convert.ToInt32(reader["NumeroIdentificacaoValorMobiliario"].ToString());

                        // Convert.ToBoolean on text accepts only "True" or "False", in any case
                        // and with surrounding spaces, which is how a boolean value prints through
                        // ToString. Any other text, such as "1", throws FormatException.
                        if (reader["IndicadorContaFixa"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorContaFixa = Convert.ToBoolean(reader["IndicadorContaFixa"].ToString());

                        // The company and document types are stored on the entity itself. The
                        // other key codes are stored on its plan objects.
                        if (reader["CodigoTipoEmpresa"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.CodigoTipoEmpresa = Convert.ToInt32(reader["CodigoTipoEmpresa"].ToString());

                        if (reader["CodigoTipoDocumento"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.CodigoTipoDocumento = Convert.ToInt32(reader["CodigoTipoDocumento"].ToString());

                        // The statement type, chart version, account number and information type
                        // are kept as strings on the plan objects. The reader value is stored in
                        // its text form, so a NULL there becomes an empty string instead of
                        // throwing.
                        if (reader["CodigoTipoDemonstracaoFinanceira"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = reader["CodigoTipoDemonstracaoFinanceira"].ToString();

                        if (reader["NumeroVersaoPlanoConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = reader["NumeroVersaoPlanoConta"].ToString();

                        if (reader["NumeroConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroConta = reader["NumeroConta"].ToString();

                        if (reader["CodigoTipoInformacaoFinanceira"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = reader["CodigoTipoInformacaoFinanceira"].ToString();

                        // The order number becomes an int on the plan. A NULL order value throws
                        // here, like the other integer columns.
                        if (reader["NumeroOrdemConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroOrdemConta = Convert.ToInt32(reader["NumeroOrdemConta"].ToString());

                        // The three indicator columns follow the same True/False text rule as
                        // IndicadorContaFixa above.
                        if (reader["IndicadorQuantidade"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorQuantidade = Convert.ToBoolean(reader["IndicadorQuantidade"].ToString());

                        if (reader["IndicadorDecimal"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorDecimal = Convert.ToBoolean(reader["IndicadorDecimal"].ToString());

                        if (reader["IndicadorValidacaoNivel"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorValidacaoNivel = Convert.ToBoolean(reader["IndicadorValidacaoNivel"].ToString());

                        // Convert.ToString of a string returns that string unchanged, so a NULL
                        // description arrives as an empty string and does not throw.
                        if (reader["DescricaoConta1"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta1 = Convert.ToString(reader["DescricaoConta1"].ToString());

                        if (reader["DescricaoConta2"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta2 = Convert.ToString(reader["DescricaoConta2"].ToString());

                        if (reader["DescricaoConta3"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta3 = Convert.ToString(reader["DescricaoConta3"].ToString());

                        // Each decimal makes a round trip through text. ToString formats it with
                        // the current culture and Convert.ToDecimal parses it with the same
                        // culture, so the value survives as long as both steps run under one
                        // culture. A NULL value gives empty text and throws FormatException.
                        if (reader["ValorConta1"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta1 = Convert.ToDecimal(reader["ValorConta1"].ToString());

                        if (reader["ValorConta2"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta2 = Convert.ToDecimal(reader["ValorConta2"].ToString());

                        if (reader["ValorConta3"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta3 = Convert.ToDecimal(reader["ValorConta3"].ToString());

                        if (reader["ValorConta4"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta4 = Convert.ToDecimal(reader["ValorConta4"].ToString());

                        if (reader["ValorConta5"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta5 = Convert.ToDecimal(reader["ValorConta5"].ToString());

                        // ValorConta6 is filled after ValorConta5 here even though the select
                        // lists VAL_CON7 first. Reading by alias makes the two orders independent.
                        if (reader["ValorConta6"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta6 = Convert.ToDecimal(reader["ValorConta6"].ToString());

                        if (reader["ValorConta7"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta7 = Convert.ToDecimal(reader["ValorConta7"].ToString());

                        if (reader["ValorConta8"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta8 = Convert.ToDecimal(reader["ValorConta8"].ToString());

                        if (reader["ValorConta9"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta9 = Convert.ToDecimal(reader["ValorConta9"].ToString());

                        if (reader["ValorConta10"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta10 = Convert.ToDecimal(reader["ValorConta10"].ToString());

                        if (reader["ValorConta11"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta11 = Convert.ToDecimal(reader["ValorConta11"].ToString());

                        // All twelve values are read on every row. There is no shortcut for rows
                        // whose values are all zero.
                        if (reader["ValorConta12"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta12 = Convert.ToDecimal(reader["ValorConta12"].ToString());

                        // The period is read only when the column holds text. A NULL
                        // NUM_IDT_PERI_SEC leaves the entity's default period.
                        if (!string.IsNullOrEmpty(reader["NumeroIdentificacaoPeriodoSecuritizadora"].ToString()))
                            informacaoFinanceiraDemonstracaoFinanceira.PeriodoSecuritizadora.NumeroIdentificacaoPeriodo = Convert.ToInt32(reader["NumeroIdentificacaoPeriodoSecuritizadora"].ToString());

                        // The entity is added after every column has been read. An exception on
                        // any column leaves the rows read before it out of the returned result,
                        // because the exception replaces the return.
                        listaInformacaoFinanceiraDemonstracaoFinanceira.Add(informacaoFinanceiraDemonstracaoFinanceira);
                    }
                }

            }
            catch (Exception)
            {
                // throw; rethrows the same exception with its stack trace intact. The finally
                // block below still runs before the exception leaves the method.
                throw;
            }
            finally
            {
                // This runs on every exit path, after the using block has already disposed the
                // reader.
                FecharConexao();
            }

            // This line is reached only when no exception occurred. A failed read never hands back
            // a partial list.
            return listaInformacaoFinanceiraDemonstracaoFinanceira;

        }

        /// <summary>
        /// Lists every account line of a security with no other filter. With exportacao set, lines
        /// whose first description is NULL, empty or only blanks are dropped.
        /// </summary>
        public IList<InfoFinaDfinSecAuxiliar> ListarAll(int numeroIdentificacaoValorMobiliario, bool exportacao)
        {
            // This follows the same per-row pattern as ListarCompleto: a fresh entity for each
            // row, and an empty list when nothing matches.
            InfoFinaDfinSecAuxiliar informacaoFinanceiraDemonstracaoFinanceira = null;
            IList<InfoFinaDfinSecAuxiliar> listaInformacaoFinanceiraDemonstracaoFinanceira = new List<InfoFinaDfinSecAuxiliar>();
            try
            {
                // The column set and aliases are the same as in ListarCompleto, so the mapping
                // block below is identical and the two must be changed together.
                StringBuilder commandText = new StringBuilder();
                commandText.Append(" select COD_TIPO_EMP CodigoTipoEmpresa");
                commandText.Append(" ,COD_TIPO_DOCM CodigoTipoDocumento");
                commandText.Append(" ,COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira");
                commandText.Append(" ,NUM_VERS_PCON NumeroVersaoPlanoConta");
                commandText.Append(" ,NUM_CON NumeroConta");
                commandText.Append(" ,COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira");
                commandText.Append(" ,NUM_IDT_VLMO NumeroIdentificacaoValorMobiliario");
                commandText.Append(" ,NUM_IDT_INFO_FINA_DFIN NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora");
                commandText.Append(" ,DESC_CON1  DescricaoConta1");
                commandText.Append(" ,DESC_CON2  DescricaoConta2");
                commandText.Append(" ,DESC_CON3  DescricaoConta3");
                commandText.Append(" ,VAL_CON1  ValorConta1");
                commandText.Append(" ,VAL_CON2  ValorConta2");
                commandText.Append(" ,VAL_CON3  ValorConta3");
                commandText.Append(" ,VAL_CON4  ValorConta4");
                commandText.Append(" ,VAL_CON5  ValorConta5");
                commandText.Append(" ,VAL_CON7  ValorConta7");
                commandText.Append(" ,VAL_CON6  ValorConta6");
                commandText.Append(" ,VAL_CON8  ValorConta8");
                commandText.Append(" ,VAL_CON9  ValorConta9");
                commandText.Append(" ,VAL_CON10 ValorConta10");
                commandText.Append(" ,VAL_CON11 ValorConta11");
                commandText.Append(" ,VAL_CON12 ValorConta12");
                commandText.Append(" ,IND_CON_FIX IndicadorContaFixa");
                commandText.Append(" ,NUM_ORDE_CON NumeroOrdemConta");
                commandText.Append(" ,IND_QTE IndicadorQuantidade");
                commandText.Append(" ,IND_DECI IndicadorDecimal");
                commandText.Append(" ,IND_VALD_NIV IndicadorValidacaoNivel");
                commandText.Append(" ,NUM_IDT_PERI_SEC NumeroIdentificacaoPeriodoSecuritizadora");
                commandText.Append(" from TFREDFIN_EMIS_VLMO_AUX");
                // Only the security number filters here. Lines of every statement type, chart
                // version, information type and period are returned together.
                commandText.Append(" where NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario");
                // The blank test runs in the database. LTRIM(RTRIM()) strips spaces at both ends,
                // so a description made only of spaces compares equal to ''. Example: '   ' is
                // dropped and ' A ' is kept, and a NULL DESC_CON1 is dropped by the IS NOT NULL
                // test.
                if (exportacao)
                    commandText.Append(" AND (DESC_CON1 IS NOT NULL AND LTRIM(RTRIM(DESC_CON1)) != '')");

                // No ORDER BY is appended, so this query does not fix the order of the returned
                // list.
                Database.CreateSqlStringCommand(commandText.ToString());
                // There is a single parameter, so the exportacao switch changes only the SQL text,
                // never the parameter list.
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", numeroIdentificacaoValorMobiliario);

                // The reader is consumed inside the using block, so it is disposed before
                // FecharConexao runs in finally.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        informacaoFinanceiraDemonstracaoFinanceira = new InfoFinaDfinSecAuxiliar();

                        // Same alias-keyed mapping as ListarCompleto, including FormatException
                        // when a NULL reaches an int, decimal or boolean column.
                        if (reader["NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora = Convert.ToInt32(reader["NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora"].ToString());

                        if (reader["NumeroIdentificacaoValorMobiliario"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificacaoValorMobiliario = Convert.ToInt32(reader["NumeroIdentificacaoValorMobiliario"].ToString());

                        if (reader["IndicadorContaFixa"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorContaFixa = Convert.ToBoolean(reader["IndicadorContaFixa"].ToString());

                        if (reader["CodigoTipoEmpresa"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.CodigoTipoEmpresa = Convert.ToInt32(reader["CodigoTipoEmpresa"].ToString());

                        if (reader["CodigoTipoDocumento"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.CodigoTipoDocumento = Convert.ToInt32(reader["CodigoTipoDocumento"].ToString());

                        // The key codes are kept as strings, so lines with statement types 6 and
                        // 7, or any other type, come back with their code as text, for example
                        // "6".
                        if (reader["CodigoTipoDemonstracaoFinanceira"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = reader["CodigoTipoDemonstracaoFinanceira"].ToString();

                        if (reader["NumeroVersaoPlanoConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = reader["NumeroVersaoPlanoConta"].ToString();

                        if (reader["NumeroConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroConta = reader["NumeroConta"].ToString();

                        if (reader["CodigoTipoInformacaoFinanceira"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = reader["CodigoTipoInformacaoFinanceira"].ToString();

                        // The order number fills the entity only. Because this query has no ORDER
                        // BY, the caller has to sort by this value if it needs chart order.
                        if (reader["NumeroOrdemConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroOrdemConta = Convert.ToInt32(reader["NumeroOrdemConta"].ToString());

                        if (reader["IndicadorQuantidade"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorQuantidade = Convert.ToBoolean(reader["IndicadorQuantidade"].ToString());

                        if (reader["IndicadorDecimal"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorDecimal = Convert.ToBoolean(reader["IndicadorDecimal"].ToString());

                        if (reader["IndicadorValidacaoNivel"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorValidacaoNivel = Convert.ToBoolean(reader["IndicadorValidacaoNivel"].ToString());

                        // With exportacao set, DescricaoConta1 is never empty or blank here,
                        // because the SQL has already removed those rows.
                        if (reader["DescricaoConta1"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta1 = Convert.ToString(reader["DescricaoConta1"].ToString());

                        if (reader["DescricaoConta2"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta2 = Convert.ToString(reader["DescricaoConta2"].ToString());

                        if (reader["DescricaoConta3"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta3 = Convert.ToString(reader["DescricaoConta3"].ToString());

                        // The values are read through the same current-culture text round trip
                        // described in ListarCompleto.
                        if (reader["ValorConta1"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta1 = Convert.ToDecimal(reader["ValorConta1"].ToString());

                        if (reader["ValorConta2"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta2 = Convert.ToDecimal(reader["ValorConta2"].ToString());

                        if (reader["ValorConta3"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta3 = Convert.ToDecimal(reader["ValorConta3"].ToString());

                        if (reader["ValorConta4"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta4 = Convert.ToDecimal(reader["ValorConta4"].ToString());

                        if (reader["ValorConta5"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta5 = Convert.ToDecimal(reader["ValorConta5"].ToString());

                        if (reader["ValorConta6"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta6 = Convert.ToDecimal(reader["ValorConta6"].ToString());

                        if (reader["ValorConta7"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta7 = Convert.ToDecimal(reader["ValorConta7"].ToString());

                        if (reader["ValorConta8"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta8 = Convert.ToDecimal(reader["ValorConta8"].ToString());

                        if (reader["ValorConta9"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta9 = Convert.ToDecimal(reader["ValorConta9"].ToString());

                        if (reader["ValorConta10"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta10 = Convert.ToDecimal(reader["ValorConta10"].ToString());

                        if (reader["ValorConta11"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta11 = Convert.ToDecimal(reader["ValorConta11"].ToString());

                        if (reader["ValorConta12"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta12 = Convert.ToDecimal(reader["ValorConta12"].ToString());

                        // The period column is the only one with a real emptiness test. A NULL
                        // period leaves the entity's default instead of throwing, and a stored 0
                        // is copied as 0.
                        if (!string.IsNullOrEmpty(reader["NumeroIdentificacaoPeriodoSecuritizadora"].ToString()))
                            informacaoFinanceiraDemonstracaoFinanceira.PeriodoSecuritizadora.NumeroIdentificacaoPeriodo = Convert.ToInt32(reader["NumeroIdentificacaoPeriodoSecuritizadora"].ToString());

                        // Every row that reads without an exception is added. The exportacao
                        // filter has already run in SQL, so nothing is dropped here.
                        listaInformacaoFinanceiraDemonstracaoFinanceira.Add(informacaoFinanceiraDemonstracaoFinanceira);
                    }

                }

            }
            catch (Exception)
            {
                // The exception is rethrown unchanged. The connection is still closed in the
                // finally block.
                throw;
            }
            finally
            {
                FecharConexao();
            }

            // The result is an empty list when the security has no lines, or when exportacao
            // removed them all.
            return listaInformacaoFinanceiraDemonstracaoFinanceira;

        }

        /// <summary>
        /// Inserts one account line and returns the identity value generated for it. Throws when
        /// the entity is null.
        /// </summary>
        public int Salvar(InfoFinaDfinSecAuxiliar informacaoFinanceiraDemonstracaoFinanceira)
        {
            // This value is returned only after ExecuteScalar has replaced it. Any failure before
            // that throws, so the method either returns the new identifier or raises an exception.
            int numeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceira = 0;
            // The null check sits before the try, so for a null entity no command is created and
            // FecharConexao is not called.
            if (informacaoFinanceiraDemonstracaoFinanceira == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }
            try
            {
                StringBuilder commandText = new StringBuilder();
                // The column list and the VALUES list are matched by position: the n-th column
                // receives the n-th placeholder. Adding or moving a column means editing both
                // lists at the same spot.
                commandText.Append("INSERT INTO TFREDFIN_EMIS_VLMO_AUX (");
                // NUM_IDT_INFO_FINA_DFIN is not in this list. The database generates it, and it is
                // read back after the insert.
                commandText.Append("COD_TIPO_EMP ");
                commandText.Append(",COD_TIPO_DOCM ");
                commandText.Append(",COD_TIPO_DFIN ");
                commandText.Append(",NUM_VERS_PCON ");
                commandText.Append(",NUM_CON ");
                commandText.Append(",COD_TIPO_INFO_FINA ");
                commandText.Append(",NUM_IDT_VLMO ");
                commandText.Append(",DESC_CON1 ");
                commandText.Append(",DESC_CON2 ");
                commandText.Append(",DESC_CON3 ");
                commandText.Append(",VAL_CON1 ");
                commandText.Append(",VAL_CON2 ");
                commandText.Append(",VAL_CON3 ");
                commandText.Append(",VAL_CON4 ");
                commandText.Append(",VAL_CON5 ");
                commandText.Append(",VAL_CON6 ");
                commandText.Append(",VAL_CON7 ");
                commandText.Append(",VAL_CON8 ");
                commandText.Append(",VAL_CON9 ");
                commandText.Append(",VAL_CON10 ");
                commandText.Append(",VAL_CON11 ");
                commandText.Append(",VAL_CON12 ");
                commandText.Append(",IND_CON_FIX ");
                commandText.Append(",NUM_ORDE_CON ");
                commandText.Append(",IND_QTE ");
                commandText.Append(",IND_DECI ");
                // These two pieces have no trailing space, but the next piece starts with a comma
                // or a parenthesis, so the SQL still parses.
                commandText.Append(",IND_VALD_NIV");
                commandText.Append(",NUM_IDT_PERI_SEC");
                commandText.Append(") VALUES(");
                commandText.Append("@CodigoTipoEmpresa, ");
                commandText.Append("@CodigoTipoDocumento, ");
                commandText.Append("@CodigoTipoDemonstracaoFinanceira, ");
                commandText.Append("@NumeroVersaoPlanoConta, ");
                commandText.Append("@NumeroConta, ");
                commandText.Append("@CodigoTipoInformacaoFinanceira, ");
                commandText.Append("@NumeroIdentificacaoValorMobiliario, ");
                commandText.Append("@DescricaoConta1, ");
                commandText.Append("@DescricaoConta2, ");
                commandText.Append("@DescricaoConta3, ");
                commandText.Append("@ValorConta1, ");
                commandText.Append("@ValorConta2, ");
                commandText.Append("@ValorConta3, ");
                commandText.Append("@ValorConta4, ");
                commandText.Append("@ValorConta5, ");
                commandText.Append("@ValorConta6, ");
                commandText.Append("@ValorConta7, ");
                commandText.Append("@ValorConta8, ");
                commandText.Append("@ValorConta9, ");
                commandText.Append("@ValorConta10, ");
                commandText.Append("@ValorConta11, ");
                commandText.Append("@ValorConta12, ");
                commandText.Append("@IndicadorContaFixa, ");
                commandText.Append("@NumeroOrdemConta, ");
                commandText.Append("@IndicadorQuantidade, ");
                commandText.Append("@IndicadorDecimal, ");
                commandText.Append("@IndicadorValidacaoNivel, ");
                // This placeholder is named @NumeroIdentificacaoPeriodoDFin, not after its column.
                // The AddInParameter call for it below must use this exact name.
                commandText.Append("@NumeroIdentificacaoPeriodoDFin");
                commandText.Append(")");

                // CreateSqlStringCommand has to come before the parameter calls, because they
                // attach to the command it starts.
                Database.CreateSqlStringCommand(commandText.ToString());
                // These calls follow a different order from the VALUES placeholders. Each
                // parameter is tied to its placeholder by its @ name, not by position.
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", informacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificacaoValorMobiliario);
                Database.AddInParameter("@CodigoTipoEmpresa", informacaoFinanceiraDemonstracaoFinanceira.CodigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDocumento", informacaoFinanceiraDemonstracaoFinanceira.CodigoTipoDocumento);
                // The statement type, version, account number and information type are bound as
                // the strings held on the plan objects, the same form the readers in this class
                // store them in.
                Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira);
                Database.AddInParameter("@NumeroVersaoPlanoConta", informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta);
                Database.AddInParameter("@NumeroConta", informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroConta);
                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira);
                // Descriptions are passed as they are held on the entity. No trimming or blank
                // check happens here, unlike the exportacao filter in ListarAll.
                Database.AddInParameter("@DescricaoConta1", informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta1);
                Database.AddInParameter("@DescricaoConta2", informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta2);
                Database.AddInParameter("@DescricaoConta3", informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta3);
                // The twelve values are passed straight from the entity. An entity with unset
                // values inserts whatever defaults its properties hold.
                Database.AddInParameter("@ValorConta1", informacaoFinanceiraDemonstracaoFinanceira.ValorConta1);
                Database.AddInParameter("@ValorConta2", informacaoFinanceiraDemonstracaoFinanceira.ValorConta2);
                Database.AddInParameter("@ValorConta3", informacaoFinanceiraDemonstracaoFinanceira.ValorConta3);
                Database.AddInParameter("@ValorConta4", informacaoFinanceiraDemonstracaoFinanceira.ValorConta4);
                Database.AddInParameter("@ValorConta5", informacaoFinanceiraDemonstracaoFinanceira.ValorConta5);
                Database.AddInParameter("@ValorConta6", informacaoFinanceiraDemonstracaoFinanceira.ValorConta6);
                Database.AddInParameter("@ValorConta7", informacaoFinanceiraDemonstracaoFinanceira.ValorConta7);
                Database.AddInParameter("@ValorConta8", informacaoFinanceiraDemonstracaoFinanceira.ValorConta8);
                Database.AddInParameter("@ValorConta9", informacaoFinanceiraDemonstracaoFinanceira.ValorConta9);
                Database.AddInParameter("@ValorConta10", informacaoFinanceiraDemonstracaoFinanceira.ValorConta10);
                Database.AddInParameter("@ValorConta11", informacaoFinanceiraDemonstracaoFinanceira.ValorConta11);
                Database.AddInParameter("@ValorConta12", informacaoFinanceiraDemonstracaoFinanceira.ValorConta12);
                // The four flags come from the plan object. They are the only non-key columns
                // written from PlanoConta.
                Database.AddInParameter("@IndicadorContaFixa", informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorContaFixa);
                Database.AddInParameter("@NumeroOrdemConta", informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroOrdemConta);
                Database.AddInParameter("@IndicadorQuantidade", informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorQuantidade);
                Database.AddInParameter("@IndicadorDecimal", informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorDecimal);
                Database.AddInParameter("@IndicadorValidacaoNivel", informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorValidacaoNivel);

                // Period 0 is stored as NULL in NUM_IDT_PERI_SEC, not as 0. Readers above skip
                // NULL, so the entity then keeps its default period.
                if (informacaoFinanceiraDemonstracaoFinanceira.PeriodoSecuritizadora.NumeroIdentificacaoPeriodo != 0)
                    Database.AddInParameter("@NumeroIdentificacaoPeriodoDFin", informacaoFinanceiraDemonstracaoFinanceira.PeriodoSecuritizadora.NumeroIdentificacaoPeriodo);
                else
                    Database.AddInParameter("@NumeroIdentificacaoPeriodoDFin", DBNull.Value);

                // The insert runs first. The identity query is created only after the insert
                // succeeds, because a failed insert throws and skips it.
                Database.ExecuteNonQuery();

                // @@IDENTITY is read through a second command right after the insert. It returns
                // the last identity produced on that connection, which may include identities
                // produced by triggers.
                Database.CreateSqlStringCommand("Select @@Identity");
                // ExecuteScalar returns the first column of the first row, and its text is parsed
                // with int.Parse. Example: identity 1523 comes back as text "1523" and parses to
                // 1523. A NULL result prints as empty text and makes int.Parse throw
                // FormatException, and a value above Int32.MaxValue throws OverflowException.
                numeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceira = int.Parse(Database.ExecuteScalar().ToString());

            }
            catch (Exception)
            {

                // The exception is rethrown as it is, and the finally block still closes the
                // connection.
                throw;
            }
            finally
            {
                FecharConexao();
            }

            // The identifier returned here is the value callers later pass to Selecionar(int, int)
            // to fetch this line again.
            return numeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceira;

        }

        /// <summary>
        /// Overwrites the three descriptions and twelve values of the line matched by its
        /// chart-of-accounts key and security number. Order, flags and period are not changed.
        /// </summary>
        public void Atualizar(InfoFinaDfinSecAuxiliar informacaoFinanceiraDemonstracaoFinanceira)
        {
            // As in Salvar, the null check comes before the try, so nothing is sent to the
            // database for a null entity.
            if (informacaoFinanceiraDemonstracaoFinanceira == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }
            try
            {
                StringBuilder commandText = new StringBuilder();
                // Only DESC_CON1 to DESC_CON3 and VAL_CON1 to VAL_CON12 are written. The key
                // columns appear only in the WHERE clause, so the method cannot move a line to
                // another key.
                commandText.Append("UPDATE TFREDFIN_EMIS_VLMO_AUX SET ");
                commandText.Append("DESC_CON1 = @DescricaoConta1 ");
                commandText.Append(",DESC_CON2 = @DescricaoConta2 ");
                commandText.Append(",DESC_CON3 = @DescricaoConta3 ");
                commandText.Append(",VAL_CON1 = @ValorConta1 ");
                commandText.Append(",VAL_CON2 = @ValorConta2 ");
                commandText.Append(",VAL_CON3 = @ValorConta3 ");
                commandText.Append(",VAL_CON4 = @ValorConta4 ");
                commandText.Append(",VAL_CON5 = @ValorConta5 ");
                commandText.Append(",VAL_CON6 = @ValorConta6 ");
                commandText.Append(",VAL_CON7 = @ValorConta7 ");
                commandText.Append(",VAL_CON8 = @ValorConta8 ");
                commandText.Append(",VAL_CON9 = @ValorConta9 ");
                commandText.Append(",VAL_CON10 = @ValorConta10 ");
                commandText.Append(",VAL_CON11 = @ValorConta11 ");
                commandText.Append(",VAL_CON12 = @ValorConta12 ");
                // The WHERE clause uses every key column of the line. The result of
                // ExecuteNonQuery is not checked, so a key that matches no row leaves the table
                // unchanged and raises no error.
                commandText.Append("WHERE ");
                // Company and document types are matched exactly here, with none of the fallback
                // codes 4 and 5 that Selecionar accepts.
                commandText.Append("COD_TIPO_EMP = @CodigoTipoEmpresa AND ");
                commandText.Append("COD_TIPO_DOCM = @CodigoTipoDocumento AND ");
                commandText.Append("COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira AND ");
                commandText.Append("NUM_VERS_PCON = @NumeroVersaoPlanoConta AND ");
                commandText.Append("NUM_CON = @NumeroConta AND ");
                commandText.Append("COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira AND ");
                commandText.Append("NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario ");
                // Only lines of type PeriodoDemonstracoesEstruturaRemunerativa are told apart by
                // period. For other types the key holds no period, so every period row with the
                // same key is updated. Convert.ToInt32 throws if the type code in the entity is
                // not numeric.
                if (Convert.ToInt32(informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira) == Convert.ToInt32(TipoDemonstracaoFinanceira.PeriodoDemonstracoesEstruturaRemunerativa))
                    commandText.Append("AND NUM_IDT_PERI_SEC = @NumeroIdentificacaoPeriodoDFin ");

                // The key parameters are bound first, then the fifteen values, then the optional
                // period. Each is tied to the SQL by name, so this order is free.
                Database.CreateSqlStringCommand(commandText.ToString());
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", informacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificacaoValorMobiliario);
                Database.AddInParameter("@CodigoTipoEmpresa", informacaoFinanceiraDemonstracaoFinanceira.CodigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDocumento", informacaoFinanceiraDemonstracaoFinanceira.CodigoTipoDocumento);
                Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira);
                Database.AddInParameter("@NumeroVersaoPlanoConta", informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta);
                Database.AddInParameter("@NumeroConta", informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroConta);
                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira);
                // The descriptions and values are bound from the entity as they are. An empty
                // description overwrites the stored one with empty text.
                Database.AddInParameter("@DescricaoConta1", informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta1);
                Database.AddInParameter("@DescricaoConta2", informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta2);
                Database.AddInParameter("@DescricaoConta3", informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta3);
                Database.AddInParameter("@ValorConta1", informacaoFinanceiraDemonstracaoFinanceira.ValorConta1);
                Database.AddInParameter("@ValorConta2", informacaoFinanceiraDemonstracaoFinanceira.ValorConta2);
                Database.AddInParameter("@ValorConta3", informacaoFinanceiraDemonstracaoFinanceira.ValorConta3);
                Database.AddInParameter("@ValorConta4", informacaoFinanceiraDemonstracaoFinanceira.ValorConta4);
                Database.AddInParameter("@ValorConta5", informacaoFinanceiraDemonstracaoFinanceira.ValorConta5);
                Database.AddInParameter("@ValorConta6", informacaoFinanceiraDemonstracaoFinanceira.ValorConta6);
                Database.AddInParameter("@ValorConta7", informacaoFinanceiraDemonstracaoFinanceira.ValorConta7);
                Database.AddInParameter("@ValorConta8", informacaoFinanceiraDemonstracaoFinanceira.ValorConta8);
                Database.AddInParameter("@ValorConta9", informacaoFinanceiraDemonstracaoFinanceira.ValorConta9);
                Database.AddInParameter("@ValorConta10", informacaoFinanceiraDemonstracaoFinanceira.ValorConta10);
                Database.AddInParameter("@ValorConta11", informacaoFinanceiraDemonstracaoFinanceira.ValorConta11);
                Database.AddInParameter("@ValorConta12", informacaoFinanceiraDemonstracaoFinanceira.ValorConta12);
                // This is the same numeric test that appended the period condition, so the
                // parameter exists exactly when the SQL refers to it. In SQL, NULL never equals a
                // parameter, so a row of this type whose stored period is NULL is not matched and
                // not updated.
                if (Convert.ToInt32(informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira) == Convert.ToInt32(TipoDemonstracaoFinanceira.PeriodoDemonstracoesEstruturaRemunerativa))
                    Database.AddInParameter("@NumeroIdentificacaoPeriodoDFin", informacaoFinanceiraDemonstracaoFinanceira.PeriodoSecuritizadora.NumeroIdentificacaoPeriodo);

                // The update runs on every row that matches the key. For statement types other
                // than the period-based one, every period row sharing the key changes at once.
                Database.ExecuteNonQuery();

                Database.CreateSqlStringCommand("Select @@Identity");

            }
            catch (Exception)
            {

                // The exception is rethrown as it is, and the connection is closed in the finally
                // block.
                throw;
            }
            finally
            {
                // This runs after both success and failure, like every other data method here.
                FecharConexao();
            }

        }

        /// <summary>
        /// Deletes the lines of a security, optionally narrowed by information type and statement
        /// type. A value of "0" or an empty string for either means no filter on that column. With
        /// both unset, every line of the security is removed.
        /// </summary>
        public void Excluir(int NumeroIdentificacaoValorMobiliario, string CodigoTipoInformacaoFinanceira, string CodigoTipoDemonstracaoFinanceira)
        {
            try
            {
                StringBuilder commandText = new StringBuilder();

                // Rows are removed whole, descriptions and values alike. ExcluirDadosColuna and
                // ZerarValoresTipoDemonstracaoFinanceira only clear values and keep the lines.
                commandText.Append("DELETE FROM TFREDFIN_EMIS_VLMO_AUX ");
                // The security filter is always present, so a single call cannot touch another
                // security's lines.
                commandText.Append("WHERE NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario ");
                // A null string passes both comparisons, so the filter is added with a null
                // parameter value.
                if (CodigoTipoInformacaoFinanceira != "0" && CodigoTipoInformacaoFinanceira != string.Empty)
                    commandText.Append("AND COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira ");

                // Example: Excluir(10, "0", "2") deletes every statement-type 2 line of security
                // 10, whatever its information type. Excluir(10, "1", "") deletes every
                // information-type 1 line of that security.
                if (CodigoTipoDemonstracaoFinanceira != "0" && CodigoTipoDemonstracaoFinanceira != string.Empty)
                    commandText.Append("AND COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira ");


                // The command is created only after the full text is known, and the parameters
                // follow it.
                Database.CreateSqlStringCommand(commandText.ToString());
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", NumeroIdentificacaoValorMobiliario);

                // These checks repeat the SQL checks above word for word. If they drifted apart,
                // the command would refer to an unbound parameter or carry an extra one.
                if (CodigoTipoInformacaoFinanceira != "0" && CodigoTipoInformacaoFinanceira != string.Empty)
                    Database.AddInParameter("@CodigoTipoInformacaoFinanceira", CodigoTipoInformacaoFinanceira);

                // The statement type is bound as the caller's string, so a code such as "6" is
                // passed as text.
                if (CodigoTipoDemonstracaoFinanceira != "0" && CodigoTipoDemonstracaoFinanceira != string.Empty)
                    Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", CodigoTipoDemonstracaoFinanceira);

                // The row count is not checked, so deleting from a security that has no matching
                // lines completes silently.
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
        /// Returns the first line, by NUM_ORDE_CON, that matches the key, or null when none
        /// matches.
        /// </summary>
        public InfoFinaDfinSecAuxiliar Selecionar(int numeroIdentificacaoValorMobiliario,
                                                                                int codigoTipoEmpresa,
                                                                                int codigoTipoDocumento,
                                                                                string codigoTipoDemonstracaoFinanceira,
                                                                                string numeroVersaoPlanoConta,
                                                                                string numeroConta,
                                                                                string codigoTipoInformacaoFinanceira,
                                                                                string numeroIdentificacaoPeriodo,
                                                                                long codigoIdioma)
        {
            // Stays null unless the reader returns a row, and that null is what callers receive
            // when nothing is found.
            InfoFinaDfinSecAuxiliar informacaoFinanceiraDemonstracaoFinanceira = null;
            try
            {
                // The columns and aliases are the same as in ListarCompleto, so the mapping block
                // below is the same as well.
                StringBuilder commandText = new StringBuilder();
                commandText.Append(" SELECT COD_TIPO_EMP CodigoTipoEmpresa");
                commandText.Append(" ,COD_TIPO_DOCM CodigoTipoDocumento");
                commandText.Append(" ,COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira");
                commandText.Append(" ,NUM_VERS_PCON NumeroVersaoPlanoConta");
                commandText.Append(" ,NUM_CON NumeroConta");
                commandText.Append(" ,COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira");
                commandText.Append(" ,NUM_IDT_VLMO NumeroIdentificacaoValorMobiliario");
                commandText.Append(" ,NUM_IDT_INFO_FINA_DFIN NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora");
                commandText.Append(" ,DESC_CON1  DescricaoConta1");
                commandText.Append(" ,DESC_CON2  DescricaoConta2");
                commandText.Append(" ,DESC_CON3  DescricaoConta3");
                commandText.Append(" ,VAL_CON1  ValorConta1");
                commandText.Append(" ,VAL_CON2  ValorConta2");
                commandText.Append(" ,VAL_CON3  ValorConta3");
                commandText.Append(" ,VAL_CON4  ValorConta4");
                commandText.Append(" ,VAL_CON5  ValorConta5");
                commandText.Append(" ,VAL_CON7  ValorConta7");
                commandText.Append(" ,VAL_CON6  ValorConta6");
                commandText.Append(" ,VAL_CON8  ValorConta8");
                commandText.Append(" ,VAL_CON9  ValorConta9");
                commandText.Append(" ,VAL_CON10 ValorConta10");
                commandText.Append(" ,VAL_CON11 ValorConta11");
                commandText.Append(" ,VAL_CON12 ValorConta12");
                commandText.Append(" ,IND_CON_FIX IndicadorContaFixa");
                commandText.Append(" ,NUM_ORDE_CON NumeroOrdemConta");
                commandText.Append(" ,IND_QTE IndicadorQuantidade");
                commandText.Append(" ,IND_DECI IndicadorDecimal");
                commandText.Append(" ,IND_VALD_NIV IndicadorValidacaoNivel");
                commandText.Append(" ,NUM_IDT_PERI_SEC NumeroIdentificacaoPeriodoSecuritizadora");
                commandText.Append(" from TFREDFIN_EMIS_VLMO_AUX");
                // Every condition after this line is joined with AND, with the same optional-piece
                // layout as in ListarCompleto.
                commandText.Append(" where NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario and");
                // "99" stands for types 6 and 7, the same as in ListarCompleto. The parameter is
                // still bound below even though the SQL then does not use it.
                if (codigoTipoDemonstracaoFinanceira != "99")
                    commandText.Append(" COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira AND ");
                else
                    commandText.Append(" COD_TIPO_DFIN IN(6, 7) AND ");

                // Convert.ToInt32 runs on the type string, so a non-numeric code throws here. The
                // period filter applies only to type PeriodoDemonstracoesEstruturaRemunerativa.
                if (Convert.ToInt32(codigoTipoDemonstracaoFinanceira) == Convert.ToInt32(TipoDemonstracaoFinanceira.PeriodoDemonstracoesEstruturaRemunerativa))
                    commandText.Append(" NUM_IDT_PERI_SEC = @NumeroIdentificacaoPeriodo AND ");                   

                // The chart version is bound from the caller's string as it is.
                commandText.Append(" NUM_VERS_PCON = @VersaoPlanoConta AND ");
                // Company type 4, document type 5 and information type 3 are accepted alongside
                // the requested values. Rows with those codes match any request.
                commandText.Append(" COD_TIPO_EMP IN (@CodigoTipoEmpresa, 4) AND ");
                // Example: company type 1 and document type 2 accept rows with COD_TIPO_EMP 1 or 4
                // and COD_TIPO_DOCM 2 or 5. If several rows match, the ORDER BY decides which one
                // is read first.
                commandText.Append(" COD_TIPO_DOCM IN (@CodigoTipoDocumento, 5) AND ");
                commandText.Append(" COD_TIPO_INFO_FINA IN (@CodigoTipoInformacaoFinanceira, 3) ");
                // Sorting by NUM_ORDE_CON makes the single row read below the one with the lowest
                // order number among all matches.
                commandText.Append(" ORDER BY NUM_ORDE_CON ");

                // The command is started before any parameter, because each AddInParameter call
                // attaches to it.
                Database.CreateSqlStringCommand(commandText.ToString());                
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", numeroIdentificacaoValorMobiliario);
                Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", codigoTipoDemonstracaoFinanceira);
                // This must evaluate the same way as the test that appended the period condition.
                // That earlier Convert.ToInt32 already throws for non-numeric text, so only a
                // number reaches this line.
                if (Convert.ToInt32(codigoTipoDemonstracaoFinanceira) == Convert.ToInt32(TipoDemonstracaoFinanceira.PeriodoDemonstracoesEstruturaRemunerativa))
                    Database.AddInParameter("@NumeroIdentificacaoPeriodo", numeroIdentificacaoPeriodo);

                // Company, document and information types are each bound once and used inside
                // their IN lists next to the literal fallback codes.
                Database.AddInParameter("@VersaoPlanoConta", numeroVersaoPlanoConta);
                Database.AddInParameter("@CodigoTipoEmpresa", codigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", codigoTipoInformacaoFinanceira);

                // The reader lives only inside this using block. It is disposed even when a column
                // conversion throws.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Only the first row is read. Any further matches are ignored when the reader
                    // is disposed.
                    if (reader.Read())
                    {
                        // The entity is created only when a row exists. It is filled with the same
                        // alias-keyed mapping as ListarCompleto.
                        informacaoFinanceiraDemonstracaoFinanceira = new InfoFinaDfinSecAuxiliar();

                        // As in the listing methods, a NULL in a numeric column reaches Convert as
                        // empty text and throws FormatException.
                        if (reader["NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora = Convert.ToInt32(reader["NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora"].ToString());

                        if (reader["NumeroIdentificacaoValorMobiliario"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificacaoValorMobiliario = Convert.ToInt32(reader["NumeroIdentificacaoValorMobiliario"].ToString());

                        if (reader["IndicadorContaFixa"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorContaFixa = Convert.ToBoolean(reader["IndicadorContaFixa"].ToString());

                        if (reader["CodigoTipoEmpresa"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.CodigoTipoEmpresa = Convert.ToInt32(reader["CodigoTipoEmpresa"].ToString());

                        if (reader["CodigoTipoDocumento"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.CodigoTipoDocumento = Convert.ToInt32(reader["CodigoTipoDocumento"].ToString());

                        // The type read back can differ from the one requested: with "99" it is
                        // "6" or "7", and the fallback codes can return rows of types 3, 4 or 5 in
                        // the other key columns.
                        if (reader["CodigoTipoDemonstracaoFinanceira"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = reader["CodigoTipoDemonstracaoFinanceira"].ToString();

                        if (reader["NumeroVersaoPlanoConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = reader["NumeroVersaoPlanoConta"].ToString();

                        if (reader["NumeroConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroConta = reader["NumeroConta"].ToString();

                        if (reader["CodigoTipoInformacaoFinanceira"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = reader["CodigoTipoInformacaoFinanceira"].ToString();

                        if (reader["NumeroOrdemConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroOrdemConta = Convert.ToInt32(reader["NumeroOrdemConta"].ToString());

                        if (reader["IndicadorQuantidade"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorQuantidade = Convert.ToBoolean(reader["IndicadorQuantidade"].ToString());

                        if (reader["IndicadorDecimal"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorDecimal = Convert.ToBoolean(reader["IndicadorDecimal"].ToString());

                        if (reader["IndicadorValidacaoNivel"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorValidacaoNivel = Convert.ToBoolean(reader["IndicadorValidacaoNivel"].ToString());

                        if (reader["DescricaoConta1"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta1 = Convert.ToString(reader["DescricaoConta1"].ToString());

                        if (reader["DescricaoConta2"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta2 = Convert.ToString(reader["DescricaoConta2"].ToString());

                        if (reader["DescricaoConta3"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta3 = Convert.ToString(reader["DescricaoConta3"].ToString());

                        if (reader["ValorConta1"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta1 = Convert.ToDecimal(reader["ValorConta1"].ToString());

                        if (reader["ValorConta2"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta2 = Convert.ToDecimal(reader["ValorConta2"].ToString());

                        if (reader["ValorConta3"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta3 = Convert.ToDecimal(reader["ValorConta3"].ToString());

                        if (reader["ValorConta4"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta4 = Convert.ToDecimal(reader["ValorConta4"].ToString());

                        if (reader["ValorConta5"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta5 = Convert.ToDecimal(reader["ValorConta5"].ToString());

                        if (reader["ValorConta6"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta6 = Convert.ToDecimal(reader["ValorConta6"].ToString());

                        if (reader["ValorConta7"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta7 = Convert.ToDecimal(reader["ValorConta7"].ToString());

                        if (reader["ValorConta8"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta8 = Convert.ToDecimal(reader["ValorConta8"].ToString());

                        if (reader["ValorConta9"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta9 = Convert.ToDecimal(reader["ValorConta9"].ToString());

                        if (reader["ValorConta10"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta10 = Convert.ToDecimal(reader["ValorConta10"].ToString());

                        if (reader["ValorConta11"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta11 = Convert.ToDecimal(reader["ValorConta11"].ToString());

                        if (reader["ValorConta12"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta12 = Convert.ToDecimal(reader["ValorConta12"].ToString());

                        // The period is copied only when the column is not NULL, so a line stored
                        // without a period keeps the entity's default.
                        if (!string.IsNullOrEmpty(reader["NumeroIdentificacaoPeriodoSecuritizadora"].ToString()))
                            informacaoFinanceiraDemonstracaoFinanceira.PeriodoSecuritizadora.NumeroIdentificacaoPeriodo = Convert.ToInt32(reader["NumeroIdentificacaoPeriodoSecuritizadora"].ToString());
                    }

                }

            }
            catch (Exception)
            {
                // The exception is rethrown with its original stack trace, and the finally block
                // still closes the connection.
                throw;
            }
            finally
            {
                FecharConexao();
            }

            // The result is null when no row matched. Otherwise it is the first row by
            // NUM_ORDE_CON.
            return informacaoFinanceiraDemonstracaoFinanceira;

        }

        /// <summary>
        /// Same lookup as the overload above, with every key passed as a string and the account
        /// number added to the filter. The result is the first match by NUM_ORDE_CON, or null.
        /// </summary>
        public InfoFinaDfinSecAuxiliar Selecionar (string numeroIdentificacaoValorMobiliario,
                                                                                string numeroIdentificacaoPeriodo,
                                                                                string codigoTipoEmpresa,
                                                                                string codigoTipoDocumento,
                                                                                string numeroVersaoPlanoConta,
                                                                                string codigoTipoInformacaoFinanceira,
                                                                                string codigoTipoDemonstracaoFinanceira,
                                                                                string numeroConta)
        {
            // Stays null unless a row is read, the same not-found rule as the first overload.
            InfoFinaDfinSecAuxiliar informacaoFinanceiraDemonstracaoFinanceira = null;
            try
            {
                // The select list repeats the one in the other Selecionar overloads, so all of
                // them map rows the same way.
                StringBuilder commandText = new StringBuilder();
                commandText.Append(" SELECT COD_TIPO_EMP CodigoTipoEmpresa");
                commandText.Append(" ,COD_TIPO_DOCM CodigoTipoDocumento");
                commandText.Append(" ,COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira");
                commandText.Append(" ,NUM_VERS_PCON NumeroVersaoPlanoConta");
                commandText.Append(" ,NUM_CON NumeroConta");
                commandText.Append(" ,COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira");
                commandText.Append(" ,NUM_IDT_VLMO NumeroIdentificacaoValorMobiliario");
                commandText.Append(" ,NUM_IDT_INFO_FINA_DFIN NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora");
                commandText.Append(" ,DESC_CON1  DescricaoConta1");
                commandText.Append(" ,DESC_CON2  DescricaoConta2");
                commandText.Append(" ,DESC_CON3  DescricaoConta3");
                commandText.Append(" ,VAL_CON1  ValorConta1");
                commandText.Append(" ,VAL_CON2  ValorConta2");
                commandText.Append(" ,VAL_CON3  ValorConta3");
                commandText.Append(" ,VAL_CON4  ValorConta4");
                commandText.Append(" ,VAL_CON5  ValorConta5");
                commandText.Append(" ,VAL_CON7  ValorConta7");
                commandText.Append(" ,VAL_CON6  ValorConta6");
                commandText.Append(" ,VAL_CON8  ValorConta8");
                commandText.Append(" ,VAL_CON9  ValorConta9");
                commandText.Append(" ,VAL_CON10 ValorConta10");
                commandText.Append(" ,VAL_CON11 ValorConta11");
                commandText.Append(" ,VAL_CON12 ValorConta12");
                commandText.Append(" ,IND_CON_FIX IndicadorContaFixa");
                commandText.Append(" ,NUM_ORDE_CON NumeroOrdemConta");
                commandText.Append(" ,IND_QTE IndicadorQuantidade");
                commandText.Append(" ,IND_DECI IndicadorDecimal");
                commandText.Append(" ,IND_VALD_NIV IndicadorValidacaoNivel");
                commandText.Append(" ,NUM_IDT_PERI_SEC NumeroIdentificacaoPeriodoSecuritizadora");
                commandText.Append(" from TFREDFIN_EMIS_VLMO_AUX");
                commandText.Append(" where NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario and");
                // The "99" branch expands to types 6 and 7 through a literal IN list, as in the
                // first overload.
                if (codigoTipoDemonstracaoFinanceira != "99")
                    commandText.Append(" COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira AND ");
                else
                    commandText.Append(" COD_TIPO_DFIN IN(6, 7) AND ");

                // Convert.ToInt32 returns 0 for a null string and throws FormatException for other
                // non-numeric text, an empty string included. A null type therefore skips the
                // period filter instead of failing.
                if (Convert.ToInt32(codigoTipoDemonstracaoFinanceira) == Convert.ToInt32(TipoDemonstracaoFinanceira.PeriodoDemonstracoesEstruturaRemunerativa))
                            commandText.Append(" NUM_IDT_PERI_SEC = @NumeroIdentificacaoPeriodo AND ");

                commandText.Append(" NUM_VERS_PCON = @VersaoPlanoConta AND ");
                // The same fallback codes 4, 5 and 3 as in the first overload widen the company,
                // document and information-type matches.
                commandText.Append(" COD_TIPO_EMP IN (@CodigoTipoEmpresa, 4) AND ");
                commandText.Append(" COD_TIPO_DOCM IN (@CodigoTipoDocumento, 5) AND ");
                commandText.Append(" COD_TIPO_INFO_FINA IN (@CodigoTipoInformacaoFinanceira, 3) AND ");
                // NUM_CON is matched exactly. It is the one filter this overload has beyond the
                // first overload's filters.
                commandText.Append(" NUM_CON = @NumeroConta ");
                commandText.Append(" ORDER BY NUM_ORDE_CON ");

                Database.CreateSqlStringCommand(commandText.ToString());
                // Every value, the security number included, is bound as the caller's string.
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", numeroIdentificacaoValorMobiliario);
                Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", codigoTipoDemonstracaoFinanceira);
                // This repeats the numeric test from the SQL building step. Only the period-based
                // statement type gets a period parameter.
                if (Convert.ToInt32(codigoTipoDemonstracaoFinanceira) == Convert.ToInt32(TipoDemonstracaoFinanceira.PeriodoDemonstracoesEstruturaRemunerativa))
                    Database.AddInParameter("@NumeroIdentificacaoPeriodo", numeroIdentificacaoPeriodo);

                Database.AddInParameter("@VersaoPlanoConta", numeroVersaoPlanoConta);
                Database.AddInParameter("@CodigoTipoEmpresa", codigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", codigoTipoInformacaoFinanceira);
                // The account number parameter matches the NUM_CON condition, which has no
                // optional branch, so it is always bound.
                Database.AddInParameter("@NumeroConta", numeroConta);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Only the first row by NUM_ORDE_CON is used. With the fallback codes, more
                    // than one row can still match a single account number.
                    if (reader.Read())
                    {
                        informacaoFinanceiraDemonstracaoFinanceira = new InfoFinaDfinSecAuxiliar();

                        if (reader["NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora = Convert.ToInt32(reader["NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora"].ToString());

                        if (reader["NumeroIdentificacaoValorMobiliario"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificacaoValorMobiliario = Convert.ToInt32(reader["NumeroIdentificacaoValorMobiliario"].ToString());

                        if (reader["IndicadorContaFixa"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorContaFixa = Convert.ToBoolean(reader["IndicadorContaFixa"].ToString());

                        if (reader["CodigoTipoEmpresa"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.CodigoTipoEmpresa = Convert.ToInt32(reader["CodigoTipoEmpresa"].ToString());

                        if (reader["CodigoTipoDocumento"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.CodigoTipoDocumento = Convert.ToInt32(reader["CodigoTipoDocumento"].ToString());

                        if (reader["CodigoTipoDemonstracaoFinanceira"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = reader["CodigoTipoDemonstracaoFinanceira"].ToString();

                        if (reader["NumeroVersaoPlanoConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = reader["NumeroVersaoPlanoConta"].ToString();

                        if (reader["NumeroConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroConta = reader["NumeroConta"].ToString();

                        if (reader["CodigoTipoInformacaoFinanceira"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = reader["CodigoTipoInformacaoFinanceira"].ToString();

                        if (reader["NumeroOrdemConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroOrdemConta = Convert.ToInt32(reader["NumeroOrdemConta"].ToString());

                        if (reader["IndicadorQuantidade"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorQuantidade = Convert.ToBoolean(reader["IndicadorQuantidade"].ToString());

                        if (reader["IndicadorDecimal"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorDecimal = Convert.ToBoolean(reader["IndicadorDecimal"].ToString());

                        if (reader["IndicadorValidacaoNivel"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorValidacaoNivel = Convert.ToBoolean(reader["IndicadorValidacaoNivel"].ToString());

                        if (reader["DescricaoConta1"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta1 = Convert.ToString(reader["DescricaoConta1"].ToString());

                        if (reader["DescricaoConta2"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta2 = Convert.ToString(reader["DescricaoConta2"].ToString());

                        if (reader["DescricaoConta3"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta3 = Convert.ToString(reader["DescricaoConta3"].ToString());

                        if (reader["ValorConta1"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta1 = Convert.ToDecimal(reader["ValorConta1"].ToString());

                        if (reader["ValorConta2"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta2 = Convert.ToDecimal(reader["ValorConta2"].ToString());

                        if (reader["ValorConta3"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta3 = Convert.ToDecimal(reader["ValorConta3"].ToString());

                        if (reader["ValorConta4"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta4 = Convert.ToDecimal(reader["ValorConta4"].ToString());

                        if (reader["ValorConta5"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta5 = Convert.ToDecimal(reader["ValorConta5"].ToString());

                        if (reader["ValorConta6"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta6 = Convert.ToDecimal(reader["ValorConta6"].ToString());

                        if (reader["ValorConta7"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta7 = Convert.ToDecimal(reader["ValorConta7"].ToString());

                        if (reader["ValorConta8"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta8 = Convert.ToDecimal(reader["ValorConta8"].ToString());

                        if (reader["ValorConta9"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta9 = Convert.ToDecimal(reader["ValorConta9"].ToString());

                        if (reader["ValorConta10"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta10 = Convert.ToDecimal(reader["ValorConta10"].ToString());

                        if (reader["ValorConta11"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta11 = Convert.ToDecimal(reader["ValorConta11"].ToString());

                        if (reader["ValorConta12"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta12 = Convert.ToDecimal(reader["ValorConta12"].ToString());

                        // NULL-safe like the other overloads: the period is copied only when its
                        // text is not empty.
                        if (!string.IsNullOrEmpty(reader["NumeroIdentificacaoPeriodoSecuritizadora"].ToString()))
                            informacaoFinanceiraDemonstracaoFinanceira.PeriodoSecuritizadora.NumeroIdentificacaoPeriodo = Convert.ToInt32(reader["NumeroIdentificacaoPeriodoSecuritizadora"].ToString());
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

            // The result is null when nothing matched, and otherwise the first row.
            return informacaoFinanceiraDemonstracaoFinanceira;

        }

        /// <summary>
        /// Tells whether the selected statement, for the given security, company type, document
        /// type, chart version and information type, holds any non-zero value. This covers one
        /// period column, or all columns when no single period applies.
        /// </summary>
        public bool ExisteValorDemonstracaoPeriodo(int numeroIdentificacaoValorMobiliario,
                                                                            int codigoTipoEmpresa,
                                                                            int codigoTipoDocumento,
                                                                            int numeroVersaoPlanoConta,
                                                                            int codigoTipoInformacaoFinanceira,
                                                                            int codigoTipoDemonstracaoFinanceira,
                                                                            int numeroIdentificacaoPeriodo)
        {
            // Stays false unless the sum read back is non-zero. Every path that does not read a
            // non-zero sum returns false.
            bool existeValorDemonstracaoPeriodo = false;
            try
            {
                StringBuilder commandText = new StringBuilder();
                // The SELECT expression is chosen first and the WHERE clause is appended
                // afterwards. The result is one row with a single column aliased SomaConta.
                commandText.Append("SELECT ");

                // For PeriodoDemonstracoesEstruturaRemunerativa, the sum always covers all twelve
                // columns whatever the period, because each row of that type belongs to one period
                // (NUM_IDT_PERI_SEC) instead of one column.
                if (codigoTipoDemonstracaoFinanceira == (int)TipoDemonstracaoFinanceira.PeriodoDemonstracoesEstruturaRemunerativa)
                {
                    // ABS on each column stops positive and negative amounts from cancelling out.
                    // For example, values 5 and -5 give 10, not 0, so the statement still counts
                    // as holding data.
                    commandText.Append("SUM (ABS(VAL_CON1) + ABS(VAL_CON2) + ABS(VAL_CON3) + ABS(VAL_CON4) + ABS(VAL_CON5) + ABS(VAL_CON6) + ABS(VAL_CON7) + ABS(VAL_CON8) + ABS(VAL_CON9) + ABS(VAL_CON10) + ABS(VAL_CON11) + ABS(VAL_CON12)) SomaConta ");
                }
                else
                {
                    // For other types, periods 1 to 12 select the single column VAL_CONn. Any
                    // other number, 0 included, falls through to the sum of all twelve.
                    switch (numeroIdentificacaoPeriodo)
                    {
                        // Example: period 3 for a statement type other than the period-based one
                        // sums ABS(VAL_CON3) over all matching rows. Values 4, -2 and 0 give 6, so
                        // the method returns true.
                        case 1:
                            commandText.Append("SUM (ABS(VAL_CON1)) SomaConta ");
                            break;
                        case 2:
                            commandText.Append("SUM (ABS(VAL_CON2)) SomaConta ");
                            break;
                        case 3:
                            commandText.Append("SUM (ABS(VAL_CON3)) SomaConta ");
                            break;
                        case 4:
                            commandText.Append("SUM (ABS(VAL_CON4)) SomaConta ");
                            break;
                        case 5:
                            commandText.Append("SUM (ABS(VAL_CON5)) SomaConta ");
                            break;
                        case 6:
                            commandText.Append("SUM (ABS(VAL_CON6)) SomaConta ");
                            break;
                        case 7:
                            commandText.Append("SUM (ABS(VAL_CON7)) SomaConta ");
                            break;
                        case 8:
                            commandText.Append("SUM (ABS(VAL_CON8)) SomaConta ");
                            break;
                        case 9:
                            commandText.Append("SUM (ABS(VAL_CON9)) SomaConta ");
                            break;
                        case 10:
                            commandText.Append("SUM (ABS(VAL_CON10)) SomaConta ");
                            break;
                        case 11:
                            commandText.Append("SUM (ABS(VAL_CON11)) SomaConta ");
                            break;
                        case 12:
                            commandText.Append("SUM (ABS(VAL_CON12)) SomaConta ");
                            break;
                        default:
                            // When one of the twelve columns of a row is NULL, the whole ABS sum
                            // for that row is NULL, and SUM then skips the row entirely.
                            commandText.Append("SUM (ABS(VAL_CON1) + ABS(VAL_CON2) + ABS(VAL_CON3) + ABS(VAL_CON4) + ABS(VAL_CON5) + ABS(VAL_CON6) + ABS(VAL_CON7) + ABS(VAL_CON8) + ABS(VAL_CON9) + ABS(VAL_CON10) + ABS(VAL_CON11) + ABS(VAL_CON12)) SomaConta ");
                            break;
                    }
                }

                // The source table is the same one every other method in this class reads.
                commandText.Append("FROM TFREDFIN_EMIS_VLMO_AUX ");
                // These five filters are exact matches. Unlike Selecionar, no fallback codes 3, 4
                // or 5 are accepted.
                commandText.Append("WHERE NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario ");
                commandText.Append("AND COD_TIPO_EMP = @CodigoTipoEmpresa ");
                commandText.Append("AND COD_TIPO_DOCM = @CodigoTipoDocumento ");
                commandText.Append("AND NUM_VERS_PCON = @NumeroVersaoPlanoConta ");
                commandText.Append("AND COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira ");

                // 99 is not a single type. It stands for types 6 and 7 together, and no
                // @CodigoTipoDemonstracaoFinanceira parameter is bound for it.
                if (codigoTipoDemonstracaoFinanceira != (int)TipoDemonstracaoFinanceira.QuadroDiversos)
                {
                    // Only this branch can add the DMPL account exclusion, because it is the
                    // branch with a single statement type.
                    commandText.Append("AND COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira ");
                    // For DMPL, accounts whose number contains "3.99." are left out of the sum.
                    if (codigoTipoDemonstracaoFinanceira == (int)TipoDemonstracaoFinanceira.DMPL)
                        commandText.Append("AND charindex('3.99.', NUM_CON) = 0 ");
                }
                else
                {
                    // Types 6 and 7 are summed together, with no account exclusion, because the
                    // DMPL check sits only in the other branch.
                    commandText.Append("AND COD_TIPO_DFIN IN (6, 7) ");
                }
                // The period filter applies only to type PeriodoDemonstracoesEstruturaRemunerativa
                // with a non-zero period. With period 0, every period of that type is summed.
                if (codigoTipoDemonstracaoFinanceira == (int)TipoDemonstracaoFinanceira.PeriodoDemonstracoesEstruturaRemunerativa && numeroIdentificacaoPeriodo != 0)
                    commandText.Append("AND NUM_IDT_PERI_SEC = @NumeroIdentificacaoPeriodo ");

                // The parameters are bound under the same conditions that appended their SQL
                // pieces, so each placeholder is bound exactly once.
                Database.CreateSqlStringCommand(commandText.ToString());
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", numeroIdentificacaoValorMobiliario);
                Database.AddInParameter("@CodigoTipoEmpresa", codigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                Database.AddInParameter("@NumeroVersaoPlanoConta", numeroVersaoPlanoConta);
                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", codigoTipoInformacaoFinanceira);
                // This is the same QuadroDiversos test as in the SQL building step. For 99 the SQL
                // uses the literal IN list and needs no parameter.
                if (codigoTipoDemonstracaoFinanceira != (int)TipoDemonstracaoFinanceira.QuadroDiversos)
                    Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", codigoTipoDemonstracaoFinanceira);

                // Both halves of this condition must match the SQL test above. A period-based
                // request with period 0 binds no period.
                if (codigoTipoDemonstracaoFinanceira == (int)TipoDemonstracaoFinanceira.PeriodoDemonstracoesEstruturaRemunerativa && numeroIdentificacaoPeriodo != 0)
                    Database.AddInParameter("@NumeroIdentificacaoPeriodo", numeroIdentificacaoPeriodo);

                // An aggregate without GROUP BY always returns one row, so Read succeeds even when
                // no line matches, and the empty-text check below deals with that case.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // The sum starts at zero, so a NULL SomaConta reads as no data.
                        decimal SomaConta = 0;
                        // SUM over no rows, or over only NULL values, returns NULL. That reads
                        // back as an empty string and is treated as 0, so the method returns
                        // false.
                        if (!string.IsNullOrEmpty(reader["SomaConta"].ToString()))
                            SomaConta = Convert.ToDecimal(reader["SomaConta"].ToString());

                        // Every term is an absolute value, so the sum is zero only when every
                        // value counted is zero or sits in a row skipped for a NULL.
                        if (SomaConta != 0)
                            existeValorDemonstracaoPeriodo = true;
                    }
                }

            }
            catch (Exception)
            {
                // The exception is rethrown as it is, and the connection is closed in the finally
                // block.
                throw;
            }
            finally
            {
                FecharConexao();
            }

            // The result is true when at least one counted value is non-zero.
            return existeValorDemonstracaoPeriodo;

        }

        /// <summary>
        /// Looks up one line by its generated identifier. The security number is also required to
        /// match, so an identifier from another security returns null.
        /// </summary>
        public InfoFinaDfinSecAuxiliar Selecionar(int numeroIdentificacaoValorMobiliario, int numeroIdentificadorInfoFinaDfin)
        {
            // Stays null when no line carries both the identifier and the security number.
            InfoFinaDfinSecAuxiliar informacaoFinanceiraDemonstracaoFinanceira = null;
            try
            {
                StringBuilder commandText = new StringBuilder();
                commandText.Append(" select COD_TIPO_EMP CodigoTipoEmpresa");
                commandText.Append(" ,COD_TIPO_DOCM CodigoTipoDocumento");
                commandText.Append(" ,COD_TIPO_DFIN CodigoTipoDemonstracaoFinanceira");
                commandText.Append(" ,NUM_VERS_PCON NumeroVersaoPlanoConta");
                commandText.Append(" ,NUM_CON NumeroConta");
                commandText.Append(" ,COD_TIPO_INFO_FINA CodigoTipoInformacaoFinanceira");
                commandText.Append(" ,NUM_IDT_VLMO NumeroIdentificacaoValorMobiliario");
                commandText.Append(" ,NUM_IDT_INFO_FINA_DFIN NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora");
                commandText.Append(" ,DESC_CON1  DescricaoConta1");
                commandText.Append(" ,DESC_CON2  DescricaoConta2");
                commandText.Append(" ,DESC_CON3  DescricaoConta3");
                commandText.Append(" ,VAL_CON1  ValorConta1");
                commandText.Append(" ,VAL_CON2  ValorConta2");
                commandText.Append(" ,VAL_CON3  ValorConta3");
                commandText.Append(" ,VAL_CON4  ValorConta4");
                commandText.Append(" ,VAL_CON5  ValorConta5");
                commandText.Append(" ,VAL_CON7  ValorConta7");
                commandText.Append(" ,VAL_CON6  ValorConta6");
                commandText.Append(" ,VAL_CON8  ValorConta8");
                commandText.Append(" ,VAL_CON9  ValorConta9");
                commandText.Append(" ,VAL_CON10 ValorConta10");
                commandText.Append(" ,VAL_CON11 ValorConta11");
                commandText.Append(" ,VAL_CON12 ValorConta12");
                commandText.Append(" ,IND_CON_FIX IndicadorContaFixa");
                commandText.Append(" ,NUM_ORDE_CON NumeroOrdemConta");
                commandText.Append(" ,IND_QTE IndicadorQuantidade");
                commandText.Append(" ,IND_DECI IndicadorDecimal");
                commandText.Append(" ,IND_VALD_NIV IndicadorValidacaoNivel");
                commandText.Append(" ,NUM_IDT_PERI_SEC NumeroIdentificacaoPeriodoSecuritizadora");
                commandText.Append(" from TFREDFIN_EMIS_VLMO_AUX");
                // The security filter comes first, and the generated identifier narrows the lookup
                // to a single line.
                commandText.Append(" where NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario ");
                // The identifier is the value that Salvar returns from @@Identity, so this
                // overload is the way to fetch a line just inserted.
                commandText.Append(" AND NUM_IDT_INFO_FINA_DFIN = @NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora");

                // The command is started before its two parameters are attached.
                Database.CreateSqlStringCommand(commandText.ToString());
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", numeroIdentificacaoValorMobiliario);
                Database.AddInParameter("@NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora", numeroIdentificadorInfoFinaDfin);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // At most the first row is read. For a generated identifier, the query is
                    // expected to return one row or none.
                    if (reader.Read())
                    {
                        // The mapping follows the same alias keys and NULL behaviour as the other
                        // lookups.
                        informacaoFinanceiraDemonstracaoFinanceira = new InfoFinaDfinSecAuxiliar();

                        if (reader["NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora = Convert.ToInt32(reader["NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora"].ToString());

                        if (reader["NumeroIdentificacaoValorMobiliario"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificacaoValorMobiliario = Convert.ToInt32(reader["NumeroIdentificacaoValorMobiliario"].ToString());

                        if (reader["IndicadorContaFixa"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorContaFixa = Convert.ToBoolean(reader["IndicadorContaFixa"].ToString());

                        if (reader["CodigoTipoEmpresa"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.CodigoTipoEmpresa = Convert.ToInt32(reader["CodigoTipoEmpresa"].ToString());

                        if (reader["CodigoTipoDocumento"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.CodigoTipoDocumento = Convert.ToInt32(reader["CodigoTipoDocumento"].ToString());

                        if (reader["CodigoTipoDemonstracaoFinanceira"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = reader["CodigoTipoDemonstracaoFinanceira"].ToString();

                        if (reader["NumeroVersaoPlanoConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = reader["NumeroVersaoPlanoConta"].ToString();

                        if (reader["NumeroConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroConta = reader["NumeroConta"].ToString();

                        if (reader["CodigoTipoInformacaoFinanceira"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = reader["CodigoTipoInformacaoFinanceira"].ToString();

                        if (reader["NumeroOrdemConta"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroOrdemConta = Convert.ToInt32(reader["NumeroOrdemConta"].ToString());

                        if (reader["IndicadorQuantidade"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorQuantidade = Convert.ToBoolean(reader["IndicadorQuantidade"].ToString());

                        if (reader["IndicadorDecimal"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorDecimal = Convert.ToBoolean(reader["IndicadorDecimal"].ToString());

                        if (reader["IndicadorValidacaoNivel"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.PlanoConta.IndicadorValidacaoNivel = Convert.ToBoolean(reader["IndicadorValidacaoNivel"].ToString());

                        if (reader["DescricaoConta1"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta1 = Convert.ToString(reader["DescricaoConta1"].ToString());

                        if (reader["DescricaoConta2"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta2 = Convert.ToString(reader["DescricaoConta2"].ToString());

                        if (reader["DescricaoConta3"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.DescricaoConta3 = Convert.ToString(reader["DescricaoConta3"].ToString());

                        if (reader["ValorConta1"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta1 = Convert.ToDecimal(reader["ValorConta1"].ToString());

                        if (reader["ValorConta2"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta2 = Convert.ToDecimal(reader["ValorConta2"].ToString());

                        if (reader["ValorConta3"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta3 = Convert.ToDecimal(reader["ValorConta3"].ToString());

                        if (reader["ValorConta4"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta4 = Convert.ToDecimal(reader["ValorConta4"].ToString());

                        if (reader["ValorConta5"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta5 = Convert.ToDecimal(reader["ValorConta5"].ToString());

                        if (reader["ValorConta6"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta6 = Convert.ToDecimal(reader["ValorConta6"].ToString());

                        if (reader["ValorConta7"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta7 = Convert.ToDecimal(reader["ValorConta7"].ToString());

                        if (reader["ValorConta8"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta8 = Convert.ToDecimal(reader["ValorConta8"].ToString());

                        if (reader["ValorConta9"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta9 = Convert.ToDecimal(reader["ValorConta9"].ToString());

                        if (reader["ValorConta10"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta10 = Convert.ToDecimal(reader["ValorConta10"].ToString());

                        if (reader["ValorConta11"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta11 = Convert.ToDecimal(reader["ValorConta11"].ToString());

                        if (reader["ValorConta12"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.ValorConta12 = Convert.ToDecimal(reader["ValorConta12"].ToString());

                        // A NULL period keeps the entity's default, as in the other readers.
                        if (!string.IsNullOrEmpty(reader["NumeroIdentificacaoPeriodoSecuritizadora"].ToString()))
                            informacaoFinanceiraDemonstracaoFinanceira.PeriodoSecuritizadora.NumeroIdentificacaoPeriodo = Convert.ToInt32(reader["NumeroIdentificacaoPeriodoSecuritizadora"].ToString());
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

            // The result is null when the identifier belongs to no line of this security.
            return informacaoFinanceiraDemonstracaoFinanceira;

        }

        /// <summary>
        /// Clears the values of one period, or of all twelve when NumeroIdentificacaoPeriodo is 0.
        /// This applies to every row of a security, or only to rows of one financial-information
        /// type when the type string is not empty. An empty type string means no type filter.
        /// Account descriptions are kept.
        /// </summary>
        public void ExcluirDadosColuna(int NumeroIdentificacaoValorMobiliario, string CodigoTipoInformacaoFinanceira, int NumeroIdentificacaoPeriodo)
        {
            try
            {
                StringBuilder commandText = new StringBuilder();

                // This first query only checks whether any row exists. The identifiers it returns
                // are not read.
                commandText.Append("SELECT NUM_IDT_INFO_FINA_DFIN ");
                commandText.Append("FROM TFREDFIN_EMIS_VLMO_AUX ");
                // Every later statement in this method is limited to the same security.
                commandText.Append("WHERE NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario ");
                // An empty string skips the type filter. Unlike Excluir, "0" is used as a real
                // type value here.
                if (CodigoTipoInformacaoFinanceira != string.Empty)
                    commandText.Append("AND COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira ");


                Database.CreateSqlStringCommand(commandText.ToString());
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", NumeroIdentificacaoValorMobiliario);

                // This is the same condition as the SQL piece above. A null string is not equal to
                // string.Empty, so for null the filter and its parameter are both added.
                if (CodigoTipoInformacaoFinanceira != string.Empty)
                    Database.AddInParameter("@CodigoTipoInformacaoFinanceira", CodigoTipoInformacaoFinanceira);

                // The reader is still open when the following commands are created and run on the
                // same Database object.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // The update and delete run only when the lookup returns at least one row. If
                    // nothing matches the security (and the type, when given), nothing is changed.
                    if (reader.Read())
                    {
                        // A new builder replaces the lookup text. The update becomes a separate
                        // command created while the lookup's reader is still open.
                        commandText = new StringBuilder();
                        commandText.Append("UPDATE TFREDFIN_EMIS_VLMO_AUX SET ");
                        // Period 0 zeroes all twelve value columns. Periods 1 to 12 zero only the
                        // matching VAL_CONn column. For example, period 3 sets VAL_CON3 = 0.
                        if (NumeroIdentificacaoPeriodo == 0)
                        {
                            // Each column is set to 0, not NULL, so later sums in
                            // ExisteValorDemonstracaoPeriodo count these rows as zero.
                            commandText.Append("VAL_CON1  = 0, ");
                            commandText.Append("VAL_CON2  = 0, ");
                            commandText.Append("VAL_CON3  = 0, ");
                            commandText.Append("VAL_CON4  = 0, ");
                            commandText.Append("VAL_CON5  = 0, ");
                            commandText.Append("VAL_CON6  = 0, ");
                            commandText.Append("VAL_CON7  = 0, ");
                            commandText.Append("VAL_CON8  = 0, ");
                            commandText.Append("VAL_CON9  = 0, ");
                            commandText.Append("VAL_CON10 = 0, ");
                            commandText.Append("VAL_CON11 = 0, ");
                            commandText.Append("VAL_CON12 = 0 ");
                        }
                        else
                        {
                            // Example: period 7 appends "VAL_CON7 = 0", so only the seventh value
                            // of each selected row is cleared and VAL_CON1 to VAL_CON6 and
                            // VAL_CON8 to VAL_CON12 keep their amounts.
                            switch (NumeroIdentificacaoPeriodo)
                            {
                                case 1:
                                    commandText.Append("VAL_CON1 = 0 ");
                                    break;
                                case 2:
                                    commandText.Append("VAL_CON2 = 0 ");
                                    break;
                                case 3:
                                    commandText.Append("VAL_CON3 = 0 ");
                                    break;
                                case 4:
                                    commandText.Append("VAL_CON4 = 0 ");
                                    break;
                                case 5:
                                    commandText.Append("VAL_CON5 = 0 ");
                                    break;
                                case 6:
                                    commandText.Append("VAL_CON6 = 0 ");
                                    break;
                                case 7:
                                    commandText.Append("VAL_CON7 = 0 ");
                                    break;
                                case 8:
                                    commandText.Append("VAL_CON8 = 0 ");
                                    break;
                                case 9:
                                    commandText.Append("VAL_CON9 = 0 ");
                                    break;
                                case 10:
                                    commandText.Append("VAL_CON10 = 0 ");
                                    break;
                                case 11:
                                    commandText.Append("VAL_CON11 = 0 ");
                                    break;
                                case 12:
                                    commandText.Append("VAL_CON12 = 0 ");
                                    break;
                                // For a period outside 0 to 12, VAL_CON1 is set to itself, so no
                                // value changes.
                                default:
                                    // This keeps the UPDATE statement complete with a SET clause
                                    // even when no real column applies.
                                    commandText.Append("VAL_CON1 = VAL_CON1 ");
                                    break;
                            }
                        }
                        // The outer filter on the security uses a parameter name ending in 1, kept
                        // apart from the 2 and 3 names used by the subquery and by the later
                        // delete.
                        commandText.Append("WHERE NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario1 ");
                        // Example: security 10, type "1" and period 3 give "UPDATE ... SET
                        // VAL_CON3 = 0 WHERE NUM_IDT_VLMO = @...1 AND NUM_IDT_INFO_FINA_DFIN In
                        // (SELECT ... WHERE NUM_IDT_VLMO = @...2 AND COD_TIPO_INFO_FINA = @...)
                        // AND COD_TIPO_DFIN <>" followed by the period-based type's code.
                        if (CodigoTipoInformacaoFinanceira != string.Empty)
                        {
                            // With a financial-information type given, the update is limited to
                            // the identifiers of rows of that security that carry the type. The
                            // security number is bound a second time under its own parameter name
                            // for the subquery.
                            commandText.Append("AND NUM_IDT_INFO_FINA_DFIN In (");
                            commandText.Append("SELECT NUM_IDT_INFO_FINA_DFIN ");
                            commandText.Append("FROM TFREDFIN_EMIS_VLMO_AUX ");
                            commandText.Append("WHERE NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario2 ");
                            commandText.Append("AND COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira) ");
                        }
                        // Only rows outside the type PeriodoDemonstracoesEstruturaRemunerativa
                        // have their value columns zeroed here. Rows of that type are not zeroed;
                        // for a given period they are deleted further below.
                        commandText.Append("AND COD_TIPO_DFIN <> " + Convert.ToInt32(TipoDemonstracaoFinanceira.PeriodoDemonstracoesEstruturaRemunerativa).ToString());

                        // The parameters bound below depend on the same empty-string test that
                        // added the subquery text.
                        Database.CreateSqlStringCommand(commandText.ToString());
                        Database.AddInParameter("@NumeroIdentificacaoValorMobiliario1", NumeroIdentificacaoValorMobiliario);

                        if (CodigoTipoInformacaoFinanceira != string.Empty)
                        {
                            // The type parameter keeps the same name it had in the lookup command,
                            // but it is bound again because this is a new command.
                            Database.AddInParameter("@CodigoTipoInformacaoFinanceira", CodigoTipoInformacaoFinanceira);
                            Database.AddInParameter("@NumeroIdentificacaoValorMobiliario2", NumeroIdentificacaoValorMobiliario);
                        }

                        // The update runs even when it matches no row. For example, if every line
                        // of the security is of the period-based type, nothing is zeroed, but the
                        // delete below can still run.
                        Database.ExecuteNonQuery();

                        // When a single period is cleared, the rows of type
                        // PeriodoDemonstracoesEstruturaRemunerativa for that period are removed
                        // outright. With period 0 those rows are left untouched.
                        if( NumeroIdentificacaoPeriodo != 0 )
                        {
                            // The delete is built as a third command, still inside the block where
                            // the lookup's reader is open.
                            commandText = new StringBuilder();
                            commandText.Append("DELETE FROM TFREDFIN_EMIS_VLMO_AUX ");
                            commandText.Append("WHERE NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario3 ");
                            // The type code is built into the SQL text from the enum rather than
                            // passed as a parameter. Only NUM_IDT_VLMO and the period are bound.
                            commandText.Append("AND COD_TIPO_DFIN = " + Convert.ToInt32(TipoDemonstracaoFinanceira.PeriodoDemonstracoesEstruturaRemunerativa).ToString());
                            // This delete has no information-type filter, so even with
                            // CodigoTipoInformacaoFinanceira set it removes the period rows of
                            // every information type for the security. A period outside 1 to 12,
                            // such as 13, changes nothing in the update but still reaches this
                            // delete, which removes rows stored with that period number.
                            commandText.Append(" AND NUM_IDT_PERI_SEC = @NumeroIdentificacaoPeriodoDFin");

                            Database.CreateSqlStringCommand(commandText.ToString());
                            Database.AddInParameter("@NumeroIdentificacaoValorMobiliario3", NumeroIdentificacaoValorMobiliario);
                            Database.AddInParameter("@NumeroIdentificacaoPeriodoDFin", NumeroIdentificacaoPeriodo);
                            // The delete runs only after the update has succeeded. If the update
                            // throws, the period rows stay in place.
                            Database.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The exception is rethrown as it is, and the finally block closes the connection.
                throw;
            }
            finally
            {
                // This runs after all commands, including when the lookup found no row and nothing
                // was changed.
                FecharConexao();
            }
        }

        /// <summary>
        /// Zeroes all twelve values of the lines of a security. It then blanks the three
        /// descriptions, but only on lines that are not fixed accounts (IND_CON_FIX = 0). The
        /// string parameter is compared with COD_TIPO_DFIN, the statement type, and
        /// NumeroIdentificacaoPeriodo is not used.
        /// </summary>
        public void ZerarValoresTipoDemonstracaoFinanceira(int NumeroIdentificacaoValorMobiliario,
                                                    string CodigoTipoDemonstracaoFinanceira,
                                                    int NumeroIdentificacaoPeriodo)
        {
            try
            {
                StringBuilder commandText = new StringBuilder();

                // All twelve columns are set in one statement, so every matching row is cleared
                // together.
                commandText.Append("UPDATE TFREDFIN_EMIS_VLMO_AUX SET ");
                commandText.Append("VAL_CON1  = 0, ");
                commandText.Append("VAL_CON2  = 0, ");
                commandText.Append("VAL_CON3  = 0, ");
                commandText.Append("VAL_CON4  = 0, ");
                commandText.Append("VAL_CON5  = 0, ");
                commandText.Append("VAL_CON6  = 0, ");
                commandText.Append("VAL_CON7  = 0, ");
                commandText.Append("VAL_CON8  = 0, ");
                commandText.Append("VAL_CON9  = 0, ");
                commandText.Append("VAL_CON10 = 0, ");
                commandText.Append("VAL_CON11 = 0, ");
                commandText.Append("VAL_CON12 = 0 ");
                
                // The security filter limits both updates to one security's lines.
                commandText.Append(" WHERE NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario ");
                // The statement type is bound as the caller's string. Matching rows of every
                // information type and period under that type are zeroed.
                commandText.Append(" AND COD_TIPO_DFIN  =  @CodigoTipoDemonstracaoFinanceira ");

                Database.CreateSqlStringCommand(commandText.ToString());
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", NumeroIdentificacaoValorMobiliario);
                Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", CodigoTipoDemonstracaoFinanceira);

                // Values are cleared on all matching lines before any description is touched. The
                // second update only narrows the set with IND_CON_FIX.
                Database.ExecuteNonQuery();

                // Fixed-account lines keep their descriptions, because those come from the chart
                // of accounts.
                commandText = new StringBuilder();

                // The descriptions are cleared by a separate command that reuses the same two
                // filters.
                commandText.Append("UPDATE TFREDFIN_EMIS_VLMO_AUX SET ");
                commandText.Append("DESC_CON1  = '', ");
                commandText.Append("DESC_CON2  = '', ");
                commandText.Append("DESC_CON3  = '' ");

                commandText.Append(" WHERE NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario ");
                commandText.Append(" AND COD_TIPO_DFIN  =  @CodigoTipoDemonstracaoFinanceira ");
                // Descriptions are set to empty text, not NULL. The exportacao filter in ListarAll
                // drops empty text just as it drops NULL.
                commandText.Append(" AND IND_CON_FIX  =  0 ");

                Database.CreateSqlStringCommand(commandText.ToString());
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", NumeroIdentificacaoValorMobiliario);
                Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", CodigoTipoDemonstracaoFinanceira);

                // The two updates run as two separate commands. If this one throws, the values
                // zeroed by the first update remain zero.
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged, and the connection is closed in the finally
                // block.
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Returns an entity carrying only the line identifier when a line with this exact key
        /// exists, or null otherwise. Unlike Selecionar, no fallback codes 3, 4 or 5 are accepted.
        /// </summary>
        public InfoFinaDfinSecAuxiliar VerificarExisteciaPlanoConta(int numeroIdentificacaoValorMobiliario,
                                                                                int codigoTipoEmpresa,
                                                                                int codigoTipoDocumento,
                                                                                string codigoTipoDemonstracaoFinanceira,
                                                                                string numeroVersaoPlanoConta,
                                                                                string numeroConta,
                                                                                string codigoTipoInformacaoFinanceira,
                                                                                int numeroIdentificacaoPeriodoDFin)
        {
            // Stays null unless a row with this exact key exists.
            InfoFinaDfinSecAuxiliar informacaoFinanceiraDemonstracaoFinanceira = null;
            try
            {
                StringBuilder commandText = new StringBuilder();
                // Only the identifier column is selected, so the returned entity has no other
                // field filled from the database.
                commandText.Append("SELECT ");
                commandText.Append("InfoFinanDemonstFin.NUM_IDT_INFO_FINA_DFIN NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora ");
                // The table alias InfoFinanDemonstFin only qualifies the column names. The query
                // has no join.
                commandText.Append("FROM TFREDFIN_EMIS_VLMO_AUX InfoFinanDemonstFin ");
                commandText.Append("WHERE InfoFinanDemonstFin.NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario AND ");
                commandText.Append("InfoFinanDemonstFin.COD_TIPO_EMP = @CodigoTipoEmpresa AND ");
                commandText.Append("InfoFinanDemonstFin.COD_TIPO_DOCM = @CodigoTipoDocumento AND ");
                commandText.Append("InfoFinanDemonstFin.COD_TIPO_DFIN = @CodigoTipoDemonstracaoFinanceira AND ");
                commandText.Append("InfoFinanDemonstFin.NUM_VERS_PCON = @NumeroVersaoPlanoConta AND ");
                commandText.Append("InfoFinanDemonstFin.NUM_CON = @NumeroConta AND ");
                commandText.Append("InfoFinanDemonstFin.COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira ");
                // Convert.ToInt32 returns 0 for a null type string and throws FormatException for
                // other non-numeric text. "99" gets no expansion to types 6 and 7 here, so it
                // matches only rows stored with 99.
                if (Convert.ToInt32(codigoTipoDemonstracaoFinanceira) == Convert.ToInt32(TipoDemonstracaoFinanceira.PeriodoDemonstracoesEstruturaRemunerativa))
                    commandText.Append("AND InfoFinanDemonstFin.NUM_IDT_PERI_SEC = @NumeroIdentificacaoPeriodoDFin ");

                Database.CreateSqlStringCommand(commandText.ToString());
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", numeroIdentificacaoValorMobiliario);
                Database.AddInParameter("@CodigoTipoEmpresa", codigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                // The statement type is bound as the caller's string, the same text that the
                // period test above converts to a number.
                Database.AddInParameter("@CodigoTipoDemonstracaoFinanceira", codigoTipoDemonstracaoFinanceira);
                Database.AddInParameter("@NumeroVersaoPlanoConta", numeroVersaoPlanoConta);
                Database.AddInParameter("@NumeroConta", numeroConta);
                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", codigoTipoInformacaoFinanceira);
                // This repeats the SQL test, so the period parameter is bound exactly when its
                // condition was appended.
                if (Convert.ToInt32(codigoTipoDemonstracaoFinanceira) == Convert.ToInt32(TipoDemonstracaoFinanceira.PeriodoDemonstracoesEstruturaRemunerativa))
                    Database.AddInParameter("@NumeroIdentificacaoPeriodoDFin", numeroIdentificacaoPeriodoDFin);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Only whether a row exists and its identifier matter. A second matching row
                    // is ignored.
                    if (reader.Read())
                    {
                        informacaoFinanceiraDemonstracaoFinanceira = new InfoFinaDfinSecAuxiliar();

                        // A NULL identifier would throw here, as in the other readers. For a
                        // generated identity column that case does not arise.
                        if (reader["NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora"] != null)
                            informacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora = Convert.ToInt32(reader["NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora"].ToString());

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

            // The result is null when no line carries this exact key.
            return informacaoFinanceiraDemonstracaoFinanceira;

        }

        /// <summary>
        /// Seeds the auxiliary table with the chart-of-accounts lines for one or more statement
        /// types. Each new line has zero values and period 0. Accounts the security already has,
        /// for the same document, company, version and information type, are skipped, so running it
        /// again adds only accounts missing so far.
        /// </summary>
        public void SalvarPlanoContas(int numeroIdentificacaoValorMobiliario,
                                                int codigoTipoEmpresa,
                                                int codigoTipoDocumento,
                                                string codigoTipoDemonstracaoFinanceira,
                                                string numeroVersaoPlanoConta,
                                                string codigoTipoInformacaoFinanceira,
                                                int codigoIdioma)
        {
            try
            {
                // The statement types arrive as a comma-separated list that is joined into the SQL
                // text. Parsing each item as an integer first means only digits and separators
                // reach the IN list, and a non-numeric item throws FormatException.
                string listaTiposDemonstracao = MontarListaNumerica(codigoTipoDemonstracaoFinanceira);

                // The whole insert is one statement built as text, with most filter values bound
                // as parameters.
                StringBuilder commandText = new StringBuilder();
                // Inserting from a SELECT adds every new line with a single statement. The
                // identity column NUM_IDT_INFO_FINA_DFIN is left for the database to fill.
                commandText.Append(" INSERT INTO  TFREDFIN_EMIS_VLMO_AUX ");
                commandText.Append(" (  ");
                commandText.Append(" NUM_IDT_VLMO  ");
                commandText.Append(" ,COD_TIPO_EMP  ");
                commandText.Append(" ,COD_TIPO_DOCM  ");
                commandText.Append(" ,COD_TIPO_DFIN  ");
                commandText.Append(" ,NUM_VERS_PCON  ");
                commandText.Append(" ,NUM_CON  ");
                commandText.Append(" ,COD_TIPO_INFO_FINA  ");
                commandText.Append(" ,DESC_CON1 ");
                commandText.Append(" ,DESC_CON2 ");
                commandText.Append(" ,DESC_CON3 ");
                commandText.Append(" ,VAL_CON1 ");
                commandText.Append(" ,VAL_CON2 ");
                commandText.Append(" ,VAL_CON3 ");
                commandText.Append(" ,VAL_CON4 ");
                commandText.Append(" ,VAL_CON5 ");
                commandText.Append(" ,VAL_CON6 ");
                commandText.Append(" ,VAL_CON7 ");
                commandText.Append(" ,VAL_CON8  ");
                commandText.Append(" ,VAL_CON9  ");
                commandText.Append(" ,VAL_CON10 ");
                commandText.Append(" ,VAL_CON11 ");
                commandText.Append(" ,VAL_CON12 ");
                commandText.Append(" ,IND_CON_FIX ");
                commandText.Append(" ,NUM_ORDE_CON ");
                commandText.Append(" ,IND_QTE ");
                commandText.Append(" ,IND_DECI ");
                commandText.Append(" ,IND_VALD_NIV ");
                commandText.Append(" ,NUM_IDT_PERI_SEC) ");
                // The security number is an int, so concatenating it into the text inserts only
                // digits.
                commandText.Append(" SELECT " + numeroIdentificacaoValorMobiliario.ToString() + " ,A.COD_TIPO_EMP  ");
                // The remaining key columns are copied from chart row A, so each new line carries
                // the chart's own company, document, statement, version, account and information
                // codes.
                commandText.Append(" ,A.COD_TIPO_DOCM  ");
                commandText.Append(" ,A.COD_TIPO_DFIN ");
                commandText.Append(" ,A.NUM_VERS_PCON ");
                commandText.Append(" ,A.NUM_CON ");
                commandText.Append(" ,A.COD_TIPO_INFO_FINA ");
                // The description for language code 1, 2 or 3 goes into DESC_CON1, DESC_CON2 or
                // DESC_CON3, and the other two get ''. Since B is filtered to a single language,
                // each new row fills one description column only.
                commandText.Append(" ,CASE WHEN B.COD_IDIO = 1 THEN B.DESC_CON ELSE '' END ");
                // Example: with codigoIdioma 2, a chart row's description lands in DESC_CON2,
                // while DESC_CON1 and DESC_CON3 get ''. With a language code other than 1, 2 or 3,
                // all three descriptions are ''.
                commandText.Append(" ,CASE WHEN B.COD_IDIO = 2 THEN B.DESC_CON ELSE '' END ");
                commandText.Append(" ,CASE WHEN B.COD_IDIO = 3 THEN B.DESC_CON ELSE '' END ");
                // Twelve zeros fill VAL_CON1 to VAL_CON12 in column order. The count must stay
                // twelve, or every later column would receive the wrong value.
                commandText.Append(" ,0 ");
                commandText.Append(" ,0 ");
                commandText.Append(" ,0 ");
                commandText.Append(" ,0 ");
                commandText.Append(" ,0 ");
                commandText.Append(" ,0 ");
                commandText.Append(" ,0 ");
                commandText.Append(" ,0 ");
                commandText.Append(" ,0 ");
                commandText.Append(" ,0 ");
                commandText.Append(" ,0 ");
                commandText.Append(" ,0 ");
                // IND_CON_FIX through IND_VALD_NIV are written without a table prefix, and the
                // database resolves them against the joined tables A and B.
                commandText.Append(" ,IND_CON_FIX  ");
                commandText.Append(" ,NUM_ORDE_CON  ");
                commandText.Append(" ,IND_QTE  ");
                commandText.Append(" ,IND_DECI  ");
                commandText.Append(" ,IND_VALD_NIV  ");
                // Seeded rows get NUM_IDT_PERI_SEC = 0 here, whereas Salvar writes NULL for period
                // 0.
                commandText.Append(" ,0 ");
                // This is an inner join, so a chart account with no description row for the
                // requested language in TFREDET_CON gets no line.
                commandText.Append(" FROM TFREPCON A INNER JOIN TFREDET_CON B ");
                commandText.Append(" on A.COD_TIPO_EMP = B.COD_TIPO_EMP ");
                commandText.Append(" AND A.COD_TIPO_DOCM = B.COD_TIPO_DOCM ");
                commandText.Append(" AND A.COD_TIPO_DFIN = B.COD_TIPO_DFIN ");
                commandText.Append(" AND A.NUM_VERS_PCON = B.NUM_VERS_PCON ");
                commandText.Append(" AND A.NUM_CON =   B.NUM_CON ");
                commandText.Append(" AND A.COD_TIPO_INFO_FINA = B.COD_TIPO_INFO_FINA ");
                // With this language filter each chart account usually yields one row. If
                // TFREDET_CON held two rows for the same key and language, that account would be
                // inserted twice.
                commandText.Append(" WHERE B.COD_IDIO = @CodigoIdioma ");
                commandText.Append(" AND A.COD_TIPO_DOCM = @CodigoTipoDocumento ");
                // An empty or blank type list leaves "IN ()", which SQL Server rejects, so the
                // insert fails.
                commandText.Append(" AND A.COD_TIPO_DFIN IN (" + listaTiposDemonstracao + ") ");
                // The remaining outer filters are bound as parameters, so only the type list and
                // the security number are concatenated into the text.
                commandText.Append(" AND A.COD_TIPO_EMP = @CodigoTipoEmpresa ");
                commandText.Append(" AND A.NUM_VERS_PCON = @NumeroVersaoPlanoConta ");                
                commandText.Append(" AND A.COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira ");

                // NOT IN compares by account number only, across all the listed statement types.
                // An account present under one type therefore also blocks the same number under
                // another listed type.
                commandText.Append(" AND A.NUM_CON NOT IN( ");
                // If any matching existing row had a NULL NUM_CON, NOT IN would give unknown for
                // every account and nothing would be inserted.
                commandText.Append(" SELECT NUM_CON FROM TFREDFIN_EMIS_VLMO_AUX WHERE  ");
                // The subquery's filters are bound under separate parameter names with a 2 suffix.
                // They receive the same values as the outer filters.
                commandText.Append(" COD_TIPO_DOCM = @CodigoTipoDocumento2 ");
                commandText.Append(" AND COD_TIPO_DFIN IN (" + listaTiposDemonstracao + ") ");
                commandText.Append(" AND COD_TIPO_EMP = @CodigoTipoEmpresa2 ");
                commandText.Append(" AND NUM_VERS_PCON = @NumeroVersaoPlanoConta2 ");
                commandText.Append(" AND COD_TIPO_INFO_FINA = @CodigoTipoInformacaoFinanceira2 ");
                // The security number is concatenated as digits again, which limits the subquery
                // to this security's own lines.
                commandText.Append(" AND NUM_IDT_VLMO = " + numeroIdentificacaoValorMobiliario.ToString());
                commandText.Append(" ) ");

                // The command is started only after the full text, including the concatenated type
                // list, is complete.
                Database.CreateSqlStringCommand(commandText.ToString());
                Database.AddInParameter("@CodigoTipoEmpresa", codigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                Database.AddInParameter("@NumeroVersaoPlanoConta", numeroVersaoPlanoConta);
                Database.AddInParameter("@CodigoTipoInformacaoFinanceira", codigoTipoInformacaoFinanceira);
                // @CodigoIdioma is bound as an int. It is the only filter without a twin in the
                // subquery.
                Database.AddInParameter("@CodigoIdioma", codigoIdioma);

                // The second group binds the same four values under the 2-suffixed names the
                // subquery uses.
                Database.AddInParameter("@CodigoTipoEmpresa2", codigoTipoEmpresa);
                Database.AddInParameter("@CodigoTipoDocumento2", codigoTipoDocumento);
                Database.AddInParameter("@NumeroVersaoPlanoConta2", numeroVersaoPlanoConta);
                Database.AddInParameter("@CodigoTipoInformacaoFinanceira2", codigoTipoInformacaoFinanceira);

                // This is a single INSERT ... SELECT, which succeeds or fails as a whole, so a
                // failure leaves none of its rows inserted.
                Database.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                // throw ex rethrows the same exception object, but its stack trace then restarts
                // at this line, unlike the throw; used in the other methods.
                throw ex;
            }
            finally
            {
                // The connection is closed here after both success and failure.
                FecharConexao();
            }
        }

        /// <summary>
        /// Monta uma lista de códigos numéricos separados por vírgula
        /// </summary>
        private static string MontarListaNumerica(string valores)
        {
            // Collects the normalized items in input order. Duplicates are kept, so "6,6" becomes
            // "6, 6".
            List<string> itens = new List<string>();
            // A null or empty input skips the loop and returns an empty string.
            if (!string.IsNullOrEmpty(valores))
            {
                // Splits on commas only. Spaces around each item are trimmed before it is parsed.
                foreach (string item in valores.Split(','))
                {
                    // Blank items, such as the middle item of "6,,7" or the text after a trailing
                    // comma, are skipped instead of failing.
                    if (item.Trim().Length > 0)
                        itens.Add(Convert.ToInt32(item.Trim()).ToString());
                }
            }
            // Example: " 6, 07 ,,8" becomes "6, 7, 8". "6a" throws FormatException and
            // "9999999999" throws OverflowException, before any SQL is built.
            return string.Join(", ", itens.ToArray());
        }

        /// <summary>
        /// Fecha a conexão com o banco de dados
        /// </summary>
        private void FecharConexao()
        {
            // Does nothing when no connection has been set.
            if (_conexao != null)
            {
                // The state check lets this method run at the end of every data method without
                // failing on a connection that is already closed.
                if (_conexao.State != ConnectionState.Closed)
                {
                    // Close is the only cleanup here. The connection object is not disposed or
                    // cleared, so the same instance can be checked again on the next call.
                    _conexao.Close();
                }
            }
        }


    }
}
