namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioPolíticaNegociacaoValoresMobiliarios
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpPoliticaNegociacao = new System.Windows.Forms.GroupBox();
            this.txtRelacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblVedacao = new MetroFramework.Controls.MetroLabel();
            this.txtPrincipaisCaracteristicas = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblPrincipaisCaracteristicas = new MetroFramework.Controls.MetroLabel();
            this.lblDataAceitacao = new MetroFramework.Controls.MetroLabel();
            this.grpPessoaVinculadas = new System.Windows.Forms.GroupBox();
            this.dgvPessoasVinculadas = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.txtCargoFuncoes = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblNomeParteRelacionada = new MetroFramework.Controls.MetroLabel();
            this.bttSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.mtxtDataTransacao = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblOrgaoResp = new MetroFramework.Controls.MetroLabel();
            this.txtOrgaoResp = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.grpPoliticaNegociacao.SuspendLayout();
            this.grpPessoaVinculadas.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPoliticaNegociacao
            // 
            this.grpPoliticaNegociacao.Controls.Add(this.txtRelacao);
            this.grpPoliticaNegociacao.Controls.Add(this.lblVedacao);
            this.grpPoliticaNegociacao.Controls.Add(this.txtPrincipaisCaracteristicas);
            this.grpPoliticaNegociacao.Controls.Add(this.lblPrincipaisCaracteristicas);
            this.grpPoliticaNegociacao.Location = new System.Drawing.Point(11, 315);
            this.grpPoliticaNegociacao.Name = "grpPoliticaNegociacao";
            this.grpPoliticaNegociacao.Size = new System.Drawing.Size(720, 317);
            this.grpPoliticaNegociacao.TabIndex = 2;
            this.grpPoliticaNegociacao.TabStop = false;
            this.grpPoliticaNegociacao.Tag = "4";
            this.grpPoliticaNegociacao.Text = "POLITICA_DE_NEGOCIACAO";
            // 
            // txtRelacao
            // 
            // 
            // 
            // 
            this.txtRelacao.CustomButton.Image = null;
            this.txtRelacao.CustomButton.Location = new System.Drawing.Point(580, 2);
            this.txtRelacao.CustomButton.Name = "";
            this.txtRelacao.CustomButton.Size = new System.Drawing.Size(115, 115);
            this.txtRelacao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtRelacao.CustomButton.TabIndex = 1;
            this.txtRelacao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtRelacao.CustomButton.UseSelectable = true;
            this.txtRelacao.CustomButton.Visible = false;
            this.txtRelacao.Lines = new string[0];
            this.txtRelacao.Location = new System.Drawing.Point(8, 193);
            this.txtRelacao.MaxLength = 4000;
            this.txtRelacao.Multiline = true;
            this.txtRelacao.Name = "txtRelacao";
            this.txtRelacao.PasswordChar = '\0';
            this.txtRelacao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRelacao.SelectedText = "";
            this.txtRelacao.SelectionLength = 0;
            this.txtRelacao.SelectionStart = 0;
            this.txtRelacao.ShortcutsEnabled = true;
            this.txtRelacao.Size = new System.Drawing.Size(698, 120);
            this.txtRelacao.TabIndex = 3;
            this.txtRelacao.UseSelectable = true;
            this.txtRelacao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtRelacao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtRelacao.Validated += new System.EventHandler(this.txtRelacao_Validated);
            // 
            // lblVedacao
            // 
            this.lblVedacao.AutoSize = true;
            this.lblVedacao.Location = new System.Drawing.Point(5, 171);
            this.lblVedacao.Name = "lblVedacao";
            this.lblVedacao.Size = new System.Drawing.Size(336, 15);
            this.lblVedacao.TabIndex = 150;
            this.lblVedacao.Tag = "6";
            this.lblVedacao.Text = "PERIODO_DE_VEDACAO_E_DESCRICAO_DOS_PROCEDIMENTOS";
            this.lblVedacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPrincipaisCaracteristicas
            // 
            // 
            // 
            // 
            this.txtPrincipaisCaracteristicas.CustomButton.Image = null;
            this.txtPrincipaisCaracteristicas.CustomButton.Location = new System.Drawing.Point(581, 2);
            this.txtPrincipaisCaracteristicas.CustomButton.Name = "";
            this.txtPrincipaisCaracteristicas.CustomButton.Size = new System.Drawing.Size(115, 115);
            this.txtPrincipaisCaracteristicas.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtPrincipaisCaracteristicas.CustomButton.TabIndex = 1;
            this.txtPrincipaisCaracteristicas.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtPrincipaisCaracteristicas.CustomButton.UseSelectable = true;
            this.txtPrincipaisCaracteristicas.CustomButton.Visible = false;
            this.txtPrincipaisCaracteristicas.Lines = new string[0];
            this.txtPrincipaisCaracteristicas.Location = new System.Drawing.Point(7, 43);
            this.txtPrincipaisCaracteristicas.MaxLength = 4000;
            this.txtPrincipaisCaracteristicas.Multiline = true;
            this.txtPrincipaisCaracteristicas.Name = "txtPrincipaisCaracteristicas";
            this.txtPrincipaisCaracteristicas.PasswordChar = '\0';
            this.txtPrincipaisCaracteristicas.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPrincipaisCaracteristicas.SelectedText = "";
            this.txtPrincipaisCaracteristicas.SelectionLength = 0;
            this.txtPrincipaisCaracteristicas.SelectionStart = 0;
            this.txtPrincipaisCaracteristicas.ShortcutsEnabled = true;
            this.txtPrincipaisCaracteristicas.Size = new System.Drawing.Size(699, 120);
            this.txtPrincipaisCaracteristicas.TabIndex = 2;
            this.txtPrincipaisCaracteristicas.UseSelectable = true;
            this.txtPrincipaisCaracteristicas.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtPrincipaisCaracteristicas.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtPrincipaisCaracteristicas.Validated += new System.EventHandler(this.txtPrincipaisCaracteristicas_Validated);
            // 
            // lblPrincipaisCaracteristicas
            // 
            this.lblPrincipaisCaracteristicas.AutoSize = true;
            this.lblPrincipaisCaracteristicas.Location = new System.Drawing.Point(5, 21);
            this.lblPrincipaisCaracteristicas.Name = "lblPrincipaisCaracteristicas";
            this.lblPrincipaisCaracteristicas.Size = new System.Drawing.Size(167, 15);
            this.lblPrincipaisCaracteristicas.TabIndex = 148;
            this.lblPrincipaisCaracteristicas.Tag = "5";
            this.lblPrincipaisCaracteristicas.Text = "PRINCIPAIS_CARACTERISTICAS";
            this.lblPrincipaisCaracteristicas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDataAceitacao
            // 
            this.lblDataAceitacao.AutoSize = true;
            this.lblDataAceitacao.Location = new System.Drawing.Point(9, 8);
            this.lblDataAceitacao.Name = "lblDataAceitacao";
            this.lblDataAceitacao.Size = new System.Drawing.Size(112, 15);
            this.lblDataAceitacao.TabIndex = 4;
            this.lblDataAceitacao.Tag = "1";
            this.lblDataAceitacao.Text = "DATA_APROVACAO";
            this.lblDataAceitacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpPessoaVinculadas
            // 
            this.grpPessoaVinculadas.Controls.Add(this.dgvPessoasVinculadas);
            this.grpPessoaVinculadas.Controls.Add(this.txtCargoFuncoes);
            this.grpPessoaVinculadas.Controls.Add(this.lblNomeParteRelacionada);
            this.grpPessoaVinculadas.Location = new System.Drawing.Point(11, 62);
            this.grpPessoaVinculadas.Name = "grpPessoaVinculadas";
            this.grpPessoaVinculadas.Size = new System.Drawing.Size(720, 244);
            this.grpPessoaVinculadas.TabIndex = 1;
            this.grpPessoaVinculadas.TabStop = false;
            this.grpPessoaVinculadas.Tag = "2";
            this.grpPessoaVinculadas.Text = "PESSOAS VINCULADAS";
            // 
            // dgvPessoasVinculadas
            // 
            this.dgvPessoasVinculadas.BackColor = System.Drawing.Color.Transparent;
            this.dgvPessoasVinculadas.DataGridDataSource = null;
            this.dgvPessoasVinculadas.EstaCarregando = false;
            this.dgvPessoasVinculadas.Location = new System.Drawing.Point(3, 82);
            this.dgvPessoasVinculadas.MensagemErro = "CERTEZA_EXCLUIR";
            this.dgvPessoasVinculadas.Name = "dgvPessoasVinculadas";
            this.dgvPessoasVinculadas.Size = new System.Drawing.Size(703, 150);
            this.dgvPessoasVinculadas.TabIndex = 1;
            this.dgvPessoasVinculadas.TituloMensagemErro = "EXCLUIR_ITEM";
            this.dgvPessoasVinculadas.UseSelectable = true;
            this.dgvPessoasVinculadas.BotaoIncluirClick += new System.EventHandler(this.dgvPessoasVinculadas_BotaoIncluirClick);
            this.dgvPessoasVinculadas.BotaoExcluirClick += new System.EventHandler(this.dgvPessoasVinculadas_BotaoExcluirClick);
            this.dgvPessoasVinculadas.BotaoSalvarClick += new System.EventHandler(this.dgvPessoasVinculadas_BotaoSalvarClick);
            this.dgvPessoasVinculadas.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvPessoasVinculadas_DataGridRowSelected);
            // 
            // txtCargoFuncoes
            // 
            // 
            // 
            // 
            this.txtCargoFuncoes.CustomButton.Image = null;
            this.txtCargoFuncoes.CustomButton.Location = new System.Drawing.Point(662, 2);
            this.txtCargoFuncoes.CustomButton.Name = "";
            this.txtCargoFuncoes.CustomButton.Size = new System.Drawing.Size(35, 35);
            this.txtCargoFuncoes.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtCargoFuncoes.CustomButton.TabIndex = 1;
            this.txtCargoFuncoes.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtCargoFuncoes.CustomButton.UseSelectable = true;
            this.txtCargoFuncoes.CustomButton.Visible = false;
            this.txtCargoFuncoes.Lines = new string[0];
            this.txtCargoFuncoes.Location = new System.Drawing.Point(6, 35);
            this.txtCargoFuncoes.MaxLength = 1000;
            this.txtCargoFuncoes.Multiline = true;
            this.txtCargoFuncoes.Name = "txtCargoFuncoes";
            this.txtCargoFuncoes.PasswordChar = '\0';
            this.txtCargoFuncoes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCargoFuncoes.SelectedText = "";
            this.txtCargoFuncoes.SelectionLength = 0;
            this.txtCargoFuncoes.SelectionStart = 0;
            this.txtCargoFuncoes.ShortcutsEnabled = true;
            this.txtCargoFuncoes.Size = new System.Drawing.Size(700, 40);
            this.txtCargoFuncoes.TabIndex = 0;
            this.txtCargoFuncoes.UseSelectable = true;
            this.txtCargoFuncoes.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtCargoFuncoes.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtCargoFuncoes.Validated += new System.EventHandler(this.txtCargoFuncoes_Validated);
            // 
            // lblNomeParteRelacionada
            // 
            this.lblNomeParteRelacionada.AutoSize = true;
            this.lblNomeParteRelacionada.Location = new System.Drawing.Point(6, 20);
            this.lblNomeParteRelacionada.Name = "lblNomeParteRelacionada";
            this.lblNomeParteRelacionada.Size = new System.Drawing.Size(134, 15);
            this.lblNomeParteRelacionada.TabIndex = 123;
            this.lblNomeParteRelacionada.Tag = "3";
            this.lblNomeParteRelacionada.Text = "CARGO_E/OU_FUNCOES";
            this.lblNomeParteRelacionada.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bttSalvar
            // 
            this.bttSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.bttSalvar.ForeColor = System.Drawing.Color.White;
            this.bttSalvar.Location = new System.Drawing.Point(644, 650);
            this.bttSalvar.Name = "bttSalvar";
            this.bttSalvar.Size = new System.Drawing.Size(73, 23);
            this.bttSalvar.TabIndex = 5;
            this.bttSalvar.Tag = "7";
            this.bttSalvar.Text = "SALVAR";
            this.bttSalvar.UseCustomBackColor = true;
            this.bttSalvar.UseCustomForeColor = true;
            this.bttSalvar.UseSelectable = true;
            this.bttSalvar.Click += new System.EventHandler(this.bttSalvar_Click);
            // 
            // mtxtDataTransacao
            // 
            this.mtxtDataTransacao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataTransacao.Location = new System.Drawing.Point(12, 26);
            this.mtxtDataTransacao.Mask = "00/00/0000";
            this.mtxtDataTransacao.Name = "mtxtDataTransacao";
            this.mtxtDataTransacao.Size = new System.Drawing.Size(78, 22);
            this.mtxtDataTransacao.TabIndex = 0;
            this.mtxtDataTransacao.ValidatingType = typeof(System.DateTime);
            this.mtxtDataTransacao.Enter += new System.EventHandler(this.mtxtDataTransacao_Enter);
            this.mtxtDataTransacao.Leave += new System.EventHandler(this.mtxtDataTransacao_Leave);
            this.mtxtDataTransacao.Validated += new System.EventHandler(this.mtxtDataTransacao_Validated);
            // 
            // lblOrgaoResp
            // 
            this.lblOrgaoResp.AutoSize = true;
            this.lblOrgaoResp.Location = new System.Drawing.Point(178, 9);
            this.lblOrgaoResp.Name = "lblOrgaoResp";
            this.lblOrgaoResp.Size = new System.Drawing.Size(235, 15);
            this.lblOrgaoResp.TabIndex = 155;
            this.lblOrgaoResp.Tag = "8";
            this.lblOrgaoResp.Text = "ORGAO_RESPONSAVEL_PELA_APROVACAO";
            this.lblOrgaoResp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtOrgaoResp
            // 
            // 
            // 
            // 
            this.txtOrgaoResp.CustomButton.Image = null;
            this.txtOrgaoResp.CustomButton.Location = new System.Drawing.Point(532, 2);
            this.txtOrgaoResp.CustomButton.Name = "";
            this.txtOrgaoResp.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtOrgaoResp.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtOrgaoResp.CustomButton.TabIndex = 1;
            this.txtOrgaoResp.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtOrgaoResp.CustomButton.UseSelectable = true;
            this.txtOrgaoResp.CustomButton.Visible = false;
            this.txtOrgaoResp.Lines = new string[0];
            this.txtOrgaoResp.Location = new System.Drawing.Point(181, 28);
            this.txtOrgaoResp.MaxLength = 40;
            this.txtOrgaoResp.Name = "txtOrgaoResp";
            this.txtOrgaoResp.PasswordChar = '\0';
            this.txtOrgaoResp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOrgaoResp.SelectedText = "";
            this.txtOrgaoResp.SelectionLength = 0;
            this.txtOrgaoResp.SelectionStart = 0;
            this.txtOrgaoResp.ShortcutsEnabled = true;
            this.txtOrgaoResp.Size = new System.Drawing.Size(550, 20);
            this.txtOrgaoResp.TabIndex = 0;
            this.txtOrgaoResp.UseSelectable = true;
            this.txtOrgaoResp.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtOrgaoResp.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtOrgaoResp.Validated += new System.EventHandler(this.txtOrgaoResp_Validated);
            // 
            // FormularioPolíticaNegociacaoValoresMobiliarios
            // 
            this.Caption = "POLITICA_DE_NEGOCIACAO_DE_VALORES_MOBILIARIOS";
            this.ClientSize = new System.Drawing.Size(783, 542);
            this.Controls.Add(this.lblOrgaoResp);
            this.Controls.Add(this.txtOrgaoResp);
            this.Controls.Add(this.bttSalvar);
            this.Controls.Add(this.mtxtDataTransacao);
            this.Controls.Add(this.grpPessoaVinculadas);
            this.Controls.Add(this.lblDataAceitacao);
            this.Controls.Add(this.grpPoliticaNegociacao);
            this.Name = "FormularioPolíticaNegociacaoValoresMobiliarios";
            this.Load += new System.EventHandler(this.FormularioPolíticaNegociacaoValoresMobiliariosNovo_Load);
            this.Shown += new System.EventHandler(this.FormularioPolíticaNegociacaoValoresMobiliariosNovo_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.grpPoliticaNegociacao.ResumeLayout(false);
            this.grpPoliticaNegociacao.PerformLayout();
            this.grpPessoaVinculadas.ResumeLayout(false);
            this.grpPessoaVinculadas.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.GroupBox grpPoliticaNegociacao;
        private Controles.TextBoxPadrao txtRelacao;
        private MetroFramework.Controls.MetroLabel lblVedacao;
        private Controles.TextBoxPadrao txtPrincipaisCaracteristicas;
        private MetroFramework.Controls.MetroLabel lblPrincipaisCaracteristicas;
        private MetroFramework.Controls.MetroLabel lblDataAceitacao;
        private System.Windows.Forms.GroupBox grpPessoaVinculadas;
        private Controles.GridViewCustomizado dgvPessoasVinculadas;
        private Controles.TextBoxPadrao txtCargoFuncoes;
        private MetroFramework.Controls.MetroLabel lblNomeParteRelacionada;
        private Controles.MaskedTextBoxData mtxtDataTransacao;
        private Controles.ButtonPadrao bttSalvar;
        private MetroFramework.Controls.MetroLabel lblOrgaoResp;
        private Controles.TextBoxPadrao txtOrgaoResp;
    }
}
