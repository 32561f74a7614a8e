/*
 * Builds the report bytes for buyback plans, for treasury-held securities and for movements of
 * those securities, with one `PrepararRelatorio` overload per section. C# overload resolution
 * picks the overload from the type of the second argument; no body reads that argument. Each
 * overload follows the same order: call `NovoRelatorio` with an RDLC template; fill a single
 * labels row from `LiteralTraduzida`; turn manager records into view rows by copying same-named
 * properties through reflection and then filling formatted or looked-up fields; add both lists to
 * `reportViewer1.LocalReport`; call `RetornarRelatorio` only if there is at least one data row.
 * The overloads share the form's `reportViewer1`, `_documento` and `_numeroSequencialDocumento`.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia;
using Torvazo.Formularios.Gerenciador;
using System.Reflection;
using Torvazo.Formularios.Apresentacao.Formularios;
using Microsoft.Reporting.WinForms;

namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    using static RelatorioFormularioReferencia.PlanosDeRecompraTesouraria.Partes;

    /// <summary>
    /// Classe responsável pela construção dos relatórios.
    /// </summary>
    public partial class FormularioRelatorio_ : FormularioBase
    {
        #region --- Plano de Recompra e Teso

        /// <summary>
        /// Builds the buyback plan report. A plan with no class/species entries gives one row with
        /// `PossuiDetalhes` false. A plan with entries gives one row per entry, and each of those
        /// rows repeats the plan-level fields next to the entry's own formatted values.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, CaracteristicasPlanoDeRecompra relatorio)
        {

            #region O - Inicialization 

            // Starts as an empty array and is replaced at the end by the rendered report, or by
            // another empty array when there are no rows.
            byte[] relatorio_binary = new byte[0];
            // The template sets which data source names the later `ReportDataSource` entries must
            // use, here "lista" and "literais". The path is relative.
            NovoRelatorio("Referencia\\RelatorioPlanoRecompra.rdlc");

            var lista = new List<ViewRelatorioPlanoRecompra>();
            var listaLiterais = new List<ViewRelatorioPlanoRecompraLiterais>();

            // The manager is built from the document sequence number, while the scale labels below
            // are built from `_documento`.
            PlanoRecompraGerenciador planoRecompraGerenciador = new PlanoRecompraGerenciador(_numeroSequencialDocumento);

            // This first instance is never added to the list. Each iteration assigns a new object,
            // so rows already added to `lista` do not share state.
            ViewRelatorioPlanoRecompra relatorioPlanoRecompra = new ViewRelatorioPlanoRecompra();
            ViewRelatorioPlanoRecompraLiterais relatorioPlanoRecompraLiterais = new ViewRelatorioPlanoRecompraLiterais();


            #endregion

            #region Literais

            // Literais que não pertencem a grade
            relatorioPlanoRecompraLiterais.TituloRelatorio = node.ToolTipText;
            // The currency and quantity scale captions come from the current document, not from
            // the translated literal table.
            relatorioPlanoRecompraLiterais.Moeda = EscalaMoeda(_documento);
            relatorioPlanoRecompraLiterais.EscalaQuantidade = EscalaQuantidade(_documento);
            // Each key is passed to `LiteralTraduzida` as it stands, and only its
            // `DescricaoLiteral` text is kept.
            relatorioPlanoRecompraLiterais.PlanoDeRecompraDeAcoesAprovado = LiteralTraduzida("D02G19Q01C01S00").DescricaoLiteral;
            relatorioPlanoRecompraLiterais.DataLiberacao = LiteralTraduzida("DATA_DELIBERACAO").DescricaoLiteral;
            relatorioPlanoRecompraLiterais.PeriodoRecompra = LiteralTraduzida("PERIODO_RECOMPRA").DescricaoLiteral;
            relatorioPlanoRecompraLiterais.DataInicial = LiteralTraduzida("D02G19Q01C01S07").DescricaoLiteral;
            relatorioPlanoRecompraLiterais.DataFinal = LiteralTraduzida("D02G19Q01C01S08").DescricaoLiteral;
            relatorioPlanoRecompraLiterais.ReservasLucrosRecompra = LiteralTraduzida("RESERVAS_LUCROS").DescricaoLiteral;
            relatorioPlanoRecompraLiterais.CaracteristicasImportantes = LiteralTraduzida("OUTRAS_CARACTERISTICAS").DescricaoLiteral;
            relatorioPlanoRecompraLiterais.AcoesAdquiridas = LiteralTraduzida("D02G19Q01C02S00").DescricaoLiteral;
            relatorioPlanoRecompraLiterais.EspecieAcao = LiteralTraduzida("ESPECIE").DescricaoLiteral;
            relatorioPlanoRecompraLiterais.ClasseAcao = LiteralTraduzida("CLASSE").DescricaoLiteral;
            relatorioPlanoRecompraLiterais.QuantidadeAcoesPrevistas = LiteralTraduzida("QUANTIDADE_PREVISTAS").DescricaoLiteral;
            relatorioPlanoRecompraLiterais.PercentualAcoesEmCirculacaoPrevistas = LiteralTraduzida("PERCENTUAL_PREVISTAS").DescricaoLiteral;
            // The suffix " aprovadas" is a fixed Portuguese string added after the translated
            // text, so it does not pass through `LiteralTraduzida`.
            relatorioPlanoRecompraLiterais.QuantidadeAcoesAprovadas = LiteralTraduzida("QUANTIDADE_APROVADAS").DescricaoLiteral + " aprovadas";
            relatorioPlanoRecompraLiterais.PrecoMedioPonderadoAquisicao = LiteralTraduzida("PRECO_MEDIO_PONDERADO").DescricaoLiteral;
            relatorioPlanoRecompraLiterais.FatorCotacao = LiteralTraduzida("FATOR_DE_COTACAO").DescricaoLiteral;
            relatorioPlanoRecompraLiterais.PercentualAcoesEmCirculacaoAdquirida = LiteralTraduzida("PERCENTUAL_ADQUIRIDAS").DescricaoLiteral;

            // The labels list always holds exactly one row. The template reads it as the
            // "literais" data source.
            listaLiterais.Add(relatorioPlanoRecompraLiterais);

            #endregion

            #region D - Dados / Loops


            // `registro` counts every row across all plans. `registroPlano` counts plans.
            // `registroClasse` counts rows within a plan, but is reset only when a plan has
            // entries. Trace: plan A with 2 entries gives (1,1,1) and (2,1,2); plan B with none
            // then gives (3,2,3), because `registroClasse` keeps counting from 3.
            int registro = 1;
            int registroPlano = 1;
            int registroClasse = 1;

            // Every plan adds at least one row, so `lista.Count` is zero only when
            // `ListarPlanosRecompra` returns no plans.
            foreach (HistoricoPlanoRecompra historicoPlano in planoRecompraGerenciador.ListarPlanosRecompra())
            {
                // Zero entries selects the single summary row path. Any other count goes to the
                // per-entry loop.
                if (historicoPlano.HistoricosPlanosRecompraClasseEspecieAcao.Count == 0)
                {
                    relatorioPlanoRecompra = new ViewRelatorioPlanoRecompra();
                    // Reads the runtime type's properties, so properties declared on a subclass of
                    // `HistoricoPlanoRecompra` are copied too.
                    PropertyInfo[] propriedades = historicoPlano.GetType().GetProperties();
                    for (int i = 0; i < propriedades.Length; i++)
                    {
                        // The view must declare a writable property with a compatible type for
                        // every public property name of the source. Otherwise `GetProperty`
                        // returns null and the call throws, or `SetValue` throws on the type
                        // mismatch.
                        relatorioPlanoRecompra.GetType().GetProperty(propriedades[i].Name).SetValue(relatorioPlanoRecompra, propriedades[i].GetValue(historicoPlano, null), null);
                    }
                    // Numbering is applied after the copy, so it replaces any same-named value the
                    // copy may have set.
                    relatorioPlanoRecompra.NumeroRegistro = registro;
                    relatorioPlanoRecompra.NumeroRegistroPlano = registroPlano;
                    relatorioPlanoRecompra.NumeroRegistroClasse = registroClasse;

                    string dataInicial = string.Empty;
                    string dataFinal = string.Empty;
                    // `DateTime.MinValue` stands for a date that was not filled in. It yields an
                    // empty string instead of a formatted date.
                    if (historicoPlano.DataInicialPeriodoRecompraAprovado != DateTime.MinValue)
                    {
                        dataInicial = historicoPlano.DataInicialPeriodoRecompraAprovado.FormatarDataDDMMAAAA();
                    }
                    if (historicoPlano.DataFinalPeriodoRecompraAprovado != DateTime.MinValue)
                    {
                        dataFinal = historicoPlano.DataFinalPeriodoRecompraAprovado.FormatarDataDDMMAAAA();
                    }
                    // If only one date is set, the text has an empty side, such as the start date
                    // followed by " à " and nothing after it. If both dates are MinValue,
                    // `PeriodoRecompra` keeps whatever value it already had.
                    if (!string.IsNullOrEmpty(dataInicial) || !string.IsNullOrEmpty(dataFinal))
                    {
                        relatorioPlanoRecompra.PeriodoRecompra = dataInicial + " à " + dataFinal;
                    }


                    // "#,##0.00" uses the current culture's separators. 1234567.5 prints as
                    // "1.234.567,50" under pt-BR and as "1,234,567.50" under the invariant
                    // culture.
                    relatorioPlanoRecompra.ReservaLucrosParaRecompraAprovadoFormatado = historicoPlano.ReservaLucrosParaRecompraAprovado.ToString("#,##0.00");
                    // Marks the row as having no class/species detail, so the entry columns stay
                    // at the values left by the copy.
                    relatorioPlanoRecompra.PossuiDetalhes = false;
                    lista.Add(relatorioPlanoRecompra);
                    // Both counters advance once per summary row, the same way they advance once
                    // per entry row in the other branch.
                    registroClasse++;
                    registro++;
                }
                else
                {
                    // Restarts the per-plan position so the first entry of this plan is numbered
                    // 1.
                    registroClasse = 1;
                    foreach (HistoricoPlanoRecompraClasseEspecieAcao classeEspecieAcao in historicoPlano.HistoricosPlanosRecompraClasseEspecieAcao)
                    {

                        // Each entry gets its own view object, repopulated from the plan, so the
                        // plan-level columns are repeated on every entry row.
                        relatorioPlanoRecompra = new ViewRelatorioPlanoRecompra();
                        PropertyInfo[] propriedades = historicoPlano.GetType().GetProperties();
                        for (int i = 0; i < propriedades.Length; i++)
                        {
                            // Same reflection copy as the summary branch, with the same rule:
                            // every source property name must exist and be writable on the view.
                            relatorioPlanoRecompra.GetType().GetProperty(propriedades[i].Name).SetValue(relatorioPlanoRecompra, propriedades[i].GetValue(historicoPlano, null), null);

                        }
                        relatorioPlanoRecompra.NumeroRegistro = registro;
                        relatorioPlanoRecompra.NumeroRegistroPlano = registroPlano;
                        relatorioPlanoRecompra.NumeroRegistroClasse = registroClasse;

                        // The period text is rebuilt identically for each entry, since it depends
                        // only on the plan.
                        string dataInicial = string.Empty;
                        string dataFinal = string.Empty;
                        if (historicoPlano.DataInicialPeriodoRecompraAprovado != DateTime.MinValue)
                        {
                            dataInicial = historicoPlano.DataInicialPeriodoRecompraAprovado.FormatarDataDDMMAAAA();
                        }
                        if (historicoPlano.DataFinalPeriodoRecompraAprovado != DateTime.MinValue)
                        {
                            dataFinal = historicoPlano.DataFinalPeriodoRecompraAprovado.FormatarDataDDMMAAAA();
                        }
                        if (!string.IsNullOrEmpty(dataInicial) || !string.IsNullOrEmpty(dataFinal))
                        {
                            relatorioPlanoRecompra.PeriodoRecompra = dataInicial + " à " + dataFinal;
                        }


                        relatorioPlanoRecompra.ReservaLucrosParaRecompraAprovadoFormatado = historicoPlano.ReservaLucrosParaRecompraAprovado.ToString("#,##0.00");


                        // These fields come from the entry, not from the plan, and replace
                        // anything the reflection copy placed in same-named view properties.
                        relatorioPlanoRecompra.EspecieAcoesFormatado = classeEspecieAcao.DescricaoEspecieAcaoAdquirida;
                        relatorioPlanoRecompra.ClasseAcoesFormatado = classeEspecieAcao.DescricaoClasseAcaoAdquirida;
                        // Quantities use "#,##0" with no decimals. 1500000 prints as "1.500.000"
                        // under pt-BR.
                        relatorioPlanoRecompra.QuantidadeAcoesPrevistasFormatado = classeEspecieAcao.QuantidadeAcoesPrevista.ToString("#,##0");
                        // Percentages keep six decimal places. 0.5 prints as "0,500000" under
                        // pt-BR.
                        relatorioPlanoRecompra.PercentualRelacaoAcoesPrevistasFormatado = classeEspecieAcao.PercentualAcoesCirculacaoPrevista.ToString("#,##0.000000");
                        relatorioPlanoRecompra.QuantidadeAcoesFormatado = classeEspecieAcao.QuantidadeAcoesAdquirida.ToString("#,##0");
                        relatorioPlanoRecompra.PrecoMedioPonderadoFormatado = classeEspecieAcao.PrecoMedioPonderadoAdquirida.ToString("#,##0.00");
                        // The quotation factor shows the entry's description text, not a number.
                        relatorioPlanoRecompra.FatorCotacaoFormatado = classeEspecieAcao.DescricaoEscalaCotacao;
                        relatorioPlanoRecompra.PercentualRelacaoAcoesCirculacaoFormatado = classeEspecieAcao.PercentualAcoesCirculacaoAdquirida.ToString("#,##0.000000");
                        // Flags the row as carrying class/species detail, in contrast with the
                        // summary branch.
                        relatorioPlanoRecompra.PossuiDetalhes = true;
                        lista.Add(relatorioPlanoRecompra);
                        registroClasse++;
                        registro++;
                    }
                }


                // Runs once per plan whatever the branch, so every row of a plan shares the same
                // `registroPlano`.
                registroPlano++;
            }


            #endregion

            #region L - Listas

            // "lista" must match the data set name declared in the RDLC template loaded above.
            reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("lista", lista));

            #endregion

            #region Adicionar as grades na lista



            reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("literais", listaLiterais));

            #endregion


            // With no data rows, `RetornarRelatorio` is never called and an empty array is
            // returned, even though the labels row exists.
            relatorio_binary = lista.Count > 0 ? RetornarRelatorio() : new byte[0];

            return relatorio_binary;

        }

        /// <summary>
        /// Builds the report of securities held in treasury. Each record from `Listar` becomes one
        /// row. Its codes are resolved to descriptions through domain lists, and its quantity,
        /// price and percentage are formatted.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, ValsMobiliariosEmTesouraria relatorio)
        {


            #region O - Inicialization 

            // Replaced at the end by the rendered report, or by an empty array when there are no
            // rows.
            byte[] relatorio_binary = new byte[0];
            // This template expects the two data source names used further down, which differ from
            // the "lista"/"literais" pair used by the other overloads.
            NovoRelatorio("Referencia\\RelatorioValorMobiliarioMantidoTesouraria.rdlc");

            var lista = new List<ViewRelatorioValorMobiliarioMantidoTesouraria>();
            var listaLiterais = new List<ViewRelatorioValorMobiliarioMantidoTesourariaLiteral>();

            // This manager is built from `_documento`, while the other overloads build theirs from
            // `_numeroSequencialDocumento`.
            ValorMobiliarioMantidoTesourariaGerenciador valorMobiliarioMantidoTesourariaGerenciador = new ValorMobiliarioMantidoTesourariaGerenciador(_documento);

            // Discarded. A new view object is assigned for each record in the loop.
            ViewRelatorioValorMobiliarioMantidoTesouraria viewRelatorioValorMobiliarioMantidoTesouraria = new ViewRelatorioValorMobiliarioMantidoTesouraria();
            ViewRelatorioValorMobiliarioMantidoTesourariaLiteral viewRelatorioValorMobiliarioMantidoTesourariaLiteral = new ViewRelatorioValorMobiliarioMantidoTesourariaLiteral();

            #endregion

            #region Literais

            // Literais que não pertencem a grade
            viewRelatorioValorMobiliarioMantidoTesourariaLiteral.LiteralTituloRelatorio = node.ToolTipText;
            viewRelatorioValorMobiliarioMantidoTesourariaLiteral.DescricaoValorMobiliario = LiteralTraduzida("VALOR_MOBILIARIO").DescricaoLiteral;
            viewRelatorioValorMobiliarioMantidoTesourariaLiteral.DescricaoEspecieAcao = LiteralTraduzida("ESPECIE_ACAO").DescricaoLiteral;
            viewRelatorioValorMobiliarioMantidoTesourariaLiteral.DescricaoClasseAcao = LiteralTraduzida("CLASSE_ACAO").DescricaoLiteral;
            viewRelatorioValorMobiliarioMantidoTesourariaLiteral.DescricaoEspecieValorMobiliario = LiteralTraduzida("DESCRICAO_VALORES_MOBILIARIOS").DescricaoLiteral;
            // The quantity label joins the translated text, a space and the scale caption returned
            // by `EscalaQuantidade` for the sequence number.
            viewRelatorioValorMobiliarioMantidoTesourariaLiteral.QuantidadeValorMantido = LiteralTraduzida("QUANTIDADE").DescricaoLiteral + " " + EscalaQuantidade(_numeroSequencialDocumento);
            viewRelatorioValorMobiliarioMantidoTesourariaLiteral.ValorPrecoMedioMantido = LiteralTraduzida("PRECO_MEDIO").DescricaoLiteral;
            viewRelatorioValorMobiliarioMantidoTesourariaLiteral.DescricaoFatorCotacao = LiteralTraduzida("FATOR_DE_COTACAO").DescricaoLiteral;
            // " (%)" is appended as fixed text after the translated label.
            viewRelatorioValorMobiliarioMantidoTesourariaLiteral.PercentualRelacao = LiteralTraduzida("RELACAO_ACOES_EM_CIRCULACAO").DescricaoLiteral + " (%)";

            // Compares the document type code with the integer value behind `TipoDocumento.DEDIC`,
            // since an enum's hash code comes from its underlying value. Documents of that type
            // get a different acquisition-date caption.
            if (_documento.CodigoTipoDocumento != TipoDocumento.DEDIC.GetHashCode())
            {
                viewRelatorioValorMobiliarioMantidoTesourariaLiteral.DataAquisicaoMantido = LiteralTraduzida("DATA_AQUISICAO").DescricaoLiteral;
            }
            else
            {
                viewRelatorioValorMobiliarioMantidoTesourariaLiteral.DataAquisicaoMantido = LiteralTraduzida("D08G19Q03C07S00").DescricaoLiteral;
            }


            // Exactly one labels row is added, bound below under its own data source name.
            listaLiterais.Add(viewRelatorioValorMobiliarioMantidoTesourariaLiteral);


            #endregion

            #region D - Dados / Loops

            // The cast throws `InvalidCastException` if the manager returns anything other than a
            // `List<DetalheDominio>`. The list is fetched once and searched for every record.
            List<DetalheDominio> resposta = (List<DetalheDominio>)valorMobiliarioMantidoTesourariaGerenciador.ListarValorMobiliario();

            // One row is added per record, so `lista.Count` equals the number of records `Listar`
            // returns.
            foreach (var baseClass in valorMobiliarioMantidoTesourariaGerenciador.Listar())
            {
                viewRelatorioValorMobiliarioMantidoTesouraria = new ViewRelatorioValorMobiliarioMantidoTesouraria();
                PropertyInfo[] atributos = baseClass.GetType().GetProperties();
                for (int i = 0; i < atributos.Length; i++)
                {
                    // Copies every public property of the record onto the view by name. The view
                    // must declare each name as a writable property with a compatible type, or
                    // this line throws.
                    viewRelatorioValorMobiliarioMantidoTesouraria.GetType().GetProperty(atributos[i].Name).SetValue(viewRelatorioValorMobiliarioMantidoTesouraria, atributos[i].GetValue(baseClass, null), null);
                }


                // Species options depend on the record's security code, and class options on its
                // species code, so these lists are fetched again for each record. The quotation
                // factor list takes no argument.
                List<DetalheDominio> resposta2 = valorMobiliarioMantidoTesourariaGerenciador.ListaEspecieAcao(baseClass.CodValorMobiliario);
                List<DetalheDominio> resposta3 = valorMobiliarioMantidoTesourariaGerenciador.ListaClasseAcaoPreferencial(baseClass.CodEspecieAcao);
                List<DetalheDominio> resposta4 = valorMobiliarioMantidoTesourariaGerenciador.ListaFatorCotacao();



                // `Find` returns the first option whose code matches, or null. A code with no
                // match becomes an empty description rather than an exception.
                DetalheDominio valorMobiliario = resposta.Find(member => member.Dominio.CodigoOpcao == baseClass.CodValorMobiliario);
                viewRelatorioValorMobiliarioMantidoTesouraria.DescricaoValorMobiliario = valorMobiliario != null ? valorMobiliario.DescricaoOpcaoDominio : string.Empty;

                DetalheDominio especieAcao = resposta2.Find(member => member.Dominio.CodigoOpcao == baseClass.CodEspecieAcao);
                viewRelatorioValorMobiliarioMantidoTesouraria.DescricaoEspecieAcao = especieAcao != null ? especieAcao.DescricaoOpcaoDominio : string.Empty;

                DetalheDominio classeAcao = resposta3.Find(member => member.Dominio.CodigoOpcao == baseClass.CodClasseAcao);
                viewRelatorioValorMobiliarioMantidoTesouraria.DescricaoClasseAcao = classeAcao != null ? classeAcao.DescricaoOpcaoDominio : string.Empty;

                // The species description of the security is copied straight from the record, with
                // no domain lookup.
                viewRelatorioValorMobiliarioMantidoTesouraria.DescricaoEspecieValorMobiliario = baseClass.DescricaoAcao;

                // The long pattern groups digits the same way "#,##0" does. 1234567 prints as
                // "1.234.567" under pt-BR.
                viewRelatorioValorMobiliarioMantidoTesouraria.QuantidadeValorMantidoFormatado = baseClass.QuantidadeValorMantido.ToString("###,###,###,###,###,##0");
                viewRelatorioValorMobiliarioMantidoTesouraria.ValorPrecoMedioMantidoFormatado = baseClass.ValorPrecoMedioMantido.ToString("###,###,###,###,###,##0.00");

                DetalheDominio fatorCotacao = resposta4.Find(member => member.Dominio.CodigoOpcao == baseClass.CodEscalaCotacao);
                viewRelatorioValorMobiliarioMantidoTesouraria.DescricaoFatorCotacao = fatorCotacao != null ? fatorCotacao.DescricaoOpcaoDominio : string.Empty;

                // The acquisition date is passed through unformatted, so the template decides how
                // it is shown.
                viewRelatorioValorMobiliarioMantidoTesouraria.DataAquisicaoMantido = baseClass.DataAquisicaoMantido;
                // Default `ToString` prints no thousands separators, and the replace turns a point
                // into a comma. A value printed as "12.5" becomes "12,5", and one already printed
                // with a comma is left unchanged.
                viewRelatorioValorMobiliarioMantidoTesouraria.PercentualRelacaoFormatado = baseClass.PercentualRelacao.ToString().Replace(".", ",");

                lista.Add(viewRelatorioValorMobiliarioMantidoTesouraria);
            }


            #endregion

            #region L - Listas

            // The name given here must match the data set name declared in this template.
            reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(("ListaViewRelatorioValorMobiliarioMantidoTesouraria"), lista));

            #endregion

            #region Adicionar as grades na lista



            reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(("ListaViewRelatorioValorMobiliarioMantidoTesourariaLiteral"), listaLiterais));

            #endregion


            // An empty array is returned when `Listar` gave no records, and `RetornarRelatorio` is
            // not called.
            relatorio_binary = lista.Count > 0 ? RetornarRelatorio() : new byte[0];

            return relatorio_binary;
        }

        /// <summary>
        /// Builds the movements report for securities held in treasury: one numbered row per
        /// movement record, with security, species and class codes resolved to descriptions.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, MovimentacaoDoValsMobiliarios relatorio)
        {

            #region O - Inicialization 

            // Replaced at the end by the rendered report, or by an empty array when there are no
            // rows.
            byte[] relatorio_binary = new byte[0];
            // Uses the "lista"/"literais" data source names that are added below.
            NovoRelatorio("Referencia\\RelatorioMovimentacaoValoresMobiliariosMantidosTesouraria.rdlc");

            var lista = new List<ViewRelatorioMovimentacaoValoresMobiliariosMantidosTesouraria>();
            var listaLiterais = new List<ViewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais>();

            // The manager is built from the document sequence number.
            MovimentacaoValoresMobiliariosMantidosTesourariaGerenciador movimentacaoValoresMobiliariosMantidosTesourariaGerenciador = new MovimentacaoValoresMobiliariosMantidosTesourariaGerenciador(_numeroSequencialDocumento);

            // Discarded. Each loop iteration assigns a new view object.
            ViewRelatorioMovimentacaoValoresMobiliariosMantidosTesouraria viewRelatorioMovimentacaoValoresMobiliariosMantidosTesouraria = new ViewRelatorioMovimentacaoValoresMobiliariosMantidosTesouraria();
            ViewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais = new ViewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais();

            #endregion

            #region Literais

            // Literais que não pertencem a grade
            viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais.TituloRelatorio = node.ToolTipText;
            viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais.EscalaMoeda = EscalaMoeda(_documento);
            viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais.EscalaQuantidade = EscalaQuantidade(_documento);
            // These keys are passed as they stand. Only the translated `DescricaoLiteral` is
            // stored on the single labels row.
            viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais.ExercicioSocial = LiteralTraduzida("D01G19Q06C01S00").DescricaoLiteral;
            viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais.ValorMobiliario = LiteralTraduzida("D01G19Q06C02S00").DescricaoLiteral;
            viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais.EspecieAcao = LiteralTraduzida("D01G19Q06C02S02").DescricaoLiteral;
            viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais.ClasseAcao = LiteralTraduzida("D01G19Q06C02S03").DescricaoLiteral;
            viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais.DescricaoOutrosValoresMobiliarios = LiteralTraduzida("D01G19Q06C02S04").DescricaoLiteral;
            viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais.Movimentacao = LiteralTraduzida("D01G19Q06C03S00").DescricaoLiteral;
            viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais.QuantidadeFisica = LiteralTraduzida("D01G19Q06C03S01").DescricaoLiteral;
            viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais.ValorTotal = LiteralTraduzida("D01G19Q06C03S02").DescricaoLiteral;
            viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais.PrecoMedio = LiteralTraduzida("D01G19Q06C03S03").DescricaoLiteral;
            viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais.SaldoInicial = LiteralTraduzida("D01G19Q06C03S04").DescricaoLiteral;
            viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais.Aquisicao = LiteralTraduzida("D01G19Q06C03S05").DescricaoLiteral;
            viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais.Alienacao = LiteralTraduzida("D01G19Q06C03S06").DescricaoLiteral;
            viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais.Cancelamento = LiteralTraduzida("D01G19Q06C03S07").DescricaoLiteral;
            viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais.SaldoFinal = LiteralTraduzida("D01G19Q06C03S08").DescricaoLiteral;


            // The labels list holds exactly this one row.
            listaLiterais.Add(viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais);


            #endregion

            #region D - Dados / Loops

            // Row number starting at 1 and increasing by one per movement, so the last row carries
            // the record count.
            var registro = 1;

            // The three domain lists are fetched once, before the loop, and searched for each
            // record. Unlike the held-securities overload, species and class options here do not
            // depend on the record.
            List<DetalheDominio> valorMobiliarios = movimentacaoValoresMobiliariosMantidosTesourariaGerenciador.ListarValorMobiliario();
            List<DetalheDominio> especieAcoes = movimentacaoValoresMobiliariosMantidosTesourariaGerenciador.ListarEspecieAcao();
            List<DetalheDominio> classeAcoes = movimentacaoValoresMobiliariosMantidosTesourariaGerenciador.ListarClasseAcaoPreferencial();

            foreach (var baseClass in movimentacaoValoresMobiliariosMantidosTesourariaGerenciador.ListarMovimentacaoValoresMobiliarios())
            {
                viewRelatorioMovimentacaoValoresMobiliariosMantidosTesouraria = new ViewRelatorioMovimentacaoValoresMobiliariosMantidosTesouraria();

                PropertyInfo[] atributos = baseClass.GetType().GetProperties();
                for (int i = 0; i < atributos.Length; i++)
                {
                    // Copies every same-named public property from the record. The view must
                    // declare each one as writable with a compatible type, or this line throws.
                    viewRelatorioMovimentacaoValoresMobiliariosMantidosTesouraria.GetType().GetProperty(atributos[i].Name).SetValue(viewRelatorioMovimentacaoValoresMobiliariosMantidosTesouraria, atributos[i].GetValue(baseClass, null), null);
                }

                // Set after the copy, so it replaces any `NumeroRegistro` the record itself
                // carried.
                viewRelatorioMovimentacaoValoresMobiliariosMantidosTesouraria.NumeroRegistro = registro;

                // A null result from `Find`, meaning the code is unknown or empty in the list,
                // leaves an empty description.
                DetalheDominio valorMobiliario = valorMobiliarios.Find(member => member.Dominio.CodigoOpcao == baseClass.CodigoValorMobiliario);
                viewRelatorioMovimentacaoValoresMobiliariosMantidosTesouraria.ValorMobiliario = valorMobiliario == null ? string.Empty : valorMobiliario.DescricaoOpcaoDominio;

                DetalheDominio especieAcao = especieAcoes.Find(member => member.Dominio.CodigoOpcao == baseClass.CodigoEspecieAcao);
                viewRelatorioMovimentacaoValoresMobiliariosMantidosTesouraria.EspecieAcao = especieAcao == null ? string.Empty : especieAcao.DescricaoOpcaoDominio;

                // The class is matched on `CodigoClasseAcaoPreferencial` against the
                // preferred-class option list.
                DetalheDominio especieClasse = classeAcoes.Find(member => member.Dominio.CodigoOpcao == baseClass.CodigoClasseAcaoPreferencial);
                viewRelatorioMovimentacaoValoresMobiliariosMantidosTesouraria.ClasseAcao = especieClasse == null ? string.Empty : especieClasse.DescricaoOpcaoDominio;
                lista.Add(viewRelatorioMovimentacaoValoresMobiliariosMantidosTesouraria);

                // Advances once per added row, keeping numbers consecutive from 1.
                registro++;
            }


            #endregion

            #region L - Listas

            // "lista" must match the data set name in the template loaded above.
            reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(("lista"), lista));

            #endregion

            #region Adicionar as grades na lista



            // "literais" is the single-row labels data set in the same template.
            reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(("literais"), listaLiterais));

            #endregion


            // No movement records means an empty array, and `RetornarRelatorio` is not called.
            relatorio_binary = lista.Count > 0 ? RetornarRelatorio() : new byte[0];

            return relatorio_binary;

        }


        /// <summary>
        /// Builds the 2016 variant of the movements report. It follows the same flow as the
        /// previous overload, adds quotation factor and percentage captions and a looked-up
        /// quotation factor per row, and uses other literal keys for the balance and movement
        /// captions.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, MovimentacaoDoValsMobiliarios2016 relatorio)
        {

            #region O - Inicialization 

            // Replaced at the end by the rendered report, or by an empty array when there are no
            // rows.
            byte[] relatorio_binary = new byte[0];
            // The 2016 template expects the same "lista"/"literais" data source names as the
            // previous overload.
            NovoRelatorio("Referencia\\RelatorioMovimentacaoValoresMobiliariosMantidosTesouraria2016.rdlc");

            var lista = new List<ViewRelatorioMovimentacaoValoresMobiliariosMantidosTesouraria2016>();
            var listaLiterais = new List<ViewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais2016>();

            // A separate manager type supplies the 2016 records and domain lists, keyed by the
            // document sequence number.
            MovimentacaoValoresMobiliariosMantidosTesouraria2016Gerenciador movimentacaoValoresMobiliariosMantidosTesourariaGerenciador = new MovimentacaoValoresMobiliariosMantidosTesouraria2016Gerenciador(_numeroSequencialDocumento);

            // Discarded. A new view object is assigned for each record.
            ViewRelatorioMovimentacaoValoresMobiliariosMantidosTesouraria2016 viewRelatorioMovimentacaoValoresMobiliariosMantidosTesouraria = new ViewRelatorioMovimentacaoValoresMobiliariosMantidosTesouraria2016();
            ViewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais2016 viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais = new ViewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais2016();

            #endregion

            #region Literais

            // Literais que não pertencem a grade
            viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais.TituloRelatorio = node.ToolTipText;
            viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais.EscalaMoeda = EscalaMoeda(_documento);
            viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais.EscalaQuantidade = EscalaQuantidade(_documento);
            viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais.ExercicioSocial = LiteralTraduzida("D01G19Q06C01S00").DescricaoLiteral;
            viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais.ValorMobiliario = LiteralTraduzida("D01G19Q06C02S00").DescricaoLiteral;
            viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais.EspecieAcao = LiteralTraduzida("D01G19Q06C02S02").DescricaoLiteral;
            viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais.ClasseAcao = LiteralTraduzida("D01G19Q06C02S03").DescricaoLiteral;
            viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais.DescricaoOutrosValoresMobiliarios = LiteralTraduzida("D01G19Q06C02S04").DescricaoLiteral;
            viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais.Movimentacao = LiteralTraduzida("D01G19Q06C03S00").DescricaoLiteral;
            // Quotation factor and percentage captions appear only in this variant.
            viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais.FatorCotacao = LiteralTraduzida("D02G21Q04C17S00").DescricaoLiteral;
            viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais.Percentual = LiteralTraduzida("D08G19Q02C07S00").DescricaoLiteral;
            viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais.QuantidadeFisica = LiteralTraduzida("D01G19Q06C03S01").DescricaoLiteral;
            // The fixed Portuguese suffix " de aquisição/alienação" is appended after the
            // translated text.
            viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais.PrecoMedio = LiteralTraduzida("D01G19Q06C03S03").DescricaoLiteral + " de aquisição/alienação";
            // The balance and movement captions use different literal keys from the previous
            // overload, although the view properties have the same names.
            viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais.SaldoInicial = LiteralTraduzida("D08G19Q02C01S00").DescricaoLiteral;
            viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais.Aquisicao = LiteralTraduzida("D08G19Q02C02S00").DescricaoLiteral;
            viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais.Alienacao = LiteralTraduzida("D08G19Q02C03S00").DescricaoLiteral;
            viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais.Cancelamento = LiteralTraduzida("D08G19Q02C04S00").DescricaoLiteral;
            viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais.SaldoFinal = LiteralTraduzida("D08G19Q02C05S00").DescricaoLiteral;


            listaLiterais.Add(viewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais);


            #endregion

            #region D - Dados / Loops

            // Consecutive row number starting at 1, one per movement record.
            var registro = 1;

            // All four domain lists are fetched once, before the loop, and searched for each
            // record.
            List<DetalheDominio> valorMobiliarios = movimentacaoValoresMobiliariosMantidosTesourariaGerenciador.ListarValorMobiliario();
            List<DetalheDominio> especieAcoes = movimentacaoValoresMobiliariosMantidosTesourariaGerenciador.ListarEspecieAcao();
            List<DetalheDominio> classeAcoes = movimentacaoValoresMobiliariosMantidosTesourariaGerenciador.ListarClasseAcaoPreferencial();
            List<DetalheDominio> fatorCotacao = movimentacaoValoresMobiliariosMantidosTesourariaGerenciador.ListaFatorCotacao();

            foreach (var baseClass in movimentacaoValoresMobiliariosMantidosTesourariaGerenciador.ListarMovimentacaoValoresMobiliarios())
            {
                viewRelatorioMovimentacaoValoresMobiliariosMantidosTesouraria = new ViewRelatorioMovimentacaoValoresMobiliariosMantidosTesouraria2016();

                PropertyInfo[] atributos = baseClass.GetType().GetProperties();
                for (int i = 0; i < atributos.Length; i++)
                {
                    // The reflection copy needs every public property name of the source record to
                    // exist on the 2016 view as a writable, type-compatible property.
                    viewRelatorioMovimentacaoValoresMobiliariosMantidosTesouraria.GetType().GetProperty(atributos[i].Name).SetValue(viewRelatorioMovimentacaoValoresMobiliariosMantidosTesouraria, atributos[i].GetValue(baseClass, null), null);
                }

                // Set after the copy, so it replaces any same-named value copied from the record.
                viewRelatorioMovimentacaoValoresMobiliariosMantidosTesouraria.NumeroRegistro = registro;

                DetalheDominio valorMobiliario = valorMobiliarios.Find(member => member.Dominio.CodigoOpcao == baseClass.CodigoValorMobiliario);
                viewRelatorioMovimentacaoValoresMobiliariosMantidosTesouraria.ValorMobiliario = valorMobiliario == null ? string.Empty : valorMobiliario.DescricaoOpcaoDominio;

                DetalheDominio especieAcao = especieAcoes.Find(member => member.Dominio.CodigoOpcao == baseClass.CodigoEspecieAcao);
                viewRelatorioMovimentacaoValoresMobiliariosMantidosTesouraria.EspecieAcao = especieAcao == null ? string.Empty : especieAcao.DescricaoOpcaoDominio;

                DetalheDominio especieClasse = classeAcoes.Find(member => member.Dominio.CodigoOpcao == baseClass.CodigoClasseAcaoPreferencial);
                viewRelatorioMovimentacaoValoresMobiliariosMantidosTesouraria.ClasseAcao = especieClasse == null ? string.Empty : especieClasse.DescricaoOpcaoDominio;

                // The quotation factor is matched on the record's `CodigoEscalaAcao`. No match
                // leaves an empty description.
                DetalheDominio fator = fatorCotacao.Find(member => member.Dominio.CodigoOpcao == baseClass.CodigoEscalaAcao);
                viewRelatorioMovimentacaoValoresMobiliariosMantidosTesouraria.FatorCotacao = fator == null ? string.Empty : fator.DescricaoOpcaoDominio;


                lista.Add(viewRelatorioMovimentacaoValoresMobiliariosMantidosTesouraria);

                // Advances once per added row.
                registro++;
            }


            #endregion

            #region L - Listas

            // Must match the data set name declared in the 2016 template.
            reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(("lista"), lista));

            #endregion

            #region Adicionar as grades na lista



            // The one-row labels list, under the name the 2016 template reads.
            reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(("literais"), listaLiterais));

            #endregion


            // With no movement records the method returns an empty array and skips
            // `RetornarRelatorio`.
            relatorio_binary = lista.Count > 0 ? RetornarRelatorio() : new byte[0];

            return relatorio_binary;

        }

        #endregion
    }
}
