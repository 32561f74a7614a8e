/*
 * Builds two parts of a reference-form report as byte arrays. Each PrepararRelatorio overload is
 * picked by the type of its second argument, a report part. It loads an RDLC template with
 * NovoRelatorio, fills one label object with translated literals, and turns manager data for the
 * current document (_documento, _numeroSequencialDocumento) into view rows. It then adds both
 * lists to reportViewer1's local report as named data sources. RetornarRelatorio is called last,
 * and only when at least one row was produced; otherwise an empty array comes back. The first
 * overload also merges dividend lines from up to four fiscal years into shared rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Microsoft.Reporting.WinForms;

using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia;
using RelatorioFormularioReferencia = Torvazo.Formularios.Apresentacao.Relatorios.RelatorioFormularioReferencia;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    public partial class FormularioRelatorio_ : Torvazo.Formularios.Apresentacao.Formularios.FormularioBase
    {
        /// <summary>
        /// Produces the selected-financial-information part: one row per share species and dividend
        /// type combination, with columns for fiscal years numbered 1 to 4. Per-year totals come
        /// from each InfoFinSel, and per-line amounts and payment dates come from its
        /// InfoFinSelEspeClasAcao entries. The relatorio argument only selects this overload and is
        /// not read.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.InformacoesFinanceirasSelecionadas.Partes.InformacoesFinanceirasSelecionadas relatorio)
        {
            // Stays empty unless there are rows to render.
            byte[] bytes = new byte[0];

            // Loads the template first; the data sources added at the end are attached to whatever
            // local report this call leaves in reportViewer1.
            NovoRelatorio(@"Referencia\RelatorioInformacoesFinanceirasSelecionadas.rdlc");

            // Both lists feed the report. listaLiterais always holds exactly one label object, and
            // listaDados receives a row only when a new combination is started in the loop below.
            List<ViewRelatorioInformacoesFinanceirasSelecionadas> listaDados = new List<ViewRelatorioInformacoesFinanceirasSelecionadas>();
            List<ViewRelatorioInformacoesFinanceirasSelecionadasLiterais> listaLiterais = new List<ViewRelatorioInformacoesFinanceirasSelecionadasLiterais>();

            //Gerenciamento
            InfoFinSelGerenciador infoFinSelGerenciador = new InfoFinSelGerenciador(_documento);
            // This initial instance is replaced by the Find or the new view in each iteration, so
            // its own values never reach the report.
            ViewRelatorioInformacoesFinanceirasSelecionadas viewRelatorioInformacoesFinanceirasSelecionadas = new ViewRelatorioInformacoesFinanceirasSelecionadas();

            // The year headers start empty and are filled below only when a matching end date
            // exists. The report shows blank column headings for years without dates.
            ViewRelatorioInformacoesFinanceirasSelecionadasLiterais viewRelatorioInformacoesFinanceirasSelecionadasLiterais = new ViewRelatorioInformacoesFinanceirasSelecionadasLiterais();
            viewRelatorioInformacoesFinanceirasSelecionadasLiterais.TituloRelatorio = node.ToolTipText;
            viewRelatorioInformacoesFinanceirasSelecionadasLiterais.Moeda = EscalaMoeda( _numeroSequencialDocumento);
            viewRelatorioInformacoesFinanceirasSelecionadasLiterais.ExercicioAtual = string.Empty;
            viewRelatorioInformacoesFinanceirasSelecionadasLiterais.ExercicioUltimo = string.Empty;
            viewRelatorioInformacoesFinanceirasSelecionadasLiterais.ExercicioPenultimo = string.Empty;
            viewRelatorioInformacoesFinanceirasSelecionadasLiterais.ExercicioAntePenultimo = string.Empty;
            viewRelatorioInformacoesFinanceirasSelecionadasLiterais.LucroLiquidoAjustado = LiteralTraduzida("D02G04Q05C02S00").DescricaoLiteral;
            viewRelatorioInformacoesFinanceirasSelecionadasLiterais.PorcentagemDividendoDistribuidoEmRelacaoAoLucroLiquidoAjustado = LiteralTraduzida("D02G04Q05C03S00").DescricaoLiteral;
            viewRelatorioInformacoesFinanceirasSelecionadasLiterais.TaxaDeRetornoEmRelacaoAoPatrimonioLiquidoDoEmissor = LiteralTraduzida("D02G04Q05C04S00").DescricaoLiteral;
            viewRelatorioInformacoesFinanceirasSelecionadasLiterais.DividendoDistribuidoTotal = LiteralTraduzida("D02G04Q05C05S00").DescricaoLiteral;
            viewRelatorioInformacoesFinanceirasSelecionadasLiterais.LucroLiquidoRetido = LiteralTraduzida("D02G04Q05C06S00").DescricaoLiteral;
            // The retained-profit literal is placed both in the row label and in a separate header
            // field, using the same key.
            viewRelatorioInformacoesFinanceirasSelecionadasLiterais.LucroLiquidoRetidoHeader = LiteralTraduzida("D02G04Q05C06S00").DescricaoLiteral;
            viewRelatorioInformacoesFinanceirasSelecionadasLiterais.AprovacaoRetencao = LiteralTraduzida("D02G04Q05C07S00").DescricaoLiteral;
            viewRelatorioInformacoesFinanceirasSelecionadasLiterais.Montante = LiteralTraduzida("D02G04Q05C12S00").DescricaoLiteral;
            viewRelatorioInformacoesFinanceirasSelecionadasLiterais.DataPagamento = LiteralTraduzida("D02G04Q05C13S00").DescricaoLiteral;

            //Parametros
            listaLiterais.Add(viewRelatorioInformacoesFinanceirasSelecionadasLiterais);

            // listaLiterais[0] and viewRelatorioInformacoesFinanceirasSelecionadasLiterais are the
            // same object. Every header assignment below, including those inside the loop, changes
            // the label row already added to the list.
            DatasExerciciosSociaisGerenciador datasExerciciosSociaisGerenciador = new DatasExerciciosSociaisGerenciador(Convert.ToInt32(_numeroSequencialDocumento));

            // ListarDatas is called before any RetornarDataTermino* call reads the end dates of
            // the last, second-to-last and third-to-last fiscal years.
            datasExerciciosSociaisGerenciador.ListarDatas();

            // Year 1 takes its heading from the end date of the last accounting information rather
            // than from the fiscal-year dates.
            DataUltimaInformacaoContabilGerenciador data = new DataUltimaInformacaoContabilGerenciador(Convert.ToInt32(_numeroSequencialDocumento), 1);
            data.RetornarDataFim();
            // DateTime.MinValue means no date, and in that case the heading stays empty. A found
            // date gives "label dd/MM/yyyy". The '/' in the pattern is the current culture's date
            // separator.
            if (data.RetornarDataFim() != DateTime.MinValue)
            {
                viewRelatorioInformacoesFinanceirasSelecionadasLiterais.ExercicioAtual = LiteralTraduzida("ULTIMA_INFORMACAO_CONTABIL").DescricaoLiteral + " " + data.RetornarDataFim().ToString("dd/MM/yyyy");
            }
            // The three older-year headings follow the same pattern, with one shared translated
            // label and each year's own end date. Each heading stays empty when its date is
            // MinValue.
            datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoUltimo();
            if (datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoUltimo() != DateTime.MinValue)
                viewRelatorioInformacoesFinanceirasSelecionadasLiterais.ExercicioUltimo = LiteralTraduzida("D02G22Q03C01S00").DescricaoLiteral + " " + datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoUltimo().ToString("dd/MM/yyyy");

            datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoPenultimo();
            if (datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoPenultimo() != DateTime.MinValue)
                viewRelatorioInformacoesFinanceirasSelecionadasLiterais.ExercicioPenultimo = LiteralTraduzida("D02G22Q03C01S00").DescricaoLiteral + " " + datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoPenultimo().ToString("dd/MM/yyyy");

            datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoAntePenultimo();
            if (datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoAntePenultimo() != DateTime.MinValue)
                viewRelatorioInformacoesFinanceirasSelecionadasLiterais.ExercicioAntePenultimo = LiteralTraduzida("D02G22Q03C01S00").DescricaoLiteral + " " + datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoAntePenultimo().ToString("dd/MM/yyyy");

            // numero numbers the rows in creation order starting at 1. It is incremented only when
            // a new row is created, so the values run 1, 2, 3 with no gaps.
            int numero = 1;
            // Maps a fiscal-year number to the first row that received that year's values. After
            // the loop, that row's per-year totals are copied to every row.
            Dictionary<int, ViewRelatorioInformacoesFinanceirasSelecionadas> retorno = new Dictionary<int, ViewRelatorioInformacoesFinanceirasSelecionadas>();
            // Each InfoFinSel carries one fiscal year's totals; its ExercicioSocial number (1 to
            // 4) picks the column set below.
            foreach (InfoFinSel infoFinSel in infoFinSelGerenciador.Listar())
            {
                // The dividend-type and share-species domain lists are reloaded on every year
                // iteration. The casts require the manager to return List<DetalheDominio>
                // instances, or an InvalidCastException is thrown.
                var dividendos = (List<DetalheDominio>)infoFinSelGerenciador.ListarDividendoDistribuido();
                var especieAcao = (List<DetalheDominio>)infoFinSelGerenciador.ListarEspecieAcao();
                // Copied into a new list so that a placeholder can be added without changing what
                // the manager returned.
                var infoFinSelEspeClasAcaoEntidade = new List<InfoFinSelEspeClasAcao>(infoFinSelGerenciador.ListarInfoFinSelEspeClasAcao(infoFinSel.ExercicioSocial.NumeroSequencialExercicioSocial));

                // A year with no dividend lines still gets one placeholder line, with all codes
                // and the amount at 0 and the date at MinValue. Its totals are therefore written
                // to a row and are not lost. The zero codes group every such year into the same
                // row.
                if (infoFinSelEspeClasAcaoEntidade.Count == 0)
                {
                    infoFinSelEspeClasAcaoEntidade.Add(new InfoFinSelEspeClasAcao(0, infoFinSel, 0, 0, 0, 0, DateTime.MinValue));
                }

                foreach (InfoFinSelEspeClasAcao infoFinSelEspeClasAcao in infoFinSelEspeClasAcaoEntidade)
                {
                    bool nova = false;
                    // Points each line back to the year being processed. The switch and the
                    // retorno key below read the year number through this reference.
                    infoFinSelEspeClasAcao.InfoFinSel = infoFinSel;
                    // Looks for an existing row with the same species code and dividend-type code,
                    // so lines of different years line up side by side. & on two bools evaluates
                    // both sides and behaves as a logical AND here.
                    viewRelatorioInformacoesFinanceirasSelecionadas = listaDados.Find(member => member.CodigoEspecieAcao == infoFinSelEspeClasAcao.CodigoEspecieAcao & member.CodigoDividendoDistribuido == infoFinSelEspeClasAcao.CodigoDividendoDistribuido);

                    // A new row is needed when no row matches, or when the matching row already
                    // has an amount for this line's year. For example, two year-2 lines with
                    // species 1 and dividend 3 give two rows, and a year-3 line with the same
                    // codes then fills the year-3 column of the first row. Year numbers outside 1
                    // to 4 only start a row when no match exists.
                    nova =
                    (
                        viewRelatorioInformacoesFinanceirasSelecionadas == null ||
                        (
                            infoFinSelEspeClasAcao.InfoFinSel.ExercicioSocial.NumeroSequencialExercicioSocial == 1 &&
                            viewRelatorioInformacoesFinanceirasSelecionadas.ValorMontante_ExSoAtual != null
                        ) ||
                        (
                            infoFinSelEspeClasAcao.InfoFinSel.ExercicioSocial.NumeroSequencialExercicioSocial == 2 &&
                            viewRelatorioInformacoesFinanceirasSelecionadas.ValorMontante_ExSoUltimo != null
                        ) ||
                        (
                            infoFinSelEspeClasAcao.InfoFinSel.ExercicioSocial.NumeroSequencialExercicioSocial == 3 &&
                            viewRelatorioInformacoesFinanceirasSelecionadas.ValorMontante_ExSoPenultimo != null
                        ) ||
                        (
                            infoFinSelEspeClasAcao.InfoFinSel.ExercicioSocial.NumeroSequencialExercicioSocial == 4 &&
                            viewRelatorioInformacoesFinanceirasSelecionadas.ValorMontante_ExSoAntePenultimo != null
                        )
                    );
                    // Everything inside this block runs once per row, when the row is created.
                    // Later lines that reuse the row only fill their own year's columns.
                    if (nova)
                    {
                        viewRelatorioInformacoesFinanceirasSelecionadas = new ViewRelatorioInformacoesFinanceirasSelecionadas();
                        // Copies every public property of the line into the view with the same
                        // name through reflection. The view must declare a writable property of
                        // compatible type for each one: GetProperty returns null for a missing
                        // name, which makes SetValue throw, and a type mismatch throws
                        // ArgumentException.
                        foreach (System.Reflection.PropertyInfo propertyInfo in (infoFinSelEspeClasAcao).GetType().GetProperties())
                            (viewRelatorioInformacoesFinanceirasSelecionadas).GetType().GetProperty(propertyInfo.Name).SetValue(viewRelatorioInformacoesFinanceirasSelecionadas, propertyInfo.GetValue(infoFinSelEspeClasAcao, null), null);

                        // Set after the reflection copy so that a same-named property on the line
                        // cannot overwrite the row number.
                        viewRelatorioInformacoesFinanceirasSelecionadas.NumeroRegistro = numero;

                        // Turns the codes into display text by matching Dominio.CodigoOpcao. A
                        // code with no domain entry, such as the placeholder's 0 when no option
                        // uses it, shows as an empty string.
                        var dividendoDistribuidoEntidade = dividendos.Find(member => member.Dominio.CodigoOpcao == infoFinSelEspeClasAcao.CodigoDividendoDistribuido);
                        viewRelatorioInformacoesFinanceirasSelecionadas.DividendoDistribuido =  dividendoDistribuidoEntidade != null ? dividendoDistribuidoEntidade.DescricaoOpcaoDominio : string.Empty;

                        var especieAcaoEntidade = especieAcao.Find(member => member.Dominio.CodigoOpcao == infoFinSelEspeClasAcao.CodigoEspecieAcao);
                        viewRelatorioInformacoesFinanceirasSelecionadas.EspecieAcao =  especieAcaoEntidade != null ? especieAcaoEntidade.DescricaoOpcaoDominio : string.Empty;
                     
                        // The classification domain depends on the species, so it is loaded from
                        // that species' domain version and option code only when a species was
                        // found. Otherwise ClassificacaoAcao keeps whatever the reflection copy
                        // left in it.
                        if (especieAcaoEntidade != null)
                        {
                            var classificacaoAcaoEntidade = (List<DetalheDominio>)infoFinSelGerenciador.ListarClassificacaoAcao(especieAcaoEntidade.Dominio.VersaoDominio.NumeroVersaoDominio, (short)especieAcaoEntidade.Dominio.CodigoOpcao);
                            var classificacaoAcaoEntidadeEntidade = classificacaoAcaoEntidade.Find(member => member.Dominio.CodigoOpcao == infoFinSelEspeClasAcao.CodigoClassificacaoAcao);
                            viewRelatorioInformacoesFinanceirasSelecionadas.ClassificacaoAcao = classificacaoAcaoEntidadeEntidade != null ? classificacaoAcaoEntidadeEntidade.DescricaoOpcaoDominio : string.Empty;
                        }                        
                        // Incremented only here, so the next new row gets the next number.
                        numero++;
                    }

                    // Writes this line's values into the column set of its year. The year totals
                    // use "###,###,###,###,##0.00", which gives grouping and two decimals, so
                    // 1234567.5 becomes "1,234,567.50" under en-US and "1.234.567,50" under pt-BR.
                    // Percentages and rates keep six decimals, so 0.125 becomes "0.125000". Any
                    // other year number writes nothing.
                    switch (infoFinSelEspeClasAcao.InfoFinSel.ExercicioSocial.NumeroSequencialExercicioSocial)
                    {
                        case 1:
                            // These totals belong to the year, not to the line, so every line of
                            // that year writes the same values. The copy loop after the main loop
                            // relies on this.
                            viewRelatorioInformacoesFinanceirasSelecionadas.LucroLiquidoAjustado_ExSoAtual = infoFinSelEspeClasAcao.InfoFinSel.LucroLiquido.ToString("###,###,###,###,##0.00");
                            viewRelatorioInformacoesFinanceirasSelecionadas.PencentualDividendoDistribuidoEmRelacaoAoLucroLiquidoAjustado_ExSoAtual = infoFinSelEspeClasAcao.InfoFinSel.PercentualDividendoDistribuido.ToString("###,###,###,###,##0.000000");
                            viewRelatorioInformacoesFinanceirasSelecionadas.TaxaDeRetornoEmRelacaoAoPatrimonioLiquidoDoEmissor_ExSoAtual = infoFinSelEspeClasAcao.InfoFinSel.TaxaRetorno.ToString("###,###,###,###,##0.000000");
                            viewRelatorioInformacoesFinanceirasSelecionadas.DividendoDistribuidoTotal_ExSoAtual = infoFinSelEspeClasAcao.InfoFinSel.DividendoDistribuido.ToString("###,###,###,###,##0.00");
                            viewRelatorioInformacoesFinanceirasSelecionadas.LucroLiquidoRetido_ExSoAtual = infoFinSelEspeClasAcao.InfoFinSel.LucroLiquidoRetido.ToString("###,###,###,###,##0.00");
                            // A MinValue date leaves the approval and payment cells unset instead
                            // of printing 01/01/0001.
                            if (infoFinSelEspeClasAcao.InfoFinSel.DataAprovacaoRetencao != DateTime.MinValue)
                            {
                                viewRelatorioInformacoesFinanceirasSelecionadas.AprovacaoRetencao_ExSoAtual = infoFinSelEspeClasAcao.InfoFinSel.DataAprovacaoRetencao.ToString("dd/MM/yyyy");
                            }
                            // The amount cell is filled even when it is zero. That non-null value
                            // makes a later line of the same year and codes start a new row.
                            viewRelatorioInformacoesFinanceirasSelecionadas.ValorMontante_ExSoAtual = infoFinSelEspeClasAcao.Montante.ToString("###,###,###,###,##0.00");
                            if (infoFinSelEspeClasAcao.DataPagamentoDividendo != DateTime.MinValue)
                            {
                                viewRelatorioInformacoesFinanceirasSelecionadas.DataPagemento_ExSoAtual = infoFinSelEspeClasAcao.DataPagamentoDividendo.ToString("dd/MM/yyyy");
                            }

                            // Rebuilds the year-1 heading from the last accounting information for
                            // this year number. It always replaces the heading set before the
                            // loop, either with "label, line break, (date)" or with empty text,
                            // and it runs again for every year-1 line.
                            DataUltimaInformacaoContabilGerenciador dataUltimaInformacaoContabilGerenciador = new DataUltimaInformacaoContabilGerenciador(Convert.ToInt32(_numeroSequencialDocumento), infoFinSelEspeClasAcao.InfoFinSel.ExercicioSocial.NumeroSequencialExercicioSocial);
                            dataUltimaInformacaoContabilGerenciador.RetornarDataFim();
                            if (dataUltimaInformacaoContabilGerenciador.RetornarDataFim() != DateTime.MinValue)
                            {
                                viewRelatorioInformacoesFinanceirasSelecionadasLiterais.ExercicioAtual = string.Format("{0} \n({1})", LiteralTraduzida("ULTIMA_INFORMACAO_CONTABIL").DescricaoLiteral, dataUltimaInformacaoContabilGerenciador.RetornarDataFim().ToString("dd/MM/yyyy"));
                            }
                            else
                            {
                                viewRelatorioInformacoesFinanceirasSelecionadasLiterais.ExercicioAtual = string.Empty;
                            }
                            break;
                        // The older years fill the same fields as year 1, but leave their heading
                        // untouched when it was already set before the loop.
                        case 2:
                            viewRelatorioInformacoesFinanceirasSelecionadas.LucroLiquidoAjustado_ExSoUltimo = infoFinSelEspeClasAcao.InfoFinSel.LucroLiquido.ToString("###,###,###,###,##0.00");
                            viewRelatorioInformacoesFinanceirasSelecionadas.PencentualDividendoDistribuidoEmRelacaoAoLucroLiquidoAjustado_ExSoUltimo = infoFinSelEspeClasAcao.InfoFinSel.PercentualDividendoDistribuido.ToString("###,###,###,###,##0.000000");
                            viewRelatorioInformacoesFinanceirasSelecionadas.TaxaDeRetornoEmRelacaoAoPatrimonioLiquidoDoEmissor_ExSoUltimo = infoFinSelEspeClasAcao.InfoFinSel.TaxaRetorno.ToString("###,###,###,###,##0.000000");
                            viewRelatorioInformacoesFinanceirasSelecionadas.DividendoDistribuidoTotal_ExSoUltimo = infoFinSelEspeClasAcao.InfoFinSel.DividendoDistribuido.ToString("###,###,###,###,##0.00");
                            viewRelatorioInformacoesFinanceirasSelecionadas.LucroLiquidoRetido_ExSoUltimo = infoFinSelEspeClasAcao.InfoFinSel.LucroLiquidoRetido.ToString("###,###,###,###,##0.00");
                            if (infoFinSelEspeClasAcao.InfoFinSel.DataAprovacaoRetencao != DateTime.MinValue)
                            {
                                viewRelatorioInformacoesFinanceirasSelecionadas.AprovacaoRetencao_ExSoUltimo = infoFinSelEspeClasAcao.InfoFinSel.DataAprovacaoRetencao.ToString("dd/MM/yyyy");
                            }
                            viewRelatorioInformacoesFinanceirasSelecionadas.ValorMontante_ExSoUltimo = infoFinSelEspeClasAcao.Montante.ToString("###,###,###,###,##0.00");
                            if (infoFinSelEspeClasAcao.DataPagamentoDividendo != DateTime.MinValue)
                            {
                                viewRelatorioInformacoesFinanceirasSelecionadas.DataPagemento_ExSoUltimo = infoFinSelEspeClasAcao.DataPagamentoDividendo.ToString("dd/MM/yyyy");
                            }
                            // Reads the shared label object. When the heading was set earlier from
                            // a known end date, this keeps that single-line form.
                            if (listaLiterais[0].ExercicioUltimo.Equals(string.Empty))
                            {
                                // A heading that is still empty is filled in the two-line "label,
                                // line break, (date)" form from the same end date, without
                                // checking it against MinValue.
                                viewRelatorioInformacoesFinanceirasSelecionadasLiterais.ExercicioUltimo = string.Format("{0} \n({1})", LiteralTraduzida("D02G22Q03C01S00").DescricaoLiteral, datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoUltimo().ToString("dd/MM/yyyy"));
                            }
                            break;
                        // Same steps for the second-to-last fiscal year, using the Penultimo
                        // fields and end date.
                        case 3:
                            viewRelatorioInformacoesFinanceirasSelecionadas.LucroLiquidoAjustado_ExSoPenultimo = infoFinSelEspeClasAcao.InfoFinSel.LucroLiquido.ToString("###,###,###,###,##0.00");
                            viewRelatorioInformacoesFinanceirasSelecionadas.PencentualDividendoDistribuidoEmRelacaoAoLucroLiquidoAjustado_ExSoPenultimo = infoFinSelEspeClasAcao.InfoFinSel.PercentualDividendoDistribuido.ToString("###,###,###,###,##0.000000");
                            viewRelatorioInformacoesFinanceirasSelecionadas.TaxaDeRetornoEmRelacaoAoPatrimonioLiquidoDoEmissor_ExSoPenultimo = infoFinSelEspeClasAcao.InfoFinSel.TaxaRetorno.ToString("###,###,###,###,##0.000000");
                            viewRelatorioInformacoesFinanceirasSelecionadas.DividendoDistribuidoTotal_ExSoPenultimo = infoFinSelEspeClasAcao.InfoFinSel.DividendoDistribuido.ToString("###,###,###,###,##0.00");
                            viewRelatorioInformacoesFinanceirasSelecionadas.LucroLiquidoRetido_ExSoPenultimo = infoFinSelEspeClasAcao.InfoFinSel.LucroLiquidoRetido.ToString("###,###,###,###,##0.00");
                            if (infoFinSelEspeClasAcao.InfoFinSel.DataAprovacaoRetencao != DateTime.MinValue)
                            {
                                viewRelatorioInformacoesFinanceirasSelecionadas.AprovacaoRetencao_ExSoPenultimo = infoFinSelEspeClasAcao.InfoFinSel.DataAprovacaoRetencao.ToString("dd/MM/yyyy");
                            }
                            viewRelatorioInformacoesFinanceirasSelecionadas.ValorMontante_ExSoPenultimo = infoFinSelEspeClasAcao.Montante.ToString("###,###,###,###,##0.00");
                            if (infoFinSelEspeClasAcao.DataPagamentoDividendo != DateTime.MinValue)
                            {
                                viewRelatorioInformacoesFinanceirasSelecionadas.DataPagemento_ExSoPenultimo = infoFinSelEspeClasAcao.DataPagamentoDividendo.ToString("dd/MM/yyyy");
                            }
                            if (listaLiterais[0].ExercicioPenultimo.Equals(string.Empty))
                            {
                                viewRelatorioInformacoesFinanceirasSelecionadasLiterais.ExercicioPenultimo = string.Format("{0} \n({1})", LiteralTraduzida("D02G22Q03C01S00").DescricaoLiteral, datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoPenultimo().ToString("dd/MM/yyyy"));
                            }
                            break;
                        // Same steps for the third-to-last fiscal year, using the AntePenultimo
                        // fields and end date.
                        case 4:
                            viewRelatorioInformacoesFinanceirasSelecionadas.LucroLiquidoAjustado_ExSoAntePenultimo = infoFinSelEspeClasAcao.InfoFinSel.LucroLiquido.ToString("###,###,###,###,##0.00");
                            viewRelatorioInformacoesFinanceirasSelecionadas.PencentualDividendoDistribuidoEmRelacaoAoLucroLiquidoAjustado_ExSoAntePenultimo = infoFinSelEspeClasAcao.InfoFinSel.PercentualDividendoDistribuido.ToString("###,###,###,###,##0.000000");
                            viewRelatorioInformacoesFinanceirasSelecionadas.TaxaDeRetornoEmRelacaoAoPatrimonioLiquidoDoEmissor_ExSoAntePenultimo = infoFinSelEspeClasAcao.InfoFinSel.TaxaRetorno.ToString("###,###,###,###,##0.000000");
                            viewRelatorioInformacoesFinanceirasSelecionadas.DividendoDistribuidoTotal_ExSoAntePenultimo = infoFinSelEspeClasAcao.InfoFinSel.DividendoDistribuido.ToString("###,###,###,###,##0.00");
                            viewRelatorioInformacoesFinanceirasSelecionadas.LucroLiquidoRetido_ExSoAntePenultimo = infoFinSelEspeClasAcao.InfoFinSel.LucroLiquidoRetido.ToString("###,###,###,###,##0.00");
                            if (infoFinSelEspeClasAcao.InfoFinSel.DataAprovacaoRetencao != DateTime.MinValue)
                            {
                                viewRelatorioInformacoesFinanceirasSelecionadas.AprovacaoRetencao_ExSoAntePenultimo = infoFinSelEspeClasAcao.InfoFinSel.DataAprovacaoRetencao.ToString("dd/MM/yyyy");
                            }
                            viewRelatorioInformacoesFinanceirasSelecionadas.ValorMontante_ExSoAntePenultimo = infoFinSelEspeClasAcao.Montante.ToString("###,###,###,###,##0.00");
                            if (infoFinSelEspeClasAcao.DataPagamentoDividendo != DateTime.MinValue)
                            {
                                viewRelatorioInformacoesFinanceirasSelecionadas.DataPagemento_ExSoAntePenultimo = infoFinSelEspeClasAcao.DataPagamentoDividendo.ToString("dd/MM/yyyy");
                            }
                            if (listaLiterais[0].ExercicioAntePenultimo.Equals(string.Empty))
                            {
                                viewRelatorioInformacoesFinanceirasSelecionadasLiterais.ExercicioAntePenultimo = string.Format("{0} \n({1})", LiteralTraduzida("D02G22Q03C01S00").DescricaoLiteral, datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoAntePenultimo().ToString("dd/MM/yyyy"));
                            }
                            break;
                    }
                    // Keeps only the first row that took values for each year. Any row of a year
                    // holds the same year totals, so the first one is enough as the source for the
                    // copy below.
                    if (!retorno.ContainsKey(infoFinSelEspeClasAcao.InfoFinSel.ExercicioSocial.NumeroSequencialExercicioSocial))
                    {
                        retorno.Add(infoFinSelEspeClasAcao.InfoFinSel.ExercicioSocial.NumeroSequencialExercicioSocial, viewRelatorioInformacoesFinanceirasSelecionadas); 
                    }
                    // Added after the switch, so the row enters the list already filled. Rows
                    // found by Find are already in the list and are not added twice.
                    if (nova)
                    {
                        listaDados.Add(viewRelatorioInformacoesFinanceirasSelecionadas);
                    }
                }
            }

            // Spreads each year's totals to every row, including rows whose species and dividend
            // combination has no line in that year. For example, if species A appears only in year
            // 1 and species B only in year 2, row B gets year 1's totals from row A. Amounts and
            // payment dates are not copied and stay per row.
            foreach(KeyValuePair<int, ViewRelatorioInformacoesFinanceirasSelecionadas> somar in retorno)
            {
                foreach(ViewRelatorioInformacoesFinanceirasSelecionadas lista in listaDados)
                {
                    // Only years 1 to 4 have columns; other keys are skipped.
                    switch (somar.Key)
                    {
                        case 1:
                            lista.LucroLiquidoAjustado_ExSoAtual = somar.Value.LucroLiquidoAjustado_ExSoAtual;
                            lista.PencentualDividendoDistribuidoEmRelacaoAoLucroLiquidoAjustado_ExSoAtual = somar.Value.PencentualDividendoDistribuidoEmRelacaoAoLucroLiquidoAjustado_ExSoAtual;
                            lista.TaxaDeRetornoEmRelacaoAoPatrimonioLiquidoDoEmissor_ExSoAtual = somar.Value.TaxaDeRetornoEmRelacaoAoPatrimonioLiquidoDoEmissor_ExSoAtual;
                            lista.DividendoDistribuidoTotal_ExSoAtual = somar.Value.DividendoDistribuidoTotal_ExSoAtual;
                            lista.LucroLiquidoRetido_ExSoAtual  = somar.Value.LucroLiquidoRetido_ExSoAtual;
                            lista.AprovacaoRetencao_ExSoAtual = somar.Value.AprovacaoRetencao_ExSoAtual;
                        break;
                        case 2:
                            lista.LucroLiquidoAjustado_ExSoUltimo = somar.Value.LucroLiquidoAjustado_ExSoUltimo;
                            lista.PencentualDividendoDistribuidoEmRelacaoAoLucroLiquidoAjustado_ExSoUltimo = somar.Value.PencentualDividendoDistribuidoEmRelacaoAoLucroLiquidoAjustado_ExSoUltimo;
                            lista.TaxaDeRetornoEmRelacaoAoPatrimonioLiquidoDoEmissor_ExSoUltimo = somar.Value.TaxaDeRetornoEmRelacaoAoPatrimonioLiquidoDoEmissor_ExSoUltimo;
                            lista.DividendoDistribuidoTotal_ExSoUltimo = somar.Value.DividendoDistribuidoTotal_ExSoUltimo;
                            lista.LucroLiquidoRetido_ExSoUltimo  = somar.Value.LucroLiquidoRetido_ExSoUltimo;
                            lista.AprovacaoRetencao_ExSoUltimo = somar.Value.AprovacaoRetencao_ExSoUltimo;
                            break;
                        case 3:
                            lista.LucroLiquidoAjustado_ExSoPenultimo = somar.Value.LucroLiquidoAjustado_ExSoPenultimo;
                            lista.PencentualDividendoDistribuidoEmRelacaoAoLucroLiquidoAjustado_ExSoPenultimo = somar.Value.PencentualDividendoDistribuidoEmRelacaoAoLucroLiquidoAjustado_ExSoPenultimo;
                            lista.TaxaDeRetornoEmRelacaoAoPatrimonioLiquidoDoEmissor_ExSoPenultimo = somar.Value.TaxaDeRetornoEmRelacaoAoPatrimonioLiquidoDoEmissor_ExSoPenultimo;
                            lista.DividendoDistribuidoTotal_ExSoPenultimo = somar.Value.DividendoDistribuidoTotal_ExSoPenultimo;
                            lista.LucroLiquidoRetido_ExSoPenultimo  = somar.Value.LucroLiquidoRetido_ExSoPenultimo;
                            lista.AprovacaoRetencao_ExSoPenultimo = somar.Value.AprovacaoRetencao_ExSoPenultimo;
                            break;
                        case 4:
                            lista.LucroLiquidoAjustado_ExSoAntePenultimo = somar.Value.LucroLiquidoAjustado_ExSoAntePenultimo;
                            lista.PencentualDividendoDistribuidoEmRelacaoAoLucroLiquidoAjustado_ExSoAntePenultimo = somar.Value.PencentualDividendoDistribuidoEmRelacaoAoLucroLiquidoAjustado_ExSoAntePenultimo;
                            lista.TaxaDeRetornoEmRelacaoAoPatrimonioLiquidoDoEmissor_ExSoAntePenultimo = somar.Value.TaxaDeRetornoEmRelacaoAoPatrimonioLiquidoDoEmissor_ExSoAntePenultimo;
                            lista.DividendoDistribuidoTotal_ExSoAntePenultimo = somar.Value.DividendoDistribuidoTotal_ExSoAntePenultimo;
                            lista.LucroLiquidoRetido_ExSoAntePenultimo  = somar.Value.LucroLiquidoRetido_ExSoAntePenultimo;
                            lista.AprovacaoRetencao_ExSoAntePenultimo = somar.Value.AprovacaoRetencao_ExSoAntePenultimo;
                            break;
                    }
                }
            }
            

            // The names "lista" and "literais" are the data-set names the report binds to.
            // Renaming either on one side breaks the binding.
            this.reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("lista", listaDados));
            this.reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literais", listaLiterais));

            // Rendering is skipped when there are no rows. The labels alone never produce output.
            bytes = listaDados.Count > 0 ? RetornarRelatorio() : new byte[0];

            return bytes;
        }

        /// <summary>
        /// Produces the issuer-indebtedness part: one row per indebtedness record that has a known
        /// fiscal-year date, each with its index type described and its date formatted. The
        /// relatorio argument only selects this overload and is not read.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.InformacoesFinanceirasSelecionadas.Partes.NivelDeEndividamentoDoEmissor relatorio)
        {
            byte[] bytes = new byte[0];

            // The template is loaded before any data source is added, in the same way as in the
            // overload above.
            NovoRelatorio(@"Referencia\RelatorioDescreverNivelEndividamentoEmissor.rdlc");

            List<ViewRelatorioDescreverNivelEndividamentoEmissor> listaDados = new List<ViewRelatorioDescreverNivelEndividamentoEmissor>();
            List<ViewRelatorioDescreverNivelEndividamentoEmissorLiterais> listaLiterais = new List<ViewRelatorioDescreverNivelEndividamentoEmissorLiterais>();

            // Both managers are created from the current document number, here passed as is and
            // below converted to int.
            NivelEndividamentoEmissorGerenciador nivelEndividamentoEmissorGerenciador = new NivelEndividamentoEmissorGerenciador(_numeroSequencialDocumento);
            ViewRelatorioDescreverNivelEndividamentoEmissor viewRelatorioDescreverNivelEndividamentoEmissor = new ViewRelatorioDescreverNivelEndividamentoEmissor();

            ViewRelatorioDescreverNivelEndividamentoEmissorLiterais viewRelatorioDescreverNivelEndividamentoEmissorLiterais = new ViewRelatorioDescreverNivelEndividamentoEmissorLiterais();
            // The header labels come from the tree node's tooltip, the document's currency scale
            // and translated literals looked up by key. They are sent as the single item of
            // listaLiterais.
            viewRelatorioDescreverNivelEndividamentoEmissorLiterais.LiteralTituloRelatorio = node.ToolTipText;
            viewRelatorioDescreverNivelEndividamentoEmissorLiterais.LiteralReais = EscalaMoeda(_numeroSequencialDocumento);
            viewRelatorioDescreverNivelEndividamentoEmissorLiterais.LiteralMontanteTotalDivida = LiteralTraduzida("D01G04Q08C01S00").DescricaoLiteral;
            viewRelatorioDescreverNivelEndividamentoEmissorLiterais.LiteralIndiceEndividamento = LiteralTraduzida("D01G04Q08C02S00").DescricaoLiteral;
            viewRelatorioDescreverNivelEndividamentoEmissorLiterais.LiteralOutroIndiceEndividamento = LiteralTraduzida("OUTRO_NIVEL_ENDIVIDAMENTO").DescricaoLiteral;
            viewRelatorioDescreverNivelEndividamentoEmissorLiterais.LiteralExercicios = LiteralTraduzida("D02G13Q11C01S00").DescricaoLiteral;
            viewRelatorioDescreverNivelEndividamentoEmissorLiterais.LiteralTipoIndice = LiteralTraduzida("TIPO_INDICE").DescricaoLiteral;
            //Parametros
            listaLiterais.Add(viewRelatorioDescreverNivelEndividamentoEmissorLiterais);

            // The fiscal-year end dates and the index-type domain are loaded once before the loop,
            // and each record then looks them up in memory.
            DatasExerciciosSociaisGerenciador datasExerciciosSociaisGerenciador = new DatasExerciciosSociaisGerenciador(Convert.ToInt32(_numeroSequencialDocumento));
            var datasExerciciosSociaisEntidadeTemp = datasExerciciosSociaisGerenciador.Listar();
            var tipoIndiceEntidade = nivelEndividamentoEmissorGerenciador.ListarTiposDeIndice();

            // Each record becomes a new view, so a record never changes another record's row.
            foreach (NivelEndividamentoEmissor nivelEndividamentoEmissor in nivelEndividamentoEmissorGerenciador.Listar())
            {
                viewRelatorioDescreverNivelEndividamentoEmissor = new ViewRelatorioDescreverNivelEndividamentoEmissor();
                // Same by-name reflection copy as above. Every public property of
                // NivelEndividamentoEmissor needs a writable, type-compatible counterpart on the
                // view, or the copy throws.
                foreach (System.Reflection.PropertyInfo propertyInfo in (nivelEndividamentoEmissor).GetType().GetProperties())
                    (viewRelatorioDescreverNivelEndividamentoEmissor).GetType().GetProperty(propertyInfo.Name).SetValue(viewRelatorioDescreverNivelEndividamentoEmissor, propertyInfo.GetValue(nivelEndividamentoEmissor, null), null);
                // Set after the copy so the nested fiscal-year number is what the report shows.
                viewRelatorioDescreverNivelEndividamentoEmissor.NumeroExercicioSocial = nivelEndividamentoEmissor.ExercicioSocial.NumeroExercicioSocial;

                // The index type is chosen by option code: 1 when OutrosIndicesEndividamento is
                // null or empty, otherwise 2. If no domain entry has that code, the description
                // becomes an empty string.
                var tipoIndiceEntidadeTemp = tipoIndiceEntidade.Find(member => member.Dominio.CodigoOpcao == (String.IsNullOrEmpty(nivelEndividamentoEmissor.OutrosIndicesEndividamento) ? 1 : 2));
                viewRelatorioDescreverNivelEndividamentoEmissor.DescricaoTipoIndice = tipoIndiceEntidadeTemp == null ? string.Empty : tipoIndiceEntidadeTemp.DescricaoOpcaoDominio;

                // new DateTime() equals DateTime.MinValue, so a record stays without a date unless
                // one of the branches below finds it.
                DateTime dataExercicio = new DateTime();
                // Fiscal year 1 takes its date from the end of the last accounting information.
                // When that date is MinValue, dataExercicio keeps its initial value.
                if (nivelEndividamentoEmissor.ExercicioSocial.NumeroExercicioSocial == 1)
                {
                    DataUltimaInformacaoContabilGerenciador data = new DataUltimaInformacaoContabilGerenciador(Convert.ToInt32(_numeroSequencialDocumento), nivelEndividamentoEmissor.ExercicioSocial.NumeroExercicioSocial);
                    data.RetornarDataFim();
                    if (data.RetornarDataFim() != DateTime.MinValue) dataExercicio = data.RetornarDataFim();
                }
                else
                {
                    // Other years take the end date of the matching fiscal-year entry. An entry
                    // must exist for each such year number: when none matches, Find returns null
                    // and reading DtFimExercicio throws.
                    var datasExerciciosSociaisEntidade = datasExerciciosSociaisEntidadeTemp.Find(member => member.NumeroExercicioSocial == nivelEndividamentoEmissor.ExercicioSocial.NumeroExercicioSocial);
                    dataExercicio = datasExerciciosSociaisEntidade.DtFimExercicio;
                }

                // Records without a usable date are dropped from the report entirely and are not
                // shown with a blank date.
                if (dataExercicio != DateTime.MinValue)
                {
                    viewRelatorioDescreverNivelEndividamentoEmissor.DataExercicio = dataExercicio.ToString("dd/MM/yyyy");
                    listaDados.Add(viewRelatorioDescreverNivelEndividamentoEmissor);
                }
            }
            
            // These data-source names must match the data sets declared in
            // RelatorioDescreverNivelEndividamentoEmissor.rdlc.
            this.reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("ViewRelatorioDescreverNivelEndividamentoEmissor", listaDados));
            this.reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("ViewRelatorioDescreverNivelEndividamentoEmissorLiterais", listaLiterais));

            // When every record was dropped for lack of a date, nothing is rendered and an empty
            // array is returned.
            bytes = listaDados.Count > 0 ? RetornarRelatorio() : new byte[0];

            return bytes;
        }
    }
}
