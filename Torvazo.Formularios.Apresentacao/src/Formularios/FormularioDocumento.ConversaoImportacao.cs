/*
 * Converts the rows of an imported financial-statement file into InfoFinaDFin records for the
 * document open in this form, and saves them only when the import produced no errors.
 * ValidarImportacaoArquivo runs the import. It asks before overwriting rows already saved for the
 * document, picks template 1 or 2 from the document type and period dates, and loads the
 * plan-of-accounts details and the individual and consolidated cash-flow lists. It then passes
 * them to CarregarLista and calls SalvarInformacoes only if _errosArquivoImportacao stays empty.
 * ConverterEntidade maps one imported row onto a template row, putting each file column into a
 * value slot chosen by document type (DFP or ITR), statement type and ITR quarter, and rejects
 * rows that break its rules. Rejections are recorded with GravarErroImportacao and counted in
 * qtdeErros. In ITR documents each slot is also gated by the itr* period fields the form holds.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Utilidades;
using Microsoft.Office.Interop.Excel;
using MetroFramework.Forms;


namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioDocumento : FormularioBase, IFormulario
    {
        #region Propriedades

        /// <summary>
        /// Builds a new row from one imported line (entidadeIn) and its plan-of-accounts template
        /// row (informacao). Template fields and values are copied first; then the DMPL branch or
        /// the other-statements branch overwrites the account number and value slots from the file.
        /// Returns null when entidadeIn is null. It also returns null when a check fails, after the
        /// message is recorded and qtdeErros is incremented, so a null result means either no input
        /// or a rejected row.
        /// </summary>
        public InfoFinaDFin ConverterEntidade(ArquivoImportacaoSecuritizadora entidadeIn, InfoFinaDFin informacao, 
            TipoArquivoImportacao tipoArquivo, IList<DetalhePlanoConta> listaFCIndividual, IList<DetalhePlanoConta> listaFCConsolidado, int numVersaoPC)
        {
            // Set only for a free (non-fixed) account whose three language descriptions all ended
            // up empty. It then makes any non-zero imported value reject the row with the message
            // about a free account without a description.
            bool bNaoVerificarContaNula = false;
            InfoFinaDFin entidadeOut = null;

            if (entidadeIn != null)
            {
                entidadeOut = new InfoFinaDFin();

                // Identity and plan-of-accounts attributes come from the template row. The
                // document sequence number and company type come from the managers, so they
                // reflect the document open in this form.
                entidadeOut.NumeroIdentificadorInfoFinaDFin = informacao.NumeroIdentificadorInfoFinaDFin;
                entidadeOut.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = _documentoGerenciador.RetornarNumeroSequencialDocumento();
                entidadeOut.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa = _formularioDemonstracaoFinanceiraGerenciador.RetornarTipoEmpresa();
                entidadeOut.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento = informacao.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento;
                entidadeOut.PlanoConta.VersaoPlanoConta = informacao.PlanoConta.VersaoPlanoConta;
                entidadeOut.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = informacao.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta;
                entidadeOut.PlanoConta.IndicadorContaFixa = informacao.PlanoConta.IndicadorContaFixa;
                entidadeOut.PlanoConta.IndicadorDecimal = informacao.PlanoConta.IndicadorDecimal;
                entidadeOut.PlanoConta.IndicadorValidacaoNivel = informacao.PlanoConta.IndicadorValidacaoNivel;
                entidadeOut.PlanoConta.NumeroOrdemConta = informacao.PlanoConta.NumeroOrdemConta;
                entidadeOut.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = informacao.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo;



                //Setar versão do plano de conta do arquivo de upload
                entidadeOut.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = numVersaoPC.ToString();


                // Seeds all twelve slots with the template values. Each branch below overwrites
                // only the slots its statement and period use. Any slot not assigned there keeps
                // the template value, including when a period guard below is false.
                entidadeOut.ValorConta1 = informacao.ValorConta1;
                entidadeOut.ValorConta2 = informacao.ValorConta2;
                entidadeOut.ValorConta3 = informacao.ValorConta3;
                entidadeOut.ValorConta4 = informacao.ValorConta4;
                entidadeOut.ValorConta5 = informacao.ValorConta5;
                entidadeOut.ValorConta6 = informacao.ValorConta6;
                entidadeOut.ValorConta7 = informacao.ValorConta7;
                entidadeOut.ValorConta8 = informacao.ValorConta8;
                entidadeOut.ValorConta9 = informacao.ValorConta9;
                entidadeOut.ValorConta10 = informacao.ValorConta10;
                entidadeOut.ValorConta11 = informacao.ValorConta11;
                entidadeOut.ValorConta12 = informacao.ValorConta12;

                // Fixed accounts keep the template description, but only the slot for the
                // configured language is copied: pt-BR to 1, en-US to 2, es-ES to 3. The other two
                // stay unset, and any other language setting copies none.
                if (entidadeOut.PlanoConta.IndicadorContaFixa)
                {
                    switch (Idioma.IdiomaConfigurado.ToUpper())
                    {
                        case "PT-BR":
                            entidadeOut.DescricaoConta1 = informacao.DescricaoConta1;
                            break;
                        case "EN-US":
                            entidadeOut.DescricaoConta2 = informacao.DescricaoConta2;
                            break;
                        case "ES-ES":
                            entidadeOut.DescricaoConta3 = informacao.DescricaoConta3;
                            break;
                    }
                }

                // This test reads the statement type taken from the template's plan version. DMPL
                // rows are read as ArquivoImportacaoDmpl, with up to eight value columns; every
                // other type is read as ArquivoImportacaoDemonstracaoFinanceira.
                if (entidadeOut.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DMPL).ToString())
                {
                    // For free accounts the description comes from the file, trimmed, into the
                    // configured language's slot. An empty string leaves all three slots as they
                    // were.
                    if (!entidadeOut.PlanoConta.IndicadorContaFixa && (((ArquivoImportacaoDmpl) entidadeIn).DescricaoConta != string.Empty))
                    {
                        switch (Idioma.IdiomaConfigurado.ToUpper())
                        {
                            case "PT-BR":
                                entidadeOut.DescricaoConta1 = ((ArquivoImportacaoDmpl) entidadeIn).DescricaoConta.Trim();
                                break;
                            case "EN-US":
                                entidadeOut.DescricaoConta2 = ((ArquivoImportacaoDmpl) entidadeIn).DescricaoConta.Trim();
                                break;
                            case "ES-ES":
                                entidadeOut.DescricaoConta3 = ((ArquivoImportacaoDmpl) entidadeIn).DescricaoConta.Trim();
                                break;
                        }
                    }
                    // A free account with no description in any language is flagged, so the value
                    // checks below can reject the row if it carries amounts.
                    if (!entidadeOut.PlanoConta.IndicadorContaFixa)
                    {
                        if (string.IsNullOrEmpty(entidadeOut.DescricaoConta1) && string.IsNullOrEmpty(entidadeOut.DescricaoConta2) &&
                            string.IsNullOrEmpty(entidadeOut.DescricaoConta3))
                        {
                            bNaoVerificarContaNula = true;
                        }
                    }

                    entidadeOut.PlanoConta.NumeroConta = ((ArquivoImportacaoDmpl) entidadeIn).NumeroConta;
                    // The period identifier comes from the file row itself, converted to int,
                    // replacing the template period copied earlier.
                    entidadeOut.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = Convert.ToInt32(entidadeIn.PeriodoDemonstracaoFinanceira);
                    // Columns 1 to 6 are always read. Unparsable text becomes 0 through
                    // TratarCampoDecimal, so it never trips the missing-description check.
                    entidadeOut.ValorConta1 = TratarCampoDecimal(((ArquivoImportacaoDmpl)entidadeIn).ValorConta1);
                    entidadeOut.ValorConta2 = TratarCampoDecimal(((ArquivoImportacaoDmpl)entidadeIn).ValorConta2);
                    entidadeOut.ValorConta3 = TratarCampoDecimal(((ArquivoImportacaoDmpl)entidadeIn).ValorConta3);
                    entidadeOut.ValorConta4 = TratarCampoDecimal(((ArquivoImportacaoDmpl)entidadeIn).ValorConta4);
                    entidadeOut.ValorConta5 = TratarCampoDecimal(((ArquivoImportacaoDmpl)entidadeIn).ValorConta5);
                    entidadeOut.ValorConta6 = TratarCampoDecimal(((ArquivoImportacaoDmpl)entidadeIn).ValorConta6);

                    // Column 7 is read for individual statements only when the company type is
                    // Bancos, and consolidated statements read columns 7 and 8. In any other
                    // combination slots 7 and 8 keep the template values.
                    if (Convert.ToInt32(entidadeOut.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira) == (int) TipoInformacaoFinanceira.Individual &&
                        _formularioDemonstracaoFinanceiraGerenciador.RetornarTipoEmpresa() == (int) TipoEmpresa.Bancos)
                    {
                        entidadeOut.ValorConta7 = TratarCampoDecimal(((ArquivoImportacaoDmpl)entidadeIn).ValorConta7);

                    }
                    else if (Convert.ToInt32(entidadeOut.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira) == Convert.ToInt32(TipoInformacaoFinanceira.Consolidado))
                    {
                        entidadeOut.ValorConta7 = TratarCampoDecimal(((ArquivoImportacaoDmpl)entidadeIn).ValorConta7);
                        entidadeOut.ValorConta8 = TratarCampoDecimal(((ArquivoImportacaoDmpl)entidadeIn).ValorConta8);
                    }

                    // A flagged free account fails if any checked slot is non-zero. Individual
                    // statements check slots 1 to 6; any other info type checks 1 to 8. For
                    // example, slot 3 = 150.00 with no description records the error and returns
                    // null.
                    if (bNaoVerificarContaNula)
                    {
                        if (Convert.ToInt32(entidadeOut.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira) == Convert.ToInt32(TipoInformacaoFinanceira.Individual))
                        {
                            if ((entidadeOut.ValorConta1 != 0) || (entidadeOut.ValorConta2 != 0) || (entidadeOut.ValorConta3 != 0) ||
                                (entidadeOut.ValorConta4 != 0) || (entidadeOut.ValorConta5 != 0) || (entidadeOut.ValorConta6 != 0))
                            {
                                GravarErroImportacao("Conta Livre " + entidadeOut.PlanoConta.NumeroConta + " com descrição não preenchida para os valores informados.", 0);
                                qtdeErros++;
                                return null;
                            }
                        }
                        else
                        {
                            if ((entidadeOut.ValorConta1 != 0) || (entidadeOut.ValorConta2 != 0) || (entidadeOut.ValorConta3 != 0) ||
                                (entidadeOut.ValorConta4 != 0) || (entidadeOut.ValorConta5 != 0) || (entidadeOut.ValorConta6 != 0) ||
                                (entidadeOut.ValorConta7 != 0) || (entidadeOut.ValorConta8 != 0))
                            {
                                GravarErroImportacao("Conta Livre " + entidadeOut.PlanoConta.NumeroConta + " com descrição não preenchida para os valores informados.", 0);
                                qtdeErros++;
                                return null;
                            }
                        } 
                    }
                }
                else
                {
                    // From here on the statement type is the one stated by the file row, not the
                    // template's. The branch selection below and the cash-flow check at the end
                    // both follow the file.
                    entidadeOut.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = ((ArquivoImportacaoDemonstracaoFinanceira)entidadeIn).CodigoTipoDemonstracaoFinanceira;


                    // Same language-slot rule as in the DMPL branch, except that the file
                    // description is stored without trimming.
                    if (!entidadeOut.PlanoConta.IndicadorContaFixa && (((ArquivoImportacaoDemonstracaoFinanceira) entidadeIn).DescricaoConta != string.Empty))
                    {
                        switch (Idioma.IdiomaConfigurado.ToUpper())
                        {
                            case "PT-BR":
                                entidadeOut.DescricaoConta1 = ((ArquivoImportacaoDemonstracaoFinanceira) entidadeIn).DescricaoConta;
                                break;
                            case "EN-US":
                                entidadeOut.DescricaoConta2 = ((ArquivoImportacaoDemonstracaoFinanceira) entidadeIn).DescricaoConta;
                                break;
                            case "ES-ES":
                                entidadeOut.DescricaoConta3 = ((ArquivoImportacaoDemonstracaoFinanceira) entidadeIn).DescricaoConta;
                                break;
                        }
                    }

                    if (!entidadeOut.PlanoConta.IndicadorContaFixa)
                    {
                        if (string.IsNullOrEmpty(entidadeOut.DescricaoConta1) && string.IsNullOrEmpty(entidadeOut.DescricaoConta2) &&
                            string.IsNullOrEmpty(entidadeOut.DescricaoConta3))
                        {
                            bNaoVerificarContaNula = true;
                        }
                    }

                    // DFP maps file columns 1, 2 and 3 directly to slots 1, 2 and 3, with no
                    // period guards. ITR below spreads the columns over other slots depending on
                    // statement type and quarter.
                    if (_documentoGerenciador.RetornarTipoDocumento() == Convert.ToInt32(TipoDocumento.FormularioDemonstracaoFinanceiraPadronizadaDfp))
                    {
                        entidadeOut.PlanoConta.NumeroConta = ((ArquivoImportacaoDemonstracaoFinanceira) entidadeIn).NumeroConta;
                        entidadeOut.ValorConta1 = TratarCampoDecimal(((ArquivoImportacaoDemonstracaoFinanceira) entidadeIn).ValorConta);
                        entidadeOut.ValorConta2 = TratarCampoDecimal(((ArquivoImportacaoDemonstracaoFinanceira) entidadeIn).ValorConta2);
                        entidadeOut.ValorConta3 = TratarCampoDecimal(((ArquivoImportacaoDemonstracaoFinanceira) entidadeIn).ValorConta3);

                        if (bNaoVerificarContaNula)
                        {
                            if ((entidadeOut.ValorConta1 != 0) || (entidadeOut.ValorConta2 != 0) || (entidadeOut.ValorConta3 != 0))
                            {
                                GravarErroImportacao("Conta Livre " + entidadeOut.PlanoConta.NumeroConta + " com descrição não preenchida para os valores informados.", 0);
                                qtdeErros++;
                                return null;
                            }
                        }
                    }
                    else
                    {
                        // Quarter number of the ITR. DRE and DRA assign values only when it is 1,
                        // 2 or 3; for any other number their slots keep the template values.
                        int numTrimestreItr = Convert.ToInt32(_periodoDemonstracaoFinanceiraGerenciador.RetornarNumeroTrimestreItr());

                        entidadeOut.PlanoConta.NumeroConta = ((ArquivoImportacaoDemonstracaoFinanceira) entidadeIn).NumeroConta;

                        // Assets and liabilities use the same mapping: file column 1 goes to slot
                        // 2 when itrTrimAtual exists, and column 2 goes to slot 3 when
                        // itrExAnterior exists. A period counts as existing only if the field is
                        // non-null and its end date is not DateTime.MinValue.
                        if (entidadeOut.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.BalancoPatrimonialAtivo).ToString())
                        {
                            if (itrTrimAtual != null && itrTrimAtual.DataFimPeriodo != DateTime.MinValue)
                                entidadeOut.ValorConta2 = TratarCampoDecimal(((ArquivoImportacaoDemonstracaoFinanceira) entidadeIn).ValorConta);
                            if (itrExAnterior != null && itrExAnterior.DataFimPeriodo != DateTime.MinValue)
                                entidadeOut.ValorConta3 = TratarCampoDecimal(((ArquivoImportacaoDemonstracaoFinanceira) entidadeIn).ValorConta2);

                            if (bNaoVerificarContaNula)
                            {
                                if ((entidadeOut.ValorConta2 != 0) || (entidadeOut.ValorConta3 != 0))
                                {
                                    GravarErroImportacao("Conta Livre " + entidadeOut.PlanoConta.NumeroConta + " com descrição não preenchida para os valores informados.", 0);
                                    qtdeErros++;
                                    return null;
                                }
                            }
                        } else if (entidadeOut.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.BalancoPatrimonialPassivo).ToString())
                        {
                            if (itrTrimAtual != null && itrTrimAtual.DataFimPeriodo != DateTime.MinValue)
                                entidadeOut.ValorConta2 = TratarCampoDecimal(((ArquivoImportacaoDemonstracaoFinanceira) entidadeIn).ValorConta);
                            if (itrExAnterior != null && itrExAnterior.DataFimPeriodo != DateTime.MinValue)
                                entidadeOut.ValorConta3 = TratarCampoDecimal(((ArquivoImportacaoDemonstracaoFinanceira) entidadeIn).ValorConta2);

                            if (bNaoVerificarContaNula)
                            {
                                if ((entidadeOut.ValorConta2 != 0) || (entidadeOut.ValorConta3 != 0))
                                {
                                    GravarErroImportacao("Conta Livre " + entidadeOut.PlanoConta.NumeroConta + " com descrição não preenchida para os valores informados.", 0);
                                    qtdeErros++;
                                    return null;
                                } 
                            }
                        }else if (entidadeOut.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DRE).ToString())
                        {
                            // In quarter 1 only two file columns are used: column 1 goes to slot 4
                            // (guarded by itrTrimAtual) and column 2 goes to slot 6 (guarded by
                            // itrAcumAtual).
                            if (numTrimestreItr == 1)
                            {
                                if (itrTrimAtual != null && itrTrimAtual.DataFimPeriodo != DateTime.MinValue)
                                    entidadeOut.ValorConta4 = TratarCampoDecimal(((ArquivoImportacaoDemonstracaoFinanceira) entidadeIn).ValorConta);
                                if (itrAcumAtual != null && itrAcumAtual.DataFimPeriodo != DateTime.MinValue)
                                    entidadeOut.ValorConta6 = TratarCampoDecimal(((ArquivoImportacaoDemonstracaoFinanceira) entidadeIn).ValorConta2);

                                if (bNaoVerificarContaNula)
                                {
                                    if ((entidadeOut.ValorConta4 != 0) || (entidadeOut.ValorConta6 != 0))
                                    {
                                        GravarErroImportacao("Conta Livre " + entidadeOut.PlanoConta.NumeroConta + " com descrição não preenchida para os valores informados.", 0);
                                        qtdeErros++;
                                        return null;
                                    }
                                }
                            }
                            // Quarters 2 and 3 use four columns: 1 to slot 2, 2 to slot 4, 3 to
                            // slot 5 and 4 to slot 6, each behind its own period field. The single
                            // | evaluates both comparisons but gives the same result as ||. For
                            // example, in quarter 2 with itrIgualTrim null, slot 5 keeps its
                            // template value.
                            if (numTrimestreItr == 2 | numTrimestreItr == 3)
                            {
                                if (itrTrimAtual != null && itrTrimAtual.DataFimPeriodo != DateTime.MinValue)
                                    entidadeOut.ValorConta2 = TratarCampoDecimal(((ArquivoImportacaoDemonstracaoFinanceira) entidadeIn).ValorConta);
                                if (itrAcumAtual != null && itrAcumAtual.DataFimPeriodo != DateTime.MinValue)
                                    entidadeOut.ValorConta4 = TratarCampoDecimal(((ArquivoImportacaoDemonstracaoFinanceira) entidadeIn).ValorConta2);
                                if (itrIgualTrim != null && itrIgualTrim.DataFimPeriodo != DateTime.MinValue)
                                    entidadeOut.ValorConta5 = TratarCampoDecimal(((ArquivoImportacaoDemonstracaoFinanceira) entidadeIn).ValorConta3);
                                if (itrAcumAnterior != null && itrAcumAnterior.DataFimPeriodo != DateTime.MinValue)
                                    entidadeOut.ValorConta6 = TratarCampoDecimal(((ArquivoImportacaoDemonstracaoFinanceira) entidadeIn).ValorConta4);

                                if (bNaoVerificarContaNula)
                                {
                                    if ((entidadeOut.ValorConta2 != 0) || (entidadeOut.ValorConta4 != 0) || (entidadeOut.ValorConta5 != 0) || (entidadeOut.ValorConta6 != 0))
                                    {
                                        GravarErroImportacao("Conta Livre " + entidadeOut.PlanoConta.NumeroConta + " com descrição não preenchida para os valores informados.", 0);
                                        qtdeErros++;
                                        return null;
                                    } 
                                }
                            }
                        }
                        else if (entidadeOut.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DRA).ToString())
                        {
                            // DRA follows the same column-to-slot mapping as DRE for quarters 1, 2
                            // and 3.
                            if (numTrimestreItr == 1)
                            {
                                if (itrTrimAtual != null && itrTrimAtual.DataFimPeriodo != DateTime.MinValue)
                                    entidadeOut.ValorConta4 = TratarCampoDecimal(((ArquivoImportacaoDemonstracaoFinanceira) entidadeIn).ValorConta);
                                if (itrAcumAtual != null && itrAcumAtual.DataFimPeriodo != DateTime.MinValue)
                                    entidadeOut.ValorConta6 = TratarCampoDecimal(((ArquivoImportacaoDemonstracaoFinanceira) entidadeIn).ValorConta2);

                                if (bNaoVerificarContaNula)
                                {
                                    if ((entidadeOut.ValorConta4 != 0) || (entidadeOut.ValorConta6 != 0))
                                    {
                                        GravarErroImportacao("Conta Livre " + entidadeOut.PlanoConta.NumeroConta + " com descrição não preenchida para os valores informados.", 0);
                                        qtdeErros++;
                                        return null;
                                    }
                                }
                            }
                            if (numTrimestreItr == 2 | numTrimestreItr == 3)
                            {
                                if (itrTrimAtual != null && itrTrimAtual.DataFimPeriodo != DateTime.MinValue)
                                    entidadeOut.ValorConta2 = TratarCampoDecimal(((ArquivoImportacaoDemonstracaoFinanceira) entidadeIn).ValorConta);
                                if (itrAcumAtual != null && itrAcumAtual.DataFimPeriodo != DateTime.MinValue)
                                    entidadeOut.ValorConta4 = TratarCampoDecimal(((ArquivoImportacaoDemonstracaoFinanceira) entidadeIn).ValorConta2);
                                if (itrIgualTrim != null && itrIgualTrim.DataFimPeriodo != DateTime.MinValue)
                                    entidadeOut.ValorConta5 = TratarCampoDecimal(((ArquivoImportacaoDemonstracaoFinanceira) entidadeIn).ValorConta3);
                                // Unlike the other guards here, slot 6 is filled whenever
                                // itrAcumAnterior is non-null, even if its end date is
                                // DateTime.MinValue.
                                if (itrAcumAnterior != null)
                                    entidadeOut.ValorConta6 = TratarCampoDecimal(((ArquivoImportacaoDemonstracaoFinanceira) entidadeIn).ValorConta4);

                                if (bNaoVerificarContaNula)
                                {
                                    if ((entidadeOut.ValorConta2 != 0) || (entidadeOut.ValorConta4 != 0) || (entidadeOut.ValorConta5 != 0) || (entidadeOut.ValorConta6 != 0))
                                    {
                                        GravarErroImportacao("Conta Livre " + entidadeOut.PlanoConta.NumeroConta + " com descrição não preenchida para os valores informados.", 0);
                                        qtdeErros++;
                                        return null;
                                    } 
                                }
                            }
                        }
                        else if (entidadeOut.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DFC_MD).ToString())
                        {
                            // Both cash-flow methods use only the accumulated periods: column 1
                            // goes to slot 4 when itrAcumAtual exists, and column 2 goes to slot 6
                            // when itrAcumAnterior exists.
                            if (itrAcumAtual != null && itrAcumAtual.DataFimPeriodo != DateTime.MinValue)
                                entidadeOut.ValorConta4 = TratarCampoDecimal(((ArquivoImportacaoDemonstracaoFinanceira) entidadeIn).ValorConta);
                            if (itrAcumAnterior != null && itrAcumAnterior.DataFimPeriodo != DateTime.MinValue)
                                entidadeOut.ValorConta6 = TratarCampoDecimal(((ArquivoImportacaoDemonstracaoFinanceira) entidadeIn).ValorConta2);

                            if (bNaoVerificarContaNula)
                            {
                                if ((entidadeOut.ValorConta4 != 0) || (entidadeOut.ValorConta6 != 0))
                                {
                                    GravarErroImportacao("Conta Livre " + entidadeOut.PlanoConta.NumeroConta + " com descrição não preenchida para os valores informados.", 0);
                                    qtdeErros++;
                                    return null;
                                }
                            }
                        }
                        else if (entidadeOut.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DFC_MI).ToString())
                        {
                            if (itrAcumAtual != null && itrAcumAtual.DataFimPeriodo != DateTime.MinValue)
                                entidadeOut.ValorConta4 = TratarCampoDecimal(((ArquivoImportacaoDemonstracaoFinanceira) entidadeIn).ValorConta);
                            if (itrAcumAnterior != null && itrAcumAnterior.DataFimPeriodo != DateTime.MinValue)
                                entidadeOut.ValorConta6 = TratarCampoDecimal(((ArquivoImportacaoDemonstracaoFinanceira) entidadeIn).ValorConta2);

                            if (bNaoVerificarContaNula)
                            {
                                if ((entidadeOut.ValorConta4 != 0) || (entidadeOut.ValorConta6 != 0))
                                {
                                    GravarErroImportacao("Conta Livre " + entidadeOut.PlanoConta.NumeroConta + " com descrição não preenchida para os valores informados.", 0);
                                    qtdeErros++;
                                    return null;
                                }
                            }
                        } else if(entidadeOut.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DVA).ToString())
                        {
                            // DVA fills the same slots as the cash-flow statements but checks only
                            // that the period objects are non-null, not their end dates.
                            if (itrAcumAtual != null)
                                entidadeOut.ValorConta4 = TratarCampoDecimal(((ArquivoImportacaoDemonstracaoFinanceira) entidadeIn).ValorConta);
                            if (itrAcumAnterior != null)
                                entidadeOut.ValorConta6 = TratarCampoDecimal(((ArquivoImportacaoDemonstracaoFinanceira) entidadeIn).ValorConta2);

                            if (bNaoVerificarContaNula)
                            {
                                if ((entidadeOut.ValorConta4 != 0) || (entidadeOut.ValorConta6 != 0))
                                {
                                    GravarErroImportacao("Conta Livre " + entidadeOut.PlanoConta.NumeroConta + " com descrição não preenchida para os valores informados.", 0);
                                    qtdeErros++;
                                    return null;
                                }
                            }
                    }
                    }



                    // Applies to DFC rows from both DFP and ITR. The account number must appear in
                    // the detail list for the chosen cash-flow method, individual or consolidated
                    // according to the row's info type. Otherwise the row is rejected with a
                    // message naming that info type.
                    if ((entidadeOut.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DFC_MI).ToString()) ||
                        (entidadeOut.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DFC_MD).ToString()))
                    {
                        if (!ValidarImportacaoFluxoCaixa(entidadeOut.PlanoConta.NumeroConta, entidadeOut.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira, listaFCIndividual, listaFCConsolidado))
                        {
                            var tipoInfoFinacneira = ((entidadeOut.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira == Convert.ToInt32(TipoInformacaoFinanceira.Individual).ToString()) ? "Individual" : "Consolidado");
                            GravarErroImportacao("Conta " + entidadeOut.PlanoConta.NumeroConta + " não corresponde ao Método de Fluxo Caixa informado para tipo de Demonstração " + tipoInfoFinacneira, 0);
                            qtdeErros++;
                            return null;
                        }
                    }
                }
            }

            // Reached with a populated row when every check passed, or with null when entidadeIn
            // was null.
            return entidadeOut;
        }

        /// <summary>
        /// Converts an imported text cell with Convert.ToDecimal, which uses the current culture
        /// and returns 0 for null. Any failure, such as a bad format or overflow, also yields 0.
        /// Under pt-BR, "1.234,56" gives 1234.56 and "abc" gives 0.
        /// </summary>
        private decimal TratarCampoDecimal(string valor)
        {
            try
            {
                return Convert.ToDecimal(valor);

            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Drives the import from confirmation to save. fcIndividual and fcConsolidado must be
        /// integer strings, since int.Parse throws otherwise. When the user declines to overwrite,
        /// the method returns with the pending import state cleared.
        /// </summary>
        private void ValidarImportacaoArquivo(bool bInd, bool bCons, string fcIndividual, string fcConsolidado)
        {
            // The Individual filter is used only when the file has individual data and no
            // consolidated data; otherwise 0 is passed to ListarDetalhePlanoConta.
            int codigoTipoInfoFinanceira = 0;
            if (bInd && !bCons)
            {
                codigoTipoInfoFinanceira = (int)TipoInformacaoFinanceira.Individual;
            }

            var resultadoEmprestimoSecuritizado = new List<InfoFinaDFin>();
            var gerenciador = new InfoFinaDFinGerenciador();
            // Rows already saved for this document. A non-empty result means the import would
            // overwrite them, so the user is asked first.
            resultadoEmprestimoSecuritizado = gerenciador.Selecionar(_documentoGerenciador.RetornarNumeroSequencialDocumento());

            if (resultadoEmprestimoSecuritizado.Count != 0)
            {
                string mensagem = "Há demonstrações financeiras gravadas neste formulário. \n";
                mensagem += "Deseja sobrescrever os dados, alterando as informações anteriores ?";
                // Declining clears every pending import list, the error text and
                // acionouImportacao, so nothing from this attempt can be saved later.
                if (ExibirMensagens.PerguntaSimNao(this, "Atenção", mensagem, false) == DialogResult.No)
                {
                    listaSalvar = null;
                    listaDmpl = null;
                    _listaRegistrosDemonstracaoFinanceiraImportacao = null;
                    _listaRegistrosDmplImportacao = null;
                    _errosArquivoImportacao = null;
                    acionouImportacao = false;
                    return;
                }
            }

            var tipoEmpresa = _formularioDemonstracaoFinanceiraGerenciador.RetornarTipoEmpresa();
            // Template 2 applies to ITR documents whose quarter number is at least 1 and whose
            // quarter starts after 2017. It also applies to DFP documents whose last DFP starts
            // after 2017; everything else uses template 1. For example, ITR quarter 2 starting in
            // 2018 gives 2, and a DFP whose last period starts in 2017 gives 1.
            var tipoTemplate = ((_documentoGerenciador.RetornarTipoDocumento() == (int)TipoDocumento.FormularioDemonstracaoFinanceiraCadastralItr
                                                     && int.Parse(_periodoDemonstracaoFinanceiraGerenciador.RetornarNumeroTrimestreItr().ToString()) >= 1
                                                     && _periodoDemonstracaoFinanceiraGerenciador.RetornarDataInicioTrimestreItr().Year > 2017) ||
                                                    (_documentoGerenciador.RetornarTipoDocumento() == (int)TipoDocumento.FormularioDemonstracaoFinanceiraPadronizadaDfp
                                                     && _periodoDemonstracaoFinanceiraGerenciador.RetornarDataInicioUltimoDfp().Year > 2017)
                                                     ? 2 : 1);

            // General account details, filtered by company type, template and the info-type code
            // chosen above, are merged into the saved rows by FormatarLista, which receives the
            // list by reference.
            var registrosEmprestimoSecuritizadoDb = gerenciador.ListarDetalhePlanoConta(tipoEmpresa, 0, 0, tipoTemplate, codigoTipoInfoFinanceira);
            FormatarLista(ref resultadoEmprestimoSecuritizado, registrosEmprestimoSecuritizadoDb);

            // One detail list per cash-flow method, individual and consolidated. ConverterEntidade
            // checks DFC account numbers against these lists through ValidarImportacaoFluxoCaixa.
            var listaFCIndividual = gerenciador.ListarDetalhePlanoConta(tipoEmpresa, CodigoTipoDocumento, int.Parse(fcIndividual), tipoTemplate, (int)TipoInformacaoFinanceira.Individual);
            var listaFCConsolidado = gerenciador.ListarDetalhePlanoConta(tipoEmpresa, CodigoTipoDocumento, int.Parse(fcConsolidado), tipoTemplate, (int)TipoInformacaoFinanceira.Consolidado);

            // CarregarLista must run before the check below, because that check reads the
            // _errosArquivoImportacao it leaves behind.
            CarregarLista(resultadoEmprestimoSecuritizado, listaFCIndividual, listaFCConsolidado, tipoTemplate);

            // Null or empty error text means a clean import. Otherwise nothing is saved and no
            // success message is shown from here.
            if (string.IsNullOrEmpty(_errosArquivoImportacao))
            {
                SalvarInformacoes();
                ExibirMensagens.Informacao(MdiParent, "Atenção", "Importação de dados realizada com Sucesso.");
            }
        }

        /// <summary>
        /// Linear search for the account number in the list that matches the info type. The code is
        /// compared as a string with Individual's numeric value, and any other code searches the
        /// consolidated list. An empty list, or an account not present, gives false.
        /// </summary>
        private bool ValidarImportacaoFluxoCaixa(string numeroConta, string codigoTipoInformacaoFinanceira, IList<DetalhePlanoConta> listaFCIndividual, IList<DetalhePlanoConta> listaFCConsolidado)
        {
            var contaValida = false;

            if (codigoTipoInformacaoFinanceira == ((int)TipoInformacaoFinanceira.Individual).ToString())
            {
                for (int i = 0; i < listaFCIndividual.Count; i++)
                {
                    if (listaFCIndividual[i].PlanoConta.NumeroConta == numeroConta)
                    {
                        contaValida = true;
                        break;
                    }
                }
            }
            else
            {
                for (int i = 0; i < listaFCConsolidado.Count; i++)
                {
                    if (listaFCConsolidado[i].PlanoConta.NumeroConta == numeroConta)
                    {
                        contaValida = true;
                        break;
                    }
                }
            }

            return contaValida;
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // Removes the language-change handler on both dispose paths, so the event no longer
            // references this form or calls its handler after disposal.
            LiteralGerenciador.IdiomaAlterado -= LiteralGerenciador_IdiomaAlterado;
            // Designer components are released only on explicit disposal, not when called with
            // disposing false.
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #endregion

    }
}
