/*
 * Checks a financial statement's account values against formulas configured for its company type,
 * document type and chart-of-accounts version, and appends a row to dtMensagens for each failed
 * check. ValidarPorFormula gets the formula text from ObterFormulas and loads the document's
 * periods, which decide which of the twelve value columns are compared. It then walks the formulas
 * in their configured order. A bracket formula goes to CalcularSomaColunas, a brace formula
 * compares columns with an entry loaded through InfoFinaDFinDados.Selecionar, and any other
 * formula is rebuilt as a pipe-separated equation for each column and checked by CalcularEquacao.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;

using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Negocios
{
    public partial class InfoFinaDFinNegocios : NegociosBase
    {

        /// <summary>
        /// Returns nothing; callers read the outcome from dtMensagens, which this method only
        /// appends to and never clears. ifEspelho must be non-null. Its first entry must carry the
        /// whole period, form, document, company and chart-version chain, because every formula
        /// lookup key is read from that entry before anything else. The class fields
        /// _numeroSequencialDocumento, informacoes, _codigoTipoDemonstracaoFinanceira, Database,
        /// dtMensagens and nomesCollumn are read here, so they must be set before the call.
        /// </summary>
        private void ValidarPorFormula(List<InfoFinaDFin> ifEspelho)
        {
            // Holds the parts of a bracket or brace formula after splitting on its opening
            // character. It is declared once for the whole method and overwritten by each formula
            // that reaches a split, so nothing from one formula's split is read by the next.
            string[] linha;
            // An empty list produces no formulas and no messages.
            if (ifEspelho.Count > 0)
            {
                // Every lookup key comes from the first entry. All entries in ifEspelho are
                // assumed to belong to the same document and the same chart-of-accounts version.
                string formula = ObterFormulas(
                                        ifEspelho[0].PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa,
                                        ifEspelho[0].PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento,
                                        Convert.ToInt32(ifEspelho[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira),
                                        Convert.ToInt32(ifEspelho[0].PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta),
                                        Convert.ToInt32(ifEspelho[0].PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira)
                                );

                // With no configured formulas, no check runs and no message is added.
                if (formula != string.Empty)
                {
                    // Starts as null, so a null result from Listar leaves all twelve flags below
                    // false. The same variable later feeds the column search of the arithmetic
                    // formulas, and the statement type 8 rule may replace it first.
                    IList<PeriodoDemonstracaoFinanceira> periodos = null;
                    // The data object is disposed as soon as the listing returns; only the
                    // returned list is kept. The periods are read by _numeroSequencialDocumento,
                    // not by the document held in ifEspelho, so the two must describe the same
                    // document for the columns to line up.
                    using (PeriodoDemonstracaoFinanceiraDados periodoDados = new PeriodoDemonstracaoFinanceiraDados(Database, "4B50A099-FBD8-43b7-8BF3-87D8624E24B8"))
                    {
                        // The periods of the current document decide which of the twelve value
                        // columns are compared. Period number n corresponds to ValorConta n.
                        periodos = periodoDados.Listar(_numeroSequencialDocumento);
                    }

                    // One flag per value column, each false until a listed period carries its
                    // number. The flags gate only the reference formulas; the arithmetic formulas
                    // search periodos directly. A period number listed twice sets the same flag
                    // again, so duplicates add no extra checks.
                    bool periodo1 = false;
                    bool periodo2 = false;
                    bool periodo3 = false;
                    bool periodo4 = false;
                    bool periodo5 = false;
                    bool periodo6 = false;
                    bool periodo7 = false;
                    bool periodo8 = false;
                    bool periodo9 = false;
                    bool periodo10 = false;
                    bool periodo11 = false;
                    bool periodo12 = false;

                    // With no period list every flag stays false, and no column of any reference
                    // formula is compared.
                    if (periodos != null)
                    {
                        // Example: listed periods numbered 1, 2 and 4 set periodo1, periodo2 and
                        // periodo4. The reference checks then compare ValorConta1, ValorConta2 and
                        // ValorConta4 and skip the other nine columns for every row.
                        foreach (PeriodoDemonstracaoFinanceira periodo in periodos)
                        {
                            // Period numbers outside 1 to 12 set no flag and are never checked.
                            switch (periodo.NumeroIdentificacaoPeriodo)
                            {
                                case 1: periodo1 = true;
                                    break;
                                case 2: periodo2 = true;
                                    break;
                                case 3: periodo3 = true;
                                    break;
                                case 4: periodo4 = true;
                                    break;
                                case 5: periodo5 = true;
                                    break;
                                case 6: periodo6 = true;
                                    break;
                                case 7: periodo7 = true;
                                    break;
                                case 8: periodo8 = true;
                                    break;
                                case 9: periodo9 = true;
                                    break;
                                case 10: periodo10 = true;
                                    break;
                                case 11: periodo11 = true;
                                    break;
                                case 12: periodo12 = true;
                                    break;
                            }
                        }
                    }



                    // The formulas are copied into a one-column table so the main loop can read
                    // each one as a row. A column added by name alone has the string type, which
                    // is why the loop can cast ItemArray[0] to string.
                    DataTable formulas = new DataTable();
                    formulas.Columns.Add("Formula");
                    // The configured text is a '|'-separated list with one formula per entry.
                    // Entries are stored untrimmed, and the later parsing trims only where it
                    // compares account numbers.
                    string[] lines = formula.Split('|');

                    // Example: "a|b|" splits into "a", "b" and an empty entry. The empty entry has
                    // no brackets, no braces and no '=', so it falls through to the arithmetic
                    // branch. There it splits into a single part on '=' and is skipped without a
                    // message. A doubled pipe behaves the same way.
                    for (int i = 0; i < lines.Length; i++)
                    {
                        if (!formulas.Equals(lines[i].Trim()))
                        {
                            // Rows keep the configured order, and that is the order in which the
                            // formulas are checked and their messages appended to dtMensagens.
                            formulas.Rows.Add(new object[] { lines[i] });
                        }
                    }

                    // encontrou is set when the current column's period exists. It is cleared
                    // again before each column is evaluated, so every column has to find its own
                    // period.
                    bool encontrou = false;
                    #region DRE
                    // informacoes is a class field. Here it only decides whether the type 8
                    // replacement runs. When it is null or empty, periodos keeps the periods read
                    // from the data layer.
                    if (informacoes != null)
                    {
                        if (informacoes.Count > 0)
                        {
                            // Statement type 8 replaces the period list with seven placeholder
                            // periods numbered 1 to 7. This happens only when informacoes holds at
                            // least one entry. The replacement only affects the arithmetic
                            // formulas further down, which walk periodos. The periodo1..periodo12
                            // flags were already set from the document's own periods, so the
                            // reference checks still follow the stored periods.
                            if (_codigoTipoDemonstracaoFinanceira == 8)
                            {
                                // Example: with stored periods 1 and 2 and statement type 8, the
                                // arithmetic formulas are evaluated for columns 1 to 7. The
                                // reference formulas still compare only columns 1 and 2, because
                                // their flags were set earlier.
                                periodos = new List<PeriodoDemonstracaoFinanceira>();
                                // Of these placeholder objects, only NumeroIdentificacaoPeriodo is
                                // read afterwards, by the column search in the arithmetic branch.
                                // The other constructor arguments are not read anywhere in this
                                // method.
                                for (int i = 1; i <= 7; i++)
                                    periodos.Add(new PeriodoDemonstracaoFinanceira(null, i, new DateTime(), new DateTime(), 0));

                            }

                        }
                    }
                    #endregion

                    #region Laços
                    // Each formula adds its own messages to dtMensagens. The three branches are
                    // exclusive and are tried in order: brackets, then braces, then everything
                    // else as arithmetic. Only encontrou and nomesCollumn carry state from one
                    // iteration to the next, and both are cleared where they are used.
                    foreach (DataRow formulaItem in formulas.Rows)
                    {

                        #region Contas Triplas

                        // A formula containing both '[' and ']' is treated as a column-sum check
                        // even if it also contains braces, because this test runs before the
                        // reference test. ToUpper does not affect bracket characters.
                        if (((string)formulaItem.ItemArray[0]).ToUpper().Contains("[") && ((string)formulaItem.ItemArray[0]).ToUpper().Contains("]"))
                        {
                            // Column-sum formulas have the form "account[columns]". The part
                            // before '[' is the account number, compared without trimming, and the
                            // text inside the brackets is passed to CalcularSomaColunas with ']'
                            // removed.
                            linha = formulaItem.ItemArray[0].ToString().Split('[');
                            // A split yielding fewer than two parts ends the loop over all
                            // formulas, not only this one.
                            if (linha.Length < 2) break;
                            // Example: "1.01[1,2]" splits into "1.01" and "1,2]". Text after a
                            // second '[' lands in later elements of linha and is never read.
                            string conta = linha[0];

                            // Find returns the first entry whose account number equals conta
                            // exactly, or null. A leading space left by the '|' split, as in "
                            // 1.01[1,2]", therefore matches no account. Such a formula never
                            // produces a message.
                            InfoFinaDFin conta_1 = ifEspelho.Find(i => i.PlanoConta.NumeroConta == conta);

                            // Every ']' is removed, not only the closing one. For example "1,2]x"
                            // becomes "1,2x", and the trailing text reaches CalcularSomaColunas
                            // together with the column list.
                            string colunas = linha[1].Replace("]", "");

                            // The call is made even when conta_1 is null. The null is tested only
                            // afterwards, when deciding whether to report.
                            bool resultado_soma = CalcularSomaColunas(conta_1, colunas);

                            // No message is added when the account is absent from ifEspelho, even
                            // if the sum check fails.
                            if (!resultado_soma && conta_1 != null)
                            {
                                // The row and column values are empty strings, so this message is
                                // tied to no cell of the table. The quoted column name at its end
                                // is always empty.
                                dtMensagens.Rows.Add("", "", "A soma das colunas (" + nomesCollumn + ") da conta " + conta_1.PlanoConta.NumeroConta + " é diferente do valor da coluna '" + "" + "'");
                            }
                            // nomesCollumn is read by the message above and then cleared, so the
                            // next formula's message does not carry these column names.
                            nomesCollumn = string.Empty;
                        }
                        #endregion

                        #region Contas de Referencia

                        else if (((string)formulaItem.ItemArray[0]).ToUpper().Contains("{") && ((string)formulaItem.ItemArray[0]).ToUpper().Contains("}"))
                        {
                            // Reference formulas have the form "origin={c0,c1,c2,c3,c4}reference".
                            // For example "1.01={a,b,c,d,e}2.01" gives origin "1.01",
                            // configuration a..e and reference account "2.01". Splitting the left
                            // part on '=' yields the origin and an empty string, which is why two
                            // parts are required.
                            linha = formulaItem.ItemArray[0].ToString().Split('{');

                            // break leaves the whole foreach over formulas, not just this formula.
                            // Any formula after a malformed reference entry in the list is not
                            // evaluated.
                            if (linha.Length < 2) break;

                            // Example: "1.01=" splits into "1.01" and an empty string. "1.01=x"
                            // also gives "1.01" as the origin, because only conta[0] is read.
                            string[] conta = linha[0].Split('=');

                            // An origin without '=' stops processing of the remaining formulas
                            // through the same break.
                            if (conta.Length < 2) break;
                            // contaOrigem keeps any surrounding spaces. Every comparison made
                            // against it trims both sides, so " 1.01" and "1.01" find the same
                            // rows.
                            string contaOrigem = conta[0];
                            // conta_1 is the first entry for the origin account. Its document and
                            // period drive the lookup for every matching row, and its account
                            // number appears in every message this formula adds.
                            InfoFinaDFin conta_1 = ifEspelho.Find(i => i.PlanoConta.NumeroConta.Trim() == contaOrigem.Trim());

                            // Example: "a,b,c,d,e}2.01" splits into "a,b,c,d,e" and "2.01". A
                            // further '}' produces more parts, and those are ignored.
                            conta = linha[1].Split('}');

                            // The text after '}' is the reference account, so a missing '}' tail
                            // stops the loop here.
                            if (conta.Length < 2) break;

                            // The reference account is passed to Selecionar untrimmed and appears
                            // in the messages exactly as written.
                            string contaReferencia = conta[1];


                            // The values are not trimmed, so "a, b" passes " b" with its space. A
                            // sixth or later value is never read.
                            string[] configuracao = conta[0].Split(',');

                            // Five comma-separated configuration values are required, because
                            // indexes 0 to 4 are all passed to Selecionar below.
                            if (configuracao.Length < 5) break;



                            // Reassigned by the query for every matching row, so one row's result
                            // does not reach the next row's comparisons. The test of the second
                            // value against "5" is an exact string match, so " 5" with a space is
                            // passed through unchanged.
                            InfoFinaDFin infoFinaReferencia = null;


                            // A second configuration value of "5" is replaced by the current
                            // document's type code. This reads informacoes[0], so it relies on
                            // informacoes holding at least one entry at this point.
                            if (configuracao[1] == "5")
                                configuracao[1] = informacoes[0].PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento.ToString();

                            // The query and the period checks run once for every row whose account
                            // number matches the origin, compared after trimming. Each match adds
                            // its own messages, keyed by that row's index l.
                            for (int l = 0; l < ifEspelho.Count; l++)
                            {
                                // Example: if the origin account sits at rows 3 and 7 of
                                // ifEspelho, the query and the column checks run twice. The
                                // messages carry 3 and 7 as their row values.
                                if (ifEspelho[l].PlanoConta.NumeroConta.Trim() == contaOrigem.Trim())
                                {
                                    // None of Selecionar's arguments depends on l, so every
                                    // matching row is compared against the same referenced entry.
                                    // The data object is disposed after each query, before the
                                    // comparisons begin.
                                    using (InfoFinaDFinDados dados = new InfoFinaDFinDados(Database, ASSINATURA_INFO_FINA_DFIN))
                                    {
                                        // The arguments are passed as configuracao 0, 1, 2, 4, 3.
                                        // The fourth and fifth configuration values are swapped
                                        // relative to their position in the formula text, so their
                                        // order in the configuration must match the order
                                        // Selecionar expects. The document and period always come
                                        // from conta_1, the first entry matching the origin
                                        // account.
                                        infoFinaReferencia = dados.Selecionar(conta_1.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento.ToString(),
                                                                    conta_1.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo.ToString(),
                                                                    configuracao[0],
                                                                    configuracao[1],
                                                                    configuracao[2],
                                                                    configuracao[4],
                                                                    configuracao[3],
                                                                    contaReferencia);
                                    }

                                    #region valida periodos
                                    // Each flag guards the comparison of its column. A column
                                    // whose period is absent from the document is never compared,
                                    // whatever its value.
                                    if (periodo1)
                                    {
                                        // When no referenced entry is found, the column passes
                                        // only if it is zero. Any non-zero value is reported as a
                                        // difference.
                                        if (infoFinaReferencia == null)
                                        {
                                            // Example: with no referenced entry, a ValorConta1 of
                                            // 0 adds nothing, while 12.5 adds a message for column
                                            // "1" on row l. The account number in the text is
                                            // conta_1's, so it is the same for every matching row.
                                            if (Convert.ToDecimal(ifEspelho[l].ValorConta1) != 0)
                                            {
                                                // The message text keeps %1% as a placeholder for
                                                // the column name.
                                                dtMensagens.Rows.Add(l, "1", "O valor da coluna %1% da conta " + conta_1.PlanoConta.NumeroConta + " é diferente da conta " + contaReferencia);
                                            }
                                        }
                                        else if (infoFinaReferencia.ValorConta1 != Convert.ToDecimal(ifEspelho[l].ValorConta1))
                                        {
                                            // An exact decimal comparison is used, so any
                                            // difference, however small, adds a message.
                                            dtMensagens.Rows.Add(l, "1", "O valor da coluna %1% da conta " + conta_1.PlanoConta.NumeroConta + " é diferente da conta " + contaReferencia);
                                        }
                                    }
                                    // Column 2 repeats the column 1 check against ValorConta2 with
                                    // column code "2". The twelve columns are tested
                                    // independently, so one row can gain up to twelve messages
                                    // from a single formula.
                                    if (periodo2)
                                    {
                                        if (infoFinaReferencia == null)
                                        {
                                            if (Convert.ToDecimal(ifEspelho[l].ValorConta2) != 0)
                                            {
                                                dtMensagens.Rows.Add(l, "2", "O valor da coluna %1% da conta " + conta_1.PlanoConta.NumeroConta + " é diferente da conta " + contaReferencia);
                                            }
                                        }
                                        else if (infoFinaReferencia.ValorConta2 != Convert.ToDecimal(ifEspelho[l].ValorConta2))
                                        {
                                            dtMensagens.Rows.Add(l, "2", "O valor da coluna %1% da conta " + conta_1.PlanoConta.NumeroConta + " é diferente da conta " + contaReferencia);
                                        }
                                    }
                                    // The message text is identical for every column. Only the row
                                    // value l and the column code tell the messages apart.
                                    if (periodo3)
                                    {
                                        if (infoFinaReferencia == null)
                                        {
                                            if (Convert.ToDecimal(ifEspelho[l].ValorConta3) != 0)
                                            {
                                                dtMensagens.Rows.Add(l, "3", "O valor da coluna %1% da conta " + conta_1.PlanoConta.NumeroConta + " é diferente da conta " + contaReferencia);
                                            }
                                        }
                                        else if (infoFinaReferencia.ValorConta3 != Convert.ToDecimal(ifEspelho[l].ValorConta3))
                                        {
                                            dtMensagens.Rows.Add(l, "3", "O valor da coluna %1% da conta " + conta_1.PlanoConta.NumeroConta + " é diferente da conta " + contaReferencia);
                                        }
                                    }
                                    // The column code is passed as text in this branch. The
                                    // arithmetic formulas further down pass the int i for the same
                                    // column.
                                    if (periodo4)
                                    {
                                        if (infoFinaReferencia == null)
                                        {
                                            if (Convert.ToDecimal(ifEspelho[l].ValorConta4) != 0)
                                            {
                                                dtMensagens.Rows.Add(l, "4", "O valor da coluna %1% da conta " + conta_1.PlanoConta.NumeroConta + " é diferente da conta " + contaReferencia);
                                            }
                                        }
                                        else if (infoFinaReferencia.ValorConta4 != Convert.ToDecimal(ifEspelho[l].ValorConta4))
                                        {
                                            dtMensagens.Rows.Add(l, "4", "O valor da coluna %1% da conta " + conta_1.PlanoConta.NumeroConta + " é diferente da conta " + contaReferencia);
                                        }
                                    }
                                    // The referenced value is compared as it comes back from
                                    // Selecionar, while the row's value goes through
                                    // Convert.ToDecimal first.
                                    if (periodo5)
                                    {
                                        if (infoFinaReferencia == null)
                                        {
                                            if (Convert.ToDecimal(ifEspelho[l].ValorConta5) != 0)
                                            {
                                                dtMensagens.Rows.Add(l, "5", "O valor da coluna %1% da conta " + conta_1.PlanoConta.NumeroConta + " é diferente da conta " + contaReferencia);
                                            }
                                        }
                                        else if (infoFinaReferencia.ValorConta5 != Convert.ToDecimal(ifEspelho[l].ValorConta5))
                                        {
                                            dtMensagens.Rows.Add(l, "5", "O valor da coluna %1% da conta " + conta_1.PlanoConta.NumeroConta + " é diferente da conta " + contaReferencia);
                                        }
                                    }
                                    if (periodo6)
                                    {
                                        if (infoFinaReferencia == null)
                                        {
                                            if (Convert.ToDecimal(ifEspelho[l].ValorConta6) != 0)
                                            {
                                                dtMensagens.Rows.Add(l, "6", "O valor da coluna %1% da conta " + conta_1.PlanoConta.NumeroConta + " é diferente da conta " + contaReferencia);
                                            }
                                        }
                                        else if (infoFinaReferencia.ValorConta6 != Convert.ToDecimal(ifEspelho[l].ValorConta6))
                                        {
                                            dtMensagens.Rows.Add(l, "6", "O valor da coluna %1% da conta " + conta_1.PlanoConta.NumeroConta + " é diferente da conta " + contaReferencia);
                                        }
                                    }
                                    // Column 7 is checked here only when the stored periods
                                    // include 7. The placeholder periods of statement type 8 do
                                    // not change this flag.
                                    if (periodo7)
                                    {
                                        if (infoFinaReferencia == null)
                                        {
                                            if (Convert.ToDecimal(ifEspelho[l].ValorConta7) != 0)
                                            {
                                                dtMensagens.Rows.Add(l, "7", "O valor da coluna %1% da conta " + conta_1.PlanoConta.NumeroConta + " é diferente da conta " + contaReferencia);
                                            }
                                        }
                                        else if (infoFinaReferencia.ValorConta7 != Convert.ToDecimal(ifEspelho[l].ValorConta7))
                                        {
                                            dtMensagens.Rows.Add(l, "7", "O valor da coluna %1% da conta " + conta_1.PlanoConta.NumeroConta + " é diferente da conta " + contaReferencia);
                                        }
                                    }
                                    // Columns 8 to 12 are still compared here under statement type
                                    // 8, because these flags come from the stored periods and not
                                    // from the placeholder list.
                                    if (periodo8)
                                    {
                                        if (infoFinaReferencia == null)
                                        {
                                            if (Convert.ToDecimal(ifEspelho[l].ValorConta8) != 0)
                                            {
                                                dtMensagens.Rows.Add(l, "8", "O valor da coluna %1% da conta " + conta_1.PlanoConta.NumeroConta + " é diferente da conta " + contaReferencia);
                                            }
                                        }
                                        else if (infoFinaReferencia.ValorConta8 != Convert.ToDecimal(ifEspelho[l].ValorConta8))
                                        {
                                            dtMensagens.Rows.Add(l, "8", "O valor da coluna %1% da conta " + conta_1.PlanoConta.NumeroConta + " é diferente da conta " + contaReferencia);
                                        }
                                    }
                                    if (periodo9)
                                    {
                                        if (infoFinaReferencia == null)
                                        {
                                            if (Convert.ToDecimal(ifEspelho[l].ValorConta9) != 0)
                                            {
                                                dtMensagens.Rows.Add(l, "9", "O valor da coluna %1% da conta " + conta_1.PlanoConta.NumeroConta + " é diferente da conta " + contaReferencia);
                                            }
                                        }
                                        else if (infoFinaReferencia.ValorConta9 != Convert.ToDecimal(ifEspelho[l].ValorConta9))
                                        {
                                            dtMensagens.Rows.Add(l, "9", "O valor da coluna %1% da conta " + conta_1.PlanoConta.NumeroConta + " é diferente da conta " + contaReferencia);
                                        }
                                    }
                                    if (periodo10)
                                    {
                                        if (infoFinaReferencia == null)
                                        {
                                            if (Convert.ToDecimal(ifEspelho[l].ValorConta10) != 0)
                                            {
                                                dtMensagens.Rows.Add(l, "10", "O valor da coluna %1% da conta " + conta_1.PlanoConta.NumeroConta + " é diferente da conta " + contaReferencia);
                                            }
                                        }
                                        else if (infoFinaReferencia.ValorConta10 != Convert.ToDecimal(ifEspelho[l].ValorConta10))
                                        {
                                            dtMensagens.Rows.Add(l, "10", "O valor da coluna %1% da conta " + conta_1.PlanoConta.NumeroConta + " é diferente da conta " + contaReferencia);
                                        }
                                    }
                                    if (periodo11)
                                    {
                                        if (infoFinaReferencia == null)
                                        {
                                            if (Convert.ToDecimal(ifEspelho[l].ValorConta11) != 0)
                                            {
                                                dtMensagens.Rows.Add(l, "11", "O valor da coluna %1% da conta " + conta_1.PlanoConta.NumeroConta + " é diferente da conta " + contaReferencia);
                                            }
                                        }
                                        else if (infoFinaReferencia.ValorConta11 != Convert.ToDecimal(ifEspelho[l].ValorConta11))
                                        {
                                            dtMensagens.Rows.Add(l, "11", "O valor da coluna %1% da conta " + conta_1.PlanoConta.NumeroConta + " é diferente da conta " + contaReferencia);
                                        }
                                    }
                                    // Column 12 is the last. After it, the row loop moves on to
                                    // the next row whose account matches the origin.
                                    if (periodo12)
                                    {
                                        if (infoFinaReferencia == null)
                                        {
                                            if (Convert.ToDecimal(ifEspelho[l].ValorConta12) != 0)
                                            {
                                                dtMensagens.Rows.Add(l, "12", "O valor da coluna %1% da conta " + conta_1.PlanoConta.NumeroConta + " é diferente da conta " + contaReferencia);
                                            }
                                        }
                                        else if (infoFinaReferencia.ValorConta12 != Convert.ToDecimal(ifEspelho[l].ValorConta12))
                                        {
                                            dtMensagens.Rows.Add(l, "12", "O valor da coluna %1% da conta " + conta_1.PlanoConta.NumeroConta + " é diferente da conta " + contaReferencia);
                                        }
                                    }
                                    #endregion

                                }
                            }
                        }

                        #endregion

                        #region Fórmulas Normais

                        else
                        {
                            // Each operator is surrounded with pipes so that the left side can
                            // later be split into operands and operators. For example
                            // "1.01+1.02=1" becomes "1.01|+|1.02=1". The individual formulas were
                            // already separated on '|', so reusing the pipe here does not clash.
                            // Every '-' is treated as an operator, including one that belongs to a
                            // number or an account.
                            string line = (formulaItem.ItemArray[0].ToString()).Replace("+", "|+|").Replace("-", "|-|").Replace("/", "|/|").Replace("*", "|*|");
                            // The formula must contain exactly one '='. The left part is the
                            // expression and the right part is the account whose value must equal
                            // it. Any other count of '=' leaves the formula unchecked, with no
                            // message.
                            string[] dadosFormula = line.Split('=');

                            // Declared outside the column loop. formulaUnitario and equacao are
                            // reset for each column, and valorComparativo needs no reset because
                            // every case assigns it before reading it.
                            string[] formulaUnitario = null;
                            decimal valorComparativo = 0;
                            string equacao = string.Empty;

                            // Example: "1.01|+|1.02=1" splits into "1.01|+|1.02" and "1". Only the
                            // left part is tokenized; the right part names the target account.
                            if (dadosFormula.Length == 2)
                            {
                                // The target account is matched after trimming both sides. If the
                                // account is absent from ifEspelho, the formula is skipped for
                                // every column.
                                InfoFinaDFin conta_1 = ifEspelho.Find(i => i.PlanoConta.NumeroConta.Trim() == dadosFormula[dadosFormula.Length - 1].Trim());

                                // conta_1 is the first entry whose trimmed account number matches
                                // the right side. That one row supplies the target value for every
                                // column.
                                if (conta_1 != null)
                                {

                                    // Columns 1 to 12 are visited in order, and a column is
                                    // evaluated only when periodos contains a period with the same
                                    // number.
                                    for (int i = 1; i <= 12; i++)
                                    {

                                        // periodos is either the list from the data layer or the
                                        // seven placeholders of statement type 8. Example: with
                                        // periods 1 and 3, columns 1 and 3 are evaluated and the
                                        // other ten are skipped.
                                        foreach (PeriodoDemonstracaoFinanceira periodo in periodos)
                                        {
                                            if (periodo.NumeroIdentificacaoPeriodo == i)
                                            {
                                                encontrou = true;
                                                // The first match is enough. A period number listed
                                                // twice does not evaluate a column twice.
                                                break;
                                            }
                                        }

                                        // encontrou is still false when no period matched, so this
                                        // column is skipped and the flag needs no reset.
                                        if (!encontrou)
                                            continue;

                                        // The per-column state is reset here so that values from
                                        // the previous column do not leak into this equation.
                                        encontrou = false;
                                        formulaUnitario = null;
                                        equacao = string.Empty;

                                        // Each case repeats the same steps against a different
                                        // value column. The case label picks both the target value
                                        // and the operand values from ValorConta with the same
                                        // number.
                                        switch (Convert.ToString(i))
                                        {
                                            // i is always between 1 and 12 here, so exactly one
                                            // case runs for each evaluated column.
                                            // Convert.ToString of the int gives plain digits, such
                                            // as "10" for ten, which match the case labels.
                                            case "1":

                                                // The target value is read before the tokens are
                                                // processed. CalcularEquacao compares the rebuilt
                                                // equation against this value.
                                                valorComparativo = Convert.ToDecimal(conta_1.ValorConta1);
                                                // Only the left side of the '=' is split into
                                                // tokens. The right side was used solely to find
                                                // conta_1.
                                                formulaUnitario = dadosFormula[0].Split('|');

                                                // Example: "1.01|+|(100)" splits into "1.01", "+"
                                                // and "(100)". If account 1.01's ValorConta1 prints
                                                // as 50, equacao becomes "50|+|100|" before its
                                                // trailing pipe is removed.
                                                foreach (string unitario in formulaUnitario)
                                                {
                                                    // valor starts at 0 for each token but is appended
                                                    // only on the successful path. A token that throws
                                                    // is appended as raw text instead, so that 0 never
                                                    // reaches the equation.
                                                    decimal valor = 0;
                                                    // The catch takes any exception raised in this
                                                    // block, including one from converting an account's
                                                    // own value. A bad token never stops the formula; it
                                                    // only changes the text handed to CalcularEquacao.
                                                    try
                                                    {
                                                        // A token wrapped in parentheses is a literal
                                                        // constant. The parentheses are stripped and the
                                                        // number is used as written, with no account lookup.
                                                        // For example "(100)" contributes 100 even if an
                                                        // account numbered "100" exists.
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                        {
                                                            // The operator replacement ran before this, so a
                                                            // literal cannot contain an operator. Example:
                                                            // "(-5)" became "(|-|5)" and splits into "(", "-"
                                                            // and "5)". None of these holds both parentheses, so
                                                            // "(" and "5)" go through the account lookup and end
                                                            // up as raw text.
                                                            valor = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        }
                                                        else
                                                        {
                                                            // The account lookup runs first. A token that matches
                                                            // no account is converted as a decimal in the current
                                                            // culture, and one that does not parse jumps to the
                                                            // catch and goes into the equation as raw text.
                                                            // Operator tokens such as "+" always take the catch
                                                            // path, which is how the operators reach the equation.
                                                            // Account tokens are matched after trimming, and the
                                                            // first matching entry supplies the value for this
                                                            // column.
                                                            InfoFinaDFin conta_2 = ifEspelho.Find(item => item.PlanoConta.NumeroConta.Trim() == unitario.Trim()); if (conta_2 != null)
                                                            {
                                                                valor = Convert.ToDecimal(conta_2.ValorConta1);
                                                            }
                                                            else
                                                                valor = Convert.ToDecimal(unitario);
                                                        }
                                                        // valor.ToString() uses the current culture, so the
                                                        // decimal separator in equacao follows the machine
                                                        // settings. CalcularEquacao receives the numbers in
                                                        // that form. For example, with values 150 and 30 the
                                                        // equation is "150|+|30", compared against the
                                                        // target column value.
                                                        equacao += valor.ToString() + "|";
                                                    }
                                                    catch (Exception) { equacao += unitario + "|"; }

                                                }
                                                // Every token is appended with a trailing pipe, so
                                                // the last one is removed before evaluation. An
                                                // empty equacao is left unchanged.
                                                if (equacao.Length > 0 && equacao.Substring(equacao.Length - 1, 1) == "|")
                                                {
                                                    // Example: "50|+|100|" becomes "50|+|100". Only one
                                                    // pipe is removed. A formula ending in an operator,
                                                    // such as "1.01+=2", has an empty last token, so its
                                                    // equation ends as "50|+|".
                                                    equacao = equacao.Substring(0, equacao.Length - 1); //Tira o "|" do final da equacao
                                                }

                                                // resultado is declared only in this first switch
                                                // section. Every section of a C# switch shares one
                                                // scope, so cases "2" to "12" assign the same
                                                // variable without declaring it again. Moving or
                                                // removing this case would stop the others from
                                                // compiling.
                                                bool resultado = CalcularEquacao(equacao, valorComparativo);
                                                // When CalcularEquacao returns true, no message is
                                                // added and this column is done.
                                                if (!resultado)
                                                {
                                                    // The message points at the first row holding the
                                                    // target account. linhaTabela stays 0 only if no row
                                                    // matches, which cannot happen here because conta_1
                                                    // came from the same list.
                                                    int linhaTabela = 0;
                                                    for (int l = 0; l < ifEspelho.Count; l++)
                                                    {
                                                        if (ifEspelho[l].PlanoConta.NumeroConta.Trim() == conta_1.PlanoConta.NumeroConta.Trim())
                                                        {
                                                            linhaTabela = l;
                                                            break;
                                                        }
                                                    }

                                                    // The message row carries the table row, the column
                                                    // number i and a text whose %1% placeholder stands
                                                    // for the column.
                                                    dtMensagens.Rows.Add(linhaTabela, i, "Resultado incorreto para a fórmula [" + formulaItem.ItemArray[0].ToString() + "] na coluna '%1%'");
                                                }
                                                // break leaves only the switch section. The for loop
                                                // continues with the next column.
                                                break;

                                            // Case 2 repeats case 1 but reads ValorConta2 for both
                                            // the target and the operands. A change to the
                                            // tokenizing or reporting steps has to be made in all
                                            // twelve sections, or the columns will follow
                                            // different rules.
                                            case "2":

                                                valorComparativo = Convert.ToDecimal(conta_1.ValorConta2);
                                                // Same tokenization as column 1, with operands read
                                                // from ValorConta2.
                                                formulaUnitario = dadosFormula[0].Split('|');

                                                foreach (string unitario in formulaUnitario)
                                                {
                                                    decimal valor = 0;
                                                    try
                                                    {
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                        {
                                                            valor = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        }
                                                        else
                                                        {
                                                            InfoFinaDFin conta_2 = ifEspelho.Find(item => item.PlanoConta.NumeroConta.Trim() == unitario.Trim()); if (conta_2 != null)
                                                            {
                                                                valor = Convert.ToDecimal(conta_2.ValorConta2);
                                                            }
                                                            else
                                                                valor = Convert.ToDecimal(unitario);
                                                        }
                                                        // Example for column 2: if account 1.01 holds 80 in
                                                        // ValorConta2 and the formula is "1.01-(30)=1.03",
                                                        // equacao grows to "80|-|30|". After the trailing
                                                        // pipe is removed, "80|-|30" is checked against
                                                        // ValorConta2 of account 1.03.
                                                        equacao += valor.ToString() + "|";
                                                    }
                                                    catch (Exception) { equacao += unitario + "|"; }

                                                }
                                                if (equacao.Length > 0 && equacao.Substring(equacao.Length - 1, 1) == "|")
                                                {
                                                    equacao = equacao.Substring(0, equacao.Length - 1); //Tira o "|" do final da equacao
                                                }

                                                // This assigns the resultado declared in case 1. The
                                                // previous column's result is overwritten before it
                                                // is read.
                                                resultado = CalcularEquacao(equacao, valorComparativo);
                                                if (!resultado)
                                                {
                                                    int linhaTabela = 0;
                                                    for (int l = 0; l < ifEspelho.Count; l++)
                                                    {
                                                        if (ifEspelho[l].PlanoConta.NumeroConta.Trim() == conta_1.PlanoConta.NumeroConta.Trim())
                                                        {
                                                            linhaTabela = l;
                                                            break;
                                                        }
                                                    }

                                                    // The message shows the formula as it was
                                                    // configured, read from the table row, not the
                                                    // pipe-expanded text.
                                                    dtMensagens.Rows.Add(linhaTabela, i, "Resultado incorreto para a fórmula [" + formulaItem.ItemArray[0].ToString() + "] na coluna '%1%'");
                                                }
                                                break;
                                            // Column 3 runs only when a period numbered 3 is
                                            // present in periodos.
                                            case "3":

                                                valorComparativo = Convert.ToDecimal(conta_1.ValorConta3);
                                                // Same tokenization as column 1, with operands read
                                                // from ValorConta3.
                                                formulaUnitario = dadosFormula[0].Split('|');

                                                foreach (string unitario in formulaUnitario)
                                                {
                                                    decimal valor = 0;
                                                    try
                                                    {
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                        {
                                                            // A parenthesized literal gives the same constant in
                                                            // every column, because it never reads ValorConta3.
                                                            valor = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        }
                                                        else
                                                        {
                                                            // This lookup runs for every token of every
                                                            // evaluated column, scanning ifEspelho from the
                                                            // start each time.
                                                            InfoFinaDFin conta_2 = ifEspelho.Find(item => item.PlanoConta.NumeroConta.Trim() == unitario.Trim()); if (conta_2 != null)
                                                            {
                                                                valor = Convert.ToDecimal(conta_2.ValorConta3);
                                                            }
                                                            else
                                                                valor = Convert.ToDecimal(unitario);
                                                        }
                                                        equacao += valor.ToString() + "|";
                                                    }
                                                    catch (Exception) { equacao += unitario + "|"; }

                                                }

                                                if (equacao.Length > 0 && equacao.Substring(equacao.Length - 1, 1) == "|")
                                                {
                                                    equacao = equacao.Substring(0, equacao.Length - 1); //Tira o "|" do final da equacao
                                                }

                                                resultado = CalcularEquacao(equacao, valorComparativo);
                                                if (!resultado)
                                                {
                                                    int linhaTabela = 0;
                                                    for (int l = 0; l < ifEspelho.Count; l++)
                                                    {
                                                        if (ifEspelho[l].PlanoConta.NumeroConta.Trim() == conta_1.PlanoConta.NumeroConta.Trim())
                                                        {
                                                            linhaTabela = l;
                                                            break;
                                                        }
                                                    }

                                                    dtMensagens.Rows.Add(linhaTabela, i, "Resultado incorreto para a fórmula [" + formulaItem.ItemArray[0].ToString() + "] na coluna '%1%'");
                                                }

                                                break;
                                            // Example: "2.01*(1)=2.01" names account 2.01 as both
                                            // operand and target. For this column it checks
                                            // ValorConta4 of the first row for 2.01 against that
                                            // same value times one.
                                            case "4":

                                                valorComparativo = Convert.ToDecimal(conta_1.ValorConta4);
                                                // Same tokenization as column 1, with operands read
                                                // from ValorConta4.
                                                formulaUnitario = dadosFormula[0].Split('|');

                                                foreach (string unitario in formulaUnitario)
                                                {
                                                    decimal valor = 0;
                                                    try
                                                    {
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                        {
                                                            valor = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        }
                                                        else
                                                        {
                                                            InfoFinaDFin conta_2 = ifEspelho.Find(item => item.PlanoConta.NumeroConta.Trim() == unitario.Trim()); if (conta_2 != null)
                                                            {
                                                                valor = Convert.ToDecimal(conta_2.ValorConta4);
                                                            }
                                                            else
                                                                valor = Convert.ToDecimal(unitario);
                                                        }
                                                        equacao += valor.ToString() + "|";
                                                    }
                                                    catch (Exception) { equacao += unitario + "|"; }

                                                }

                                                if (equacao.Length > 0 && equacao.Substring(equacao.Length - 1, 1) == "|")
                                                {
                                                    equacao = equacao.Substring(0, equacao.Length - 1); //Tira o "|" do final da equacao
                                                }

                                                // Whether column 4 passes depends only on the bool
                                                // that CalcularEquacao returns for this text and
                                                // target.
                                                resultado = CalcularEquacao(equacao, valorComparativo);
                                                if (!resultado)
                                                {
                                                    int linhaTabela = 0;
                                                    for (int l = 0; l < ifEspelho.Count; l++)
                                                    {
                                                        if (ifEspelho[l].PlanoConta.NumeroConta.Trim() == conta_1.PlanoConta.NumeroConta.Trim())
                                                        {
                                                            linhaTabela = l;
                                                            break;
                                                        }
                                                    }

                                                    dtMensagens.Rows.Add(linhaTabela, i, "Resultado incorreto para a fórmula [" + formulaItem.ItemArray[0].ToString() + "] na coluna '%1%'");
                                                }

                                                break;
                                            // Case 5 differs from case 4 only in reading
                                            // ValorConta5 for the target and each operand.
                                            case "5":

                                                valorComparativo = Convert.ToDecimal(conta_1.ValorConta5);
                                                // Same tokenization as column 1, with operands read
                                                // from ValorConta5.
                                                formulaUnitario = dadosFormula[0].Split('|');

                                                foreach (string unitario in formulaUnitario)
                                                {
                                                    decimal valor = 0;
                                                    try
                                                    {
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                        {
                                                            valor = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        }
                                                        else
                                                        {
                                                            InfoFinaDFin conta_2 = ifEspelho.Find(item => item.PlanoConta.NumeroConta.Trim() == unitario.Trim()); if (conta_2 != null)
                                                            {
                                                                valor = Convert.ToDecimal(conta_2.ValorConta5);
                                                            }
                                                            else
                                                                valor = Convert.ToDecimal(unitario);
                                                        }
                                                        equacao += valor.ToString() + "|";
                                                    }
                                                    catch (Exception) { equacao += unitario + "|"; }
                                                }

                                                if (equacao.Length > 0 && equacao.Substring(equacao.Length - 1, 1) == "|")
                                                {
                                                    equacao = equacao.Substring(0, equacao.Length - 1); //Tira o "|" do final da equacao
                                                }

                                                resultado = CalcularEquacao(equacao, valorComparativo);
                                                if (!resultado)
                                                {
                                                    int linhaTabela = 0;
                                                    for (int l = 0; l < ifEspelho.Count; l++)
                                                    {
                                                        if (ifEspelho[l].PlanoConta.NumeroConta.Trim() == conta_1.PlanoConta.NumeroConta.Trim())
                                                        {
                                                            linhaTabela = l;
                                                            break;
                                                        }
                                                    }

                                                    // The row value comes from the search just above,
                                                    // and the column value is the int i, here 5.
                                                    dtMensagens.Rows.Add(linhaTabela, i, "Resultado incorreto para a fórmula [" + formulaItem.ItemArray[0].ToString() + "] na coluna '%1%'");
                                                }

                                                break;
                                            // Columns 6 and 7 are still evaluated under statement
                                            // type 8, whose placeholder list stops at 7.
                                            case "6":
                                                valorComparativo = Convert.ToDecimal(conta_1.ValorConta6);
                                                // Same tokenization as column 1, with operands read
                                                // from ValorConta6.
                                                formulaUnitario = dadosFormula[0].Split('|');

                                                foreach (string unitario in formulaUnitario)
                                                {
                                                    decimal valor = 0;
                                                    try
                                                    {
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                        {
                                                            valor = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        }
                                                        else
                                                        {
                                                            // An operand with surrounding spaces still matches
                                                            // because both sides are trimmed. The column-sum
                                                            // branch compares the account before '[' without
                                                            // trimming.
                                                            InfoFinaDFin conta_2 = ifEspelho.Find(item => item.PlanoConta.NumeroConta.Trim() == unitario.Trim()); if (conta_2 != null)
                                                            {
                                                                valor = Convert.ToDecimal(conta_2.ValorConta6);
                                                            }
                                                            else
                                                                valor = Convert.ToDecimal(unitario);
                                                        }
                                                        equacao += valor.ToString() + "|";
                                                    }
                                                    catch (Exception) { equacao += unitario + "|"; }

                                                }

                                                if (equacao.Length > 0 && equacao.Substring(equacao.Length - 1, 1) == "|")
                                                {
                                                    equacao = equacao.Substring(0, equacao.Length - 1); //Tira o "|" do final da equacao
                                                }

                                                resultado = CalcularEquacao(equacao, valorComparativo);
                                                if (!resultado)
                                                {
                                                    int linhaTabela = 0;
                                                    for (int l = 0; l < ifEspelho.Count; l++)
                                                    {
                                                        if (ifEspelho[l].PlanoConta.NumeroConta.Trim() == conta_1.PlanoConta.NumeroConta.Trim())
                                                        {
                                                            linhaTabela = l;
                                                            break;
                                                        }
                                                    }

                                                    dtMensagens.Rows.Add(linhaTabela, i, "Resultado incorreto para a fórmula [" + formulaItem.ItemArray[0].ToString() + "] na coluna '%1%'");
                                                }

                                                break;
                                            // Column 7 is the last column reachable under
                                            // statement type 8, since the placeholder periods stop
                                            // at 7.
                                            case "7":
                                                valorComparativo = Convert.ToDecimal(conta_1.ValorConta7);
                                                // Same tokenization as column 1, with operands read
                                                // from ValorConta7.
                                                formulaUnitario = dadosFormula[0].Split('|');

                                                foreach (string unitario in formulaUnitario)
                                                {
                                                    decimal valor = 0;
                                                    try
                                                    {
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                        {
                                                            valor = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        }
                                                        else
                                                        {
                                                            InfoFinaDFin conta_2 = ifEspelho.Find(item => item.PlanoConta.NumeroConta.Trim() == unitario.Trim()); if (conta_2 != null)
                                                            {
                                                                valor = Convert.ToDecimal(conta_2.ValorConta7);
                                                            }
                                                            else
                                                                valor = Convert.ToDecimal(unitario);
                                                        }
                                                        equacao += valor.ToString() + "|";
                                                    }
                                                    catch (Exception) { equacao += unitario + "|"; }

                                                }

                                                if (equacao.Length > 0 && equacao.Substring(equacao.Length - 1, 1) == "|")
                                                {
                                                    equacao = equacao.Substring(0, equacao.Length - 1); //Tira o "|" do final da equacao
                                                }

                                                resultado = CalcularEquacao(equacao, valorComparativo);
                                                if (!resultado)
                                                {
                                                    int linhaTabela = 0;
                                                    for (int l = 0; l < ifEspelho.Count; l++)
                                                    {
                                                        if (ifEspelho[l].PlanoConta.NumeroConta.Trim() == conta_1.PlanoConta.NumeroConta.Trim())
                                                        {
                                                            linhaTabela = l;
                                                            break;
                                                        }
                                                    }

                                                    dtMensagens.Rows.Add(linhaTabela, i, "Resultado incorreto para a fórmula [" + formulaItem.ItemArray[0].ToString() + "] na coluna '%1%'");
                                                }

                                                break;
                                            // Column 8 runs only when period 8 is in periodos. The
                                            // statement type 8 placeholders never include it.
                                            case "8":
                                                valorComparativo = Convert.ToDecimal(conta_1.ValorConta8);
                                                // Same tokenization as column 1, with operands read
                                                // from ValorConta8.
                                                formulaUnitario = dadosFormula[0].Split('|');

                                                foreach (string unitario in formulaUnitario)
                                                {
                                                    decimal valor = 0;
                                                    try
                                                    {
                                                        // A literal such as "(2.5)" is parsed with the
                                                        // current culture's separators. The same text can
                                                        // therefore give a different number on a machine
                                                        // with other settings, or fail and be appended as
                                                        // raw text.
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                        {
                                                            valor = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        }
                                                        else
                                                        {
                                                            InfoFinaDFin conta_2 = ifEspelho.Find(item => item.PlanoConta.NumeroConta.Trim() == unitario.Trim()); if (conta_2 != null)
                                                            {
                                                                valor = Convert.ToDecimal(conta_2.ValorConta8);
                                                            }
                                                            else
                                                                valor = Convert.ToDecimal(unitario);
                                                        }
                                                        equacao += valor.ToString() + "|";
                                                    }
                                                    catch (Exception) { equacao += unitario + "|"; }

                                                }

                                                if (equacao.Length > 0 && equacao.Substring(equacao.Length - 1, 1) == "|")
                                                {
                                                    equacao = equacao.Substring(0, equacao.Length - 1); //Tira o "|" do final da equacao
                                                }

                                                resultado = CalcularEquacao(equacao, valorComparativo);
                                                if (!resultado)
                                                {
                                                    int linhaTabela = 0;
                                                    for (int l = 0; l < ifEspelho.Count; l++)
                                                    {
                                                        if (ifEspelho[l].PlanoConta.NumeroConta.Trim() == conta_1.PlanoConta.NumeroConta.Trim())
                                                        {
                                                            linhaTabela = l;
                                                            break;
                                                        }
                                                    }

                                                    dtMensagens.Rows.Add(linhaTabela, i, "Resultado incorreto para a fórmula [" + formulaItem.ItemArray[0].ToString() + "] na coluna '%1%'");
                                                }

                                                break;
                                            // Case 9 reads ValorConta9 for the target and the
                                            // operands. All other steps match case 1.
                                            case "9":
                                                valorComparativo = Convert.ToDecimal(conta_1.ValorConta9);
                                                // Same tokenization as column 1, with operands read
                                                // from ValorConta9.
                                                formulaUnitario = dadosFormula[0].Split('|');

                                                foreach (string unitario in formulaUnitario)
                                                {
                                                    decimal valor = 0;
                                                    try
                                                    {
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                        {
                                                            valor = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        }
                                                        else
                                                        {
                                                            InfoFinaDFin conta_2 = ifEspelho.Find(item => item.PlanoConta.NumeroConta.Trim() == unitario.Trim()); if (conta_2 != null)
                                                            {
                                                                valor = Convert.ToDecimal(conta_2.ValorConta9);
                                                            }
                                                            else
                                                                valor = Convert.ToDecimal(unitario);
                                                        }
                                                        equacao += valor.ToString() + "|";
                                                    }
                                                    catch (Exception) { equacao += unitario + "|"; }

                                                }

                                                if (equacao.Length > 0 && equacao.Substring(equacao.Length - 1, 1) == "|")
                                                {
                                                    equacao = equacao.Substring(0, equacao.Length - 1); //Tira o "|" do final da equacao
                                                }

                                                resultado = CalcularEquacao(equacao, valorComparativo);
                                                if (!resultado)
                                                {
                                                    int linhaTabela = 0;
                                                    for (int l = 0; l < ifEspelho.Count; l++)
                                                    {
                                                        if (ifEspelho[l].PlanoConta.NumeroConta.Trim() == conta_1.PlanoConta.NumeroConta.Trim())
                                                        {
                                                            linhaTabela = l;
                                                            break;
                                                        }
                                                    }

                                                    dtMensagens.Rows.Add(linhaTabela, i, "Resultado incorreto para a fórmula [" + formulaItem.ItemArray[0].ToString() + "] na coluna '%1%'");
                                                }
                                                break;
                                            // The label is the two-character text "10", which is
                                            // what Convert.ToString(10) produces.
                                            case "10":
                                                valorComparativo = Convert.ToDecimal(conta_1.ValorConta10);
                                                // Same tokenization as column 1, with operands read
                                                // from ValorConta10.
                                                formulaUnitario = dadosFormula[0].Split('|');

                                                foreach (string unitario in formulaUnitario)
                                                {
                                                    decimal valor = 0;
                                                    try
                                                    {
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                        {
                                                            valor = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        }
                                                        else
                                                        {
                                                            InfoFinaDFin conta_2 = ifEspelho.Find(item => item.PlanoConta.NumeroConta.Trim() == unitario.Trim()); if (conta_2 != null)
                                                            {
                                                                valor = Convert.ToDecimal(conta_2.ValorConta10);
                                                            }
                                                            else
                                                                valor = Convert.ToDecimal(unitario);
                                                        }
                                                        equacao += valor.ToString() + "|";
                                                    }
                                                    catch (Exception) { equacao += unitario + "|"; }

                                                }

                                                if (equacao.Length > 0 && equacao.Substring(equacao.Length - 1, 1) == "|")
                                                {
                                                    equacao = equacao.Substring(0, equacao.Length - 1); //Tira o "|" do final da equacao
                                                }

                                                resultado = CalcularEquacao(equacao, valorComparativo);
                                                if (!resultado)
                                                {
                                                    int linhaTabela = 0;
                                                    for (int l = 0; l < ifEspelho.Count; l++)
                                                    {
                                                        if (ifEspelho[l].PlanoConta.NumeroConta.Trim() == conta_1.PlanoConta.NumeroConta.Trim())
                                                        {
                                                            linhaTabela = l;
                                                            break;
                                                        }
                                                    }

                                                    dtMensagens.Rows.Add(linhaTabela, i, "Resultado incorreto para a fórmula [" + formulaItem.ItemArray[0].ToString() + "] na coluna '%1%'");
                                                }
                                                break;
                                            // Case 11 reads ValorConta11 for the target and the
                                            // operands.
                                            case "11":
                                                valorComparativo = Convert.ToDecimal(conta_1.ValorConta11);
                                                // Same tokenization as column 1, with operands read
                                                // from ValorConta11.
                                                formulaUnitario = dadosFormula[0].Split('|');

                                                foreach (string unitario in formulaUnitario)
                                                {
                                                    decimal valor = 0;
                                                    try
                                                    {
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                        {
                                                            valor = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        }
                                                        else
                                                        {
                                                            InfoFinaDFin conta_2 = ifEspelho.Find(item => item.PlanoConta.NumeroConta.Trim() == unitario.Trim()); if (conta_2 != null)
                                                            {
                                                                valor = Convert.ToDecimal(conta_2.ValorConta11);
                                                            }
                                                            else
                                                                valor = Convert.ToDecimal(unitario);
                                                        }
                                                        equacao += valor.ToString() + "|";
                                                    }
                                                    catch (Exception) { equacao += unitario + "|"; }

                                                }

                                                if (equacao.Length > 0 && equacao.Substring(equacao.Length - 1, 1) == "|")
                                                {
                                                    equacao = equacao.Substring(0, equacao.Length - 1); //Tira o "|" do final da equacao
                                                }

                                                resultado = CalcularEquacao(equacao, valorComparativo);
                                                if (!resultado)
                                                {
                                                    int linhaTabela = 0;
                                                    for (int l = 0; l < ifEspelho.Count; l++)
                                                    {
                                                        if (ifEspelho[l].PlanoConta.NumeroConta.Trim() == conta_1.PlanoConta.NumeroConta.Trim())
                                                        {
                                                            linhaTabela = l;
                                                            break;
                                                        }
                                                    }

                                                    dtMensagens.Rows.Add(linhaTabela, i, "Resultado incorreto para a fórmula [" + formulaItem.ItemArray[0].ToString() + "] na coluna '%1%'");
                                                }
                                                break;
                                            // Column 12 is the highest. There is no default
                                            // section, and none is reached, because i stops at 12.
                                            case "12":
                                                valorComparativo = Convert.ToDecimal(conta_1.ValorConta12);
                                                // Same tokenization as column 1, with operands read
                                                // from ValorConta12.
                                                formulaUnitario = dadosFormula[0].Split('|');

                                                foreach (string unitario in formulaUnitario)
                                                {
                                                    decimal valor = 0;
                                                    try
                                                    {
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                        {
                                                            valor = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        }
                                                        else
                                                        {
                                                            InfoFinaDFin conta_2 = ifEspelho.Find(item => item.PlanoConta.NumeroConta.Trim() == unitario.Trim()); if (conta_2 != null)
                                                            {
                                                                valor = Convert.ToDecimal(conta_2.ValorConta12);
                                                            }
                                                            else
                                                                valor = Convert.ToDecimal(unitario);
                                                        }
                                                        equacao += valor.ToString() + "|";
                                                    }
                                                    catch (Exception) { equacao += unitario + "|"; }

                                                }

                                                if (equacao.Length > 0 && equacao.Substring(equacao.Length - 1, 1) == "|")
                                                {
                                                    equacao = equacao.Substring(0, equacao.Length - 1); //Tira o "|" do final da equacao
                                                }

                                                resultado = CalcularEquacao(equacao, valorComparativo);
                                                if (!resultado)
                                                {
                                                    int linhaTabela = 0;
                                                    for (int l = 0; l < ifEspelho.Count; l++)
                                                    {
                                                        if (ifEspelho[l].PlanoConta.NumeroConta.Trim() == conta_1.PlanoConta.NumeroConta.Trim())
                                                        {
                                                            linhaTabela = l;
                                                            break;
                                                        }
                                                    }

                                                    dtMensagens.Rows.Add(linhaTabela, i, "Resultado incorreto para a fórmula [" + formulaItem.ItemArray[0].ToString() + "] na coluna '%1%'");
                                                }
                                                // After column 12 the for loop ends, and the outer
                                                // loop moves on to the next formula.
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                    #endregion
                }
            }
        }
    }
}
