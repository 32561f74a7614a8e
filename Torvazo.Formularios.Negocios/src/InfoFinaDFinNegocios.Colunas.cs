/*
 * Turns one InfoFinaDFin row, which carries up to twelve ValorConta values, into a list of
 * ColunasInformacaoFinanceiraDemonstracaoFinanceira entries, one for each value that is to be
 * kept. The statement-type code of the row's plan version picks between two layouts. For most
 * statement types, each value becomes column 1 of a different period. For
 * DemonstracaoDeMutacoesDoPatrimonioLiquido, the values become columns 1 to 6, 7 or 8 of the row's
 * own period. The choice also depends on Documento.CodigoTipoDocumento and on existe1 through
 * existe12, which the method only reads, so they must already describe the current document when
 * it is called.
 */
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using System;
using System.Collections.Generic;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Classe para manipular elementos da classe <see cref="InfoFinaDFin"/>
    /// </summary>
    public partial class InfoFinaDFinNegocios : NegociosBase
    {
        /// <summary>
        /// Builds the columns for one row and returns them without writing them anywhere. The outer
        /// if splits on the statement type. In the first layout, each of the twelve blocks runs
        /// independently, so the list can hold up to twelve entries ordered by period number. In
        /// the second layout, at most one nested block can match, because each block tests a
        /// different value of the row's period number. That layout therefore yields 0, 6, 7 or 8
        /// entries. infoIn and the long property chains under it must be non-null, or the reads
        /// throw NullReferenceException.
        /// </summary>
        private List<ColunasInformacaoFinanceiraDemonstracaoFinanceira> RetornarColunas(InfoFinaDFin infoIn)
        {
            // The list is created up front and returned as is, so callers get an empty list, never
            // null, when no flag or document condition matches.
            List<ColunasInformacaoFinanceiraDemonstracaoFinanceira> colOut = new List<ColunasInformacaoFinanceiraDemonstracaoFinanceira>();
            ColunasInformacaoFinanceiraDemonstracaoFinanceira colTemp = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();

            // The statement-type code is a string, so each enum member is turned into its integer
            // and then into text before comparing. For example, an enum value of 7 compares as
            // "7", so a stored "07" or " 7" would not match and would fall into this first layout.
            // Every row whose code differs from the DemonstracaoDeMutacoesDoPatrimonioLiquido text
            // takes this branch, including codes that match no enum member at all.
            if (infoIn.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira != Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaoDeMutacoesDoPatrimonioLiquido).ToString())
            {
                // Period 1 is taken only when existe1 is set and the document is
                // DemonstracoesFinanceirasAnuais. No ITR document ever produces a period-1 column
                // in this layout.
                if (existe1)
                {
                    // The document type comes from the instance member Documento, not from infoIn,
                    // so it must refer to the document that the row belongs to.
                    // CodigoTipoDocumento is compared as an integer against the enum member.
                    if (Convert.ToInt32(TipoDocumento.DemonstracoesFinanceirasAnuais) == Documento.CodigoTipoDocumento)
                    {
                        // A fresh object is created for each value, so the entries in colOut never
                        // share the same column instance. The next lines write through
                        // InformacaoFinanceiraDemonstracaoFinanceira and
                        // PeriodoDemonstracaoFinanceira of the new object. These must already be
                        // non-null after construction, otherwise the assignment throws.
                        colTemp = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                        colTemp.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                        // Every entry in this layout uses column number 1. The period number, here
                        // 1, is what tells the entries apart, and it always equals the suffix of
                        // the ValorConta field that was copied.
                        colTemp.NumeroIdentificacaoColuna = 1;
                        colTemp.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = 1;
                        colTemp.ValorConta = infoIn.ValorConta1;
                        colOut.Add(colTemp);
                    }
                }

                // Period 2 is the most widely accepted of the conditional periods. It is taken for
                // any DemonstracoesFinanceirasAnuais row. For an ITR, it is taken only when the
                // statement is BalancoPatrimonialAtivo, BalancoPatrimonialPassivo,
                // DemonstracaodeFluxodeCaixa or DemonstracaodoResultado.
                if (existe2)
                {
                    // Because of the parentheses, the ITR half needs both the document type and
                    // one of the four statement codes. Any other document type that is not
                    // DemonstracoesFinanceirasAnuais fails this test even when existe2 is set.
                    if (Convert.ToInt32(TipoDocumento.DemonstracoesFinanceirasAnuais) == Documento.CodigoTipoDocumento ||
                       (Convert.ToInt32(TipoDocumento.InformacoesTrimestraisITR) == Documento.CodigoTipoDocumento &&
                        (Convert.ToInt32(TipoDemonstracaoFinanceira.BalancoPatrimonialAtivo).ToString() == infoIn.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira ||
                        Convert.ToInt32(TipoDemonstracaoFinanceira.BalancoPatrimonialPassivo).ToString() == infoIn.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira ||
                        Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaodeFluxodeCaixa).ToString() == infoIn.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira ||
                        Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaodoResultado).ToString() == infoIn.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira)))
                    {
                        // This builds the same shape as the period-1 block, with period number 2
                        // and ValorConta2 as the value.
                        colTemp = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                        colTemp.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                        colTemp.NumeroIdentificacaoColuna = 1;
                        colTemp.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = 2;
                        colTemp.ValorConta = infoIn.ValorConta2;
                        colOut.Add(colTemp);
                    }
                }

                // Period 3 narrows the ITR case to the two BalancoPatrimonial codes. For example,
                // an ITR DemonstracaodoResultado row with existe2 and existe3 both set gets a
                // period-2 column but no period-3 column.
                if (existe3)
                {
                    if (Convert.ToInt32(TipoDocumento.DemonstracoesFinanceirasAnuais) == Documento.CodigoTipoDocumento ||    //Caso seja DFP pega valor 3
                       (Convert.ToInt32(TipoDocumento.InformacoesTrimestraisITR) == Documento.CodigoTipoDocumento &&  //Caso seja ITR pega valor 3
                        (Convert.ToInt32(TipoDemonstracaoFinanceira.BalancoPatrimonialAtivo).ToString() == infoIn.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira ||
                         Convert.ToInt32(TipoDemonstracaoFinanceira.BalancoPatrimonialPassivo).ToString() == infoIn.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira)))
                    {
                        // This is the same construction with period number 3 and ValorConta3.
                        colTemp = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                        colTemp.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                        colTemp.NumeroIdentificacaoColuna = 1;
                        colTemp.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = 3;
                        colTemp.ValorConta = infoIn.ValorConta3;
                        colOut.Add(colTemp);
                    }
                }

                // Period 4 has no DemonstracoesFinanceirasAnuais case, so annual documents never
                // get a period-4 column in this layout. For an ITR, it is accepted for five
                // statement codes: fluxo de caixa, resultado, valor adicionado, origens e
                // aplicacoes, and destinacoes do lucro.
                if (existe4)
                {
                    if (Convert.ToInt32(TipoDocumento.InformacoesTrimestraisITR) == Documento.CodigoTipoDocumento && //Caso seja ITR pega valor 4, 6
                        (Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaodeFluxodeCaixa).ToString() == infoIn.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira ||
                         Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaodoResultado).ToString() == infoIn.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira ||
                         Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaoDoValorAdicionado).ToString() == infoIn.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira ||
                         Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaodasOrigensedasAplicacoesdeRecursos).ToString() == infoIn.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira ||
                         Convert.ToInt32(TipoDemonstracaoFinanceira.DestinacoesdoLucroContaTitulo).ToString() == infoIn.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira))
                    {
                        // This is the same construction with period number 4 and ValorConta4.
                        colTemp = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                        colTemp.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                        colTemp.NumeroIdentificacaoColuna = 1;
                        colTemp.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = 4;
                        colTemp.ValorConta = infoIn.ValorConta4;
                        colOut.Add(colTemp);
                    }
                }

                // Period 5 is the narrowest ITR case. Only DemonstracaodeFluxodeCaixa and
                // DemonstracaodoResultado qualify, so a DemonstracaoDoValorAdicionado ITR with
                // existe4, existe5 and existe6 all set yields periods 4 and 6 but not 5.
                if (existe5)
                {
                    if (Convert.ToInt32(TipoDocumento.InformacoesTrimestraisITR) == Documento.CodigoTipoDocumento &&
                        (Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaodeFluxodeCaixa).ToString() == infoIn.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira ||
                         Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaodoResultado).ToString() == infoIn.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira))
                    {
                        // This is the same construction with period number 5 and ValorConta5.
                        colTemp = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                        colTemp.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                        colTemp.NumeroIdentificacaoColuna = 1;
                        colTemp.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = 5;
                        colTemp.ValorConta = infoIn.ValorConta5;
                        colOut.Add(colTemp);
                    }
                }

                // The test for period 6 is written out identically to the period-4 test. Any
                // change to which statements accept period 4 needs the same change here to keep
                // the two in step.
                if (existe6)
                {
                    if (Convert.ToInt32(TipoDocumento.InformacoesTrimestraisITR) == Documento.CodigoTipoDocumento && //Caso seja ITR pega valor 4, 6
                        (Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaodeFluxodeCaixa).ToString() == infoIn.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira ||
                         Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaodoResultado).ToString() == infoIn.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira ||
                         Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaoDoValorAdicionado).ToString() == infoIn.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira ||
                         Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaodasOrigensedasAplicacoesdeRecursos).ToString() == infoIn.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira ||
                         Convert.ToInt32(TipoDemonstracaoFinanceira.DestinacoesdoLucroContaTitulo).ToString() == infoIn.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira))
                    {
                        // This is the same construction with period number 6 and ValorConta6.
                        colTemp = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                        colTemp.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                        colTemp.NumeroIdentificacaoColuna = 1;
                        colTemp.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = 6;
                        colTemp.ValorConta = infoIn.ValorConta6;
                        colOut.Add(colTemp);
                    }
                }

                // From period 7 on, only the flag is checked, with no document or statement test.
                // Worked example: a DemonstracoesFinanceirasAnuais row with existe1, existe2,
                // existe3 and existe7 set, and all others clear, produces four entries. Their
                // periods are 1, 2, 3 and 7, all in column 1, holding ValorConta1, ValorConta2,
                // ValorConta3 and ValorConta7.
                if (existe7)
                {
                    // This is the same construction with period number 7 and ValorConta7.
                    colTemp = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                    colTemp.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                    colTemp.NumeroIdentificacaoColuna = 1;
                    colTemp.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = 7;
                    colTemp.ValorConta = infoIn.ValorConta7;
                    colOut.Add(colTemp);
                }

                // Period 8 follows the same unconditional rule as period 7 and copies ValorConta8.
                if (existe8)
                {
                    colTemp = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                    colTemp.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                    colTemp.NumeroIdentificacaoColuna = 1;
                    colTemp.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = 8;
                    colTemp.ValorConta = infoIn.ValorConta8;
                    colOut.Add(colTemp);
                }

                // Period 9 is taken whenever existe9 is set, whatever the document or statement
                // type, and copies ValorConta9.
                if (existe9)
                {
                    colTemp = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                    colTemp.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                    colTemp.NumeroIdentificacaoColuna = 1;
                    colTemp.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = 9;
                    colTemp.ValorConta = infoIn.ValorConta9;
                    colOut.Add(colTemp);
                }

                // Period 10 is taken whenever existe10 is set and copies ValorConta10.
                if (existe10)
                {
                    colTemp = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                    colTemp.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                    colTemp.NumeroIdentificacaoColuna = 1;
                    colTemp.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = 10;
                    colTemp.ValorConta = infoIn.ValorConta10;
                    colOut.Add(colTemp);
                }

                // Period 11 is taken whenever existe11 is set and copies ValorConta11.
                if (existe11)
                {
                    colTemp = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                    colTemp.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                    colTemp.NumeroIdentificacaoColuna = 1;
                    colTemp.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = 11;
                    colTemp.ValorConta = infoIn.ValorConta11;
                    colOut.Add(colTemp);
                }

                // Period 12 is the last flag read in this layout and copies ValorConta12. Values
                // past twelve do not exist on the row.
                if (existe12)
                {
                    colTemp = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                    colTemp.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                    colTemp.NumeroIdentificacaoColuna = 1;
                    colTemp.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = 12;
                    colTemp.ValorConta = infoIn.ValorConta12;
                    colOut.Add(colTemp);
                }
            }
            else
            {

                // This is the DemonstracaoDeMutacoesDoPatrimonioLiquido layout. Here the flags are
                // paired with the row's own period number, and the values spread across several
                // columns of that one period. ITR documents look only at periods 4 and 6. Every
                // other document type, not only annual ones, falls to the else and looks at
                // periods 1 to 3. existe5 and existe7 through existe12 are never read in this
                // layout.
                if (Convert.ToInt32(TipoDocumento.InformacoesTrimestraisITR) == Documento.CodigoTipoDocumento)
                {


                    // Both the flag and the row's own period number must agree. A period-4 row
                    // with existe4 clear, or a row from any other period, adds nothing here.
                    // Because the period-6 block below needs the number to be 6, the two blocks
                    // never both add entries for the same row.
                    if (existe4)
                    {
                        // The period number is only read in this layout, never assigned, so the
                        // test below sees the same value the row arrived with.
                        if (infoIn.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == 4)
                        {
                            // The information-type code is passed through Convert.ToInt32 before
                            // comparing, so a code that is not a valid integer throws
                            // FormatException here. An Individual row gets 6 or 7 columns
                            // depending on the company type. Any other information type gets 8
                            // columns.
                            if (Convert.ToInt32(infoIn.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira) == Convert.ToInt32(TipoInformacaoFinanceira.Individual))
                            {
                                // The company type is reached through the row's period, form,
                                // document and CompanhiaAberta, not through the instance member
                                // Documento. Every link in that chain must be loaded, or the read
                                // throws.
                                if (infoIn.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa == Convert.ToInt32(TipoEmpresa.PrivadaNacional))
                                {
                                    // Worked example: an ITR period-4 Individual row for a
                                    // PrivadaNacional company yields seven entries. Their columns
                                    // are 1 to 7 in order, each holding ValorConta1 to ValorConta7
                                    // with the same index, and all of them tied to the row's
                                    // period.
                                    for (int i = 1; i <= 7; i++)
                                    {
                                        colTemp = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                                        colTemp.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                                        colTemp.NumeroIdentificacaoColuna = i;
                                        // Unlike the first layout, the whole period object from
                                        // infoIn is assigned rather than only a period number
                                        // being set. The entries therefore carry the row's period
                                        // as it is.
                                        colTemp.PeriodoDemonstracaoFinanceira = infoIn.PeriodoDemonstracaoFinanceira;
                                        // The if chain maps loop index i to the ValorConta field
                                        // with the same number. Raising the loop bound without
                                        // adding a branch here would leave the extra columns with
                                        // whatever ValorConta the new object starts with.
                                        if (i == 1)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta1;
                                        }
                                        else if (i == 2)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta2;
                                        }
                                        else if (i == 3)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta3;
                                        }
                                        else if (i == 4)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta4;
                                        }
                                        else if (i == 5)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta5;
                                        }
                                        else if (i == 6)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta6;
                                        }
                                        else if (i == 7)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta7;
                                        }
                                        colOut.Add(colTemp);
                                    }
                                }
                                else
                                {
                                    // This path covers Individual rows whose company type is not
                                    // PrivadaNacional. It stops at six columns, so ValorConta7 and
                                    // ValorConta8 are not copied.
                                    for (int i = 1; i <= 6; i++)
                                    {
                                        colTemp = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                                        colTemp.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                                        colTemp.NumeroIdentificacaoColuna = i;
                                        colTemp.PeriodoDemonstracaoFinanceira = infoIn.PeriodoDemonstracaoFinanceira;
                                        if (i == 1)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta1;
                                        }
                                        else if (i == 2)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta2;
                                        }
                                        else if (i == 3)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta3;
                                        }
                                        else if (i == 4)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta4;
                                        }
                                        else if (i == 5)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta5;
                                        }
                                        else if (i == 6)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta6;
                                        }
                                        colOut.Add(colTemp);
                                    }
                                }
                            }
                            else
                            {
                                // For any information type other than Individual, eight columns
                                // are built, ValorConta1 through ValorConta8, whatever the company
                                // type. The company-type chain is not read on this path.
                                for (int i = 1; i <= 8; i++)
                                {
                                    colTemp = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                                    colTemp.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                                    colTemp.NumeroIdentificacaoColuna = i;
                                    colTemp.PeriodoDemonstracaoFinanceira = infoIn.PeriodoDemonstracaoFinanceira;
                                    if (i == 1)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta1;
                                    }
                                    else if (i == 2)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta2;
                                    }
                                    else if (i == 3)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta3;
                                    }
                                    else if (i == 4)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta4;
                                    }
                                    else if (i == 5)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta5;
                                    }
                                    else if (i == 6)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta6;
                                    }
                                    else if (i == 7)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta7;
                                    }
                                    else if (i == 8)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta8;
                                    }
                                    colOut.Add(colTemp);
                                }
                            }

                        }
                    }
                    // This is the period-6 counterpart of the block above, with the same three
                    // column counts. For example, a period-6 row of a non-Individual type with
                    // existe6 set yields eight entries, columns 1 to 8.
                    if (existe6)
                    {
                        if (infoIn.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == 6)
                        {
                            if (Convert.ToInt32(infoIn.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira) == Convert.ToInt32(TipoInformacaoFinanceira.Individual))
                            {

                                // As with period 4, the company type is read through the row's own
                                // document chain, and PrivadaNacional decides between 7 and 6
                                // columns.
                                if (infoIn.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa == Convert.ToInt32(TipoEmpresa.PrivadaNacional))
                                {

                                    // Here the loop builds seven entries for a PrivadaNacional
                                    // company, with columns 1 to 7 and values ValorConta1 to
                                    // ValorConta7.
                                    for (int i = 1; i <= 7; i++)
                                    {
                                        colTemp = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                                        colTemp.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                                        colTemp.NumeroIdentificacaoColuna = i;
                                        colTemp.PeriodoDemonstracaoFinanceira = infoIn.PeriodoDemonstracaoFinanceira;
                                        if (i == 1)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta1;
                                        }
                                        else if (i == 2)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta2;
                                        }
                                        else if (i == 3)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta3;
                                        }
                                        else if (i == 4)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta4;
                                        }
                                        else if (i == 5)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta5;
                                        }
                                        else if (i == 6)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta6;
                                        }
                                        else if (i == 7)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta7;
                                        }
                                        colOut.Add(colTemp);
                                    }
                                }
                                else
                                {
                                    // This loop builds six entries for Individual rows of any
                                    // other company type.
                                    for (int i = 1; i <= 6; i++)
                                    {
                                        colTemp = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                                        colTemp.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                                        colTemp.NumeroIdentificacaoColuna = i;
                                        colTemp.PeriodoDemonstracaoFinanceira = infoIn.PeriodoDemonstracaoFinanceira;
                                        if (i == 1)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta1;
                                        }
                                        else if (i == 2)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta2;
                                        }
                                        else if (i == 3)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta3;
                                        }
                                        else if (i == 4)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta4;
                                        }
                                        else if (i == 5)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta5;
                                        }
                                        else if (i == 6)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta6;
                                        }
                                        colOut.Add(colTemp);
                                    }
                                }
                            }
                            else
                            {
                                // This loop builds eight entries for any information type other
                                // than Individual.
                                for (int i = 1; i <= 8; i++)
                                {
                                    colTemp = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                                    colTemp.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                                    colTemp.NumeroIdentificacaoColuna = i;
                                    colTemp.PeriodoDemonstracaoFinanceira = infoIn.PeriodoDemonstracaoFinanceira;
                                    if (i == 1)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta1;
                                    }
                                    else if (i == 2)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta2;
                                    }
                                    else if (i == 3)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta3;
                                    }
                                    else if (i == 4)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta4;
                                    }
                                    else if (i == 5)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta5;
                                    }
                                    else if (i == 6)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta6;
                                    }
                                    else if (i == 7)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta7;
                                    }
                                    else if (i == 8)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta8;
                                    }
                                    colOut.Add(colTemp);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // This branch is reached for every document type except ITR, including
                    // DemonstracoesFinanceirasAnuais. Only periods 1 to 3 are considered. Each
                    // block again requires both its flag and a matching period number on the row,
                    // so at most one of the three adds entries.
                    if (existe1)
                    {
                        // A row whose period number is 1 uses existe1. Rows with period numbers
                        // outside 1 to 3 produce an empty list on this path.
                        if (infoIn.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == 1)
                        {
                            if (Convert.ToInt32(infoIn.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira) == Convert.ToInt32(TipoInformacaoFinanceira.Individual))
                            {
                                if (infoIn.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa == Convert.ToInt32(TipoEmpresa.PrivadaNacional))
                                {
                                    // This is the seven-column case for an Individual
                                    // PrivadaNacional row of period 1.
                                    for (int i = 1; i <= 7; i++)
                                    {
                                        colTemp = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                                        colTemp.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                                        colTemp.NumeroIdentificacaoColuna = i;
                                        colTemp.PeriodoDemonstracaoFinanceira = infoIn.PeriodoDemonstracaoFinanceira;
                                        if (i == 1)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta1;
                                        }
                                        else if (i == 2)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta2;
                                        }
                                        else if (i == 3)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta3;
                                        }
                                        else if (i == 4)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta4;
                                        }
                                        else if (i == 5)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta5;
                                        }
                                        else if (i == 6)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta6;
                                        }
                                        else if (i == 7)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta7;
                                        }
                                        colOut.Add(colTemp);
                                    }
                                }
                                else
                                {
                                    // This is the six-column case for an Individual row whose
                                    // company is not PrivadaNacional.
                                    for (int i = 1; i <= 6; i++)
                                    {
                                        colTemp = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                                        colTemp.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                                        colTemp.NumeroIdentificacaoColuna = i;
                                        colTemp.PeriodoDemonstracaoFinanceira = infoIn.PeriodoDemonstracaoFinanceira;
                                        if (i == 1)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta1;
                                        }
                                        else if (i == 2)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta2;
                                        }
                                        else if (i == 3)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta3;
                                        }
                                        else if (i == 4)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta4;
                                        }
                                        else if (i == 5)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta5;
                                        }
                                        else if (i == 6)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta6;
                                        }
                                        colOut.Add(colTemp);
                                    }
                                }
                            }
                            else
                            {
                                // This is the eight-column case for any non-Individual information
                                // type.
                                for (int i = 1; i <= 8; i++)
                                {
                                    colTemp = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                                    colTemp.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                                    colTemp.NumeroIdentificacaoColuna = i;
                                    colTemp.PeriodoDemonstracaoFinanceira = infoIn.PeriodoDemonstracaoFinanceira;
                                    if (i == 1)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta1;
                                    }
                                    else if (i == 2)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta2;
                                    }
                                    else if (i == 3)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta3;
                                    }
                                    else if (i == 4)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta4;
                                    }
                                    else if (i == 5)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta5;
                                    }
                                    else if (i == 6)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta6;
                                    }
                                    else if (i == 7)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta7;
                                    }
                                    else if (i == 8)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta8;
                                    }
                                    colOut.Add(colTemp);
                                }
                            }
                        }
                    }
                    // Period 2 uses existe2 with the same Individual, company-type and
                    // column-count rules as period 1.
                    if (existe2)
                    {
                        if (infoIn.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == 2)
                        {

                            if (Convert.ToInt32(infoIn.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira) == Convert.ToInt32(TipoInformacaoFinanceira.Individual))
                            {

                                if (infoIn.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa == Convert.ToInt32(TipoEmpresa.PrivadaNacional))
                                {

                                    // This is the seven-column case for period 2, copying
                                    // ValorConta1 to ValorConta7.
                                    for (int i = 1; i <= 7; i++)
                                    {
                                        colTemp = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                                        colTemp.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                                        colTemp.NumeroIdentificacaoColuna = i;
                                        colTemp.PeriodoDemonstracaoFinanceira = infoIn.PeriodoDemonstracaoFinanceira;
                                        if (i == 1)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta1;
                                        }
                                        else if (i == 2)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta2;
                                        }
                                        else if (i == 3)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta3;
                                        }
                                        else if (i == 4)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta4;
                                        }
                                        else if (i == 5)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta5;
                                        }
                                        else if (i == 6)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta6;
                                        }
                                        else if (i == 7)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta7;
                                        }
                                        colOut.Add(colTemp);
                                    }
                                }
                                else
                                {
                                    // This is the six-column case for period 2.
                                    for (int i = 1; i <= 6; i++)
                                    {
                                        colTemp = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                                        colTemp.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                                        colTemp.NumeroIdentificacaoColuna = i;
                                        colTemp.PeriodoDemonstracaoFinanceira = infoIn.PeriodoDemonstracaoFinanceira;
                                        if (i == 1)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta1;
                                        }
                                        else if (i == 2)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta2;
                                        }
                                        else if (i == 3)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta3;
                                        }
                                        else if (i == 4)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta4;
                                        }
                                        else if (i == 5)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta5;
                                        }
                                        else if (i == 6)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta6;
                                        }
                                        colOut.Add(colTemp);
                                    }
                                }
                            }
                            else
                            {
                                // This is the eight-column case for period 2.
                                for (int i = 1; i <= 8; i++)
                                {
                                    colTemp = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                                    colTemp.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                                    colTemp.NumeroIdentificacaoColuna = i;
                                    colTemp.PeriodoDemonstracaoFinanceira = infoIn.PeriodoDemonstracaoFinanceira;
                                    if (i == 1)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta1;
                                    }
                                    else if (i == 2)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta2;
                                    }
                                    else if (i == 3)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta3;
                                    }
                                    else if (i == 4)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta4;
                                    }
                                    else if (i == 5)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta5;
                                    }
                                    else if (i == 6)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta6;
                                    }
                                    else if (i == 7)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta7;
                                    }
                                    else if (i == 8)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta8;
                                    }
                                    colOut.Add(colTemp);
                                }
                            }
                        }
                    }
                    // Period 3 uses existe3 and repeats the same rules. A change to the column
                    // counts has to be made in all five period blocks of this layout.
                    if (existe3)
                    {
                        if (infoIn.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == 3)
                        {

                            if (Convert.ToInt32(infoIn.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira) == Convert.ToInt32(TipoInformacaoFinanceira.Individual))
                            {

                                if (infoIn.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa == Convert.ToInt32(TipoEmpresa.PrivadaNacional))
                                {

                                    // This is the seven-column case for period 3.
                                    for (int i = 1; i <= 7; i++)
                                    {
                                        colTemp = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                                        colTemp.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                                        colTemp.NumeroIdentificacaoColuna = i;
                                        colTemp.PeriodoDemonstracaoFinanceira = infoIn.PeriodoDemonstracaoFinanceira;
                                        if (i == 1)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta1;
                                        }
                                        else if (i == 2)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta2;
                                        }
                                        else if (i == 3)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta3;
                                        }
                                        else if (i == 4)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta4;
                                        }
                                        else if (i == 5)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta5;
                                        }
                                        else if (i == 6)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta6;
                                        }
                                        else if (i == 7)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta7;
                                        }
                                        colOut.Add(colTemp);
                                    }
                                }
                                else
                                {
                                    // This is the six-column case for period 3.
                                    for (int i = 1; i <= 6; i++)
                                    {
                                        colTemp = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                                        colTemp.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                                        colTemp.NumeroIdentificacaoColuna = i;
                                        colTemp.PeriodoDemonstracaoFinanceira = infoIn.PeriodoDemonstracaoFinanceira;
                                        if (i == 1)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta1;
                                        }
                                        else if (i == 2)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta2;
                                        }
                                        else if (i == 3)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta3;
                                        }
                                        else if (i == 4)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta4;
                                        }
                                        else if (i == 5)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta5;
                                        }
                                        else if (i == 6)
                                        {
                                            colTemp.ValorConta = infoIn.ValorConta6;
                                        }
                                        colOut.Add(colTemp);
                                    }
                                }
                            }
                            else
                            {
                                // This is the eight-column case for period 3.
                                for (int i = 1; i <= 8; i++)
                                {
                                    colTemp = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                                    colTemp.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                                    colTemp.NumeroIdentificacaoColuna = i;
                                    colTemp.PeriodoDemonstracaoFinanceira = infoIn.PeriodoDemonstracaoFinanceira;
                                    if (i == 1)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta1;
                                    }
                                    else if (i == 2)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta2;
                                    }
                                    else if (i == 3)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta3;
                                    }
                                    else if (i == 4)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta4;
                                    }
                                    else if (i == 5)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta5;
                                    }
                                    else if (i == 6)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta6;
                                    }
                                    else if (i == 7)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta7;
                                    }
                                    else if (i == 8)
                                    {
                                        colTemp.ValorConta = infoIn.ValorConta8;
                                    }
                                    colOut.Add(colTemp);
                                }
                            }
                        }
                    }
                }
            }
            // The list holds entries in the order they were added. In the first layout they are
            // ascending by period number. In the second layout they are ascending by column number
            // within the single matched period.
            return colOut;
        }
    }
}
