/*
 * Builds the local RDLC report of a securitization issuer's financial statement for one security.
 * It reads the document's periods and takes the statement type from the pipe-separated
 * formularioAbrir. It fills one header row with translated labels, the security descriptions and a
 * column date title, then adds one row per described account. The statement type decides both the
 * column title and whether each row shows ValorConta1, ValorConta2 or ValorConta4. Both lists go
 * to the ReportViewer as named data sources, and Count keeps the number of account rows.
 */
using Torvazo.Formularios.Apresentacao.Relatorios.Views.Securitizadora;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Securitizadora
{
    /// <summary>
    /// Container de informações para demonstrações financeiras
    /// </summary>
    public class RelatorioDemonstracoesFinanceiras : Torvazo.Formularios.Apresentacao.Formularios.FormularioBase, IDisposable
    {
        /// <summary>
        /// Backing field for Count; it holds 0 until PrepararRelatorio runs.
        /// </summary>
        int _count;
        /// <summary>
        /// Number of account rows handed to the report by the last PrepararRelatorio call; accounts
        /// skipped for having no description are not counted.
        /// </summary>
        public int Count
        {
            get { return this._count; }
            set { this._count = value; }
        }

        /// <summary>
        /// Prepara o relatório de demonstrações financeiras
        /// </summary>
        /// <param name="formularioAbrir"></param>
        /// <param name="reportViewer"></param>
        /// <param name="treeNodeRelatorio"></param>
        /// <param name="tituloRelatorio"></param>
        public void PrepararRelatorio(string formularioAbrir, Microsoft.Reporting.WinForms.ReportViewer reportViewer, TreeNodeRelatorio treeNodeRelatorio, string tituloRelatorio)
        {
            // A null or empty formularioAbrir returns before Reset, so whatever report the viewer
            // already holds stays as it was.
            if (string.IsNullOrEmpty(formularioAbrir))
                return;

            //Resetar o relatório para que não haja lixo na instancia
            reportViewer.Reset();

            //Configurar o relatório para se processar localmente
            reportViewer.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;

            //Obter o caminho do RDLC que será carregado para ser exibido
            reportViewer.LocalReport.ReportPath = Application.ExecutablePath
                .ToUpper()
                .Replace(@"EMPRESASNET.EXE", "") + "Relatorios\\Securitizadoras\\RelatorioDemonstracoesFinanceiras.rdlc";

            //Criar e popular o java bean utilizado no relatório
            List<ViewRelatorioDemonstracaoFinanceira> listaContagem = new List<ViewRelatorioDemonstracaoFinanceira>();
            // This list always ends with exactly one row of titles, while listaContagem carries
            // the account lines.
            List<ViewRelatorioDemonstracaoFinanceiraLiterais> listaLiteral = new List<ViewRelatorioDemonstracaoFinanceiraLiterais>();

            //Criar gerenciador para fazer acesso ao banco de dados
            Gerenciador.InfoFinaDfinSecAuxiliarGerenciador gerenciadorDados = new Gerenciador.InfoFinaDfinSecAuxiliarGerenciador(
                treeNodeRelatorio.NumeroSequencialDocumento,
                treeNodeRelatorio.ValorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario, false);

            // Used only for header texts: the security type description, the emission and series
            // text, and the fiduciary regime description.
            Gerenciador.ValorMobiliarioSecuritizadoraGerenciador gerenciadorValorMobiliario = new ValorMobiliarioSecuritizadoraGerenciador(
                treeNodeRelatorio.NumeroSequencialDocumento, false);

            //Criar instancia a ser utilizada no relatório
            ViewRelatorioDemonstracaoFinanceira container = new ViewRelatorioDemonstracaoFinanceira();
            ViewRelatorioDemonstracaoFinanceiraLiterais containerLiterais = new ViewRelatorioDemonstracaoFinanceiraLiterais();

            // Periods are read for the document of the tree node; below, only identifiers 1, 2 and
            // 3 are kept.
            IList<PeriodoSecuritizadora> listaPeriodos = null;
            Gerenciador.PeriodoFormularioSecuritizadoraGerenciador periodoFormularioGerenciador = new PeriodoFormularioSecuritizadoraGerenciador(treeNodeRelatorio.NumeroSequencialDocumento);
            listaPeriodos = periodoFormularioGerenciador.Listar();

            PeriodoSecuritizadora p1 = null;
            PeriodoSecuritizadora p2 = null;
            PeriodoSecuritizadora p3 = null;

            // A repeated identifier keeps the last period listed, and any other identifier is
            // ignored. p2 supplies the end date used by the consolidated and previous-period
            // types, and p3 supplies the start and end dates of the exercise-period type.
            foreach (var item in listaPeriodos)
            {
                switch (item.NumeroIdentificacaoPeriodo)
                {
                    case 1:
                        p1 = item;
                        break;
                    case 2:
                        p2 = item;
                        break;
                    case 3:
                        p3 = item;
                        break;
                }
            }

            // formularioAbrir needs at least four pipe-separated fields, and the first is not read
            // here. For "X|5|2|1" the code gets information type 5, statement type 2 and origin 1.
            // Fewer fields raise IndexOutOfRangeException, and a non-numeric field raises
            // FormatException from Convert.ToInt32.
            string[] formularioAbrirVetorString = formularioAbrir.Split('|');
            int _identificadorTipoInformacao = Convert.ToInt32(formularioAbrirVetorString[1]);
            int _tipoDemonstracaoFinanceira = Convert.ToInt32(formularioAbrirVetorString[2]);
            int _origem = Convert.ToInt32(formularioAbrirVetorString[3]);

            containerLiterais.TituloRelatorio = tituloRelatorio;
            containerLiterais.LiteralValorMobiliario = LiteralTraduzida("TITULO_VALOR_MOBILIARIO").DescricaoCompletaLiteral;
            containerLiterais.LiteralEmissaoSerie = LiteralTraduzida("TITULO_EMISSAO_SERIES").DescricaoCompletaLiteral;
            containerLiterais.LiteralRegimeFiduciario = LiteralTraduzida("TITULO_TELA_REGIME_FIDUCIARIO").DescricaoCompletaLiteral;

            // Header values come from the security object carried by the tree node, not from a new
            // read of the security.
            containerLiterais.ValorMobiliario = gerenciadorValorMobiliario.RetornarDescricaoValorMobiliarioSecuritizadora(treeNodeRelatorio.ValorMobiliarioSecuritizadora.CodigoTipoValorMobiliario, true);
            containerLiterais.EmissaoSerie = gerenciadorValorMobiliario.MontarTextoSerieEmissao(treeNodeRelatorio.ValorMobiliarioSecuritizadora);
            containerLiterais.RegimeFiduciario = gerenciadorValorMobiliario.RetornarDescricaoRegimeFiduciario(treeNodeRelatorio.ValorMobiliarioSecuritizadora.IndicadorInstituicaoRegimeFiduciario, false);

            containerLiterais.CodigoConta = LiteralTraduzida("TITULO_RELATORIO_CODIGO_CONTA").DescricaoCompletaLiteral;
            containerLiterais.Descricao = LiteralTraduzida("TITULO_RELTORIO_DESCRICAO_CONTA").DescricaoCompletaLiteral;
            // Currency and scale text for the whole document, shown once in the header row.
            containerLiterais.Moeda = EscalaMoeda(treeNodeRelatorio.NumeroSequencialDocumento);

            // Both consolidated types and the previous-period type title the column with p2's end
            // date. The exercise-period type uses a translated template whose %1% and %2% are
            // replaced with p3's start and end dates. For any other type, Coluna1 stays unset.
            if ((int)TipoDemonstracaoFinanceira.DemonstracaoFinanceiraConsolidado == _tipoDemonstracaoFinanceira)
            {
                containerLiterais.Coluna1 = Torvazo.Formularios.Utilidades.Funcoes.FormatarDataDDMMAAAA(p2.DataTermino);
            }
            else if ((int)TipoDemonstracaoFinanceira.DemonstracaoDoFundoConsolidado == _tipoDemonstracaoFinanceira)
            {
                containerLiterais.Coluna1 = Torvazo.Formularios.Utilidades.Funcoes.FormatarDataDDMMAAAA(p2.DataTermino);
            }
            else if ((int)TipoDemonstracaoFinanceira.DemonstracaoDoResultadoExercicioPeriodo == _tipoDemonstracaoFinanceira)
            {
                // Utilizar uma chave do literal e passar os periodos como parametro
                containerLiterais.Coluna1 = LiteralTraduzida("ACUMULADO_ATUAL_EX_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(p3.DataInicio)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(p3.DataTermino)); ;
            }
            else if ((int)TipoDemonstracaoFinanceira.DemonstracaoDoResultadoPeriodoAnterior == _tipoDemonstracaoFinanceira)
            {
                containerLiterais.Coluna1 = Torvazo.Formularios.Utilidades.Funcoes.FormatarDataDDMMAAAA(p2.DataTermino);
            }

            //Add a linha
            listaLiteral.Add(containerLiterais);

            // Accounts are filtered by the three values parsed from formularioAbrir, passed in the
            // order statement type, information type, origin.
            List<InfoFinaDfinSecAuxiliar> listaContas = new List<InfoFinaDfinSecAuxiliar>();
            listaContas.AddRange(gerenciadorDados.Listar(_tipoDemonstracaoFinanceira, _identificadorTipoInformacao, _origem));

            foreach (InfoFinaDfinSecAuxiliar item in listaContas)
            {
                // An account with no description produces no row and does not count toward Count.
                if (string.IsNullOrEmpty(item.DescricaoConta1))
                    continue;

                // A new view is created for each row, so every list entry is a distinct object.
                container = new ViewRelatorioDemonstracaoFinanceira();

                // The value column follows the header choice: ValorConta1 for both consolidated
                // types, ValorConta4 for the exercise period and ValorConta2 for the previous
                // period. ToString("0") rounds away the decimals, so 1234.6 becomes "1235" before
                // thousands formatting.
                if ((int)TipoDemonstracaoFinanceira.DemonstracaoFinanceiraConsolidado == _tipoDemonstracaoFinanceira)
                {
                    container.Coluna1 = Torvazo.Formularios.Utilidades.Funcoes.FormatarMilharesCampoNumerico(item.ValorConta1.ToString("0"));
                }
                else if ((int)TipoDemonstracaoFinanceira.DemonstracaoDoFundoConsolidado == _tipoDemonstracaoFinanceira)
                {
                    container.Coluna1 = Torvazo.Formularios.Utilidades.Funcoes.FormatarMilharesCampoNumerico(item.ValorConta1.ToString("0"));
                }
                else if ((int)TipoDemonstracaoFinanceira.DemonstracaoDoResultadoExercicioPeriodo == _tipoDemonstracaoFinanceira)
                {
                    container.Coluna1 = Torvazo.Formularios.Utilidades.Funcoes.FormatarMilharesCampoNumerico(item.ValorConta4.ToString("0"));
                }
                else if ((int)TipoDemonstracaoFinanceira.DemonstracaoDoResultadoPeriodoAnterior == _tipoDemonstracaoFinanceira)
                {
                    container.Coluna1 = Torvazo.Formularios.Utilidades.Funcoes.FormatarMilharesCampoNumerico(item.ValorConta2.ToString("0"));
                }

                // In the exercise-period statement, accounts numbered 3.90 and 3.00 keep only
                // their description, with both value and account number blanked. In every other
                // case the account number is shown.
                if ((item.PlanoConta.NumeroConta == "3.90" || item.PlanoConta.NumeroConta == "3.00") && (int)TipoDemonstracaoFinanceira.DemonstracaoDoResultadoExercicioPeriodo == _tipoDemonstracaoFinanceira)
                {
                    container.Coluna1 = "";
                    container.Conta = "";
                }
                else
                {
                    container.Conta = item.PlanoConta.NumeroConta;
                }

                container.Descricao = item.DescricaoConta1;

                //Add a linha
                listaContagem.Add(container);
            }

            // Counts only account rows, never the single header row.
            Count = listaContagem.Count;
            // Each data source name must match a dataset name declared in the RDLC, or the report
            // cannot bind that list.
            reportViewer.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("Torvazo_Formularios_Apresentacao_Relatorios_Views_Securitizadora_ViewRelatorioDemonstracaoFinanceira", listaContagem));
            reportViewer.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("Torvazo_Formularios_Apresentacao_Relatorios_Views_Securitizadora_ViewRelatorioDemonstracaoFinanceiraLiterais", listaLiteral));
        }

        /// <summary>
        /// Liberar a memória
        /// </summary>
        public void Dispose()
        {
        }
    }
}
