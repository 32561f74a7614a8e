namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioNivelEndividamentoEmissor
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
            this.lblMoeda = new MetroFramework.Controls.MetroLabel();
            this.lblIndiceEndividamento = new MetroFramework.Controls.MetroLabel();
            this.lblMontante_Total_Divida = new MetroFramework.Controls.MetroLabel();
            this.lblOutrosIndicesEndividamento = new MetroFramework.Controls.MetroLabel();
            this.bttSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.textJustificativaSubstituicao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblJustificativaSubstituicao = new MetroFramework.Controls.MetroLabel();
            this.mtxtIndiceEndividamento = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.mtxtMontanteTotalDivida = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.cboExerciciosSociais = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblExerciciosSociais = new MetroFramework.Controls.MetroLabel();
            this.gdvNivelEndividamento = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.lblTipoDeIndice = new MetroFramework.Controls.MetroLabel();
            this.cboTipoDeIndice = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMoeda
            // 
            this.lblMoeda.AutoSize = true;
            this.lblMoeda.ForeColor = System.Drawing.Color.Red;
            this.lblMoeda.Location = new System.Drawing.Point(651, 8);
            this.lblMoeda.Name = "lblMoeda";
            this.lblMoeda.Size = new System.Drawing.Size(43, 15);
            this.lblMoeda.TabIndex = 77;
            this.lblMoeda.Tag = "1_1_4_5";
            this.lblMoeda.Text = "(REAIS)";
            this.lblMoeda.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblIndiceEndividamento
            // 
            this.lblIndiceEndividamento.AutoSize = true;
            this.lblIndiceEndividamento.Location = new System.Drawing.Point(425, 54);
            this.lblIndiceEndividamento.Name = "lblIndiceEndividamento";
            this.lblIndiceEndividamento.Size = new System.Drawing.Size(140, 15);
            this.lblIndiceEndividamento.TabIndex = 75;
            this.lblIndiceEndividamento.Tag = "2";
            this.lblIndiceEndividamento.Text = "INDICE_ENDIVIDAMENTO";
            this.lblIndiceEndividamento.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMontante_Total_Divida
            // 
            this.lblMontante_Total_Divida.AutoSize = true;
            this.lblMontante_Total_Divida.Location = new System.Drawing.Point(424, 8);
            this.lblMontante_Total_Divida.Name = "lblMontante_Total_Divida";
            this.lblMontante_Total_Divida.Size = new System.Drawing.Size(151, 15);
            this.lblMontante_Total_Divida.TabIndex = 74;
            this.lblMontante_Total_Divida.Tag = "1";
            this.lblMontante_Total_Divida.Text = "MONTANTE_TOTAL_DIVIDA";
            this.lblMontante_Total_Divida.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOutrosIndicesEndividamento
            // 
            this.lblOutrosIndicesEndividamento.AutoSize = true;
            this.lblOutrosIndicesEndividamento.Location = new System.Drawing.Point(0, 0);
            this.lblOutrosIndicesEndividamento.Name = "lblOutrosIndicesEndividamento";
            this.lblOutrosIndicesEndividamento.Size = new System.Drawing.Size(100, 23);
            this.lblOutrosIndicesEndividamento.TabIndex = 0;
            // 
            // bttSalvar
            // 
            this.bttSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.bttSalvar.Enabled = false;
            this.bttSalvar.ForeColor = System.Drawing.Color.White;
            this.bttSalvar.Location = new System.Drawing.Point(623, 593);
            this.bttSalvar.Name = "bttSalvar";
            this.bttSalvar.Size = new System.Drawing.Size(73, 23);
            this.bttSalvar.TabIndex = 5;
            this.bttSalvar.Tag = "3";
            this.bttSalvar.Text = "SALVAR";
            this.bttSalvar.UseCustomBackColor = true;
            this.bttSalvar.UseCustomForeColor = true;
            this.bttSalvar.UseSelectable = true;
            this.bttSalvar.Click += new System.EventHandler(this.bttSalvar_Click);
            // 
            // textJustificativaSubstituicao
            // 
            this.textJustificativaSubstituicao.CustomButton.Image = null;
            this.textJustificativaSubstituicao.CustomButton.Location = new System.Drawing.Point(536, 2);
            this.textJustificativaSubstituicao.CustomButton.Name = "";
            this.textJustificativaSubstituicao.CustomButton.Size = new System.Drawing.Size(135, 135);
            this.textJustificativaSubstituicao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textJustificativaSubstituicao.CustomButton.TabIndex = 1;
            this.textJustificativaSubstituicao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textJustificativaSubstituicao.CustomButton.UseSelectable = true;
            this.textJustificativaSubstituicao.CustomButton.Visible = false;
            this.textJustificativaSubstituicao.Lines = new string[0];
            this.textJustificativaSubstituicao.Location = new System.Drawing.Point(22, 114);
            this.textJustificativaSubstituicao.MaxLength = 4000;
            this.textJustificativaSubstituicao.Multiline = true;
            this.textJustificativaSubstituicao.Name = "textJustificativaSubstituicao";
            this.textJustificativaSubstituicao.PasswordChar = '\0';
            this.textJustificativaSubstituicao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textJustificativaSubstituicao.SelectedText = "";
            this.textJustificativaSubstituicao.SelectionLength = 0;
            this.textJustificativaSubstituicao.SelectionStart = 0;
            this.textJustificativaSubstituicao.ShortcutsEnabled = true;
            this.textJustificativaSubstituicao.Size = new System.Drawing.Size(674, 140);
            this.textJustificativaSubstituicao.TabIndex = 4;
            this.textJustificativaSubstituicao.UseSelectable = true;
            this.textJustificativaSubstituicao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.textJustificativaSubstituicao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.textJustificativaSubstituicao.Leave += new System.EventHandler(this.textJustificativaSubstituicao_Leave);
            // 
            // lblJustificativaSubstituicao
            // 
            this.lblJustificativaSubstituicao.AutoSize = true;
            this.lblJustificativaSubstituicao.Location = new System.Drawing.Point(19, 96);
            this.lblJustificativaSubstituicao.Name = "lblJustificativaSubstituicao";
            this.lblJustificativaSubstituicao.Size = new System.Drawing.Size(203, 15);
            this.lblJustificativaSubstituicao.TabIndex = 168;
            this.lblJustificativaSubstituicao.Tag = "4";
            this.lblJustificativaSubstituicao.Text = "OUTRO_INDICE_DE_ENDIVIDAMENTO";
            this.lblJustificativaSubstituicao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtIndiceEndividamento
            // 
            this.mtxtIndiceEndividamento.CasasDecimais = 8;
            this.mtxtIndiceEndividamento.CustomButton.Image = null;
            this.mtxtIndiceEndividamento.CustomButton.Location = new System.Drawing.Point(253, 2);
            this.mtxtIndiceEndividamento.CustomButton.Name = "";
            this.mtxtIndiceEndividamento.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtIndiceEndividamento.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtIndiceEndividamento.CustomButton.TabIndex = 1;
            this.mtxtIndiceEndividamento.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtIndiceEndividamento.CustomButton.UseSelectable = true;
            this.mtxtIndiceEndividamento.CustomButton.Visible = false;
            this.mtxtIndiceEndividamento.Lines = new string[] {
        "0,00000000"};
            this.mtxtIndiceEndividamento.Location = new System.Drawing.Point(425, 72);
            this.mtxtIndiceEndividamento.MaxLength = 16;
            this.mtxtIndiceEndividamento.Name = "mtxtIndiceEndividamento";
            this.mtxtIndiceEndividamento.PasswordChar = '\0';
            this.mtxtIndiceEndividamento.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtIndiceEndividamento.SelectedText = "";
            this.mtxtIndiceEndividamento.SelectionLength = 0;
            this.mtxtIndiceEndividamento.SelectionStart = 0;
            this.mtxtIndiceEndividamento.ShortcutsEnabled = true;
            this.mtxtIndiceEndividamento.Size = new System.Drawing.Size(271, 20);
            this.mtxtIndiceEndividamento.TabIndex = 3;
            this.mtxtIndiceEndividamento.Text = "0,00000000";
            this.mtxtIndiceEndividamento.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtIndiceEndividamento.TextBoxValorModo = default(Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo);
            this.mtxtIndiceEndividamento.UseSelectable = true;
            this.mtxtIndiceEndividamento.ValorMaximo = new decimal(new int[] {
            -1530494977,
            232830,
            0,
            524288});
            this.mtxtIndiceEndividamento.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtIndiceEndividamento.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtIndiceEndividamento.Leave += new System.EventHandler(this.mtxtIndiceEndividamento_Leave);
            // 
            // mtxtMontanteTotalDivida
            // 
            this.mtxtMontanteTotalDivida.CasasDecimais = 2;
            this.mtxtMontanteTotalDivida.CustomButton.Image = null;
            this.mtxtMontanteTotalDivida.CustomButton.Location = new System.Drawing.Point(253, 2);
            this.mtxtMontanteTotalDivida.CustomButton.Name = "";
            this.mtxtMontanteTotalDivida.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtMontanteTotalDivida.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtMontanteTotalDivida.CustomButton.TabIndex = 1;
            this.mtxtMontanteTotalDivida.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtMontanteTotalDivida.CustomButton.UseSelectable = true;
            this.mtxtMontanteTotalDivida.CustomButton.Visible = false;
            this.mtxtMontanteTotalDivida.Lines = new string[] {
        "0,00"};
            this.mtxtMontanteTotalDivida.Location = new System.Drawing.Point(425, 25);
            this.mtxtMontanteTotalDivida.MaxLength = 20;
            this.mtxtMontanteTotalDivida.Name = "mtxtMontanteTotalDivida";
            this.mtxtMontanteTotalDivida.PasswordChar = '\0';
            this.mtxtMontanteTotalDivida.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtMontanteTotalDivida.SelectedText = "";
            this.mtxtMontanteTotalDivida.SelectionLength = 0;
            this.mtxtMontanteTotalDivida.SelectionStart = 0;
            this.mtxtMontanteTotalDivida.ShortcutsEnabled = true;
            this.mtxtMontanteTotalDivida.Size = new System.Drawing.Size(271, 20);
            this.mtxtMontanteTotalDivida.TabIndex = 1;
            this.mtxtMontanteTotalDivida.Text = "0,00";
            this.mtxtMontanteTotalDivida.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtMontanteTotalDivida.TextBoxValorModo = default(Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo);
            this.mtxtMontanteTotalDivida.UseSelectable = true;
            this.mtxtMontanteTotalDivida.ValorMaximo = new decimal(new int[] {
            1874919423,
            2328306,
            0,
            0});
            this.mtxtMontanteTotalDivida.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtMontanteTotalDivida.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtMontanteTotalDivida.Leave += new System.EventHandler(this.mtxtMontanteTotalDivida_Leave);
            // 
            // cboExerciciosSociais
            // 
            this.cboExerciciosSociais.FormattingEnabled = true;
            this.cboExerciciosSociais.ItemHeight = 19;
            this.cboExerciciosSociais.Location = new System.Drawing.Point(22, 24);
            this.cboExerciciosSociais.Name = "cboExerciciosSociais";
            this.cboExerciciosSociais.Size = new System.Drawing.Size(130, 25);
            this.cboExerciciosSociais.TabIndex = 0;
            this.cboExerciciosSociais.UseSelectable = true;
            this.cboExerciciosSociais.SelectedIndexChanged += new System.EventHandler(this.cboExerciciosSociais_SelectedIndexChanged);
            // 
            // lblExerciciosSociais
            // 
            this.lblExerciciosSociais.AutoSize = true;
            this.lblExerciciosSociais.Location = new System.Drawing.Point(19, 7);
            this.lblExerciciosSociais.Name = "lblExerciciosSociais";
            this.lblExerciciosSociais.Size = new System.Drawing.Size(151, 15);
            this.lblExerciciosSociais.TabIndex = 170;
            this.lblExerciciosSociais.Tag = "5";
            this.lblExerciciosSociais.Text = "MONTANTE_TOTAL_DIVIDA";
            this.lblExerciciosSociais.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gdvNivelEndividamento
            // 
            this.gdvNivelEndividamento.BackColor = System.Drawing.Color.Transparent;
            this.gdvNivelEndividamento.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gdvNivelEndividamento.DataGridDataSource = null;
            this.gdvNivelEndividamento.EstaCarregando = false;
            this.gdvNivelEndividamento.Location = new System.Drawing.Point(22, 260);
            this.gdvNivelEndividamento.MensagemErro = "CERTEZA_EXCLUIR";
            this.gdvNivelEndividamento.Name = "gdvNivelEndividamento";
            this.gdvNivelEndividamento.Size = new System.Drawing.Size(674, 329);
            this.gdvNivelEndividamento.TabIndex = 5;
            this.gdvNivelEndividamento.TituloMensagemErro = "EXCLUIR_ITEM";
            this.gdvNivelEndividamento.UseSelectable = true;
            this.gdvNivelEndividamento.BotaoIncluirClick += new System.EventHandler(this.gdvNivelEndividamento_BotaoIncluirClick);
            this.gdvNivelEndividamento.BotaoExcluirClick += new System.EventHandler(this.gdvNivelEndividamento_BotaoExcluirClick);
            this.gdvNivelEndividamento.BotaoSalvarClick += new System.EventHandler(this.gdvNivelEndividamento_BotaoSalvarClick);
            this.gdvNivelEndividamento.DataGridCellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gdvNivelEndividamento_DataGridCellClick);
            this.gdvNivelEndividamento.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.gdvNivelEndividamento_DataGridRowSelected);
            // 
            // lblTipoDeIndice
            // 
            this.lblTipoDeIndice.AutoSize = true;
            this.lblTipoDeIndice.Location = new System.Drawing.Point(18, 51);
            this.lblTipoDeIndice.Name = "lblTipoDeIndice";
            this.lblTipoDeIndice.Size = new System.Drawing.Size(54, 15);
            this.lblTipoDeIndice.TabIndex = 420;
            this.lblTipoDeIndice.Tag = "6";
            this.lblTipoDeIndice.Text = "Índice......";
            // 
            // cboTipoDeIndice
            // 
            this.cboTipoDeIndice.FormattingEnabled = true;
            this.cboTipoDeIndice.ItemHeight = 19;
            this.cboTipoDeIndice.Location = new System.Drawing.Point(22, 68);
            this.cboTipoDeIndice.Name = "cboTipoDeIndice";
            this.cboTipoDeIndice.Size = new System.Drawing.Size(368, 25);
            this.cboTipoDeIndice.TabIndex = 2;
            this.cboTipoDeIndice.UseSelectable = true;
            this.cboTipoDeIndice.SelectedIndexChanged += new System.EventHandler(this.cboTipoDeIndice_SelectedIndexChanged);
            // 
            // FormularioNivelEndividamentoEmissor
            // 
            this.Caption = "NIVEL_ENDIVIDAMENTO_EMISSOR";
            this.ClientSize = new System.Drawing.Size(730, 528);
            this.Controls.Add(this.cboTipoDeIndice);
            this.Controls.Add(this.lblTipoDeIndice);
            this.Controls.Add(this.gdvNivelEndividamento);
            this.Controls.Add(this.lblExerciciosSociais);
            this.Controls.Add(this.cboExerciciosSociais);
            this.Controls.Add(this.mtxtMontanteTotalDivida);
            this.Controls.Add(this.mtxtIndiceEndividamento);
            this.Controls.Add(this.textJustificativaSubstituicao);
            this.Controls.Add(this.lblJustificativaSubstituicao);
            this.Controls.Add(this.bttSalvar);
            this.Controls.Add(this.lblMoeda);
            this.Controls.Add(this.lblIndiceEndividamento);
            this.Controls.Add(this.lblMontante_Total_Divida);
            this.Name = "FormularioNivelEndividamentoEmissor";
            this.Load += new System.EventHandler(this.FormularioNivelEndividamentoEmissor_Load);
            this.Shown += new System.EventHandler(this.FormularioNivelEndividamentoEmissor_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroFramework.Controls.MetroLabel lblMoeda;
        private MetroFramework.Controls.MetroLabel lblIndiceEndividamento;
        private MetroFramework.Controls.MetroLabel lblMontante_Total_Divida;
        private MetroFramework.Controls.MetroLabel lblOutrosIndicesEndividamento;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao bttSalvar;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao textJustificativaSubstituicao;
        private MetroFramework.Controls.MetroLabel lblJustificativaSubstituicao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor mtxtIndiceEndividamento;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor mtxtMontanteTotalDivida;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cboExerciciosSociais;
        private MetroFramework.Controls.MetroLabel lblExerciciosSociais;
        private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado gdvNivelEndividamento;
        private MetroFramework.Controls.MetroLabel lblTipoDeIndice;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cboTipoDeIndice;
    }
}
