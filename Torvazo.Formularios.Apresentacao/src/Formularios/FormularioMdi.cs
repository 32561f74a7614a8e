/*
 * Hosts the MDI workspace for the document forms, with a side accordion of companies whose tree
 * views list their documents, and a MetroTabControl holding one tab per open child form. Each
 * child form and its tab page point to each other through their Tag properties; activation selects
 * or creates the tab, and closing the form disposes it. The button handlers read the shared
 * selection state (DocumentoSelecionado, _treeNodeSelecionado, _codigoNORROVIOSelected) to decide
 * what to delete, report on or expand. Deleting first closes the report and export selectors, and
 * proceeds only when no other child form is open. It then rebuilds the whole accordion through
 * AtualizarDocumentoTreeView, which may also offer to delete a company left with no documents.
 */
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Relatorios;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using MetroFramework;
using MetroFramework.Components;
using MetroFramework.Controls;
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Principal;
using System.Windows.Forms;
using System.Threading;
using System.Timers;
using System.Resources;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    #region Indice

    /// <summary>
    /// <para>Arquivo: FormularioMdi.cs</para>
    /// <para>Descrição: O formulário responsável pela exibição dos documentos do FCA, ITR, IAN, DFP e IPE.</para> 
    /// </summary>

    #endregion Indice

    public partial class FormularioMdi : FormularioMetroBase

    {
        #region Atributos

        /*Atributo que identifica a criação de um namespace que é passado para o Reflection e identifica o NameSpace*/
        private const string NAMESPACE_FORMULARIOS = "Torvazo.Formularios.Apresentacao.Formularios.";
        /// <summary>
        /// Form name checked in btnExcluirDocumento_Click: when it is the only open child form,
        /// deletion is allowed to proceed.
        /// </summary>
        private const string NOME_FORMULARIO_INICIAL = "FormularioWeb";
        private SelecaoRelatorio frmSelecaoRelatorio;
        private SelecaoExportacaoExcelTxt frmSelecaoExcelTxt;
        private List<TreeNodeGrupoQuadroCampoSubCampo> _listLocalizadorMenu;

        private Rectangle _rectAtivo;

        private Thread th_FecharTH;

        public bool controleImportarIpe = false;

        /// <summary>
        /// Key used by btnRelatorio_Click to fetch the company's tree view, and copied into the
        /// Value of every tab page created in FormularioMdi_MdiChildActivate, so each tab keeps the
        /// code that was selected when it opened.
        /// </summary>
        public string _codigoNORROVIOSelected;

        public int _numeroSequencialNORROVIOSelected;

        public TreeNodeGrupoQuadroCampoSubCampo treeNodeIPE;

        /// <summary>
        /// Its CodigoTipoDocumento decides, when a single document is deleted, whether the numbered
        /// Excluir overload (IPE) or the parameterless one is called.
        /// </summary>
        private TreeNodeGrupoQuadroCampoSubCampo _treeNodeSelecionado;
        /// <summary>
        /// Replaced by a new instance each time the protocols are updated in
        /// btnManutencaoEntrega_Click.
        /// </summary>
        private DocumentoGerenciador _documentoGerenciador;

        /// <summary>
        /// These lists are static and shared by every instance of the form; _companhiasAbertasLista
        /// is set to null after a company is deleted, so the cached list no longer includes it.
        /// </summary>
        private static List<CompanhiaAberta> _companhiasAbertasLista;
        private static List<DetalheDominio> _tipoDocumentoLista;
        private static List<DetalheDominio> _moedaLista;
        private static List<DetalheDominio> _escalaMoedaLista;
        private static List<DetalheDominio> _escalaQuantidadeLista;
        private static List<DetalheDominio> _categoriaEmissorLista;
        private static List<DetalheDominio> _tipoApresentacaoLista;

        private MenuStrip menuStrip;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripStatusLabel;
        private ToolStripMenuItem mnuDocumento;
        private ToolStripMenuItem mnuFerramentas;
        private ToolStripMenuItem mnuOpcoes;
        private ToolStripMenuItem mnuExportar;
        private ToolStripMenuItem mnuImportar;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem mnuValidar;
        private ContextMenuStrip cmsTreeView;
        private ToolStripMenuItem mnuIdioma;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem mnuPortuguesBrasil;
        private ToolStripMenuItem mnuIngles;
        private ToolStripMenuItem mnuEspanhol;
        private ToolStripMenuItem mnuNovo;
        private ToolStripMenuItem mnuExcluir;
        internal ToolStripProgressBar toolStripProgressBar;
        private ToolStripMenuItem tsmiCadastrarPessoas;
        private ToolStripMenuItem tsmiCadastrarEnderecos;
        private ToolStripMenuItem mnuAjuda;
        private ToolStripStatusLabel statusVersao;
        private Panel pnlMenu;
        private ToolStrip tspLocalizarNoMenu;
        private ToolStripTextBox txtLocalizarNoMenu;
        private ToolStripButton cmdLocalizarNoMenu;
        private Splitter splitter1;
        public MetroTabControl tabControl;
        private ToolStripMenuItem mnuJustificativa;
        private ToolStripMenuItem mnuEnviar;
        private ToolStripMenuItem mnuManutencao;
        private ToolStripMenuItem mnuRelatorio;
        private BackgroundWorker bkwAguarde;
        private TreeView tvwMenu;
        private Panel pnlMenuLateral;
        private Button btnNovo;
        private Button btnValidar;
        private MetroStyleManager metroStyleManager;
        private Panel pnlAccordion;
        private MetroToolTip metroToolTip;
        private MetroContextMenu mnuContextAjuda;
        private ToolStripMenuItem mnuConfiguracao;
        private ToolStripMenuItem mnuSobre;
        private MetroContextMenu mnuContextExportar;
        private ToolStripMenuItem menuExportarFormulario;
        private ToolStripMenuItem menuExportarQuadro;
        private Button btnExportar;
        private Button btnEnviarArquivo;
        private Button btnJustificativaFaltaDocumento;
        private Button btnImportar;
        private Button btnRelatorio;
        private Button btnExportarExcelTxt;
        private Button btnExcluirDocumento;
        private Button btnManutencaoEntrega;
        private Button btnSair;
        private Button btnAjuda;
        private ToolStripMenuItem mnuManutencaoEmissor;
        private ToolStripMenuItem mnuManutencaoPessoa;
        private ToolStripSeparator toolStripSeparator1;
        private MetroContextMenu mnuContextCompanhia;
        private MetroContextMenu mnuContextManutencaoBase;
        private ToolStripMenuItem toolStripEditarCompanhia;
        private ToolStripMenuItem toolStripManutencaoBase;
        private ContextMenuStrip mnuContextDocumentoTreeView;
        private ToolStripMenuItem toolStripMnuExportar;
        private ToolStripMenuItem toolStripMnuValidar;
        private ToolStripMenuItem toolStripMnuQuadro;
        private Label lblSaudeImagem;
        private ImageList imgSaudeDB;
        private ToolStripStatusLabel toolStripImageDB;
        private Label lblToolTip;
        private TextBox txtStatusDB;
        private TextBox textBoxProgressStep;
        #endregion Atributos

        #region Eventos

        public event TreeViewEventHandler OnItemMenuItemSelected;

        /// <summary>
        /// Opens the delivery maintenance form under a wait cursor, then asks whether to lodge the
        /// protocols of the other documents. TravarProtocolos returning true shows the success
        /// message, and false shows the message about unidentified protocols.
        /// </summary>
        private void btnManutencaoEntrega_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            CarregaFormManutencaoEntrega();
            this.Cursor = Cursors.Default;

            // The question is a fixed Portuguese string, while the title comes from the translated
            // literal table.
            DialogResult resultado = ExibirMensagens.PerguntaSimNaoExclusaoDocumento(this, LiteralTraduzida("AVISO").DescricaoLiteral, "Deseja protocolar os outros documentos ?");
            if (resultado == DialogResult.Yes)
            {
                // Long actions all use the same bracket: reset the bar to 0, show the status strip
                // controls, take one step, do the work, take another step, then hide the controls
                // again.
                toolStripProgressBar.Value = 0;
                HabilitarDesabilitarControlesStatusStrip(true);
                toolStripProgressBar.PerformStep();

                this.Cursor = Cursors.WaitCursor;

                _documentoGerenciador = new DocumentoGerenciador(this);

                if (_documentoGerenciador.TravarProtocolos(this))
                {
                    ExibirMensagens.Informacao(this, LiteralTraduzida("AVISO").DescricaoLiteral, "Protocolos atualizados");
                }
                else
                {
                    ExibirMensagens.Informacao(this, LiteralTraduzida("AVISO").DescricaoLiteral, "Alguns Protocolos não foram identificados.");
                }

                toolStripProgressBar.PerformStep();
                HabilitarDesabilitarControlesStatusStrip(false);
                this.Cursor = Cursors.Default;
            }

            // Runs whether the user answered Yes or No, so the tree is rebuilt after the
            // maintenance form in both cases.
            LoadTreeView();

        }
     



        /// <summary>
        /// Deletion scope follows the selection, checked in this order: a single document when
        /// NumeroSequencialDocumento &gt; 0, every document of the same type and reference date,
        /// every document of the selected type, or every document of the company. For example, a
        /// reference-date node (document number 0, date set, _dataRefenciaSelecionada true) reaches
        /// the second branch. Each branch asks for confirmation first.
        /// </summary>
        private void btnExcluirDocumento_Click(object sender, EventArgs e)
        {
            // Se algum relatorio ou exportar estiver aberto fechar
            toolStripProgressBar.Value = 0;
            HabilitarDesabilitarControlesStatusStrip(true);
            toolStripProgressBar.PerformStep();

            // The copy keeps the search independent of closing forms. The checks below read
            // MdiChildren again, so the selectors closed here no longer count.
            List<Form> formsAbertos = new List<Form>(MdiChildren);
            Form selecaoRelatorio = formsAbertos.Find(item => item.GetType() == typeof(SelecaoRelatorio));
            if (selecaoRelatorio != null) { selecaoRelatorio.Close(); selecaoRelatorio.Dispose(); }

            Form exportacaoExcel = formsAbertos.Find(item => item.GetType() == typeof(SelecaoExportacaoExcelTxt));
            if (exportacaoExcel != null) { exportacaoExcel.Close(); exportacaoExcel.Dispose(); }

            // Any two or more remaining children block deletion with a warning, whatever they are.
            if (MdiChildren.GetLength(0) > 1)
            {
                toolStripProgressBar.PerformStep();
                HabilitarDesabilitarControlesStatusStrip(false);
                ExibirMensagens.Exclamacao(this, LiteralTraduzida("AVISO").DescricaoLiteral, LiteralTraduzida("VERIFICAR_FORMS_ABERTOS_EXCLUSAO").DescricaoLiteral);
            }
            else if (MdiChildren.GetLength(0) > 0 && !MdiChildren[0].Name.Equals(NOME_FORMULARIO_INICIAL))
            {
                // Reached when exactly one child is open and it is not the initial form. Deletion
                // goes ahead only with no children or with just NOME_FORMULARIO_INICIAL open.
                toolStripProgressBar.PerformStep();
                HabilitarDesabilitarControlesStatusStrip(false);
                ExibirMensagens.Exclamacao(this, LiteralTraduzida("AVISO").DescricaoLiteral, LiteralTraduzida("VERIFICAR_FORMS_ABERTOS_EXCLUSAO").DescricaoLiteral);

            }
            else
            {
                // A selected document wins over the date and type flags because it is tested
                // first.
                if (DocumentoSelecionado.NumeroSequencialDocumento > 0)
                {
                    if (ExibirMensagens.PerguntaSimNaoExclusaoDocumento(this, "", LiteralTraduzida("DESEJA_EXCLUIR_DOCUMENTO").DescricaoCompletaLiteral) == DialogResult.Yes)
                    {
                        DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(DocumentoSelecionado.NumeroSequencialDocumento, this);
                        // The NORROVIO registration number is saved before the deletion so the tree can
                        // still be refreshed for the company afterwards.
                        int WK_RegistroNORROVIO = 0;
                        WK_RegistroNORROVIO = DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio;

                        // For an int-backed enum, GetHashCode returns the underlying value, so
                        // this compares the node's type code with IPE.
                        if (_treeNodeSelecionado.CodigoTipoDocumento == TipoDocumento.IPE.GetHashCode())
                        {
                            documentoGerenciador.Excluir(DocumentoSelecionado.NumeroSequencialDocumento);
                        }
                        else
                        {
                            documentoGerenciador.Excluir();
                        }
                        // Passing true lets the refresh offer to delete the company if this was
                        // its last document.
                        AtualizarDocumentoTreeView(WK_RegistroNORROVIO, true);
                       
                        // Disabled because the selection now points at something that no longer
                        // exists.
                        btnExcluirDocumento.Enabled = false;
                    }
                }
                else if (DocumentoSelecionado.DataReferenciaDocumento != DateTime.MinValue && _dataRefenciaSelecionada)
                {
                    if (ExibirMensagens.PerguntaSimNaoExclusaoDocumento(this, "", LiteralTraduzida("DESEJA_EXCLUIR_DOCUMENTOS_DATA_REFERENCIA_SELECIONADA").DescricaoCompletaLiteral) == DialogResult.Yes)
                    {
                        DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(this);

                        // Lists every document of the company and filters in memory, deleting each
                        // match by its own number.
                        List<Documento> documentos = documentoGerenciador.ListarPorRegistroNorrovio(DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio);
                        foreach (Documento documento in documentos)
                        {
                            // Date and type must both match. For example, a DFP and an ITR with
                            // the same date: selecting the DFP date node removes only the DFP.
                            if (DocumentoSelecionado.DataReferenciaDocumento == documento.DataReferenciaDocumento
                            && documento.CodigoTipoDocumento == DocumentoSelecionado.CodigoTipoDocumento)
                            {
                                documentoGerenciador.Excluir(documento.NumeroSequencialDocumento);
                            }
                        }
                        AtualizarDocumentoTreeView(DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio, true);
                        btnExcluirDocumento.Enabled = false;

                    }
                }
                else if (DocumentoSelecionado.CodigoTipoDocumento > 0 && _tipoDocumentoSelecionado)
                {
                    if (ExibirMensagens.PerguntaSimNaoExclusaoDocumento(this, "", LiteralTraduzida("DESEJA_EXCLUIR_DOCUMENTOS_TIPO_DOCUMENTO_SELECIONADO").DescricaoCompletaLiteral) == DialogResult.Yes)
                    {
                        DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(this);
                        List<Documento> documentos = documentoGerenciador.ListarPorRegistroNorrovio(DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio);
                        foreach (Documento documento in documentos)
                        {
                            // Matches on type alone, so every reference date of that type is
                            // removed.
                            if (documento.CodigoTipoDocumento == DocumentoSelecionado.CodigoTipoDocumento)
                            {
                                documentoGerenciador.Excluir(documento.NumeroSequencialDocumento);
                            }
                        }
                        AtualizarDocumentoTreeView(DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio, true);
                        btnExcluirDocumento.Enabled = false;
                    }
                }
                else if (DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio > 0)
                {
                    // Removes every document of the company. The refresh that follows then offers
                    // to delete the company itself.
                    if (ExibirMensagens.PerguntaSimNaoExclusaoDocumento(this, "", LiteralTraduzida("DESEJA_EXCLUIR_DOCUMENTOS_EMPRESA_SELECIONADA").DescricaoCompletaLiteral) == DialogResult.Yes)
                    {
                        DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(this);
                        List<Documento> documentos = documentoGerenciador.ListarPorRegistroNorrovio(DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio);
                        foreach (Documento documento in documentos)
                        {
                            documentoGerenciador.Excluir(documento.NumeroSequencialDocumento);
                        }
                        AtualizarDocumentoTreeView(DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio, true);
                        btnExcluirDocumento.Enabled = false;
                    }
                }
                // Runs after any branch, including a No answer or no matching documents, so the
                // status strip is always restored.
                toolStripProgressBar.PerformStep();
                HabilitarDesabilitarControlesStatusStrip(false);
            }
        }

        private void AtualizaQuantidadeDocumentos(bool manual)
        {
            DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(this);
            documentoGerenciador.AtualizaQuantidadeDocumentos(manual);
        }

        private void btnEnviarArquivo_Click(object sender, EventArgs e) {
            EnviarArquivo();
        }

        /// <summary>
        /// True when the current Windows identity is in the built-in Administrators role. Under
        /// UAC, a non-elevated process usually reports false.
        /// </summary>
        private bool VerificaUsuarioAdministrador() {
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// Administrators first probe UrlEnviarArquivo with a web request. If it responds, the URL
        /// opens through Process.Start, and a WebException switches to UrlEnviarArquivoENET
        /// instead. Other users open UrlEnviarArquivo directly, without the probe.
        /// </summary>
        private void EnviarArquivo() {
            if (VerificaUsuarioAdministrador()) {
                try {
                    string url = ConfigurationManager.AppSettings["UrlEnviarArquivo"].ToString();
                    WebRequest request = WebRequest.Create(url);
                    // GetResponse raises WebException both for connection failures and for HTTP
                    // error statuses, and either one leads to the fallback address.
                    WebResponse response = request.GetResponse();
                    Process.Start(url);
                }
                catch (WebException) {
                    Process.Start(ConfigurationManager.AppSettings["UrlEnviarArquivoENET"].ToString());
                }

            }
            else {
                Process.Start(ConfigurationManager.AppSettings["UrlEnviarArquivo"].ToString());
            }
        }

        /// <summary>
        /// The button is built once, and its Click handler is attached only then, so repeated calls
        /// never add duplicate handlers. The Contains check re-adds the same instance when the
        /// panel no longer holds it, and avoids adding it twice.
        /// </summary>
        private void CreateNovoEmissorButton()
        {
            if (btnNovoEmissor == null)
            {
                btnNovoEmissor = new Button();
                btnNovoEmissor.Dock = DockStyle.Top;
                btnNovoEmissor.ForeColor = Color.FromArgb(0, 178, 234);
                btnNovoEmissor.Location = new Point(0, 0);
                btnNovoEmissor.Name = "btnNovoEmissor";
                btnNovoEmissor.Size = new Size(282, 32);
                btnNovoEmissor.TabIndex = 0;
                btnNovoEmissor.Text = "Nova Companhia";
                btnNovoEmissor.TextAlign = ContentAlignment.MiddleLeft;
                btnNovoEmissor.ImageList = _imageListImagens;
                btnNovoEmissor.ImageKey = "IC_NOVO_EMISSOR";
                btnNovoEmissor.ImageAlign = ContentAlignment.MiddleLeft;
                btnNovoEmissor.FlatStyle = FlatStyle.Flat;
                btnNovoEmissor.TextImageRelation = TextImageRelation.ImageBeforeText;
                btnNovoEmissor.Font = new System.Drawing.Font("Segoe UI", 9.0f);
                btnNovoEmissor.FlatAppearance.BorderColor = Color.White;
                btnNovoEmissor.UseVisualStyleBackColor = true;

                btnNovoEmissor.Click += new System.EventHandler(this.btnNovoEmissor_Click);
            }
            if (!pnlAccordion.Controls.Contains(btnNovoEmissor))
                pnlAccordion.Controls.Add(btnNovoEmissor);
        }

        private void btnNovoEmissor_Click(object sender, EventArgs e)
        {
            AbrirFormulario("FormularioCompanhia", "FormularioCompanhia", LiteralTraduzida("NOVO_EMISSOR").DescricaoLiteral);
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Show(control, x, y) positions the menu relative to the button: x = Width places it at
        /// the button's right edge, aligned with its top.
        /// </summary>
        private void btnAjuda_Click(object sender, EventArgs e)
        {
            mnuContextAjuda.Show(btnAjuda, btnAjuda.Width, 0);
        }

        /// <summary>
        /// After the configuration form returns, the five cached document nodes are dropped, so
        /// LoadTreeView(0) starts without them.
        /// </summary>
        private void mnuConfiguracao_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            CarregarFormularioConfiguracao(e);
            this.Cursor = Cursors.Default;
            /*limpa tds os nós da arvore que cotem documentos */
            nodeFCA = null;
            nodeFRE = null;
            nodeITR = null;
            nodeDFP = null;
            nodeSEC = null;
            LoadTreeView(0);
        }

        private void mnuSobre_Click(object sender, EventArgs e)
        {
            FormularioSobre frmSobre = new FormularioSobre();
            frmSobre.ShowDialog();
        }

        /// <summary>
        /// The first query, filtered by company, only checks whether the company has documents
        /// left. The second query, unfiltered, rebuilds the whole accordion: the nodes are filled,
        /// the accordion is cleared, recreated from the list, and then the tree nodes are attached.
        /// </summary>
        private void AtualizarDocumentoTreeView(int numeroSequencialRegNorrovio, bool excluirCompanhia)
        {
            ArvoreGrupoQuadroCampoSubCampoGerenciador arvoreGerenciador = new ArvoreGrupoQuadroCampoSubCampoGerenciador();
            List<ArvoreGrupoQuadroCampoSubCampo> listaDocumentos = arvoreGerenciador.ListarEstruturaDocumentos(Idioma.IdiomaConfigurado, _ordenacaoTreeView, numeroSequencialRegNorrovio);
            TreeNode nodes;

            //Se nao temos documentos e  deseja excluir a companhia
            if (listaDocumentos.Count == 0 & excluirCompanhia)
            {
                // Asked only when the company has zero documents and the caller passed true.
                // Answering No keeps an empty company in the accordion.
                if (ExibirMensagens.PerguntaSimNaoExclusaoDocumento(this, "", LiteralTraduzida("DESEJA_EXCLUIR_EMPRESA").DescricaoCompletaLiteral) == DialogResult.Yes)
                {
                    CompanhiaAbertaGerenciador companhiaGerenciador = new CompanhiaAbertaGerenciador(numeroSequencialRegNorrovio);
                    companhiaGerenciador.ExcluirCompanhia(numeroSequencialRegNorrovio);
                    _companhiasAbertasLista = null;
                }
            }

            // No company argument here, because the accordion is rebuilt for all companies, not
            // only the one affected.
            listaDocumentos = arvoreGerenciador.ListarEstruturaDocumentos(Idioma.IdiomaConfigurado, _ordenacaoTreeView);
            nodes = PreencherTreeView(listaDocumentos);
            ClearAccordionMenu();
            CreateAccordionMenu(listaDocumentos);
            CreateTreeViewAccordionMenu(nodes);
        }

        #endregion

        /// <summary>
        /// Does nothing when the selected company has no tree view. For DFP, it climbs at most four
        /// parents from the selected node looking for a GRUPO node, then expands that node together
        /// with its descendants. For example, a node three levels below its group expands
        /// Parent.Parent.Parent. Other types only expand the selected node.
        /// </summary>
        private void btnRelatorio_Click(object sender, EventArgs e)
        {
            TreeView _tree = GetTreeViewAccordionMenu(_codigoNORROVIOSelected);
            if (_tree != null)
            {
                // Se algum relatorio ou exportar estiver aberto fechar
                toolStripProgressBar.Value = 0;
                HabilitarDesabilitarControlesStatusStrip(true);
                toolStripProgressBar.PerformStep();

                if (DocumentoSelecionado.CodigoTipoDocumento == TipoDocumento.DFP.GetHashCode())
                {
                    TreeNode expand;
                    // The DFP path expects a selected node. Each level casts to
                    // TreeNodeGrupoQuadroCampoSubCampo and reads Parent, so the chain needs as
                    // many ancestors as levels tried. With no GRUPO within four levels, the
                    // selected node itself is expanded.
                    if ((((TreeNodeGrupoQuadroCampoSubCampo)_tree.SelectedNode).TipoItem == TreeNodeGrupoQuadroCampoSubCampo.Tipo.GRUPO))
                        expand = _tree.SelectedNode;
                    else
                    {
                        if (((TreeNodeGrupoQuadroCampoSubCampo)_tree.SelectedNode.Parent).TipoItem == TreeNodeGrupoQuadroCampoSubCampo.Tipo.GRUPO)
                            expand = _tree.SelectedNode.Parent;
                        else
                        {

                            if (((TreeNodeGrupoQuadroCampoSubCampo)_tree.SelectedNode.Parent.Parent).TipoItem == TreeNodeGrupoQuadroCampoSubCampo.Tipo.GRUPO)
                                expand = _tree.SelectedNode.Parent.Parent;
                            else
                            {
                                if (((TreeNodeGrupoQuadroCampoSubCampo)_tree.SelectedNode.Parent.Parent.Parent).TipoItem == TreeNodeGrupoQuadroCampoSubCampo.Tipo.GRUPO)
                                    expand = _tree.SelectedNode.Parent.Parent.Parent;
                                else
                                {
                                    if (((TreeNodeGrupoQuadroCampoSubCampo)_tree.SelectedNode.Parent.Parent.Parent.Parent).TipoItem == TreeNodeGrupoQuadroCampoSubCampo.Tipo.GRUPO)
                                        expand = _tree.SelectedNode.Parent.Parent.Parent.Parent;
                                    else
                                        expand = _tree.SelectedNode;
                                }
                            }
                        }
                    }

                    ExpandirNodes(expand, true);
                }
                else
                {
                    if (_tree.SelectedNode != null)
                        _tree.SelectedNode.Expand();
                }
                //coletar lixo 
                GC.Collect();
                //limpar memoria
                GC.WaitForPendingFinalizers();
                // The second collection reclaims objects whose finalizers ran during
                // WaitForPendingFinalizers. The same sequence is repeated after the report form is
                // loaded.
                GC.Collect();

                // Uses the number of the currently selected document, which is 0 when a
                // group-level node is selected.
                CarregaFormRelatorio(DocumentoSelecionado.NumeroSequencialDocumento);
                //coletar lixo 
                GC.Collect();
                //limpar memoria
                GC.WaitForPendingFinalizers();
                GC.Collect();

                toolStripProgressBar.PerformStep();
                HabilitarDesabilitarControlesStatusStrip(false);
            }
        }

        private void tsmiCadastrarPessoas_Click(object sender, EventArgs e)
        {
            FormularioCadastroPessoa frmCadastroPessoa = new FormularioCadastroPessoa();
            frmCadastroPessoa.ShowDialog();
        }

        private void tsmiCadastrarEnderecos_Click(object sender, EventArgs e)
        {
            FormularioEnderecos frmCadastroEndereco = new FormularioEnderecos();
            frmCadastroEndereco.ShowDialog();
        }

        /// <summary>
        /// A null ActiveMdiChild hides the tab strip. Otherwise the child is maximized, and its Tag
        /// tells whether a tab already exists: if it is empty, a tab is created and linked both
        /// ways; if not, the existing tab is selected.
        /// </summary>
        private void FormularioMdi_MdiChildActivate(object sender, EventArgs e)
        {
            try
            {
                if (ActiveMdiChild == null)
                {
                    tabControl.Visible = false;
                    return;
                }

                // Every activated child is maximized, including children being activated again.
                ActiveMdiChild.WindowState = FormWindowState.Maximized;

                if (ActiveMdiChild.Tag == null || String.IsNullOrEmpty(ActiveMdiChild.Tag.ToString()))
                {
                    //Cria as tabpage
                    var nome = ActiveMdiChild.Text;

                    MetroTabPage pag = new MetroTabPage();
                    // The trailing spaces widen the tab beyond the title text.
                    pag.Text = nome + "     ";
                    pag.Tag = ActiveMdiChild;
                    // Tagged before the tab is added or selected: under Mono, adding the only tab selects it, and selecting
                    // it activates the child again (tabControl_SelectedIndexChanged selects the form), which would build
                    // another tab.
                    ActiveMdiChild.Tag = pag;
                    pag.Parent = tabControl;
                    // Records the company code as it stood when this tab was created; later
                    // changes to the selection do not update it.
                    pag.Value = _codigoNORROVIOSelected;
                    pag.Show();

                    // Attached once per page, since this branch runs only for a child that has no
                    // tab yet.
                    pag.Paint += new System.Windows.Forms.PaintEventHandler(SelectedTab_Paint);

                    tabControl.SelectedTab = pag;

                    // Subscribed once per child for the same reason, so closing the form disposes
                    // its tab exactly once.
                    ActiveMdiChild.FormClosed += new FormClosedEventHandler(ActiveMdiChild_FormClosed);
                }
                else
                {
                    //Redireciona para a tabpage correspondente
                    tabControl.SelectedTab = ActiveMdiChild.Tag as TabPage;
                }
                if (!tabControl.Visible)
                {
                    tabControl.Visible = true;
                }
            }
            catch (Exception ex)
            {
                // The exception message itself is used as the key into the translated literal
                // table.
                ExibirMensagens.Erro(this, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
            }

        }

        /// <summary>
        /// Disposing a WinForms control removes it from its parent, so the tab disappears from
        /// tabControl when its form closes.
        /// </summary>
        void ActiveMdiChild_FormClosed(object sender, FormClosedEventArgs e)
        {
            (((Form)sender).Tag as TabPage).Dispose();
        }

    }
}
