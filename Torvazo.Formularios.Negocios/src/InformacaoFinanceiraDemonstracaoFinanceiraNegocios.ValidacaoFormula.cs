/*
 * Checks the rows of a financial statement against the formulas stored on its first row, and adds
 * one row to dtMensagens for each failed check; a row holds a row index, a column index and a
 * message. The formula text is split on '|', and each piece is handled by one of three branches
 * chosen by its shape. A bracket rule is passed to CalcularSomaColunas. A brace rule compares an
 * account's columns with records fetched through
 * ColunasInformacaoFinanceiraDemonstracaoFinanceiraNegocios.Selecionar. An arithmetic rule has its
 * operands turned into column values and handed, with the target value, to CalcularEquacao. The
 * class field informacoes is loaded through ListarBasico only when it is null; it supplies the
 * periods that decide which columns are checked and the document type used by the brace rule. The
 * arithmetic branch writes "0" into blank column values of the rows it reads, which changes the
 * caller's list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Transactions;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Negocios
{
    public partial class InformacaoFinanceiraDemonstracaoFinanceiraNegocios : NegociosBase
    {
        #region CalcularFormulas
        /// <summary>
        /// Runs every formula held in ifEspelho[0].Formulas over the whole list and returns
        /// nothing; its only output is the rows appended to dtMensagens and the "0" values written
        /// into blank columns. The three codes are used only to load informacoes when that field is
        /// still null, and codigoTipoDemonstracaoFinanceira equal to 8 also fixes the periods at 1
        /// to 7. A null or empty list returns at once without touching dtMensagens.
        /// </summary>
        private void ValidarPorFormula(List<InformacoesFinanceirasEspelho> ifEspelho, int codigoTipoDemonstracaoFinanceira, int codigoTipoInformacaoFinanceira, int numeroIdentificacaoPeriodo)
        {
            // Only the first row's Formulas are read, so that row carries the rules for the entire
            // list; Formulas on any later row play no part here.
            if (ifEspelho != null && ifEspelho.Count > 0)
            {
                string formula = ifEspelho[0].Formulas;
                if (formula != string.Empty) //Verifica se o iFEspelho tem formula
                {
                    // Each '|'-separated piece of the formula text becomes one row of a one-column
                    // DataTable, which the loop below reads back through ItemArray[0]. Example:
                    // "1.01[2]|3.01+3.02=3.03" yields the two rows "1.01[2]" and "3.01+3.02=3.03",
                    // handled in that order.
                    DataTable dtFormulas = new DataTable();
                    dtFormulas.Columns.Add("Formula");
                    // '|' is reserved as the separator between formulas here, and is later
                    // inserted again around operators in the arithmetic branch, so a single
                    // formula can never contain '|' itself.
                    string[] separaFormula = formula.Split('|');
                    for (int i = 0; i < separaFormula.Length; i++)
                    {
                        dtFormulas.Rows.Add(new object[] { separaFormula[i] });
                    }
                    // find is a scratch flag for the arithmetic branch. It is set when a column
                    // number matches a period and is reset to false right after the match, so it
                    // is false at the start of every column test.
                    bool find = false;
                    // Each period's NumeroIdentificacaoPeriodo doubles as a column number in the
                    // arithmetic branch, where period 3 enables ValorColuna3. The number of
                    // periods sets how many columns the brace branch visits for each matching row.
                    List<PeriodoDemonstracaoFinanceira> periodos = new List<PeriodoDemonstracaoFinanceira>();
                    // informacoes is a field, so once filled it is reused by later calls even when
                    // they pass different codes; the three codes only take effect while it is
                    // null.
                    if (informacoes == null)
                    {
                        informacoes = ListarBasico(codigoTipoDemonstracaoFinanceira, codigoTipoInformacaoFinanceira, numeroIdentificacaoPeriodo);
                    }
                    // If nothing is loaded, periodos stays empty, so the brace and arithmetic
                    // branches check no periods.
                    if(informacoes != null && informacoes.Count > 0)
                    {
                        periodos = new List<PeriodoDemonstracaoFinanceira>();
                        // For every type other than 8 the periods come from the column list of
                        // informacoes[0], one entry per column. Only NumeroIdentificacaoPeriodo is
                        // read later in this method; the other constructor arguments are not used
                        // here.
                        if (codigoTipoDemonstracaoFinanceira != 8)
                        {
                            foreach (ColunasInformacaoFinanceiraDemonstracaoFinanceira c in informacoes[0].ColunasInformacaoFinanceiraDemonstracaoFinanceira)
                            {
                                // Example: if informacoes[0] has columns for periods 1, 2 and 4,
                                // periodos holds 1, 2 and 4. The arithmetic branch then checks
                                // only ValorColuna1, ValorColuna2 and ValorColuna4, and the brace
                                // branch makes three Selecionar calls per matching row.
                                periodos.Add(new PeriodoDemonstracaoFinanceira(null, c.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo, new DateTime(), new DateTime(), 0));
                            }
                        }
                        else
                        {
                            for (int idPeriodo = 1; idPeriodo <= 7; idPeriodo++)//Foi colocado esse laço pois a DMPL tem apenas 07 periodos.
                            {
                                // Type 8 ignores the loaded columns and gets periods 1 through 7,
                                // but only when informacoes has rows. The arithmetic branch
                                // therefore never checks columns 8 to 10 for this type.
                                periodos.Add(new PeriodoDemonstracaoFinanceira(null, idPeriodo, new DateTime(), new DateTime(), 0));
                            }
                        }
                    }
                    //for para pegar as fórmulas
                    foreach (DataRow row in dtFormulas.Rows)
                    {
                        // The branches are tried in the order bracket, brace, arithmetic. A
                        // formula holding both "[" and "]" always takes the bracket rule, even if
                        // it also has braces or "=". A formula reaches the arithmetic rule only
                        // when it lacks both the bracket pair and the brace pair. ToUpper does not
                        // change bracket characters.
                        if (row.ItemArray[0].ToString().ToUpper().Contains("[") && row.ItemArray[0].ToString().ToUpper().Contains("]"))
                        {
                            // The bracket form is "conta[colunas]". The text before the first '['
                            // is the account code, and the text after it, with every ']' removed,
                            // is passed on as the column names. Example: "1.01[2,3]" gives conta
                            // "1.01" and nomeColuna "2,3". Text after a second '[' is dropped.
                            string[] aux = row.ItemArray[0].ToString().Split('[');
                            // A break here, like each length guard in the brace branch, leaves the
                            // loop over all formulas and not only the current one, so none of the
                            // formulas after it are checked.
                            if (aux.Length < 2)
                                break;

                            string conta = aux[0];
                            // Find returns the first row whose trimmed CodigoConta equals the
                            // trimmed code, or null when none does. Spaces around either side
                            // therefore do not affect the match.
                            InformacoesFinanceirasEspelho regRegistro = ifEspelho.Find(i => i.CodigoConta.Trim() == conta.Trim());
                            string nomeColuna = aux[1].Replace("]", "");

                            // CalcularSomaColunas decides whether the column rule holds for this
                            // account. Only a false result produces a message.
                            bool retorno = CalcularSomaColunas(regRegistro, nomeColuna);

                            if (!retorno)
                            {
                                // The reported row is the position of the first row with the same
                                // trimmed code, which is the row Find returned. The index stays 0
                                // if the loop finds no such row.
                                int indiceLinha = 0;

                                for (int i = 0; i < ifEspelho.Count; i++)
                                {
                                    if (ifEspelho[i].CodigoConta.Trim() == regRegistro.CodigoConta.Trim())
                                    {
                                        indiceLinha = i;
                                        break;
                                    }
                                }

                                // The bracket rule always reports column 0 rather than a specific
                                // column. The %1% token in the text is not filled in by this
                                // method.
                                int indiceColuna = 0;
                                dtMensagens.Rows.Add(new object[] {indiceLinha, indiceColuna, "A soma das colunas (nomesCollumn) da conta " + regRegistro.CodigoConta + " é diferente do valor da coluna %1%'" });
                            }
                        }
                        else if (row.ItemArray[0].ToString().ToUpper().Contains("{") && row.ItemArray[0].ToString().ToUpper().Contains("}"))
                        {
                            // The brace form is read as "contaOrigem=…{p0,p1,p2,p3,p4}conta". The
                            // account before '=' is checked, and the five comma-separated values
                            // inside the braces and the account after '}' go to Selecionar.
                            // Example: "1.01=x{A,B,C,D,E}2.05" gives contaOrigem "1.01", aux2 = A
                            // to E and conta "2.05"; the "x" between '=' and '{' is not used.
                            string[] aux = row.ItemArray[0].ToString().Split('{');
                            if (aux.Length < 2)
                                break;

                            // Without an '=' before the '{', the split yields one part and the
                            // break ends the whole formula loop.
                            string[] aux1 = aux[0].Split('=');
                            if (aux1.Length < 2)
                                break;

                            string contaOrigem = aux1[0];
                            // regRegistro is the first row for contaOrigem. It supplies the
                            // document number and the per-period column list for every Selecionar
                            // call below, even when several rows share that code.
                            InformacoesFinanceirasEspelho regRegistro = ifEspelho.Find(i => i.CodigoConta.Trim() == contaOrigem.Trim());
                            // Splitting on '}' puts the brace content in aux1[0] and the target
                            // account in aux1[1]. Text after a second '}' is ignored.
                            aux1 = aux[1].Split('}');
                            if (aux1.Length < 2)
                                break;

                            string conta = aux1[1];
                            // Fewer than five values inside the braces stops the formula loop.
                            // More than five are accepted, and only the first five are used.
                            string[] aux2 = aux1[0].Split(',');
                            if (aux2.Length < 5)
                                break;

                            // A new business object is created for each brace formula and serves
                            // every Selecionar call made for it.
                            ColunasInformacaoFinanceiraDemonstracaoFinanceiraNegocios colunasNegocios = new ColunasInformacaoFinanceiraDemonstracaoFinanceiraNegocios();
                            ColunasInformacaoFinanceiraDemonstracaoFinanceira colunasInfo;
                            // j indexes
                            // regRegistro.ListInformacoesFinanceirasExercicioSocialEspelho. It is
                            // reset for each matching row and advanced once per period, so it
                            // always equals k. That list needs at least as many entries as
                            // periodos, or the index goes out of range.
                            int j = 0;

                            // The comparison is exact, so only the text "5" is replaced, not " 5"
                            // or "05". The replacement is the document type code of
                            // informacoes[0], as text.
                            if (aux2[1] == "5" && informacoes != null && informacoes.Count > 0)//Para as aba Correspondentes foi varíavel documento.
                                aux2[1] = informacoes[0].FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento.ToString();

                            // Visits every row whose trimmed code equals contaOrigem. Such a row
                            // exists whenever the body runs, so regRegistro is not null inside.
                            // Each matching row is compared using regRegistro's column list but
                            // with its own ValorColuna values.
                            for (int i = 0; i < ifEspelho.Count; i++)
                            {
                                if (ifEspelho[i].CodigoConta.Trim() == contaOrigem.Trim())
                                {
                                    j = 0;
                                    for (int k = 0; k < periodos.Count; k++)
                                    {
                                        // Arguments in order: document number, the j-th
                                        // CodigoColuna as text, p0, p1 and p2, then p4 before p3,
                                        // the target account, and the j-th
                                        // NumeroIdentificacaoColuna as text. A null result is
                                        // handled by the zero check below.
                                        colunasInfo = colunasNegocios.Selecionar(regRegistro.NumeroSequencialDocumento, regRegistro.ListInformacoesFinanceirasExercicioSocialEspelho[j].CodigoColuna.ToString(), aux2[0], aux2[1], aux2[2], aux2[4], aux2[3], conta, regRegistro.ListInformacoesFinanceirasExercicioSocialEspelho[j].NumeroIdentificacaoColuna.ToString());
                                        if (colunasInfo == null)//Pode ser que na aba Correspondente alguns numeroIdentificacaoPeriodo ou codigoColuna não esteja preenchido no BD, sendo assim, apenas valida se o valor da coluna na aba (E) diferente do BD seria 0.
                                        {
                                            switch (regRegistro.ListInformacoesFinanceirasExercicioSocialEspelho[j].CodigoColuna) //Pega o número da coluna.
                                            {
                                                // With no record found, the column chosen by
                                                // CodigoColuna must hold zero. Convert.ToDecimal
                                                // turns a null string into 0 but throws
                                                // FormatException on an empty one, and this branch
                                                // does not replace blanks with "0" the way the
                                                // arithmetic branch does.
                                                case 1:
                                                    if (decimal.Zero != Convert.ToDecimal(ifEspelho[i].ValorColuna1))
                                                    {
                                                        // The message uses row i and column k+1, so the
                                                        // reported column is the 1-based position of the
                                                        // period, not CodigoColuna. Example: the second
                                                        // period (k = 1) with CodigoColuna 5 reports column
                                                        // 2.
                                                        dtMensagens.Rows.Add(new object[] { i, k + 1, "O valor da coluna %1% da conta " + regRegistro.CodigoConta + " é diferente da conta " + conta });
                                                    }
                                                    break;
                                                // Same zero test for a period whose CodigoColuna is
                                                // 2, reading this row's ValorColuna2.
                                                case 2:
                                                    if (decimal.Zero != Convert.ToDecimal(ifEspelho[i].ValorColuna2))
                                                    {
                                                        dtMensagens.Rows.Add(new object[] { i, k + 1, "O valor da coluna %1% da conta " + regRegistro.CodigoConta + " é diferente da conta " + conta });
                                                    }
                                                    break;
                                                case 3:
                                                    if (decimal.Zero != Convert.ToDecimal(ifEspelho[i].ValorColuna3))
                                                    {
                                                        dtMensagens.Rows.Add(new object[] { i, k + 1, "O valor da coluna %1% da conta " + regRegistro.CodigoConta + " é diferente da conta " + conta });
                                                    }
                                                    break;
                                                case 4:
                                                    if (decimal.Zero != Convert.ToDecimal(ifEspelho[i].ValorColuna4))
                                                    {
                                                        dtMensagens.Rows.Add(new object[] { i, k + 1, "O valor da coluna %1% da conta " + regRegistro.CodigoConta + " é diferente da conta " + conta });
                                                    }
                                                    break;
                                                // CodigoColuna 5 reads ValorColuna5. The row index
                                                // stays i, the matching row, rather than the index
                                                // of regRegistro.
                                                case 5:
                                                    if (decimal.Zero != Convert.ToDecimal(ifEspelho[i].ValorColuna5))
                                                    {
                                                        dtMensagens.Rows.Add(new object[] { i, k + 1, "O valor da coluna %1% da conta " + regRegistro.CodigoConta + " é diferente da conta " + conta });
                                                    }
                                                    break;
                                                case 6:
                                                    if (decimal.Zero != Convert.ToDecimal(ifEspelho[i].ValorColuna6))
                                                    {
                                                        dtMensagens.Rows.Add(new object[] { i, k + 1, "O valor da coluna %1% da conta " + regRegistro.CodigoConta + " é diferente da conta " + conta });
                                                    }
                                                    break;
                                                case 7:
                                                    if (decimal.Zero != Convert.ToDecimal(ifEspelho[i].ValorColuna7))
                                                    {
                                                        dtMensagens.Rows.Add(new object[] { i, k + 1, "O valor da coluna %1% da conta " + regRegistro.CodigoConta + " é diferente da conta " + conta });
                                                    }
                                                    break;
                                                case 8:
                                                    if (decimal.Zero != Convert.ToDecimal(ifEspelho[i].ValorColuna8))
                                                    {
                                                        dtMensagens.Rows.Add(new object[] { i, k + 1, "O valor da coluna %1% da conta " + regRegistro.CodigoConta + " é diferente da conta " + conta });
                                                    }
                                                    break;
                                                case 9:
                                                    if (decimal.Zero != Convert.ToDecimal(ifEspelho[i].ValorColuna9))
                                                    {
                                                        dtMensagens.Rows.Add(new object[] { i, k + 1, "O valor da coluna %1% da conta " + regRegistro.CodigoConta + " é diferente da conta " + conta });
                                                    }
                                                    break;
                                                // Case 10 is the last one. A CodigoColuna below 1 or
                                                // above 10 matches no case, so that period is not
                                                // checked and adds no message, while j still
                                                // advances below.
                                                case 10:
                                                    if (decimal.Zero != Convert.ToDecimal(ifEspelho[i].ValorColuna10))
                                                    {
                                                        dtMensagens.Rows.Add(new object[] { i, k + 1, "O valor da coluna %1% da conta " + regRegistro.CodigoConta + " é diferente da conta " + conta });
                                                    }
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            // When Selecionar returns a record, the period number
                                            // of that record chooses the column, not CodigoColuna.
                                            // Its ValorConta must equal that column under decimal
                                            // equality, so 10.0 equals 10. Example: a record for
                                            // period 3 with ValorConta 250 passes only if
                                            // ValorColuna3 converts to 250.
                                            switch (colunasInfo.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo)
                                            {
                                                case 1:
                                                    if (colunasInfo.ValorConta != Convert.ToDecimal(ifEspelho[i].ValorColuna1))
                                                    {
                                                        // The reported column is again k+1, even if the
                                                        // record's period number points to a different
                                                        // column.
                                                        dtMensagens.Rows.Add(new object[] { i, k + 1, "O valor da coluna %1% da conta " + regRegistro.CodigoConta + " é diferente da conta " + conta });
                                                    }
                                                    break;
                                                case 2:
                                                    if (colunasInfo.ValorConta != Convert.ToDecimal(ifEspelho[i].ValorColuna2))
                                                    {
                                                        dtMensagens.Rows.Add(new object[] { i, k + 1, "O valor da coluna %1% da conta " + regRegistro.CodigoConta + " é diferente da conta " + conta });
                                                    }
                                                    break;
                                                case 3:
                                                    if (colunasInfo.ValorConta != Convert.ToDecimal(ifEspelho[i].ValorColuna3))
                                                    {
                                                        dtMensagens.Rows.Add(new object[] { i, k + 1, "O valor da coluna %1% da conta " + regRegistro.CodigoConta + " é diferente da conta " + conta });
                                                    }
                                                    break;
                                                case 4:
                                                    if (colunasInfo.ValorConta != Convert.ToDecimal(ifEspelho[i].ValorColuna4))
                                                    {
                                                        dtMensagens.Rows.Add(new object[] { i, k + 1, "O valor da coluna %1% da conta " + regRegistro.CodigoConta + " é diferente da conta " + conta });
                                                    }
                                                    break;
                                                // Period 5 compares ValorConta with ValorColuna5 of
                                                // row i. A mismatch of any size, even 0.01, adds a
                                                // message.
                                                case 5:
                                                    if (colunasInfo.ValorConta != Convert.ToDecimal(ifEspelho[i].ValorColuna5))
                                                    {
                                                        dtMensagens.Rows.Add(new object[] { i, k + 1, "O valor da coluna %1% da conta " + regRegistro.CodigoConta + " é diferente da conta " + conta });
                                                    }
                                                    break;
                                                case 6:
                                                    if (colunasInfo.ValorConta != Convert.ToDecimal(ifEspelho[i].ValorColuna6))
                                                    {
                                                        dtMensagens.Rows.Add(new object[] { i, k + 1, "O valor da coluna %1% da conta " + regRegistro.CodigoConta + " é diferente da conta " + conta });
                                                    }
                                                    break;
                                                case 7:
                                                    if (colunasInfo.ValorConta != Convert.ToDecimal(ifEspelho[i].ValorColuna7))
                                                    {
                                                        dtMensagens.Rows.Add(new object[] { i, k + 1, "O valor da coluna %1% da conta " + regRegistro.CodigoConta + " é diferente da conta " + conta });
                                                    }
                                                    break;
                                                case 8:
                                                    if (colunasInfo.ValorConta != Convert.ToDecimal(ifEspelho[i].ValorColuna8))
                                                    {
                                                        dtMensagens.Rows.Add(new object[] { i, k + 1, "O valor da coluna %1% da conta " + regRegistro.CodigoConta + " é diferente da conta " + conta });
                                                    }
                                                    break;
                                                case 9:
                                                    if (colunasInfo.ValorConta != Convert.ToDecimal(ifEspelho[i].ValorColuna9))
                                                    {
                                                        dtMensagens.Rows.Add(new object[] { i, k + 1, "O valor da coluna %1% da conta " + regRegistro.CodigoConta + " é diferente da conta " + conta });
                                                    }
                                                    break;
                                                // Period numbers outside 1 to 10 match no case and
                                                // pass without a message.
                                                case 10:
                                                    if (colunasInfo.ValorConta != Convert.ToDecimal(ifEspelho[i].ValorColuna10))
                                                    {
                                                        dtMensagens.Rows.Add(new object[] { i, k + 1, "O valor da coluna %1% da conta " + regRegistro.CodigoConta + " é diferente da conta " + conta });
                                                    }
                                                    break;
                                            }
                                        }   
                                        // j advances for every period whether or not a message was
                                        // added, which keeps it equal to k.
                                        j++;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The arithmetic form is "expression=conta". Each of + - / * is
                            // wrapped in '|' so that a later split on '|' separates operands from
                            // operators. Example: "3.01+3.02=3.03" becomes "3.01|+|3.02=3.03". A
                            // leading minus gives an empty first token: "-1" becomes "|-|1", split
                            // into "", "-" and "1".
                            string formulaVerificar = row.ItemArray[0].ToString().Replace("+", "|+|").Replace("-", "|-|").Replace("/", "|/|").Replace("*", "|*|");
                            // A formula is checked only when it has exactly one '='. With no '='
                            // or with more than one, it is skipped without a message.
                            string[] dadosFormula = formulaVerificar.Split('=');
                            string[] aux;
                            // numero, equacao and aux are shared by all ten cases and are reset
                            // before each column is evaluated.
                            decimal numero = 0;
                            string equacao = string.Empty;
                            if (dadosFormula.Length == 2)
                            {
                                // The trimmed right side must match an account code in the list;
                                // if none matches, the formula is skipped without a message.
                                InformacoesFinanceirasEspelho regRegistro = ifEspelho.Find(i => i.CodigoConta.Trim() == dadosFormula[dadosFormula.Length - 1].Trim());
                                if (regRegistro != null)
                                {
                                    for (int i = 1; i <= 10; i++)//Número Máximo de colunas pode ser 10
                                    {
                                        // The column number i is checked against the period
                                        // numbers, and columns with no matching period are
                                        // skipped. Example: with periods 1, 2 and 4, columns 3 and
                                        // 5 to 10 are skipped.
                                        foreach (PeriodoDemonstracaoFinanceira per in periodos)
                                        {
                                            if (per.NumeroIdentificacaoPeriodo == i)
                                            {
                                                find = true;
                                                break;
                                            }
                                        }
                                        if (!find)
                                            continue;

                                        // find is cleared before the case runs, so the next column
                                        // starts from false again.
                                        find = false;
                                        aux = null;
                                        equacao = string.Empty;
                                        // The switch uses string labels "1" to "10" from
                                        // i.ToString(). Every case repeats the same steps for its
                                        // own ValorColunaN, so any change to the token handling
                                        // has to be repeated in all ten cases.
                                        switch (i.ToString())
                                        {
                                            case "1":
                                                // A blank target value is replaced by "0" in the
                                                // record itself, so after the call the caller's row
                                                // shows "0" in this column.
                                                if (string.IsNullOrEmpty(regRegistro.ValorColuna1))
                                                {
                                                    regRegistro.ValorColuna1 = "0";
                                                }
                                                // Convert.ToDecimal parses with the current culture,
                                                // so the decimal separator expected in the
                                                // ValorColuna strings depends on it.
                                                numero = Convert.ToDecimal(regRegistro.ValorColuna1);
                                                // Each token of the left side becomes one piece of
                                                // equacao: a literal number, an account's column
                                                // value, or the raw text.
                                                aux = dadosFormula[0].Split('|');
                                                foreach (string unitario in aux)
                                                {
                                                    decimal valor = 0;
                                                    try
                                                    {
                                                        // A token containing both parentheses is a literal
                                                        // constant and is never looked up as an account.
                                                        // Example: "(100)" becomes 100. If the stripped text
                                                        // does not parse, the catch appends the token
                                                        // unchanged.
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                        {
                                                            valor = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        }
                                                        else
                                                        {
                                                            // The account lookup runs only after the token
                                                            // parses as a decimal. Example: where '.' is the
                                                            // decimal separator, "3.01" parses, account "3.01"
                                                            // is found, and its ValorColuna1 replaces 3.01. If
                                                            // no account matches, the parsed number is used. A
                                                            // token that fails to parse, such as "+" or
                                                            // "1.01.02", goes to the catch.
                                                            valor = Convert.ToDecimal(unitario);
                                                            InformacoesFinanceirasEspelho regRegistro1 = ifEspelho.Find(i1 => i1.CodigoConta.Trim() == unitario.Trim());
                                                            if (regRegistro1 != null)
                                                            {
                                                                // A blank operand value is also written back as "0"
                                                                // into that operand's record.
                                                                if (string.IsNullOrEmpty(regRegistro1.ValorColuna1))
                                                                {
                                                                    regRegistro1.ValorColuna1 = "0";
                                                                }
                                                                valor = Convert.ToDecimal(regRegistro1.ValorColuna1);
                                                            }
                                                        }

                                                        // The decimal is turned into text with the current
                                                        // culture. Example: if account 3.01 holds "40" and
                                                        // 3.02 holds "60", the token loop builds "40|+|60|".
                                                        equacao += valor + "|";
                                                    }
                                                    catch (Exception)
                                                    {
                                                        // Every exception type lands here, not only parse
                                                        // failures. Appending the raw token is how operators
                                                        // such as "+" reach CalcularEquacao.
                                                        equacao += unitario + "|";
                                                    }
                                                }

                                                // Removes the trailing separator left by the last
                                                // token. Example: "40|+|60|" becomes "40|+|60".
                                                if (equacao.Length > 0 && equacao.Substring(equacao.Length - 1, 1) == "|")
                                                    equacao = equacao.Substring(0, equacao.Length - 1);

                                                // CalcularEquacao receives the token string and the
                                                // target value, for example "40|+|60" and 100. Only
                                                // a false result adds a message.
                                                bool retorno = CalcularEquacao(equacao, numero);
                                                if (!retorno)
                                                {
                                                    // The reported row is the first row with the target
                                                    // code, the same one Find returned; it stays 0 only
                                                    // if no row matches.
                                                    int indiceLinha = 0;

                                                    for (int j = 0; j < ifEspelho.Count; j++)
                                                    {
                                                        if (ifEspelho[j].CodigoConta.Trim() == regRegistro.CodigoConta.Trim())
                                                        {
                                                            indiceLinha = j;
                                                            break;
                                                        }
                                                    }

                                                    // Unlike the bracket rule, this reports the 1-based
                                                    // column number i. The message quotes the formula as
                                                    // written, without the inserted '|'.
                                                    dtMensagens.Rows.Add(new object[] { indiceLinha, i, "Resultado incorreto para a fórmula [" + row.ItemArray[0].ToString() + "] na coluna '%1%'" });

                                                }
                                                break;
                                            // Same as case "1" but for column 2: it reads
                                            // ValorColuna2 on the target and on every operand
                                            // account, and writes "0" into any blank ValorColuna2.
                                            case "2":
                                                if (string.IsNullOrEmpty(regRegistro.ValorColuna2))
                                                {
                                                    regRegistro.ValorColuna2 = "0";
                                                }
                                                numero = Convert.ToDecimal(regRegistro.ValorColuna2);
                                                aux = dadosFormula[0].Split('|');
                                                foreach (string unitario in aux)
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
                                                            valor = Convert.ToDecimal(unitario);
                                                            InformacoesFinanceirasEspelho regRegistro1 = ifEspelho.Find(i1 => i1.CodigoConta.Trim() == unitario.Trim());
                                                            if (regRegistro1 != null)
                                                            {
                                                                if (string.IsNullOrEmpty(regRegistro1.ValorColuna2))
                                                                {
                                                                    regRegistro1.ValorColuna2 = "0";
                                                                }
                                                                valor = Convert.ToDecimal(regRegistro1.ValorColuna2);
                                                            }
                                                        }

                                                        equacao += valor + "|";
                                                    }
                                                    catch (Exception)
                                                    {
                                                        equacao += unitario + "|";
                                                    }
                                                }

                                                if (equacao.Length > 0 && equacao.Substring(equacao.Length - 1, 1) == "|")
                                                    equacao = equacao.Substring(0, equacao.Length - 1);

                                                // retorno is declared in case "1" but is in scope
                                                // for the whole switch block. Later cases assign it
                                                // before use, so its declaration must stay or move
                                                // up if case "1" changes.
                                                retorno = CalcularEquacao(equacao, numero);
                                                if (!retorno)
                                                {
                                                    int indiceLinha = 0;

                                                    for (int j = 0; j < ifEspelho.Count; j++)
                                                    {
                                                        if (ifEspelho[j].CodigoConta.Trim() == regRegistro.CodigoConta.Trim())
                                                        {
                                                            indiceLinha = j;
                                                            break;
                                                        }
                                                    }

                                                    dtMensagens.Rows.Add(new object[] { indiceLinha, i, "Resultado incorreto para a fórmula [" + row.ItemArray[0].ToString() + "] na coluna '%1%'" });
                                                }
                                                break;
                                            // Column 3. It runs only if some period has number 3;
                                            // for type 8 periods 1 to 7 are always present, so
                                            // columns 1 to 7 are checked whenever informacoes has
                                            // rows.
                                            case "3":
                                                if (string.IsNullOrEmpty(regRegistro.ValorColuna3))
                                                {
                                                    regRegistro.ValorColuna3 = "0";
                                                }
                                                numero = Convert.ToDecimal(regRegistro.ValorColuna3);
                                                aux = dadosFormula[0].Split('|');
                                                foreach (string unitario in aux)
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
                                                            valor = Convert.ToDecimal(unitario);
                                                            InformacoesFinanceirasEspelho regRegistro1 = ifEspelho.Find(i1 => i1.CodigoConta.Trim() == unitario.Trim());
                                                            if (regRegistro1 != null)
                                                            {
                                                                if (string.IsNullOrEmpty(regRegistro1.ValorColuna3))
                                                                {
                                                                    regRegistro1.ValorColuna3 = "0";
                                                                }
                                                                valor = Convert.ToDecimal(regRegistro1.ValorColuna3);
                                                            }
                                                        }

                                                        equacao += valor + "|";
                                                    }
                                                    catch (Exception)
                                                    {
                                                        equacao += unitario + "|";
                                                    }
                                                }

                                                if (equacao.Length > 0 && equacao.Substring(equacao.Length - 1, 1) == "|")
                                                    equacao = equacao.Substring(0, equacao.Length - 1);

                                                retorno = CalcularEquacao(equacao, numero);
                                                if (!retorno)
                                                {
                                                    int indiceLinha = 0;

                                                    for (int j = 0; j < ifEspelho.Count; j++)
                                                    {
                                                        if (ifEspelho[j].CodigoConta.Trim() == regRegistro.CodigoConta.Trim())
                                                        {
                                                            indiceLinha = j;
                                                            break;
                                                        }
                                                    }

                                                    dtMensagens.Rows.Add(new object[] { indiceLinha, i, "Resultado incorreto para a fórmula [" + row.ItemArray[0].ToString() + "] na coluna '%1%'" });
                                                }
                                                break;
                                            // Column 4, using ValorColuna4 on the target and on
                                            // each operand account found by code.
                                            case "4":
                                                if (string.IsNullOrEmpty(regRegistro.ValorColuna4))
                                                {
                                                    regRegistro.ValorColuna4 = "0";
                                                }
                                                numero = Convert.ToDecimal(regRegistro.ValorColuna4);
                                                aux = dadosFormula[0].Split('|');
                                                foreach (string unitario in aux)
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
                                                            valor = Convert.ToDecimal(unitario);
                                                            InformacoesFinanceirasEspelho regRegistro1 = ifEspelho.Find(i1 => i1.CodigoConta.Trim() == unitario.Trim());
                                                            if (regRegistro1 != null)
                                                            {
                                                                if (string.IsNullOrEmpty(regRegistro1.ValorColuna4))
                                                                {
                                                                    regRegistro1.ValorColuna4 = "0";
                                                                }
                                                                valor = Convert.ToDecimal(regRegistro1.ValorColuna4);
                                                            }
                                                        }

                                                        equacao += valor + "|";
                                                    }
                                                    catch (Exception)
                                                    {
                                                        equacao += unitario + "|";
                                                    }
                                                }

                                                if (equacao.Length > 0 && equacao.Substring(equacao.Length - 1, 1) == "|")
                                                    equacao = equacao.Substring(0, equacao.Length - 1);

                                                retorno = CalcularEquacao(equacao, numero);
                                                if (!retorno)
                                                {
                                                    int indiceLinha = 0;

                                                    for (int j = 0; j < ifEspelho.Count; j++)
                                                    {
                                                        if (ifEspelho[j].CodigoConta.Trim() == regRegistro.CodigoConta.Trim())
                                                        {
                                                            indiceLinha = j;
                                                            break;
                                                        }
                                                    }

                                                    dtMensagens.Rows.Add(new object[] { indiceLinha, i, "Resultado incorreto para a fórmula [" + row.ItemArray[0].ToString() + "] na coluna '%1%'" });
                                                }
                                                break;
                                            // Column 5. Parenthesised literals and raw operators
                                            // are treated exactly as in column 1.
                                            case "5":
                                                if (string.IsNullOrEmpty(regRegistro.ValorColuna5))
                                                {
                                                    regRegistro.ValorColuna5 = "0";
                                                }
                                                numero = Convert.ToDecimal(regRegistro.ValorColuna5);
                                                aux = dadosFormula[0].Split('|');
                                                foreach (string unitario in aux)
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
                                                            valor = Convert.ToDecimal(unitario);
                                                            InformacoesFinanceirasEspelho regRegistro1 = ifEspelho.Find(i1 => i1.CodigoConta.Trim() == unitario.Trim());
                                                            if (regRegistro1 != null)
                                                            {
                                                                if (string.IsNullOrEmpty(regRegistro1.ValorColuna5))
                                                                {
                                                                    regRegistro1.ValorColuna5 = "0";
                                                                }
                                                                valor = Convert.ToDecimal(regRegistro1.ValorColuna5);
                                                            }
                                                        }

                                                        equacao += valor + "|";
                                                    }
                                                    catch (Exception)
                                                    {
                                                        equacao += unitario + "|";
                                                    }
                                                }

                                                if (equacao.Length > 0 && equacao.Substring(equacao.Length - 1, 1) == "|")
                                                    equacao = equacao.Substring(0, equacao.Length - 1);

                                                retorno = CalcularEquacao(equacao, numero);
                                                if (!retorno)
                                                {
                                                    int indiceLinha = 0;

                                                    for (int j = 0; j < ifEspelho.Count; j++)
                                                    {
                                                        if (ifEspelho[j].CodigoConta.Trim() == regRegistro.CodigoConta.Trim())
                                                        {
                                                            indiceLinha = j;
                                                            break;
                                                        }
                                                    }

                                                    dtMensagens.Rows.Add(new object[] { indiceLinha, i, "Resultado incorreto para a fórmula [" + row.ItemArray[0].ToString() + "] na coluna '%1%'" });
                                                }
                                                break;
                                            // Column 6, reading and normalising ValorColuna6 on
                                            // every record it reads.
                                            case "6":
                                                if (string.IsNullOrEmpty(regRegistro.ValorColuna6))
                                                {
                                                    regRegistro.ValorColuna6 = "0";
                                                }
                                                numero = Convert.ToDecimal(regRegistro.ValorColuna6);
                                                aux = dadosFormula[0].Split('|');
                                                foreach (string unitario in aux)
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
                                                            valor = Convert.ToDecimal(unitario);
                                                            InformacoesFinanceirasEspelho regRegistro1 = ifEspelho.Find(i1 => i1.CodigoConta.Trim() == unitario.Trim());
                                                            if (regRegistro1 != null)
                                                            {
                                                                if (string.IsNullOrEmpty(regRegistro1.ValorColuna6))
                                                                {
                                                                    regRegistro1.ValorColuna6 = "0";
                                                                }
                                                                valor = Convert.ToDecimal(regRegistro1.ValorColuna6);
                                                            }
                                                        }

                                                        equacao += valor + "|";
                                                    }
                                                    catch (Exception)
                                                    {
                                                        equacao += unitario + "|";
                                                    }
                                                }

                                                if (equacao.Length > 0 && equacao.Substring(equacao.Length - 1, 1) == "|")
                                                    equacao = equacao.Substring(0, equacao.Length - 1);

                                                retorno = CalcularEquacao(equacao, numero);
                                                if (!retorno)
                                                {
                                                    int indiceLinha = 0;

                                                    for (int j = 0; j < ifEspelho.Count; j++)
                                                    {
                                                        if (ifEspelho[j].CodigoConta.Trim() == regRegistro.CodigoConta.Trim())
                                                        {
                                                            indiceLinha = j;
                                                            break;
                                                        }
                                                    }

                                                    dtMensagens.Rows.Add(new object[] { indiceLinha, i, "Resultado incorreto para a fórmula [" + row.ItemArray[0].ToString() + "] na coluna '%1%'" });
                                                }
                                                break;
                                            // Column 7, the last column available to type 8, whose
                                            // periods run from 1 to 7.
                                            case "7":
                                                if (string.IsNullOrEmpty(regRegistro.ValorColuna7))
                                                {
                                                    regRegistro.ValorColuna7 = "0";
                                                }
                                                numero = Convert.ToDecimal(regRegistro.ValorColuna7);
                                                aux = dadosFormula[0].Split('|');
                                                foreach (string unitario in aux)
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
                                                            valor = Convert.ToDecimal(unitario);
                                                            InformacoesFinanceirasEspelho regRegistro1 = ifEspelho.Find(i1 => i1.CodigoConta.Trim() == unitario.Trim());
                                                            if (regRegistro1 != null)
                                                            {
                                                                if (string.IsNullOrEmpty(regRegistro1.ValorColuna7))
                                                                {
                                                                    regRegistro1.ValorColuna7 = "0";
                                                                }
                                                                valor = Convert.ToDecimal(regRegistro1.ValorColuna7);
                                                            }
                                                        }

                                                        equacao += valor + "|";
                                                    }
                                                    catch (Exception)
                                                    {
                                                        equacao += unitario + "|";
                                                    }
                                                }

                                                if (equacao.Length > 0 && equacao.Substring(equacao.Length - 1, 1) == "|")
                                                    equacao = equacao.Substring(0, equacao.Length - 1);

                                                retorno = CalcularEquacao(equacao, numero);
                                                if (!retorno)
                                                {
                                                    int indiceLinha = 0;

                                                    for (int j = 0; j < ifEspelho.Count; j++)
                                                    {
                                                        if (ifEspelho[j].CodigoConta.Trim() == regRegistro.CodigoConta.Trim())
                                                        {
                                                            indiceLinha = j;
                                                            break;
                                                        }
                                                    }

                                                    dtMensagens.Rows.Add(new object[] { indiceLinha, i, "Resultado incorreto para a fórmula [" + row.ItemArray[0].ToString() + "] na coluna '%1%'" });
                                                }
                                                break;
                                            // Column 8. Never reached for type 8; other types
                                            // reach it only when a loaded column carries period
                                            // number 8.
                                            case "8":
                                                if (string.IsNullOrEmpty(regRegistro.ValorColuna8))
                                                {
                                                    regRegistro.ValorColuna8 = "0";
                                                }
                                                numero = Convert.ToDecimal(regRegistro.ValorColuna8);
                                                aux = dadosFormula[0].Split('|');
                                                foreach (string unitario in aux)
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
                                                            valor = Convert.ToDecimal(unitario);
                                                            InformacoesFinanceirasEspelho regRegistro1 = ifEspelho.Find(i1 => i1.CodigoConta.Trim() == unitario.Trim());
                                                            if (regRegistro1 != null)
                                                            {
                                                                if (string.IsNullOrEmpty(regRegistro1.ValorColuna8))
                                                                {
                                                                    regRegistro1.ValorColuna8 = "0";
                                                                }
                                                                valor = Convert.ToDecimal(regRegistro1.ValorColuna8);
                                                            }
                                                        }

                                                        equacao += valor + "|";
                                                    }
                                                    catch (Exception)
                                                    {
                                                        equacao += unitario + "|";
                                                    }
                                                }

                                                if (equacao.Length > 0 && equacao.Substring(equacao.Length - 1, 1) == "|")
                                                    equacao = equacao.Substring(0, equacao.Length - 1);

                                                retorno = CalcularEquacao(equacao, numero);
                                                if (!retorno)
                                                {
                                                    int indiceLinha = 0;

                                                    for (int j = 0; j < ifEspelho.Count; j++)
                                                    {
                                                        if (ifEspelho[j].CodigoConta.Trim() == regRegistro.CodigoConta.Trim())
                                                        {
                                                            indiceLinha = j;
                                                            break;
                                                        }
                                                    }

                                                    dtMensagens.Rows.Add(new object[] { indiceLinha, i, "Resultado incorreto para a fórmula [" + row.ItemArray[0].ToString() + "] na coluna '%1%'" });
                                                }
                                                break;
                                            // Column 9, reachable under the same condition as
                                            // column 8 and reading ValorColuna9.
                                            case "9":
                                                if (string.IsNullOrEmpty(regRegistro.ValorColuna9))
                                                {
                                                    regRegistro.ValorColuna9 = "0";
                                                }
                                                numero = Convert.ToDecimal(regRegistro.ValorColuna9);
                                                aux = dadosFormula[0].Split('|');
                                                foreach (string unitario in aux)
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
                                                            valor = Convert.ToDecimal(unitario);
                                                            InformacoesFinanceirasEspelho regRegistro1 = ifEspelho.Find(i1 => i1.CodigoConta.Trim() == unitario.Trim());
                                                            if (regRegistro1 != null)
                                                            {
                                                                if (string.IsNullOrEmpty(regRegistro1.ValorColuna9))
                                                                {
                                                                    regRegistro1.ValorColuna9 = "0";
                                                                }
                                                                valor = Convert.ToDecimal(regRegistro1.ValorColuna9);
                                                            }
                                                        }

                                                        equacao += valor + "|";
                                                    }
                                                    catch (Exception)
                                                    {
                                                        equacao += unitario + "|";
                                                    }
                                                }

                                                if (equacao.Length > 0 && equacao.Substring(equacao.Length - 1, 1) == "|")
                                                    equacao = equacao.Substring(0, equacao.Length - 1);

                                                retorno = CalcularEquacao(equacao, numero);
                                                if (!retorno)
                                                {
                                                    int indiceLinha = 0;

                                                    for (int j = 0; j < ifEspelho.Count; j++)
                                                    {
                                                        if (ifEspelho[j].CodigoConta.Trim() == regRegistro.CodigoConta.Trim())
                                                        {
                                                            indiceLinha = j;
                                                            break;
                                                        }
                                                    }

                                                    dtMensagens.Rows.Add(new object[] { indiceLinha, i, "Resultado incorreto para a fórmula [" + row.ItemArray[0].ToString() + "] na coluna '%1%'" });
                                                }
                                                break;
                                            // Column 10, the highest column the loop visits;
                                            // period numbers above 10 are never checked by this
                                            // branch.
                                            case "10":
                                                if (string.IsNullOrEmpty(regRegistro.ValorColuna10))
                                                {
                                                    regRegistro.ValorColuna10 = "0";
                                                }
                                                numero = Convert.ToDecimal(regRegistro.ValorColuna10);
                                                aux = dadosFormula[0].Split('|');
                                                foreach (string unitario in aux)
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
                                                            valor = Convert.ToDecimal(unitario);
                                                            InformacoesFinanceirasEspelho regRegistro1 = ifEspelho.Find(i1 => i1.CodigoConta.Trim() == unitario.Trim());
                                                            if (regRegistro1 != null)
                                                            {
                                                                if (string.IsNullOrEmpty(regRegistro1.ValorColuna10))
                                                                {
                                                                    regRegistro1.ValorColuna10 = "0";
                                                                }
                                                                valor = Convert.ToDecimal(regRegistro1.ValorColuna10);
                                                            }
                                                        }

                                                        equacao += valor + "|";
                                                    }
                                                    catch (Exception)
                                                    {
                                                        equacao += unitario + "|";
                                                    }
                                                }

                                                if (equacao.Length > 0 && equacao.Substring(equacao.Length - 1, 1) == "|")
                                                    equacao = equacao.Substring(0, equacao.Length - 1);

                                                retorno = CalcularEquacao(equacao, numero);
                                                if (!retorno)
                                                {
                                                    int indiceLinha = 0;

                                                    for (int j = 0; j < ifEspelho.Count; j++)
                                                    {
                                                        if (ifEspelho[j].CodigoConta.Trim() == regRegistro.CodigoConta.Trim())
                                                        {
                                                            indiceLinha = j;
                                                            break;
                                                        }
                                                    }

                                                    // Row and column come from the target account and i,
                                                    // as in the other cases; a failure here reports
                                                    // column 10.
                                                    dtMensagens.Rows.Add(new object[] { indiceLinha, i, "Resultado incorreto para a fórmula [" + row.ItemArray[0].ToString() + "] na coluna '%1%'" });
                                                }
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
        #endregion
    }
}
