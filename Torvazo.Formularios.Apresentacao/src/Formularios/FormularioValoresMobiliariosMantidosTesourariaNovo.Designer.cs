namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioValoresMobiliariosMantidosTesourariaNovo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpValorMobiliario = new System.Windows.Forms.GroupBox();
            this.cboClasseAcao = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.cboEspecieAcao = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.cboValorMobiliario = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblDescricao = new MetroFramework.Controls.MetroLabel();
            this.txtDescricao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblClasseAcao = new MetroFramework.Controls.MetroLabel();
            this.lblEspecieAcao = new MetroFramework.Controls.MetroLabel();
            this.lblValorMobiliario = new MetroFramework.Controls.MetroLabel();
            this.lblEscalaQuantidade = new MetroFramework.Controls.MetroLabel();
            this.lblQuantidade = new MetroFramework.Controls.MetroLabel();
            this.lblRelacaoAcoesCirculacao = new MetroFramework.Controls.MetroLabel();
            this.lblDataDeliberacao = new MetroFramework.Controls.MetroLabel();
            this.gdvValorMobiliarioMantidoTesouraria = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.mtxtDataDeliberacao = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.mtxtQuantidade = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.mtxtPorcentagemRelacaoAcoesCirculacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.label1 = new MetroFramework.Controls.MetroLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.mtxtPrecoMedio = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblPrecoMedio = new MetroFramework.Controls.MetroLabel();
            this.lblFatorCotacao = new MetroFramework.Controls.MetroLabel();
            this.cboFatorCotacao = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.grpValorMobiliario.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpValorMobiliario
            // 
            this.grpValorMobiliario.Controls.Add(this.cboClasseAcao);
            this.grpValorMobiliario.Controls.Add(this.cboEspecieAcao);
            this.grpValorMobiliario.Controls.Add(this.cboValorMobiliario);
            this.grpValorMobiliario.Controls.Add(this.lblDescricao);
            this.grpValorMobiliario.Controls.Add(this.txtDescricao);
            this.grpValorMobiliario.Controls.Add(this.lblClasseAcao);
            this.grpValorMobiliario.Controls.Add(this.lblEspecieAcao);
            this.grpValorMobiliario.Controls.Add(this.lblValorMobiliario);
            this.grpValorMobiliario.Location = new System.Drawing.Point(12, 12);
            this.grpValorMobiliario.Name = "grpValorMobiliario";
            this.grpValorMobiliario.Size = new System.Drawing.Size(827, 74);
            this.grpValorMobiliario.TabIndex = 1;
            this.grpValorMobiliario.TabStop = false;
            this.grpValorMobiliario.Tag = "1";
            this.grpValorMobiliario.Text = "VALOR_MOBILIARIO";
            // 
            // cboClasseAcao
            // 
            this.cboClasseAcao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClasseAcao.FormattingEnabled = true;
            this.cboClasseAcao.Location = new System.Drawing.Point(331, 41);
            this.cboClasseAcao.Name = "cboClasseAcao";
            this.cboClasseAcao.Size = new System.Drawing.Size(137, 21);
            this.cboClasseAcao.TabIndex = 4;
            this.cboClasseAcao.SelectedIndexChanged += new System.EventHandler(this.cboClasseAcao_SelectedIndexChanged);
            this.cboClasseAcao.Leave += new System.EventHandler(this.cboClasseAcao_SelectedIndexChanged);
            // 
            // cboEspecieAcao
            // 
            this.cboEspecieAcao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEspecieAcao.FormattingEnabled = true;
            this.cboEspecieAcao.Location = new System.Drawing.Point(230, 42);
            this.cboEspecieAcao.Name = "cboEspecieAcao";
            this.cboEspecieAcao.Size = new System.Drawing.Size(95, 21);
            this.cboEspecieAcao.TabIndex = 3;
            this.cboEspecieAcao.SelectedIndexChanged += new System.EventHandler(this.cboEspecieAcao_SelectedIndexChanged);
            this.cboEspecieAcao.Leave += new System.EventHandler(this.cboEspecieAcao_SelectedIndexChanged);
            // 
            // cboValorMobiliario
            // 
            this.cboValorMobiliario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboValorMobiliario.FormattingEnabled = true;
            this.cboValorMobiliario.Location = new System.Drawing.Point(9, 42);
            this.cboValorMobiliario.Name = "cboValorMobiliario";
            this.cboValorMobiliario.Size = new System.Drawing.Size(215, 21);
            this.cboValorMobiliario.TabIndex = 2;
            this.cboValorMobiliario.SelectedIndexChanged += new System.EventHandler(this.cboValorMobiliario_SelectedIndexChanged);
            this.cboValorMobiliario.Leave += new System.EventHandler(this.cboValorMobiliario_SelectedIndexChanged);
            // 
            // lblDescricao
            // 
            this.lblDescricao.AutoSize = true;
            this.lblDescricao.Location = new System.Drawing.Point(474, 24);
            this.lblDescricao.Name = "lblDescricao";
            this.lblDescricao.Size = new System.Drawing.Size(200, 13);
            this.lblDescricao.TabIndex = 375;
            this.lblDescricao.Tag = "4";
            this.lblDescricao.Text = "DESCRICAO_VALORES_MOBILIARIOS";
            this.lblDescricao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDescricao
            // 
            this.txtDescricao.Location = new System.Drawing.Point(474, 41);
            this.txtDescricao.MaxLength = 100;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Size = new System.Drawing.Size(342, 20);
            this.txtDescricao.TabIndex = 5;
            this.txtDescricao.Leave += new System.EventHandler(this.txtDescricao_Leave);
            // 
            // lblClasseAcao
            // 
            this.lblClasseAcao.AutoSize = true;
            this.lblClasseAcao.Location = new System.Drawing.Point(328, 25);
            this.lblClasseAcao.Name = "lblClasseAcao";
            this.lblClasseAcao.Size = new System.Drawing.Size(83, 13);
            this.lblClasseAcao.TabIndex = 28;
            this.lblClasseAcao.Tag = "10";
            this.lblClasseAcao.Text = "CLASSE_ACAO";
            // 
            // lblEspecieAcao
            // 
            this.lblEspecieAcao.AutoSize = true;
            this.lblEspecieAcao.Location = new System.Drawing.Point(230, 26);
            this.lblEspecieAcao.Name = "lblEspecieAcao";
            this.lblEspecieAcao.Size = new System.Drawing.Size(87, 13);
            this.lblEspecieAcao.TabIndex = 26;
            this.lblEspecieAcao.Tag = "3";
            this.lblEspecieAcao.Text = "ESPECIE_ACAO";
            // 
            // lblValorMobiliario
            // 
            this.lblValorMobiliario.AutoSize = true;
            this.lblValorMobiliario.Location = new System.Drawing.Point(6, 26);
            this.lblValorMobiliario.Name = "lblValorMobiliario";
            this.lblValorMobiliario.Size = new System.Drawing.Size(111, 13);
            this.lblValorMobiliario.TabIndex = 24;
            this.lblValorMobiliario.Tag = "2";
            this.lblValorMobiliario.Text = "VALOR_MOBILIARIO";
            // 
            // lblEscalaQuantidade
            // 
            this.lblEscalaQuantidade.ForeColor = System.Drawing.Color.Red;
            this.lblEscalaQuantidade.AutoSize = true;
            this.lblEscalaQuantidade.Location = new System.Drawing.Point(115, 109);
            this.lblEscalaQuantidade.Name = "lblEscalaQuantidade";
            this.lblEscalaQuantidade.Size = new System.Drawing.Size(69, 13);
            this.lblEscalaQuantidade.TabIndex = 193;
            this.lblEscalaQuantidade.Tag = "1_1_4_5";
            this.lblEscalaQuantidade.Text = "(UNIDADES)";
            this.lblEscalaQuantidade.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblQuantidade
            // 
            this.lblQuantidade.AutoSize = true;
            this.lblQuantidade.Location = new System.Drawing.Point(18, 107);
            this.lblQuantidade.Name = "lblQuantidade";
            this.lblQuantidade.Size = new System.Drawing.Size(78, 13);
            this.lblQuantidade.TabIndex = 192;
            this.lblQuantidade.Tag = "5";
            this.lblQuantidade.Text = "QUANTIDADE";
            this.lblQuantidade.Click += new System.EventHandler(this.lblQuantidade_Click);
            // 
            // lblRelacaoAcoesCirculacao
            // 
            this.lblRelacaoAcoesCirculacao.AutoSize = true;
            this.lblRelacaoAcoesCirculacao.Location = new System.Drawing.Point(650, 109);
            this.lblRelacaoAcoesCirculacao.Name = "lblRelacaoAcoesCirculacao";
            this.lblRelacaoAcoesCirculacao.Size = new System.Drawing.Size(158, 13);
            this.lblRelacaoAcoesCirculacao.TabIndex = 409;
            this.lblRelacaoAcoesCirculacao.Tag = "8";
            this.lblRelacaoAcoesCirculacao.Text = "Relação A��es em Circulação ";
            this.lblRelacaoAcoesCirculacao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDataDeliberacao
            // 
            this.lblDataDeliberacao.AutoSize = true;
            this.lblDataDeliberacao.Location = new System.Drawing.Point(545, 107);
            this.lblDataDeliberacao.Name = "lblDataDeliberacao";
            this.lblDataDeliberacao.Size = new System.Drawing.Size(105, 17);
            this.lblDataDeliberacao.TabIndex = 411;
            this.lblDataDeliberacao.Tag = "7";
            this.lblDataDeliberacao.Text = "DATA_AQUISICAO";
            this.lblDataDeliberacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gdvValorMobiliarioMantidoTesouraria
            // 
            this.gdvValorMobiliarioMantidoTesouraria.BackColor = System.Drawing.Color.Transparent;
            this.gdvValorMobiliarioMantidoTesouraria.DataGridDataSource = null;
            this.gdvValorMobiliarioMantidoTesouraria.EstaCarregando = false;
            this.gdvValorMobiliarioMantidoTesouraria.Location = new System.Drawing.Point(12, 162);
            this.gdvValorMobiliarioMantidoTesouraria.MensagemErro = "CERTEZA_EXCLUIR";
            this.gdvValorMobiliarioMantidoTesouraria.Name = "gdvValorMobiliarioMantidoTesouraria";
            this.gdvValorMobiliarioMantidoTesouraria.Size = new System.Drawing.Size(827, 264);
            this.gdvValorMobiliarioMantidoTesouraria.TabIndex = 12;
            this.gdvValorMobiliarioMantidoTesouraria.TituloMensagemErro = "EXCLUIR_ITEM";
            this.gdvValorMobiliarioMantidoTesouraria.BotaoIncluirClick += new System.EventHandler(this.gdvValorMobiliarioMantidoTesouraria_BotaoIncluirClick);
            this.gdvValorMobiliarioMantidoTesouraria.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.gdvValorMobiliarioMantidoTesouraria_DataGridRowSelected);
            this.gdvValorMobiliarioMantidoTesouraria.BotaoExcluirClick += new System.EventHandler(this.gdvValorMobiliarioMantidoTesouraria_BotaoExcluirClick);
            this.gdvValorMobiliarioMantidoTesouraria.BotaoSalvarClick += new System.EventHandler(this.gdvValorMobiliarioMantidoTesouraria_BotaoSalvarClick);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(766, 432);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(73, 23);
            this.btnSalvar.TabIndex = 13;
            this.btnSalvar.Tag = "9";
            this.btnSalvar.Text = "SALVAR";
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // mtxtDataDeliberacao
            // 
            this.mtxtDataDeliberacao.Location = new System.Drawing.Point(548, 127);
            this.mtxtDataDeliberacao.Mask = "00/00/0000";
            this.mtxtDataDeliberacao.Name = "mtxtDataDeliberacao";
            this.mtxtDataDeliberacao.Size = new System.Drawing.Size(67, 20);
            this.mtxtDataDeliberacao.TabIndex = 10;
            this.mtxtDataDeliberacao.ValidatingType = typeof(System.DateTime);
            this.mtxtDataDeliberacao.Leave += new System.EventHandler(this.mtxtDataDeliberacao_Leave);
            // 
            // mtxtQuantidade
            // 
            this.mtxtQuantidade.CasasDecimais = 0;
            this.mtxtQuantidade.Location = new System.Drawing.Point(21, 126);
            this.mtxtQuantidade.MaxLength = 17;
            this.mtxtQuantidade.Name = "mtxtQuantidade";
            this.mtxtQuantidade.Size = new System.Drawing.Size(163, 20);
            this.mtxtQuantidade.TabIndex = 6;
            this.mtxtQuantidade.Text = "0";
            this.mtxtQuantidade.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtQuantidade.TextBoxValorModo = default(Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo);
            this.mtxtQuantidade.ValorMaximo = new decimal(new int[] {
            1661992959,
            1808227885,
            5,
            0});
            this.mtxtQuantidade.Leave += new System.EventHandler(this.mtxtQuantidade_Leave);
            // 
            // mtxtPorcentagemRelacaoAcoesCirculacao
            // 
            this.mtxtPorcentagemRelacaoAcoesCirculacao.CasasDecimais = 6;
            this.mtxtPorcentagemRelacaoAcoesCirculacao.Location = new System.Drawing.Point(721, 126);
            this.mtxtPorcentagemRelacaoAcoesCirculacao.MaxLength = 10;
            this.mtxtPorcentagemRelacaoAcoesCirculacao.Name = "mtxtPorcentagemRelacaoAcoesCirculacao";
            this.mtxtPorcentagemRelacaoAcoesCirculacao.Size = new System.Drawing.Size(107, 20);
            this.mtxtPorcentagemRelacaoAcoesCirculacao.TabIndex = 11;
            this.mtxtPorcentagemRelacaoAcoesCirculacao.Text = "0,000000";
            this.mtxtPorcentagemRelacaoAcoesCirculacao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtPorcentagemRelacaoAcoesCirculacao.TextBoxValorModo = default(Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo);
            this.mtxtPorcentagemRelacaoAcoesCirculacao.ValorMaximo = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mtxtPorcentagemRelacaoAcoesCirculacao.Leave += new System.EventHandler(this.mtxtPorcentagemRelacaoAcoesCirculacao_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(807, 109);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 13);
            this.label1.TabIndex = 425;
            this.label1.Tag = "1_1_4_5";
            this.label1.Text = "(%)";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.mtxtPrecoMedio);
            this.groupBox1.Controls.Add(this.lblPrecoMedio);
            this.groupBox1.Controls.Add(this.lblFatorCotacao);
            this.groupBox1.Controls.Add(this.cboFatorCotacao);
            this.groupBox1.Location = new System.Drawing.Point(190, 95);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(349, 61);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            // 
            // mtxtPrecoMedio
            // 
            this.mtxtPrecoMedio.CasasDecimais = 2;
            this.mtxtPrecoMedio.Location = new System.Drawing.Point(6, 33);
            this.mtxtPrecoMedio.MaxLength = 20;
            this.mtxtPrecoMedio.Name = "mtxtPrecoMedio";
            this.mtxtPrecoMedio.Size = new System.Drawing.Size(182, 20);
            this.mtxtPrecoMedio.TabIndex = 8;
            this.mtxtPrecoMedio.Text = "0,00";
            this.mtxtPrecoMedio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtPrecoMedio.TextBoxValorModo = default(Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo);
            this.mtxtPrecoMedio.ValorMaximo = new decimal(new int[] {
            1874919423,
            2328306,
            0,
            0});
            this.mtxtPrecoMedio.Leave += new System.EventHandler(this.mtxtPrecoMedio_Leave);
            // 
            // lblPrecoMedio
            // 
            this.lblPrecoMedio.AutoSize = true;
            this.lblPrecoMedio.Location = new System.Drawing.Point(6, 12);
            this.lblPrecoMedio.Name = "lblPrecoMedio";
            this.lblPrecoMedio.Size = new System.Drawing.Size(85, 13);
            this.lblPrecoMedio.TabIndex = 413;
            this.lblPrecoMedio.Tag = "6";
            this.lblPrecoMedio.Text = "PRECO_MEDIO";
            this.lblPrecoMedio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFatorCotacao
            // 
            this.lblFatorCotacao.AutoSize = true;
            this.lblFatorCotacao.Location = new System.Drawing.Point(200, 12);
            this.lblFatorCotacao.Name = "lblFatorCotacao";
            this.lblFatorCotacao.Size = new System.Drawing.Size(121, 13);
            this.lblFatorCotacao.TabIndex = 411;
            this.lblFatorCotacao.Tag = "11";
            this.lblFatorCotacao.Text = "FATOR_DE_COTAção";
            this.lblFatorCotacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboFatorCotacao
            // 
            this.cboFatorCotacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFatorCotacao.FormattingEnabled = true;
            this.cboFatorCotacao.Location = new System.Drawing.Point(203, 33);
            this.cboFatorCotacao.Name = "cboFatorCotacao";
            this.cboFatorCotacao.Size = new System.Drawing.Size(130, 21);
            this.cboFatorCotacao.TabIndex = 9;
            this.cboFatorCotacao.SelectedIndexChanged += new System.EventHandler(this.cboFatorCotacao_SelectedIndexChanged);
            this.cboFatorCotacao.Leave += new System.EventHandler(this.cboFatorCotacao_Leave);
            this.cboFatorCotacao.Validated += new System.EventHandler(this.cboFatorCotacao_Validated);
            // 
            // FormularioValoresMobiliariosMantidosTesourariaNovo
            // 
            this.ClientSize = new System.Drawing.Size(849, 465);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mtxtPorcentagemRelacaoAcoesCirculacao);
            this.Controls.Add(this.mtxtQuantidade);
            this.Controls.Add(this.mtxtDataDeliberacao);
            this.Controls.Add(this.gdvValorMobiliarioMantidoTesouraria);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.lblDataDeliberacao);
            this.Controls.Add(this.lblRelacaoAcoesCirculacao);
            this.Controls.Add(this.lblEscalaQuantidade);
            this.Controls.Add(this.lblQuantidade);
            this.Controls.Add(this.grpValorMobiliario);
            this.Name = "FormularioValoresMobiliariosMantidosTesourariaNovo";
            this.Caption = "VALOR_MOBILIARIO_MANTIDO_EM_TESOURARIA";
            this.Load += new System.EventHandler(this.FormularioValoresMobiliariosMantidosTesourariaNovo_Load);
            this.Shown += new System.EventHandler(this.FormularioValoresMobiliariosMantidosTesourariaNovo_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.grpValorMobiliario.ResumeLayout(false);
            this.grpValorMobiliario.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpValorMobiliario;
        private MetroFramework.Controls.MetroLabel lblDescricao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtDescricao;
        private MetroFramework.Controls.MetroLabel lblClasseAcao;
        private MetroFramework.Controls.MetroLabel lblEspecieAcao;
        private MetroFramework.Controls.MetroLabel lblValorMobiliario;
        private MetroFramework.Controls.MetroLabel lblEscalaQuantidade;
        private MetroFramework.Controls.MetroLabel lblQuantidade;
        private MetroFramework.Controls.MetroLabel lblRelacaoAcoesCirculacao;
        private MetroFramework.Controls.MetroLabel lblDataDeliberacao;
        private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado gdvValorMobiliarioMantidoTesouraria;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnSalvar;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cboValorMobiliario;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cboEspecieAcao;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cboClasseAcao;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData mtxtDataDeliberacao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor mtxtQuantidade;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor mtxtPorcentagemRelacaoAcoesCirculacao;
        private MetroFramework.Controls.MetroLabel label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor mtxtPrecoMedio;
        private MetroFramework.Controls.MetroLabel lblPrecoMedio;
        private MetroFramework.Controls.MetroLabel lblFatorCotacao;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cboFatorCotacao;
    }
}
