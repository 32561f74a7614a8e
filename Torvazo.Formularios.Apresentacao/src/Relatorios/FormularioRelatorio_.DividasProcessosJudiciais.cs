/*
 * Builds the rendered output of four report sections as overloads of PrepararRelatorio on the
 * partial form class: debts by maturity bucket, relevant lawsuits, lawsuits involving
 * administrators or the controller, and repetitive proceedings. The type of the second parameter
 * picks the overload. Each overload calls NovoRelatorio with an .rdlc path and builds one literal
 * row of translated captions titled with node.ToolTipText. It then copies entity records to view
 * rows by reflection on property names and attaches named ReportDataSources to the shared
 * reportViewer1.LocalReport. RetornarRelatorio is called only when at least one row exists;
 * otherwise an empty byte array is returned.
 */
using System.Collections.Generic;
using System;
using System.Reflection;
using Torvazo.Formularios.Apresentacao.Relatorios;
using Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Apresentacao.Formularios;
using Microsoft.Reporting.WinForms;
using System.Windows.Forms;

namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    public partial class FormularioRelatorio_ : FormularioBase
    {
        /// <summary>
        /// Produces the debt report split into the current exercise (NumeroExercicioSocial 1) and
        /// the last one (2). Each debt becomes a view row in the list for its exercise, and bucket
        /// sums are accumulated per exercise. A single literal row carries captions, header dates,
        /// observations and formatted totals. Debts of any other exercise number are dropped by the
        /// filter.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.InformacoesFinanceirasSelecionadas.Partes.Dividas relatorio)
        {
            byte[] retorno = new byte[0];

            // The data source names added at the end ("listaAtual", "listaUltimo", "literais")
            // must match the dataset names declared in this report definition.
            NovoRelatorio(@"Referencia\RelatorioDividaNovo.rdlc");

            // Holds every row of both exercises; it is never bound to the report and only decides
            // whether anything is rendered.
            List<ViewRelatorioDivida> listaBalancoPatrimonial = new List<ViewRelatorioDivida>();
            List<ViewRelatorioDivida> listaAtual = new List<ViewRelatorioDivida>();
            List<ViewRelatorioDivida> listaUltimo = new List<ViewRelatorioDivida>();
            List<ViewRelatorioDividaLiterais> listaLiterais = new List<ViewRelatorioDividaLiterais>();

            DividasGerenciador gerenciador = new DividasGerenciador(_numeroSequencialDocumento);
            ViewRelatorioDivida item = new ViewRelatorioDivida();
            // One literal row shared across all iterations; ExercicioAtual may be set inside the
            // loop and is checked again after it.
            ViewRelatorioDividaLiterais itemLiteral = new ViewRelatorioDividaLiterais();

            // ListarDatas runs once here, before the end dates and observations are read inside
            // the loop and in the header.
            DatasExerciciosSociaisGerenciador datasExerciciosSociaisGerenciador = new DatasExerciciosSociaisGerenciador(Convert.ToInt32(_numeroSequencialDocumento));
            datasExerciciosSociaisGerenciador.ListarDatas();

            int i = 1;

            // Per-exercise sums of the four maturity buckets, kept in decimal so money values add
            // exactly.
            decimal totalMenorQueUmAnoAtual = 0;
            decimal totalUmATresAtual = 0;
            decimal totalTresACincoAtual = 0;
            decimal totalMaiorQueCincoAtual = 0;

            decimal totalMenorQueUmAnoUltimo = 0;
            decimal totalUmATresUltimo = 0;
            decimal totalTresACincoUltimo = 0;
            decimal totalMaiorQueCincoUltimo = 0;

            // totalMenorQueUmAnoGeral receives the grand total of all four current-exercise
            // buckets. totalGeral is reused as each row's own four-bucket sum.
            decimal totalMenorQueUmAnoGeral = 0;
            decimal totalGeral = 0;
            decimal totalUltimo = 0;

            string atualObservacao = string.Empty; 
            string ultimoObservacao = string.Empty;

            // The cast requires ListarDividas to return an actual List<Divida>. Every debt needs a
            // non-null ExercicioSocial for the filter, which keeps only exercise numbers 1 and 2.
            foreach (Divida item_ in ((List<Divida>)gerenciador.ListarDividas()).FindAll(member => member.ExercicioSocial.NumeroExercicioSocial == 1 || member.ExercicioSocial.NumeroExercicioSocial == 2))
            {
                // A fresh view is needed for each debt because the same instance goes into two
                // lists and must not be overwritten by the next debt.
                item = new ViewRelatorioDivida();

                #region [ .: Trata nomes das propriedades :. ]

                // Copies each public property of the debt onto the view property with the same
                // name. The view must declare every such property as writable and assignable from
                // the source type; for a missing name GetProperty returns null and the call fails.
                foreach (PropertyInfo pInfo in item_.GetType().GetProperties())
                {
                    #region [ .: Captura a data de última informação contábil Atual :. ]

                    // For current-exercise debts the header date comes from the last accounting
                    // information. DateTime.MinValue means none is recorded; that clears the text
                    // so the fallback after the loop uses the in-progress exercise end date
                    // instead. Because itemLiteral is shared, the outcome for the last current
                    // debt is the one that stands.
                    if (item_.ExercicioSocial.NumeroExercicioSocial == 1)
                    {
                        DataUltimaInformacaoContabilGerenciador dataUltimaInformacaoContabilGerenciador = new DataUltimaInformacaoContabilGerenciador(Convert.ToInt32(_numeroSequencialDocumento), item_.ExercicioSocial.NumeroExercicioSocial);
                        dataUltimaInformacaoContabilGerenciador.RetornarDataFim();

                        if (dataUltimaInformacaoContabilGerenciador.RetornarDataFim() != DateTime.MinValue)
                        {
                            itemLiteral.ExercicioAtual = string.Format("{0} ({1})", LiteralTraduzida("ULTIMA_INFORMACAO_CONTABIL").DescricaoLiteral, dataUltimaInformacaoContabilGerenciador.RetornarDataFim().ToString("dd/MM/yyyy"));
                        }
                        else
                        {
                            itemLiteral.ExercicioAtual = string.Empty;
                        }
                    }

                    #endregion

                    item.GetType().GetProperty(pInfo.Name).SetValue(item, pInfo.GetValue(item_, null), null);
                    // The row total is the sum of the four buckets, e.g. 100 + 200 + 0 + 50 = 350,
                    // which the Total column then shows as "350.00" with Idioma.Cultura's
                    // separators.
                    totalGeral = item_.ValorDividaInferiorAUmAno + item_.ValorDividaUmATresAnos + item_.ValorDividaTresACincoAnos + item_.ValorDividaSuperiorACincoAnos;
                }
      
                #endregion
           
                #region [ .: Formata dados dos itens :. ]

                // The row's date column is the end of the in-progress exercise for 1 and the end
                // of the last exercise for 2. Every debt of an exercise overwrites that exercise's
                // observation, so the report keeps one observation text per exercise.
                if (item_.ExercicioSocial.NumeroExercicioSocial == 1)
                {
                    item.DataExercicioSocialFormatado = datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoEmCurso().ToString("dd/MM/yyyy");
                    atualObservacao = datasExerciciosSociaisGerenciador.RetornarObservacaoExercicioSocial(item_.ExercicioSocial.NumeroExercicioSocial);
                }
                else if (item_.ExercicioSocial.NumeroExercicioSocial == 2)
                {
                    item.DataExercicioSocialFormatado = datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoUltimo().ToString("dd/MM/yyyy");
                    ultimoObservacao = datasExerciciosSociaisGerenciador.RetornarObservacaoExercicioSocial(item_.ExercicioSocial.NumeroExercicioSocial);
                }

                item.Total = totalGeral.ToString("#,##0.00", Idioma.Cultura);
                // CodigoTipoDivida must be set, since its option description is read directly.
                item.DescricaoTipoDivida = item_.CodigoTipoDivida.DescricaoOpcaoDominio;

                #endregion

                #region [ .: Adiciona item na lista :. ]

                i++;
                listaBalancoPatrimonial.Add(item);

                // The filter admits only 1 or 2, so each row lands in exactly one of listaAtual or
                // listaUltimo, besides listaBalancoPatrimonial.
                if (item_.ExercicioSocial.NumeroExercicioSocial == 1)
                {
                    totalMenorQueUmAnoAtual = totalMenorQueUmAnoAtual + item_.ValorDividaInferiorAUmAno;
                    totalUmATresAtual = totalUmATresAtual + item_.ValorDividaUmATresAnos;
                    totalTresACincoAtual = totalTresACincoAtual + item_.ValorDividaTresACincoAnos;
                    totalMaiorQueCincoAtual = totalMaiorQueCincoAtual + item_.ValorDividaSuperiorACincoAnos;

                    listaAtual.Add(item);
                }

                if (item_.ExercicioSocial.NumeroExercicioSocial == 2)
                {
                    totalMenorQueUmAnoUltimo = totalMenorQueUmAnoUltimo + item_.ValorDividaInferiorAUmAno;
                    totalUmATresUltimo = totalUmATresUltimo + item_.ValorDividaUmATresAnos;
                    totalTresACincoUltimo = totalTresACincoUltimo + item_.ValorDividaTresACincoAnos;
                    totalMaiorQueCincoUltimo = totalMaiorQueCincoUltimo + item_.ValorDividaSuperiorACincoAnos;

                    listaUltimo.Add(item);
                }

                #endregion
            }

            #region [ .: Some dos totalizadores :. ]

            // e.g. current buckets summing to 100, 200, 0 and 50 give 350 for the current
            // exercise; the last exercise is added up the same way.
            totalMenorQueUmAnoGeral = totalMenorQueUmAnoAtual + totalUmATresAtual + totalTresACincoAtual + totalMaiorQueCincoAtual;
            totalUltimo = totalMenorQueUmAnoUltimo + totalUmATresUltimo + totalTresACincoUltimo + totalMaiorQueCincoUltimo;

            #endregion

            #region [ .: Adiciona literal para relatório :. ]

            itemLiteral.TituloRelatorio = node.ToolTipText;

            itemLiteral.Moeda = EscalaMoeda(_numeroSequencialDocumento);

            // Fallback when no current debt produced a date: it uses the in-progress exercise end
            // date, or an empty string when that date is default(DateTime). Unlike the
            // last-exercise header, the caption is always prefixed here, so an empty date yields
            // "<caption> ()".
            if (string.IsNullOrEmpty(itemLiteral.ExercicioAtual))
            {
                itemLiteral.ExercicioAtual = default(DateTime).Equals(datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoEmCurso()) ? string.Empty : datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoEmCurso().ToString("dd/MM/yyyy");
                itemLiteral.ExercicioAtual = string.Format("{0} ({1})", LiteralTraduzida("ULTIMA_INFORMACAO_CONTABIL").DescricaoLiteral, itemLiteral.ExercicioAtual);
            }

            // The last-exercise header stays empty when its end date is default(DateTime), and
            // gets its caption prefix only when a date is present.
            itemLiteral.ExercicioUltimo = default(DateTime).Equals(datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoUltimo()) ? string.Empty : datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoUltimo().ToString("dd/MM/yyyy");
            
            if(itemLiteral.ExercicioUltimo.Trim() != string.Empty)
                itemLiteral.ExercicioUltimo = string.Format("{0} ({1})", LiteralTraduzida("D02G22Q03C01S00").DescricaoLiteral, itemLiteral.ExercicioUltimo);

            itemLiteral.ExercicioSocial = LiteralTraduzida("D02G04Q10C01S00").DescricaoLiteral;
            itemLiteral.TipoDivida = LiteralTraduzida("D01G04Q10C02S00").DescricaoLiteral;
            itemLiteral.DividaInferiorAUmAno = LiteralTraduzida("D02G04Q10C03S02").DescricaoLiteral;
            itemLiteral.DividaUmATresAnos = LiteralTraduzida("D02G04Q10C03S03").DescricaoLiteral;
            itemLiteral.DividaTresACincoAnos = LiteralTraduzida("D02G04Q10C03S04").DescricaoLiteral;
            itemLiteral.DividaSuperiorACincoAnos = LiteralTraduzida("D02G04Q10C03S05").DescricaoLiteral;
            itemLiteral.Observacao = LiteralTraduzida("D01G04Q10C04S00").DescricaoLiteral;
            // This caption is a fixed string, not looked up through LiteralTraduzida.
            itemLiteral.Total = "Total";

            #region [ .: Totalizador :. ]

            // The long pattern groups digits with Idioma.Cultura's separator and always shows two
            // decimals. For example, 1234567.5 becomes "1,234,567.50" under a culture with comma
            // grouping and a period decimal mark.
            itemLiteral.TotalDividaInferiorUmAnoAtual = totalMenorQueUmAnoAtual.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
            itemLiteral.TotalDividaUmATresAnosAtual = totalUmATresAtual.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
            itemLiteral.TotalDividaTresACincoAnosAtual = totalTresACincoAtual.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
            itemLiteral.TotalDividaSuperiorACincoAnosAtual = totalMaiorQueCincoAtual.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
            itemLiteral.ObservacaoDescricaoAtual = atualObservacao;

            itemLiteral.ObservacaoDescricaoUltimo = ultimoObservacao;
            itemLiteral.TotalDividaInferiorUmAnoUltimo = totalMenorQueUmAnoUltimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
            itemLiteral.TotalDividaUmATresAnosUltimo = totalUmATresUltimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
            itemLiteral.TotalDividaTresACincoAnosUltimo = totalTresACincoUltimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);
            itemLiteral.TotalDividaSuperiorACincoAnosUltimo = totalMaiorQueCincoUltimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);

            #endregion

            // The current grand total is blanked when it is zero or negative. The last-exercise
            // grand total is always printed, so a zero there appears as "0.00".
            itemLiteral.SomatoriaFinalAtual = totalMenorQueUmAnoGeral > 0 ? totalMenorQueUmAnoGeral.ToString("###,###,###,###,###,##0.00", Idioma.Cultura) : string.Empty;
            itemLiteral.SomatoriaFinalUltimo = totalUltimo.ToString("###,###,###,###,###,##0.00", Idioma.Cultura);

            listaLiterais.Add(itemLiteral);

            #endregion

            #region [ .: Processa dados :. ]

            // Only the per-exercise lists and the literal row are bound; the names must equal the
            // datasets in the .rdlc.
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("listaAtual", listaAtual));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("listaUltimo", listaUltimo));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literais", listaLiterais));

            // Rendering runs only when at least one debt of exercise 1 or 2 was found; otherwise
            // an empty array is returned without calling RetornarRelatorio.
            retorno = listaBalancoPatrimonial.Count > 0 ? RetornarRelatorio() : new byte[0];

            return retorno;

            #endregion
        }

        /// <summary>
        /// Lists the relevant lawsuits of the document: one literal row of translated column
        /// captions, then one view row per lawsuit copied by reflection. The report is rendered
        /// only when there is at least one lawsuit.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.FatoresDeRisco.Partes.ProcessosJudiciaisRelevantes relatorio)
        {
            byte[] retorno = new byte[0];

            NovoRelatorio(@"Referencia\RelatorioProcessoJudicial.rdlc");

            List<ViewRelatorioProcessoJudicial> lista = new List<ViewRelatorioProcessoJudicial>();
            List<ViewRelatorioProcessoJudicialLiteral> listaLiteral = new List<ViewRelatorioProcessoJudicialLiteral>();
            ProcessoJudicialGerenciador gerenciador = new ProcessoJudicialGerenciador(_numeroSequencialDocumento);
            ViewRelatorioProcessoJudicial item = new ViewRelatorioProcessoJudicial();
            ViewRelatorioProcessoJudicialLiteral itemLiteral = new ViewRelatorioProcessoJudicialLiteral();
            itemLiteral.LiteralTituloRelatorio = node.ToolTipText;

            #region [ .: Carrega Literais do Relatório :. ]

            itemLiteral.LiteralDescricaoEspecieProcesso = LiteralTraduzida("D01G05Q03C10S00").DescricaoLiteral;
            itemLiteral.LiteralDescricaoTipoParteProcessoJudicial = LiteralTraduzida("D01G05Q03C11S00").DescricaoLiteral;
            itemLiteral.LiteralDescricaoTipoProcesso = LiteralTraduzida("D01G05Q03C12S00").DescricaoLiteral;
            itemLiteral.LiteralTextoIdentificacaoJuizoInstancia = LiteralTraduzida("D01G05Q03C01S00").DescricaoLiteral;
            itemLiteral.LiteralDataInstauracaoProcesso = LiteralTraduzida("D01G05Q03C02S00").DescricaoLiteral;
            itemLiteral.LiteralTextoParteProcesso = LiteralTraduzida("D01G05Q03C03S00").DescricaoLiteral;
            itemLiteral.LiteralValorBemDireitoEnvolvido = LiteralTraduzida("D01G05Q03C04S00").DescricaoLiteral;
            itemLiteral.LiteralDescricaoPrincipalFato = LiteralTraduzida("D01G05Q03C05S00").DescricaoLiteral;
            itemLiteral.LiteralDescricaoChancePerda = LiteralTraduzida("D01G05Q03C06S00").DescricaoLiteral;
            itemLiteral.LiteralDescricaoAnaliseImpactoPerda = LiteralTraduzida("D01G05Q03C07S00").DescricaoLiteral;
            // The provisioned-value caption is suffixed with the document's currency scale from
            // EscalaMoeda.
            itemLiteral.LiteralValorProvisionado = LiteralTraduzida("D01G05Q03C08S00").DescricaoLiteral + " " + EscalaMoeda(_numeroSequencialDocumento);

            listaLiteral.Add(itemLiteral);

            #endregion

            foreach (ProcessoJudicial item_ in gerenciador.Listar(_numeroSequencialDocumento))
            {
                item = new ViewRelatorioProcessoJudicial();
                // This is the same name-based copy as in the debt report: every public property of
                // ProcessoJudicial needs a writable, type-compatible counterpart on the view.
                foreach (PropertyInfo pInfo in item_.GetType().GetProperties())
                    item.GetType().GetProperty(pInfo.Name).SetValue(item, pInfo.GetValue(item_, null), null);

                #region [ .: Atribuir detalhamento de domínios para view :. ]

                item.DescricaoEspecieProcesso = item_.DescricaoEspecieProcesso;
                item.DescricaoTipoParteProcessoJudicial = item_.DescricaoTipoParteProcessoJudicial;
                item.DescricaoTipoProcesso = item_.DescricaoTipoProcesso;

                item.TextoIdentificacaoJuizoInstancia = item_.TextoIdentificacaoJuizoInstancia;
                item.TextoParteProcesso = item_.TextoParteProcesso;
                item.ValorBemDireitoEnvolvido = item_.ValorBemDireitoEnvolvido;
                item.DescricaoPrincipalFato = item_.DescricaoPrincipalFato;
                item.DescricaoChancePerda = item_.DescricaoChancePerda;
                item.DescricaoAnaliseImpactoPerda = item_.DescricaoAnaliseImpactoPerda;
                
                // No format provider is passed here, so grouping and decimal separators follow the
                // current thread culture, not the Idioma.Cultura used in the debt report.
                item.ValorProvisionadoFormatado = item_.ValorProvisionado.ToString("###,###,###,###,###,##0.00");

                // tratarView receives the view by ref, so the row added to the list is whatever
                // item refers to after this call.
                tratarView<ViewRelatorioProcessoJudicial>(ref item);
                
                #endregion

                lista.Add(item);
            }

            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("ListaViewRelatorioProcessoJudicial", lista));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("ListaViewRelatorioProcessoJudicialLiteral", listaLiteral));

            // An empty lawsuit list returns an empty array and skips rendering.
            retorno = lista.Count > 0 ? RetornarRelatorio() : new byte[0];

            return retorno;
        }

        /// <summary>
        /// Same flow as the relevant-lawsuits report, for lawsuits in which administrators or the
        /// controller take part, with its own report file, caption codes and data source names.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.FatoresDeRisco.Partes.ProcJudAdmOuControlador relatorio)
        {
            byte[] retorno = new byte[0];

            NovoRelatorio(@"Referencia\RelatorioProcessoJudicialParteContrariaAdministrador.rdlc");

            List<ViewRelatorioProcessoJudicialParteContrariaAdministrador> lista = new List<ViewRelatorioProcessoJudicialParteContrariaAdministrador>();
            List<ViewRelatorioProcessoJudicialParteContrariaAdministradorLiteral> listaLiteral = new List<ViewRelatorioProcessoJudicialParteContrariaAdministradorLiteral>();
            ProcessoJudicialParteContrariaAdministradorGerenciador gerenciador = new ProcessoJudicialParteContrariaAdministradorGerenciador(_numeroSequencialDocumento);
            ViewRelatorioProcessoJudicialParteContrariaAdministrador item = new ViewRelatorioProcessoJudicialParteContrariaAdministrador();
            ViewRelatorioProcessoJudicialParteContrariaAdministradorLiteral itemLiteral = new ViewRelatorioProcessoJudicialParteContrariaAdministradorLiteral();
            itemLiteral.LiteralTituloRelatorio = node.ToolTipText;

            #region [ .: Carrega Literais do Relatório :. ]

            itemLiteral.LiteralDescricaoEspecieProcesso = LiteralTraduzida("D02G05Q04C10S00").DescricaoLiteral;
            itemLiteral.LiteralDescricaoParteProcessoJudicial = LiteralTraduzida("D02G05Q04C11S00").DescricaoLiteral;
            itemLiteral.LiteralDescricaoParteContrariaProcessoJudicial = LiteralTraduzida("D02G05Q04C12S00").DescricaoLiteral;
            itemLiteral.LiteralDescricaoTipoProcesso = LiteralTraduzida("D02G05Q04C13S00").DescricaoLiteral;
            itemLiteral.LiteralDataInstauracaoProcessoParteContraria = LiteralTraduzida("D02G05Q04C01S00").DescricaoLiteral;
            itemLiteral.LiteralTextoIdentificacaoJuizoInstancia = LiteralTraduzida("D02G05Q04C02S00").DescricaoLiteral;
            itemLiteral.LiteralTextoParteProcesso = LiteralTraduzida("D02G05Q04C03S00").DescricaoLiteral;
            itemLiteral.LiteralValorBemDireitoEnvolvido = LiteralTraduzida("D02G05Q04C04S00").DescricaoLiteral;
            itemLiteral.LiteralDescricaoPrincipalFato = LiteralTraduzida("D02G05Q04C05S00").DescricaoLiteral;
            itemLiteral.LiteralDescricaoChancePerda = LiteralTraduzida("D02G05Q04C06S00").DescricaoLiteral;
            itemLiteral.LiteralDescricaoAnaliseImpactoPerda = LiteralTraduzida("D02G05Q04C07S00").DescricaoLiteral;
            // As in the other lawsuit report, only the provisioned-value caption carries the
            // currency scale suffix.
            itemLiteral.LiteralValorProvisionado = LiteralTraduzida("D02G05Q04C08S00").DescricaoLiteral + " " + EscalaMoeda(_numeroSequencialDocumento);

            listaLiteral.Add(itemLiteral);
            #endregion

            foreach (ProcessoJudicialParteContrariaAdministrador item_ in gerenciador.Listar(_numeroSequencialDocumento))
            {
                item = new ViewRelatorioProcessoJudicialParteContrariaAdministrador();
                // Unlike the other copies, the PropertyInfo taken from the entity's runtime type
                // is applied directly to the view. The view must therefore be an instance of the
                // type that declares each property (the entity type or a subclass), and each
                // property must be writable, or reflection throws.
                foreach (PropertyInfo pInfo in item_.GetType().GetProperties())
                {
                    pInfo.SetValue(item, pInfo.GetValue(item_, null), null);
                }

                #region [ .: Atribuir detalhamento de domínios para view :. ]

                item.DescricaoEspecieProcesso = item_.DescricaoEspecieProcesso;
                item.DescricaoParteProcessoJudicial = item_.DescricaoParteProcessoJudicial;
                item.DescricaoParteContrariaProcessoJudicial = item_.DescricaoParteContrariaProcessoJudicial;
                item.DescricaoTipoProcesso = item_.DescricaoTipoProcesso;
                item.TextoIdentificacaoJuizoInstancia = item_.TextoIdentificacaoJuizoInstancia;
                item.TextoParteProcesso = item_.TextoParteProcesso;
                item.ValorBemDireitoEnvolvido = item_.ValorBemDireitoEnvolvido;
                item.DescricaoPrincipalFato = item_.DescricaoPrincipalFato;
                item.DescricaoChancePerda = item_.DescricaoChancePerda;
                item.DescricaoAnaliseImpactoPerda = item_.DescricaoAnaliseImpactoPerda;
                // Formatted with the current thread culture, as in the relevant-lawsuits report.
                item.ValorProvisionadoFormatado = item_.ValorProvisionado.ToString("###,###,###,###,###,##0.00");

                // The row added below is whatever item refers to after tratarView, which receives
                // it by ref.
                tratarView<ViewRelatorioProcessoJudicialParteContrariaAdministrador>(ref item);

                #endregion

                lista.Add(item);
            }

            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("ListaViewRelatorioProcessoJudicialParteContrariaAdministrador", lista));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("ListaViewRelatorioProcessoJudicialParteContrariaAdministradorLiteral", listaLiteral));

            // An empty list returns an empty array without rendering.
            retorno = lista.Count > 0 ? RetornarRelatorio() : new byte[0];

            return retorno;
        }

        /// <summary>
        /// Describes repetitive proceedings. Each record's domain code fields are turned into
        /// option descriptions through three lookup lists that are loaded once, and the involved
        /// and provisioned values are formatted as text.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.FatoresDeRisco.Partes.ProcessosJudiciaisRepetitivos relatorio)
        {
            byte[] retorno = new byte[0];

            NovoRelatorio(@"Referencia\RelatorioDescreverProcessosJudAdmArb.rdlc");

            List<ViewRelatorioDescreverProcessosJudAdmArb> lista = new List<ViewRelatorioDescreverProcessosJudAdmArb>();
            List<ViewRelatorioDescreverProcessosJudAdmArbLiterais> listaLiteral = new List<ViewRelatorioDescreverProcessosJudAdmArbLiterais>();
            // This manager is built from _documento, while its Listar call below takes
            // _numeroSequencialDocumento.
            ProcedimentoJudicialAdministrativoRespectivoGerenciador gerenciador = new ProcedimentoJudicialAdministrativoRespectivoGerenciador(_documento);
            ViewRelatorioDescreverProcessosJudAdmArb item = new ViewRelatorioDescreverProcessosJudAdmArb();
            ViewRelatorioDescreverProcessosJudAdmArbLiterais itemLiteral = new ViewRelatorioDescreverProcessosJudAdmArbLiterais();
            itemLiteral.LiteralTituloRelatorio = node.ToolTipText;

            #region [ .: Carrega Literais do Relatório :. ]

            itemLiteral.LiteralEspecieProcesso = LiteralTraduzida("D01G05Q07C07S00").DescricaoLiteral;
            itemLiteral.LiteralParteProcessoJudicial = LiteralTraduzida("D01G05Q07C06S00").DescricaoLiteral;
            itemLiteral.LiteralTipoProcesso = LiteralTraduzida("D01G05Q07C05S00").DescricaoLiteral;
            // Both value captions are suffixed with the currency scale, matching the formatted
            // values in the rows.
            itemLiteral.LiteralValorEnvolvido = LiteralTraduzida("D01G05Q07C01S00").DescricaoLiteral + " " + EscalaMoeda(_numeroSequencialDocumento);
            itemLiteral.LiteralValorProvisionado = LiteralTraduzida("D01G05Q07C03S00").DescricaoLiteral + " " + EscalaMoeda(_numeroSequencialDocumento);
            itemLiteral.LiteralPraticaEmissor = LiteralTraduzida("PRATICA_DO_EMISSOR").DescricaoLiteral;

            listaLiteral.Add(itemLiteral);
            #endregion

            // These lists are loaded once before the loop, so each record costs a list search
            // rather than a new query. The casts need the manager to return actual
            // List<DetalheDominio> instances.
            List<DetalheDominio> listaEspecieProcesso = (List<DetalheDominio>)gerenciador.ListarEspecieProcesso();
            List<DetalheDominio> listaParteProcessoJudicial = (List<DetalheDominio>)gerenciador.ListarParteProcessoJudicial();
            List<DetalheDominio> listaTipoProcesso = (List<DetalheDominio>)gerenciador.ListarTipoProcesso();

            foreach (ProcedimentoJudicialAdministrativoRespectivo item_ in gerenciador.Listar(_numeroSequencialDocumento))
            {
                item = new ViewRelatorioDescreverProcessosJudAdmArb();
                foreach (PropertyInfo pInfo in item_.GetType().GetProperties())
                    item.GetType().GetProperty(pInfo.Name).SetValue(item, pInfo.GetValue(item_, null), null);

                #region [ .: Atribuir detalhamento de domínios para view :. ]

                // Matches on Dominio.CodigoOpcao. Every code on a record must have an option in
                // its list, since the found entry's description is read without a check.
                DetalheDominio especie = listaEspecieProcesso.Find(member => member.Dominio.CodigoOpcao == item_.CodEspecieProcesso);
                item.EspecieProcesso = especie.DescricaoOpcaoDominio;

                DetalheDominio parte = listaParteProcessoJudicial.Find(member => member.Dominio.CodigoOpcao == item_.CodTipoParteProcesso);
                item.ParteProcessoJudicial = parte.DescricaoOpcaoDominio;

                DetalheDominio tipo = listaTipoProcesso.Find(member => member.Dominio.CodigoOpcao == item_.CodTipoProcesso);
                item.TipoProcesso = tipo.DescricaoOpcaoDominio;

                // No format provider is passed, so separators follow the current thread culture.
                item.ValorEnvolvidoFormatado = item_.ValorEnvolvido.ToString("###,###,###,###,###,##0.00");
                item.ValorProvisionadoFormatado = item_.ValorProvisionado.ToString("###,###,###,###,###,##0.00");
                // The issuer-practice column is filled from the record's DescricaoMotivoProcesso.
                item.PraticaEmissor = item_.DescricaoMotivoProcesso;
                #endregion

                lista.Add(item);
            }

            // These names must equal the dataset names defined in
            // RelatorioDescreverProcessosJudAdmArb.rdlc.
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("ViewRelatorioDescreverProcessosJudAdmArb", lista));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("ViewRelatorioDescreverProcessosJudAdmArbLiterais", listaLiteral));

            // Rendering happens only when at least one proceeding was listed; otherwise an empty
            // array is returned.
            retorno = lista.Count > 0 ? RetornarRelatorio() : new byte[0];

            return retorno;
        }
    }
}
