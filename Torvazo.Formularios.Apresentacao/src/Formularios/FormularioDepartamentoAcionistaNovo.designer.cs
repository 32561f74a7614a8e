namespace Torvazo.Formularios.Apresentacao.Formularios {
    partial class FormularioDepartamentoAcionistaNovo {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Formulários do Windows

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormularioDepartamentoAcionistaNovo));
            this.txtContato = new Apresentacao.Controles.TextBoxPadrao();
            this.lblContato = new MetroFramework.Controls.MetroLabel();
            this.rdbNaoPossui = new MetroFramework.Controls.MetroRadioButton();
            this.rdbPossui = new MetroFramework.Controls.MetroRadioButton();         
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.btnExcluir = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.grpPossuiDepartamentoAcionista = new System.Windows.Forms.GroupBox();
            this.gdvEndereco = new Apresentacao.Controles.GridViewCustomizado();
            this.panel1 = new MetroFramework.Controls.MetroPanel();
            this.formularioEndereco = new Apresentacao.Controles.FormularioEnderecoUnico();
            this.gdvDepartamentoAcionista = new Apresentacao.Controles.GridViewCustomizado();
            this.label1 = new MetroFramework.Controls.MetroLabel();
            this.label2 = new MetroFramework.Controls.MetroLabel();
            this.mtxtDataInicio = new Apresentacao.Controles.MaskedTextBoxData();
            this.mtxtDataFim = new Apresentacao.Controles.MaskedTextBoxData();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.grpPossuiDepartamentoAcionista.SuspendLayout();
            this.panel1.SuspendLayout();            
            this.SuspendLayout();
            // 
            // txtContato
            // 
            // 
            // 
            // 
            this.txtContato.CustomButton.Image = null;
            this.txtContato.CustomButton.Location = new System.Drawing.Point(485, 1);
            this.txtContato.CustomButton.Name = "";
            this.txtContato.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.txtContato.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtContato.CustomButton.TabIndex = 1;
            this.txtContato.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtContato.CustomButton.UseSelectable = true;
            this.txtContato.CustomButton.Visible = false;
            this.txtContato.Lines = new string[0];
            this.txtContato.Location = new System.Drawing.Point(21, 101);
            this.txtContato.MaxLength = 32767;
            this.txtContato.Name = "txtContato";
            this.txtContato.PasswordChar = '\0';
            this.txtContato.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtContato.SelectedText = "";
            this.txtContato.SelectionLength = 0;
            this.txtContato.SelectionStart = 0;
            this.txtContato.ShortcutsEnabled = true;
            this.txtContato.Size = new System.Drawing.Size(507, 23);
            this.txtContato.TabIndex = 3;
            this.txtContato.UseSelectable = true;
            this.txtContato.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtContato.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtContato.Leave += new System.EventHandler(this.txtContato_Leave);
            // 
            // lblContato
            // 
            this.lblContato.AutoSize = true;
            this.lblContato.Location = new System.Drawing.Point(21, 83);
            this.lblContato.Name = "lblContato";
            this.lblContato.Size = new System.Drawing.Size(48, 15);
            this.lblContato.TabIndex = 3;
            this.lblContato.Tag = "2";
            this.lblContato.Text = "Contato";
            // 
            // rdbNaoPossui
            // 
            this.rdbNaoPossui.AutoSize = true;
            this.rdbNaoPossui.Location = new System.Drawing.Point(73, 19);
            this.rdbNaoPossui.Name = "rdbNaoPossui";
            this.rdbNaoPossui.Size = new System.Drawing.Size(45, 15);
            this.rdbNaoPossui.TabIndex = 2;
            this.rdbNaoPossui.Tag = "1_2";
            this.rdbNaoPossui.Text = "Não";
            this.rdbNaoPossui.UseSelectable = true;
            this.rdbNaoPossui.CheckedChanged += new System.EventHandler(this.rdbNaoPossui_CheckedChanged);
            // 
            // rdbPossui
            // 
            this.rdbPossui.AutoSize = true;
            this.rdbPossui.Checked = true;
            this.rdbPossui.Location = new System.Drawing.Point(11, 19);
            this.rdbPossui.Name = "rdbPossui";
            this.rdbPossui.Size = new System.Drawing.Size(43, 15);
            this.rdbPossui.TabIndex = 1;
            this.rdbPossui.TabStop = true;
            this.rdbPossui.Tag = "1_1";
            this.rdbPossui.Text = "Sim";
            this.rdbPossui.UseSelectable = true;
            this.rdbPossui.CheckedChanged += new System.EventHandler(this.rdbPossui_CheckedChanged);                        
            // 
            // btnSalvar
            // 
            this.btnSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSalvar.ForeColor = System.Drawing.Color.White;
            this.btnSalvar.Location = new System.Drawing.Point(495, 793);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(75, 23);                        
            this.btnSalvar.TabIndex = 10;
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.UseCustomBackColor = true;
            this.btnSalvar.UseCustomForeColor = true;
            this.btnSalvar.UseSelectable = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // btnExcluir
            // 
            this.btnExcluir.BackColor = System.Drawing.Color.SteelBlue;
            this.btnExcluir.ForeColor = System.Drawing.Color.White;
            this.btnExcluir.Location = new System.Drawing.Point(414, 793);
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.Size = new System.Drawing.Size(75, 23);
            this.btnExcluir.TabIndex = 9;
            this.btnExcluir.Text = "Excluir";
            this.btnExcluir.UseCustomBackColor = true;
            this.btnExcluir.UseCustomForeColor = true;
            this.btnExcluir.UseSelectable = true;
            this.btnExcluir.Visible = false;
            this.btnExcluir.Click += new System.EventHandler(this.btnExcluir_Click);
            // 
            // grpPossuiDepartamentoAcionista
            // 
            this.grpPossuiDepartamentoAcionista.Controls.Add(this.rdbPossui);
            this.grpPossuiDepartamentoAcionista.Controls.Add(this.rdbNaoPossui);
            this.grpPossuiDepartamentoAcionista.Location = new System.Drawing.Point(21, 21);
            this.grpPossuiDepartamentoAcionista.Name = "grpPossuiDepartamentoAcionista";
            this.grpPossuiDepartamentoAcionista.Size = new System.Drawing.Size(207, 48);
            this.grpPossuiDepartamentoAcionista.TabIndex = 7;
            this.grpPossuiDepartamentoAcionista.TabStop = false;
            this.grpPossuiDepartamentoAcionista.Tag = "1";
            this.grpPossuiDepartamentoAcionista.Text = "Possui Departamento Acionista?";            
            // 
            // gdvEndereco
            // 
            this.gdvEndereco.BackColor = System.Drawing.Color.Transparent;
            this.gdvEndereco.DataGridDataSource = null;
            this.gdvEndereco.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gdvEndereco.EstaCarregando = false;
            this.gdvEndereco.Location = new System.Drawing.Point(0, 191);
            this.gdvEndereco.MensagemErro = "CERTEZA_EXCLUIR";
            this.gdvEndereco.Name = "gdvEndereco";
            this.gdvEndereco.Size = new System.Drawing.Size(558, 223);
            this.gdvEndereco.TabIndex = 8;
            this.gdvEndereco.TituloMensagemErro = "EXCLUIR_ITEM";
            this.gdvEndereco.UseSelectable = true;
            this.gdvEndereco.BotaoIncluirClick += new System.EventHandler(this.gdvEndereco_BotaoIncluirClick);
            this.gdvEndereco.BotaoExcluirClick += new System.EventHandler(this.gdvEndereco_BotaoExcluirClick);
            this.gdvEndereco.BotaoSalvarClick += new System.EventHandler(this.gdvEndereco_BotaoSalvarClick);
            this.gdvEndereco.DataGridCellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gdvEndereco_DataGridCellClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gdvEndereco);
            this.panel1.Controls.Add(this.formularioEndereco);
            this.panel1.HorizontalScrollbarBarColor = true;
            this.panel1.HorizontalScrollbarHighlightOnWheel = false;
            this.panel1.HorizontalScrollbarSize = 10;
            this.panel1.Location = new System.Drawing.Point(12, 373);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(558, 414);
            this.panel1.TabIndex = 9;
            this.panel1.VerticalScrollbarBarColor = true;
            this.panel1.VerticalScrollbarHighlightOnWheel = false;
            this.panel1.VerticalScrollbarSize = 10;
            // 
            // formularioEndereco
            // 
            this.formularioEndereco.BackColor = System.Drawing.SystemColors.Control;
            this.formularioEndereco.Documento = ((long)(0));
            this.formularioEndereco.Endereco = ((Torvazo.Formularios.Entidades.Endereco)(resources.GetObject("formularioEndereco.Endereco")));
            this.formularioEndereco.ExibeCampoContato = false;
            this.formularioEndereco.Idioma = null;
            this.formularioEndereco.Location = new System.Drawing.Point(9, 3);
            this.formularioEndereco.Name = "formularioEndereco";
            this.formularioEndereco.ObjetoRetorno = null;
            this.formularioEndereco.Size = new System.Drawing.Size(544, 186);
            this.formularioEndereco.TabIndex = 7;
            this.formularioEndereco.TipoDocumento = 0;
            this.formularioEndereco.TipoEndereco = ((short)(0));
            this.formularioEndereco.TituloAlterar = "19";
            this.formularioEndereco.TituloBairro = "4";
            this.formularioEndereco.TituloCaixaPostal = "6";
            this.formularioEndereco.TituloCEP = "5";
            this.formularioEndereco.TituloComplemento = "3";
            this.formularioEndereco.TituloContato = "16";
            this.formularioEndereco.TituloDDDFax = "13";
            this.formularioEndereco.TituloDDDTelefone = "11";
            this.formularioEndereco.TituloEmail = "15";
            this.formularioEndereco.TituloEnderecos = "";
            this.formularioEndereco.TituloEnderecosCadastrados = "";
            this.formularioEndereco.TituloExcluir = "20";
            this.formularioEndereco.TituloFax = "14";
            this.formularioEndereco.TituloIncluir = "17";
            this.formularioEndereco.TituloLimpar = "18";
            this.formularioEndereco.TituloLogradouro = "2";
            this.formularioEndereco.TituloMunicipio = "10";
            this.formularioEndereco.TituloPais = "7";
            this.formularioEndereco.TituloTelefone = "12";
            this.formularioEndereco.TituloTipoEndereco = "1";
            this.formularioEndereco.TituloUF = "8";
            this.formularioEndereco.UseSelectable = true;
            this.formularioEndereco.VersaoDominio = ((short)(0));
            this.formularioEndereco.VersaoDominioRecursivo = ((short)(0));
            this.formularioEndereco.VersaoGrupoQuadroCampo = 0;
            this.formularioEndereco.VersaoLiteral = 0;
            this.formularioEndereco.Load += new System.EventHandler(this.formularioEndereco_Load);
            // 
            // gdvDepartamentoAcionista
            // 
            this.gdvDepartamentoAcionista.BackColor = System.Drawing.Color.Transparent;
            this.gdvDepartamentoAcionista.DataGridDataSource = null;
            this.gdvDepartamentoAcionista.EstaCarregando = false;
            this.gdvDepartamentoAcionista.Location = new System.Drawing.Point(21, 174);
            this.gdvDepartamentoAcionista.MensagemErro = "CERTEZA_EXCLUIR";
            this.gdvDepartamentoAcionista.Name = "gdvDepartamentoAcionista";
            this.gdvDepartamentoAcionista.Size = new System.Drawing.Size(507, 197);
            this.gdvDepartamentoAcionista.TabIndex = 6;
            this.gdvDepartamentoAcionista.TituloMensagemErro = "EXCLUIR_ITEM";
            this.gdvDepartamentoAcionista.UseSelectable = true;
            this.gdvDepartamentoAcionista.BotaoIncluirClick += new System.EventHandler(this.gdvDepartamentoAcionista_BotaoIncluirClick);
            this.gdvDepartamentoAcionista.BotaoExcluirClick += new System.EventHandler(this.gdvDepartamentoAcionista_BotaoExcluirClick);
            this.gdvDepartamentoAcionista.BotaoSalvarClick += new System.EventHandler(this.gdvDepartamentoAcionista_BotaoSalvarClick);
            this.gdvDepartamentoAcionista.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.gdvDepartamentoAcionista_DataGridRowSelected);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 127);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 15);
            this.label1.TabIndex = 11;
            this.label1.Tag = "3";
            this.label1.Text = "DATA_INICIO";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(145, 127);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 15);
            this.label2.TabIndex = 12;
            this.label2.Tag = "4";
            this.label2.Text = "DATA_FIM";
            // 
            // mtxtDataInicio
            // 
            this.mtxtDataInicio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataInicio.Culture = new System.Globalization.CultureInfo("pt-BR");
            this.mtxtDataInicio.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.mtxtDataInicio.Location = new System.Drawing.Point(21, 145);
            this.mtxtDataInicio.Mask = "00/00/0000";
            this.mtxtDataInicio.Name = "mtxtDataInicio";
            this.mtxtDataInicio.Size = new System.Drawing.Size(67, 23);
            this.mtxtDataInicio.TabIndex = 4;
            this.mtxtDataInicio.ValidatingType = typeof(System.DateTime);
            this.mtxtDataInicio.Leave += new System.EventHandler(this.mtxtDataInicio_Leave);
            // 
            // mtxtDataFim
            // 
            this.mtxtDataFim.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataFim.Culture = new System.Globalization.CultureInfo("pt-BR");
            this.mtxtDataFim.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.mtxtDataFim.Location = new System.Drawing.Point(145, 145);
            this.mtxtDataFim.Mask = "00/00/0000";
            this.mtxtDataFim.Name = "mtxtDataFim";
            this.mtxtDataFim.Size = new System.Drawing.Size(67, 23);
            this.mtxtDataFim.TabIndex = 5;
            this.mtxtDataFim.ValidatingType = typeof(System.DateTime);
            this.mtxtDataFim.Leave += new System.EventHandler(this.mtxtDataFim_Leave);
            // 
            // FormularioDepartamentoAcionistaNovo
            // 
            this.Caption = "Departamento Acionista";
            this.ClientSize = new System.Drawing.Size(610, 828);
            this.Controls.Add(this.mtxtDataFim);
            this.Controls.Add(this.mtxtDataInicio);            
            this.Controls.Add(this.gdvDepartamentoAcionista);         
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);            
            this.Controls.Add(this.grpPossuiDepartamentoAcionista);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.btnExcluir);
            this.Controls.Add(this.txtContato);
            this.Controls.Add(this.lblContato);
            this.Name = "FormularioDepartamentoAcionistaNovo";
            this.Load += new System.EventHandler(this.FormularioDepartamentoAcionistaNovo_Load);
            this.Shown += new System.EventHandler(this.FormularioDepartamentoAcionistaNovo_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.grpPossuiDepartamentoAcionista.ResumeLayout(false);
            this.grpPossuiDepartamentoAcionista.PerformLayout();
            this.panel1.ResumeLayout(false);                  
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Apresentacao.Controles.TextBoxPadrao txtContato;
        private MetroFramework.Controls.MetroLabel lblContato;
        private MetroFramework.Controls.MetroRadioButton rdbNaoPossui;
        private MetroFramework.Controls.MetroRadioButton rdbPossui;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnSalvar;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnExcluir;
        private System.Windows.Forms.GroupBox grpPossuiDepartamentoAcionista;
        private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado gdvEndereco;
        private MetroFramework.Controls.MetroPanel panel1;
        private Apresentacao.Controles.GridViewCustomizado gdvDepartamentoAcionista;
        private MetroFramework.Controls.MetroLabel label1;
        private MetroFramework.Controls.MetroLabel label2;
        private Apresentacao.Controles.MaskedTextBoxData mtxtDataInicio;
        private Apresentacao.Controles.MaskedTextBoxData mtxtDataFim;
        private Apresentacao.Controles.FormularioEnderecoUnico formularioEndereco;


    }
}
