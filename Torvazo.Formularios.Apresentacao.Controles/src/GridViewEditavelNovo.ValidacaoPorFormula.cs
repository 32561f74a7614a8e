/*
 * Validates the values in the editable grid dgvEditavel and in the ifEspelho list against formulas
 * that InfoFinaDFinGerenciador.ObterFormulas returns for the codes of the list's first entry, and
 * adds a row to dtMensagens for the checks that fail. The returned text is split on '|', and each
 * piece is handled according to its shape. Text with '[' and ']' goes to CalcularSomaColunas. Text
 * with '{' and '}' compares grid rows with a record loaded through Selecionar and
 * ConverterEntidade. Anything else is read as an arithmetic equation for each visible value column
 * and checked by CalcularEquacao. The method relies on the partial class's fields dgvEditavel,
 * dtMensagens, colResultado and nomesCollumn, only ever adds rows to dtMensagens, and writes "0"
 * into empty ValorColunaN fields of list entries that the equation branch reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using MetroFramework;

using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Gerenciador;

namespace Torvazo.Formularios.Apresentacao.Controles
{
    public partial class GridViewEditavelNovo : UserControlBase
    {
        /// <summary>
        /// Takes the mirror entries of one statement and reports each mismatch it finds as a row in
        /// dtMensagens. The row holds a grid row index, a column given by index or by name, and the
        /// message text. The list must not be null, because Count is read first. Nothing is
        /// returned. A failed check never throws, but a parse error in a grid cell or in a stored
        /// value outside the equation tokens propagates to the caller.
        /// </summary>
        private void ValidarPorFormula(List<InfoFinaDFinEspelho> ifEspelho)
        {
            // The first entry supplies every key used to fetch formulas, so an empty list leaves
            // nothing to look formulas up by and nothing is validated.
            if (ifEspelho.Count > 0)
            {
                // The same manager instance is used again further down by the brace branch, which
                // calls Selecionar on it once for each matching grid row.
                InfoFinaDFinGerenciador gerenciador = new InfoFinaDFinGerenciador();

                // All five keys come from ifEspelho[0] only, and the codes on the other entries
                // are not read. Each key goes through Convert.ToInt32, so a key that cannot be
                // converted to an integer throws before any formula is checked, and the exception
                // leaves this method.
                string formulasStr = gerenciador.ObterFormulas(Convert.ToInt32(ifEspelho[0].CodigoTipoEmpresa), Convert.ToInt32(ifEspelho[0].CodigoTipoDocumento), Convert.ToInt32(ifEspelho[0].CodigoTipoDemonstracaoFinanceira), Convert.ToInt32(ifEspelho[0].NumeroVersaoPlanoConta), Convert.ToInt32(ifEspelho[0].CodigoTipoInformacaoFinanceira));

                // When the manager returns an empty string, the method ends with dtMensagens
                // untouched.
                if (formulasStr != string.Empty)
                {
                    // A one-column table holds the formulas so the loop below can walk them as
                    // rows. Columns.Add with only a name creates a string column called Formula.
                    DataTable dtFormulas = new DataTable();
                    dtFormulas.Columns.Add("Formula");

                    // Pieces are separated by '|', so "F1|F2" yields two formulas. Two adjacent
                    // separators yield an empty piece. That piece has no brackets, becomes an
                    // empty equation, gives only one part when split on '=', and is skipped.
                    string[] registros = formulasStr.Split('|');

                    for (int i = 0; i < registros.Length; i++)
                    {
                        if (!dtFormulas.Equals(registros[i].Trim()))
                        {
                            // The untrimmed piece is stored. Spaces around it therefore reach the
                            // bracket and brace parsers, which do not trim. Only the equation
                            // branch removes spaces, and only from its working copy. A formula
                            // that appears twice in the fetched text is stored twice and checked
                            // twice.
                            dtFormulas.Rows.Add(registros[i]);
                        }
                    }

                    // Each formula goes to exactly one branch, chosen in this order: square
                    // brackets, then braces, then the plain equation. A piece holding both '[' ']'
                    // and '{' '}' is therefore treated as a column-sum formula.
                    foreach (DataRow rowFormula in dtFormulas.Rows)
                    {
                        // Both '[' and ']' must appear somewhere in the text. Their relative order
                        // is not checked here.
                        if (rowFormula.ItemArray[0].ToString().ToUpper().Contains("[") && rowFormula.ItemArray[0].ToString().ToUpper().Contains("]"))
                        {
                            // Splitting on '[' puts the account code in the first part and the
                            // column list in the second. For "A[B]" the parts are "A" and "B]".
                            string[] dadosFormula = (rowFormula.ItemArray[0].ToString().Split('['));

                            // This is break, not continue: if taken, it ends the loop over every
                            // remaining formula, not only this one.
                            if (dadosFormula.Length < 2)
                                break;

                            string conta;
                            InfoFinaDFinEspelho ifEspelhoConta;

                            // The account code is the text before the first '['. It is compared
                            // exactly and case-sensitively with CodigoConta, so "A [B]" looks up
                            // "A " with its trailing space.
                            conta = dadosFormula[0];
                            // Find returns the first entry with that code, or null when none
                            // matches. A null is passed on to CalcularSomaColunas as it is.
                            ifEspelhoConta = ifEspelho.Find(i => i.CodigoConta == conta);

                            // Every ']' is removed from the second part, and anything after a
                            // second '[' is not read. "A[B][C]" splits into "A", "B]" and "C]", so
                            // nomeColuna is "B".
                            string nomeColuna = dadosFormula[1].Replace("]", "");

                            // A false result from CalcularSomaColunas marks the sum as wrong. The
                            // message below also reads the fields colResultado and nomesCollumn,
                            // which this method reads but does not fill.
                            if (!CalcularSomaColunas(ifEspelhoConta, nomeColuna))
                            {
                                // A failed check on an account missing from the list adds no
                                // message, because there is no code with which to find a grid row
                                // or to quote.
                                if (ifEspelhoConta != null)
                                {
                                    // Both indexes default to 0. If no grid row or visible column
                                    // matches, the message points at the first row or the first
                                    // column.
                                    int linhaConta = 0;
                                    int colunaSomatoria = 0;

                                    // Finds the first grid row whose CodigoConta cell text equals
                                    // the account code. Value.ToString runs on every row visited
                                    // before the match, so a null CodigoConta value on one of
                                    // those rows throws NullReferenceException.
                                    for (int i = 0; i < dgvEditavel.Rows.Count; i++)
                                    {
                                        if (dgvEditavel.Rows[i].Cells["CodigoConta"].Value.ToString() == ifEspelhoConta.CodigoConta)
                                        {
                                            linhaConta = i;
                                            break;
                                        }
                                    }
                                    // Looks for the first visible column whose name equals the
                                    // colResultado field. A hidden column with that name is passed
                                    // over, and the index then stays 0.
                                    for (int j = 0; j < dgvEditavel.Columns.Count; j++)
                                    {
                                        if (dgvEditavel.Columns[j].Visible && dgvEditavel.Columns[j].Name == colResultado)
                                        {
                                            colunaSomatoria = j;
                                            break;
                                        }
                                    }

                                    // The second value added is a column index. The header is
                                    // trimmed, each carriage return becomes a space and each line
                                    // feed is dropped, so a header "Valor\r\nTotal" reads "Valor
                                    // Total". nomesCollumn is inserted as it stands.
                                    dtMensagens.Rows.Add(linhaConta, colunaSomatoria, "A soma das colunas (" + nomesCollumn + ") da conta " + ifEspelhoConta.CodigoConta + " é diferente do valor da coluna " + dgvEditavel.Columns[colunaSomatoria].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                }
                            }

                            // Cleared after every bracket formula, whether the check passed or
                            // failed and whether or not the account was found, so column names
                            // from this formula never appear in the next formula's message.
                            nomesCollumn = string.Empty;
                        }
                        else if (rowFormula.ItemArray[0].ToString().ToUpper().Contains("{") && rowFormula.ItemArray[0].ToString().ToUpper().Contains("}"))
                        {
                            // Only the first two parts of the split on '{' are read. The first
                            // holds the origin account, and the second holds the fields and the
                            // destination.
                            string[] dadosFormula = rowFormula.ItemArray[0].ToString().Split('{');

                            if (dadosFormula.Length < 2)
                                break;

                            // Splitting the text before '{' on '=' puts the origin account code in
                            // the first part.
                            string[] infoFormulaConsolidacao = dadosFormula[0].Split('=');

                            // If no '=' comes before the '{', this break ends the whole formula
                            // loop, and every formula after this one goes unchecked.
                            if (infoFormulaConsolidacao.Length < 2)
                                break;

                            // Taken verbatim, without trimming. It is used both to find the list
                            // entry and to match the grid's CodigoConta cells.
                            string contaOrigem = infoFormulaConsolidacao[0];
                            // Null when the list has no entry with this code. It is dereferenced
                            // below only after a grid row with the same code is found.
                            InfoFinaDFinEspelho ifEspelhoConta = ifEspelho.Find(i => i.CodigoConta == contaOrigem);

                            // The variable is reused for the text after '{', now split on '}'. For
                            // example, "d,i,t,n,v}C" gives "d,i,t,n,v" and "C".
                            infoFormulaConsolidacao = dadosFormula[1].Split('}');

                            // Fewer than two parts means no '}' follows the first '{', for example
                            // when '}' appears only before it. The break then ends the formula
                            // loop, like the ones above.
                            if (infoFormulaConsolidacao.Length < 2)
                                break;

                            // The destination code is the text after the first '}' that follows
                            // '{', up to any further brace, and it is not trimmed. For
                            // "d,i,t,n,v}C" it is "C".
                            string codigoContaDestino = infoFormulaConsolidacao[1];

                            // The brace content is split on commas without trimming, so spaces
                            // after the commas stay in the values sent to Selecionar.
                            string[] informacoesConsolidacao = infoFormulaConsolidacao[0].Split(',');

                            // At least five fields are required. A sixth or later field is
                            // ignored, and too few fields end the formula loop.
                            if (informacoesConsolidacao.Length < 5)
                                break;

                            // Fields map by position: 0 is the document type, 1 the information
                            // type and 2 the statement type. Position 3 feeds numeroControle and
                            // position 4 feeds versaoPlano, so "d,i,t,n,v" yields numeroControle
                            // "n" and versaoPlano "v".
                            string tipoDocumento = informacoesConsolidacao[0];
                            string tipoInformacao = informacoesConsolidacao[1];
                            string tipoDemonstracao = informacoesConsolidacao[2];
                            string versaoPlano = informacoesConsolidacao[4];
                            string numeroControle = informacoesConsolidacao[3];

                            // Both are reassigned for each matching grid row, so a value from one
                            // row never carries into the next.
                            InfoFinaDFinEspelho ifEspelhoDemonstrativo = null;
                            InfoFinaDFin infoConsolidacao = null;

                            // All grid rows are scanned with no break. If several rows carry the
                            // origin code, each one gets its own Selecionar call and its own set
                            // of column checks.
                            for (int i = 0; i < dgvEditavel.Rows.Count; i++)
                            {
                                // The match uses the cell's text, so the grid code must equal
                                // contaOrigem character for character.
                                if (dgvEditavel.Rows[i].Cells["CodigoConta"].Value.ToString() == contaOrigem)
                                {
                                    // The document number and period come from the list entry for
                                    // the origin account, and the other keys come from the formula
                                    // text as strings. If that entry was not found, ifEspelhoConta
                                    // is null and this line throws NullReferenceException.
                                    infoConsolidacao = gerenciador.Selecionar(ifEspelhoConta.NumeroSequencialDocumento, ifEspelhoConta.NumeroIdentificacaoPeriodo, tipoDocumento, tipoInformacao, tipoDemonstracao, versaoPlano, numeroControle, codigoContaDestino);

                                    // Each column block below treats a null result here as a
                                    // missing record whose values must all be zero.
                                    ifEspelhoDemonstrativo = ConverterEntidade(infoConsolidacao);

                                    #region Coluna01
                                    // Only visible value columns are compared, so a hidden
                                    // ValorColuna1 is skipped even when the values differ. The
                                    // grid must have columns named ValorColuna1 to ValorColuna12,
                                    // because each one is read by name.
                                    if (dgvEditavel.Columns["ValorColuna1"].Visible)
                                    {
                                        // Without a loaded record the cell is expected to be zero.
                                        // A cell "0" adds nothing, and a cell "12" adds a message.
                                        if (ifEspelhoDemonstrativo == null)
                                        {
                                            // The cell value is turned into text and parsed as a
                                            // decimal in the current culture, outside any try. A
                                            // null Value or non-numeric text throws and stops the
                                            // whole validation.
                                            if (Convert.ToDecimal(dgvEditavel.Rows[i].Cells["ValorColuna1"].Value.ToString()) != 0)
                                                dtMensagens.Rows.Add(i, "ValorColuna1", "O valor da coluna " + dgvEditavel.Columns["ValorColuna1"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(ifEspelhoConta.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(codigoContaDestino));
                                        }
                                        else if (Convert.ToDecimal(ifEspelhoDemonstrativo.ValorColuna1) != Convert.ToDecimal(dgvEditavel.Rows[i].Cells["ValorColuna1"].Value.ToString()))
                                        {
                                            // Both sides are parsed to decimal, and decimal
                                            // equality ignores scale, so 1500 and 1500.00 compare
                                            // equal. A null field on the loaded record converts to
                                            // 0.
                                            dtMensagens.Rows.Add(i, "ValorColuna1", "O valor da coluna " + dgvEditavel.Columns["ValorColuna1"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(ifEspelhoConta.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(codigoContaDestino));
                                        }
                                    }
                                    #endregion

                                    #region Coluna02
                                    // ValorColuna2 follows the same two cases as ValorColuna1 on
                                    // its own column. All twelve blocks share the record loaded
                                    // for this grid row, so Selecionar is not called again for
                                    // each column.
                                    if (dgvEditavel.Columns["ValorColuna2"].Visible)
                                    {
                                        if (ifEspelhoDemonstrativo == null)
                                        {
                                            // The second value added to dtMensagens here is the
                                            // column name, whereas the bracket and equation
                                            // branches pass a column index.
                                            if (Convert.ToDecimal(dgvEditavel.Rows[i].Cells["ValorColuna2"].Value.ToString()) != 0)
                                                dtMensagens.Rows.Add(i, "ValorColuna2", "O valor da coluna " + dgvEditavel.Columns["ValorColuna2"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(ifEspelhoConta.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(codigoContaDestino));
                                        }
                                        else if (Convert.ToDecimal(ifEspelhoDemonstrativo.ValorColuna2) != Convert.ToDecimal(dgvEditavel.Rows[i].Cells["ValorColuna2"].Value.ToString()))
                                        {
                                            // Both account codes pass through
                                            // RetornarContaAtivoPassivo before being written into
                                            // the text. The header is cleaned the same way as in
                                            // the bracket branch's message.
                                            dtMensagens.Rows.Add(i, "ValorColuna2", "O valor da coluna " + dgvEditavel.Columns["ValorColuna2"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(ifEspelhoConta.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(codigoContaDestino));
                                        }
                                    }
                                    #endregion

                                    #region Coluna03
                                    // Each visible column that differs adds its own row, so one
                                    // grid row can produce up to twelve messages for a single
                                    // brace formula.
                                    if (dgvEditavel.Columns["ValorColuna3"].Visible)
                                    {
                                        if (ifEspelhoDemonstrativo == null)
                                        {
                                            // The row index written is i, the grid row whose cells
                                            // were just read, so the message points at the row
                                            // being compared.
                                            if (Convert.ToDecimal(dgvEditavel.Rows[i].Cells["ValorColuna3"].Value.ToString()) != 0)
                                                dtMensagens.Rows.Add(i, "ValorColuna3", "O valor da coluna " + dgvEditavel.Columns["ValorColuna3"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(ifEspelhoConta.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(codigoContaDestino));
                                        }
                                        else if (Convert.ToDecimal(ifEspelhoDemonstrativo.ValorColuna3) != Convert.ToDecimal(dgvEditavel.Rows[i].Cells["ValorColuna3"].Value.ToString()))
                                        {
                                            // Example: a loaded ValorColuna3 of "300" against a
                                            // cell of "250" gives 300 != 250, so one message for
                                            // ValorColuna3 is added.
                                            dtMensagens.Rows.Add(i, "ValorColuna3", "O valor da coluna " + dgvEditavel.Columns["ValorColuna3"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(ifEspelhoConta.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(codigoContaDestino));
                                        }
                                    }
                                    #endregion

                                    #region Coluna04
                                    // For one grid row, messages are added in block order, from
                                    // ValorColuna1 up to ValorColuna12.
                                    if (dgvEditavel.Columns["ValorColuna4"].Visible)
                                    {
                                        if (ifEspelhoDemonstrativo == null)
                                        {
                                            // With no record, a negative cell also counts, because
                                            // the test is != 0: "-7" adds a message.
                                            if (Convert.ToDecimal(dgvEditavel.Rows[i].Cells["ValorColuna4"].Value.ToString()) != 0)
                                                dtMensagens.Rows.Add(i, "ValorColuna4", "O valor da coluna " + dgvEditavel.Columns["ValorColuna4"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(ifEspelhoConta.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(codigoContaDestino));
                                        }
                                        else if (Convert.ToDecimal(ifEspelhoDemonstrativo.ValorColuna4) != Convert.ToDecimal(dgvEditavel.Rows[i].Cells["ValorColuna4"].Value.ToString()))
                                        {
                                            // The loaded value is converted first. A field holding
                                            // non-numeric text throws here, just as a bad cell
                                            // does.
                                            dtMensagens.Rows.Add(i, "ValorColuna4", "O valor da coluna " + dgvEditavel.Columns["ValorColuna4"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(ifEspelhoConta.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(codigoContaDestino));
                                        }
                                    }
                                    #endregion

                                    #region Coluna05
                                    if (dgvEditavel.Columns["ValorColuna5"].Visible)
                                    {
                                        if (ifEspelhoDemonstrativo == null)
                                        {
                                            if (Convert.ToDecimal(dgvEditavel.Rows[i].Cells["ValorColuna5"].Value.ToString()) != 0)
                                                dtMensagens.Rows.Add(i, "ValorColuna5", "O valor da coluna " + dgvEditavel.Columns["ValorColuna5"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(ifEspelhoConta.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(codigoContaDestino));
                                        }
                                        else if (Convert.ToDecimal(ifEspelhoDemonstrativo.ValorColuna5) != Convert.ToDecimal(dgvEditavel.Rows[i].Cells["ValorColuna5"].Value.ToString()))
                                        {
                                            // A brace formula repeated in the fetched text runs
                                            // these checks again and adds the same messages a
                                            // second time.
                                            dtMensagens.Rows.Add(i, "ValorColuna5", "O valor da coluna " + dgvEditavel.Columns["ValorColuna5"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(ifEspelhoConta.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(codigoContaDestino));
                                        }
                                    }
                                    #endregion

                                    #region Coluna06
                                    // Example of matching values: a record value of "1000" and a
                                    // cell of "1000" parse to equal decimals, so no row is added.
                                    if (dgvEditavel.Columns["ValorColuna6"].Visible)
                                    {
                                        if (ifEspelhoDemonstrativo == null)
                                        {
                                            if (Convert.ToDecimal(dgvEditavel.Rows[i].Cells["ValorColuna6"].Value.ToString()) != 0)
                                                dtMensagens.Rows.Add(i, "ValorColuna6", "O valor da coluna " + dgvEditavel.Columns["ValorColuna6"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(ifEspelhoConta.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(codigoContaDestino));
                                        }
                                        else if (Convert.ToDecimal(ifEspelhoDemonstrativo.ValorColuna6) != Convert.ToDecimal(dgvEditavel.Rows[i].Cells["ValorColuna6"].Value.ToString()))
                                        {
                                            dtMensagens.Rows.Add(i, "ValorColuna6", "O valor da coluna " + dgvEditavel.Columns["ValorColuna6"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(ifEspelhoConta.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(codigoContaDestino));
                                        }
                                    }
                                    #endregion

                                    #region Coluna07
                                    // ifEspelhoConta is read here only for its code. It is the
                                    // same entry found before the row loop, not the loaded record.
                                    if (dgvEditavel.Columns["ValorColuna7"].Visible)
                                    {
                                        if (ifEspelhoDemonstrativo == null)
                                        {
                                            if (Convert.ToDecimal(dgvEditavel.Rows[i].Cells["ValorColuna7"].Value.ToString()) != 0)
                                                dtMensagens.Rows.Add(i, "ValorColuna7", "O valor da coluna " + dgvEditavel.Columns["ValorColuna7"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(ifEspelhoConta.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(codigoContaDestino));
                                        }
                                        else if (Convert.ToDecimal(ifEspelhoDemonstrativo.ValorColuna7) != Convert.ToDecimal(dgvEditavel.Rows[i].Cells["ValorColuna7"].Value.ToString()))
                                        {
                                            dtMensagens.Rows.Add(i, "ValorColuna7", "O valor da coluna " + dgvEditavel.Columns["ValorColuna7"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(ifEspelhoConta.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(codigoContaDestino));
                                        }
                                    }
                                    #endregion

                                    #region Coluna08
                                    // If ConverterEntidade returned null, every visible column of
                                    // this row is held to zero, so one nonzero cell in
                                    // ValorColuna8 is enough for a message.
                                    if (dgvEditavel.Columns["ValorColuna8"].Visible)
                                    {
                                        if (ifEspelhoDemonstrativo == null)
                                        {
                                            if (Convert.ToDecimal(dgvEditavel.Rows[i].Cells["ValorColuna8"].Value.ToString()) != 0)
                                                dtMensagens.Rows.Add(i, "ValorColuna8", "O valor da coluna " + dgvEditavel.Columns["ValorColuna8"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(ifEspelhoConta.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(codigoContaDestino));
                                        }
                                        else if (Convert.ToDecimal(ifEspelhoDemonstrativo.ValorColuna8) != Convert.ToDecimal(dgvEditavel.Rows[i].Cells["ValorColuna8"].Value.ToString()))
                                        {
                                            dtMensagens.Rows.Add(i, "ValorColuna8", "O valor da coluna " + dgvEditavel.Columns["ValorColuna8"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(ifEspelhoConta.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(codigoContaDestino));
                                        }
                                    }
                                    #endregion

                                    #region Coluna09
                                    if (dgvEditavel.Columns["ValorColuna9"].Visible)
                                    {
                                        if (ifEspelhoDemonstrativo == null)
                                        {
                                            if (Convert.ToDecimal(dgvEditavel.Rows[i].Cells["ValorColuna9"].Value.ToString()) != 0)
                                                dtMensagens.Rows.Add(i, "ValorColuna9", "O valor da coluna " + dgvEditavel.Columns["ValorColuna9"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(ifEspelhoConta.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(codigoContaDestino));
                                        }
                                        else if (Convert.ToDecimal(ifEspelhoDemonstrativo.ValorColuna9) != Convert.ToDecimal(dgvEditavel.Rows[i].Cells["ValorColuna9"].Value.ToString()))
                                        {
                                            dtMensagens.Rows.Add(i, "ValorColuna9", "O valor da coluna " + dgvEditavel.Columns["ValorColuna9"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(ifEspelhoConta.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(codigoContaDestino));
                                        }
                                    }
                                    #endregion

                                    #region Coluna10
                                    // Columns ten to twelve are checked only when visible, like
                                    // the others. Grids that show fewer columns skip these blocks
                                    // entirely.
                                    if (dgvEditavel.Columns["ValorColuna10"].Visible)
                                    {
                                        if (ifEspelhoDemonstrativo == null)
                                        {
                                            if (Convert.ToDecimal(dgvEditavel.Rows[i].Cells["ValorColuna10"].Value.ToString()) != 0)
                                                dtMensagens.Rows.Add(i, "ValorColuna10", "O valor da coluna " + dgvEditavel.Columns["ValorColuna10"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(ifEspelhoConta.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(codigoContaDestino));
                                        }
                                        else if (Convert.ToDecimal(ifEspelhoDemonstrativo.ValorColuna10) != Convert.ToDecimal(dgvEditavel.Rows[i].Cells["ValorColuna10"].Value.ToString()))
                                        {
                                            dtMensagens.Rows.Add(i, "ValorColuna10", "O valor da coluna " + dgvEditavel.Columns["ValorColuna10"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(ifEspelhoConta.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(codigoContaDestino));
                                        }
                                    }
                                    #endregion

                                    #region Coluna11
                                    if (dgvEditavel.Columns["ValorColuna11"].Visible)
                                    {
                                        if (ifEspelhoDemonstrativo == null)
                                        {
                                            if (Convert.ToDecimal(dgvEditavel.Rows[i].Cells["ValorColuna11"].Value.ToString()) != 0)
                                                dtMensagens.Rows.Add(i, "ValorColuna11", "O valor da coluna " + dgvEditavel.Columns["ValorColuna11"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(ifEspelhoConta.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(codigoContaDestino));
                                        }
                                        else if (Convert.ToDecimal(ifEspelhoDemonstrativo.ValorColuna11) != Convert.ToDecimal(dgvEditavel.Rows[i].Cells["ValorColuna11"].Value.ToString()))
                                        {
                                            dtMensagens.Rows.Add(i, "ValorColuna11", "O valor da coluna " + dgvEditavel.Columns["ValorColuna11"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(ifEspelhoConta.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(codigoContaDestino));
                                        }
                                    }
                                    #endregion

                                    #region Coluna12
                                    // This is the last column block. After it the row loop moves
                                    // on to the next grid row and, once all rows are scanned, to
                                    // the next formula.
                                    if (dgvEditavel.Columns["ValorColuna12"].Visible)
                                    {
                                        if (ifEspelhoDemonstrativo == null)
                                        {
                                            if (Convert.ToDecimal(dgvEditavel.Rows[i].Cells["ValorColuna12"].Value.ToString()) != 0)
                                                dtMensagens.Rows.Add(i, "ValorColuna12", "O valor da coluna " + dgvEditavel.Columns["ValorColuna12"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(ifEspelhoConta.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(codigoContaDestino));
                                        }
                                        else if (Convert.ToDecimal(ifEspelhoDemonstrativo.ValorColuna12) != Convert.ToDecimal(dgvEditavel.Rows[i].Cells["ValorColuna12"].Value.ToString()))
                                        {
                                            dtMensagens.Rows.Add(i, "ValorColuna12", "O valor da coluna " + dgvEditavel.Columns["ValorColuna12"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(ifEspelhoConta.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(codigoContaDestino));
                                        }
                                    }
                                    #endregion
                                }
                            }
                        }
                        else
                        {
                            // Each operator is wrapped in '|', and then spaces are dropped, so "10
                            // + 20 - 5 = 30" becomes "10|+|20|-|5=30". A '-' inside an account
                            // code is wrapped too, which splits that code apart.
                            string strFormula = rowFormula.ItemArray[0].ToString().Replace("+", "|+|").Replace("-", "|-|").Replace("/", "|/|").Replace("*", "|*|").Replace(" ", "");
                            // The left side of '=' is the expression, and the right side is the
                            // account whose value it must equal.
                            string[] dadosFormula = strFormula.Split('=');
                            string[] formula = null;

                            // Holds the target account's value for the column being checked. Each
                            // case overwrites it before use.
                            decimal totalize = 0;
                            // Collects the evaluated tokens joined by '|'. This is the text handed
                            // to CalcularEquacao.
                            string resultado = string.Empty;

                            // No '=' gives one part, and two or more give three or more parts. In
                            // both cases the formula is skipped silently, with no message and no
                            // break.
                            if (dadosFormula.Length == 2)
                            {
                                // The target is looked up by the right side after spaces are
                                // removed. A missing account skips the formula for every column,
                                // without a message.
                                InfoFinaDFinEspelho ifEspelhoConta = ifEspelho.Find(i => i.CodigoConta == dadosFormula[dadosFormula.Length - 1]);

                                if (ifEspelhoConta != null)
                                {
                                    // Walks the grid columns by index. i is the column index
                                    // written into any message.
                                    for (int i = 0; i < dgvEditavel.Columns.Count; i++)
                                    {
                                        // Hidden columns are not evaluated, so a formula is
                                        // checked only on the value columns the grid is showing.
                                        if (!dgvEditavel.Columns[i].Visible)
                                            continue;

                                        // Reset for each column, so tokens from one column never
                                        // reach the next.
                                        formula = null;
                                        resultado = string.Empty;


                                        // Dispatches on the column name. A visible column not
                                        // named ValorColuna1 to ValorColuna12, such as
                                        // CodigoConta, matches no case and is skipped.
                                        switch (dgvEditavel.Columns[i].Name)
                                        {
                                            case "ValorColuna1":
                                                // An empty or null target value is replaced by "0"
                                                // on the list entry itself, so the caller and later
                                                // formulas see "0" from here on.
                                                if (string.IsNullOrEmpty(ifEspelhoConta.ValorColuna1))
                                                {
                                                    ifEspelhoConta.ValorColuna1 = "0";
                                                }
                                                // Parsed outside the try, so a non-numeric stored
                                                // value throws and ends the whole validation.
                                                totalize = Convert.ToDecimal(ifEspelhoConta.ValorColuna1);
                                                // After the wrapping, tokens alternate between
                                                // operands and operators: "10|+|20" splits into
                                                // "10", "+" and "20".
                                                formula = dadosFormula[0].Split('|');
                                                foreach (string unitario in formula)
                                                {
                                                    decimal result = 0;
                                                    // Any exception while evaluating a token sends it to
                                                    // the catch, which keeps the raw token. Operators
                                                    // reach the catch this way, because "+" does not
                                                    // parse as a number.
                                                    try
                                                    {
                                                        // A token with both parentheses is a literal: "(5)"
                                                        // becomes 5 and is never looked up as an account.
                                                        // The wrapping splits "(-5)" into "(", "-" and "5)",
                                                        // none of which has both parentheses, so those
                                                        // pieces fail to parse and stay as raw text.
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                            result = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        else
                                                        {
                                                            // The parse comes before the account lookup. Only
                                                            // tokens that read as numbers in the current culture
                                                            // can be replaced by account values; a code such as
                                                            // "A" throws here and is kept as "A".
                                                            result = Convert.ToDecimal(unitario);

                                                            // Searches by the token text, and Find returns the
                                                            // first entry with that code.
                                                            InfoFinaDFinEspelho ifconta = ifEspelho.Find(item => item.CodigoConta == unitario);

                                                            // When a numeric token is also an account code, the
                                                            // account's value replaces the parsed number.
                                                            // Otherwise the number itself stays as a constant.
                                                            if (ifconta != null)
                                                            {
                                                                // The same in-place "0" substitution as for the
                                                                // target, applied to each referenced account.
                                                                if (string.IsNullOrEmpty(ifconta.ValorColuna1))
                                                                {
                                                                    ifconta.ValorColuna1 = "0";
                                                                }

                                                                result = Convert.ToDecimal(ifconta.ValorColuna1);
                                                            }
                                                        }

                                                        // The value is written back through
                                                        // decimal.ToString, which formats it for the current
                                                        // culture.
                                                        resultado += result.ToString() + "|";
                                                    }
                                                    catch (Exception)
                                                    {
                                                        // The raw token is kept unchanged, so operators and
                                                        // unparsed text reach CalcularEquacao as written.
                                                        resultado += unitario + "|";
                                                    }
                                                }

                                                // Every token added a trailing '|', so the last one
                                                // is dropped: "100|+|50|" becomes "100|+|50".
                                                if (resultado.Length > 0)
                                                    if (resultado.Substring(resultado.Length - 1, 1) == "|")
                                                        resultado = resultado.Substring(0, resultado.Length - 1);

                                                // CalcularEquacao receives the evaluated expression
                                                // text and the target value. A false return means
                                                // the equation does not hold for this column.
                                                bool r1 = CalcularEquacao(resultado, totalize);

                                                if (!r1)
                                                {
                                                    // Defaults to the first row when the target
                                                    // account's row is not in the grid.
                                                    int idlinha = 0;

                                                    // Finds the first grid row whose CodigoConta text
                                                    // equals the target code. A null CodigoConta value
                                                    // on a row visited before it throws.
                                                    for (int l = 0; l < dgvEditavel.Rows.Count; l++)
                                                    {
                                                        if (dgvEditavel.Rows[l].Cells["CodigoConta"].Value.ToString() == ifEspelhoConta.CodigoConta)
                                                        {
                                                            idlinha = l;
                                                            break;
                                                        }
                                                    }

                                                    // The message quotes the formula exactly as fetched,
                                                    // spaces included, rather than the wrapped copy, and
                                                    // names the column by its cleaned header. The second
                                                    // value is the column index i.
                                                    dtMensagens.Rows.Add(idlinha, i, "Resultado incorreto para a fórmula [" + rowFormula.ItemArray[0].ToString() + "] na coluna '" + dgvEditavel.Columns[i].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                                }
                                                // Ends only this column's case. The column loop
                                                // continues with the next visible column.
                                                break;
                                            // The same steps as ValorColuna1, with every read and
                                            // write on ValorColuna2 of the target and of each
                                            // referenced account.
                                            case "ValorColuna2":
                                                if (string.IsNullOrEmpty(ifEspelhoConta.ValorColuna2))
                                                {
                                                    ifEspelhoConta.ValorColuna2 = "0";
                                                }
                                                // Example: for "10+20=30", where account "30" has
                                                // ValorColuna2 "150", account "10" has "100" and
                                                // account "20" has "50", totalize is 150.
                                                totalize = Convert.ToDecimal(ifEspelhoConta.ValorColuna2);
                                                formula = dadosFormula[0].Split('|');
                                                // In that example the tokens "10", "+" and "20" add
                                                // "100|", "+|" and "50|", giving "100|+|50" after
                                                // trimming.
                                                foreach (string unitario in formula)
                                                {
                                                    decimal result = 0;
                                                    try
                                                    {
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                            result = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        else
                                                        {
                                                            result = Convert.ToDecimal(unitario);

                                                            InfoFinaDFinEspelho ifconta = ifEspelho.Find(item => item.CodigoConta == unitario);

                                                            if (ifconta != null)
                                                            {
                                                                if (string.IsNullOrEmpty(ifconta.ValorColuna2))
                                                                {
                                                                    ifconta.ValorColuna2 = "0";
                                                                }

                                                                result = Convert.ToDecimal(ifconta.ValorColuna2);
                                                            }
                                                        }

                                                        resultado += result.ToString() + "|";
                                                    }
                                                    catch (Exception)
                                                    {
                                                        resultado += unitario + "|";
                                                    }
                                                }

                                                if (resultado.Length > 0)
                                                    if (resultado.Substring(resultado.Length - 1, 1) == "|")
                                                        resultado = resultado.Substring(0, resultado.Length - 1);

                                                // With the example values, CalcularEquacao gets
                                                // "100|+|50" and 150.
                                                bool r2 = CalcularEquacao(resultado, totalize);

                                                if (!r2)
                                                {
                                                    int idlinha = 0;

                                                    for (int l = 0; l < dgvEditavel.Rows.Count; l++)
                                                    {
                                                        if (dgvEditavel.Rows[l].Cells["CodigoConta"].Value.ToString() == ifEspelhoConta.CodigoConta)
                                                        {
                                                            idlinha = l;
                                                            break;
                                                        }
                                                    }

                                                    // A failed check adds one row per formula and
                                                    // column, so the same account failing in two columns
                                                    // gives two rows.
                                                    dtMensagens.Rows.Add(idlinha, i, "Resultado incorreto para a fórmula [" + rowFormula.ItemArray[0].ToString() + "] na coluna '" + dgvEditavel.Columns[i].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                                }
                                                break;
                                            case "ValorColuna3":
                                                // A formula that starts with a sign, such as
                                                // "-10+20=30", has the left side "|-|10|+|20" after
                                                // wrapping.
                                                if (string.IsNullOrEmpty(ifEspelhoConta.ValorColuna3))
                                                {
                                                    ifEspelhoConta.ValorColuna3 = "0";
                                                }

                                                totalize = Convert.ToDecimal(ifEspelhoConta.ValorColuna3);
                                                // That left side splits into "", "-", "10", "+" and
                                                // "20". The leading empty token fails to parse, so
                                                // resultado starts with a bare '|'.
                                                formula = dadosFormula[0].Split('|');
                                                foreach (string unitario in formula)
                                                {
                                                    decimal result = 0;
                                                    try
                                                    {
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                            result = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        else
                                                        {
                                                            result = Convert.ToDecimal(unitario);

                                                            InfoFinaDFinEspelho ifconta = ifEspelho.Find(item => item.CodigoConta == unitario);

                                                            if (ifconta != null)
                                                            {
                                                                if (string.IsNullOrEmpty(ifconta.ValorColuna3))
                                                                {
                                                                    ifconta.ValorColuna3 = "0";
                                                                }

                                                                result = Convert.ToDecimal(ifconta.ValorColuna3);
                                                            }
                                                        }

                                                        // With account values 100 and 50, the text builds up
                                                        // as "|-|100|+|50|" and is trimmed to "|-|100|+|50".
                                                        resultado += result.ToString() + "|";
                                                    }
                                                    catch (Exception)
                                                    {
                                                        resultado += unitario + "|";
                                                    }
                                                }

                                                if (resultado.Length > 0)
                                                    if (resultado.Substring(resultado.Length - 1, 1) == "|")
                                                        resultado = resultado.Substring(0, resultado.Length - 1);

                                                bool r3 = CalcularEquacao(resultado, totalize);

                                                if (!r3)
                                                {
                                                    int idlinha = 0;

                                                    for (int l = 0; l < dgvEditavel.Rows.Count; l++)
                                                    {
                                                        if (dgvEditavel.Rows[l].Cells["CodigoConta"].Value.ToString() == ifEspelhoConta.CodigoConta)
                                                        {
                                                            idlinha = l;
                                                            break;
                                                        }
                                                    }

                                                    dtMensagens.Rows.Add(idlinha, i, "Resultado incorreto para a fórmula [" + rowFormula.ItemArray[0].ToString() + "] na coluna '" + dgvEditavel.Columns[i].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                                }
                                                break;
                                            case "ValorColuna4":
                                                if (string.IsNullOrEmpty(ifEspelhoConta.ValorColuna4))
                                                {
                                                    ifEspelhoConta.ValorColuna4 = "0";
                                                }

                                                // Example of a constant: in "10+7=30" with no
                                                // account "7", the token parses to 7, Find returns
                                                // null, and 7 stays as a number.
                                                totalize = Convert.ToDecimal(ifEspelhoConta.ValorColuna4);
                                                formula = dadosFormula[0].Split('|');
                                                foreach (string unitario in formula)
                                                {
                                                    decimal result = 0;
                                                    try
                                                    {
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                            result = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        else
                                                        {
                                                            result = Convert.ToDecimal(unitario);

                                                            // The lookup uses the raw token, so "07" and "7" are
                                                            // different codes even though both parse to 7.
                                                            InfoFinaDFinEspelho ifconta = ifEspelho.Find(item => item.CodigoConta == unitario);

                                                            if (ifconta != null)
                                                            {
                                                                if (string.IsNullOrEmpty(ifconta.ValorColuna4))
                                                                {
                                                                    ifconta.ValorColuna4 = "0";
                                                                }

                                                                result = Convert.ToDecimal(ifconta.ValorColuna4);
                                                            }
                                                        }

                                                        resultado += result.ToString() + "|";
                                                    }
                                                    catch (Exception)
                                                    {
                                                        resultado += unitario + "|";
                                                    }
                                                }

                                                // In the constant example the trimmed text is
                                                // "100|+|7", with 100 taken from account "10".
                                                if (resultado.Length > 0)
                                                    if (resultado.Substring(resultado.Length - 1, 1) == "|")
                                                        resultado = resultado.Substring(0, resultado.Length - 1);

                                                bool r4 = CalcularEquacao(resultado, totalize);

                                                if (!r4)
                                                {
                                                    int idlinha = 0;

                                                    for (int l = 0; l < dgvEditavel.Rows.Count; l++)
                                                    {
                                                        if (dgvEditavel.Rows[l].Cells["CodigoConta"].Value.ToString() == ifEspelhoConta.CodigoConta)
                                                        {
                                                            idlinha = l;
                                                            break;
                                                        }
                                                    }

                                                    dtMensagens.Rows.Add(idlinha, i, "Resultado incorreto para a fórmula [" + rowFormula.ItemArray[0].ToString() + "] na coluna '" + dgvEditavel.Columns[i].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                                }
                                                break;
                                            case "ValorColuna5":
                                                if (string.IsNullOrEmpty(ifEspelhoConta.ValorColuna5))
                                                {
                                                    ifEspelhoConta.ValorColuna5 = "0";
                                                }
                                                // Example with a non-numeric code: in "A+10=30", "A"
                                                // throws in Convert.ToDecimal and is kept raw,
                                                // giving "A|+|100". No entry with code "A" is
                                                // consulted.
                                                totalize = Convert.ToDecimal(ifEspelhoConta.ValorColuna5);
                                                formula = dadosFormula[0].Split('|');
                                                foreach (string unitario in formula)
                                                {
                                                    decimal result = 0;
                                                    try
                                                    {
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                            result = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        else
                                                        {
                                                            result = Convert.ToDecimal(unitario);

                                                            InfoFinaDFinEspelho ifconta = ifEspelho.Find(item => item.CodigoConta == unitario);

                                                            if (ifconta != null)
                                                            {
                                                                if (string.IsNullOrEmpty(ifconta.ValorColuna5))
                                                                {
                                                                    ifconta.ValorColuna5 = "0";
                                                                }

                                                                result = Convert.ToDecimal(ifconta.ValorColuna5);
                                                            }
                                                        }

                                                        resultado += result.ToString() + "|";
                                                    }
                                                    catch (Exception)
                                                    {
                                                        // Raw tokens are not checked here. Whatever
                                                        // CalcularEquacao makes of text such as "A" decides
                                                        // whether the formula fails.
                                                        resultado += unitario + "|";
                                                    }
                                                }

                                                if (resultado.Length > 0)
                                                    if (resultado.Substring(resultado.Length - 1, 1) == "|")
                                                        resultado = resultado.Substring(0, resultado.Length - 1);

                                                bool r5 = CalcularEquacao(resultado, totalize);

                                                if (!r5)
                                                {
                                                    int idlinha = 0;

                                                    for (int l = 0; l < dgvEditavel.Rows.Count; l++)
                                                    {
                                                        if (dgvEditavel.Rows[l].Cells["CodigoConta"].Value.ToString() == ifEspelhoConta.CodigoConta)
                                                        {
                                                            idlinha = l;
                                                            break;
                                                        }
                                                    }

                                                    dtMensagens.Rows.Add(idlinha, i, "Resultado incorreto para a fórmula [" + rowFormula.ItemArray[0].ToString() + "] na coluna '" + dgvEditavel.Columns[i].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                                }
                                                break;
                                            case "ValorColuna6":
                                                if (string.IsNullOrEmpty(ifEspelhoConta.ValorColuna6))
                                                {
                                                    ifEspelhoConta.ValorColuna6 = "0";
                                                }
                                                // Example with a parenthesized literal: "(5)*10=30"
                                                // becomes "(5)|*|10", and the tokens evaluate to 5,
                                                // "*" and 100, giving "5|*|100".
                                                totalize = Convert.ToDecimal(ifEspelhoConta.ValorColuna6);
                                                formula = dadosFormula[0].Split('|');
                                                foreach (string unitario in formula)
                                                {
                                                    decimal result = 0;
                                                    try
                                                    {
                                                        // A token such as "(10)" is the literal 10 even if
                                                        // an account "10" exists, because this path skips
                                                        // the lookup.
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                            result = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        else
                                                        {
                                                            result = Convert.ToDecimal(unitario);

                                                            InfoFinaDFinEspelho ifconta = ifEspelho.Find(item => item.CodigoConta == unitario);

                                                            if (ifconta != null)
                                                            {
                                                                if (string.IsNullOrEmpty(ifconta.ValorColuna6))
                                                                {
                                                                    ifconta.ValorColuna6 = "0";
                                                                }

                                                                result = Convert.ToDecimal(ifconta.ValorColuna6);
                                                            }
                                                        }

                                                        resultado += result.ToString() + "|";
                                                    }
                                                    catch (Exception)
                                                    {
                                                        resultado += unitario + "|";
                                                    }
                                                }

                                                if (resultado.Length > 0)
                                                    if (resultado.Substring(resultado.Length - 1, 1) == "|")
                                                        resultado = resultado.Substring(0, resultado.Length - 1);

                                                bool r6 = CalcularEquacao(resultado, totalize);

                                                if (!r6)
                                                {
                                                    int idlinha = 0;

                                                    for (int l = 0; l < dgvEditavel.Rows.Count; l++)
                                                    {
                                                        if (dgvEditavel.Rows[l].Cells["CodigoConta"].Value.ToString() == ifEspelhoConta.CodigoConta)
                                                        {
                                                            idlinha = l;
                                                            break;
                                                        }
                                                    }

                                                    dtMensagens.Rows.Add(idlinha, i, "Resultado incorreto para a fórmula [" + rowFormula.ItemArray[0].ToString() + "] na coluna '" + dgvEditavel.Columns[i].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                                }
                                                break;
                                            case "ValorColuna7":

                                                if (string.IsNullOrEmpty(ifEspelhoConta.ValorColuna7))
                                                {
                                                    ifEspelhoConta.ValorColuna7 = "0";
                                                }

                                                // Example: "(-5)+10=30" wraps into "(|-|5)|+|10".
                                                // "(" and "5)" each hold only one parenthesis, fail
                                                // to parse and stay raw, giving "(|-|5)|+|100".
                                                totalize = Convert.ToDecimal(ifEspelhoConta.ValorColuna7);
                                                formula = dadosFormula[0].Split('|');
                                                foreach (string unitario in formula)
                                                {
                                                    decimal result = 0;
                                                    try
                                                    {
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                            result = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        else
                                                        {
                                                            result = Convert.ToDecimal(unitario);

                                                            InfoFinaDFinEspelho ifconta = ifEspelho.Find(item => item.CodigoConta == unitario);

                                                            if (ifconta != null)
                                                            {
                                                                if (string.IsNullOrEmpty(ifconta.ValorColuna7))
                                                                {
                                                                    ifconta.ValorColuna7 = "0";
                                                                }

                                                                result = Convert.ToDecimal(ifconta.ValorColuna7);
                                                            }
                                                        }

                                                        resultado += result.ToString() + "|";
                                                    }
                                                    catch (Exception)
                                                    {
                                                        resultado += unitario + "|";
                                                    }
                                                }

                                                if (resultado.Length > 0)
                                                    if (resultado.Substring(resultado.Length - 1, 1) == "|")
                                                        resultado = resultado.Substring(0, resultado.Length - 1);

                                                bool r7 = CalcularEquacao(resultado, totalize);

                                                if (!r7)
                                                {
                                                    int idlinha = 0;

                                                    for (int l = 0; l < dgvEditavel.Rows.Count; l++)
                                                    {
                                                        if (dgvEditavel.Rows[l].Cells["CodigoConta"].Value.ToString() == ifEspelhoConta.CodigoConta)
                                                        {
                                                            idlinha = l;
                                                            break;
                                                        }
                                                    }

                                                    dtMensagens.Rows.Add(idlinha, i, "Resultado incorreto para a fórmula [" + rowFormula.ItemArray[0].ToString() + "] na coluna '" + dgvEditavel.Columns[i].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                                }
                                                break;
                                            case "ValorColuna8":
                                                if (string.IsNullOrEmpty(ifEspelhoConta.ValorColuna8))
                                                {
                                                    ifEspelhoConta.ValorColuna8 = "0";
                                                }
                                                totalize = Convert.ToDecimal(ifEspelhoConta.ValorColuna8);
                                                formula = dadosFormula[0].Split('|');
                                                foreach (string unitario in formula)
                                                {
                                                    decimal result = 0;
                                                    try
                                                    {
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                            result = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        else
                                                        {
                                                            result = Convert.ToDecimal(unitario);

                                                            InfoFinaDFinEspelho ifconta = ifEspelho.Find(item => item.CodigoConta == unitario);

                                                            if (ifconta != null)
                                                            {
                                                                if (string.IsNullOrEmpty(ifconta.ValorColuna8))
                                                                {
                                                                    // A referenced account whose ValorColuna8 is empty
                                                                    // gets "0" written into it here and counts as 0. The
                                                                    // change stays on the entry for later formulas and
                                                                    // for the caller.
                                                                    ifconta.ValorColuna8 = "0";
                                                                }

                                                                result = Convert.ToDecimal(ifconta.ValorColuna8);
                                                            }
                                                        }

                                                        resultado += result.ToString() + "|";
                                                    }
                                                    catch (Exception)
                                                    {
                                                        resultado += unitario + "|";
                                                    }
                                                }

                                                if (resultado.Length > 0)
                                                    if (resultado.Substring(resultado.Length - 1, 1) == "|")
                                                        resultado = resultado.Substring(0, resultado.Length - 1);

                                                bool r8 = CalcularEquacao(resultado, totalize);

                                                if (!r8)
                                                {
                                                    int idlinha = 0;

                                                    for (int l = 0; l < dgvEditavel.Rows.Count; l++)
                                                    {
                                                        if (dgvEditavel.Rows[l].Cells["CodigoConta"].Value.ToString() == ifEspelhoConta.CodigoConta)
                                                        {
                                                            idlinha = l;
                                                            break;
                                                        }
                                                    }

                                                    dtMensagens.Rows.Add(idlinha, i, "Resultado incorreto para a fórmula [" + rowFormula.ItemArray[0].ToString() + "] na coluna '" + dgvEditavel.Columns[i].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                                }
                                                break;
                                            case "ValorColuna9":
                                                if (string.IsNullOrEmpty(ifEspelhoConta.ValorColuna9))
                                                {
                                                    ifEspelhoConta.ValorColuna9 = "0";
                                                }
                                                totalize = Convert.ToDecimal(ifEspelhoConta.ValorColuna9);
                                                // Division and multiplication are handled like '+'
                                                // and '-': "100/4=25" with no accounts "100" or "4"
                                                // gives "100|/|4", and totalize comes from account
                                                // "25".
                                                formula = dadosFormula[0].Split('|');
                                                foreach (string unitario in formula)
                                                {
                                                    decimal result = 0;
                                                    try
                                                    {
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                            result = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        else
                                                        {
                                                            result = Convert.ToDecimal(unitario);

                                                            InfoFinaDFinEspelho ifconta = ifEspelho.Find(item => item.CodigoConta == unitario);

                                                            if (ifconta != null)
                                                            {
                                                                if (string.IsNullOrEmpty(ifconta.ValorColuna9))
                                                                {
                                                                    ifconta.ValorColuna9 = "0";
                                                                }

                                                                result = Convert.ToDecimal(ifconta.ValorColuna9);
                                                            }
                                                        }

                                                        resultado += result.ToString() + "|";
                                                    }
                                                    catch (Exception)
                                                    {
                                                        resultado += unitario + "|";
                                                    }
                                                }

                                                if (resultado.Length > 0)
                                                    if (resultado.Substring(resultado.Length - 1, 1) == "|")
                                                        resultado = resultado.Substring(0, resultado.Length - 1);

                                                bool r9 = CalcularEquacao(resultado, totalize);

                                                if (!r9)
                                                {
                                                    int idlinha = 0;

                                                    for (int l = 0; l < dgvEditavel.Rows.Count; l++)
                                                    {
                                                        if (dgvEditavel.Rows[l].Cells["CodigoConta"].Value.ToString() == ifEspelhoConta.CodigoConta)
                                                        {
                                                            idlinha = l;
                                                            break;
                                                        }
                                                    }

                                                    dtMensagens.Rows.Add(idlinha, i, "Resultado incorreto para a fórmula [" + rowFormula.ItemArray[0].ToString() + "] na coluna '" + dgvEditavel.Columns[i].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                                }
                                                break;
                                            case "ValorColuna10":
                                                if (string.IsNullOrEmpty(ifEspelhoConta.ValorColuna10))
                                                {
                                                    ifEspelhoConta.ValorColuna10 = "0";
                                                }
                                                totalize = Convert.ToDecimal(ifEspelhoConta.ValorColuna10);
                                                // An account code containing '-', such as "1-2", is
                                                // split into "1", "-" and "2" by the wrapping. That
                                                // account is never looked up, and "1" and "2" may
                                                // match other accounts instead.
                                                formula = dadosFormula[0].Split('|');
                                                foreach (string unitario in formula)
                                                {
                                                    decimal result = 0;
                                                    try
                                                    {
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                            result = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        else
                                                        {
                                                            // Parsing follows the current culture's decimal and
                                                            // group separators, so whether a token with '.' or
                                                            // ',' counts as a number, and which value it gets,
                                                            // depends on that culture.
                                                            result = Convert.ToDecimal(unitario);

                                                            InfoFinaDFinEspelho ifconta = ifEspelho.Find(item => item.CodigoConta == unitario);

                                                            if (ifconta != null)
                                                            {
                                                                if (string.IsNullOrEmpty(ifconta.ValorColuna10))
                                                                {
                                                                    ifconta.ValorColuna10 = "0";
                                                                }

                                                                result = Convert.ToDecimal(ifconta.ValorColuna10);
                                                            }
                                                        }

                                                        resultado += result.ToString() + "|";
                                                    }
                                                    catch (Exception)
                                                    {
                                                        resultado += unitario + "|";
                                                    }
                                                }

                                                if (resultado.Length > 0)
                                                    if (resultado.Substring(resultado.Length - 1, 1) == "|")
                                                        resultado = resultado.Substring(0, resultado.Length - 1);

                                                bool r10 = CalcularEquacao(resultado, totalize);

                                                if (!r10)
                                                {
                                                    int idlinha = 0;

                                                    for (int l = 0; l < dgvEditavel.Rows.Count; l++)
                                                    {
                                                        if (dgvEditavel.Rows[l].Cells["CodigoConta"].Value.ToString() == ifEspelhoConta.CodigoConta)
                                                        {
                                                            idlinha = l;
                                                            break;
                                                        }
                                                    }

                                                    dtMensagens.Rows.Add(idlinha, i, "Resultado incorreto para a fórmula [" + rowFormula.ItemArray[0].ToString() + "] na coluna '" + dgvEditavel.Columns[i].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                                }
                                                break;
                                            case "ValorColuna11":
                                                if (string.IsNullOrEmpty(ifEspelhoConta.ValorColuna11))
                                                {
                                                    ifEspelhoConta.ValorColuna11 = "0";
                                                }
                                                totalize = Convert.ToDecimal(ifEspelhoConta.ValorColuna11);
                                                formula = dadosFormula[0].Split('|');
                                                foreach (string unitario in formula)
                                                {
                                                    decimal result = 0;
                                                    try
                                                    {
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                            result = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        else
                                                        {
                                                            result = Convert.ToDecimal(unitario);

                                                            InfoFinaDFinEspelho ifconta = ifEspelho.Find(item => item.CodigoConta == unitario);

                                                            if (ifconta != null)
                                                            {
                                                                if (string.IsNullOrEmpty(ifconta.ValorColuna11))
                                                                {
                                                                    ifconta.ValorColuna11 = "0";
                                                                }

                                                                result = Convert.ToDecimal(ifconta.ValorColuna11);
                                                            }
                                                        }

                                                        resultado += result.ToString() + "|";
                                                    }
                                                    catch (Exception)
                                                    {
                                                        resultado += unitario + "|";
                                                    }
                                                }

                                                if (resultado.Length > 0)
                                                    if (resultado.Substring(resultado.Length - 1, 1) == "|")
                                                        resultado = resultado.Substring(0, resultado.Length - 1);

                                                bool r11 = CalcularEquacao(resultado, totalize);

                                                if (!r11)
                                                {
                                                    // Example: if the target "30" is in the list but has
                                                    // no grid row, the message is placed on row 0.
                                                    int idlinha = 0;

                                                    for (int l = 0; l < dgvEditavel.Rows.Count; l++)
                                                    {
                                                        if (dgvEditavel.Rows[l].Cells["CodigoConta"].Value.ToString() == ifEspelhoConta.CodigoConta)
                                                        {
                                                            idlinha = l;
                                                            break;
                                                        }
                                                    }

                                                    dtMensagens.Rows.Add(idlinha, i, "Resultado incorreto para a fórmula [" + rowFormula.ItemArray[0].ToString() + "] na coluna '" + dgvEditavel.Columns[i].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                                }
                                                break;
                                            // The last named case. Grid columns with other names,
                                            // visible or not, produce nothing here.
                                            case "ValorColuna12":
                                                if (string.IsNullOrEmpty(ifEspelhoConta.ValorColuna12))
                                                {
                                                    ifEspelhoConta.ValorColuna12 = "0";
                                                }
                                                totalize = Convert.ToDecimal(ifEspelhoConta.ValorColuna12);
                                                formula = dadosFormula[0].Split('|');
                                                foreach (string unitario in formula)
                                                {
                                                    decimal result = 0;
                                                    try
                                                    {
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                            result = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        else
                                                        {
                                                            result = Convert.ToDecimal(unitario);

                                                            InfoFinaDFinEspelho ifconta = ifEspelho.Find(item => item.CodigoConta == unitario);

                                                            if (ifconta != null)
                                                            {
                                                                if (string.IsNullOrEmpty(ifconta.ValorColuna12))
                                                                {
                                                                    ifconta.ValorColuna12 = "0";
                                                                }

                                                                result = Convert.ToDecimal(ifconta.ValorColuna12);
                                                            }
                                                        }

                                                        resultado += result.ToString() + "|";
                                                    }
                                                    catch (Exception)
                                                    {
                                                        resultado += unitario + "|";
                                                    }
                                                }

                                                if (resultado.Length > 0)
                                                    if (resultado.Substring(resultado.Length - 1, 1) == "|")
                                                        resultado = resultado.Substring(0, resultado.Length - 1);

                                                bool r12 = CalcularEquacao(resultado, totalize);

                                                if (!r12)
                                                {
                                                    int idlinha = 0;

                                                    for (int l = 0; l < dgvEditavel.Rows.Count; l++)
                                                    {
                                                        if (dgvEditavel.Rows[l].Cells["CodigoConta"].Value.ToString() == ifEspelhoConta.CodigoConta)
                                                        {
                                                            idlinha = l;
                                                            break;
                                                        }
                                                    }

                                                    dtMensagens.Rows.Add(idlinha, i, "Resultado incorreto para a fórmula [" + rowFormula.ItemArray[0].ToString() + "] na coluna '" + dgvEditavel.Columns[i].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                                }
                                                // After the last column the loop over formulas
                                                // continues. The method returns once every formula
                                                // row has been handled, or earlier when a break in
                                                // the bracket or brace branch ends the loop.
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
