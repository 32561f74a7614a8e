/*
 * Loads the financial statement rows of one filing and prepares them for display in a grid. Listar
 * first resolves the account plan version, caching it in the instance field
 * numeroVersaoPlanoConta, because the row query needs it as a parameter. It then walks the rows
 * and gives each column a translated heading; the heading depends on the document type (ITR or
 * DFP), the statement type and, for some statements, the company and information types. Last, it
 * joins the row's validation formulas into one string. ListarReaproveitamento is separate and
 * returns the rows of the earlier filing as the data layer gives them. Both methods are keyed on
 * _numeroSequencialDocumento.
 */
using System;
using System.Collections.Generic;
using System.Transactions;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
    public partial class InformacaoFinanceiraDemonstracaoFinanceiraNegocios : NegociosBase
    {
        #region Métodos

        /// <summary>
        /// Retorna lista de informações financeiras demonstração financeira da empresa
        /// </summary>
        /// <returns>IList InformacaoFinanceiraDemonstracaoFinanceira</returns>
        public IList<InformacaoFinanceiraDemonstracaoFinanceira> Listar(int codigoTipoDemonstracaoFinanceira, int codigoTipoInformacaoFinanceira, int numeroIdentificacaoPeriodo)
        {
            // Loads the statement rows of this filing, gives every grid column a translated
            // heading based on the document type, statement type and period dates, and attaches
            // the plan's validation formulas; it returns null when the data layer returns null.
            try
            {
                // The list stays null when the data layer returns null. In that case the whole
                // labelling loop is skipped and the caller gets null back, so callers must check
                // for null as well as for an empty list.
                IList<InformacaoFinanceiraDemonstracaoFinanceira> lista = null;
                // This variable points at the same list object that the current row holds, not a
                // copy. Every heading set through it is therefore written straight into the row's
                // own column entities until the row's list is replaced at the end of the
                // iteration.
                IList<ColunasInformacaoFinanceiraDemonstracaoFinanceira> colunasInformacaoFinceiraDF = null;
                // The currency code passed to the data layer is 1 when the configured language is
                // "PT-BR" and 2 for any other language.
                int tipoMoedaAcaoOriginal = 2;

                // C# string equality is ordinal and case-sensitive. Only the exact text "PT-BR"
                // selects code 1; any other spelling or language keeps the default of 2.
                if (Idioma.IdiomaConfigurado == "PT-BR")
                {
                    tipoMoedaAcaoOriginal = 1;
                }

                // The form entity supplies the company type and document type that are passed to
                // the list query below.
                FormularioDemonstracaoFinanceiraNegocios formDFNegocios = new FormularioDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento);
                // The row query below reads entidade.Documento.CompanhiaAberta.TipoEmpresa and
                // entidade.Documento.CodigoTipoDocumento. The filled entity must therefore come
                // back with its document and company attached before the list can be loaded.
                FormularioDemonstracaoFinanceira entidade = formDFNegocios.RetornarEntidadePreenchida();

                // The plan version is looked up only while the field is still 0, so once a version
                // has been resolved, later calls reuse it for every statement type.
                if (numeroVersaoPlanoConta == 0)
                {
                    // This object is built only to supply the document type for the version key,
                    // so it is created only on calls where the version still has to be resolved.
                    DocumentoNegocios documentoNegocios = new DocumentoNegocios(_numeroSequencialDocumento);

                    // The key is made of the document type, company type, statement type and
                    // information type, all as text, plus an empty string and false for the last
                    // two fields. The same four codes used for the row query decide which version
                    // record is found.
                    using (ControleVersaoPlanoContaDados controlePlanoContaDados = new ControleVersaoPlanoContaDados(Database, ASSINATURA_CONTROLE_VERSAO_PLANO_CONTAS))
                    {
                        // versaoPConNew is an instance field, so it keeps the record found here
                        // after the method returns. Once numeroVersaoPlanoConta is non-zero, this
                        // block is skipped on later calls, and the field is neither read again nor
                        // refreshed.
                        versaoPConNew = controlePlanoContaDados.Selecionar(_numeroSequencialDocumento, new VersaoPlanoConta(documentoNegocios.RetornarTipoDocumento().ToString(), formDFNegocios.RetornarTipoEmpresa().ToString(), codigoTipoDemonstracaoFinanceira.ToString(), codigoTipoInformacaoFinanceira.ToString(), string.Empty, false));
                    }

                    // When no control record is found, numeroVersaoPlanoConta stays 0. The row
                    // query below then receives 0 as the version, and the next call tries the
                    // lookup again.
                    if (versaoPConNew != null)
                    {
                        // If the control record has no version number, the version stays 0 and is
                        // looked up again on the next call.
                        if (!string.IsNullOrEmpty(versaoPConNew.NumeroVersaoPlanoConta))
                        {
                            // Convert.ToInt32 throws when the stored version is not numeric; the
                            // exception passes up to the caller.
                            numeroVersaoPlanoConta = Convert.ToInt32(versaoPConNew.NumeroVersaoPlanoConta);
                        }                        
                    }
                }

                // The data object is disposed as soon as ListarCompleto returns. Everything after
                // this point works only on the entities already in memory, apart from the per-row
                // document, period and formula reads below.
                using (InformacaoFinanceiraDemonstracaoFinanceiraDados informacaoDados = new InformacaoFinanceiraDemonstracaoFinanceiraDados(Database, ASSINATURA_INFO_FINAN_DEMONS_FINAN))
                {
                    // The document number is widened to long for this call. The currency code,
                    // requested period number and resolved version (0 if none was found) are
                    // passed with the company type and document type taken from the form entity.
                    lista = informacaoDados.ListarCompleto(Convert.ToInt64(_numeroSequencialDocumento), codigoTipoDemonstracaoFinanceira, codigoTipoInformacaoFinanceira, tipoMoedaAcaoOriginal, numeroIdentificacaoPeriodo, numeroVersaoPlanoConta, entidade.Documento.CompanhiaAberta.TipoEmpresa, entidade.Documento.CodigoTipoDocumento);
                }

                // An empty list passes this check, runs the loop zero times and is returned empty.
                // Only a null result skips the block.
                if (lista != null)
                {
                    // One DocumentoDados instance serves every row and is disposed after the last
                    // one. Each row still makes its own Selecionar call through it.
                    using (DocumentoDados doctoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                    {
                        // Declared outside the loop and overwritten on every row, so no value from
                        // an earlier row can carry into a later row's type checks.
                        Documento documento = null;

                        // Each pass handles one row from start to finish: it sets the column
                        // headings, builds the formula string, then swaps in the converted column
                        // list. Rows do not depend on each other, so their order in the list does
                        // not change any row's result.
                        for (int i = 0; i < lista.Count; i++)
                        {
                            // Because this is the row's own list, a row whose column list is empty
                            // skips every labelling step. Every block below guards each index with
                            // a Count check.
                            colunasInformacaoFinceiraDF = lista[i].ColunasInformacaoFinanceiraDemonstracaoFinanceira;
                            // The document is read again for each row, and a missing document is
                            // replaced by an empty one so the type checks below still run; an
                            // empty document matches neither DFP nor ITR, so its columns keep the
                            // labels they came with.
                            documento = doctoDados.Selecionar(lista[i].FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento);

                            // A filing whose document type is neither ITR nor DFP also falls
                            // through both branches below. Its columns keep the headings they came
                            // with, just as a missing document does.
                            if (documento == null)
                            {
                                documento = new Documento();
                            }

                            IList<PeriodoDemonstracaoFinanceira> listaPeriodo = null;

                            // The period list is loaded for every row but is not used in the
                            // labelling that follows.
                            using (PeriodoDemonstracaoFinanceiraDados periodoDados = new PeriodoDemonstracaoFinanceiraDados(Database, "4B50A099-FBD8-43b7-8BF3-87D8624E24B8"))
                            {
                                listaPeriodo = periodoDados.Listar(_numeroSequencialDocumento);
                            }

                            // Statement type codes are compared as strings, so the enum values are
                            // turned into their numeric text before the comparison.
                            if (documento.CodigoTipoDocumento == Convert.ToInt32(TipoDocumento.ITR))
                            {

                                // For the ITR asset balance sheet, columns are labelled by
                                // position and only the end date of each period is read. Column 0
                                // is the current quarter and column 1 the prior year. The start
                                // date of the period plays no part here.
                                if (lista[i].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.BalancoPatrimonialAtivo).ToString())
                                {
                                    // With a single column only index 0 is labelled, and with none
                                    // nothing is. Columns from index 2 onward keep whatever
                                    // heading the data layer gave them.
                                    if (colunasInformacaoFinceiraDF.Count > 0)
                                    {                                        
                                        // String.Replace swaps every "%1%" in the translated text.
                                        // If a translation has no placeholder, it is used as is.
                                        // For a column whose period ends on 31 March, the heading
                                        // receives that date as FormatarDataDDMMAAAA writes it.
                                        colunasInformacaoFinceiraDF[0].DescricaoColunaGrid = LiteralTraduzida("TRIMESTRE_ATUAL_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[0].PeriodoDemonstracaoFinanceira.DataFimPeriodo));
                                    }

                                    if (colunasInformacaoFinceiraDF.Count > 1)
                                    {
                                        // Column 1 is dated from its own period's end date, not
                                        // from column 0's. The two headings therefore show
                                        // different dates whenever the data layer gives the
                                        // columns different periods.
                                        colunasInformacaoFinceiraDF[1].DescricaoColunaGrid = LiteralTraduzida("EXERCICIO_ANTERIOR_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[1].PeriodoDemonstracaoFinanceira.DataFimPeriodo));
                                    }
                                }
                                else if (lista[i].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.BalancoPatrimonialPassivo).ToString())
                                {
                                    // The liability sheet sets exactly the same two headings as
                                    // the asset sheet. A new column heading for either sheet must
                                    // be added in both places for the two grids to stay alike.
                                    if (colunasInformacaoFinceiraDF.Count > 0)
                                    {
                                        // The liabilities statement reuses the asset labels, so
                                        // both balance sheets rely on the same column order from
                                        // the data layer.
                                        colunasInformacaoFinceiraDF[0].DescricaoColunaGrid = LiteralTraduzida("TRIMESTRE_ATUAL_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[0].PeriodoDemonstracaoFinanceira.DataFimPeriodo));
                                    }

                                    if (colunasInformacaoFinceiraDF.Count > 1)
                                    {
                                        colunasInformacaoFinceiraDF[1].DescricaoColunaGrid = LiteralTraduzida("EXERCICIO_ANTERIOR_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[1].PeriodoDemonstracaoFinanceira.DataFimPeriodo));
                                    }
                                }
                                else if (lista[i].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaoResultadosExercicio).ToString())
                                {
                                    // Income statement columns are labelled by their period number
                                    // rather than by position, so their order does not matter; a
                                    // column whose period number is not 2, 4, 5 or 6 keeps the
                                    // label it came with.
                                    for (int j = 0; j < colunasInformacaoFinceiraDF.Count; j++)
                                    {
                                        //Período 2
                                        if (colunasInformacaoFinceiraDF[j].PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == 2)
                                        {
                                            
                                            // Each label template carries "%1%" for the start date
                                            // and "%2%" for the end date, both written as
                                            // day/month/year; for example, a period from 1 April
                                            // to 30 June of a year fills the template with those
                                            // two dates in that order.
                                            colunasInformacaoFinceiraDF[j].DescricaoColunaGrid = LiteralTraduzida("TRIMESTRE_ATUAL_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[j].PeriodoDemonstracaoFinanceira.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[j].PeriodoDemonstracaoFinanceira.DataFimPeriodo));
                                        }

                                        //Período 4
                                        if (colunasInformacaoFinceiraDF[j].PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == 4)
                                        {
                                            
                                            // The four period checks are separate ifs, not an
                                            // else-if chain. Each column has only one period
                                            // number, though, so at most one heading is written to
                                            // it in a pass.
                                            colunasInformacaoFinceiraDF[j].DescricaoColunaGrid = LiteralTraduzida("ACUMULADO_ATUAL_EX_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[j].PeriodoDemonstracaoFinanceira.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[j].PeriodoDemonstracaoFinanceira.DataFimPeriodo));
                                        }

                                        //Período 5
                                        if (colunasInformacaoFinceiraDF[j].PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == 5)
                                        {
                                            
                                            // Period 5 takes the same-quarter-of-prior-year
                                            // template. As in the other period checks, both dates
                                            // come from this column's own period, not from a
                                            // neighbouring column.
                                            colunasInformacaoFinceiraDF[j].DescricaoColunaGrid = LiteralTraduzida("IGUAL_TRIMESTRE_EX_ANTERIOR_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[j].PeriodoDemonstracaoFinanceira.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[j].PeriodoDemonstracaoFinanceira.DataFimPeriodo));
                                        }

                                        //Período 6
                                        if (colunasInformacaoFinceiraDF[j].PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == 6)
                                        {
                                            
                                            // Period 6 takes the prior-year year-to-date template.
                                            // A column whose period ends on 30 September and
                                            // starts on 1 January fills "%1%" and "%2%" with those
                                            // two dates in that order.
                                            colunasInformacaoFinceiraDF[j].DescricaoColunaGrid = LiteralTraduzida("ACUMULADO_EX_ANT_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[j].PeriodoDemonstracaoFinanceira.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[j].PeriodoDemonstracaoFinanceira.DataFimPeriodo));
                                        }
                                    }
                                }
                                else if (lista[i].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaoResultadosAbrangentes).ToString())
                                {
                                    // The comprehensive income statement uses exactly the same
                                    // period-number labels as the income statement, so any new
                                    // period number has to be added to both loops.
                                    for (int j = 0; j < colunasInformacaoFinceiraDF.Count; j++)
                                    {
                                        //Período 2
                                        if (colunasInformacaoFinceiraDF[j].PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == 2)
                                        {
                                            
                                            // This branch is checked only after the income
                                            // statement code has failed to match. A statement type
                                            // therefore receives exactly one of these label sets,
                                            // whichever matches first in the chain.
                                            colunasInformacaoFinceiraDF[j].DescricaoColunaGrid = LiteralTraduzida("TRIMESTRE_ATUAL_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[j].PeriodoDemonstracaoFinanceira.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[j].PeriodoDemonstracaoFinanceira.DataFimPeriodo));
                                        }

                                        //Período 4
                                        if (colunasInformacaoFinceiraDF[j].PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == 4)
                                        {                                            
                                            // Period 4 here uses the same current year-to-date
                                            // template as the income statement. A change to a
                                            // template key must be made in both loops for the two
                                            // statements to stay consistent.
                                            colunasInformacaoFinceiraDF[j].DescricaoColunaGrid = LiteralTraduzida("ACUMULADO_ATUAL_EX_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[j].PeriodoDemonstracaoFinanceira.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[j].PeriodoDemonstracaoFinanceira.DataFimPeriodo));
                                        }

                                        //Período 5
                                        if (colunasInformacaoFinceiraDF[j].PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == 5)
                                        {
                                            
                                            colunasInformacaoFinceiraDF[j].DescricaoColunaGrid = LiteralTraduzida("IGUAL_TRIMESTRE_EX_ANTERIOR_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[j].PeriodoDemonstracaoFinanceira.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[j].PeriodoDemonstracaoFinanceira.DataFimPeriodo));
                                        }

                                        //Período 6
                                        if (colunasInformacaoFinceiraDF[j].PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == 6)
                                        {
                                            
                                            colunasInformacaoFinceiraDF[j].DescricaoColunaGrid = LiteralTraduzida("ACUMULADO_EX_ANT_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[j].PeriodoDemonstracaoFinanceira.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[j].PeriodoDemonstracaoFinanceira.DataFimPeriodo));
                                        }
                                    }
                                }
                                else if (lista[i].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaoFluxoCaixaMetodoDireto).ToString())
                                {
                                    // Cash flow columns are labelled by position: column 0 gets
                                    // the current year-to-date label and column 1 the prior
                                    // year-to-date label, both with start and end dates.
                                    if (colunasInformacaoFinceiraDF.Count > 0)
                                    {
                                        // Unlike the income statement, cash flow columns ignore
                                        // the period number. If the data layer returned the prior
                                        // year first, that column would still get the current
                                        // year-to-date heading with its own dates.
                                        colunasInformacaoFinceiraDF[0].DescricaoColunaGrid = LiteralTraduzida("ACUMULADO_ATUAL_EX_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[0].PeriodoDemonstracaoFinanceira.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[0].PeriodoDemonstracaoFinanceira.DataFimPeriodo));
                                    }

                                    if (colunasInformacaoFinceiraDF.Count > 1)
                                    {
                                        colunasInformacaoFinceiraDF[1].DescricaoColunaGrid = LiteralTraduzida("ACUMULADO_EX_ANT_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[1].PeriodoDemonstracaoFinanceira.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[1].PeriodoDemonstracaoFinanceira.DataFimPeriodo));
                                    }
                                }
                                else if (lista[i].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaoFluxoCaixaMetodoIndireto).ToString())
                                {
                                    if (colunasInformacaoFinceiraDF.Count > 0)
                                    {
                                        // The indirect method repeats the direct-method headings
                                        // exactly. Both cash flow forms show the same two
                                        // positional year-to-date columns with start and end
                                        // dates.
                                        colunasInformacaoFinceiraDF[0].DescricaoColunaGrid = LiteralTraduzida("ACUMULADO_ATUAL_EX_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[0].PeriodoDemonstracaoFinanceira.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[0].PeriodoDemonstracaoFinanceira.DataFimPeriodo));
                                    }

                                    if (colunasInformacaoFinceiraDF.Count > 1)
                                    {
                                        colunasInformacaoFinceiraDF[1].DescricaoColunaGrid = LiteralTraduzida("ACUMULADO_EX_ANT_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[1].PeriodoDemonstracaoFinanceira.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[1].PeriodoDemonstracaoFinanceira.DataFimPeriodo));
                                    }
                                }
                                else if (lista[i].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaoMutacoesPatrimonioLiquidoConsolidadaIndividual).ToString())
                                {
                                    // For the equity changes statement, the set and number of
                                    // column headings depend on both the information type and the
                                    // company type: seven columns for an intermediary company
                                    // under this information type, otherwise six, and eight in the
                                    // other information type, which adds the non-controlling
                                    // interest and consolidated equity columns.
                                    if (Convert.ToInt32(lista[i].PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira) == Convert.ToInt32(TipoInformacaoFinanceira.ConsolidadaConsolidadaConsolidadaIndividual))
                                    {
                                        // The company type tested here comes from the row's own
                                        // form and document, not from the form entity loaded at
                                        // the start. The heading therefore follows whatever each
                                        // row carries.
                                        if (lista[i].FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa == Convert.ToInt32(TipoEmpresa.Intermediaria))
                                        {
                                            if (colunasInformacaoFinceiraDF.Count > 0)
                                            {
                                                // These equity headings are plain labels with no
                                                // date placeholders, so the column periods are never
                                                // read in this branch.
                                                colunasInformacaoFinceiraDF[0].DescricaoColunaGrid = LiteralTraduzida("CAPITAL_SOCIAL_COL").DescricaoLiteral;
                                            }

                                            if (colunasInformacaoFinceiraDF.Count > 1)
                                            {
                                                colunasInformacaoFinceiraDF[1].DescricaoColunaGrid = LiteralTraduzida("RESERVAS_CAPITAL_COL").DescricaoLiteral;
                                            }

                                            if (colunasInformacaoFinceiraDF.Count > 2)
                                            {
                                                colunasInformacaoFinceiraDF[2].DescricaoColunaGrid = LiteralTraduzida("RESERVAS_REAVALIACAO_COL").DescricaoLiteral;
                                            }

                                            if (colunasInformacaoFinceiraDF.Count > 3)
                                            {
                                                colunasInformacaoFinceiraDF[3].DescricaoColunaGrid = LiteralTraduzida("RESERVA_LUCRO_COL").DescricaoLiteral;
                                            }

                                            if (colunasInformacaoFinceiraDF.Count > 4)
                                            {
                                                colunasInformacaoFinceiraDF[4].DescricaoColunaGrid = LiteralTraduzida("LUCROS_PREJUIZOS_ACUMULADOS_COL").DescricaoLiteral;
                                            }

                                            if (colunasInformacaoFinceiraDF.Count > 5)
                                            {
                                                colunasInformacaoFinceiraDF[5].DescricaoColunaGrid = LiteralTraduzida("AJUSTE_AVALIACAO_PATRIMONIAL_COL").DescricaoLiteral;
                                            }

                                            if (colunasInformacaoFinceiraDF.Count > 6)
                                            {
                                                colunasInformacaoFinceiraDF[6].DescricaoColunaGrid = LiteralTraduzida("TOTAL_PATRIMONIO_LIQ_COL").DescricaoLiteral;
                                            }
                                        }
                                        else
                                        {
                                            if (colunasInformacaoFinceiraDF.Count > 0)
                                            {
                                                // For a non-intermediary company under this
                                                // information type, only six headings are written.
                                                // With the data layer returning eight columns,
                                                // columns 6 and 7 would keep their incoming
                                                // headings.
                                                colunasInformacaoFinceiraDF[0].DescricaoColunaGrid = LiteralTraduzida("CAPITAL_SOCIAL_INT_COL").DescricaoLiteral;
                                            }

                                            if (colunasInformacaoFinceiraDF.Count > 1)
                                            {
                                                colunasInformacaoFinceiraDF[1].DescricaoColunaGrid = LiteralTraduzida("RES_CAP_OPC_COL").DescricaoLiteral;
                                            }

                                            if (colunasInformacaoFinceiraDF.Count > 2)
                                            {
                                                colunasInformacaoFinceiraDF[2].DescricaoColunaGrid = LiteralTraduzida("RESERVAS_LUC_COL").DescricaoLiteral;
                                            }

                                            if (colunasInformacaoFinceiraDF.Count > 3)
                                            {
                                                colunasInformacaoFinceiraDF[3].DescricaoColunaGrid = LiteralTraduzida("LUC_PREJ_ACM_COL").DescricaoLiteral;
                                            }

                                            if (colunasInformacaoFinceiraDF.Count > 4)
                                            {
                                                colunasInformacaoFinceiraDF[4].DescricaoColunaGrid = LiteralTraduzida("OUT_RES_ABRANG_COL").DescricaoLiteral;
                                            }

                                            if (colunasInformacaoFinceiraDF.Count > 5)
                                            {
                                                colunasInformacaoFinceiraDF[5].DescricaoColunaGrid = LiteralTraduzida("PATRIMONIO_LIQ_COL").DescricaoLiteral;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Under the other information type the label set is always
                                        // the eight-column one, whatever the company type.
                                        if (colunasInformacaoFinceiraDF.Count > 0)
                                        {
                                            // This six-key prefix is the same as in the
                                            // non-intermediary branch above. Columns 0 to 5 read
                                            // identically in both cases, and only indexes 6 and 7
                                            // differ.
                                            colunasInformacaoFinceiraDF[0].DescricaoColunaGrid = LiteralTraduzida("CAPITAL_SOCIAL_INT_COL").DescricaoLiteral;
                                        }

                                        if (colunasInformacaoFinceiraDF.Count > 1)
                                        {
                                            colunasInformacaoFinceiraDF[1].DescricaoColunaGrid = LiteralTraduzida("RES_CAP_OPC_COL").DescricaoLiteral;
                                        }

                                        if (colunasInformacaoFinceiraDF.Count > 2)
                                        {
                                            colunasInformacaoFinceiraDF[2].DescricaoColunaGrid = LiteralTraduzida("RESERVAS_LUC_COL").DescricaoLiteral;
                                        }

                                        if (colunasInformacaoFinceiraDF.Count > 3)
                                        {
                                            colunasInformacaoFinceiraDF[3].DescricaoColunaGrid = LiteralTraduzida("LUC_PREJ_ACM_COL").DescricaoLiteral;
                                        }

                                        if (colunasInformacaoFinceiraDF.Count > 4)
                                        {
                                            colunasInformacaoFinceiraDF[4].DescricaoColunaGrid = LiteralTraduzida("OUT_RES_ABRANG_COL").DescricaoLiteral;
                                        }

                                        if (colunasInformacaoFinceiraDF.Count > 5)
                                        {
                                            colunasInformacaoFinceiraDF[5].DescricaoColunaGrid = LiteralTraduzida("PATRIMONIO_LIQ_COL").DescricaoLiteral;
                                        }

                                        if (colunasInformacaoFinceiraDF.Count > 6)
                                        {
                                            // The non-controlling interest heading is written only
                                            // when at least seven columns exist, and the
                                            // consolidated equity heading below only when there
                                            // are eight.
                                            colunasInformacaoFinceiraDF[6].DescricaoColunaGrid = LiteralTraduzida("PART_NAO_CONT_COL").DescricaoLiteral;
                                        }

                                        if (colunasInformacaoFinceiraDF.Count > 7)
                                        {
                                            colunasInformacaoFinceiraDF[7].DescricaoColunaGrid = LiteralTraduzida("PATRIMONIO_LIQ_CONS_COL").DescricaoLiteral;
                                        }
                                    }                                
                                }
                                else if (lista[i].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaoValorAdicionadoIndividual).ToString())
                                {
                                    // The value added statement follows the cash flow layout:
                                    // current year-to-date in column 0 and prior year-to-date in
                                    // column 1.
                                    if (colunasInformacaoFinceiraDF.Count > 0)
                                    {
                                        // Column 0 takes the current year-to-date template with
                                        // both dates of its own period. For a period from 1
                                        // January to 31 December, "%1%" and "%2%" receive those
                                        // two dates.
                                        colunasInformacaoFinceiraDF[0].DescricaoColunaGrid = LiteralTraduzida("ACUMULADO_ATUAL_EX_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[0].PeriodoDemonstracaoFinanceira.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[0].PeriodoDemonstracaoFinanceira.DataFimPeriodo));
                                    }

                                    if (colunasInformacaoFinceiraDF.Count > 1)
                                    {
                                        // Column 1 is dated from its own period, so the prior-year
                                        // heading shows the earlier dates only when the data layer
                                        // places the earlier period second.
                                        colunasInformacaoFinceiraDF[1].DescricaoColunaGrid = LiteralTraduzida("ACUMULADO_EX_ANT_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[1].PeriodoDemonstracaoFinanceira.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[1].PeriodoDemonstracaoFinanceira.DataFimPeriodo));
                                    }
                                }
                            }
                            else if (documento.CodigoTipoDocumento == Convert.ToInt32(TipoDocumento.DFP))
                            {
                                // In the DFP document type the equity changes headings repeat the
                                // ITR rules exactly, so a change to one block has to be copied to
                                // the other.
                                if (lista[i].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaoMutacoesPatrimonioLiquidoConsolidadaIndividual).ToString())
                                {
                                    // Under DFP, the equity changes statement is checked first. A
                                    // row of that type never reaches the positional year labels
                                    // further down, which would otherwise overwrite these
                                    // headings.
                                    if (Convert.ToInt32(lista[i].PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira) == Convert.ToInt32(TipoInformacaoFinanceira.ConsolidadaConsolidadaConsolidadaIndividual))
                                    {
                                        // As in the ITR branch, the company type comes from the
                                        // row's own document, so two rows of the same list could
                                        // in principle receive different equity label sets.
                                        if (lista[i].FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa == Convert.ToInt32(TipoEmpresa.Intermediaria))
                                        {
                                            if (colunasInformacaoFinceiraDF.Count > 0)
                                            {
                                                colunasInformacaoFinceiraDF[0].DescricaoColunaGrid = LiteralTraduzida("CAPITAL_SOCIAL_COL").DescricaoLiteral;
                                            }

                                            if (colunasInformacaoFinceiraDF.Count > 1)
                                            {
                                                colunasInformacaoFinceiraDF[1].DescricaoColunaGrid = LiteralTraduzida("RESERVAS_CAPITAL_COL").DescricaoLiteral;
                                            }

                                            if (colunasInformacaoFinceiraDF.Count > 2)
                                            {
                                                colunasInformacaoFinceiraDF[2].DescricaoColunaGrid = LiteralTraduzida("RESERVAS_REAVALIACAO_COL").DescricaoLiteral;
                                            }

                                            if (colunasInformacaoFinceiraDF.Count > 3)
                                            {
                                                colunasInformacaoFinceiraDF[3].DescricaoColunaGrid = LiteralTraduzida("RESERVA_LUCRO_COL").DescricaoLiteral;
                                            }

                                            if (colunasInformacaoFinceiraDF.Count > 4)
                                            {
                                                colunasInformacaoFinceiraDF[4].DescricaoColunaGrid = LiteralTraduzida("LUCROS_PREJUIZOS_ACUMULADOS_COL").DescricaoLiteral;
                                            }

                                            if (colunasInformacaoFinceiraDF.Count > 5)
                                            {
                                                colunasInformacaoFinceiraDF[5].DescricaoColunaGrid = LiteralTraduzida("AJUSTE_AVALIACAO_PATRIMONIAL_COL").DescricaoLiteral;
                                            }

                                            if (colunasInformacaoFinceiraDF.Count > 6)
                                            {
                                                colunasInformacaoFinceiraDF[6].DescricaoColunaGrid = LiteralTraduzida("TOTAL_PATRIMONIO_LIQ_COL").DescricaoLiteral;
                                            }
                                        }
                                        else
                                        {
                                            if (colunasInformacaoFinceiraDF.Count > 0)
                                            {
                                                colunasInformacaoFinceiraDF[0].DescricaoColunaGrid = LiteralTraduzida("CAPITAL_SOCIAL_INT_COL").DescricaoLiteral;
                                            }

                                            if (colunasInformacaoFinceiraDF.Count > 1)
                                            {
                                                colunasInformacaoFinceiraDF[1].DescricaoColunaGrid = LiteralTraduzida("RES_CAP_OPC_COL").DescricaoLiteral;
                                            }

                                            if (colunasInformacaoFinceiraDF.Count > 2)
                                            {
                                                colunasInformacaoFinceiraDF[2].DescricaoColunaGrid = LiteralTraduzida("RESERVAS_LUC_COL").DescricaoLiteral;
                                            }

                                            if (colunasInformacaoFinceiraDF.Count > 3)
                                            {
                                                colunasInformacaoFinceiraDF[3].DescricaoColunaGrid = LiteralTraduzida("LUC_PREJ_ACM_COL").DescricaoLiteral;
                                            }

                                            if (colunasInformacaoFinceiraDF.Count > 4)
                                            {
                                                colunasInformacaoFinceiraDF[4].DescricaoColunaGrid = LiteralTraduzida("OUT_RES_ABRANG_COL").DescricaoLiteral;
                                            }

                                            if (colunasInformacaoFinceiraDF.Count > 5)
                                            {
                                                colunasInformacaoFinceiraDF[5].DescricaoColunaGrid = LiteralTraduzida("PATRIMONIO_LIQ_COL").DescricaoLiteral;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (colunasInformacaoFinceiraDF.Count > 0)
                                        {
                                            colunasInformacaoFinceiraDF[0].DescricaoColunaGrid = LiteralTraduzida("CAPITAL_SOCIAL_INT_COL").DescricaoLiteral;
                                        }

                                        if (colunasInformacaoFinceiraDF.Count > 1)
                                        {
                                            colunasInformacaoFinceiraDF[1].DescricaoColunaGrid = LiteralTraduzida("RES_CAP_OPC_COL").DescricaoLiteral;
                                        }

                                        if (colunasInformacaoFinceiraDF.Count > 2)
                                        {
                                            colunasInformacaoFinceiraDF[2].DescricaoColunaGrid = LiteralTraduzida("RESERVAS_LUC_COL").DescricaoLiteral;
                                        }

                                        if (colunasInformacaoFinceiraDF.Count > 3)
                                        {
                                            colunasInformacaoFinceiraDF[3].DescricaoColunaGrid = LiteralTraduzida("LUC_PREJ_ACM_COL").DescricaoLiteral;
                                        }

                                        if (colunasInformacaoFinceiraDF.Count > 4)
                                        {
                                            colunasInformacaoFinceiraDF[4].DescricaoColunaGrid = LiteralTraduzida("OUT_RES_ABRANG_COL").DescricaoLiteral;
                                        }

                                        if (colunasInformacaoFinceiraDF.Count > 5)
                                        {
                                            colunasInformacaoFinceiraDF[5].DescricaoColunaGrid = LiteralTraduzida("PATRIMONIO_LIQ_COL").DescricaoLiteral;
                                        }

                                        if (colunasInformacaoFinceiraDF.Count > 6)
                                        {
                                            colunasInformacaoFinceiraDF[6].DescricaoColunaGrid = LiteralTraduzida("PART_NAO_CONT_COL").DescricaoLiteral;
                                        }

                                        if (colunasInformacaoFinceiraDF.Count > 7)
                                        {
                                            colunasInformacaoFinceiraDF[7].DescricaoColunaGrid = LiteralTraduzida("PATRIMONIO_LIQ_CONS_COL").DescricaoLiteral;
                                        }
                                    }                                 
                                }
                                else if (lista[i].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.BalancoPatrimonialAtivo).ToString() || lista[i].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.BalancoPatrimonialPassivo).ToString())
                                {
                                    // In DFP both balance sheets are labelled by position as the
                                    // last, second-to-last and third-to-last years, showing only
                                    // the end date of each period.
                                    if (colunasInformacaoFinceiraDF.Count > 0)
                                    {
                                        // Only the end date fills "%1%" in the balance sheet
                                        // headings. A DFP balance sheet with periods ending 31
                                        // December of three successive years shows those three
                                        // dates in column order.
                                        colunasInformacaoFinceiraDF[0].DescricaoColunaGrid = LiteralTraduzida("ULTIMO_EX_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[0].PeriodoDemonstracaoFinanceira.DataFimPeriodo));
                                    }

                                    if (colunasInformacaoFinceiraDF.Count > 1)
                                    {
                                        // The second-to-last-year heading is written only when a
                                        // second column exists. Its date comes from column 1's own
                                        // period end.
                                        colunasInformacaoFinceiraDF[1].DescricaoColunaGrid = LiteralTraduzida("PENULTIMO_EX_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[1].PeriodoDemonstracaoFinanceira.DataFimPeriodo));
                                    }

                                    if (colunasInformacaoFinceiraDF.Count > 2)
                                    {
                                        // The third-to-last-year heading needs at least three
                                        // columns. A fourth column, if any, keeps its incoming
                                        // heading.
                                        colunasInformacaoFinceiraDF[2].DescricaoColunaGrid = LiteralTraduzida("ANTEPENULTIMO_EX_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[2].PeriodoDemonstracaoFinanceira.DataFimPeriodo));
                                    }
                                }
                                else
                                {
                                    // Every other DFP statement type falls through to here and
                                    // gets three positional year labels with both start and end
                                    // dates.
                                    if (colunasInformacaoFinceiraDF.Count > 0)
                                    {                                        
                                        // Every DFP statement type other than equity changes and
                                        // the two balance sheets lands here, including income,
                                        // comprehensive income, cash flow and value added. These
                                        // rows get positional year headings, not headings chosen
                                        // by period number as in ITR.
                                        colunasInformacaoFinceiraDF[0].DescricaoColunaGrid = LiteralTraduzida("ULTIMO_EX_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[0].PeriodoDemonstracaoFinanceira.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[0].PeriodoDemonstracaoFinanceira.DataFimPeriodo));
                                    }

                                    if (colunasInformacaoFinceiraDF.Count > 1)
                                    {                                        
                                        // Each heading reads the start and end of its own column's
                                        // period. Column 1, with a period from 1 January to 31
                                        // December, fills "%1%" and "%2%" with those dates.
                                        colunasInformacaoFinceiraDF[1].DescricaoColunaGrid = LiteralTraduzida("PENULTIMO_EX_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[1].PeriodoDemonstracaoFinanceira.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[1].PeriodoDemonstracaoFinanceira.DataFimPeriodo));
                                    }

                                    if (colunasInformacaoFinceiraDF.Count > 2)
                                    {                                        
                                        // Columns beyond index 2 are not touched, so a fourth DFP
                                        // column keeps its original heading.
                                        colunasInformacaoFinceiraDF[2].DescricaoColunaGrid = LiteralTraduzida("ANTEPENULTIMO_EX_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[2].PeriodoDemonstracaoFinanceira.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(colunasInformacaoFinceiraDF[2].PeriodoDemonstracaoFinanceira.DataFimPeriodo));
                                    }
                                }
                            }


                            // The formula text is reset for every row, so a row with no validation
                            // formulas ends up with an empty string rather than another row's
                            // formulas.
                            string textoFormula = string.Empty;
                            // A new validation data object is opened and disposed for every row. A
                            // list with many rows therefore makes as many formula queries, each
                            // inside its own using block.
                            using (ValidacaoPlanoContaDados validacaoDados = new ValidacaoPlanoContaDados(Database, ASSINATURA_VALIDACAO_DADOS))
                            {
                                // Starts as null so that the check below covers both a null result
                                // and an empty list from the data layer.
                                IList<ValidacaoPlanoConta> listaPlano = null;
                                // Formulas are looked up per row by company type, document type,
                                // statement type, plan version and information type, which means
                                // one call to the data layer for each row in the list.
                                listaPlano = validacaoDados.Listar(lista[i].FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa, lista[i].FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento, Convert.ToInt32(lista[i].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira), Convert.ToInt32(lista[i].PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta), Convert.ToInt32(lista[i].PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira));
                                // When no formulas come back, textoFormula keeps the empty string
                                // it was given at the start of the iteration. That empty string is
                                // what gets stored on the row.
                                if (listaPlano != null && listaPlano.Count > 0)
                                {
                                    // Formulas are joined in the order the data layer returns
                                    // them. A formula text that already holds "|" cannot be told
                                    // apart from two formulas once joined.
                                    foreach (ValidacaoPlanoConta item in listaPlano)
                                    {
                                        // The formulas are joined with "|" between them; for three
                                        // formulas A, B and C this builds "A|B|C|", and the
                                        // trailing separator is then cut off.
                                        textoFormula = textoFormula + item.TextoFormulaValidacao + "|";
                                    }
                                    // This runs only when at least one formula was found, so the
                                    // string is never empty here and the Substring length cannot
                                    // go negative.
                                    textoFormula = textoFormula.Substring(0, textoFormula.Length - 1);
                                }
                            }

                            // The row's column list is replaced with the converted copy of the
                            // labelled columns, so the labels set above have to be in place before
                            // this conversion.
                            lista[i].ColunasInformacaoFinanceiraDemonstracaoFinanceira = new List<ColunasInformacaoFinanceiraDemonstracaoFinanceira>();
                            // Whatever ConverterEntidade returns becomes the row's column list.
                            // The headings written into the original column entities count only as
                            // far as that conversion carries them over.
                            lista[i].ColunasInformacaoFinanceiraDemonstracaoFinanceira = ConverterEntidade(colunasInformacaoFinceiraDF);
                            // The formula string is stored on the row's plan account after the
                            // columns are replaced. A row with no formulas gets an empty string
                            // here, never null.
                            lista[i].PlanoConta.Formulas = textoFormula;
                        }

                    }
                }

                // The list returned is the same object the data layer produced, changed in place.
                // No new list is built, and rows keep their original order.
                return lista;



            }
            catch (Exception)
            {
                // Exceptions are rethrown unchanged, which keeps the original stack trace.
                throw;
            }
        }

        #endregion

        #region MÉTODOS REAPROVEITAMENTO

        /// <summary>
        /// Lista as informações financeiras existentes no Pai
        /// </summary>
        /// <returns>IList InformacaoFinanceiraDemonstracaoFinanceira</returns>
        public IList<InformacaoFinanceiraDemonstracaoFinanceira> ListarReaproveitamento()
        {
            // Returns the rows reused from the earlier filing exactly as the data layer gives
            // them, with no column labels and no formulas attached.
            try
            {
                // Null is returned as is when the data layer returns null. Callers must handle
                // null as well as an empty list.
                IList<InformacaoFinanceiraDemonstracaoFinanceira> lista = null;
                IList<ColunasInformacaoFinanceiraDemonstracaoFinanceira> colunasInformacaoFinceiraDF = null;
                // The currency code worked out here is never passed on: this query takes only the
                // document number.
                int tipoMoedaAcaoOriginal = 2;

                if (Idioma.IdiomaConfigurado == "PT-BR")
                {
                    tipoMoedaAcaoOriginal = 1;
                }

                using (InformacaoFinanceiraDemonstracaoFinanceiraDados informacaoDados = new InformacaoFinanceiraDemonstracaoFinanceiraDados(Database, ASSINATURA_INFO_FINAN_DEMONS_FINAN))
                {
                    // The reuse query is keyed only on the current document number. The data layer
                    // decides which earlier filing's rows come back, with no plan version,
                    // statement type or period filter applied here.
                    lista = informacaoDados.ListarReaproveitamento(_numeroSequencialDocumento);
                }

                // The rows are returned without column headings or formulas. A caller that shows
                // them in the same grid as Listar results will see the headings the data layer
                // set.
                return lista;

            }
            catch (Exception)
            {
                // Any failure in the query or in disposing the data object reaches the caller with
                // its original stack trace. Nothing here turns it into another exception type.
                throw;
            }
        }

        #endregion

    }


}
