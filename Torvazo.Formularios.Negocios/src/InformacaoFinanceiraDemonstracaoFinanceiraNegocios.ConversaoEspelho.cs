/*
 * Turns a flat list of financial-statement account entries into display rows, and provides a
 * Listar overload that fetches those entries. The conversion walks the entries in their given
 * order. It opens a new row whenever the account number or comparison description changes, and
 * fills up to ten formatted value slots per row plus a list of per-column detail items. Each entry
 * also overwrites the shared _numeroSequencialDocumento field. Listar first saves
 * chart-of-accounts version control, then checks that the chart exists, then delegates to the
 * three-argument Listar.
 */
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Utilidades;
using System;
using System.Collections.Generic;
using MetroFramework;

namespace Torvazo.Formularios.Negocios
{
    public partial class InformacaoFinanceiraDemonstracaoFinanceiraNegocios : NegociosBase
    {
        /// <summary>
        /// Groups only adjacent entries, because the input is not sorted here. Entries A, A, B
        /// yield two rows, while A, B, A yield three, and the second A row stays separate from the
        /// first. Null or empty input returns an empty list.
        /// </summary>
        private List<InformacoesFinanceirasEspelho> CoverterEntidadeIFinDFin(IList<InformacaoFinanceiraDemonstracaoFinanceira> informacoesFinanceiras)
        {
            List<InformacoesFinanceirasEspelho> informacoesFinanceirasEspelho = new List<InformacoesFinanceirasEspelho>();
            if (informacoesFinanceiras != null)
            {
                InformacoesFinanceirasEspelho ifinEspelho = null;
                List<InformacoesFinanceirasExercicioSocialEspelho> ifinDFinEspelho = null;
                InformacoesFinanceirasExercicioSocialEspelho ifinDFinItem = null;
                // The two ...Comparacao2 variables hold the key of the row currently being built.
                // Because they start as empty strings, an entry with a non-empty account number
                // opens the first row.
                string numeroContaComparacao = "";
                string descricaoComparacao = "";
                string numeroContaComparacao2 = "";
                string descricaoComparacao2 = "";
                string maskDecimal=string.Empty;

                List<InformacaoFinanceiraDemonstracaoFinanceira> informacoesFinanceirasOrdenado = new List<InformacaoFinanceiraDemonstracaoFinanceira>();
                informacoesFinanceirasOrdenado.AddRange(informacoesFinanceiras);

                foreach (InformacaoFinanceiraDemonstracaoFinanceira item in informacoesFinanceiras)
                {
                    // This field is shared with the rest of the class and rewritten for every
                    // entry, so after the loop it holds the last entry's document sequence number.
                    _numeroSequencialDocumento = item.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;

                    // The mask is chosen per entry but applied to the current row's slots. For
                    // example, 1234.5 with the decimal flag becomes "1,234.50000", and 1234
                    // without it becomes "1,234". The group and decimal separators follow the
                    // current culture.
                    if (item.PlanoConta.IndicadorDecimal)
                        maskDecimal = "#,##0.00000";
                    else
                        maskDecimal="#,##0";

                    numeroContaComparacao = item.PlanoConta.NumeroConta;

                    if (item.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira.Count > 0)
                    {                        
                        descricaoComparacao = "info.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira[0].DescricaoConta";
                    }

                    // A key change closes the previous row. Rows are added to the result only when
                    // a newer row starts, which is why the last row needs the flush after the
                    // loop.
                    if (numeroContaComparacao != numeroContaComparacao2 || descricaoComparacao2 != descricaoComparacao)
                    {
                        if (ifinEspelho != null)
                        {
                            // The detail list is attached when the row closes, so each row's
                            // details cover only the entries of its own group.
                            ifinEspelho.ListInformacoesFinanceirasExercicioSocialEspelho = ifinDFinEspelho;
                            informacoesFinanceirasEspelho.Add(ifinEspelho);
                        }

                        // Row-level fields (code, description, flags, formulas, document number)
                        // come from the first entry of the group. Later entries in the same group
                        // add only column values and detail items.
                        ifinEspelho = new InformacoesFinanceirasEspelho();
                        ifinEspelho.CodigoConta = item.PlanoConta.NumeroConta;

                        if (item.PlanoConta.IndicadorQuantidade)
                        {
                            ifinEspelho.Descricao = item.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira.Count > 0 ? item.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira[0].DescricaoConta : string.Empty;
                        }
                        else {
                           
                            ifinEspelho.Descricao = item.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira.Count > 0 ? item.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira[0].DescricaoConta : string.Empty;
                        }

                        ifinEspelho.IndicadorContaFixa = item.PlanoConta.IndicadorContaFixa;
                        ifinEspelho.IndicadorDecimal = item.PlanoConta.IndicadorDecimal;
                        ifinEspelho.IndicadorValidacaoNivel = item.PlanoConta.IndicadorValidacaoNivel;
                        ifinEspelho.Formulas = item.PlanoConta.Formulas;                       

                        ifinEspelho.NumeroSequencialDocumento = item.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento.ToString();
                        // Each row gets a fresh detail list, and the previous list object stays
                        // with the row it was attached to.
                        ifinDFinEspelho = new List<InformacoesFinanceirasExercicioSocialEspelho>();

                        numeroContaComparacao2 = numeroContaComparacao;
                        descricaoComparacao2 = descricaoComparacao;
                    }

                    // Every column of every entry produces one detail item, even when its
                    // identifier falls outside the ten value slots.
                    foreach (ColunasInformacaoFinanceiraDemonstracaoFinanceira coluna in item.ColunasInformacaoFinanceiraDemonstracaoFinanceira)
                    {
                        ifinDFinItem = new InformacoesFinanceirasExercicioSocialEspelho();
                        ifinDFinItem.CodigoColuna = coluna.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo;
                        ifinDFinItem.NumeroIdentificacaoColuna = coluna.NumeroIdentificacaoColuna;
                        ifinDFinItem.Valor = coluna.ValorConta;
                        // Keeps a reference back to the source entry, so users of the detail item
                        // can reach the full entity.
                        ifinDFinItem.Info = item;

                        // The slot index comes from the period number, except when the account's
                        // chart version has demonstration type code "8"; then the column's own
                        // identification number is used. If two entries in one group map to the
                        // same slot, the later formatted string overwrites the earlier one.
                        if (coluna.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira != "8")
                        {
                            // Period numbers 1 to 10 fill ValorColuna1 to ValorColuna10. Any other
                            // number leaves the row's slots unchanged, though the detail item is
                            // still recorded.
                            switch (coluna.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo)
                            {
                                case 1:
                                    ifinEspelho.ValorColuna1 = coluna.ValorConta.ToString(maskDecimal);
                                    break;
                                case 2:
                                    ifinEspelho.ValorColuna2 = coluna.ValorConta.ToString(maskDecimal);
                                    break;
                                case 3:
                                    ifinEspelho.ValorColuna3 = coluna.ValorConta.ToString(maskDecimal);
                                    break;
                                case 4:
                                    ifinEspelho.ValorColuna4 = coluna.ValorConta.ToString(maskDecimal);
                                    break;
                                case 5:
                                    ifinEspelho.ValorColuna5 = coluna.ValorConta.ToString(maskDecimal);
                                    break;
                                case 6:
                                    ifinEspelho.ValorColuna6 = coluna.ValorConta.ToString(maskDecimal);
                                    break;
                                case 7:
                                    ifinEspelho.ValorColuna7 = coluna.ValorConta.ToString(maskDecimal);
                                    break;
                                case 8:
                                    ifinEspelho.ValorColuna8 = coluna.ValorConta.ToString(maskDecimal);
                                    break;
                                case 9:
                                    ifinEspelho.ValorColuna9 = coluna.ValorConta.ToString(maskDecimal);
                                    break;
                                case 10:
                                    ifinEspelho.ValorColuna10 = coluna.ValorConta.ToString(maskDecimal);
                                    break;
                            }
                        }
                        else
                        {
                            // Same 1-to-10 mapping onto the value slots, keyed by the column
                            // identifier instead of the period.
                            switch (coluna.NumeroIdentificacaoColuna)
                            {
                                case 1:
                                    ifinEspelho.ValorColuna1 = coluna.ValorConta.ToString(maskDecimal);
                                    break;
                                case 2:
                                    ifinEspelho.ValorColuna2 = coluna.ValorConta.ToString(maskDecimal);
                                    break;
                                case 3:
                                    ifinEspelho.ValorColuna3 = coluna.ValorConta.ToString(maskDecimal);
                                    break;
                                case 4:
                                    ifinEspelho.ValorColuna4 = coluna.ValorConta.ToString(maskDecimal);
                                    break;
                                case 5:
                                    ifinEspelho.ValorColuna5 = coluna.ValorConta.ToString(maskDecimal);
                                    break;
                                case 6:
                                    ifinEspelho.ValorColuna6 = coluna.ValorConta.ToString(maskDecimal);
                                    break;
                                case 7:
                                    ifinEspelho.ValorColuna7 = coluna.ValorConta.ToString(maskDecimal);
                                    break;
                                case 8:
                                    ifinEspelho.ValorColuna8 = coluna.ValorConta.ToString(maskDecimal);
                                    break;
                                case 9:
                                    ifinEspelho.ValorColuna9 = coluna.ValorConta.ToString(maskDecimal);
                                    break;
                                case 10:
                                    ifinEspelho.ValorColuna10 = coluna.ValorConta.ToString(maskDecimal);
                                    break;
                            }
                        }

                        // The item is added after the switch, so the detail list keeps every
                        // column in input order whichever slot it did or did not fill.
                        ifinDFinEspelho.Add(ifinDFinItem);
                    }
                   
                }

                // Adds the final group, which the loop never closes. It is skipped when no row was
                // opened, which leaves the result empty.
                if (ifinEspelho != null)
                {
                    ifinEspelho.ListInformacoesFinanceirasExercicioSocialEspelho = ifinDFinEspelho;
                    informacoesFinanceirasEspelho.Add(ifinEspelho);
                }
            }

            // Rows appear in the order their groups first occur in the input.
            return informacoesFinanceirasEspelho;
        }

        /// <summary>
        /// Vai listar as conta do DF Padronizada
        /// </summary>
        /// <param name="codigoTipoDemonstracaoFinanceira">código do tipo de demonstração financeira(DF de 3 meses, DF anual, ETC)</param>
        /// <param name="codigoTipoInformacaoFinanceira">código do tipo de informação financeira (BP, DRE fluxo de caixa...)</param>
        /// <param name="numeroIdentificacaoPeriodo">número de identificação do periodo do DF</param>
        /// <returns>uma lista de conta do DF</returns>
        public IList<InformacaoFinanceiraDemonstracaoFinanceira> Listar(int codigoTipoEmpresa, int codigoTipoDocumento, int codigoTipoDemonstracaoFinanceira, int codigoTipoInformacaoFinanceira, int numeroIdentificacaoPeriodo)
        {
            try
            {
                // The steps run in a fixed order: save the chart version control, check that the
                // chart of accounts exists, then query. An exception from either earlier step ends
                // the call before any query runs.
                SalvarControleVersaoPlanoConta(codigoTipoEmpresa, codigoTipoDocumento, codigoTipoInformacaoFinanceira, codigoTipoDemonstracaoFinanceira);

                VerificarExistenciaPlanoConta(codigoTipoEmpresa, codigoTipoDocumento, codigoTipoDemonstracaoFinanceira, codigoTipoInformacaoFinanceira);

                // Delegates to the three-argument overload. Company type and document type reach
                // only the two preparatory calls, not the query itself.
                return Listar(codigoTipoDemonstracaoFinanceira, codigoTipoInformacaoFinanceira, numeroIdentificacaoPeriodo);
            }
            catch (Exception)
            {
                // A bare throw rethrows the caught exception with its original stack trace, and
                // nothing is handled or logged here.
                throw;
            }

        }
    }
}
