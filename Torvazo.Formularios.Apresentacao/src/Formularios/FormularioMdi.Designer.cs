#pragma warning disable 1591

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioMdi
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormularioMdi));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.mnuDocumento = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNovo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuValidar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEnviar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuJustificativa = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRelatorio = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuManutencaoEmissor = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuManutencaoPessoa = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuManutencao = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExcluir = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAjuda = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFerramentas = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpcoes = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCadastrarPessoas = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCadastrarEnderecos = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuIdioma = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPortuguesBrasil = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuIngles = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEspanhol = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.statusVersao = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripImageDB = new System.Windows.Forms.ToolStripStatusLabel();
            this.cmsTreeView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlMenu = new System.Windows.Forms.Panel();
            this.pnlAccordion = new System.Windows.Forms.Panel();
            this.tvwMenu = new System.Windows.Forms.TreeView();
            this.pnlMenuLateral = new System.Windows.Forms.Panel();
            this.btnSair = new System.Windows.Forms.Button();
            this.btnAjuda = new System.Windows.Forms.Button();
            this.btnManutencaoEntrega = new System.Windows.Forms.Button();
            this.btnExcluirDocumento = new System.Windows.Forms.Button();
            this.btnExportarExcelTxt = new System.Windows.Forms.Button();
            this.btnRelatorio = new System.Windows.Forms.Button();
            this.btnImportar = new System.Windows.Forms.Button();
            this.btnJustificativaFaltaDocumento = new System.Windows.Forms.Button();
            this.btnEnviarArquivo = new System.Windows.Forms.Button();
            this.btnExportar = new System.Windows.Forms.Button();
            this.btnValidar = new System.Windows.Forms.Button();
            this.btnNovo = new System.Windows.Forms.Button();
            this.tspLocalizarNoMenu = new System.Windows.Forms.ToolStrip();
            this.txtLocalizarNoMenu = new System.Windows.Forms.ToolStripTextBox();
            this.cmdLocalizarNoMenu = new System.Windows.Forms.ToolStripButton();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.tabControl = new MetroFramework.Controls.MetroTabControl();
            this.bkwAguarde = new System.ComponentModel.BackgroundWorker();
            this.metroStyleManager = new MetroFramework.Components.MetroStyleManager(this.components);
            this.metroToolTip = new MetroFramework.Components.MetroToolTip();
            this.mnuContextAjuda = new MetroFramework.Controls.MetroContextMenu(this.components);
            this.mnuConfiguracao = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSobre = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuContextExportar = new MetroFramework.Controls.MetroContextMenu(this.components);
            this.menuExportarFormulario = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExportarQuadro = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuContextCompanhia = new MetroFramework.Controls.MetroContextMenu(this.components);
            this.toolStripEditarCompanhia = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuContextManutencaoBase = new MetroFramework.Controls.MetroContextMenu(this.components);
            this.toolStripManutencaoBase = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuContextDocumentoTreeView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMnuValidar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMnuExportar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMnuQuadro = new System.Windows.Forms.ToolStripMenuItem();
            this.lblSaudeImagem = new System.Windows.Forms.Label();
            this.imgSaudeDB = new System.Windows.Forms.ImageList(this.components);
            this.lblToolTip = new System.Windows.Forms.Label();
            this.txtStatusDB = new System.Windows.Forms.TextBox();
            this.textBoxProgressStep = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.pnlMenu.SuspendLayout();
            this.pnlMenuLateral.SuspendLayout();
            this.tspLocalizarNoMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.mnuContextAjuda.SuspendLayout();
            this.mnuContextExportar.SuspendLayout();
            this.mnuContextCompanhia.SuspendLayout();
            this.mnuContextManutencaoBase.SuspendLayout();
            this.mnuContextDocumentoTreeView.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.BackColor = System.Drawing.Color.Lavender;
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDocumento,
            this.mnuAjuda,
            this.mnuFerramentas,
            this.mnuIdioma});
            this.menuStrip.Location = new System.Drawing.Point(20, 30);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1248, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "MenuStrip";
            // 
            // mnuDocumento
            // 
            this.mnuDocumento.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNovo,
            this.mnuValidar,
            this.mnuExportar,
            this.mnuEnviar,
            this.toolStripSeparator6,
            this.mnuJustificativa,
            this.mnuImportar,
            this.mnuRelatorio,
            this.toolStripSeparator1,
            this.mnuManutencaoEmissor,
            this.mnuManutencaoPessoa,
            this.mnuManutencao,
            this.mnuExcluir});
            this.mnuDocumento.ImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
            this.mnuDocumento.Name = "mnuDocumento";
            this.mnuDocumento.Size = new System.Drawing.Size(93, 20);
            this.mnuDocumento.Tag = "FORMULARIO";
            this.mnuDocumento.Text = "FORMULARIO";
            // 
            // mnuNovo
            // 
            this.mnuNovo.Image = global::Torvazo.Formularios.Apresentacao.Properties.Resources.ic_note_add_black_18dp;
            this.mnuNovo.ImageTransparentColor = System.Drawing.Color.White;
            this.mnuNovo.Name = "mnuNovo";
            this.mnuNovo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.mnuNovo.Size = new System.Drawing.Size(292, 22);
            this.mnuNovo.Tag = "NOVO";
            this.mnuNovo.Text = "NOVO";
            this.mnuNovo.Click += new System.EventHandler(btnNovo_Click);
            // 
            // mnuValidar
            // 
            this.mnuValidar.Enabled = false;
            this.mnuValidar.Image = global::Torvazo.Formularios.Apresentacao.Properties.Resources.ic_check_circle_black_18dp;
            this.mnuValidar.Name = "mnuValidar";
            this.mnuValidar.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.V)));
            this.mnuValidar.Size = new System.Drawing.Size(292, 22);
            this.mnuValidar.Tag = "VALIDAR";
            this.mnuValidar.Text = "VALIDAR";
            this.mnuValidar.Click += new System.EventHandler(btnValidar_Click);
            // 
            // mnuExportar
            // 
            this.mnuExportar.Enabled = false;
            this.mnuExportar.Image = global::Torvazo.Formularios.Apresentacao.Properties.Resources.ic_archive_black_18dp;
            this.mnuExportar.Name = "mnuExportar";
            this.mnuExportar.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.mnuExportar.Size = new System.Drawing.Size(292, 22);
            this.mnuExportar.Tag = "EXPORTAR";
            this.mnuExportar.Text = "EXPORTAR";
            this.mnuExportar.Click += new System.EventHandler(btnExportar_Click);
            // 
            // mnuEnviar
            // 
            this.mnuEnviar.Image = global::Torvazo.Formularios.Apresentacao.Properties.Resources.ic_send_black_18dp;
            this.mnuEnviar.Name = "mnuEnviar";
            this.mnuEnviar.Size = new System.Drawing.Size(292, 22);
            this.mnuEnviar.Tag = "ENVIAR_ARQUIVO";
            this.mnuEnviar.Text = "ENVIAR_ARQUIVO";
            this.mnuEnviar.Click += new System.EventHandler(btnEnviarArquivo_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(289, 6);
            // 
            // mnuJustificativa
            // 
            this.mnuJustificativa.Image = global::Torvazo.Formularios.Apresentacao.Properties.Resources.ic_insert_comment_black_18dp;
            this.mnuJustificativa.Name = "mnuJustificativa";
            this.mnuJustificativa.Size = new System.Drawing.Size(292, 22);
            this.mnuJustificativa.Tag = "JUSTIFICATIVA";
            this.mnuJustificativa.Text = "JUSTIFICATIVA";
            this.mnuJustificativa.Click += new System.EventHandler(this.mnuJustificativa_Click);
            // 
            // mnuImportar
            // 
            this.mnuImportar.Image = global::Torvazo.Formularios.Apresentacao.Properties.Resources.ic_unarchive_black_18dp;
            this.mnuImportar.Name = "mnuImportar";
            this.mnuImportar.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.mnuImportar.Size = new System.Drawing.Size(292, 22);
            this.mnuImportar.Tag = "IMPORTAR";
            this.mnuImportar.Text = "IMPORTAR";
            this.mnuImportar.Click += new System.EventHandler(btnImportar_Click);
            // 
            // mnuRelatorio
            // 
            this.mnuRelatorio.Image = global::Torvazo.Formularios.Apresentacao.Properties.Resources.ic_print_black_18dp;
            this.mnuRelatorio.Name = "mnuRelatorio";
            this.mnuRelatorio.Size = new System.Drawing.Size(292, 22);
            this.mnuRelatorio.Tag = "RELATORIO";
            this.mnuRelatorio.Text = "RELATORIO";
            this.mnuRelatorio.Click += new System.EventHandler(this.mnuRelatorio_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(289, 6);
            // 
            // mnuManutencaoEmissor
            // 
            this.mnuManutencaoEmissor.Image = ((System.Drawing.Image)(resources.GetObject("mnuManutencaoEmissor.Image")));
            this.mnuManutencaoEmissor.Name = "mnuManutencaoEmissor";
            this.mnuManutencaoEmissor.Size = new System.Drawing.Size(292, 22);
            this.mnuManutencaoEmissor.Text = "Manutenção cadastro de companhia";
            this.mnuManutencaoEmissor.Click += new System.EventHandler(this.mnuManutencaoEmissor_Click);
            // 
            // mnuManutencaoPessoa
            // 
            this.mnuManutencaoPessoa.Image = ((System.Drawing.Image)(resources.GetObject("mnuManutencaoPessoa.Image")));
            this.mnuManutencaoPessoa.Name = "mnuManutencaoPessoa";
            this.mnuManutencaoPessoa.Size = new System.Drawing.Size(292, 22);
            this.mnuManutencaoPessoa.Text = "Manutenção cadastro de pessoas";
            this.mnuManutencaoPessoa.Click += new System.EventHandler(this.mnuManutencaoPessoa_Click);
            // 
            // mnuManutencao
            // 
            this.mnuManutencao.Image = global::Torvazo.Formularios.Apresentacao.Properties.Resources.ic_build_black_18dp;
            this.mnuManutencao.Name = "mnuManutencao";
            this.mnuManutencao.Size = new System.Drawing.Size(292, 22);
            this.mnuManutencao.Tag = "MANUTENCAO_ENTREGA_DOCUMENTO";
            this.mnuManutencao.Text = "MANUTENCAO_ENTREGA_DOCUMENTO";
            this.mnuManutencao.Click += new System.EventHandler(this.mnuManutencao_Click);
            // 
            // mnuExcluir
            // 
            this.mnuExcluir.Enabled = false;
            this.mnuExcluir.Image = global::Torvazo.Formularios.Apresentacao.Properties.Resources.ic_delete_black_18dp;
            this.mnuExcluir.Name = "mnuExcluir";
            this.mnuExcluir.Size = new System.Drawing.Size(292, 22);
            this.mnuExcluir.Tag = "EXCLUIR";
            this.mnuExcluir.Text = "EXCLUIR";
            this.mnuExcluir.Click += new System.EventHandler(this.Excluir_Click);
            // 
            // mnuAjuda
            // 
            this.mnuAjuda.Name = "mnuAjuda";
            this.mnuAjuda.Size = new System.Drawing.Size(56, 20);
            this.mnuAjuda.Tag = "AJUDA";
            this.mnuAjuda.Text = "AJUDA";
            // 
            // mnuFerramentas
            // 
            this.mnuFerramentas.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOpcoes,
            this.tsmiCadastrarPessoas,
            this.tsmiCadastrarEnderecos});
            this.mnuFerramentas.Name = "mnuFerramentas";
            this.mnuFerramentas.Size = new System.Drawing.Size(99, 20);
            this.mnuFerramentas.Tag = "FERRAMENTAS";
            this.mnuFerramentas.Text = "FERRAMENTAS";
            this.mnuFerramentas.Visible = false;
            // 
            // mnuOpcoes
            // 
            this.mnuOpcoes.Image = ((System.Drawing.Image)(resources.GetObject("mnuOpcoes.Image")));
            this.mnuOpcoes.Name = "mnuOpcoes";
            this.mnuOpcoes.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.O)));
            this.mnuOpcoes.Size = new System.Drawing.Size(205, 22);
            this.mnuOpcoes.Tag = "OPCOES";
            this.mnuOpcoes.Text = "OPCOES";
            // 
            // tsmiCadastrarPessoas
            // 
            this.tsmiCadastrarPessoas.Name = "tsmiCadastrarPessoas";
            this.tsmiCadastrarPessoas.Size = new System.Drawing.Size(205, 22);
            this.tsmiCadastrarPessoas.Tag = "CADASTRO_PESSOAS";
            this.tsmiCadastrarPessoas.Text = "CADASTRO_PESSOAS";
            this.tsmiCadastrarPessoas.Visible = false;
            this.tsmiCadastrarPessoas.Click += new System.EventHandler(this.tsmiCadastrarPessoas_Click);
            // 
            // tsmiCadastrarEnderecos
            // 
            this.tsmiCadastrarEnderecos.Name = "tsmiCadastrarEnderecos";
            this.tsmiCadastrarEnderecos.Size = new System.Drawing.Size(205, 22);
            this.tsmiCadastrarEnderecos.Tag = "CADASTRO_ENDERECOS";
            this.tsmiCadastrarEnderecos.Text = "CADASTRO_ENDERECOS";
            this.tsmiCadastrarEnderecos.Visible = false;
            this.tsmiCadastrarEnderecos.Click += new System.EventHandler(this.tsmiCadastrarEnderecos_Click);
            // 
            // mnuIdioma
            // 
            this.mnuIdioma.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPortuguesBrasil,
            this.mnuIngles,
            this.mnuEspanhol});
            this.mnuIdioma.Name = "mnuIdioma";
            this.mnuIdioma.Size = new System.Drawing.Size(61, 20);
            this.mnuIdioma.Tag = "IDIOMA";
            this.mnuIdioma.Text = "IDIOMA";
            this.mnuIdioma.Visible = false;
            // 
            // mnuPortuguesBrasil
            // 
            this.mnuPortuguesBrasil.Image = ((System.Drawing.Image)(resources.GetObject("mnuPortuguesBrasil.Image")));
            this.mnuPortuguesBrasil.Name = "mnuPortuguesBrasil";
            this.mnuPortuguesBrasil.Size = new System.Drawing.Size(139, 22);
            this.mnuPortuguesBrasil.Tag = "PORTUGUES";
            this.mnuPortuguesBrasil.Text = "PORTUGUES";
            this.mnuPortuguesBrasil.Click += new System.EventHandler(this.PortuguesBrasil_Click);
            // 
            // mnuIngles
            // 
            this.mnuIngles.Image = ((System.Drawing.Image)(resources.GetObject("mnuIngles.Image")));
            this.mnuIngles.Name = "mnuIngles";
            this.mnuIngles.Size = new System.Drawing.Size(139, 22);
            this.mnuIngles.Tag = "INGLES";
            this.mnuIngles.Text = "INGLES";
            this.mnuIngles.Click += new System.EventHandler(this.Ingles_Click);
            // 
            // mnuEspanhol
            // 
            this.mnuEspanhol.Image = ((System.Drawing.Image)(resources.GetObject("mnuEspanhol.Image")));
            this.mnuEspanhol.Name = "mnuEspanhol";
            this.mnuEspanhol.Size = new System.Drawing.Size(139, 22);
            this.mnuEspanhol.Tag = "ESPANHOL";
            this.mnuEspanhol.Text = "ESPANHOL";
            this.mnuEspanhol.Click += new System.EventHandler(this.Espanhol_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel,
            this.toolStripProgressBar,
            this.statusVersao,
            this.toolStripImageDB});
            this.statusStrip.Location = new System.Drawing.Point(20, 738);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1248, 22);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "StatusStrip";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(1158, 17);
            this.toolStripStatusLabel.Spring = true;
            this.toolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Enabled = false;
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(90, 16);
            this.toolStripProgressBar.Step = 50;
            this.toolStripProgressBar.Visible = false;
            // 
            // statusVersao
            // 
            this.statusVersao.Name = "statusVersao";
            this.statusVersao.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripImageDB
            // 
            this.toolStripImageDB.AutoSize = false;
            this.toolStripImageDB.AutoToolTip = true;
            this.toolStripImageDB.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripImageDB.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripImageDB.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.toolStripImageDB.Name = "toolStripImageDB";
            this.toolStripImageDB.Size = new System.Drawing.Size(75, 17);
            this.toolStripImageDB.Tag = "";
            this.toolStripImageDB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripImageDB.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.toolStripImageDB.Click += new System.EventHandler(this.toolStripImageDB_MouseClick);
            this.toolStripImageDB.MouseHover += new System.EventHandler(this.toolStripImageDB_MouseHover);
            // 
            // cmsTreeView
            // 
            this.cmsTreeView.Name = "cmsTreeView";
            this.cmsTreeView.Size = new System.Drawing.Size(61, 4);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(179, 22);
            this.toolStripMenuItem1.Text = "toolStripMenuItem1";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(179, 22);
            this.toolStripMenuItem2.Text = "toolStripMenuItem2";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(179, 22);
            this.toolStripMenuItem3.Text = "toolStripMenuItem3";
            // 
            // pnlMenu
            // 
            this.pnlMenu.Controls.Add(this.pnlAccordion);
            this.pnlMenu.Controls.Add(this.tvwMenu);
            this.pnlMenu.Controls.Add(this.pnlMenuLateral);
            this.pnlMenu.Controls.Add(this.tspLocalizarNoMenu);
            this.pnlMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMenu.Location = new System.Drawing.Point(20, 54);
            this.pnlMenu.Name = "pnlMenu";
            this.pnlMenu.Size = new System.Drawing.Size(346, 684);
            this.pnlMenu.TabIndex = 9;
            // 
            // pnlAccordion
            // 
            this.pnlAccordion.AutoScroll = true;
            this.pnlAccordion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAccordion.Location = new System.Drawing.Point(58, 0);
            this.pnlAccordion.Name = "pnlAccordion";
            this.pnlAccordion.Size = new System.Drawing.Size(288, 674);
            this.pnlAccordion.TabIndex = 8;
            // 
            // tvwMenu
            // 
            this.tvwMenu.ContextMenuStrip = this.cmsTreeView;
            this.tvwMenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tvwMenu.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tvwMenu.Font = new System.Drawing.Font("Segoe UI", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvwMenu.HideSelection = false;
            this.tvwMenu.Location = new System.Drawing.Point(58, 674);
            this.tvwMenu.Name = "tvwMenu";
            this.tvwMenu.ShowNodeToolTips = true;
            this.tvwMenu.Size = new System.Drawing.Size(288, 10);
            this.tvwMenu.TabIndex = 7;
            this.tvwMenu.Visible = false;
            this.tvwMenu.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvwMenu_BeforeCollapse);
            this.tvwMenu.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.tvwMenu_AfterCollapse);
            this.tvwMenu.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.tvwMenu_AfterExpand);
            this.tvwMenu.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwMenu_AfterSelect);
            this.tvwMenu.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvwMenu_NodeMouseClick);
            this.tvwMenu.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvwMenu_NodeMouseDoubleClick);
            this.tvwMenu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvwMenu_KeyDown);
            // 
            // pnlMenuLateral
            // 
            this.pnlMenuLateral.AutoSize = true;
            this.pnlMenuLateral.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(50)))), ((int)(((byte)(116)))));
            this.pnlMenuLateral.Controls.Add(this.btnSair);
            this.pnlMenuLateral.Controls.Add(this.btnAjuda);
            this.pnlMenuLateral.Controls.Add(this.btnManutencaoEntrega);
            this.pnlMenuLateral.Controls.Add(this.btnExcluirDocumento);
            this.pnlMenuLateral.Controls.Add(this.btnExportarExcelTxt);
            this.pnlMenuLateral.Controls.Add(this.btnRelatorio);
            this.pnlMenuLateral.Controls.Add(this.btnImportar);
            this.pnlMenuLateral.Controls.Add(this.btnJustificativaFaltaDocumento);
            this.pnlMenuLateral.Controls.Add(this.btnEnviarArquivo);
            this.pnlMenuLateral.Controls.Add(this.btnExportar);
            this.pnlMenuLateral.Controls.Add(this.btnValidar);
            this.pnlMenuLateral.Controls.Add(this.btnNovo);
            this.pnlMenuLateral.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMenuLateral.Location = new System.Drawing.Point(0, 0);
            this.pnlMenuLateral.Name = "pnlMenuLateral";
            this.pnlMenuLateral.Size = new System.Drawing.Size(58, 684);
            this.pnlMenuLateral.TabIndex = 6;
            // 
            // btnSair
            // 
            this.btnSair.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(50)))), ((int)(((byte)(116)))));
            this.btnSair.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSair.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(50)))), ((int)(((byte)(116)))));
            this.btnSair.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSair.ForeColor = System.Drawing.Color.White;
            this.btnSair.Image = global::Torvazo.Formularios.Apresentacao.Properties.Resources.ic_exit_to_app_white_36dp;
            this.btnSair.Location = new System.Drawing.Point(0, 596);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(55, 42);
            this.btnSair.TabIndex = 13;
            this.btnSair.Tag = "SAIR";
            this.btnSair.UseVisualStyleBackColor = false;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // btnAjuda
            // 
            this.btnAjuda.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(50)))), ((int)(((byte)(116)))));
            this.btnAjuda.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAjuda.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAjuda.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(50)))), ((int)(((byte)(116)))));
            this.btnAjuda.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAjuda.ForeColor = System.Drawing.Color.White;
            this.btnAjuda.Image = global::Torvazo.Formularios.Apresentacao.Properties.Resources.ic_settings_white_36dp;
            this.btnAjuda.Location = new System.Drawing.Point(0, 420);
            this.btnAjuda.Name = "btnAjuda";
            this.btnAjuda.Size = new System.Drawing.Size(58, 42);
            this.btnAjuda.TabIndex = 12;
            this.btnAjuda.Tag = "AJUDA";
            this.btnAjuda.UseVisualStyleBackColor = false;
            this.btnAjuda.Click += new System.EventHandler(this.btnAjuda_Click);
            // 
            // btnManutencaoEntrega
            // 
            this.btnManutencaoEntrega.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(50)))), ((int)(((byte)(116)))));
            this.btnManutencaoEntrega.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnManutencaoEntrega.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnManutencaoEntrega.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(50)))), ((int)(((byte)(116)))));
            this.btnManutencaoEntrega.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnManutencaoEntrega.ForeColor = System.Drawing.Color.White;
            this.btnManutencaoEntrega.Image = global::Torvazo.Formularios.Apresentacao.Properties.Resources.ic_build_white_36dp;
            this.btnManutencaoEntrega.Location = new System.Drawing.Point(0, 378);
            this.btnManutencaoEntrega.Name = "btnManutencaoEntrega";
            this.btnManutencaoEntrega.Size = new System.Drawing.Size(58, 42);
            this.btnManutencaoEntrega.TabIndex = 11;
            this.btnManutencaoEntrega.Tag = "MANUTENCAO_ENTREGA_DOCUMENTO";
            this.btnManutencaoEntrega.UseVisualStyleBackColor = false;
            this.btnManutencaoEntrega.Click += new System.EventHandler(this.btnManutencaoEntrega_Click);
            // 
            // btnExcluirDocumento
            // 
            this.btnExcluirDocumento.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(50)))), ((int)(((byte)(116)))));
            this.btnExcluirDocumento.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExcluirDocumento.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnExcluirDocumento.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(50)))), ((int)(((byte)(116)))));
            this.btnExcluirDocumento.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcluirDocumento.ForeColor = System.Drawing.Color.White;
            this.btnExcluirDocumento.Image = global::Torvazo.Formularios.Apresentacao.Properties.Resources.ic_delete_white_36dp;
            this.btnExcluirDocumento.Location = new System.Drawing.Point(0, 336);
            this.btnExcluirDocumento.Name = "btnExcluirDocumento";
            this.btnExcluirDocumento.Size = new System.Drawing.Size(58, 42);
            this.btnExcluirDocumento.TabIndex = 10;
            this.btnExcluirDocumento.Tag = "EXCLUIR_DOCUMENTO";
            this.btnExcluirDocumento.UseVisualStyleBackColor = false;
            this.btnExcluirDocumento.Click += new System.EventHandler(this.btnExcluirDocumento_Click);
            // 
            // btnExportarExcelTxt
            // 
            this.btnExportarExcelTxt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(50)))), ((int)(((byte)(116)))));
            this.btnExportarExcelTxt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportarExcelTxt.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnExportarExcelTxt.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(50)))), ((int)(((byte)(116)))));
            this.btnExportarExcelTxt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportarExcelTxt.ForeColor = System.Drawing.Color.White;
            this.btnExportarExcelTxt.Image = global::Torvazo.Formularios.Apresentacao.Properties.Resources.ic_description_white_36dp;
            this.btnExportarExcelTxt.Location = new System.Drawing.Point(0, 294);
            this.btnExportarExcelTxt.Name = "btnExportarExcelTxt";
            this.btnExportarExcelTxt.Size = new System.Drawing.Size(58, 42);
            this.btnExportarExcelTxt.TabIndex = 9;
            this.btnExportarExcelTxt.Tag = "GERAR_XLS_TXT";
            this.btnExportarExcelTxt.UseVisualStyleBackColor = false;
            this.btnExportarExcelTxt.Click += new System.EventHandler(this.btnExportarExcelTxt_Click);
            // 
            // btnRelatorio
            // 
            this.btnRelatorio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(50)))), ((int)(((byte)(116)))));
            this.btnRelatorio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRelatorio.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnRelatorio.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(50)))), ((int)(((byte)(116)))));
            this.btnRelatorio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRelatorio.ForeColor = System.Drawing.Color.White;
            this.btnRelatorio.Image = global::Torvazo.Formularios.Apresentacao.Properties.Resources.ic_print_white_36dp;
            this.btnRelatorio.Location = new System.Drawing.Point(0, 252);
            this.btnRelatorio.Name = "btnRelatorio";
            this.btnRelatorio.Size = new System.Drawing.Size(58, 42);
            this.btnRelatorio.TabIndex = 8;
            this.btnRelatorio.Tag = "RELATORIO";
            this.btnRelatorio.UseVisualStyleBackColor = false;
            this.btnRelatorio.Click += new System.EventHandler(this.btnRelatorio_Click);
            // 
            // btnImportar
            // 
            this.btnImportar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(50)))), ((int)(((byte)(116)))));
            this.btnImportar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImportar.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnImportar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(50)))), ((int)(((byte)(116)))));
            this.btnImportar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImportar.ForeColor = System.Drawing.Color.White;
            this.btnImportar.Image = global::Torvazo.Formularios.Apresentacao.Properties.Resources.ic_archive_white_36dp;
            this.btnImportar.Location = new System.Drawing.Point(0, 210);
            this.btnImportar.Name = "btnImportar";
            this.btnImportar.Size = new System.Drawing.Size(58, 42);
            this.btnImportar.TabIndex = 6;
            this.btnImportar.Tag = "IMPORTAR";
            this.btnImportar.UseVisualStyleBackColor = false;
            this.btnImportar.Click += new System.EventHandler(this.btnImportar_Click);
            // 
            // btnJustificativaFaltaDocumento
            // 
            this.btnJustificativaFaltaDocumento.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(50)))), ((int)(((byte)(116)))));
            this.btnJustificativaFaltaDocumento.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnJustificativaFaltaDocumento.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnJustificativaFaltaDocumento.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(50)))), ((int)(((byte)(116)))));
            this.btnJustificativaFaltaDocumento.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnJustificativaFaltaDocumento.ForeColor = System.Drawing.Color.White;
            this.btnJustificativaFaltaDocumento.Image = global::Torvazo.Formularios.Apresentacao.Properties.Resources.ic_insert_comment_white_36dp;
            this.btnJustificativaFaltaDocumento.Location = new System.Drawing.Point(0, 168);
            this.btnJustificativaFaltaDocumento.Name = "btnJustificativaFaltaDocumento";
            this.btnJustificativaFaltaDocumento.Size = new System.Drawing.Size(58, 42);
            this.btnJustificativaFaltaDocumento.TabIndex = 5;
            this.btnJustificativaFaltaDocumento.Tag = "JUSTIFICATIVA";
            this.btnJustificativaFaltaDocumento.UseVisualStyleBackColor = false;
            this.btnJustificativaFaltaDocumento.Click += new System.EventHandler(this.btnJustificativaFaltaDocumento_Click);
            // 
            // btnEnviarArquivo
            // 
            this.btnEnviarArquivo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(50)))), ((int)(((byte)(116)))));
            this.btnEnviarArquivo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnviarArquivo.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnEnviarArquivo.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(50)))), ((int)(((byte)(116)))));
            this.btnEnviarArquivo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnviarArquivo.ForeColor = System.Drawing.Color.White;
            this.btnEnviarArquivo.Image = global::Torvazo.Formularios.Apresentacao.Properties.Resources.ic_send_white_36dp;
            this.btnEnviarArquivo.Location = new System.Drawing.Point(0, 126);
            this.btnEnviarArquivo.Name = "btnEnviarArquivo";
            this.btnEnviarArquivo.Size = new System.Drawing.Size(58, 42);
            this.btnEnviarArquivo.TabIndex = 4;
            this.btnEnviarArquivo.Tag = "ENVIAR_ARQUIVO";
            this.btnEnviarArquivo.UseVisualStyleBackColor = false;
            this.btnEnviarArquivo.Click += new System.EventHandler(this.btnEnviarArquivo_Click);
            // 
            // btnExportar
            // 
            this.btnExportar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(50)))), ((int)(((byte)(116)))));
            this.btnExportar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportar.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnExportar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(50)))), ((int)(((byte)(116)))));
            this.btnExportar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportar.ForeColor = System.Drawing.Color.White;
            this.btnExportar.Image = global::Torvazo.Formularios.Apresentacao.Properties.Resources.ic_unarchive_white_36dp;
            this.btnExportar.Location = new System.Drawing.Point(0, 84);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(58, 42);
            this.btnExportar.TabIndex = 3;
            this.btnExportar.Tag = "EXPORTAR";
            this.btnExportar.UseVisualStyleBackColor = false;
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // btnValidar
            // 
            this.btnValidar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(50)))), ((int)(((byte)(116)))));
            this.btnValidar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnValidar.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnValidar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(50)))), ((int)(((byte)(116)))));
            this.btnValidar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnValidar.ForeColor = System.Drawing.Color.White;
            this.btnValidar.Image = global::Torvazo.Formularios.Apresentacao.Properties.Resources.ic_check_circle_white_36dp;
            this.btnValidar.Location = new System.Drawing.Point(0, 42);
            this.btnValidar.Name = "btnValidar";
            this.btnValidar.Size = new System.Drawing.Size(58, 42);
            this.btnValidar.TabIndex = 2;
            this.btnValidar.Tag = "VALIDAR";
            this.btnValidar.UseVisualStyleBackColor = false;
            this.btnValidar.Click += new System.EventHandler(this.btnValidar_Click);
            // 
            // btnNovo
            // 
            this.btnNovo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(50)))), ((int)(((byte)(116)))));
            this.btnNovo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNovo.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnNovo.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(50)))), ((int)(((byte)(116)))));
            this.btnNovo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNovo.ForeColor = System.Drawing.Color.White;
            this.btnNovo.Image = ((System.Drawing.Image)(resources.GetObject("btnNovo.Image")));
            this.btnNovo.Location = new System.Drawing.Point(0, 0);
            this.btnNovo.Name = "btnNovo";
            this.btnNovo.Size = new System.Drawing.Size(58, 42);
            this.btnNovo.TabIndex = 1;
            this.btnNovo.Tag = "NOVO";
            this.btnNovo.UseVisualStyleBackColor = false;
            this.btnNovo.Click += new System.EventHandler(this.btnNovo_Click);
            // 
            // tspLocalizarNoMenu
            // 
            this.tspLocalizarNoMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.txtLocalizarNoMenu,
            this.cmdLocalizarNoMenu});
            this.tspLocalizarNoMenu.Location = new System.Drawing.Point(0, 0);
            this.tspLocalizarNoMenu.Name = "tspLocalizarNoMenu";
            this.tspLocalizarNoMenu.Size = new System.Drawing.Size(200, 25);
            this.tspLocalizarNoMenu.TabIndex = 5;
            this.tspLocalizarNoMenu.Visible = false;
            this.tspLocalizarNoMenu.Paint += new System.Windows.Forms.PaintEventHandler(this.tspLocalizarNoMenu_Paint);
            // 
            // txtLocalizarNoMenu
            // 
            this.txtLocalizarNoMenu.AcceptsReturn = true;
            this.txtLocalizarNoMenu.AutoSize = false;
            this.txtLocalizarNoMenu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.txtLocalizarNoMenu.ForeColor = System.Drawing.Color.Silver;
            this.txtLocalizarNoMenu.Name = "txtLocalizarNoMenu";
            this.txtLocalizarNoMenu.Size = new System.Drawing.Size(100, 25);
            this.txtLocalizarNoMenu.Text = "Localizar no menu";
            this.txtLocalizarNoMenu.Enter += new System.EventHandler(this.txtLocalizarNoMenu_Enter);
            this.txtLocalizarNoMenu.Leave += new System.EventHandler(this.txtLocalizarNoMenu_Leave);
            this.txtLocalizarNoMenu.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtLocalizarNoMenu_KeyUp);
            this.txtLocalizarNoMenu.Paint += new System.Windows.Forms.PaintEventHandler(this.txtLocalizarNoMenu_Paint);
            // 
            // cmdLocalizarNoMenu
            // 
            this.cmdLocalizarNoMenu.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.cmdLocalizarNoMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdLocalizarNoMenu.Image = ((System.Drawing.Image)(resources.GetObject("cmdLocalizarNoMenu.Image")));
            this.cmdLocalizarNoMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdLocalizarNoMenu.Name = "cmdLocalizarNoMenu";
            this.cmdLocalizarNoMenu.Size = new System.Drawing.Size(23, 22);
            this.cmdLocalizarNoMenu.Text = "toolStripButton1";
            this.cmdLocalizarNoMenu.Click += new System.EventHandler(this.cmdLocalizarNoMenu_Click);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(366, 54);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 684);
            this.splitter1.TabIndex = 11;
            this.splitter1.TabStop = false;
            this.splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter1_SplitterMoved);
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl.Location = new System.Drawing.Point(369, 54);
            this.tabControl.Name = "tabControl";
            this.tabControl.Size = new System.Drawing.Size(899, 42);
            this.tabControl.TabIndex = 13;
            this.tabControl.UseCustomForeColor = true;
            this.tabControl.UseSelectable = true;
            this.tabControl.Visible = false;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            this.tabControl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tabControl_MouseClick);
            this.tabControl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tabControl_MouseMove);
            // 
            // bkwAguarde
            // 
            this.bkwAguarde.WorkerSupportsCancellation = true;
            // 
            // metroStyleManager
            // 
            this.metroStyleManager.Owner = this;
            // 
            // metroToolTip
            // 
            this.metroToolTip.Style = ((MetroFramework.MetroColorStyle)(15));
            this.metroToolTip.StyleManager = null;
            this.metroToolTip.Theme = MetroFramework.MetroThemeStyle.Light;
            // 
            // mnuContextAjuda
            // 
            this.mnuContextAjuda.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuConfiguracao,
            this.mnuSobre});
            this.mnuContextAjuda.Name = "metroContextMenu1";
            this.mnuContextAjuda.Size = new System.Drawing.Size(147, 48);
            // 
            // mnuConfiguracao
            // 
            this.mnuConfiguracao.Name = "mnuConfiguracao";
            this.mnuConfiguracao.Size = new System.Drawing.Size(146, 22);
            this.mnuConfiguracao.Text = "Configuração";
            this.mnuConfiguracao.Click += new System.EventHandler(this.mnuConfiguracao_Click);
            // 
            // mnuSobre
            // 
            this.mnuSobre.Name = "mnuSobre";
            this.mnuSobre.Size = new System.Drawing.Size(146, 22);
            this.mnuSobre.Text = "Sobre";
            this.mnuSobre.Click += new System.EventHandler(this.mnuSobre_Click);
            // 
            // mnuContextExportar
            // 
            this.mnuContextExportar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuExportarFormulario,
            this.menuExportarQuadro});
            this.mnuContextExportar.Name = "mnuContextExportar";
            this.mnuContextExportar.Size = new System.Drawing.Size(133, 48);
            this.mnuContextExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // menuExportarFormulario
            // 
            this.menuExportarFormulario.Name = "menuExportarFormulario";
            this.menuExportarFormulario.Size = new System.Drawing.Size(132, 22);
            this.menuExportarFormulario.Text = "Formulário";
            this.menuExportarFormulario.Click += new System.EventHandler(this.Exportar_Click);
            // 
            // menuExportarQuadro
            // 
            this.menuExportarQuadro.Name = "menuExportarQuadro";
            this.menuExportarQuadro.Size = new System.Drawing.Size(132, 22);
            this.menuExportarQuadro.Text = "Quadro";
            this.menuExportarQuadro.Click += new System.EventHandler(this.menuExportarQuadro_Click);
            // 
            // mnuContextCompanhia
            // 
            this.mnuContextCompanhia.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripEditarCompanhia});
            this.mnuContextCompanhia.Name = "mnuContextExportar";
            this.mnuContextCompanhia.Size = new System.Drawing.Size(220, 26);
            // 
            // toolStripEditarCompanhia
            // 
            this.toolStripEditarCompanhia.Name = "toolStripEditarCompanhia";
            this.toolStripEditarCompanhia.Size = new System.Drawing.Size(219, 22);
            this.toolStripEditarCompanhia.Text = "Editar Cadastro Companhia";
            this.toolStripEditarCompanhia.Click += new System.EventHandler(this.toolStripEditarCompanhia_Click);
            // 
            // mnuContextManutencaoBase
            // 
            this.mnuContextManutencaoBase.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripManutencaoBase});
            this.mnuContextManutencaoBase.Name = "mnuContextManutencaoBase";
            this.mnuContextManutencaoBase.Size = new System.Drawing.Size(169, 26);
            // 
            // toolStripManutencaoBase
            // 
            this.toolStripManutencaoBase.Name = "toolStripManutencaoBase";
            this.toolStripManutencaoBase.Size = new System.Drawing.Size(168, 22);
            this.toolStripManutencaoBase.Text = "Manutenção Base";
            this.toolStripManutencaoBase.Click += new System.EventHandler(this.toolStripManutencaoBase_Click);
            // 
            // mnuContextDocumentoTreeView
            // 
            this.mnuContextDocumentoTreeView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMnuValidar,
            this.toolStripMnuExportar,
            this.toolStripMnuQuadro});
            this.mnuContextDocumentoTreeView.Name = "contextMenuStrip1";
            this.mnuContextDocumentoTreeView.Size = new System.Drawing.Size(179, 70);
            // 
            // toolStripMnuValidar
            // 
            this.toolStripMnuValidar.Name = "toolStripMnuValidar";
            this.toolStripMnuValidar.Size = new System.Drawing.Size(178, 22);
            this.toolStripMnuValidar.Text = "Validar Formulário";
            this.toolStripMnuValidar.Click += new System.EventHandler(this.btnValidar_Click);
            // 
            // toolStripMnuExportar
            // 
            this.toolStripMnuExportar.Name = "toolStripMnuExportar";
            this.toolStripMnuExportar.Size = new System.Drawing.Size(178, 22);
            this.toolStripMnuExportar.Text = "Exportar Formulário";
            this.toolStripMnuExportar.Click += new System.EventHandler(this.Exportar_Click);
            // 
            // toolStripMnuQuadro
            // 
            this.toolStripMnuQuadro.Name = "toolStripMnuQuadro";
            this.toolStripMnuQuadro.Size = new System.Drawing.Size(178, 22);
            this.toolStripMnuQuadro.Text = "Exportar Quadro";
            this.toolStripMnuQuadro.Visible = false;
            this.toolStripMnuQuadro.Click += new System.EventHandler(this.menuExportarQuadro_Click);
            // 
            // lblSaudeImagem
            // 
            this.lblSaudeImagem.AutoSize = true;
            this.lblSaudeImagem.Location = new System.Drawing.Point(1535, 823);
            this.lblSaudeImagem.Name = "lblSaudeImagem";
            this.lblSaudeImagem.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblSaudeImagem.Size = new System.Drawing.Size(10, 13);
            this.lblSaudeImagem.TabIndex = 15;
            this.lblSaudeImagem.MouseHover += new System.EventHandler(this.lblSaudeImagem_MouseHover);
            // 
            // imgSaudeDB
            // 
            this.imgSaudeDB.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imgSaudeDB.ImageSize = new System.Drawing.Size(16, 16);
            this.imgSaudeDB.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lblToolTip
            // 
            this.lblToolTip.AutoSize = true;
            this.lblToolTip.Location = new System.Drawing.Point(1600, 800);
            this.lblToolTip.Name = "lblToolTip";
            this.lblToolTip.Size = new System.Drawing.Size(0, 13);
            this.lblToolTip.TabIndex = 18;
            // 
            // txtStatusDB
            // 
            this.txtStatusDB.Location = new System.Drawing.Point(1089, 16);
            this.txtStatusDB.Name = "txtStatusDB";
            this.txtStatusDB.Size = new System.Drawing.Size(81, 20);
            this.txtStatusDB.TabIndex = 20;
            this.txtStatusDB.Visible = false;
            // 
            // textBoxProgressStep
            // 
            this.textBoxProgressStep.Location = new System.Drawing.Point(635, 740);
            this.textBoxProgressStep.Name = "textBoxProgressStep";
            this.textBoxProgressStep.Size = new System.Drawing.Size(352, 20);
            this.textBoxProgressStep.TabIndex = 22;
            this.textBoxProgressStep.Visible = false;
            // 
            // FormularioMdi
            // 
            this.AutoScroll = false;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.None;
            this.ClientSize = new System.Drawing.Size(1288, 780);
            this.Controls.Add(this.textBoxProgressStep);
            this.Controls.Add(this.txtStatusDB);
            this.Controls.Add(this.lblToolTip);
            this.Controls.Add(this.lblSaudeImagem);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlMenu);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "FormularioMdi";
            this.Style = MetroFramework.MetroColorStyle.Blue;
            this.StyleManager = this.metroStyleManager;
            this.Text = "Sistema EmpresasNet";
            this.TransparencyKey = System.Drawing.Color.Empty;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(FormularioMdi_FormClosing);
            this.Load += new System.EventHandler(formularioMdiArvoreGrupoQuadroCampoSubCampo_Load);
            this.MdiChildActivate += new System.EventHandler(this.FormularioMdi_MdiChildActivate);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormularioMdi_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.pnlMenu.ResumeLayout(false);
            this.pnlMenu.PerformLayout();
            this.pnlMenuLateral.ResumeLayout(false);
            this.tspLocalizarNoMenu.ResumeLayout(false);
            this.tspLocalizarNoMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.mnuContextAjuda.ResumeLayout(false);
            this.mnuContextExportar.ResumeLayout(false);
            this.mnuContextCompanhia.ResumeLayout(false);
            this.mnuContextManutencaoBase.ResumeLayout(false);
            this.mnuContextDocumentoTreeView.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
#pragma warning restore 1591
