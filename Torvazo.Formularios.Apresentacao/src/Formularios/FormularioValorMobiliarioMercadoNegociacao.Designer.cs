namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioValorMobiliarioMercadoNegociacao
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grbValorMobiliario = new System.Windows.Forms.GroupBox();
            this.dgvValorMobiliario = new MetroFramework.Controls.MetroGrid();
            this.Especie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Valor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EspecieAcao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Classe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnValorIncluir = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.btnValorExcluir = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.btnValorLimpar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.txtInicioListagem = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblInicioListagem = new MetroFramework.Controls.MetroLabel();
            this.cboClasseAcao = new MetroFramework.Controls.MetroComboBox();
            this.lblClasseAcao = new MetroFramework.Controls.MetroLabel();
            this.cboEspecieAcao = new MetroFramework.Controls.MetroComboBox();
            this.lblEspecieAcao = new MetroFramework.Controls.MetroLabel();
            this.cboValorMobiliario = new MetroFramework.Controls.MetroComboBox();
            this.lblValorMobiliario = new MetroFramework.Controls.MetroLabel();
            this.cboEspecieMobiliario = new MetroFramework.Controls.MetroComboBox();
            this.lblEspecieMobiliario = new MetroFramework.Controls.MetroLabel();
            this.grbMercadoNegociacao = new System.Windows.Forms.GroupBox();
            this.dgvMercadoNegociacao = new MetroFramework.Controls.MetroGrid();
            this.Mercado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Entidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Segmento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataInicio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataFim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtFimNegociacao = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblFimNegociacao = new MetroFramework.Controls.MetroLabel();
            this.btnIncluirMercado = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.btnExcluirMercado = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.btnLimparMercado = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.txtInicioNegociacao = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblInicioNegociacao = new MetroFramework.Controls.MetroLabel();
            this.cboSegmentoMercado = new MetroFramework.Controls.MetroComboBox();
            this.lblSegmentoMercado = new MetroFramework.Controls.MetroLabel();
            this.cboEntidadeAdministradora = new MetroFramework.Controls.MetroComboBox();
            this.lblEntidadeAdministradora = new MetroFramework.Controls.MetroLabel();
            this.cboMercadoNegociados = new MetroFramework.Controls.MetroComboBox();
            this.lblMercadoNegociados = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.grbValorMobiliario.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvValorMobiliario)).BeginInit();
            this.grbMercadoNegociacao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMercadoNegociacao)).BeginInit();
            this.SuspendLayout();
            // 
            // grbValorMobiliario
            // 
            this.grbValorMobiliario.Controls.Add(this.dgvValorMobiliario);
            this.grbValorMobiliario.Controls.Add(this.btnValorIncluir);
            this.grbValorMobiliario.Controls.Add(this.btnValorExcluir);
            this.grbValorMobiliario.Controls.Add(this.btnValorLimpar);
            this.grbValorMobiliario.Controls.Add(this.txtInicioListagem);
            this.grbValorMobiliario.Controls.Add(this.lblInicioListagem);
            this.grbValorMobiliario.Controls.Add(this.cboClasseAcao);
            this.grbValorMobiliario.Controls.Add(this.lblClasseAcao);
            this.grbValorMobiliario.Controls.Add(this.cboEspecieAcao);
            this.grbValorMobiliario.Controls.Add(this.lblEspecieAcao);
            this.grbValorMobiliario.Controls.Add(this.cboValorMobiliario);
            this.grbValorMobiliario.Controls.Add(this.lblValorMobiliario);
            this.grbValorMobiliario.Controls.Add(this.cboEspecieMobiliario);
            this.grbValorMobiliario.Controls.Add(this.lblEspecieMobiliario);
            this.grbValorMobiliario.Location = new System.Drawing.Point(12, 12);
            this.grbValorMobiliario.Name = "grbValorMobiliario";
            this.grbValorMobiliario.Size = new System.Drawing.Size(557, 311);
            this.grbValorMobiliario.TabIndex = 0;
            this.grbValorMobiliario.TabStop = false;
            this.grbValorMobiliario.Text = "Valor Mobiliário";
            // 
            // dgvValorMobiliario
            // 
            this.dgvValorMobiliario.AllowUserToAddRows = false;
            this.dgvValorMobiliario.AllowUserToDeleteRows = false;
            this.dgvValorMobiliario.AllowUserToResizeRows = false;
            this.dgvValorMobiliario.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgvValorMobiliario.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvValorMobiliario.BackgroundColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dgvValorMobiliario.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvValorMobiliario.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvValorMobiliario.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dgvValorMobiliario.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(36, 211, 255);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvValorMobiliario.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvValorMobiliario.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvValorMobiliario.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Especie,
            this.Valor,
            this.EspecieAcao,
            this.Classe,
            this.Data});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(136, 136, 136);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(36, 211, 255);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvValorMobiliario.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvValorMobiliario.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvValorMobiliario.EnableHeadersVisualStyles = false;
            this.dgvValorMobiliario.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvValorMobiliario.GridColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dgvValorMobiliario.Location = new System.Drawing.Point(3, 170);
            this.dgvValorMobiliario.MultiSelect = false;
            this.dgvValorMobiliario.Name = "dgvValorMobiliario";
            this.dgvValorMobiliario.ReadOnly = true;
            this.dgvValorMobiliario.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvValorMobiliario.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvValorMobiliario.RowHeadersVisible = false;
            this.dgvValorMobiliario.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvValorMobiliario.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvValorMobiliario.Size = new System.Drawing.Size(551, 138);
            this.dgvValorMobiliario.TabIndex = 21;
            this.dgvValorMobiliario.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvValorMobiliario_CellClick);
            // 
            // Especie
            // 
            this.Especie.HeaderText = "Espécie Valor Mobiliario";
            this.Especie.Name = "Especie";
            this.Especie.ReadOnly = true;
            this.Especie.Width = 143;
            // 
            // Valor
            // 
            this.Valor.HeaderText = "Valor Mobiliario";
            this.Valor.Name = "Valor";
            this.Valor.ReadOnly = true;
            this.Valor.Width = 105;
            // 
            // EspecieAcao
            // 
            this.EspecieAcao.HeaderText = "Espécie Ação";
            this.EspecieAcao.Name = "EspecieAcao";
            this.EspecieAcao.ReadOnly = true;
            this.EspecieAcao.Width = 92;
            // 
            // Classe
            // 
            this.Classe.HeaderText = "Classe Ação Preferenciais";
            this.Classe.Name = "Classe";
            this.Classe.ReadOnly = true;
            this.Classe.Width = 149;
            // 
            // Data
            // 
            this.Data.HeaderText = "Data Inicio Listagem";
            this.Data.Name = "Data";
            this.Data.ReadOnly = true;
            this.Data.Width = 126;
            // 
            // btnValorIncluir
            // 
            this.btnValorIncluir.BackColor = System.Drawing.Color.SteelBlue;
            this.btnValorIncluir.ForeColor = System.Drawing.Color.White;
            this.btnValorIncluir.Location = new System.Drawing.Point(374, 141);
            this.btnValorIncluir.Name = "btnValorIncluir";
            this.btnValorIncluir.Size = new System.Drawing.Size(75, 23);
            this.btnValorIncluir.TabIndex = 12;
            this.btnValorIncluir.Tag = "1_1_3_14";
            this.btnValorIncluir.Text = "Incluir Item";
            this.btnValorIncluir.UseCustomBackColor = true;
            this.btnValorIncluir.UseCustomForeColor = true;
            this.btnValorIncluir.UseSelectable = true;
            this.btnValorIncluir.Click += new System.EventHandler(this.btnValorIncluir_Click);
            // 
            // btnValorExcluir
            // 
            this.btnValorExcluir.BackColor = System.Drawing.Color.SteelBlue;
            this.btnValorExcluir.ForeColor = System.Drawing.Color.White;
            this.btnValorExcluir.Location = new System.Drawing.Point(455, 141);
            this.btnValorExcluir.Name = "btnValorExcluir";
            this.btnValorExcluir.Size = new System.Drawing.Size(75, 23);
            this.btnValorExcluir.TabIndex = 11;
            this.btnValorExcluir.Tag = "1_1_3_16";
            this.btnValorExcluir.Text = "Excluir";
            this.btnValorExcluir.UseCustomBackColor = true;
            this.btnValorExcluir.UseCustomForeColor = true;
            this.btnValorExcluir.UseSelectable = true;
            this.btnValorExcluir.Click += new System.EventHandler(this.btnValorExcluir_Click);
            // 
            // btnValorLimpar
            // 
            this.btnValorLimpar.BackColor = System.Drawing.Color.SteelBlue;
            this.btnValorLimpar.ForeColor = System.Drawing.Color.White;
            this.btnValorLimpar.Location = new System.Drawing.Point(293, 141);
            this.btnValorLimpar.Name = "btnValorLimpar";
            this.btnValorLimpar.Size = new System.Drawing.Size(75, 23);
            this.btnValorLimpar.TabIndex = 10;
            this.btnValorLimpar.Tag = "1_1_3_15";
            this.btnValorLimpar.Text = "Limpar";
            this.btnValorLimpar.UseCustomBackColor = true;
            this.btnValorLimpar.UseCustomForeColor = true;
            this.btnValorLimpar.UseSelectable = true;
            this.btnValorLimpar.Click += new System.EventHandler(this.btnValorLimpar_Click);
            // 
            // txtInicioListagem
            // 
            this.txtInicioListagem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInicioListagem.Culture = new System.Globalization.CultureInfo("pt-BR");
            this.txtInicioListagem.Location = new System.Drawing.Point(21, 142);
            this.txtInicioListagem.Mask = "00/00/0000";
            this.txtInicioListagem.Name = "txtInicioListagem";
            this.txtInicioListagem.Size = new System.Drawing.Size(103, 22);
            this.txtInicioListagem.TabIndex = 9;
            this.txtInicioListagem.ValidatingType = typeof(System.DateTime);
            // 
            // lblInicioListagem
            // 
            this.lblInicioListagem.AutoSize = true;
            this.lblInicioListagem.Location = new System.Drawing.Point(21, 120);
            this.lblInicioListagem.Name = "lblInicioListagem";
            this.lblInicioListagem.Size = new System.Drawing.Size(142, 19);
            this.lblInicioListagem.TabIndex = 8;
            this.lblInicioListagem.Tag = "1_1_3_10";
            this.lblInicioListagem.Text = "Data início da listagem";
            // 
            // cboClasseAcao
            // 
            this.cboClasseAcao.Enabled = false;
            this.cboClasseAcao.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cboClasseAcao.FormattingEnabled = true;
            this.cboClasseAcao.ItemHeight = 19;
            this.cboClasseAcao.Location = new System.Drawing.Point(293, 92);
            this.cboClasseAcao.Name = "cboClasseAcao";
            this.cboClasseAcao.Size = new System.Drawing.Size(237, 25);
            this.cboClasseAcao.TabIndex = 7;
            this.cboClasseAcao.UseSelectable = true;
            // 
            // lblClasseAcao
            // 
            this.lblClasseAcao.AutoSize = true;
            this.lblClasseAcao.Location = new System.Drawing.Point(293, 70);
            this.lblClasseAcao.Name = "lblClasseAcao";
            this.lblClasseAcao.Size = new System.Drawing.Size(155, 19);
            this.lblClasseAcao.TabIndex = 6;
            this.lblClasseAcao.Tag = "1_1_3_6";
            this.lblClasseAcao.Text = "Classe ação preferenciais";
            // 
            // cboEspecieAcao
            // 
            this.cboEspecieAcao.Enabled = false;
            this.cboEspecieAcao.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cboEspecieAcao.FormattingEnabled = true;
            this.cboEspecieAcao.ItemHeight = 19;
            this.cboEspecieAcao.Location = new System.Drawing.Point(21, 92);
            this.cboEspecieAcao.Name = "cboEspecieAcao";
            this.cboEspecieAcao.Size = new System.Drawing.Size(240, 25);
            this.cboEspecieAcao.TabIndex = 5;
            this.cboEspecieAcao.UseSelectable = true;
            this.cboEspecieAcao.SelectedIndexChanged += new System.EventHandler(this.cboEspecieAcao_SelectedIndexChanged);
            // 
            // lblEspecieAcao
            // 
            this.lblEspecieAcao.AutoSize = true;
            this.lblEspecieAcao.Location = new System.Drawing.Point(21, 70);
            this.lblEspecieAcao.Name = "lblEspecieAcao";
            this.lblEspecieAcao.Size = new System.Drawing.Size(86, 19);
            this.lblEspecieAcao.TabIndex = 4;
            this.lblEspecieAcao.Tag = "1_1_3_5";
            this.lblEspecieAcao.Text = "Espécie Ação";
            // 
            // cboValorMobiliario
            // 
            this.cboValorMobiliario.Enabled = false;
            this.cboValorMobiliario.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cboValorMobiliario.FormattingEnabled = true;
            this.cboValorMobiliario.ItemHeight = 19;
            this.cboValorMobiliario.Location = new System.Drawing.Point(293, 42);
            this.cboValorMobiliario.Name = "cboValorMobiliario";
            this.cboValorMobiliario.Size = new System.Drawing.Size(237, 25);
            this.cboValorMobiliario.TabIndex = 2;
            this.cboValorMobiliario.UseSelectable = true;
            this.cboValorMobiliario.SelectedIndexChanged += new System.EventHandler(this.cboValorMobiliario_SelectedIndexChanged);
            this.cboValorMobiliario.Leave += new System.EventHandler(this.cboValorMobiliario_Leave);
            // 
            // lblValorMobiliario
            // 
            this.lblValorMobiliario.AutoSize = true;
            this.lblValorMobiliario.Location = new System.Drawing.Point(293, 20);
            this.lblValorMobiliario.Name = "lblValorMobiliario";
            this.lblValorMobiliario.Size = new System.Drawing.Size(170, 19);
            this.lblValorMobiliario.TabIndex = 2;
            this.lblValorMobiliario.Tag = "1_1_3_4";
            this.lblValorMobiliario.Text = "Valor mobiliário negociado";
            // 
            // cboEspecieMobiliario
            // 
            this.cboEspecieMobiliario.Enabled = false;
            this.cboEspecieMobiliario.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cboEspecieMobiliario.FormattingEnabled = true;
            this.cboEspecieMobiliario.ItemHeight = 19;
            this.cboEspecieMobiliario.Location = new System.Drawing.Point(21, 42);
            this.cboEspecieMobiliario.Name = "cboEspecieMobiliario";
            this.cboEspecieMobiliario.Size = new System.Drawing.Size(240, 25);
            this.cboEspecieMobiliario.TabIndex = 1;
            this.cboEspecieMobiliario.UseSelectable = true;
            this.cboEspecieMobiliario.SelectedIndexChanged += new System.EventHandler(this.cboEspecieMobiliario_SelectedIndexChanged);
            // 
            // lblEspecieMobiliario
            // 
            this.lblEspecieMobiliario.AutoSize = true;
            this.lblEspecieMobiliario.Location = new System.Drawing.Point(21, 20);
            this.lblEspecieMobiliario.Name = "lblEspecieMobiliario";
            this.lblEspecieMobiliario.Size = new System.Drawing.Size(149, 19);
            this.lblEspecieMobiliario.TabIndex = 0;
            this.lblEspecieMobiliario.Tag = "1_1_3_3";
            this.lblEspecieMobiliario.Text = "Espécie valor mobiliário";
            // 
            // grbMercadoNegociacao
            // 
            this.grbMercadoNegociacao.Controls.Add(this.dgvMercadoNegociacao);
            this.grbMercadoNegociacao.Controls.Add(this.txtFimNegociacao);
            this.grbMercadoNegociacao.Controls.Add(this.lblFimNegociacao);
            this.grbMercadoNegociacao.Controls.Add(this.btnIncluirMercado);
            this.grbMercadoNegociacao.Controls.Add(this.btnExcluirMercado);
            this.grbMercadoNegociacao.Controls.Add(this.btnLimparMercado);
            this.grbMercadoNegociacao.Controls.Add(this.txtInicioNegociacao);
            this.grbMercadoNegociacao.Controls.Add(this.lblInicioNegociacao);
            this.grbMercadoNegociacao.Controls.Add(this.cboSegmentoMercado);
            this.grbMercadoNegociacao.Controls.Add(this.lblSegmentoMercado);
            this.grbMercadoNegociacao.Controls.Add(this.cboEntidadeAdministradora);
            this.grbMercadoNegociacao.Controls.Add(this.lblEntidadeAdministradora);
            this.grbMercadoNegociacao.Controls.Add(this.cboMercadoNegociados);
            this.grbMercadoNegociacao.Controls.Add(this.lblMercadoNegociados);
            this.grbMercadoNegociacao.Location = new System.Drawing.Point(12, 329);
            this.grbMercadoNegociacao.Name = "grbMercadoNegociacao";
            this.grbMercadoNegociacao.Size = new System.Drawing.Size(557, 398);
            this.grbMercadoNegociacao.TabIndex = 13;
            this.grbMercadoNegociacao.TabStop = false;
            this.grbMercadoNegociacao.Text = "Mercado Negociação";
            this.grbMercadoNegociacao.Visible = false;
            // 
            // dgvMercadoNegociacao
            // 
            this.dgvMercadoNegociacao.AllowUserToAddRows = false;
            this.dgvMercadoNegociacao.AllowUserToDeleteRows = false;
            this.dgvMercadoNegociacao.AllowUserToResizeRows = false;
            this.dgvMercadoNegociacao.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgvMercadoNegociacao.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvMercadoNegociacao.BackgroundColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dgvMercadoNegociacao.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvMercadoNegociacao.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvMercadoNegociacao.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dgvMercadoNegociacao.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(36, 211, 255);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMercadoNegociacao.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvMercadoNegociacao.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMercadoNegociacao.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Mercado,
            this.Entidade,
            this.Segmento,
            this.DataInicio,
            this.DataFim});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(136, 136, 136);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(36, 211, 255);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMercadoNegociacao.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvMercadoNegociacao.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvMercadoNegociacao.EnableHeadersVisualStyles = false;
            this.dgvMercadoNegociacao.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvMercadoNegociacao.GridColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dgvMercadoNegociacao.Location = new System.Drawing.Point(3, 250);
            this.dgvMercadoNegociacao.MultiSelect = false;
            this.dgvMercadoNegociacao.Name = "dgvMercadoNegociacao";
            this.dgvMercadoNegociacao.ReadOnly = true;
            this.dgvMercadoNegociacao.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMercadoNegociacao.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvMercadoNegociacao.RowHeadersVisible = false;
            this.dgvMercadoNegociacao.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvMercadoNegociacao.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMercadoNegociacao.Size = new System.Drawing.Size(551, 145);
            this.dgvMercadoNegociacao.TabIndex = 22;
            this.dgvMercadoNegociacao.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMercadoNegociacao_CellContentClick);
            // 
            // Mercado
            // 
            this.Mercado.HeaderText = "Mercado";
            this.Mercado.Name = "Mercado";
            this.Mercado.ReadOnly = true;
            this.Mercado.Width = 78;
            // 
            // Entidade
            // 
            this.Entidade.HeaderText = "Entidade Administradora";
            this.Entidade.Name = "Entidade";
            this.Entidade.ReadOnly = true;
            this.Entidade.Width = 148;
            // 
            // Segmento
            // 
            this.Segmento.HeaderText = "Segmento de Negociação";
            this.Segmento.Name = "Segmento";
            this.Segmento.ReadOnly = true;
            this.Segmento.Width = 152;
            // 
            // DataInicio
            // 
            this.DataInicio.HeaderText = "Data Inicio Negociação";
            this.DataInicio.Name = "DataInicio";
            this.DataInicio.ReadOnly = true;
            this.DataInicio.Width = 140;
            // 
            // DataFim
            // 
            this.DataFim.HeaderText = "Data Fim Negociação";
            this.DataFim.Name = "DataFim";
            this.DataFim.ReadOnly = true;
            this.DataFim.Width = 131;
            // 
            // txtFimNegociacao
            // 
            this.txtFimNegociacao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFimNegociacao.Culture = new System.Globalization.CultureInfo("pt-BR");
            this.txtFimNegociacao.Location = new System.Drawing.Point(225, 193);
            this.txtFimNegociacao.Mask = "00/00/0000";
            this.txtFimNegociacao.Name = "txtFimNegociacao";
            this.txtFimNegociacao.Size = new System.Drawing.Size(103, 22);
            this.txtFimNegociacao.TabIndex = 5;
            this.txtFimNegociacao.ValidatingType = typeof(System.DateTime);
            this.txtFimNegociacao.Leave += new System.EventHandler(this.txtFimNegociacao_Leave);
            // 
            // lblFimNegociacao
            // 
            this.lblFimNegociacao.AutoSize = true;
            this.lblFimNegociacao.Location = new System.Drawing.Point(225, 171);
            this.lblFimNegociacao.Name = "lblFimNegociacao";
            this.lblFimNegociacao.Size = new System.Drawing.Size(149, 19);
            this.lblFimNegociacao.TabIndex = 15;
            this.lblFimNegociacao.Tag = "1_1_3_9";
            this.lblFimNegociacao.Text = "Data fim da negociação";
            // 
            // btnIncluirMercado
            // 
            this.btnIncluirMercado.BackColor = System.Drawing.Color.SteelBlue;
            this.btnIncluirMercado.ForeColor = System.Drawing.Color.White;
            this.btnIncluirMercado.Location = new System.Drawing.Point(391, 221);
            this.btnIncluirMercado.Name = "btnIncluirMercado";
            this.btnIncluirMercado.Size = new System.Drawing.Size(75, 23);
            this.btnIncluirMercado.TabIndex = 7;
            this.btnIncluirMercado.Tag = "1_1_3_14";
            this.btnIncluirMercado.Text = "Incluir Item";
            this.btnIncluirMercado.UseCustomBackColor = true;
            this.btnIncluirMercado.UseCustomForeColor = true;
            this.btnIncluirMercado.UseSelectable = true;
            this.btnIncluirMercado.Click += new System.EventHandler(this.btnIncluirMercado_Click);
            // 
            // btnExcluirMercado
            // 
            this.btnExcluirMercado.BackColor = System.Drawing.Color.SteelBlue;
            this.btnExcluirMercado.ForeColor = System.Drawing.Color.White;
            this.btnExcluirMercado.Location = new System.Drawing.Point(472, 221);
            this.btnExcluirMercado.Name = "btnExcluirMercado";
            this.btnExcluirMercado.Size = new System.Drawing.Size(75, 23);
            this.btnExcluirMercado.TabIndex = 8;
            this.btnExcluirMercado.Tag = "1_1_3_16";
            this.btnExcluirMercado.Text = "Excluir";
            this.btnExcluirMercado.UseCustomBackColor = true;
            this.btnExcluirMercado.UseCustomForeColor = true;
            this.btnExcluirMercado.UseSelectable = true;
            this.btnExcluirMercado.Click += new System.EventHandler(this.btnExcluirMercado_Click);
            // 
            // btnLimparMercado
            // 
            this.btnLimparMercado.BackColor = System.Drawing.Color.SteelBlue;
            this.btnLimparMercado.ForeColor = System.Drawing.Color.White;
            this.btnLimparMercado.Location = new System.Drawing.Point(310, 221);
            this.btnLimparMercado.Name = "btnLimparMercado";
            this.btnLimparMercado.Size = new System.Drawing.Size(75, 23);
            this.btnLimparMercado.TabIndex = 6;
            this.btnLimparMercado.Tag = "1_1_3_15";
            this.btnLimparMercado.Text = "Limpar";
            this.btnLimparMercado.UseCustomBackColor = true;
            this.btnLimparMercado.UseCustomForeColor = true;
            this.btnLimparMercado.UseSelectable = true;
            this.btnLimparMercado.Click += new System.EventHandler(this.btnLimparMercado_Click);
            // 
            // txtInicioNegociacao
            // 
            this.txtInicioNegociacao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInicioNegociacao.Culture = new System.Globalization.CultureInfo("pt-BR");
            this.txtInicioNegociacao.Location = new System.Drawing.Point(21, 193);
            this.txtInicioNegociacao.Mask = "00/00/0000";
            this.txtInicioNegociacao.Name = "txtInicioNegociacao";
            this.txtInicioNegociacao.Size = new System.Drawing.Size(103, 22);
            this.txtInicioNegociacao.TabIndex = 4;
            this.txtInicioNegociacao.ValidatingType = typeof(System.DateTime);
            this.txtInicioNegociacao.Leave += new System.EventHandler(this.txtInicioNegociacao_Leave);
            // 
            // lblInicioNegociacao
            // 
            this.lblInicioNegociacao.AutoSize = true;
            this.lblInicioNegociacao.Location = new System.Drawing.Point(21, 171);
            this.lblInicioNegociacao.Name = "lblInicioNegociacao";
            this.lblInicioNegociacao.Size = new System.Drawing.Size(160, 19);
            this.lblInicioNegociacao.TabIndex = 8;
            this.lblInicioNegociacao.Tag = "1_1_3_8";
            this.lblInicioNegociacao.Text = "Data início da negociação";
            // 
            // cboSegmentoMercado
            // 
            this.cboSegmentoMercado.Enabled = false;
            this.cboSegmentoMercado.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cboSegmentoMercado.FormattingEnabled = true;
            this.cboSegmentoMercado.ItemHeight = 19;
            this.cboSegmentoMercado.Location = new System.Drawing.Point(21, 143);
            this.cboSegmentoMercado.Name = "cboSegmentoMercado";
            this.cboSegmentoMercado.Size = new System.Drawing.Size(240, 25);
            this.cboSegmentoMercado.TabIndex = 3;
            this.cboSegmentoMercado.UseSelectable = true;
            this.cboSegmentoMercado.Leave += new System.EventHandler(this.cboSegmentoMercado_Leave);
            // 
            // lblSegmentoMercado
            // 
            this.lblSegmentoMercado.AutoSize = true;
            this.lblSegmentoMercado.Location = new System.Drawing.Point(21, 121);
            this.lblSegmentoMercado.Name = "lblSegmentoMercado";
            this.lblSegmentoMercado.Size = new System.Drawing.Size(307, 19);
            this.lblSegmentoMercado.TabIndex = 4;
            this.lblSegmentoMercado.Tag = "1_1_3_7";
            this.lblSegmentoMercado.Text = "Segmento de negociação do mercado organizado";
            // 
            // cboEntidadeAdministradora
            // 
            this.cboEntidadeAdministradora.Enabled = false;
            this.cboEntidadeAdministradora.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cboEntidadeAdministradora.FormattingEnabled = true;
            this.cboEntidadeAdministradora.ItemHeight = 19;
            this.cboEntidadeAdministradora.Location = new System.Drawing.Point(21, 93);
            this.cboEntidadeAdministradora.Name = "cboEntidadeAdministradora";
            this.cboEntidadeAdministradora.Size = new System.Drawing.Size(240, 25);
            this.cboEntidadeAdministradora.TabIndex = 2;
            this.cboEntidadeAdministradora.UseSelectable = true;
            this.cboEntidadeAdministradora.SelectedIndexChanged += new System.EventHandler(this.cboEntidadeAdministradora_SelectedIndexChanged);
            this.cboEntidadeAdministradora.Leave += new System.EventHandler(this.cboEntidadeAdministradora_Leave);
            // 
            // lblEntidadeAdministradora
            // 
            this.lblEntidadeAdministradora.AutoSize = true;
            this.lblEntidadeAdministradora.Location = new System.Drawing.Point(21, 71);
            this.lblEntidadeAdministradora.Name = "lblEntidadeAdministradora";
            this.lblEntidadeAdministradora.Size = new System.Drawing.Size(230, 19);
            this.lblEntidadeAdministradora.TabIndex = 2;
            this.lblEntidadeAdministradora.Tag = "1_1_3_12";
            this.lblEntidadeAdministradora.Text = "Entidade administradora do mercado";
            // 
            // cboMercadoNegociados
            // 
            this.cboMercadoNegociados.Enabled = false;
            this.cboMercadoNegociados.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cboMercadoNegociados.FormattingEnabled = true;
            this.cboMercadoNegociados.ItemHeight = 19;
            this.cboMercadoNegociados.Location = new System.Drawing.Point(21, 43);
            this.cboMercadoNegociados.Name = "cboMercadoNegociados";
            this.cboMercadoNegociados.Size = new System.Drawing.Size(240, 25);
            this.cboMercadoNegociados.TabIndex = 1;
            this.cboMercadoNegociados.UseSelectable = true;
            this.cboMercadoNegociados.SelectedIndexChanged += new System.EventHandler(this.cboMercadoNegociados_SelectedIndexChanged);
            this.cboMercadoNegociados.Leave += new System.EventHandler(this.cboMercadoNegociados_Leave);
            // 
            // lblMercadoNegociados
            // 
            this.lblMercadoNegociados.AutoSize = true;
            this.lblMercadoNegociados.Location = new System.Drawing.Point(21, 21);
            this.lblMercadoNegociados.Name = "lblMercadoNegociados";
            this.lblMercadoNegociados.Size = new System.Drawing.Size(397, 19);
            this.lblMercadoNegociados.TabIndex = 0;
            this.lblMercadoNegociados.Tag = "1_1_3_2";
            this.lblMercadoNegociados.Text = "Mercado no qual os valores mobiliários de capital são negociados";
            // 
            // FormularioValorMobiliarioMercadoNegociacao
            // 
            this.Caption = "FormularioValoresMobiliariosMercadosNegociacao";
            this.ClientSize = new System.Drawing.Size(584, 742);
            this.Controls.Add(this.grbMercadoNegociacao);
            this.Controls.Add(this.grbValorMobiliario);
            this.Name = "FormularioValorMobiliarioMercadoNegociacao";
            this.Load += new System.EventHandler(this.FormularioValorMobiliarioMercadoNegociacao_Load);
            this.Validated += new System.EventHandler(this.FormularioValorMobiliarioMercadoNegociacao_Validated);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.grbValorMobiliario.ResumeLayout(false);
            this.grbValorMobiliario.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvValorMobiliario)).EndInit();
            this.grbMercadoNegociacao.ResumeLayout(false);
            this.grbMercadoNegociacao.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMercadoNegociacao)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grbValorMobiliario;
        private MetroFramework.Controls.MetroComboBox cboEspecieMobiliario;
        private MetroFramework.Controls.MetroLabel lblEspecieMobiliario;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData txtInicioListagem;
        private MetroFramework.Controls.MetroLabel lblInicioListagem;
        private MetroFramework.Controls.MetroComboBox cboClasseAcao;
        private MetroFramework.Controls.MetroLabel lblClasseAcao;
        private MetroFramework.Controls.MetroComboBox cboEspecieAcao;
        private MetroFramework.Controls.MetroLabel lblEspecieAcao;
        private MetroFramework.Controls.MetroComboBox cboValorMobiliario;
        private MetroFramework.Controls.MetroLabel lblValorMobiliario;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnValorIncluir;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnValorExcluir;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnValorLimpar;
        private System.Windows.Forms.GroupBox grbMercadoNegociacao;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnIncluirMercado;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnExcluirMercado;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnLimparMercado;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData txtInicioNegociacao;
        private MetroFramework.Controls.MetroLabel lblInicioNegociacao;
        private MetroFramework.Controls.MetroComboBox cboSegmentoMercado;
        private MetroFramework.Controls.MetroLabel lblSegmentoMercado;
        private MetroFramework.Controls.MetroComboBox cboEntidadeAdministradora;
        private MetroFramework.Controls.MetroLabel lblEntidadeAdministradora;
        private MetroFramework.Controls.MetroComboBox cboMercadoNegociados;
        private MetroFramework.Controls.MetroLabel lblMercadoNegociados;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData txtFimNegociacao;
        private MetroFramework.Controls.MetroLabel lblFimNegociacao;
        private MetroFramework.Controls.MetroGrid dgvValorMobiliario;
        private MetroFramework.Controls.MetroGrid dgvMercadoNegociacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn Especie;
        private System.Windows.Forms.DataGridViewTextBoxColumn Valor;
        private System.Windows.Forms.DataGridViewTextBoxColumn EspecieAcao;
        private System.Windows.Forms.DataGridViewTextBoxColumn Classe;
        private System.Windows.Forms.DataGridViewTextBoxColumn Data;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mercado;
        private System.Windows.Forms.DataGridViewTextBoxColumn Entidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn Segmento;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataInicio;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataFim;
    }
}
