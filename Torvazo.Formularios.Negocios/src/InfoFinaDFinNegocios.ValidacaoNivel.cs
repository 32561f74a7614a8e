/*
 * Checks that each of twelve value columns in an account equals the sum of the same column across
 * its direct sub-accounts, for every account in a list whose level-validation flag is on. Each
 * column that does not match adds a message row to the shared dtMensagens table. Sub-accounts are
 * found only by account number: a child's number, with its last dot-separated segment removed,
 * must equal the parent's number. The list itself is only read, never changed. The twelve column
 * checks run in order from ValorConta1 to ValorConta12, and each resets and reuses the same two
 * locals.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.FerramentasSQL;


namespace Torvazo.Formularios.Negocios
{
    public partial class InfoFinaDFinNegocios : NegociosBase
    {
        private void ValidarPorNivel(List<InfoFinaDFin> ifEspelho)
        {
            // Starts at -1 so that the first flagged record gets 0. The number written with each
            // message is the record's zero-based position among flagged records only, not its
            // position in ifEspelho.
            int i = -1;

            //verifica as contas nivel Analitico ou Geral.
            foreach (InfoFinaDFin ifEspelhoUnit in ifEspelho)
            {
                // Quando o indicador de validacao de nivel da conta nao estiver ligado, pula registro 
                // referente nao tem validacoes de subnivel.
                if (!ifEspelhoUnit.PlanoConta.IndicadorValidacaoNivel)
                    continue;

                // Advanced only after the flag check, so records skipped by the continue never
                // move the counter. For flags off, on, off, on, the two flagged records are
                // reported as 0 and 1.
                i++;

                // Collects the current record's direct children by scanning the whole list. Each
                // candidate's number, cut at its last dot, is compared with the current record's
                // number after Trim.
                List<InfoFinaDFin> lConta = ifEspelho.FindAll(delegate(InfoFinaDFin i2) 
                { 
                    // Cuts the number at its last dot, so "2.03.07" gives "2.03". A number with no
                    // dot, or with its only dot at position 0, matches only when the whole number
                    // is "-1".
                    if (i2.PlanoConta.NumeroConta.LastIndexOf('.') > 0)
                        return i2.PlanoConta.NumeroConta.Substring(0, i2.PlanoConta.NumeroConta.LastIndexOf('.')) == ifEspelhoUnit.PlanoConta.NumeroConta.Trim();                        
                    else
                        return i2.PlanoConta.NumeroConta == "-1";
                });

                // A record with no children has nothing to sum, so it is never checked against
                // anything.
                if (lConta.Count > 0)
                {
                    // Holds the running sum for one column. It is reset before each later column
                    // so that totals never carry over from one column to the next.
                    decimal dTotal = 0;
                    // Keeps the first child number seen. Its prefix before the last dot names the
                    // parent used both for the lookup and for the message text.
                    string sConta = string.Empty;

                    foreach (InfoFinaDFin ifEspelhoAux in lConta)
                    {
                        // For example, children with ValorConta1 of 100 and 50 give a dTotal of
                        // 150.
                        dTotal += Convert.ToDecimal(ifEspelhoAux.ValorConta1);

                        // Only the first child with a non-empty number is kept, so the order of
                        // ifEspelho decides which number is used.
                        if (string.IsNullOrEmpty(sConta))
                            sConta = ifEspelhoAux.PlanoConta.NumeroConta;
                    }

                    // Finds the parent by cutting the kept child number back to its prefix and
                    // comparing it with NumeroConta exactly as stored, without Trim. Find returns
                    // the first record that matches, or null if none does. If two records share a
                    // number, both flagged, this finds the same parent each time, so a mismatch is
                    // reported twice under different indexes.
                    InfoFinaDFin ifEspelhoPai = ifEspelho.Find(delegate(InfoFinaDFin i2) { return sConta.Substring(0, sConta.LastIndexOf('.')) == i2.PlanoConta.NumeroConta; });

                    // Adds a message only when a parent is found, the children's total is non-zero
                    // and the parent's value differs from it. Children summing to 150 against a
                    // parent of 140 add a row. Children summing to 0 never add a row, even when
                    // the parent holds a value.
                    if (ifEspelhoPai != null)
                        if (dTotal != decimal.Zero)
                            if (Convert.ToDecimal(ifEspelhoPai.ValorConta1) != dTotal)
                                dtMensagens.Rows.Add(i, "", "Valor da conta " + sConta.Substring(0, sConta.LastIndexOf('.')) + " na coluna '' é diferente do somatório do seu subnível");

                    // Resetting both locals makes the ValorConta2 pass start from a zero total and
                    // a fresh child number.
                    dTotal = default(decimal);
                    sConta = string.Empty;

                    // Sums the same children again, now over ValorConta2.
                    foreach (InfoFinaDFin ifEspelhoAux in lConta)
                    {
                        dTotal += Convert.ToDecimal(ifEspelhoAux.ValorConta2);

                        if (string.IsNullOrEmpty(sConta))
                            sConta = ifEspelhoAux.PlanoConta.NumeroConta;
                    }

                    // Looks the parent up again from the same first child, so it finds the same
                    // record as in the ValorConta1 check.
                    ifEspelhoPai = ifEspelho.Find(delegate(InfoFinaDFin i2) { return sConta.Substring(0, sConta.LastIndexOf('.')) == i2.PlanoConta.NumeroConta; });

                    // Applies the same three conditions as for ValorConta1. The message text is
                    // the same for every column, so rows differ only by flagged index and parent
                    // number.
                    if (ifEspelhoPai != null)
                        if (dTotal != decimal.Zero)
                            if (Convert.ToDecimal(ifEspelhoPai.ValorConta2) != dTotal)
                                dtMensagens.Rows.Add(i, "", "Valor da conta " + sConta.Substring(0, sConta.LastIndexOf('.')) + " na coluna '' é diferente do somatório do seu subnível");

                    dTotal = default(decimal);
                    sConta = string.Empty;

                    // Same sum, for ValorConta3.
                    foreach (InfoFinaDFin ifEspelhoAux in lConta)
                    {
                        dTotal += Convert.ToDecimal(ifEspelhoAux.ValorConta3);

                        if (string.IsNullOrEmpty(sConta))
                            sConta = ifEspelhoAux.PlanoConta.NumeroConta;
                    }

                    ifEspelhoPai = ifEspelho.Find(delegate(InfoFinaDFin i2) { return sConta.Substring(0, sConta.LastIndexOf('.')) == i2.PlanoConta.NumeroConta; });

                    if (ifEspelhoPai != null)
                        if (dTotal != decimal.Zero)
                            if (Convert.ToDecimal(ifEspelhoPai.ValorConta3) != dTotal)
                                dtMensagens.Rows.Add(i, "", "Valor da conta " + sConta.Substring(0, sConta.LastIndexOf('.')) + " na coluna '' é diferente do somatório do seu subnível");

                    dTotal = default(decimal);
                    sConta = string.Empty;

                    // Same sum, for ValorConta4.
                    foreach (InfoFinaDFin ifEspelhoAux in lConta)
                    {
                        dTotal += Convert.ToDecimal(ifEspelhoAux.ValorConta4);

                        if (string.IsNullOrEmpty(sConta))
                            sConta = ifEspelhoAux.PlanoConta.NumeroConta;
                    }

                    ifEspelhoPai = ifEspelho.Find(delegate(InfoFinaDFin i2) { return sConta.Substring(0, sConta.LastIndexOf('.')) == i2.PlanoConta.NumeroConta; });

                    if (ifEspelhoPai != null)
                        if (dTotal != decimal.Zero)
                            if (Convert.ToDecimal(ifEspelhoPai.ValorConta4) != dTotal)
                                dtMensagens.Rows.Add(i, "", "Valor da conta " + sConta.Substring(0, sConta.LastIndexOf('.')) + " na coluna '' é diferente do somatório do seu subnível");

                    dTotal = default(decimal);
                    sConta = string.Empty;

                    // Same sum, for ValorConta5.
                    foreach (InfoFinaDFin ifEspelhoAux in lConta)
                    {
                        dTotal += Convert.ToDecimal(ifEspelhoAux.ValorConta5);

                        if (string.IsNullOrEmpty(sConta))
                            sConta = ifEspelhoAux.PlanoConta.NumeroConta;
                    }

                    ifEspelhoPai = ifEspelho.Find(delegate(InfoFinaDFin i2) { return sConta.Substring(0, sConta.LastIndexOf('.')) == i2.PlanoConta.NumeroConta; });

                    if (ifEspelhoPai != null)
                        if (dTotal != decimal.Zero)
                            if (Convert.ToDecimal(ifEspelhoPai.ValorConta5) != dTotal)
                                dtMensagens.Rows.Add(i, "", "Valor da conta " + sConta.Substring(0, sConta.LastIndexOf('.')) + " na coluna '' é diferente do somatório do seu subnível");

                    dTotal = default(decimal);
                    sConta = string.Empty;

                    // Same sum, for ValorConta6.
                    foreach (InfoFinaDFin ifEspelhoAux in lConta)
                    {
                        dTotal += Convert.ToDecimal(ifEspelhoAux.ValorConta6);

                        if (string.IsNullOrEmpty(sConta))
                            sConta = ifEspelhoAux.PlanoConta.NumeroConta;
                    }

                    ifEspelhoPai = ifEspelho.Find(delegate(InfoFinaDFin i2) { return sConta.Substring(0, sConta.LastIndexOf('.')) == i2.PlanoConta.NumeroConta; });

                    if (ifEspelhoPai != null)
                        if (dTotal != decimal.Zero)
                            if (Convert.ToDecimal(ifEspelhoPai.ValorConta6) != dTotal)
                                dtMensagens.Rows.Add(i, "", "Valor da conta " + sConta.Substring(0, sConta.LastIndexOf('.')) + " na coluna '' é diferente do somatório do seu subnível");

                    dTotal = default(decimal);
                    sConta = string.Empty;

                    // Same sum, for ValorConta7.
                    foreach (InfoFinaDFin ifEspelhoAux in lConta)
                    {
                        dTotal += Convert.ToDecimal(ifEspelhoAux.ValorConta7);

                        if (string.IsNullOrEmpty(sConta))
                            sConta = ifEspelhoAux.PlanoConta.NumeroConta;
                    }

                    ifEspelhoPai = ifEspelho.Find(delegate(InfoFinaDFin i2) { return sConta.Substring(0, sConta.LastIndexOf('.')) == i2.PlanoConta.NumeroConta; });

                    if (ifEspelhoPai != null)
                        if (dTotal != decimal.Zero)
                            if (Convert.ToDecimal(ifEspelhoPai.ValorConta7) != dTotal)
                                dtMensagens.Rows.Add(i, "", "Valor da conta " + sConta.Substring(0, sConta.LastIndexOf('.')) + " na coluna '' é diferente do somatório do seu subnível");

                    dTotal = default(decimal);
                    sConta = string.Empty;

                    // Same sum, for ValorConta8.
                    foreach (InfoFinaDFin ifEspelhoAux in lConta)
                    {
                        dTotal += Convert.ToDecimal(ifEspelhoAux.ValorConta8);

                        if (string.IsNullOrEmpty(sConta))
                            sConta = ifEspelhoAux.PlanoConta.NumeroConta;
                    }

                    ifEspelhoPai = ifEspelho.Find(delegate(InfoFinaDFin i2) { return sConta.Substring(0, sConta.LastIndexOf('.')) == i2.PlanoConta.NumeroConta; });

                    if (ifEspelhoPai != null)
                        if (dTotal != decimal.Zero)
                            if (Convert.ToDecimal(ifEspelhoPai.ValorConta8) != dTotal)
                                dtMensagens.Rows.Add(i, "", "Valor da conta " + sConta.Substring(0, sConta.LastIndexOf('.')) + " na coluna '' é diferente do somatório do seu subnível");

                    dTotal = default(decimal);
                    sConta = string.Empty;

                    // Same sum, for ValorConta9.
                    foreach (InfoFinaDFin ifEspelhoAux in lConta)
                    {
                        dTotal += Convert.ToDecimal(ifEspelhoAux.ValorConta9);

                        if (string.IsNullOrEmpty(sConta))
                            sConta = ifEspelhoAux.PlanoConta.NumeroConta;
                    }

                    ifEspelhoPai = ifEspelho.Find(delegate(InfoFinaDFin i2) { return sConta.Substring(0, sConta.LastIndexOf('.')) == i2.PlanoConta.NumeroConta; });

                    if (ifEspelhoPai != null)
                        if (dTotal != decimal.Zero)
                            if (Convert.ToDecimal(ifEspelhoPai.ValorConta9) != dTotal)
                                dtMensagens.Rows.Add(i, "", "Valor da conta " + sConta.Substring(0, sConta.LastIndexOf('.')) + " na coluna '' é diferente do somatório do seu subnível");

                    dTotal = default(decimal);
                    sConta = string.Empty;

                    // Same sum, for ValorConta10.
                    foreach (InfoFinaDFin ifEspelhoAux in lConta)
                    {
                        dTotal += Convert.ToDecimal(ifEspelhoAux.ValorConta10);

                        if (string.IsNullOrEmpty(sConta))
                            sConta = ifEspelhoAux.PlanoConta.NumeroConta;
                    }

                    ifEspelhoPai = ifEspelho.Find(delegate(InfoFinaDFin i2) { return sConta.Substring(0, sConta.LastIndexOf('.')) == i2.PlanoConta.NumeroConta; });

                    if (ifEspelhoPai != null)
                        if (dTotal != decimal.Zero)
                            if (Convert.ToDecimal(ifEspelhoPai.ValorConta10) != dTotal)
                                dtMensagens.Rows.Add(i, "", "Valor da conta " + sConta.Substring(0, sConta.LastIndexOf('.')) + " na coluna '' é diferente do somatório do seu subnível");

                    dTotal = default(decimal);
                    sConta = string.Empty;

                    // Same sum, for ValorConta11.
                    foreach (InfoFinaDFin ifEspelhoAux in lConta)
                    {
                        dTotal += Convert.ToDecimal(ifEspelhoAux.ValorConta11);

                        if (string.IsNullOrEmpty(sConta))
                            sConta = ifEspelhoAux.PlanoConta.NumeroConta;
                    }

                    ifEspelhoPai = ifEspelho.Find(delegate(InfoFinaDFin i2) { return sConta.Substring(0, sConta.LastIndexOf('.')) == i2.PlanoConta.NumeroConta; });

                    if (ifEspelhoPai != null)
                        if (dTotal != decimal.Zero)
                            if (Convert.ToDecimal(ifEspelhoPai.ValorConta11) != dTotal)
                                dtMensagens.Rows.Add(i, "", "Valor da conta " + sConta.Substring(0, sConta.LastIndexOf('.')) + " na coluna '' é diferente do somatório do seu subnível");

                    dTotal = default(decimal);
                    sConta = string.Empty;

                    // Last column, ValorConta12. It follows the same pattern, so a new column
                    // would need another reset, sum, lookup and comparison block like this one.
                    foreach (InfoFinaDFin ifEspelhoAux in lConta)
                    {
                        dTotal += Convert.ToDecimal(ifEspelhoAux.ValorConta12);

                        if (string.IsNullOrEmpty(sConta))
                            sConta = ifEspelhoAux.PlanoConta.NumeroConta;
                    }

                    ifEspelhoPai = ifEspelho.Find(delegate(InfoFinaDFin i2) { return sConta.Substring(0, sConta.LastIndexOf('.')) == i2.PlanoConta.NumeroConta; });

                    // After this final comparison the outer loop moves on to the next record. One
                    // parent can produce up to twelve rows, one for each column that fails, all
                    // carrying the same index.
                    if (ifEspelhoPai != null)
                        if (dTotal != decimal.Zero)
                            if (Convert.ToDecimal(ifEspelhoPai.ValorConta12) != dTotal)
                                dtMensagens.Rows.Add(i, "", "Valor da conta " + sConta.Substring(0, sConta.LastIndexOf('.')) + " na coluna '' é diferente do somatório do seu subnível");
                }
            }
        }


    }
}
