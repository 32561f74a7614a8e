/*
 * Builds the local RDLC report of events that led to amortization for one securitized security. It
 * reads the security again from the database and fills a single header row with its descriptions
 * and translated labels. It then asks EventosGeramAmortizacaoGerenciador for four free texts,
 * which form one data row. That row is sent only when at least one of the four texts has content,
 * so Count ends as 0 or 1.
 */
using Torvazo.Formularios.Apresentacao.Relatorios.Views.Securitizadora;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Securitizadora
{
    /// <summary>
    /// Container de informações para os eventos que geraram amortização
    /// </summary>
    public class RelatorioEventosQueGeraramAmortizacao : Torvazo.Formularios.Apresentacao.Formularios.FormularioBase, IDisposable
    {
        /// <summary>
        /// Backing field for Count; it holds 0 until PrepararRelatorio runs.
        /// </summary>
        int _count;
        /// <summary>
        /// Rows in the data list after the last PrepararRelatorio call, which here is always 0 or
        /// 1.
        /// </summary>
        public int Count
        {
            get { return this._count; }
            set { this._count = value; }
        }

        /// <summary>
        /// Prepara o relatório de eventos que geraram amortização
        /// </summary>
        /// <param name="reportViewer"></param>
        /// <param name="treeNodeRelatorio"></param>
        /// <param name="tituloRelatorio"></param>
        public void PrepararRelatorio(Microsoft.Reporting.WinForms.ReportViewer reportViewer, TreeNodeRelatorio treeNodeRelatorio, string tituloRelatorio)
        {
            //Resetar o relatório para que não haja lixo na instancia
            reportViewer.Reset();

            //Configurar o relatório para se processar localmente
            reportViewer.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;

            //Obter o caminho do RDLC que será carregado para ser exibido
            reportViewer.LocalReport.ReportPath = Application.ExecutablePath
                .ToUpper()
                .Replace(@"EMPRESASNET.EXE", "") + "Relatorios\\Securitizadoras\\RelatorioEventosQueGeraramAmortizacao.rdlc";

            //Criar e popular o java bean utilizado no relatório
            List<ViewRelatorioEventosQueGeraramAmortizacao> listaCarteiraCreditosVinculados = new List<ViewRelatorioEventosQueGeraramAmortizacao>();
            // The header list always receives exactly one row: the title, the security
            // descriptions and the paragraph labels.
            List<ViewRelatorioEventosQueGeraramAmortizacaoLiterais> listaTitulos = new List<ViewRelatorioEventosQueGeraramAmortizacaoLiterais>();

            // The tree node must have a TreeNodeRelatorio parent, because the parent's
            // CodigoGrupoQuadroCampo is passed along with the node's own. With a null parent,
            // reading that property throws.
            EventosGeramAmortizacaoGerenciador eventosGeramAmortizacaoGerenciador = new EventosGeramAmortizacaoGerenciador(treeNodeRelatorio.NumeroSequencialDocumento,
                treeNodeRelatorio.ValorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario, ((TreeNodeRelatorio)treeNodeRelatorio.Parent).CodigoGrupoQuadroCampo, treeNodeRelatorio.CodigoGrupoQuadroCampo);

            // Serves both the database read of the security and the three descriptive header texts
            // built from it.
            ValorMobiliarioSecuritizadoraGerenciador valorMobiliarioGerenciador = new ValorMobiliarioSecuritizadoraGerenciador(
                treeNodeRelatorio.NumeroSequencialDocumento, false);

            ValorMobiliarioSecuritizadora valorMobiliario = new ValorMobiliarioSecuritizadora();
            // The header uses this selected security rather than the object on the tree node, so
            // the descriptions reflect what is stored for that document and identifier.
            valorMobiliario = valorMobiliarioGerenciador.Selecionar(treeNodeRelatorio.NumeroSequencialDocumento, treeNodeRelatorio.ValorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario);

            ViewRelatorioEventosQueGeraramAmortizacao formularioDemonstrativos = new ViewRelatorioEventosQueGeraramAmortizacao();
            ViewRelatorioEventosQueGeraramAmortizacaoLiterais relatorioLiterasis = new ViewRelatorioEventosQueGeraramAmortizacaoLiterais();

            relatorioLiterasis.TituloRelatorio = tituloRelatorio;
            relatorioLiterasis.ValorMobiliario = valorMobiliarioGerenciador.RetornarDescricaoValorMobiliarioSecuritizadora(valorMobiliario.CodigoTipoValorMobiliario, true);
            relatorioLiterasis.EmissaoSerie = valorMobiliarioGerenciador.MontarTextoSerieEmissao(valorMobiliario);
            relatorioLiterasis.RegimeFiduciario = valorMobiliarioGerenciador.RetornarDescricaoRegimeFiduciario(valorMobiliario.IndicadorInstituicaoRegimeFiduciario, false);
            // Labels above the security data use DescricaoCompletaLiteral, while the four
            // paragraph labels below use DescricaoLiteral.
            relatorioLiterasis.LiteralValorMobiliario = LiteralTraduzida("D06G01Q05C01S00").DescricaoCompletaLiteral;
            relatorioLiterasis.LiteralEmissaoSerie = LiteralTraduzida("D06G01Q05C02S00").DescricaoCompletaLiteral;
            relatorioLiterasis.LiteralRegimeFiduciario = LiteralTraduzida("D06G01Q05C03S00").DescricaoCompletaLiteral;
            relatorioLiterasis.ImpactoDosEventosPrePagamento = LiteralTraduzida("D06G01Q05C04S00").DescricaoLiteral;
            relatorioLiterasis.AnaliseImpactoEventosPrePagamento = LiteralTraduzida("D06G01Q05C05S00").DescricaoLiteral;
            relatorioLiterasis.AnaliseImpactoOutrosEventos = LiteralTraduzida("D06G01Q05C06S00").DescricaoLiteral;
            relatorioLiterasis.AnaliseImpactoFatosRelevantes = LiteralTraduzida("D06G01Q05C07S00").DescricaoLiteral;

            //Add a linha
            listaTitulos.Add(relatorioLiterasis);

            // Cria o container de exibição dos parágrafos para montar o relatótio
            formularioDemonstrativos = new ViewRelatorioEventosQueGeraramAmortizacao();
            // Each of the four texts fills the field with the same name as one of the paragraph
            // labels in the header row.
            formularioDemonstrativos.ImpactoDosEventosPrePagamento = eventosGeramAmortizacaoGerenciador.RetornarTextoImpactoDosEventosDePre_Pagamento();
            formularioDemonstrativos.AnaliseImpactoEventosPrePagamento = eventosGeramAmortizacaoGerenciador.RetornarTextoAnaliseDoImpactoDosEventosDePre_Pagamento();
            formularioDemonstrativos.AnaliseImpactoOutrosEventos = eventosGeramAmortizacaoGerenciador.RetornarTextoAnaliseDoImpactoDeOutrosEventosPrevistos();
            formularioDemonstrativos.AnaliseImpactoFatosRelevantes = eventosGeramAmortizacaoGerenciador.RetornarTextoAnaliseDoImpactoDosDemaisFatosOcorridos();

            // Irá inserir a linha na lista temporária
            if (!(string.IsNullOrEmpty(formularioDemonstrativos.ImpactoDosEventosPrePagamento) &&
            string.IsNullOrEmpty(formularioDemonstrativos.AnaliseImpactoEventosPrePagamento) &&
            string.IsNullOrEmpty(formularioDemonstrativos.AnaliseImpactoOutrosEventos)) || !string.IsNullOrEmpty(formularioDemonstrativos.AnaliseImpactoFatosRelevantes))
            {
                // Reached when any of the four texts is non-empty, since the condition reads "not
                // all of the first three empty, or the fourth non-empty". With all four empty, the
                // list stays empty and the report gets no data row.
                listaCarteiraCreditosVinculados.Add(formularioDemonstrativos);
            }

            // 0 when all four texts are empty, 1 otherwise.
            Count = listaCarteiraCreditosVinculados.Count;

            //Adicionar 
            reportViewer.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("Torvazo_Formularios_Apresentacao_Relatorios_Views_Securitizadora_ViewRelatorioEventosQueGeraramAmortizacao", listaCarteiraCreditosVinculados));
            // Data source names must match the dataset names declared in the RDLC. The header
            // source is added even when the data list is empty.
            reportViewer.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("Torvazo_Formularios_Apresentacao_Relatorios_Views_Securitizadora_ViewRelatorioEventosQueGeraramAmortizacaoLiterais", listaTitulos));
        }

        /// <summary>
        /// Liberar a memória
        /// </summary>
        public void Dispose()
        {
        }
    }
}
