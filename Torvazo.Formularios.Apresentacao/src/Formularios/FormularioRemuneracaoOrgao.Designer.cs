namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioRemuneracaoOrgao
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
            this.lblExercicioSocial = new MetroFramework.Controls.MetroLabel();
            this.cboExercicioSocial = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblOrgao = new MetroFramework.Controls.MetroLabel();
            this.cmbOrgadoAdm = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblMoeda = new MetroFramework.Controls.MetroLabel();
            this.mtxtValorMaior = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblValorMaior = new MetroFramework.Controls.MetroLabel();
            this.lblQuantidade = new MetroFramework.Controls.MetroLabel();
            this.lblMoeda2 = new MetroFramework.Controls.MetroLabel();
            this.mtxtValorMenor = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblValorMenor = new MetroFramework.Controls.MetroLabel();
            this.lblMoeda3 = new MetroFramework.Controls.MetroLabel();
            this.mtxtValorMedio = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblValorMedio = new MetroFramework.Controls.MetroLabel();
            this.dgvRem = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.bttSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.mtxtObs = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblObservacao = new MetroFramework.Controls.MetroLabel();
            this.mtxtQuantidade = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.SuspendLayout();
            // 
            // lblExercicioSocial
            // 
            this.lblExercicioSocial.AutoSize = true;
            this.lblExercicioSocial.Location = new System.Drawing.Point(12, 5);
            this.lblExercicioSocial.Name = "lblExercicioSocial";
            this.lblExercicioSocial.Size = new System.Drawing.Size(108, 13);
            this.lblExercicioSocial.TabIndex = 165;
            this.lblExercicioSocial.Tag = "1";
            this.lblExercicioSocial.Text = "EXERCICIO_SOCIAL";
            this.lblExercicioSocial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboExercicioSocial
            // 
            this.cboExercicioSocial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExercicioSocial.FormattingEnabled = true;
            this.cboExercicioSocial.Location = new System.Drawing.Point(12, 23);
            this.cboExercicioSocial.Name = "cboExercicioSocial";
            this.cboExercicioSocial.Size = new System.Drawing.Size(237, 21);
            this.cboExercicioSocial.TabIndex = 1;
            this.cboExercicioSocial.SelectedIndexChanged += new System.EventHandler(this.cboExercicioSocial_SelectedIndexChanged);
            this.cboExercicioSocial.Validated += new System.EventHandler(this.cboExercicioSocial_Validated);
            // 
            // lblOrgao
            // 
            this.lblOrgao.AutoSize = true;
            this.lblOrgao.Location = new System.Drawing.Point(12, 51);
            this.lblOrgao.Name = "lblOrgao";
            this.lblOrgao.Size = new System.Drawing.Size(227, 13);
            this.lblOrgao.TabIndex = 167;
            this.lblOrgao.Tag = "2";
            this.lblOrgao.Text = "ORGAO_DA_ADMINISTRACAO(COMPLETO)";
            this.lblOrgao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbOrgadoAdm
            // 
            this.cmbOrgadoAdm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrgadoAdm.FormattingEnabled = true;
            this.cmbOrgadoAdm.Location = new System.Drawing.Point(12, 69);
            this.cmbOrgadoAdm.Name = "cmbOrgadoAdm";
            this.cmbOrgadoAdm.Size = new System.Drawing.Size(237, 21);
            this.cmbOrgadoAdm.TabIndex = 2;
            this.cmbOrgadoAdm.SelectedIndexChanged += new System.EventHandler(this.cmbOrgaoAdm_SelectedIndexChanged);
            this.cmbOrgadoAdm.Validated += new System.EventHandler(this.cmbOrgaoAdm_Validated);
            // 
            // lblMoeda
            // 
            this.lblMoeda.ForeColor = System.Drawing.Color.Red;
            this.lblMoeda.AutoSize = true;
            this.lblMoeda.Location = new System.Drawing.Point(189, 146);
            this.lblMoeda.Name = "lblMoeda";
            this.lblMoeda.Size = new System.Drawing.Size(72, 13);
            this.lblMoeda.TabIndex = 392;
            this.lblMoeda.Tag = "1_1_4_5";
            this.lblMoeda.Text = "(REAIS_MIL) ou (REAIS)";
            // 
            // mtxtValorMaior
            // 
            this.mtxtValorMaior.Location = new System.Drawing.Point(12, 164);
            this.mtxtValorMaior.MaxLength = 19;
            this.mtxtValorMaior.Name = "mtxtValorMaior";
            this.mtxtValorMaior.Size = new System.Drawing.Size(238, 20);
            this.mtxtValorMaior.TabIndex = 4;
            this.mtxtValorMaior.Text = "0,00";
            this.mtxtValorMaior.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorMaior.Validated += new System.EventHandler(this.mtxtValorMaior_Validated);
            this.mtxtValorMaior.Leave += new System.EventHandler(this.mtxtValorMaiorMembro_Leave);
            // 
            // lblValorMaior
            // 
            this.lblValorMaior.AutoSize = true;
            this.lblValorMaior.Location = new System.Drawing.Point(9, 146);
            this.lblValorMaior.Name = "lblValorMaior";
            this.lblValorMaior.Size = new System.Drawing.Size(174, 13);
            this.lblValorMaior.TabIndex = 390;
            this.lblValorMaior.Tag = "4";
            this.lblValorMaior.Text = "VALOR_MAIOR_REMUNERACAO";
            this.lblValorMaior.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblQuantidade
            // 
            this.lblQuantidade.AutoSize = true;
            this.lblQuantidade.Location = new System.Drawing.Point(12, 96);
            this.lblQuantidade.Name = "lblQuantidade";
            this.lblQuantidade.Size = new System.Drawing.Size(137, 13);
            this.lblQuantidade.TabIndex = 389;
            this.lblQuantidade.Tag = "3";
            this.lblQuantidade.Text = "N�MERO_DE_MEMBROS";
            this.lblQuantidade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMoeda2
            // 
            this.lblMoeda2.ForeColor = System.Drawing.Color.Red;
            this.lblMoeda2.AutoSize = true;
            this.lblMoeda2.Location = new System.Drawing.Point(189, 196);
            this.lblMoeda2.Name = "lblMoeda2";
            this.lblMoeda2.Size = new System.Drawing.Size(74, 13);
            this.lblMoeda2.TabIndex = 395;
            this.lblMoeda2.Tag = "1_1_4_5";
            this.lblMoeda2.Text = "(REAIS_MIL) ou (REAIS)";
            // 
            // mtxtValorMenor
            // 
            this.mtxtValorMenor.Location = new System.Drawing.Point(13, 214);
            this.mtxtValorMenor.MaxLength = 19;
            this.mtxtValorMenor.Name = "mtxtValorMenor";
            this.mtxtValorMenor.Size = new System.Drawing.Size(238, 20);
            this.mtxtValorMenor.TabIndex = 5;
            this.mtxtValorMenor.Text = "0,00";
            this.mtxtValorMenor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorMenor.Validated += new System.EventHandler(this.mtxtValorMenor_Validated);
            this.mtxtValorMenor.Leave += new System.EventHandler(this.mtxtValorMenorMembro_Leave);
            // 
            // lblValorMenor
            // 
            this.lblValorMenor.AutoSize = true;
            this.lblValorMenor.Location = new System.Drawing.Point(9, 196);
            this.lblValorMenor.Name = "lblValorMenor";
            this.lblValorMenor.Size = new System.Drawing.Size(179, 13);
            this.lblValorMenor.TabIndex = 393;
            this.lblValorMenor.Tag = "5";
            this.lblValorMenor.Text = "VALOR_MENOR_REMUNERACAO";
            this.lblValorMenor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMoeda3
            // 
            this.lblMoeda3.ForeColor = System.Drawing.Color.Red;
            this.lblMoeda3.AutoSize = true;
            this.lblMoeda3.Location = new System.Drawing.Point(189, 244);
            this.lblMoeda3.Name = "lblMoeda3";
            this.lblMoeda3.Size = new System.Drawing.Size(70, 13);
            this.lblMoeda3.TabIndex = 398;
            this.lblMoeda3.Tag = "1_1_4_5";
            this.lblMoeda3.Text = "(REAIS_MIL) ou (REAIS)";
            // 
            // mtxtValorMedio
            // 
            this.mtxtValorMedio.Location = new System.Drawing.Point(12, 262);
            this.mtxtValorMedio.MaxLength = 19;
            this.mtxtValorMedio.Name = "mtxtValorMedio";
            this.mtxtValorMedio.Size = new System.Drawing.Size(238, 20);
            this.mtxtValorMedio.TabIndex = 6;
            this.mtxtValorMedio.Text = "0,00";
            this.mtxtValorMedio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorMedio.Validated += new System.EventHandler(this.mtxtValorMedio_Validated);
            this.mtxtValorMedio.Leave += new System.EventHandler(this.mtxtValorMedioMembro_Leave);
            // 
            // lblValorMedio
            // 
            this.lblValorMedio.AutoSize = true;
            this.lblValorMedio.Location = new System.Drawing.Point(9, 244);
            this.lblValorMedio.Name = "lblValorMedio";
            this.lblValorMedio.Size = new System.Drawing.Size(174, 13);
            this.lblValorMedio.TabIndex = 396;
            this.lblValorMedio.Tag = "6";
            this.lblValorMedio.Text = "VALOR_MEDIO_REMUNERACAO";
            this.lblValorMedio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgvRem
            // 
            this.dgvRem.BackColor = System.Drawing.Color.Transparent;
            this.dgvRem.DataGridDataSource = null;
            this.dgvRem.EstaCarregando = false;
            this.dgvRem.Location = new System.Drawing.Point(12, 366);
            this.dgvRem.MensagemErro = "CERTEZA_EXCLUIR";
            this.dgvRem.Name = "dgvRem";
            this.dgvRem.Size = new System.Drawing.Size(570, 145);
            this.dgvRem.TabIndex = 8;
            this.dgvRem.TituloMensagemErro = "EXCLUIR_ITEM";
            this.dgvRem.BotaoIncluirClick += new System.EventHandler(this.gridViewDividas_BotaoIncluirClick);
            this.dgvRem.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvRem_DataGridRowSelected);
            this.dgvRem.BotaoExcluirClick += new System.EventHandler(this.gridViewDividas_BotaoExcluirClick);
            this.dgvRem.DataGridCellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridViewRem_DataGridCellClick);
            this.dgvRem.BotaoSalvarClick += new System.EventHandler(this.gridViewRemuneracao_BotaoSalvarClick);
            // 
            // bttSalvar
            // 
            this.bttSalvar.Location = new System.Drawing.Point(509, 517);
            this.bttSalvar.Name = "bttSalvar";
            this.bttSalvar.Size = new System.Drawing.Size(73, 23);
            this.bttSalvar.TabIndex = 9;
            this.bttSalvar.Tag = "8";
            this.bttSalvar.Text = "SALVAR";
            this.bttSalvar.Click += new System.EventHandler(this.bttSalvar_Click);
            // 
            // mtxtObs
            // 
            this.mtxtObs.Location = new System.Drawing.Point(13, 310);
            this.mtxtObs.MaxLength = 4000;
            this.mtxtObs.Multiline = true;
            this.mtxtObs.Name = "mtxtObs";
            this.mtxtObs.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.mtxtObs.Size = new System.Drawing.Size(570, 50);
            this.mtxtObs.TabIndex = 7;
            this.mtxtObs.Validated += new System.EventHandler(this.mtxtObservacao_Validated);
            this.mtxtObs.Leave += new System.EventHandler(this.mtxtObservacao_Leave);
            // 
            // lblObservacao
            // 
            this.lblObservacao.AutoSize = true;
            this.lblObservacao.Location = new System.Drawing.Point(10, 292);
            this.lblObservacao.Name = "lblObservacao";
            this.lblObservacao.Size = new System.Drawing.Size(80, 13);
            this.lblObservacao.TabIndex = 424;
            this.lblObservacao.Tag = "7";
            this.lblObservacao.Text = "OBSERVAção";
            this.lblObservacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtQuantidade
            // 
            this.mtxtQuantidade.Location = new System.Drawing.Point(12, 114);
            this.mtxtQuantidade.MaxLength = 19;
            this.mtxtQuantidade.Name = "mtxtQuantidade";
            this.mtxtQuantidade.Size = new System.Drawing.Size(137, 20);
            this.mtxtQuantidade.TabIndex = 3;
            this.mtxtQuantidade.Text = "0,00";
            this.mtxtQuantidade.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // FormularioRemuneracaoOrgao
            // 
            this.ClientSize = new System.Drawing.Size(595, 549);
            this.Controls.Add(this.mtxtQuantidade);
            this.Controls.Add(this.mtxtObs);
            this.Controls.Add(this.lblObservacao);
            this.Controls.Add(this.bttSalvar);
            this.Controls.Add(this.dgvRem);
            this.Controls.Add(this.lblMoeda3);
            this.Controls.Add(this.mtxtValorMedio);
            this.Controls.Add(this.lblValorMedio);
            this.Controls.Add(this.lblMoeda2);
            this.Controls.Add(this.mtxtValorMenor);
            this.Controls.Add(this.lblValorMenor);
            this.Controls.Add(this.lblMoeda);
            this.Controls.Add(this.mtxtValorMaior);
            this.Controls.Add(this.lblValorMaior);
            this.Controls.Add(this.lblQuantidade);
            this.Controls.Add(this.lblOrgao);
            this.Controls.Add(this.cmbOrgadoAdm);
            this.Controls.Add(this.lblExercicioSocial);
            this.Controls.Add(this.cboExercicioSocial);
            this.Name = "FormularioRemuneracaoOrgao";
            this.Caption = "REMUNERAção_DOS_ORG�O_CA/DIRETORIA/CF";
            this.Load += new System.EventHandler(this.FormularioRem_Load);
            this.Shown += new System.EventHandler(this.FormularioRem_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroFramework.Controls.MetroLabel lblExercicioSocial;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cboExercicioSocial;
        private MetroFramework.Controls.MetroLabel lblOrgao;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cmbOrgadoAdm;
        private MetroFramework.Controls.MetroLabel lblMoeda;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor mtxtValorMaior;
        private MetroFramework.Controls.MetroLabel lblValorMaior;
        private MetroFramework.Controls.MetroLabel lblQuantidade;
        private MetroFramework.Controls.MetroLabel lblMoeda2;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor mtxtValorMenor;
        private MetroFramework.Controls.MetroLabel lblValorMenor;
        private MetroFramework.Controls.MetroLabel lblMoeda3;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor mtxtValorMedio;
        private MetroFramework.Controls.MetroLabel lblValorMedio;
        private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado dgvRem;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao bttSalvar;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao mtxtObs;
        private MetroFramework.Controls.MetroLabel lblObservacao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor mtxtQuantidade;
    }
}
