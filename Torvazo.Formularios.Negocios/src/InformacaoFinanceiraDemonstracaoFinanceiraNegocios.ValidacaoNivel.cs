/*
 * Checks that each flagged account in the operator-edited mirror list equals, column by column,
 * the sum of its direct sub-accounts. For each flagged entry it gathers the entries one level
 * below it by code prefix. For each of ten value columns it then sums those children and looks up
 * the parent again. Each mismatch is recorded as a row in the class-level dtMensagens table.
 * Nothing is returned. The method also writes "0" into the children's empty column values, so the
 * caller's list is changed.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using System.Linq;

namespace Torvazo.Formularios.Negocios {
    public partial class InformacaoFinanceiraDemonstracaoFinanceiraNegocios : NegociosBase {

        /// <summary>
        /// Validar as alterações que o operador fez nos valores, verificando a ligação das contas
        ///     com sua conta pai
        ///     Exemplo:
        ///         Se a conta 1.01.01.01.01.01 for alterada, deve ser somada para verificar
        ///         se é igual a conta 1.01.01.01.01
        /// </summary>
        /// <param name="ifEspelho">Informações Financeiras Espelho com as alterações feitas pelo operador nas colunas</param>
        private void ValidarPorNivel(List<InformacoesFinanceirasEspelho> ifEspelho) {
            // Counts only entries with IndicadorValidacaoNivel set, starting at -1 so the first
            // flagged entry is 0; it is not the entry's position in ifEspelho when unflagged
            // entries come before it.
            int linha = -1;
            // Holds the direct children of the current entry, rebuilt on each pass of the outer
            // loop.
            List<InformacoesFinanceirasEspelho> ifFindNivelFilho;
            foreach (var ifEspelhoUnit in ifEspelho) {
                // Unflagged entries are neither checked as parents nor counted in linha, though
                // they can still be found as children of a flagged entry.
                if (!ifEspelhoUnit.IndicadorValidacaoNivel) continue;
                // Incremented before any child lookup, so a flagged entry with no children still
                // advances the counter used in later message rows.
                linha++;
                ifFindNivelFilho = ifEspelho.FindAll(i => i.CodigoConta.LastIndexOf('.') <= 0 ?
                                                                                    i.CodigoConta == "-1" 
                                                                                        : i.CodigoConta.Substring(0, i.CodigoConta.LastIndexOf('.')) == ifEspelhoUnit.CodigoConta.Trim());
                // A leaf account has nothing to sum against, so it is skipped for all ten columns.
                if (ifFindNivelFilho.Count <= 0) continue;
                // One pass per value column, ValorColuna1 through ValorColuna10. Adding a column
                // needs both a higher bound here and a matching case below.
                for (var i = 1; i <= 10; i++) {
                    // Each case repeats the same check, differing only in which ValorColunaN
                    // property it reads and writes.
                    switch (i.ToString()) {
                        case "1": {
                            // Sum of the children's values in column 1. It is reset per column so
                            // totals never carry over between columns.
                            decimal soma = 0;
                            // Takes the code of the first child. Its prefix up to the last dot is
                            // the parent code used for the lookup and the message.
                            var contaSemPonto = string.Empty;
                            foreach (var ifF in ifFindNivelFilho) {
                                // An empty or null child value is replaced by "0" on the entry
                                // itself before summing. This avoids a parse failure on empty
                                // text, and the change stays in the list after the method returns.
                                if (string.IsNullOrEmpty(ifF.ValorColuna1))
                                    ifF.ValorColuna1 = "0";
                                // Convert.ToDecimal parses the text with the current culture's
                                // number format.
                                soma += Convert.ToDecimal(ifF.ValorColuna1);
                                // Child codes contain a dot, so they are never empty; this keeps
                                // the first child's code and ignores the rest.
                                if (string.IsNullOrEmpty(contaSemPonto))
                                    contaSemPonto = ifF.CodigoConta;
                            }
                            // Finds the first entry whose trimmed code equals the children's
                            // prefix. Because the children were selected by that same prefix, this
                            // is normally the current entry itself, or an earlier entry with the
                            // same trimmed code.
                            var ifUnitFind = ifEspelho.Find(e => contaSemPonto.Substring(0, contaSemPonto.LastIndexOf('.')) == e.CodigoConta.Trim());
                            if (ifUnitFind != null) {
                                // When the children sum to zero, for example all empty and set to
                                // "0", the parent is not checked. A parent holding 50 over
                                // zero-valued children produces no message.
                                if (soma != 0) {
                                    // Example: children "1.01.01" = "100" and "1.01.02" = "" sum
                                    // to 100. If the parent "1.01" holds "90", a row (linha, 1,
                                    // "Valor da conta 1.01 na coluna '%1%' ...") is added, where 1
                                    // is the column number i.
                                    if (Convert.ToDecimal(ifUnitFind.ValorColuna1) != soma)
                                        dtMensagens.Rows.Add(linha, i, "Valor da conta " + contaSemPonto.Substring(0, contaSemPonto.LastIndexOf('.')) + " na coluna '%1%' é diferente do somatório do seu subnível");
                                }
                            }
                            // Leaves the switch only; the for loop goes on to the next column.
                            break;
                        }
                        // Same check as column 1, applied to ValorColuna2.
                        case "2": {
                            decimal soma = 0;
                            var contaSemPonto = string.Empty;
                            foreach (var ifF in ifFindNivelFilho) {
                                if (string.IsNullOrEmpty(ifF.ValorColuna2))
                                    ifF.ValorColuna2 = "0";
                                soma += Convert.ToDecimal(ifF.ValorColuna2);
                                if (string.IsNullOrEmpty(contaSemPonto))
                                    contaSemPonto = ifF.CodigoConta;
                            }
                            // Same lookup as column 1. The parent code comes from the first child
                            // again, so it is the same for every column of this entry.
                            var ifUnitFind = ifEspelho.Find(e => contaSemPonto.Substring(0, contaSemPonto.LastIndexOf('.')) == e.CodigoConta.Trim());
                            if (ifUnitFind != null) {
                                if (soma != 0) {
                                    // The message row carries column number 2 through i.
                                    if (Convert.ToDecimal(ifUnitFind.ValorColuna2) != soma)
                                        dtMensagens.Rows.Add(linha, i, "Valor da conta " + contaSemPonto.Substring(0, contaSemPonto.LastIndexOf('.')) + " na coluna '%1%' é diferente do somatório do seu subnível");
                                }
                            }
                            break;
                        }
                        // Same check as column 1, applied to ValorColuna3.
                        case "3": {
                            decimal soma = 0;
                            var contaSemPonto = string.Empty;
                            foreach (var ifF in ifFindNivelFilho) {
                                if (string.IsNullOrEmpty(ifF.ValorColuna3))
                                    ifF.ValorColuna3 = "0";
                                soma += Convert.ToDecimal(ifF.ValorColuna3);
                                if (string.IsNullOrEmpty(contaSemPonto))
                                    contaSemPonto = ifF.CodigoConta;
                            }
                            var ifUnitFind = ifEspelho.Find(e => contaSemPonto.Substring(0, contaSemPonto.LastIndexOf('.')) == e.CodigoConta.Trim());
                            if (ifUnitFind != null) {
                                if (soma != 0) {
                                    // The parent's ValorColuna3 text is parsed only when the
                                    // children's sum is non-zero.
                                    if (Convert.ToDecimal(ifUnitFind.ValorColuna3) != soma)
                                        dtMensagens.Rows.Add(linha, i, "Valor da conta " + contaSemPonto.Substring(0, contaSemPonto.LastIndexOf('.')) + " na coluna '%1%' é diferente do somatório do seu subnível");
                                }
                            }
                            break;
                        }
                        // Same check as column 1, applied to ValorColuna4.
                        case "4": {
                            decimal soma = 0;
                            var contaSemPonto = string.Empty;
                            foreach (var ifF in ifFindNivelFilho) {
                                if (string.IsNullOrEmpty(ifF.ValorColuna4))
                                    ifF.ValorColuna4 = "0";
                                soma += Convert.ToDecimal(ifF.ValorColuna4);
                                if (string.IsNullOrEmpty(contaSemPonto))
                                    contaSemPonto = ifF.CodigoConta;
                            }
                            var ifUnitFind = ifEspelho.Find(e => contaSemPonto.Substring(0, contaSemPonto.LastIndexOf('.')) == e.CodigoConta.Trim());
                            if (ifUnitFind != null) {
                                if (soma != 0) {
                                    if (Convert.ToDecimal(ifUnitFind.ValorColuna4) != soma)
                                        dtMensagens.Rows.Add(linha, i, "Valor da conta " + contaSemPonto.Substring(0, contaSemPonto.LastIndexOf('.')) + " na coluna '%1%' é diferente do somatório do seu subnível");
                                }
                            }
                            break;
                        }
                        // Same check as column 1, applied to ValorColuna5.
                        case "5": {
                            decimal soma = 0;
                            var contaSemPonto = string.Empty;
                            foreach (var ifF in ifFindNivelFilho) {
                                if (string.IsNullOrEmpty(ifF.ValorColuna5))
                                    ifF.ValorColuna5 = "0";
                                soma += Convert.ToDecimal(ifF.ValorColuna5);
                                if (string.IsNullOrEmpty(contaSemPonto))
                                    contaSemPonto = ifF.CodigoConta;
                            }
                            var ifUnitFind = ifEspelho.Find(e => contaSemPonto.Substring(0, contaSemPonto.LastIndexOf('.')) == e.CodigoConta.Trim());
                            if (ifUnitFind != null) {
                                if (soma != 0) {
                                    if (Convert.ToDecimal(ifUnitFind.ValorColuna5) != soma)
                                        dtMensagens.Rows.Add(linha, i, "Valor da conta " + contaSemPonto.Substring(0, contaSemPonto.LastIndexOf('.')) + " na coluna '%1%' é diferente do somatório do seu subnível");
                                }
                            }
                            break;
                        }
                        // Same check as column 1, applied to ValorColuna6.
                        case "6": {
                            decimal soma = 0;
                            var contaSemPonto = string.Empty;
                            foreach (var ifF in ifFindNivelFilho) {
                                if (string.IsNullOrEmpty(ifF.ValorColuna6))
                                    ifF.ValorColuna6 = "0";
                                soma += Convert.ToDecimal(ifF.ValorColuna6);
                                if (string.IsNullOrEmpty(contaSemPonto))
                                    contaSemPonto = ifF.CodigoConta;
                            }
                            var ifUnitFind = ifEspelho.Find(e => contaSemPonto.Substring(0, contaSemPonto.LastIndexOf('.')) == e.CodigoConta.Trim());
                            if (ifUnitFind != null) {
                                if (soma != 0) {
                                    if (Convert.ToDecimal(ifUnitFind.ValorColuna6) != soma)
                                        dtMensagens.Rows.Add(linha, i, "Valor da conta " + contaSemPonto.Substring(0, contaSemPonto.LastIndexOf('.')) + " na coluna '%1%' é diferente do somatório do seu subnível");
                                }
                            }
                            break;
                        }
                        // Same check as column 1, applied to ValorColuna7.
                        case "7": {
                            decimal soma = 0;
                            var contaSemPonto = string.Empty;
                            foreach (var ifF in ifFindNivelFilho) {
                                if (string.IsNullOrEmpty(ifF.ValorColuna7))
                                    ifF.ValorColuna7 = "0";
                                soma += Convert.ToDecimal(ifF.ValorColuna7);
                                if (string.IsNullOrEmpty(contaSemPonto))
                                    contaSemPonto = ifF.CodigoConta;
                            }
                            var ifUnitFind = ifEspelho.Find(e => contaSemPonto.Substring(0, contaSemPonto.LastIndexOf('.')) == e.CodigoConta.Trim());
                            if (ifUnitFind != null) {
                                if (soma != 0) {
                                    if (Convert.ToDecimal(ifUnitFind.ValorColuna7) != soma)
                                        dtMensagens.Rows.Add(linha, i, "Valor da conta " + contaSemPonto.Substring(0, contaSemPonto.LastIndexOf('.')) + " na coluna '%1%' é diferente do somatório do seu subnível");
                                }
                            }
                            break;
                        }
                        // Same check as column 1, applied to ValorColuna8.
                        case "8": {
                            decimal soma = 0;
                            var contaSemPonto = string.Empty;
                            foreach (var ifF in ifFindNivelFilho) {
                                if (string.IsNullOrEmpty(ifF.ValorColuna8))
                                    ifF.ValorColuna8 = "0";
                                soma += Convert.ToDecimal(ifF.ValorColuna8);
                                if (string.IsNullOrEmpty(contaSemPonto))
                                    contaSemPonto = ifF.CodigoConta;
                            }
                            var ifUnitFind = ifEspelho.Find(e => contaSemPonto.Substring(0, contaSemPonto.LastIndexOf('.')) == e.CodigoConta.Trim());
                            if (ifUnitFind != null) {
                                if (soma != 0) {
                                    if (Convert.ToDecimal(ifUnitFind.ValorColuna8) != soma)
                                        dtMensagens.Rows.Add(linha, i, "Valor da conta " + contaSemPonto.Substring(0, contaSemPonto.LastIndexOf('.')) + " na coluna '%1%' é diferente do somatório do seu subnível");
                                }
                            }
                            break;
                        }
                        // Same check as column 1, applied to ValorColuna9.
                        case "9": {
                            decimal soma = 0;
                            var contaSemPonto = string.Empty;
                            foreach (var ifF in ifFindNivelFilho) {
                                if (string.IsNullOrEmpty(ifF.ValorColuna9))
                                    ifF.ValorColuna9 = "0";
                                soma += Convert.ToDecimal(ifF.ValorColuna9);
                                if (string.IsNullOrEmpty(contaSemPonto))
                                    contaSemPonto = ifF.CodigoConta;
                            }
                            var ifUnitFind = ifEspelho.Find(e => contaSemPonto.Substring(0, contaSemPonto.LastIndexOf('.')) == e.CodigoConta.Trim());
                            if (ifUnitFind != null) {
                                if (soma != 0) {
                                    if (Convert.ToDecimal(ifUnitFind.ValorColuna9) != soma)
                                        dtMensagens.Rows.Add(linha, i, "Valor da conta " + contaSemPonto.Substring(0, contaSemPonto.LastIndexOf('.')) + " na coluna '%1%' é diferente do somatório do seu subnível");
                                }
                            }
                            break;
                        }
                        // Same check as column 1, applied to ValorColuna10. This is the last
                        // column visited, because the loop bound is 10.
                        case "10": {
                            decimal soma = 0;
                            var contaSemPonto = string.Empty;
                            foreach (var ifF in ifFindNivelFilho) {
                                if (string.IsNullOrEmpty(ifF.ValorColuna10))
                                    ifF.ValorColuna10 = "0";
                                soma += Convert.ToDecimal(ifF.ValorColuna10);
                                if (string.IsNullOrEmpty(contaSemPonto))
                                    contaSemPonto = ifF.CodigoConta;
                            }
                            // The lookup is identical to the other columns, so the same parent
                            // entry is compared in all ten columns.
                            var ifUnitFind = ifEspelho.Find(e => contaSemPonto.Substring(0, contaSemPonto.LastIndexOf('.')) == e.CodigoConta.Trim());
                            if (ifUnitFind != null) {
                                if (soma != 0) {
                                    // A mismatch here adds a row with column number 10. Any
                                    // earlier columns' rows for the same linha are already in
                                    // dtMensagens, giving one row per failing column.
                                    if (Convert.ToDecimal(ifUnitFind.ValorColuna10) != soma)
                                        dtMensagens.Rows.Add(linha, i, "Valor da conta " + contaSemPonto.Substring(0, contaSemPonto.LastIndexOf('.')) + " na coluna '%1%' é diferente do somatório do seu subnível");
                                }
                            }
                            // After this case the for loop ends and the outer loop moves to the
                            // next mirror entry.
                            break;
                        }
                    }
                }
            }
        }
    }
}
