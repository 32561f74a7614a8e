/*
 * Checks that every flagged parent account in the editable grid equals the sum of its direct
 * sub-accounts, column by column across twelve value columns, and records each mismatch as a row
 * in dtMensagens. ValidarPorNivel walks the caller's list of InfoFinaDFinEspelho items in step
 * with dgvEditavel.Rows. From the grid it reads only the row flag, the column visibility and the
 * header text; every amount comes from the list items. It writes "0" into blank child values as it
 * goes, so callers see the list changed afterwards. The two RetornarContaAtivoPassivo overloads
 * turn a numeric account code into a display label, and the string overload delegates to the int
 * one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Torvazo.Formularios.Excecoes;
using System.Data.SqlClient;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Controles
{
    public partial class GridViewEditavelNovo : UserControlBase
    {
        /// <summary>
        /// Checks, for each row flagged IndicadorValidacaoNivel, that every visible value column of
        /// that account equals the sum of its direct sub-accounts, adding one row to dtMensagens
        /// per mismatch. Rows are matched to list items by position, so ifEspelho must be in the
        /// same order as dgvEditavel.Rows and no longer than it.
        /// </summary>
        private void ValidarPorNivel(List<InfoFinaDFinEspelho> ifEspelho)
        {
            // indice starts one below zero because it is raised at the top of each pass, so inside
            // the loop it always equals the position of ifEspelhoUnit in the list.
            int indice = -1;
            // FindAll and Find each scan the whole list inside this loop, so the work grows with
            // the square of the number of accounts.
            foreach (InfoFinaDFinEspelho ifEspelhoUnit in ifEspelho)
            {
                
                // The increment comes before the flag check and its continue, so skipped rows
                // still advance the index. Moving it lower would pair every later row with the
                // wrong list item.
                indice++;

                // The cell value is cast straight to bool, so a null or DBNull cell throws here
                // instead of being treated as false.
                if (!(bool)dgvEditavel.Rows[indice].Cells["IndicadorValidacaoNivel"].Value)
                    continue;

                var lstEncontrados = ifEspelho.FindAll(i => i.CodigoConta.LastIndexOf(".") > 0
                    ? i.CodigoConta.Substring(0,
                        i.CodigoConta.LastIndexOf(".")).Equals(ifEspelhoUnit.CodigoConta)
                    : i.CodigoConta == "-1");

                // An account with no sub-accounts has nothing to compare against, so it is
                // skipped.
                if(lstEncontrados.Count <= 0)
                    continue;

                // totalizador is a decimal, so the sums are exact and free of binary
                // floating-point rounding. An empty conta means that no child code has been taken
                // yet.
                decimal totalizador = 0;
                string conta = string.Empty;

                // Each of the twelve blocks below repeats one pattern for one column: sum the
                // children, find the parent, compare. totalizador and conta are reset between
                // blocks so sums never leak from one column into the next.
                foreach (InfoFinaDFinEspelho ifetot in lstEncontrados)
                {
                    // Empty child values are written back as "0" on the shared list items, so this
                    // method changes the data it validates. That happens even when the column is
                    // hidden, because the visibility check comes only after the sum.
                    if (string.IsNullOrEmpty(ifetot.ValorColuna1))
                        ifetot.ValorColuna1 = "0";

                    // Convert.ToDecimal uses the current culture, so a value such as "1,5" parses
                    // differently under a comma-decimal locale than under a dot-decimal one.
                    // Non-numeric text throws FormatException.
                    totalizador += Convert.ToDecimal(ifetot.ValorColuna1);

                    // conta keeps the first child's code. All children share the same parent
                    // prefix, so any one of them gives the parent.
                    if (string.IsNullOrEmpty(conta))
                        conta = ifetot.CodigoConta;
                }

                // Gets the parent back from the child's prefix, for example "1.01.02" gives
                // "1.01". It is normally the current row's own item, but Find returns the first
                // match, so with duplicate codes it can be an earlier item.
                var ifSomatorio = ifEspelho.Find(i => conta.Substring(0, conta.LastIndexOf("."))
                    .Equals(i.CodigoConta));

                // Hidden columns are left unvalidated, though their child blanks were already set
                // to "0" above.
                if (ifSomatorio != null && dgvEditavel.Columns["ValorColuna1"].Visible)
                {
                    // A zero sum of children skips the check, so a parent with a nonzero value
                    // over children that are all zero or empty is never reported.
                    if (totalizador != 0)
                        if (Convert.ToDecimal(string.IsNullOrEmpty(ifSomatorio.ValorColuna1) ? "0" : ifSomatorio.ValorColuna1) != totalizador)
                            dtMensagens.Rows.Add(new object[] { indice, "ValorColuna1", 
                                "Valor da conta " + conta.Substring(0, conta.LastIndexOf(".")) + 
                                    " na coluna '" + dgvEditavel.Columns["ValorColuna1"].HeaderText.Trim().
                                    Replace("\r", " ").Replace("\n", "") + "' é diferente do somatório do seu subnível" });
                }

                // Reset before column 2; the same reset comes before every later column.
                totalizador = 0;
                // Clearing conta is what lets the next loop's IsNullOrEmpty test pick up the first
                // child again.
                conta = string.Empty;

                // FindAll keeps the list order, so the children are summed, and conta is taken, in
                // the same order in every column block.
                foreach (InfoFinaDFinEspelho ifetot in lstEncontrados)
                {
                    // The write-back is per column. A child that is blank only in ValorColuna2
                    // keeps its other columns untouched here.
                    if (string.IsNullOrEmpty(ifetot.ValorColuna2))
                        ifetot.ValorColuna2 = "0";

                    // Example: the parent "1.01" holds "15" and its children "1.01.01" and
                    // "1.01.02" hold "10" and "5". totalizador reaches 15 and nothing is reported.
                    // If the parent held "12", one row (indice, "ValorColuna2", message) would be
                    // added.
                    totalizador += Convert.ToDecimal(ifetot.ValorColuna2);

                    if (string.IsNullOrEmpty(conta))
                        conta = ifetot.CodigoConta;
                }

                // conta is again the first child, so this lookup returns the same parent item as
                // the ValorColuna1 block.
                ifSomatorio = ifEspelho.Find(i => conta.Substring(0, conta.LastIndexOf("."))
                    .Equals(i.CodigoConta));

                // The && short-circuits, so the column visibility is read only when a parent item
                // was found.
                if (ifSomatorio != null && dgvEditavel.Columns["ValorColuna2"].Visible)
                {
                    // The inner if has no braces, so the Rows.Add belongs to it alone. The object
                    // array is positional: the row index, then the column name, then the message
                    // text.
                    if (totalizador != 0)
                        if (Convert.ToDecimal(string.IsNullOrEmpty(ifSomatorio.ValorColuna2) ? "0" : ifSomatorio.ValorColuna2) != totalizador)
                            dtMensagens.Rows.Add(new object[] {indice, "ValorColuna2", 
                                "Valor da conta " + conta.Substring(0, conta.LastIndexOf(".")) + 
                                    " na coluna '" + dgvEditavel.Columns["ValorColuna2"].HeaderText.Trim().
                                    Replace("\r", " ").Replace("\n", "") + "' é diferente do somatório do seu subnível" });
                }

                // The same reset precedes every remaining column; each block is independent of the
                // columns before it.
                totalizador = 0;
                conta = string.Empty;

                // The only thing that differs between blocks is the property and column name, so a
                // change to the rule has to be made in all twelve blocks alike.
                foreach (InfoFinaDFinEspelho ifetot in lstEncontrados)
                {
                    if (string.IsNullOrEmpty(ifetot.ValorColuna3))
                        ifetot.ValorColuna3 = "0";

                    // A value of only spaces is not caught by IsNullOrEmpty and reaches
                    // Convert.ToDecimal, which throws FormatException for it.
                    totalizador += Convert.ToDecimal(ifetot.ValorColuna3);

                    if (string.IsNullOrEmpty(conta))
                        conta = ifetot.CodigoConta;
                }

                ifSomatorio = ifEspelho.Find(i => conta.Substring(0, conta.LastIndexOf("."))
                    .Equals(i.CodigoConta));

                // The column name used for the visibility check is also the name recorded in the
                // message row, which ties the message to the grid column.
                if (ifSomatorio != null && dgvEditavel.Columns["ValorColuna3"].Visible)
                {
                    // The header text is cleaned for the message. A two-line header
                    // "Saldo\r\nAnterior" becomes "Saldo Anterior", because "\r" turns into a
                    // space and "\n" is dropped.
                    if (totalizador != 0)
                        if (Convert.ToDecimal(string.IsNullOrEmpty(ifSomatorio.ValorColuna3) ? "0" : ifSomatorio.ValorColuna3) != totalizador)
                            dtMensagens.Rows.Add(new object[] {indice, "ValorColuna3", 
                                "Valor da conta " + conta.Substring(0, conta.LastIndexOf(".")) + 
                                    " na coluna '" + dgvEditavel.Columns["ValorColuna3"].HeaderText.Trim().
                                    Replace("\r", " ").Replace("\n", "") + "' é diferente do somatório do seu subnível" });
                }

                // Like the reset before column 2, this keeps column 3 sums out of column 4.
                totalizador = 0;
                conta = string.Empty;

                foreach (InfoFinaDFinEspelho ifetot in lstEncontrados)
                {
                    if (string.IsNullOrEmpty(ifetot.ValorColuna4))
                        ifetot.ValorColuna4 = "0";

                    // Values written back as "0" earlier in this method parse to zero, so a child
                    // blank in several columns adds nothing to any of them.
                    totalizador += Convert.ToDecimal(ifetot.ValorColuna4);

                    if (string.IsNullOrEmpty(conta))
                        conta = ifetot.CodigoConta;
                }

                // The parent code in the message is derived from conta and not from ifSomatorio,
                // but both name the same account when the lookup succeeds.
                ifSomatorio = ifEspelho.Find(i => conta.Substring(0, conta.LastIndexOf("."))
                    .Equals(i.CodigoConta));

                if (ifSomatorio != null && dgvEditavel.Columns["ValorColuna4"].Visible)
                {
                    // A blank parent value is compared as "0" but is not written back, unlike the
                    // children's blanks.
                    if (totalizador != 0)
                        if (Convert.ToDecimal(string.IsNullOrEmpty(ifSomatorio.ValorColuna4) ? "0" : ifSomatorio.ValorColuna4) != totalizador)
                            dtMensagens.Rows.Add(new object[] {indice, "ValorColuna4", 
                                "Valor da conta " + conta.Substring(0, conta.LastIndexOf(".")) + 
                                    " na coluna '" + dgvEditavel.Columns["ValorColuna4"].HeaderText.Trim().
                                    Replace("\r", " ").Replace("\n", "") + "' é diferente do somatório do seu subnível" });
                }

                totalizador = 0;
                conta = string.Empty;

                foreach (InfoFinaDFinEspelho ifetot in lstEncontrados)
                {
                    if (string.IsNullOrEmpty(ifetot.ValorColuna5))
                        ifetot.ValorColuna5 = "0";

                    // A sum that goes past the decimal range throws OverflowException and ends the
                    // whole validation.
                    totalizador += Convert.ToDecimal(ifetot.ValorColuna5);

                    if (string.IsNullOrEmpty(conta))
                        conta = ifetot.CodigoConta;
                }

                ifSomatorio = ifEspelho.Find(i => conta.Substring(0, conta.LastIndexOf("."))
                    .Equals(i.CodigoConta));

                if (ifSomatorio != null && dgvEditavel.Columns["ValorColuna5"].Visible)
                {
                    // The zero test is on the sum, not on each child. Children "-3" and "3" add up
                    // to 0, so a parent holding "7" passes unreported.
                    if (totalizador != 0)
                        if (Convert.ToDecimal(string.IsNullOrEmpty(ifSomatorio.ValorColuna5) ? "0" : ifSomatorio.ValorColuna5) != totalizador)
                            dtMensagens.Rows.Add(new object[] {indice, "ValorColuna5", 
                                "Valor da conta " + conta.Substring(0, conta.LastIndexOf(".")) + 
                                    " na coluna '" + dgvEditavel.Columns["ValorColuna5"].HeaderText.Trim().
                                    Replace("\r", " ").Replace("\n", "") + "' é diferente do somatório do seu subnível" });
                }

                totalizador = 0;
                conta = string.Empty;

                // Each column block ends with the parent comparison for that same column only;
                // blocks never compare one column with another.
                foreach (InfoFinaDFinEspelho ifetot in lstEncontrados)
                {
                    if (string.IsNullOrEmpty(ifetot.ValorColuna6))
                        ifetot.ValorColuna6 = "0";

                    totalizador += Convert.ToDecimal(ifetot.ValorColuna6);

                    if (string.IsNullOrEmpty(conta))
                        conta = ifetot.CodigoConta;
                }

                ifSomatorio = ifEspelho.Find(i => conta.Substring(0, conta.LastIndexOf("."))
                    .Equals(i.CodigoConta));

                // A parent whose code appears more than once resolves to the first matching item
                // in the list, whichever row is being checked.
                if (ifSomatorio != null && dgvEditavel.Columns["ValorColuna6"].Visible)
                {
                    if (totalizador != 0)
                        if (Convert.ToDecimal(string.IsNullOrEmpty(ifSomatorio.ValorColuna6) ? "0" : ifSomatorio.ValorColuna6) != totalizador)
                            dtMensagens.Rows.Add(new object[] {indice, "ValorColuna6", 
                                "Valor da conta " + conta.Substring(0, conta.LastIndexOf(".")) + 
                                    " na coluna '" + dgvEditavel.Columns["ValorColuna6"].HeaderText.Trim().
                                    Replace("\r", " ").Replace("\n", "") + "' é diferente do somatório do seu subnível" });
                }

                totalizador = 0;
                conta = string.Empty;

                foreach (InfoFinaDFinEspelho ifetot in lstEncontrados)
                {
                    if (string.IsNullOrEmpty(ifetot.ValorColuna7))
                        ifetot.ValorColuna7 = "0";

                    // The children are summed in list order, but decimal addition makes the order
                    // irrelevant to the total.
                    totalizador += Convert.ToDecimal(ifetot.ValorColuna7);

                    if (string.IsNullOrEmpty(conta))
                        conta = ifetot.CodigoConta;
                }

                ifSomatorio = ifEspelho.Find(i => conta.Substring(0, conta.LastIndexOf("."))
                    .Equals(i.CodigoConta));

                // Hidden columns still had their child blanks set to "0" in the loop above.
                if (ifSomatorio != null && dgvEditavel.Columns["ValorColuna7"].Visible)
                {
                    if (totalizador != 0)
                        if (Convert.ToDecimal(string.IsNullOrEmpty(ifSomatorio.ValorColuna7) ? "0" : ifSomatorio.ValorColuna7) != totalizador)
                            dtMensagens.Rows.Add(new object[] {indice, "ValorColuna7", 
                                "Valor da conta " + conta.Substring(0, conta.LastIndexOf(".")) + 
                                    " na coluna '" + dgvEditavel.Columns["ValorColuna7"].HeaderText.Trim().
                                    Replace("\r", " ").Replace("\n", "") + "' é diferente do somatório do seu subnível" });
                }

                totalizador = 0;
                conta = string.Empty;

                foreach (InfoFinaDFinEspelho ifetot in lstEncontrados)
                {
                    if (string.IsNullOrEmpty(ifetot.ValorColuna8))
                        ifetot.ValorColuna8 = "0";

                    totalizador += Convert.ToDecimal(ifetot.ValorColuna8);

                    if (string.IsNullOrEmpty(conta))
                        conta = ifetot.CodigoConta;
                }

                ifSomatorio = ifEspelho.Find(i => conta.Substring(0, conta.LastIndexOf("."))
                    .Equals(i.CodigoConta));

                if (ifSomatorio != null && dgvEditavel.Columns["ValorColuna8"].Visible)
                {
                    // Decimal equality ignores scale, so a parent "10.0" over children summing to
                    // 10 is not reported.
                    if (totalizador != 0)
                        if (Convert.ToDecimal(string.IsNullOrEmpty(ifSomatorio.ValorColuna8) ? "0" : ifSomatorio.ValorColuna8) != totalizador)
                            dtMensagens.Rows.Add(new object[] {indice, "ValorColuna8", 
                                "Valor da conta " + conta.Substring(0, conta.LastIndexOf(".")) + 
                                    " na coluna '" + dgvEditavel.Columns["ValorColuna8"].HeaderText.Trim().
                                    Replace("\r", " ").Replace("\n", "") + "' é diferente do somatório do seu subnível" });
                }

                totalizador = 0;
                conta = string.Empty;

                foreach (InfoFinaDFinEspelho ifetot in lstEncontrados)
                {
                    if (string.IsNullOrEmpty(ifetot.ValorColuna9))
                        ifetot.ValorColuna9 = "0";

                    // Children of children are not included here; deeper levels are checked when
                    // their own parent row comes up in the outer loop.
                    totalizador += Convert.ToDecimal(ifetot.ValorColuna9);

                    if (string.IsNullOrEmpty(conta))
                        conta = ifetot.CodigoConta;
                }

                ifSomatorio = ifEspelho.Find(i => conta.Substring(0, conta.LastIndexOf("."))
                    .Equals(i.CodigoConta));

                if (ifSomatorio != null && dgvEditavel.Columns["ValorColuna9"].Visible)
                {
                    // A message is added only when both the sum is nonzero and the parent differs
                    // from it, so a sum of zero never yields a message.
                    if (totalizador != 0)
                        if (Convert.ToDecimal(string.IsNullOrEmpty(ifSomatorio.ValorColuna9) ? "0" : ifSomatorio.ValorColuna9) != totalizador)
                            dtMensagens.Rows.Add(new object[] {indice, "ValorColuna9", 
                                "Valor da conta " + conta.Substring(0, conta.LastIndexOf(".")) + 
                                    " na coluna '" + dgvEditavel.Columns["ValorColuna9"].HeaderText.Trim().
                                    Replace("\r", " ").Replace("\n", "") + "' é diferente do somatório do seu subnível" });
                }

                totalizador = 0;
                conta = string.Empty;

                foreach (InfoFinaDFinEspelho ifetot in lstEncontrados)
                {
                    if (string.IsNullOrEmpty(ifetot.ValorColuna10))
                        ifetot.ValorColuna10 = "0";

                    // The same culture-dependent parse as the first column applies here.
                    totalizador += Convert.ToDecimal(ifetot.ValorColuna10);

                    if (string.IsNullOrEmpty(conta))
                        conta = ifetot.CodigoConta;
                }

                ifSomatorio = ifEspelho.Find(i => conta.Substring(0, conta.LastIndexOf("."))
                    .Equals(i.CodigoConta));

                if (ifSomatorio != null && dgvEditavel.Columns["ValorColuna10"].Visible)
                {
                    // One parent row can produce up to twelve messages, one per visible column
                    // that differs.
                    if (totalizador != 0)
                        if (Convert.ToDecimal(string.IsNullOrEmpty(ifSomatorio.ValorColuna10) ? "0" : ifSomatorio.ValorColuna10) != totalizador)
                            dtMensagens.Rows.Add(new object[] {indice, "ValorColuna10", 
                                "Valor da conta " + conta.Substring(0, conta.LastIndexOf(".")) + 
                                    " na coluna '" + dgvEditavel.Columns["ValorColuna10"].HeaderText.Trim().
                                    Replace("\r", " ").Replace("\n", "") + "' é diferente do somatório do seu subnível" });
                }

                totalizador = 0;
                conta = string.Empty;

                foreach (InfoFinaDFinEspelho ifetot in lstEncontrados)
                {
                    if (string.IsNullOrEmpty(ifetot.ValorColuna11))
                        ifetot.ValorColuna11 = "0";

                    // Writing back "0" here changes the item that dgvEditavel shows only if the
                    // grid is bound to these same objects.
                    totalizador += Convert.ToDecimal(ifetot.ValorColuna11);

                    if (string.IsNullOrEmpty(conta))
                        conta = ifetot.CodigoConta;
                }

                // This is the same parent lookup as the other blocks, written on one line.
                ifSomatorio = ifEspelho.Find(i => conta.Substring(0, conta.LastIndexOf(".")).Equals(i.CodigoConta));

                if (ifSomatorio != null && dgvEditavel.Columns["ValorColuna11"].Visible)
                {
                    // The message format matches the other columns, so messages differ only in
                    // column name and header.
                    if (totalizador != 0)
                        if (Convert.ToDecimal(string.IsNullOrEmpty(ifSomatorio.ValorColuna11) ? "0" : ifSomatorio.ValorColuna11) != totalizador)
                            dtMensagens.Rows.Add(new object[] {indice, "ValorColuna11", 
                                "Valor da conta " + conta.Substring(0, conta.LastIndexOf(".")) + 
                                    " na coluna '" + dgvEditavel.Columns["ValorColuna11"].HeaderText.Trim().
                                    Replace("\r", " ").Replace("\n", "") + "' é diferente do somatório do seu subnível" });
                }

                totalizador = 0;
                conta = string.Empty;

                foreach (InfoFinaDFinEspelho ifetot in lstEncontrados)
                {
                    if (string.IsNullOrEmpty(ifetot.ValorColuna12))
                        ifetot.ValorColuna12 = "0";

                    // ValorColuna12 is the last column checked; any extra value column would need
                    // its own block.
                    totalizador += Convert.ToDecimal(ifetot.ValorColuna12);

                    if (string.IsNullOrEmpty(conta))
                        conta = ifetot.CodigoConta;
                }

                // conta is never empty at this point, because lstEncontrados had at least one
                // child and the loop assigned its code.
                ifSomatorio = ifEspelho.Find(i => conta.Substring(0, conta.LastIndexOf("."))
                    .Equals(i.CodigoConta));

                // As in every block, a missing parent or a hidden column skips both the comparison
                // and the message.
                if (ifSomatorio != null && dgvEditavel.Columns["ValorColuna12"].Visible)
                {
                    // After this check the outer loop moves on to the next list item and grid row
                    // together.
                    if (totalizador != 0)
                        if (Convert.ToDecimal(string.IsNullOrEmpty(ifSomatorio.ValorColuna12) ? "0" : ifSomatorio.ValorColuna12) != totalizador)
                            dtMensagens.Rows.Add(new object[] {indice, "ValorColuna12", 
                                "Valor da conta " + conta.Substring(0, conta.LastIndexOf(".")) + 
                                    " na coluna '" + dgvEditavel.Columns["ValorColuna12"].HeaderText.Trim().
                                    Replace("\r", " ").Replace("\n", "") + "' é diferente do somatório do seu subnível" });
                }
            }
        }

        private void ExportarExcel()
        {
        }

        /// <summary>
        /// Turns codes 1 and 2 into the "Total Assets" and "Total Liabilities" labels. Any other
        /// code comes back as its plain number, for example 3 gives "3".
        /// </summary>
        private string RetornarContaAtivoPassivo(int cod)
        {
            // Only the exact values 1 and 2 have labels, so negative codes and zero go through the
            // default branch.
            switch (cod)
            {
                case 1:
                    return "1 - Ativo Total";
                case 2:
                    return "2 - Passivo Total";
                default:
                    // Example: cod 3 gives "3" and cod 0 gives "0", with no label added.
                    return cod.ToString();
            }
        }

        /// <summary>
        /// Null or empty input is returned as it came in. Anything else must parse as an Int32, so
        /// a code such as "1.01" throws FormatException.
        /// </summary>
        private string RetornarContaAtivoPassivo(string cod)
        {
            // Int32 parsing accepts surrounding spaces, so " 2 " becomes 2 and returns "2 -
            // Passivo Total", and "01" returns "1 - Ativo Total". A string of only spaces is not
            // empty and throws FormatException.
            if(!string.IsNullOrEmpty(cod))
                return RetornarContaAtivoPassivo(Convert.ToInt32(cod));
        // Only null or empty input reaches this return, so the caller gets back exactly what it
        // passed in.
        return cod;
        }
    }
}
