/*
 * Builds PDF reports for one stored document and shows them inside this form. The constructors
 * load the document by its sequence number. The list of selected report nodes drives the
 * node-based paths. Each node is rendered to its own PDF and appended to a PdfMerge with header
 * and pagination, and an index entry records the page where it starts. The index is then inserted
 * as the first document, everything is merged in memory, and the bytes go to ShowPdf, which lazily
 * embeds a FormularioRelatorioPdf child form. The older path instead fills the local ReportViewer
 * through the Preparar* methods and exports it. When the user refuses to continue,
 * MostrarFormulario is cleared rather than the work being stopped.
 */
using System; 
using System.Collections.Generic; 
using System.ComponentModel; 
using System.Windows.Forms; 
using Torvazo.Formularios.Gerenciador;   
using Torvazo.Formularios.Entidades; 
using Microsoft.Reporting.WinForms; 
using Torvazo.Formularios.Apresentacao.Relatorios;
using System.IO;
using Torvazo.Formularios.Utilidades;
using iTextSharp.text.pdf;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Apresentacao.Relatorios.Views;
using Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia;
using Torvazo.Formularios.Apresentacao.Controles;
using static Torvazo.Formularios.Apresentacao.Relatorios.RelatorioFormularioReferencia.Controle.Partes;

namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    public partial class FormularioRelatorio_ : FormularioBase
    {
        
        #region Atributos

        /// <summary>
        /// Sequence number of the document whose data feeds every report; both constructors set it
        /// before loading the document.
        /// </summary>
        public long _numeroSequencialDocumento = 0;

        /// <summary>
        /// Document loaded in the constructor; its type code and literal and group versions select
        /// the index titles and which distribution report is used for group 898.
        /// </summary>
        Documento _documento;

        /// <summary>
        /// Taken from the first selected node only; the other nodes' types are not consulted here.
        /// </summary>
        public TipoRelatorio _tipoRelatorio;

        /// <summary>
        /// Nodes to render; their order is the order of the parts in the merged PDF and of the
        /// index entries, and the first one also supplies the header's document type and company
        /// name.
        /// </summary>
        private List<TreeNodeRelatorio> _relatoriosSelecionados;

        /// <summary>
        /// Created on the first ShowPdf call and reused afterwards, so later reports replace the
        /// content of the same embedded viewer.
        /// </summary>
        private FormularioRelatorioPdf _frmRptPdf;

        private ReportViewer reportViewer1;

        /// <summary>
        /// Cleared when the user answers No to a failure or empty-report question; assembly still
        /// runs to the end, so callers read this flag to decide whether to show the form.
        /// </summary>
        public bool MostrarFormulario = true;

        private bool _relatorioProcessado = false;

        private IContainer components = null;
        #endregion

        #region Construtores
        /// <summary>
        /// Loads the document, registers it as the base document through the same manager instance,
        /// then builds the designer controls. _relatoriosSelecionados stays null here, so the
        /// node-driven MostrarRelatorio overloads need the other constructor.
        /// </summary>
        public FormularioRelatorio_(long numeroSequencialDocumento)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;

            DocumentoGerenciador gerenciador = new DocumentoGerenciador();
            _documento = gerenciador.Selecionar(_numeroSequencialDocumento);
            gerenciador.AtribuirDocumentoBase(_documento);
         
            InitializeComponent();
        }

        /// <summary>
        /// Same loading sequence plus the node list; reading index 0 means an empty list throws
        /// ArgumentOutOfRangeException before InitializeComponent runs.
        /// </summary>
        public FormularioRelatorio_(long numeroSequencialDocumento, List<TreeNodeRelatorio> relatoriosSelecionados)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;

            DocumentoGerenciador gerenciador = new DocumentoGerenciador();
            _documento = gerenciador.Selecionar(_numeroSequencialDocumento);
            gerenciador.AtribuirDocumentoBase(_documento);
            _relatoriosSelecionados = relatoriosSelecionados;

            _tipoRelatorio = relatoriosSelecionados[0].TipoRelatorio;

            InitializeComponent();
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Resets the viewer so nothing from a previous report remains, switches it to local
        /// processing and points it at an RDLC file under the Relatorios folder beside the
        /// executable.
        /// </summary>
        private void NovoRelatorio(string rdlcFile)
        {
            reportViewer1.Reset();
            reportViewer1.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
            // The whole executable path is upper-cased and the executable name removed, e.g.
            // C:\Apps\EmpresasNet.exe with Cadastral\X.rdlc gives
            // C:\APPS\Relatorios\Cadastral\X.rdlc.
            reportViewer1.LocalReport.ReportPath = Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", "") + "Relatorios\\" + rdlcFile;
        }

        #region RetornarRelatorio

        /// <summary>
        /// Exports whatever report the viewer currently holds as PDF bytes, so the Preparar* calls
        /// must have run before it.
        /// </summary>
        private byte[] RetornarRelatorio()
        {
            return ExportReportToPdf();
        }
        #endregion

        #region ExibirRelatorio

        /// <summary>
        /// Shows the bytes in the embedded PDF form with the ReportViewer hidden.
        /// </summary>
        private void ShowPdf(byte[] bytes)
        {
            ShowPdf(bytes, false);
        }

        /// <summary>
        /// When showReportViewer is true the ReportViewer is set to print layout at full-page zoom
        /// and refreshed, and the PDF form is not shown; otherwise the viewer is hidden. In both
        /// cases the bytes are still handed to the PDF form.
        /// </summary>
        public void ShowPdf(byte[] bytes, bool showReportViewer)
        {
            if (showReportViewer)
            {
                reportViewer1.DocumentMapCollapsed = true;
                reportViewer1.ShowDocumentMapButton = false;
                reportViewer1.AutoSize = true;
                reportViewer1.AutoSizeMode = AutoSizeMode.GrowAndShrink;

                try
                {
                    // Print layout is only attempted when a report path is set, and any exception
                    // from it is swallowed so the zoom and refresh below still run.
                    if (reportViewer1.LocalReport.ReportPath != null)
                        reportViewer1.SetDisplayMode(Microsoft.Reporting.WinForms.DisplayMode.PrintLayout);
                }
                catch { }
                reportViewer1.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.FullPage;
                reportViewer1.ZoomPercent = 100;
                reportViewer1.RefreshReport();
            }

            reportViewer1.Visible = showReportViewer;

            // Builds the child form once; TopLevel must be false for a Form to be added to
            // Controls, and docking with no border makes it fill this form's client area.
            if (_frmRptPdf == null)
            {
                _frmRptPdf = new FormularioRelatorioPdf();
                _frmRptPdf.Name = "frmRptPdf";
                _frmRptPdf.Dock = DockStyle.Fill;
                _frmRptPdf.WindowState = FormWindowState.Maximized;
                _frmRptPdf.FormBorderStyle = FormBorderStyle.None;
                _frmRptPdf.TopLevel = false;

                Controls.Add(_frmRptPdf);

                // Quando o reportviewer estiver visível não mostrar o formulário de visualização de PDF
                if (!showReportViewer)
                {
                    // Show is only called at creation, so if the first call passed
                    // showReportViewer true, later calls do not show the PDF form either.
                    _frmRptPdf.Show();
                }
            }

            // Runs on every call, including when the ReportViewer is the visible surface.
            _frmRptPdf.SetReport(bytes);
            _frmRptPdf.RefreshReport();
        }
        #endregion

        #region Relatórios

        /// <summary>
        /// Exibe os relatórios antigos
        /// </summary>
        /// <param name="tipoRelatorio"></param>
        private void MostrarRelatorio(RelatorioFormularioCadastral tipoRelatorio, int versaoAntiga)
        {
            // Adiciona o relatório geral
            NovoRelatorio("Cadastral\\RelatorioFormularioGeral.rdlc");
            // Each Preparar* call receives the same viewer that NovoRelatorio has just reset, and
            // the single export below captures the result of all of them.
            PrepararRelatorioGeral(reportViewer1);

            // Dados gerais
            PrepararRelatorioDadosGerais(reportViewer1);

            // Jornal divulgação informações do emissor
            PrepararRelatorioJornalDivulgacaoInformacoesEmissor(reportViewer1);
            PrepararRelatorioPaisesExtrangeirosValoresMobiliarios(reportViewer1);
            PrepararRelatorioEnderecoSede(reportViewer1);
            PrepararRelatorioValoresMobiliariosMercadoNegociacao(reportViewer1);
            PrepararRelatorioAuditores(reportViewer1);
            PrepararRelatorioPrestadorServicoEscrituracaoAcoes(reportViewer1);
            PrepararRelatorioDRIPessoaEquiparada(reportViewer1);
            PrepararRelatorioDepartamentoAcionista(reportViewer1);
            PrepararRelatorioAlteracaoCadastro(reportViewer1);
            
            // Exports the filled viewer to PDF and shows it in the embedded PDF form.
            ShowPdf(RetornarRelatorio());
        }

        /// <summary>
        /// Exibe o novo relatório
        /// </summary>
        /// <param name="tipoRelatorio"></param>
        private void MostrarRelatorio(RelatorioFormularioCadastral tipoRelatorio)
        {
            // A second manager bound to the sequence number supplies the reference date, version
            // and dates for the header literals.
            DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(_numeroSequencialDocumento, null);

            ViewRelatorioGeralLiterais dados = new ViewRelatorioGeralLiterais();

            // Running page counter for the index; the first part is listed at page 1 and each
            // later part at the count reached after all earlier parts.
            int totalPaginas = 1;
            List<ViewRelatorioIndice> listaIndice = new List<ViewRelatorioIndice>();

            GrupoQuadroCampoGerenciador gerenciador = new GrupoQuadroCampoGerenciador();

            // Titles for all groups of this document type, literal version, group version and
            // configured language; used below to label each index entry by its parent group.
            List<TituloGrupoQuadroCampo> listaTitulos = (List<TituloGrupoQuadroCampo>)gerenciador.ListarResources(_documento.CodigoTipoDocumento, (int)_documento.VersaoLiteral.NumeroVersaoLiteral, _documento.NumeroVersaoGrupoQuadroCampo, Idioma.IdiomaConfigurado);

            dados.LiteralTituloRelatorio = LiteralTraduzida("RELATORIO_TITULO_RELATORIO_FORMULARIO_REFERENCIA").DescricaoLiteral;
            dados.LiteralReferencia = LiteralTraduzida("RELATORIO_REFERENCIA").DescricaoLiteral;
            dados.LiteralVersao = LiteralTraduzida("RELATORIO_VERSAO").DescricaoLiteral;
            dados.LiteralDataGeracaoArquivo = LiteralTraduzida("D01G00Q00C14S00").DescricaoLiteral;
            dados.LiteralDataEntregaArquivo = LiteralTraduzida("DATA_ENTREGA").DescricaoLiteral;

            // The reference shows only the year of the reference date.
            dados.LiteralReferenciaValor = documentoGerenciador.RetornarDataReferencia().Year.ToString();
            dados.LiteralVersaoValor = documentoGerenciador.RetornarVersaoDocumento().ToString();

            // DateTime.MinValue marks an unset date and becomes an empty string; otherwise the
            // dd/MM/yyyy HH:mm format is used.
            if (documentoGerenciador.RetornarDocumento().DataGeracaoArquivo != DateTime.MinValue)
                dados.LiteralDataGeracaoArquivoValor = documentoGerenciador.RetornarDocumento().DataGeracaoArquivo.ToString("dd/MM/yyyy HH:mm");
            else
                dados.LiteralDataGeracaoArquivoValor = string.Empty;

            if (documentoGerenciador.RetornarDocumento().DataEntrega != DateTime.MinValue)
                dados.LiteralDataEntregaArquivoValor = documentoGerenciador.RetornarDocumento().DataEntrega.ToString("dd/MM/yyyy HH:mm");
            else
                dados.LiteralDataEntregaArquivoValor = string.Empty;

            // Collects each part's PDF in order and merges them at the end with pagination and the
            // header configured below.
            PdfMerge pdfMerge = new PdfMerge();

            // habilita paginação
            pdfMerge.EnablePagination = true;

            // Configura o cabeçalho.
            pdfMerge.HeaderLeftText = string.Format("{0} - {1} - {2}",
                _relatoriosSelecionados[0].Arvore.Documento.DescricaoTipoDocumento,
                dados.LiteralReferenciaValor,
                _relatoriosSelecionados[0].Arvore.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta);

            // Joins the version literal and the document's version number, so a version of 3 gives
            // the literal followed by " : 3".
            pdfMerge.HeaderRigthText = string.Format("{0} : {1}",
                dados.LiteralVersao,
                dados.LiteralVersaoValor);

            foreach (TreeNodeRelatorio treeNodeItem in _relatoriosSelecionados) // Itens para montar o relatório
            {
                byte[] bytesFinal = new byte[] { };

                try
                {
                    // An exception while rendering a node leaves bytesFinal empty, so that node
                    // adds no pages and no index entry.
                    bytesFinal = PrepararRelatorio(treeNodeItem);
                }
                catch
                {
                    DialogResult resposta = Controles.ExibirMensagens.PerguntaSimNao(
                        this,
                        dados.LiteralTituloRelatorio,
                        string.Format("Falha na montagem do relatório [{0}], esse grupo não estará no relatório.\n\nDESEJA CONTINUAR A MONTAGEM DO RELATÓRIO MESMO ASSIM?", treeNodeItem.Text), false);

                    // Se a resposta for igual a NÃO, cancela a montagem do relatório e retorna.
                    if (resposta == DialogResult.No)
                    {
                        // Answering No only clears the flag; the loop still goes on with the next
                        // node.
                        MostrarFormulario = false;
                    }
                }

                if (bytesFinal != null && bytesFinal.Length > 0)
                    pdfMerge.AddDocument(bytesFinal);
                
                // NOTE: Essa variavel, usada adiante no código, deve ser local da iteração como está, não a tire daqui

                int paginasGrupoDistribuicaoCapital = 0;

                // Se for o grupo de informações sobre o capital social, imprimir o grupo de distribuição do capital dos controladores e dos acionistas
                if (treeNodeItem.CodigoGrupoQuadroCampo == 898)
                {
                    // Armazena o número de páginas do grupo 898 para somar com totalpaginas logo abaixo;
                    // E para não faltar uma página no relatório final
                    paginasGrupoDistribuicaoCapital = pdfMerge.GetTotalPagesFromDocument(bytesFinal);

                    // An int-backed enum's GetHashCode equals its numeric value, so this compares
                    // the document type code with Referencia; reference documents get the ...Novo
                    // distribution report.
                    if (_documento.CodigoTipoDocumento == TipoDocumento.Referencia.GetHashCode())
                    {
                        bytesFinal = PrepararRelatorio(treeNodeItem, new AcionistasControladores_DistribuicaoDoCapitalDosControladoresEDosAcionistasNovo());
                    }
                    else
                    {
                        bytesFinal = PrepararRelatorio(treeNodeItem, new AcionistasControladores_DistribuicaoDoCapitalDosControladoresEDosAcionistas());
                    }

                    // Added without an emptiness check, right after group 898's own pages.
                    pdfMerge.AddDocument(bytesFinal);
                }

                // For group 898 bytesFinal now holds the distribution document, so the counter
                // grows by its pages plus the 898 pages saved earlier; e.g. at 5 with 2 pages of
                // 898 and 3 of distribution, the entry says 5 and the next part starts at 10.
                if (bytesFinal != null && bytesFinal.Length > 0)
                {
                    // Adiciona item de índice ao relatório
                    TituloGrupoQuadroCampo tituloGrupoQuadroCampo = listaTitulos.Find(delegate(TituloGrupoQuadroCampo member)
                    {
                        // Matches the title by the node's subgroup code; Find returns null when
                        // nothing matches, so each selected node needs a title in listaTitulos.
                        return member.GrupoQuadroCampo.CodigoGrupoQuadroCampo == treeNodeItem.Arvore.GrupoQuadroCampo.CodigoSubGrupoQuadroCampo;
                    });

                    string tituloNo = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;

                    // The entry records the page where this part starts, before its pages are
                    // added to the counter.
                    listaIndice.Add(new ViewRelatorioIndice(tituloNo, treeNodeItem.Text, totalPaginas.ToString(), treeNodeItem.OrdemRelatorio));

                    // Atualiza o total de páginas
                    totalPaginas = totalPaginas + pdfMerge.GetTotalPagesFromDocument(bytesFinal);

                    // INCLUINDO AS PÁGINAS DO GRUPO QUE ESTÁ DENTRO DO 898;

                    // NOTE: Essa variável foi definida mais acima dentro da iteração com mesmo nome
                    totalPaginas += paginasGrupoDistribuicaoCapital;
                }
            }

            // When no part produced pages the user is asked whether to continue; either way the
            // index is still built and merged below.
            if (pdfMerge.Documents.Count == 0)
            {
                DialogResult resposta = Controles.ExibirMensagens.PerguntaSimNao(
                        this,
                        dados.LiteralTituloRelatorio,
                        string.Format("[MODO DE DEPURAÇÃO]\n\n\nNão há informações para geração do relatório.\nVerifique se os quadros selecionados para composição do relatório foram preenchidos.\n\nDESEJA CONTINUAR MESMO ASSIM?"), false);

                // Se a resposta for igual a NÃO, cancela a montagem do relatório e retorna.
                if (resposta == DialogResult.No)
                {
                    MostrarFormulario = false;
                }
            }

            MemoryStream memoryStream = new MemoryStream();

            try
            {
                byte[] bytesFinal = new byte[] { };

                // ADICIONA A PRIMEIRA PÁGINA
                bytesFinal = PrepararIndice(listaIndice);
                // The index is built last but inserted at position 0, so its pages come first in
                // the merged file.
                pdfMerge.Documents.Insert(0, new PdfReader(bytesFinal));

                // Executa a união dos arquivos PDF
                pdfMerge.Merge(memoryStream);
            }
            catch (Exception err)
            {
                // On failure the error is shown on the MDI parent and nothing is displayed.
                Controles.ExibirMensagens.Erro(this.MdiParent, "Falha", "Falha na montagem do relatório", err);
                return;
            }

            ShowPdf(memoryStream.ToArray());
        }

        private void MostrarRelatorio(RelatorioFormularioReferencia tipoRelatorio)
        {
            // Same header data as the cadastral report, except the reference value comes from the
            // fiscal-year dates.
            DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(_numeroSequencialDocumento, null);

            ViewRelatorioGeralLiterais dados = new ViewRelatorioGeralLiterais();

            int totalPaginas = 1;
            List<ViewRelatorioIndice> listaIndice = new List<ViewRelatorioIndice>();

            GrupoQuadroCampoGerenciador gerenciador = new GrupoQuadroCampoGerenciador();

            List<TituloGrupoQuadroCampo> listaTitulos = (List<TituloGrupoQuadroCampo>)gerenciador.ListarResources(_documento.CodigoTipoDocumento, (int)_documento.VersaoLiteral.NumeroVersaoLiteral, _documento.NumeroVersaoGrupoQuadroCampo, Idioma.IdiomaConfigurado);

            dados.LiteralTituloRelatorio = LiteralTraduzida("RELATORIO_TITULO_RELATORIO_FORMULARIO_REFERENCIA").DescricaoLiteral;
            dados.LiteralReferencia = LiteralTraduzida("RELATORIO_REFERENCIA").DescricaoLiteral;
            dados.LiteralVersao = LiteralTraduzida("RELATORIO_VERSAO").DescricaoLiteral;
            dados.LiteralDataGeracaoArquivo = LiteralTraduzida("D01G00Q00C14S00").DescricaoLiteral;
            dados.LiteralDataEntregaArquivo = LiteralTraduzida("DATA_ENTREGA").DescricaoLiteral;

            // Fiscal-year dates are loaded for this document with the sequence number narrowed to
            // int, and ListarDatas is called before the start and end dates are read.
            DatasExerciciosSociaisGerenciador datasExerciciosSociaisGerenciador = new
                DatasExerciciosSociaisGerenciador(Convert.ToInt32(_numeroSequencialDocumento));

            datasExerciciosSociaisGerenciador.ListarDatas();

            // A fiscal year that starts and ends in the same calendar year shows one year; one
            // that crosses a year boundary shows both years joined by a slash, start first.
            if (datasExerciciosSociaisGerenciador.RetornarDataInicioExSoEmCurso().Year 
                == datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoEmCurso().Year)
                dados.LiteralReferenciaValor = datasExerciciosSociaisGerenciador.RetornarDataInicioExSoEmCurso().Year.ToString();
            else
                dados.LiteralReferenciaValor = datasExerciciosSociaisGerenciador.RetornarDataInicioExSoEmCurso().Year.ToString() +
                    "/" + datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoEmCurso().Year.ToString();
            
            dados.LiteralVersaoValor = documentoGerenciador.RetornarVersaoDocumento().ToString();

            if (documentoGerenciador.RetornarDocumento().DataGeracaoArquivo != DateTime.MinValue)
                dados.LiteralDataGeracaoArquivoValor = documentoGerenciador.RetornarDocumento().DataGeracaoArquivo.ToString("dd/MM/yyyy HH:mm");
            else
                dados.LiteralDataGeracaoArquivoValor = string.Empty;

            if (documentoGerenciador.RetornarDocumento().DataEntrega != DateTime.MinValue)
                dados.LiteralDataEntregaArquivoValor = documentoGerenciador.RetornarDocumento().DataEntrega.ToString("dd/MM/yyyy HH:mm");
            else
                dados.LiteralDataEntregaArquivoValor = string.Empty;

            // Cria objeto onde será concatenado os PDFs
            PdfMerge pdfMerge = new PdfMerge();

            // Habilita paginação
            pdfMerge.EnablePagination = true;

            // Configura o cabeçalho
            pdfMerge.HeaderLeftText = string.Format("{0} - {1} - {2}",
                _relatoriosSelecionados[0].Arvore.Documento.DescricaoTipoDocumento,
                dados.LiteralReferenciaValor,
                _relatoriosSelecionados[0].Arvore.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta);

            pdfMerge.HeaderRigthText = string.Format("{0} : {1}",
                dados.LiteralVersao,
                dados.LiteralVersaoValor);

            foreach (TreeNodeRelatorio treeNodeItem in _relatoriosSelecionados) // Itens para montar o relatório
            {
                byte[] bytesFinal = new byte[] { };

                try
                {
                    bytesFinal = PrepararRelatorio(treeNodeItem);
                }
                catch (Exception err)
                {
                    // The exception message itself is shown, positioned over the MDI parent; No
                    // clears MostrarFormulario but the loop continues.
                    DialogResult resposta = Controles.ExibirMensagens.PerguntaSimNao(
                        this.MdiParent, // posição da tela
                        dados.LiteralTituloRelatorio, // cabeçalho da mensagem
                        err.Message, false);

                    // Se a resposta for igual a NÃO, cancela a montagem do relatório e retorna.
                    if (resposta == DialogResult.No)
                    {
                        MostrarFormulario = false;
                    }
                }

                if (bytesFinal != null && bytesFinal.Length > 0)
                    pdfMerge.AddDocument(bytesFinal);

                // Se for o grupo de informações sobre o capital social, imprimir o grupo de distribuição do capital dos controladores e dos acionistas
                int paginasGrupoDistribuicaoCapital = 0;
                // Set when group 898's first pass produced pages, so this node gets an index
                // entry.
                var imprimirPaginaAnteriorRelatorio = false;

                // The distribution document is only attempted when group 898 rendered something
                // itself.
                if (treeNodeItem.CodigoGrupoQuadroCampo == 898 && bytesFinal != null && bytesFinal.Length > 0)
                {
                    if (bytesFinal != null && bytesFinal.Length > 0)
                    {
                        imprimirPaginaAnteriorRelatorio = true;
                    }

                    // Armazena o número de páginas do grupo 898 para somar com totalpaginas logo abaixo;
                    // E para não faltar uma página no relatório final
                    paginasGrupoDistribuicaoCapital = pdfMerge.GetTotalPagesFromDocument(bytesFinal);
                    // Kept so the group's own pages can be restored if the distribution step
                    // fails.
                    byte[] bytesPrimeiraPassagem = bytesFinal;

                    try
                    {
                        if (_documento.CodigoTipoDocumento == TipoDocumento.Referencia.GetHashCode())
                        {
                            bytesFinal = PrepararRelatorio(treeNodeItem, new AcionistasControladores_DistribuicaoDoCapitalDosControladoresEDosAcionistasNovo());
                        }
                        else
                        {
                            bytesFinal = PrepararRelatorio(treeNodeItem, new AcionistasControladores_DistribuicaoDoCapitalDosControladoresEDosAcionistas());
                        }
                    }
                    catch (Exception)
                    {
                        // A failing distribution report is treated like an empty one, without
                        // asking the user.
                        bytesFinal = null;
                    }

                    // When the distribution document fails or comes back empty, only group 898's own
                    // pages are kept and counted.
                    if (bytesFinal != null && bytesFinal.Length > 0)
                    {
                        pdfMerge.AddDocument(bytesFinal);
                    }
                    else
                    {
                        bytesFinal = bytesPrimeiraPassagem;
                        // Resetting the extra count keeps the group's pages from being counted
                        // twice, since bytesFinal now holds them again.
                        paginasGrupoDistribuicaoCapital = 0;
                    }
                }

                if ((bytesFinal != null && bytesFinal.Length > 0) || imprimirPaginaAnteriorRelatorio)
                {
                    // Adiciona item de índice ao relatório
                    TituloGrupoQuadroCampo tituloGrupoQuadroCampo = listaTitulos.Find(delegate(TituloGrupoQuadroCampo member)
                    {
                        return member.GrupoQuadroCampo.CodigoGrupoQuadroCampo == treeNodeItem.Arvore.GrupoQuadroCampo.CodigoSubGrupoQuadroCampo;
                    });

                    string tituloNo = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;

                    // Reference reports label index entries with the node's tooltip text, where
                    // the cadastral report uses its Text.
                    listaIndice.Add(new ViewRelatorioIndice(tituloNo, treeNodeItem.ToolTipText, totalPaginas.ToString(), treeNodeItem.OrdemRelatorio));

                    // Atualiza o total de páginas
                    totalPaginas = totalPaginas + pdfMerge.GetTotalPagesFromDocument(bytesFinal);

                    // INCLUINDO AS PÁGINAS DO GRUPO QUE ESTÁ DENTRO DO 898
                    totalPaginas += paginasGrupoDistribuicaoCapital;
                }
            }

            // Verifica se tem documentos
            if (pdfMerge.Documents.Count == 0)
            {
                // Same empty-report question as the cadastral path; the index and merge still
                // follow.
                DialogResult resposta = Controles.ExibirMensagens.PerguntaSimNao(
                        this,
                        dados.LiteralTituloRelatorio,
                        string.Format("[MODO DE DEPURAÇÃO]\n\n\nNão há informações para geração do relatório.\nVerifique se os quadros selecionados para composição do relatório foram preenchidos.\n\nDESEJA CONTINUAR MESMO ASSIM?"), false);

                // Se a resposta for igual a NÃO, cancela a montagem do relatório e retorna.
                if (resposta == DialogResult.No)
                {
                    MostrarFormulario = false;
                }
            }

            MemoryStream memoryStream = new MemoryStream();

            try
            {
                byte[] bytesFinal = new byte[] { };

                // ADICIONA A PRIMEIRA PÁGINA
                bytesFinal = PrepararIndice(listaIndice);
                // The index goes first, as in the cadastral report.
                pdfMerge.Documents.Insert(0, new PdfReader(bytesFinal));

                // Executa a união dos arquivos PDF
                pdfMerge.Merge(memoryStream);

                // Display happens inside the try, so a merge failure skips it and only the error
                // message appears.
                ShowPdf(memoryStream.ToArray(), false);
            }
            catch (Exception err)
            {
                // Mostra a mensagem de erro na tela
                Controles.ExibirMensagens.Erro(this.MdiParent, "Falha", "Falha na montagem do relatório", err);
            }

        }

        #endregion

        #endregion
    }
}
