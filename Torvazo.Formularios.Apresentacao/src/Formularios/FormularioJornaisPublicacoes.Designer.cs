namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioJornaisPublicacoes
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

        private void InitializeComponent()
        {
            this.lblExercicioSocial = new MetroFramework.Controls.MetroLabel();
            this.cboExercicioSocial = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblTipoPublicacao = new MetroFramework.Controls.MetroLabel();
            this.cmbTipoPublicacaoUltimoExercicio = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblDataPublicacao = new MetroFramework.Controls.MetroLabel();
            this.dgvJornaisPublicacoes = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.txtJornal = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.txtUF = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.lblUF = new MetroFramework.Controls.MetroLabel();
            this.lblJornal = new MetroFramework.Controls.MetroLabel();
            this.bttSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.mtxtDataPublicacao = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.pnlOutroEstado = new MetroFramework.Controls.MetroPanel();
            this.txtOutroUf = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblOutroUf = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.pnlOutroEstado.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblExercicioSocial
            // 
            this.lblExercicioSocial.AutoSize = true;
            this.lblExercicioSocial.Location = new System.Drawing.Point(18, 20);
            this.lblExercicioSocial.Name = "lblExercicioSocial";
            this.lblExercicioSocial.Size = new System.Drawing.Size(178, 17);
            this.lblExercicioSocial.TabIndex = 165;
            this.lblExercicioSocial.Tag = "1";
            this.lblExercicioSocial.Text = "EXERCICIO_SOCIAL";
            this.lblExercicioSocial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboExercicioSocial
            // 
            this.cboExercicioSocial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExercicioSocial.FormattingEnabled = true;
            this.cboExercicioSocial.Location = new System.Drawing.Point(21, 40);
            this.cboExercicioSocial.Name = "cboExercicioSocial";
            this.cboExercicioSocial.Size = new System.Drawing.Size(198, 21);
            this.cboExercicioSocial.TabIndex = 0;
            this.cboExercicioSocial.SelectedIndexChanged += new System.EventHandler(this.cboExercicioSocial_SelectedIndexChanged);
            this.cboExercicioSocial.Leave += new System.EventHandler(this.cboExercicioSocial_Leave);
            // 
            // lblTipoPublicacao
            // 
            this.lblTipoPublicacao.AutoSize = true;
            this.lblTipoPublicacao.Location = new System.Drawing.Point(247, 20);
            this.lblTipoPublicacao.Name = "lblTipoPublicacao";
            this.lblTipoPublicacao.Size = new System.Drawing.Size(421, 17);
            this.lblTipoPublicacao.TabIndex = 161;
            this.lblTipoPublicacao.Tag = "2";
            this.lblTipoPublicacao.Text = "TIPO_PUBLICACAO";
            this.lblTipoPublicacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbTipoPublicacaoUltimoExercicio
            // 
            this.cmbTipoPublicacaoUltimoExercicio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoPublicacaoUltimoExercicio.FormattingEnabled = true;
            this.cmbTipoPublicacaoUltimoExercicio.Location = new System.Drawing.Point(250, 40);
            this.cmbTipoPublicacaoUltimoExercicio.Name = "cmbTipoPublicacaoUltimoExercicio";
            this.cmbTipoPublicacaoUltimoExercicio.Size = new System.Drawing.Size(549, 21);
            this.cmbTipoPublicacaoUltimoExercicio.TabIndex = 1;
            this.cmbTipoPublicacaoUltimoExercicio.Leave += new System.EventHandler(this.cmbTipoPublicacaoUltimoExercicio_Leave);
            // 
            // lblDataPublicacao
            // 
            this.lblDataPublicacao.AutoSize = true;
            this.lblDataPublicacao.Location = new System.Drawing.Point(690, 75);
            this.lblDataPublicacao.Name = "lblDataPublicacao";
            this.lblDataPublicacao.Size = new System.Drawing.Size(109, 13);
            this.lblDataPublicacao.TabIndex = 162;
            this.lblDataPublicacao.Tag = "5";
            this.lblDataPublicacao.Text = "DATA_PUBLICACAO";
            // 
            // dgvJornaisPublicacoes
            // 
            this.dgvJornaisPublicacoes.BackColor = System.Drawing.Color.Transparent;
            this.dgvJornaisPublicacoes.DataGridDataSource = null;
            this.dgvJornaisPublicacoes.EstaCarregando = false;
            this.dgvJornaisPublicacoes.Location = new System.Drawing.Point(12, 123);
            this.dgvJornaisPublicacoes.MensagemErro = "CERTEZA_EXCLUIR";
            this.dgvJornaisPublicacoes.Name = "dgvJornaisPublicacoes";
            this.dgvJornaisPublicacoes.Size = new System.Drawing.Size(787, 350);
            this.dgvJornaisPublicacoes.TabIndex = 5;
            this.dgvJornaisPublicacoes.TituloMensagemErro = "EXCLUIR_ITEM";
            this.dgvJornaisPublicacoes.BotaoIncluirClick += new System.EventHandler(this.dgvJornaisPublicacoes_BotaoIncluirClick);
            this.dgvJornaisPublicacoes.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvJornaisPublicacoes_DataGridRowSelected);
            this.dgvJornaisPublicacoes.BotaoExcluirClick += new System.EventHandler(this.dgvJornaisPublicacoes_BotaoExcluirClick);
            this.dgvJornaisPublicacoes.BotaoSalvarClick += new System.EventHandler(this.dgvJornaisPublicacoes_BotaoSalvarClick);
            // 
            // txtJornal
            // 
            this.txtJornal.BackColor = System.Drawing.Color.Transparent;
            this.txtJornal.ColunasAutoComplete = null;
            this.txtJornal.ConfiguracaoColunasAutoComplete = null;
            this.txtJornal.DataSourceAutoComplete = null;
            this.txtJornal.ExibeCabecalhoAutoComplete = true;
            this.txtJornal.IndexAutoComplete = 0;
            this.txtJornal.Location = new System.Drawing.Point(21, 97);
            this.txtJornal.MaxLength = 50;
            this.txtJornal.Name = "txtJornal";
            this.txtJornal.Size = new System.Drawing.Size(555, 20);
            this.txtJornal.TabIndex = 2;
            this.txtJornal.TamanhoMaximoAutoComplete = 50;
            this.txtJornal.TitulosCabecalhoAutoComplete = null;
            this.txtJornal.Leave += new System.EventHandler(this.txtJornal_Leave);
            // 
            // txtUF
            // 
            this.txtUF.BackColor = System.Drawing.Color.Transparent;
            this.txtUF.ColunasAutoComplete = null;
            this.txtUF.ConfiguracaoColunasAutoComplete = null;
            this.txtUF.DataSourceAutoComplete = null;
            this.txtUF.ExibeCabecalhoAutoComplete = true;
            this.txtUF.IndexAutoComplete = 0;
            this.txtUF.Location = new System.Drawing.Point(611, 97);
            this.txtUF.MaxLength = 50;
            this.txtUF.Name = "txtUF";
            this.txtUF.Size = new System.Drawing.Size(57, 20);
            this.txtUF.TabIndex = 3;
            this.txtUF.TamanhoMaximoAutoComplete = 50;
            this.txtUF.TitulosCabecalhoAutoComplete = null;
            this.txtUF.AutoCompleteSelecionado += new System.EventHandler(this.txtUF_AutoCompleteSelecionado);
            this.txtUF.Leave += new System.EventHandler(this.txtUF_Leave);
            this.txtUF.Enter += new System.EventHandler(this.txtUF_Enter);
            // 
            // lblUF
            // 
            this.lblUF.AutoSize = true;
            this.lblUF.Location = new System.Drawing.Point(608, 75);
            this.lblUF.Name = "lblUF";
            this.lblUF.Size = new System.Drawing.Size(60, 13);
            this.lblUF.TabIndex = 133;
            this.lblUF.Tag = "4";
            this.lblUF.Text = "UF";
            this.lblUF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblJornal
            // 
            this.lblJornal.AutoSize = true;
            this.lblJornal.Location = new System.Drawing.Point(18, 75);
            this.lblJornal.Name = "lblJornal";
            this.lblJornal.Size = new System.Drawing.Size(216, 13);
            this.lblJornal.TabIndex = 132;
            this.lblJornal.Tag = "3";
            this.lblJornal.Text = "JORNAL";
            this.lblJornal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bttSalvar
            // 
            this.bttSalvar.Location = new System.Drawing.Point(728, 488);
            this.bttSalvar.Name = "bttSalvar";
            this.bttSalvar.Size = new System.Drawing.Size(73, 23);
            this.bttSalvar.TabIndex = 234;
            this.bttSalvar.Tag = "6";
            this.bttSalvar.Text = "SALVAR";
            this.bttSalvar.Click += new System.EventHandler(this.bttSalvar_Click);
            // 
            // mtxtDataPublicacao
            // 
            this.mtxtDataPublicacao.Location = new System.Drawing.Point(693, 97);
            this.mtxtDataPublicacao.Mask = "00/00/0000";
            this.mtxtDataPublicacao.Name = "mtxtDataPublicacao";
            this.mtxtDataPublicacao.Size = new System.Drawing.Size(67, 20);
            this.mtxtDataPublicacao.TabIndex = 4;
            this.mtxtDataPublicacao.ValidatingType = typeof(System.DateTime);
            this.mtxtDataPublicacao.Leave += new System.EventHandler(this.mtxtDataPublicacao_Leave);
            // 
            // pnlOutroEstado
            // 
            this.pnlOutroEstado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlOutroEstado.Controls.Add(this.txtOutroUf);
            this.pnlOutroEstado.Controls.Add(this.lblOutroUf);
            this.pnlOutroEstado.Location = new System.Drawing.Point(611, 123);
            this.pnlOutroEstado.Name = "pnlOutroEstado";
            this.pnlOutroEstado.Size = new System.Drawing.Size(200, 59);
            this.pnlOutroEstado.TabIndex = 236;
            this.pnlOutroEstado.Visible = false;
            // 
            // txtOutroUf
            // 
            this.txtOutroUf.Location = new System.Drawing.Point(10, 23);
            this.txtOutroUf.MaxLength = 100;
            this.txtOutroUf.Name = "txtOutroUf";
            this.txtOutroUf.Size = new System.Drawing.Size(178, 20);
            this.txtOutroUf.TabIndex = 10;
            this.txtOutroUf.Leave += new System.EventHandler(this.txtOutroUf_Leave);
            // 
            // lblOutroUf
            // 
            this.lblOutroUf.AutoSize = true;
            this.lblOutroUf.Location = new System.Drawing.Point(7, 7);
            this.lblOutroUf.Name = "lblOutroUf";
            this.lblOutroUf.Size = new System.Drawing.Size(67, 13);
            this.lblOutroUf.TabIndex = 0;
            this.lblOutroUf.Text = "Nome da UF";
            // 
            // FormularioJornaisPublicacoes
            // 
            this.ClientSize = new System.Drawing.Size(813, 523);
            this.Controls.Add(this.pnlOutroEstado);
            this.Controls.Add(this.lblExercicioSocial);
            this.Controls.Add(this.lblJornal);
            this.Controls.Add(this.lblTipoPublicacao);
            this.Controls.Add(this.cboExercicioSocial);
            this.Controls.Add(this.cmbTipoPublicacaoUltimoExercicio);
            this.Controls.Add(this.txtJornal);
            this.Controls.Add(this.mtxtDataPublicacao);
            this.Controls.Add(this.lblUF);
            this.Controls.Add(this.txtUF);
            this.Controls.Add(this.bttSalvar);
            this.Controls.Add(this.dgvJornaisPublicacoes);
            this.Controls.Add(this.lblDataPublicacao);
            this.Name = "FormularioJornaisPublicacoes";
            this.Caption = "JORNAIS_PUBLICACOES";
            this.Load += new System.EventHandler(this.FormularioJornaisPublicacoes_Load);
            this.Shown += new System.EventHandler(this.FormularioJornaisPublicacoes_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.pnlOutroEstado.ResumeLayout(false);
            this.pnlOutroEstado.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MetroFramework.Controls.MetroLabel lblExercicioSocial;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cboExercicioSocial;
        private MetroFramework.Controls.MetroLabel lblDataPublicacao;
        private MetroFramework.Controls.MetroLabel lblTipoPublicacao;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cmbTipoPublicacaoUltimoExercicio;
        private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado dgvJornaisPublicacoes;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado txtJornal;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado txtUF;
        private MetroFramework.Controls.MetroLabel lblUF;
        private MetroFramework.Controls.MetroLabel lblJornal;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao bttSalvar;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData mtxtDataPublicacao;
        private MetroFramework.Controls.MetroPanel pnlOutroEstado;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtOutroUf;
        private MetroFramework.Controls.MetroLabel lblOutroUf;
    }
}
