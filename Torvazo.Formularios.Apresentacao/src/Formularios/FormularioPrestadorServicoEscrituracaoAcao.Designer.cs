namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioPrestadorServicoEscrituracaoAcao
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormularioPrestadorServicoEscrituracaoAcao));
            this.txtNome = new Controles.TextBoxCustomizado();
            this.txtDataIni = new Controles.MaskedTextBoxData();
            this.lblDataIni = new MetroFramework.Controls.MetroLabel();
            this.lblCNPJ = new MetroFramework.Controls.MetroLabel();
            this.lblNome = new MetroFramework.Controls.MetroLabel();
            this.rdbSim = new MetroFramework.Controls.MetroRadioButton();
            this.rdbNao = new MetroFramework.Controls.MetroRadioButton();
            this.txtCNPJ = new Controles.MaskedTextBoxCnpj();
            this.txtDataFim = new Controles.MaskedTextBoxData();
            this.lblDataFim = new MetroFramework.Controls.MetroLabel();
            this.bttSalvar = new Controles.ButtonPadrao();
            this.objEndereco = new Controles.FormularioEnderecoUnico();
            this.gridPrestador = new Controles.GridViewCustomizado();
            this.grpExistePrestador = new System.Windows.Forms.GroupBox();
            this.gdvEndereco = new Controles.GridViewCustomizado();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.grpExistePrestador.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtNome
            // 
            this.txtNome.BackColor = System.Drawing.Color.Transparent;
            this.txtNome.ColunasAutoComplete = null;
            this.txtNome.ConfiguracaoColunasAutoComplete = null;
            this.txtNome.DataSourceAutoComplete = null;
            this.txtNome.ExibeCabecalhoAutoComplete = true;
            this.txtNome.IndexAutoComplete = 0;
            this.txtNome.Location = new System.Drawing.Point(20, 93);
            this.txtNome.MaxLength = 0;
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new System.Drawing.Size(503, 20);
            this.txtNome.TabIndex = 3;
            this.txtNome.Tag = "1";
            this.txtNome.TamanhoMaximoAutoComplete = 0;
            this.txtNome.TitulosCabecalhoAutoComplete = null;
            this.txtNome.Leave += new System.EventHandler(this.txtNome_Leave);
            // 
            // txtDataIni
            // 
            this.txtDataIni.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDataIni.Culture = new System.Globalization.CultureInfo("");
            this.txtDataIni.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtDataIni.Location = new System.Drawing.Point(212, 136);
            this.txtDataIni.Mask = "00/00/0000";
            this.txtDataIni.Name = "txtDataIni";
            this.txtDataIni.Size = new System.Drawing.Size(80, 23);
            this.txtDataIni.TabIndex = 5;
            this.txtDataIni.Tag = "4";
            this.txtDataIni.ValidatingType = typeof(System.DateTime);
            this.txtDataIni.TextChanged += new System.EventHandler(this.txtDataIni_TextChanged);
            this.txtDataIni.Leave += new System.EventHandler(this.txtDataIni_Leave);
            // 
            // lblDataIni
            // 
            this.lblDataIni.AutoSize = true;
            this.lblDataIni.Location = new System.Drawing.Point(212, 115);
            this.lblDataIni.Name = "lblDataIni";
            this.lblDataIni.Size = new System.Drawing.Size(70, 15);
            this.lblDataIni.TabIndex = 21;
            this.lblDataIni.Tag = "3";
            this.lblDataIni.Text = "DATA_Início:";
            this.lblDataIni.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCNPJ
            // 
            this.lblCNPJ.AutoSize = true;
            this.lblCNPJ.Location = new System.Drawing.Point(20, 116);
            this.lblCNPJ.Name = "lblCNPJ";
            this.lblCNPJ.Size = new System.Drawing.Size(49, 15);
            this.lblCNPJ.TabIndex = 18;
            this.lblCNPJ.Tag = "2";
            this.lblCNPJ.Text = "C.N.P.J.:";
            this.lblCNPJ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNome
            // 
            this.lblNome.AutoSize = true;
            this.lblNome.Location = new System.Drawing.Point(20, 75);
            this.lblNome.Name = "lblNome";
            this.lblNome.Size = new System.Drawing.Size(44, 15);
            this.lblNome.TabIndex = 17;
            this.lblNome.Tag = "1";
            this.lblNome.Text = "NOME:";
            this.lblNome.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rdbSim
            // 
            this.rdbSim.AutoSize = true;
            this.rdbSim.Checked = true;
            this.rdbSim.Location = new System.Drawing.Point(20, 20);
            this.rdbSim.Name = "rdbSim";
            this.rdbSim.Size = new System.Drawing.Size(43, 15);
            this.rdbSim.TabIndex = 1;
            this.rdbSim.TabStop = true;
            this.rdbSim.Tag = " 6_1";
            this.rdbSim.Text = "Sim";
            this.rdbSim.UseSelectable = true;
            this.rdbSim.CheckedChanged += new System.EventHandler(this.rdbSim_CheckedChanged);
            this.rdbSim.Click += new System.EventHandler(this.rdbSim_Click);
            // 
            // rdbNao
            // 
            this.rdbNao.AutoSize = true;
            this.rdbNao.Location = new System.Drawing.Point(74, 20);
            this.rdbNao.Name = "rdbNao";
            this.rdbNao.Size = new System.Drawing.Size(45, 15);
            this.rdbNao.TabIndex = 2;
            this.rdbNao.Tag = "6_2";
            this.rdbNao.Text = "Não";
            this.rdbNao.UseSelectable = true;
            this.rdbNao.CheckedChanged += new System.EventHandler(this.rdbNao_CheckedChanged);
            this.rdbNao.Click += new System.EventHandler(this.rdbNao_Click);
            // 
            // txtCNPJ
            // 
            this.txtCNPJ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCNPJ.Culture = new System.Globalization.CultureInfo("");
            this.txtCNPJ.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtCNPJ.Location = new System.Drawing.Point(20, 136);
            this.txtCNPJ.Mask = "00.000.000/0000-00";
            this.txtCNPJ.Name = "txtCNPJ";
            this.txtCNPJ.Size = new System.Drawing.Size(120, 23);
            this.txtCNPJ.TabIndex = 4;
            this.txtCNPJ.Tag = "2";
            this.txtCNPJ.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtCNPJ.TextChanged += new System.EventHandler(this.txtCNPJ_TextChanged);
            this.txtCNPJ.Leave += new System.EventHandler(this.txtCNPJ_Leave);
            // 
            // txtDataFim
            // 
            this.txtDataFim.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDataFim.Culture = new System.Globalization.CultureInfo("");
            this.txtDataFim.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtDataFim.Location = new System.Drawing.Point(372, 136);
            this.txtDataFim.Mask = "00/00/0000";
            this.txtDataFim.Name = "txtDataFim";
            this.txtDataFim.Size = new System.Drawing.Size(80, 23);
            this.txtDataFim.TabIndex = 6;
            this.txtDataFim.Tag = "5";
            this.txtDataFim.ValidatingType = typeof(System.DateTime);
            this.txtDataFim.TextChanged += new System.EventHandler(this.txtDataFim_TextChanged);
            this.txtDataFim.Leave += new System.EventHandler(this.txtDataFim_Leave);
            // 
            // lblDataFim
            // 
            this.lblDataFim.AutoSize = true;
            this.lblDataFim.Location = new System.Drawing.Point(372, 116);
            this.lblDataFim.Name = "lblDataFim";
            this.lblDataFim.Size = new System.Drawing.Size(76, 15);
            this.lblDataFim.TabIndex = 28;
            this.lblDataFim.Tag = "4";
            this.lblDataFim.Text = "DATA_FINAL:";
            this.lblDataFim.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bttSalvar
            // 
            this.bttSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.bttSalvar.ForeColor = System.Drawing.Color.White;
            this.bttSalvar.Location = new System.Drawing.Point(450, 878);
            this.bttSalvar.Name = "bttSalvar";
            this.bttSalvar.Size = new System.Drawing.Size(73, 23);
            this.bttSalvar.TabIndex = 9;
            this.bttSalvar.Tag = "16";
            this.bttSalvar.Text = "Salvar";
            this.bttSalvar.UseCustomBackColor = true;
            this.bttSalvar.UseCustomForeColor = true;
            this.bttSalvar.UseSelectable = true;
            this.bttSalvar.Click += new System.EventHandler(this.bttSalvar_Click);
            // 
            // objEndereco
            // 
            this.objEndereco.BackColor = System.Drawing.SystemColors.Control;
            this.objEndereco.Documento = ((long)(0));
            this.objEndereco.Endereco = ((Torvazo.Formularios.Entidades.Endereco)(resources.GetObject("objEndereco.Endereco")));
            this.objEndereco.ExibeCampoContato = false;
            this.objEndereco.Idioma = null;
            this.objEndereco.Location = new System.Drawing.Point(20, 427);
            this.objEndereco.Name = "objEndereco";
            this.objEndereco.ObjetoRetorno = null;
            this.objEndereco.Size = new System.Drawing.Size(553, 190);
            this.objEndereco.TabIndex = 7;
            this.objEndereco.TipoDocumento = 0;
            this.objEndereco.TipoEndereco = ((short)(0));
            this.objEndereco.TituloAlterar = "19";
            this.objEndereco.TituloBairro = "4";
            this.objEndereco.TituloCaixaPostal = "6";
            this.objEndereco.TituloCEP = "5";
            this.objEndereco.TituloComplemento = "3";
            this.objEndereco.TituloContato = "16";
            this.objEndereco.TituloDDDFax = "13";
            this.objEndereco.TituloDDDTelefone = "11";
            this.objEndereco.TituloEmail = "15";
            this.objEndereco.TituloEnderecos = "";
            this.objEndereco.TituloEnderecosCadastrados = "";
            this.objEndereco.TituloExcluir = "20";
            this.objEndereco.TituloFax = "14";
            this.objEndereco.TituloIncluir = "17";
            this.objEndereco.TituloLimpar = "18";
            this.objEndereco.TituloLogradouro = "2";
            this.objEndereco.TituloMunicipio = "10";
            this.objEndereco.TituloPais = "7";
            this.objEndereco.TituloTelefone = "12";
            this.objEndereco.TituloTipoEndereco = "1";
            this.objEndereco.TituloUF = "8";
            this.objEndereco.UseSelectable = true;
            this.objEndereco.VersaoDominio = ((short)(0));
            this.objEndereco.VersaoDominioRecursivo = ((short)(0));
            this.objEndereco.VersaoGrupoQuadroCampo = 0;
            this.objEndereco.VersaoLiteral = 0;
            // 
            // gridPrestador
            // 
            this.gridPrestador.BackColor = System.Drawing.Color.Transparent;
            this.gridPrestador.DataGridDataSource = null;
            this.gridPrestador.EstaCarregando = false;
            this.gridPrestador.Location = new System.Drawing.Point(15, 9);
            this.gridPrestador.MensagemErro = "CERTEZA_EXCLUIR";
            this.gridPrestador.Name = "gridPrestador";
            this.gridPrestador.Size = new System.Drawing.Size(503, 203);
            this.gridPrestador.TabIndex = 8;
            this.gridPrestador.TituloMensagemErro = "EXCLUIR_ITEM";
            this.gridPrestador.UseSelectable = true;
            this.gridPrestador.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.gridPrestador_DataGridRowSelected);
            this.gridPrestador.Load += new System.EventHandler(this.gridPrestador_Load);
            // 
            // grpExistePrestador
            // 
            this.grpExistePrestador.Controls.Add(this.rdbSim);
            this.grpExistePrestador.Controls.Add(this.rdbNao);
            this.grpExistePrestador.Location = new System.Drawing.Point(20, 16);
            this.grpExistePrestador.Name = "grpExistePrestador";
            this.grpExistePrestador.Size = new System.Drawing.Size(180, 48);
            this.grpExistePrestador.TabIndex = 0;
            this.grpExistePrestador.TabStop = false;
            this.grpExistePrestador.Tag = "6";
            this.grpExistePrestador.Text = "EXISTE_PRESTADOR";
            // 
            // gdvEndereco
            // 
            this.gdvEndereco.BackColor = System.Drawing.Color.Transparent;
            this.gdvEndereco.DataGridDataSource = null;
            this.gdvEndereco.EstaCarregando = false;
            this.gdvEndereco.Location = new System.Drawing.Point(15, 9);
            this.gdvEndereco.MensagemErro = "CERTEZA_EXCLUIR";
            this.gdvEndereco.Name = "gdvEndereco";
            this.gdvEndereco.Size = new System.Drawing.Size(503, 195);
            this.gdvEndereco.TabIndex = 29;
            this.gdvEndereco.TituloMensagemErro = "EXCLUIR_ITEM";
            this.gdvEndereco.UseSelectable = true;
            this.gdvEndereco.BotaoIncluirClick += new System.EventHandler(this.gdvEndereco_BotaoIncluirClick);
            this.gdvEndereco.BotaoExcluirClick += new System.EventHandler(this.gdvEndereco_BotaoExcluirClick);
            this.gdvEndereco.BotaoSalvarClick += new System.EventHandler(this.gdvEndereco_BotaoSalvarClick);
            this.gdvEndereco.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.gdvEndereco_DataGridRowSelected);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.gridPrestador);
            this.groupBox1.Location = new System.Drawing.Point(20, 197);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(531, 232);
            this.groupBox1.TabIndex = 30;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.gdvEndereco);
            this.groupBox2.Location = new System.Drawing.Point(20, 623);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(531, 238);
            this.groupBox2.TabIndex = 31;
            this.groupBox2.TabStop = false;
            // 
            // FormularioPrestadorServicoEscrituracaoAcao
            // 
            this.Caption = "1_1_5";
            this.ClientSize = new System.Drawing.Size(591, 742);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpExistePrestador);
            this.Controls.Add(this.objEndereco);
            this.Controls.Add(this.bttSalvar);
            this.Controls.Add(this.txtDataFim);
            this.Controls.Add(this.lblDataFim);
            this.Controls.Add(this.txtCNPJ);
            this.Controls.Add(this.txtNome);
            this.Controls.Add(this.txtDataIni);
            this.Controls.Add(this.lblDataIni);
            this.Controls.Add(this.lblCNPJ);
            this.Controls.Add(this.lblNome);
            this.MaximizeBox = false;
            this.Name = "FormularioPrestadorServicoEscrituracaoAcao";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormularioPrestadorServicoEscrituracaoAcao_FormClosing);
            this.Load += new System.EventHandler(this.FormularioPrestadorServicoEscrituracaoAcao_Load);
            this.Shown += new System.EventHandler(this.FormularioPrestadorServicoEscrituracaoAcao_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.grpExistePrestador.ResumeLayout(false);
            this.grpExistePrestador.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Controles.GridViewCustomizado gridPrestador;
        private System.Windows.Forms.GroupBox grpExistePrestador;
        private Controles.GridViewCustomizado gdvEndereco;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
    }
}
