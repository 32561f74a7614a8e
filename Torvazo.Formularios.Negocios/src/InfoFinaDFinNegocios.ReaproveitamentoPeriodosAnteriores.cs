/*
 * Carries figures from an earlier financial form into the rows of a new quarterly (ITR) form, then
 * saves, deletes and validates those rows. The two reuse methods take the new form's row list by
 * ref, change matching rows in place, append rows for accounts that are missing, and return that
 * same list. A matching row must agree on account number, chart version, statement type and
 * information type. SalvarValoresPlanoConta then inserts or updates each row and updates the
 * document's pending status, and ValidarContas reports problems in a three-column message table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Negocios
{
    public partial class InfoFinaDFinNegocios : NegociosBase
    {
        /// <summary>
        /// Reuses last year's ITR rows in the new ITR. Rows for the DRE, DMPL, DRA, DVA and DFC_MD
        /// statement types are zeroed and then given two shifted columns. DFC_MI rows from the old
        /// PRIOR_YTD period are copied into the new form's PRIOR_YTD3 rows. Nothing changes unless
        /// both forms have the same company type, documentoNovo is non-null and it is an ITR.
        /// </summary>
        public List<InfoFinaDFin> ReaproveitarFormularioITRAnoAnterior(ref List<InfoFinaDFin> informacoesNovas, FormularioDemonstracaoFinanceira formDFinNovo, Documento documentoNovo, long numeroSequencialDocumentoAntigo, IList<PeriodoDemonstracaoFinanceira> periodos, long numeroSequencialDocumentoDFPAnterior)
        {
            PeriodoDemonstracaoFinanceira novoPeriodo = null;

            FormularioDemonstracaoFinanceiraNegocios formularioDemonstracaoFinanceiraNegocios = new FormularioDemonstracaoFinanceiraNegocios();
            // The old form is loaded only to compare company types. Its Documento and
            // CompanhiaAberta are dereferenced with no null check.
            FormularioDemonstracaoFinanceira formAntigo = formularioDemonstracaoFinanceiraNegocios.Selecionar(numeroSequencialDocumentoAntigo);

            // If the company types differ, the method skips every step and returns
            // informacoesNovas unchanged.
            if (formDFinNovo.Documento.CompanhiaAberta.TipoEmpresa == formAntigo.Documento.CompanhiaAberta.TipoEmpresa)
            {
                // These flags record which period columns the new form already has, as listed in
                // periodos. They decide which old values are carried over.
                bool itrActualAdicionado = false;
                bool itrPriorAdicionado = false;

                bool itrActualYTDAdicionado = false;
                bool itrPriorYTDAdicionado = false;
                bool itrActualYTD3Adicionado = false;
                bool itrPriorYTD3Adicionado = false;

                if (documentoNovo != null)
                {
                    List<InfoFinaDFin> lstInformacoes = new List<InfoFinaDFin>();
                    // All rows of the old document are read once. Each one is then matched against
                    // informacoesNovas by a linear search, so the cost grows with old rows times
                    // new rows.
                    lstInformacoes.AddRange(this.ListarAll(numeroSequencialDocumentoAntigo));

                    if (documentoNovo.CodigoTipoDocumento == (int)TipoDocumento.ITR)
                    {
                        #region "Verifica os Periodos Disponiveis no Formulario Antigo e Copia a Coluna de Valores do Novo Formulario"

                        PeriodoDemonstracaoFinanceira antigoPeriodo;
                        using (PeriodoDemonstracaoFinanceiraDados periodoDados = new PeriodoDemonstracaoFinanceiraDados(Database, "4B50A099-FBD8-43b7-8BF3-87D8624E24B8"))
                        {
                            antigoPeriodo = periodoDados.Selecionar(numeroSequencialDocumentoAntigo, (int)Periodo.ACTUAL);
                        }

                        novoPeriodo = new PeriodoDemonstracaoFinanceira();

                        // Each period number sets its own flag. A period number that none of the
                        // branches checks is ignored. If periodos is empty, every flag stays
                        // false, so the income-type rows end up all zero and no new DFC_MI rows
                        // are added.
                        foreach (PeriodoDemonstracaoFinanceira p in periodos)
                        {
                            if (p.NumeroIdentificacaoPeriodo == (int)Periodo.ACTUAL)
                            {
                                itrActualAdicionado = true;
                                novoPeriodo = p;
                            }
                            else if (p.NumeroIdentificacaoPeriodo == (int)Periodo.PRIOR)
                            {
                                itrPriorAdicionado = true;
                            }
                            else if (p.NumeroIdentificacaoPeriodo == (int)Periodo.ACTUAL_YTD)
                            {
                                itrActualYTDAdicionado = true;
                            }
                            else if (p.NumeroIdentificacaoPeriodo == (int)Periodo.PRIOR_YTD)
                            {
                                itrPriorYTDAdicionado = true;
                            }
                            else if (p.NumeroIdentificacaoPeriodo == (int)Periodo.ACTUAL_YTD3)
                            {
                                itrActualYTD3Adicionado = true;
                            }
                            else if (p.NumeroIdentificacaoPeriodo == (int)Periodo.PRIOR_YTD3)
                            {
                                itrPriorYTD3Adicionado = true;
                            }
                        }

                        foreach (InfoFinaDFin inf in lstInformacoes)
                        {
                            // Statement types are stored as strings, so each enum value is cast to
                            // int and turned into text before the comparison.
                            if (inf.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == ((int)TipoDemonstracaoFinanceira.DRE).ToString() ||
                                inf.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == ((int)TipoDemonstracaoFinanceira.DMPL).ToString() ||
                                inf.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == ((int)TipoDemonstracaoFinanceira.DRA).ToString() ||
                                inf.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == ((int)TipoDemonstracaoFinanceira.DVA).ToString() ||
                                inf.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == ((int)TipoDemonstracaoFinanceira.DFC_MD).ToString())
                            {
                                bool infoAdicionada = false;
                                foreach (InfoFinaDFin i in informacoesNovas)
                                {
                                    // Only the first new row that matches these four keys is
                                    // updated, because of the break below. Any later duplicates
                                    // keep their current values.
                                    if (i.PlanoConta.NumeroConta == inf.PlanoConta.NumeroConta && i.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta == inf.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta &&
                                        i.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == inf.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira && i.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira == inf.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira)
                                    {
                                        // Fixed accounts keep the new form's own descriptions.
                                        // Only accounts the company can edit take their wording
                                        // from the old form.
                                        if (!i.PlanoConta.IndicadorContaFixa)
                                        {
                                            i.DescricaoConta1 = inf.DescricaoConta1;
                                            i.DescricaoConta2 = inf.DescricaoConta2;
                                            i.DescricaoConta3 = inf.DescricaoConta3;
                                        }

                                        // Every value column is cleared first, so no old-period
                                        // number survives except the two shifted columns set
                                        // below.
                                        i.ValorConta1 = 0;
                                        i.ValorConta2 = 0;
                                        i.ValorConta3 = 0;
                                        i.ValorConta4 = 0;
                                        i.ValorConta5 = 0;
                                        i.ValorConta6 = 0;
                                        i.ValorConta7 = 0;
                                        i.ValorConta8 = 0;
                                        i.ValorConta9 = 0;
                                        i.ValorConta10 = 0;
                                        i.ValorConta11 = 0;
                                        i.ValorConta12 = 0;
                                        infoAdicionada = true;

                                        // Old column 2 goes to new column 5 and old column 4 goes
                                        // to new column 6, each only when its YTD3 period exists.
                                        // Example: old values 2=150 and 4=120 with both flags set
                                        // give new 5=150, 6=120, and zero in every other column.
                                        if (itrActualYTD3Adicionado)
                                        {
                                            if (i.ValorConta5 == 0)
                                            {
                                                i.ValorConta5 = inf.ValorConta2;
                                            }
                                        }

                                        if (itrPriorYTD3Adicionado)
                                        {
                                            if (i.ValorConta6 == 0)
                                            {
                                                i.ValorConta6 = inf.ValorConta4;
                                            }
                                        }

                                        break;
                                    }
                                }

                                // An account in the old form with no matching new row is appended.
                                // It takes the old row's descriptions, period and chart entry, and
                                // uses the same zero-then-shift rule.
                                if (!infoAdicionada)
                                {
                                    InfoFinaDFin novaInformacao = new InfoFinaDFin();
                                    novaInformacao.DescricaoConta1 = inf.DescricaoConta1;
                                    novaInformacao.DescricaoConta2 = inf.DescricaoConta2;
                                    novaInformacao.DescricaoConta3 = inf.DescricaoConta3;
                                    novaInformacao.PeriodoDemonstracaoFinanceira = inf.PeriodoDemonstracaoFinanceira;
                                    novaInformacao.PlanoConta = inf.PlanoConta;
                                    novaInformacao.ValorConta1 = 0;
                                    novaInformacao.ValorConta2 = 0;
                                    novaInformacao.ValorConta3 = 0;
                                    novaInformacao.ValorConta4 = 0;
                                    novaInformacao.ValorConta5 = 0;
                                    novaInformacao.ValorConta6 = 0;
                                    novaInformacao.ValorConta7 = 0;
                                    novaInformacao.ValorConta8 = 0;
                                    novaInformacao.ValorConta9 = 0;
                                    novaInformacao.ValorConta10 = 0;
                                    novaInformacao.ValorConta11 = 0;
                                    novaInformacao.ValorConta12 = 0;

                                    if (itrActualYTD3Adicionado)
                                    {
                                        if (novaInformacao.ValorConta5 == 0)
                                        {
                                            novaInformacao.ValorConta5 = inf.ValorConta2;
                                        }
                                    }

                                    if (itrPriorYTD3Adicionado)
                                    {
                                        if (novaInformacao.ValorConta6 == 0)
                                        {
                                            novaInformacao.ValorConta6 = inf.ValorConta4;
                                        }
                                    }

                                    informacoesNovas.Add(novaInformacao);
                                }
                            }
                            // Replica somente uma coluna da DFC
                            else if (inf.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == ((int)TipoDemonstracaoFinanceira.DFC_MI).ToString() &&
                                inf.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == (int)Periodo.PRIOR_YTD)
                            {
                                // Here the match also requires the new row to be in the PRIOR_YTD3
                                // period. The old PRIOR_YTD column therefore lands in the new
                                // PRIOR_YTD3 column.
                                bool infoAdicionada = false;
                                foreach (InfoFinaDFin i in informacoesNovas)
                                {
                                    if (i.PlanoConta.NumeroConta == inf.PlanoConta.NumeroConta && i.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta == inf.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta &&
                                        i.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == inf.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira && i.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira == inf.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira &&
                                            i.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == (int)Periodo.PRIOR_YTD3)
                                    {
                                        infoAdicionada = true;

                                        // Descriptions follow the same fixed-account rule as the
                                        // income statements above.
                                        if (!i.PlanoConta.IndicadorContaFixa)
                                        {
                                            i.DescricaoConta1 = inf.DescricaoConta1;
                                            i.DescricaoConta2 = inf.DescricaoConta2;
                                            i.DescricaoConta3 = inf.DescricaoConta3;
                                        }

                                        // Copia os valores caso o periodo ACTUAL_YTD esteja cadastrado.
                                        if (itrActualYTDAdicionado)
                                        {
                                            i.ValorConta1 = inf.ValorConta1;
                                            i.ValorConta2 = inf.ValorConta2;
                                            i.ValorConta3 = inf.ValorConta3;
                                            i.ValorConta4 = inf.ValorConta4;
                                            i.ValorConta5 = inf.ValorConta5;
                                            i.ValorConta6 = inf.ValorConta6;
                                            i.ValorConta7 = inf.ValorConta7;
                                            i.ValorConta8 = inf.ValorConta8;
                                            i.ValorConta9 = inf.ValorConta9;
                                            i.ValorConta10 = inf.ValorConta10;
                                            i.ValorConta11 = inf.ValorConta11;
                                            i.ValorConta12 = inf.ValorConta12;
                                        }
                                        // Zera os valores caso o periodo ACTUAL_YTD não esteja cadastrado.
                                        else
                                        {
                                            i.ValorConta1 = 0;
                                            i.ValorConta2 = 0;
                                            i.ValorConta3 = 0;
                                            i.ValorConta4 = 0;
                                            i.ValorConta5 = 0;
                                            i.ValorConta6 = 0;
                                            i.ValorConta7 = 0;
                                            i.ValorConta8 = 0;
                                            i.ValorConta9 = 0;
                                            i.ValorConta10 = 0;
                                            i.ValorConta11 = 0;
                                            i.ValorConta12 = 0;
                                        }

                                        break;
                                    }
                                }

                                if (!infoAdicionada)
                                {
                                    InfoFinaDFin novaInformacao = new InfoFinaDFin();
                                    novaInformacao.DescricaoConta1 = inf.DescricaoConta1;
                                    novaInformacao.DescricaoConta2 = inf.DescricaoConta2;
                                    novaInformacao.DescricaoConta3 = inf.DescricaoConta3;
                                    novaInformacao.PeriodoDemonstracaoFinanceira = inf.PeriodoDemonstracaoFinanceira;
                                    // The appended row is moved to PRIOR_YTD3 so it matches the
                                    // target column that the search above looks for.
                                    novaInformacao.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = (int)Periodo.PRIOR_YTD3;
                                    novaInformacao.PlanoConta = inf.PlanoConta;
                                    novaInformacao.ValorConta1 = 0;
                                    novaInformacao.ValorConta2 = 0;
                                    novaInformacao.ValorConta3 = 0;
                                    novaInformacao.ValorConta4 = 0;
                                    novaInformacao.ValorConta5 = 0;
                                    novaInformacao.ValorConta6 = 0;
                                    novaInformacao.ValorConta7 = 0;
                                    novaInformacao.ValorConta8 = 0;
                                    novaInformacao.ValorConta9 = 0;
                                    novaInformacao.ValorConta10 = 0;
                                    novaInformacao.ValorConta11 = 0;
                                    novaInformacao.ValorConta12 = 0;

                                    // Copia os valores caso o periodo ACTUAL_YTD esteja cadastrado.
                                    if (itrActualYTDAdicionado)
                                    {
                                        novaInformacao.ValorConta1 = inf.ValorConta1;
                                        novaInformacao.ValorConta2 = inf.ValorConta2;
                                        novaInformacao.ValorConta3 = inf.ValorConta3;
                                        novaInformacao.ValorConta4 = inf.ValorConta4;
                                        novaInformacao.ValorConta5 = inf.ValorConta5;
                                        novaInformacao.ValorConta6 = inf.ValorConta6;
                                        novaInformacao.ValorConta7 = inf.ValorConta7;
                                        novaInformacao.ValorConta8 = inf.ValorConta8;
                                        novaInformacao.ValorConta9 = inf.ValorConta9;
                                        novaInformacao.ValorConta10 = inf.ValorConta10;
                                        novaInformacao.ValorConta11 = inf.ValorConta11;
                                        novaInformacao.ValorConta12 = inf.ValorConta12;

                                        // A row is appended only when ACTUAL_YTD exists. Otherwise
                                        // the object built here is dropped, and the account gets
                                        // no PRIOR_YTD3 row.
                                        informacoesNovas.Add(novaInformacao);
                                    }
                                }
                            }
                        }

                        // Zerando os valores da DFC
                        foreach (InfoFinaDFin novaInf in informacoesNovas)
                        {
                            // The final pass clears every DFC_MI row still marked PRIOR_YTD,
                            // leaving values only in the PRIOR_YTD3 column filled above.
                            if (novaInf.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == ((int)TipoDemonstracaoFinanceira.DFC_MI).ToString() &&
                                    novaInf.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == (int)Periodo.PRIOR_YTD)
                            {
                                novaInf.ValorConta1 = 0;
                                novaInf.ValorConta2 = 0;
                                novaInf.ValorConta3 = 0;
                                novaInf.ValorConta4 = 0;
                                novaInf.ValorConta5 = 0;
                                novaInf.ValorConta6 = 0;
                                novaInf.ValorConta7 = 0;
                                novaInf.ValorConta8 = 0;
                                novaInf.ValorConta9 = 0;
                                novaInf.ValorConta10 = 0;
                                novaInf.ValorConta11 = 0;
                                novaInf.ValorConta12 = 0;
                            }
                        }
                        
                        #endregion
                    }
                }
            }

            // The returned list is the same object the caller passed by ref, already changed in
            // place.
            return informacoesNovas;
        }

        /// <summary>
        /// Copies balance sheet values (BP_PATRIMONIAL and BPP) from the last DFP into column 3 of
        /// the new ITR, scaling them through CompatibilizarValores. It uses the same company-type,
        /// non-null and ITR guards as the method above.
        /// </summary>
        public List<InfoFinaDFin> ReaproveitarFormularioDFPUltimoExercicioITR(ref List<InfoFinaDFin> informacoesNovas, FormularioDemonstracaoFinanceira formDFinNovo, Documento documentoNovo, long numeroSequencialDocumentoAntigo, IList<PeriodoDemonstracaoFinanceira> periodos, bool compatibilizarBalancos, char tipoCompatibilizacao)
        {
            FormularioDemonstracaoFinanceiraNegocios formularioDemonstracaoFinanceiraNegocios = new FormularioDemonstracaoFinanceiraNegocios();
            FormularioDemonstracaoFinanceira formAntigo = formularioDemonstracaoFinanceiraNegocios.Selecionar(numeroSequencialDocumentoAntigo);

            if (formDFinNovo.Documento.CompanhiaAberta.TipoEmpresa == formAntigo.Documento.CompanhiaAberta.TipoEmpresa)
            {
                if (documentoNovo != null)
                {
                    List<InfoFinaDFin> lstInformacoes = new List<InfoFinaDFin>();
                    lstInformacoes.AddRange(this.ListarAll(numeroSequencialDocumentoAntigo));

                    if (documentoNovo.CodigoTipoDocumento == (int)TipoDocumento.ITR)
                    {
                        #region "Verifica os Periodos Disponiveis no Formulario Antigo e Copia a Coluna de Valores do Novo Formulario"

                        foreach (InfoFinaDFin inf in lstInformacoes)
                        {
                            // Only balance sheet statement types are carried over. Rows of any
                            // other type in the old form are ignored.
                            if (inf.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == ((int)TipoDemonstracaoFinanceira.BP_PATRIMONIAL).ToString() ||
                                inf.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == ((int)TipoDemonstracaoFinanceira.BPP).ToString())
                            {
                                bool infoAdicionada = false;
                                foreach (InfoFinaDFin i in informacoesNovas)
                                {

                                    // Unlike the method above, a match also needs all three
                                    // descriptions to be equal. If an old account's wording
                                    // differs from the new row, a separate new row is appended
                                    // instead of updating the existing one.
                                    if (i.PlanoConta.NumeroConta == inf.PlanoConta.NumeroConta && i.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta == inf.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta &&
                                        i.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == inf.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira &&
                                            i.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira == inf.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira
                                         && i.DescricaoConta1 == inf.DescricaoConta1
                                         && i.DescricaoConta2 == inf.DescricaoConta2
                                         && i.DescricaoConta3 == inf.DescricaoConta3)
                                    {
                                        infoAdicionada = true;

                                        // Only column 3 is overwritten, from the old column 1. The
                                        // other columns of the matched row keep whatever they
                                        // held.
                                        i.ValorConta3 = CompatibilizarValores(compatibilizarBalancos, tipoCompatibilizacao, inf.ValorConta1);
                                        break;
                                    }
                                }

                                // An unmatched old account is appended with every column zero
                                // except column 3.
                                if (!infoAdicionada)
                                {
                                    InfoFinaDFin novaInformacao = new InfoFinaDFin();
                                    novaInformacao.DescricaoConta1 = inf.DescricaoConta1;
                                    novaInformacao.DescricaoConta2 = inf.DescricaoConta2;
                                    novaInformacao.DescricaoConta3 = inf.DescricaoConta3;
                                    novaInformacao.PeriodoDemonstracaoFinanceira = inf.PeriodoDemonstracaoFinanceira;
                                    novaInformacao.PlanoConta = inf.PlanoConta;
                                    novaInformacao.ValorConta1 = 0;
                                    novaInformacao.ValorConta2 = 0;
                                    novaInformacao.ValorConta3 = 0;
                                    novaInformacao.ValorConta4 = 0;
                                    novaInformacao.ValorConta5 = 0;
                                    novaInformacao.ValorConta6 = 0;
                                    novaInformacao.ValorConta7 = 0;
                                    novaInformacao.ValorConta8 = 0;
                                    novaInformacao.ValorConta9 = 0;
                                    novaInformacao.ValorConta10 = 0;
                                    novaInformacao.ValorConta11 = 0;
                                    novaInformacao.ValorConta12 = 0;
                                    // Column 3 is set after the blanket zeroing so the scaled
                                    // value is not cleared.
                                    novaInformacao.ValorConta3 = CompatibilizarValores(compatibilizarBalancos, tipoCompatibilizacao, inf.ValorConta1);

                                    informacoesNovas.Add(novaInformacao);
                                }
                            }
                        }
                        #endregion
                    }
                }
            }

            return informacoesNovas;
        }

        /// <summary>
        /// Converts a value between reporting scales. It returns zero for zero input, the value
        /// unchanged when compatibilizar is false, and otherwise divides or multiplies by 1000.
        /// </summary>
        public decimal CompatibilizarValores(bool compatibilizar, char tipoCompatibilidade, decimal valor)
        {
            decimal _valor = 0;
            // Zero input returns zero whatever the flags are.
            if (valor != 0)
            {
                if (compatibilizar)
                {
                    // 'D' divides. Example: 2500000 becomes 2500, and 1234 becomes 1.234 because
                    // decimal keeps the fraction.
                    if (tipoCompatibilidade == 'D')
                    {
                        _valor = (valor / 1000);
                    }
                    else
                    {
                        // Every character other than 'D' multiplies. Example: 2500 becomes
                        // 2500000. A result beyond decimal's range throws OverflowException.
                        _valor = (valor * 1000);
                    }
                }
                else
                {
                    _valor = valor;
                }
            }

            return _valor;
        }
        /// <summary>
        /// Saves each row, inserting it when its identifier is not found for its document and
        /// updating it otherwise. It then updates the pending status of the document taken from the
        /// last row. A non-zero numeroIdentificacaoPeriodo moves every row to that period before
        /// saving. Zero keeps each row's own period.
        /// </summary>
        public void SalvarValoresPlanoConta(List<InfoFinaDFin> informacoes, int numeroIdentificacaoPeriodo)
        {
            try
            {
                // Fixed-account values are adjusted on the list before any row is written, so the
                // stored values include that adjustment.
                AjustarValoresContasFixas(ref informacoes);

                foreach (InfoFinaDFin i in informacoes)
                {
                    // The document number is kept in a field and overwritten on each pass, so
                    // after the loop it holds the last row's document. With an empty list, the
                    // field keeps its value from an earlier call.
                    _numeroSequencialDocumento = i.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;

                    // A new data-access object is opened and disposed for each row.
                    using (InfoFinaDFinDados infoDFinDados = new InfoFinaDFinDados(Database, ASSINATURA_INFO_FINA_DFIN))
                    {
                        if (numeroIdentificacaoPeriodo != 0)
                        {
                            i.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = numeroIdentificacaoPeriodo;
                        }

                        // Whether the row already exists decides insert or update. The lookup uses
                        // the row's current identifier within its document.
                        if (infoDFinDados.Selecionar(_numeroSequencialDocumento, i.NumeroIdentificadorInfoFinaDFin) == null)
                        {
                            i.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
                            // The identifier returned by the insert is written back to the row, so
                            // saving the same list again updates these rows.
                            i.NumeroIdentificadorInfoFinaDFin = infoDFinDados.Salvar(i);
                        }
                        else
                        {
                            infoDFinDados.Atualizar(i);
                        }
                    }
                }

                // Runs only after every row is saved. If a row fails, the exception skips this
                // call.
                AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
            }
            catch (Exception)
            {
                // The bare throw rethrows the original exception with its stack trace intact.
                throw;
            }
        }

        /// <summary>
        /// Deletes one stored column: the rows of the given document, information type and period.
        /// The work is passed to the data layer inside a disposed data-access object.
        /// </summary>
        public void ExcluirDadosColuna(long numeroSequencialDocumento, string codigoTipoInformacaoFinanceira, int numeroIdentificacaoPeriodo)
        {
            try
            {
                using (InfoFinaDFinDados infoDFinDados = new InfoFinaDFinDados(Database, ASSINATURA_INFO_FINA_DFIN))
                {
                    infoDFinDados.ExcluirDadosColuna(numeroSequencialDocumento, codigoTipoInformacaoFinanceira, numeroIdentificacaoPeriodo);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Validates a working copy of the rows. It returns a table of LinhaConta, ColunaConta and
        /// Mensagem rows, and an empty table means no problems were found.
        /// </summary>
        public DataTable ValidarContas(List<InfoFinaDFin> ifEspelho, int codigoTipoDemonstracaoFinanceira, int codigoTipoInformacaoFinanceira, int numeroIdentificacaoPeriodo)
        {
            // The message table is a class field that is recreated on every call. The validation
            // helpers add their rows to it.
            dtMensagens = new DataTable();
            dtMensagens.Columns.Add("LinhaConta");
            dtMensagens.Columns.Add("ColunaConta");
            dtMensagens.Columns.Add("Mensagem");

            ValidarPorNivel(ifEspelho);

            // Formula checks run only when the level checks found nothing, so one call reports
            // errors from at most one of the two stages.
            if (!(dtMensagens.Rows.Count > 0))
            {
                ValidarPorFormula(ifEspelho);
            }

            // The returned table is the same one held in the field, so a later call replaces it
            // with a new instance.
            return dtMensagens;
        }      
    }
}
