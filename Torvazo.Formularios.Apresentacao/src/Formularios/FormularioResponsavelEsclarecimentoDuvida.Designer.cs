using Torvazo.Formularios.Apresentacao.Controles;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public class FormularioResponsavelEsclarecimentoDuvida : FormularioBase, Interface.IFormulario
    {
        private Gerenciador.ResponsavelEsclarecimentoDuvidasGerenciador _gerenciadorResponsavel;

        private MetroFramework.Controls.MetroLabel lblNomeResponsavel;
        private TextBoxCustomizado txtNomeResponsavel;
        private ButtonPadrao bttSalvar;
        private MetroFramework.Controls.MetroLabel lblTelefone;
        private MetroFramework.Controls.MetroLabel lblDDD;
        private MaskedTextBoxDDD mtxtDDD;
        private MaskedTextBoxTelefone mtxtTelefone;
        private TextBoxPadrao txtEmail;
        private MetroFramework.Controls.MetroLabel lblEmail;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.TreeView tvErrosWeb;
        private MetroFramework.Controls.MetroLabel label1;
        private MetroFramework.Controls.MetroLabel label2;
        private ButtonPadrao btImportarArquivoEntregue;

        private Entidades.Documento _documento = null;
        private long _numeroSequencialDocumentoWeb = 0;

        private Gerenciador.DocumentoGerenciador _documentoGerenciador;

        private bool _houveAlteracao;

        /// <summary>
        /// Gets the HouveAlteracao
        /// </summary>
        /// <value>The HouveAlteracao.</value>
        public bool HouveAlteracao
        {
            get {
                return _houveAlteracao; }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region Construtores

        public FormularioResponsavelEsclarecimentoDuvida(Entidades.Documento documento)
        {
            InitializeComponent();
            _documento = documento;
        }
        #endregion
        #region Eventos

        private void FormularioResponsavelEsclarecimentoDuvidas_Load(object sender, System.EventArgs e)
        {
            try
            {
                PopularObjetos();
                ConfiguraControles();
                txtNomeResponsavel.Text = _gerenciadorResponsavel.RetornarNomeResponsavel().Trim();
                mtxtDDD.Text = _gerenciadorResponsavel.RetornarDddResponsavelEsclarecimentoDuvidas();
                mtxtTelefone.Text = _gerenciadorResponsavel.RetornarTelefoneResponsavelEsclarecimentoDuvidas();
                txtEmail.Text = _gerenciadorResponsavel.RetornarEmailResponsavelEsclarecimentoDuvidas().Trim();
                label1.Visible = false;
                label2.Visible = false;
                txtNomeResponsavel.Focus();
            }
            catch (System.Exception ex) 
            {
                ExibirMensagens.Erro(MdiParent, "Erro", ex.Message, ex);
            }
        }
		#endregion

        /// <summary>
        /// PopularObjetos
        /// </summary>
        public void PopularObjetos()
        {
            _gerenciadorResponsavel = new Gerenciador.ResponsavelEsclarecimentoDuvidasGerenciador(_documento.NumeroSequencialDocumento);
        }

        public void ConfiguraControles()
        {
            lblNomeResponsavel.Text = LiteralTraduzida("NOME_RESPONSAVELESCLARECIMENTODUVIDA").DescricaoCompletaLiteral;
            lblTelefone.Text = LiteralTraduzida("TELEFONE_RESPONSAVELESCLARECIMENTODUVIDA").DescricaoCompletaLiteral;
            lblEmail.Text = LiteralTraduzida("EMAIL_RESPONSAVELESCLARECIMENTODUVIDA").DescricaoCompletaLiteral;
            lblDDD.Text = LiteralTraduzida("DDD_RESPONSAVELESCLARECIMENTODUVIDA").DescricaoCompletaLiteral;
            groupBox1.Text = LiteralTraduzida("FORM_RESP_ESCL_DVDA").DescricaoCompletaLiteral;
        }
        
        /// <summary>
        /// Salvar
        /// </summary>
        public void Salvar() 
        {
                _gerenciadorResponsavel.Salvar();
              
        }

        #region Auxiliares

        public void Excluir() { }
        public void Limpar() { }
        public void Validar() 
        {
            this.Validate(); 
        }

        #endregion

        private void btImportarArquivoEntregue_Click(object sender, System.EventArgs e)
        {
            _documentoGerenciador = new Gerenciador.DocumentoGerenciador(this);
            string caminho = _documentoGerenciador.DownloadAutomaticoDocumento(_numeroSequencialDocumentoWeb);
        
            Close();

            FormularioMdi frmMdi = new FormularioMdi();
            frmMdi.controleImportarIpe = false;
            frmMdi.ImportarDocumento(caminho);
        }

        private void bttSalvar_Click(object sender, System.EventArgs e)
        {
            try
            {
                FormularioMdi frmMdi = new FormularioMdi();
                FormularioBase.DocumentoSelecionadoBase = _documento;

                frmMdi.toolStripProgressBar.Value = 0;
                frmMdi.HabilitarDesabilitarControlesStatusStrip(true);
                frmMdi.toolStripProgressBar.PerformStep();

                bool validar = true;

                if (!string.IsNullOrEmpty(txtNomeResponsavel.Text)
                                && !string.IsNullOrEmpty(txtEmail.Text)
                                && !string.IsNullOrEmpty(mtxtDDD.Text)
                                && !string.IsNullOrEmpty(mtxtTelefone.Text))
                {
                    if (_documento.CodigoTipoDocumento == ((int)Entidades.TipoDocumentos.Documento20FPortugues))
                    {
                        int quantidadeCaracteresTelefone = mtxtTelefone.Text.Length;

                        if (quantidadeCaracteresTelefone < 8)
                        {
                            ExibirMensagens.Informacao(MdiParent, "Atenção", "Preencher Telefone corretamente");
                            validar = false;
                        }
                        else
                        {
                            _documento.NumeroTelefoneResp = mtxtTelefone.Text;
                            Gerenciador.DocumentoGerenciador ger = new Gerenciador.DocumentoGerenciador(FormularioBase.DocumentoSelecionadoBase.NumeroSequencialDocumento, this);
                            _documento.NumeroDDDTelResp = mtxtDDD.Text;
                            _documento.NomeLoginResponsavelEntrega = string.Empty;
                            _documento.NomeResponsavel = txtNomeResponsavel.Text.Trim();
                            _documento.EmailResponvael = txtEmail.Text.Trim();
                            ger.AtribuirDadosResponsavel(_documento);
                            ger.AtualizarEnvioIpe();
                        }
                    }
                    else
                    {
                        Salvar();
                    }

                    if (validar)
                    {
                        if (
                             ((Entidades.RegistroNorrovio)(_documento.CompanhiaAberta)).CodigoTipoParticipante != (int)Entidades.TipoParticipante.Procurador
                          && ((Entidades.RegistroNorrovio)(_documento.CompanhiaAberta)).CodigoTipoParticipante != (int)Entidades.TipoParticipante.LiquidanteEspolio
                          && ((Entidades.RegistroNorrovio)(_documento.CompanhiaAberta)).CodigoTipoParticipante != (int)Entidades.TipoParticipante.InventarianteJudicial
                        )
                        {
                            if (System.Configuration.ConfigurationManager.AppSettings["VerificarErrosWeb"] != null &&
                               System.Configuration.ConfigurationManager.AppSettings["VerificarErrosWeb"].ToString() == "1")
                            {

                                progressBar1.Value = 20;
                                bool erroBloqueioExportacao = false;

                                try
                                {
                                    Gerenciador.VerificarErrosNovoGerenciador verificarGerenciadorNovo = new Gerenciador.VerificarErrosNovoGerenciador(FormularioBase.DocumentoSelecionadoBase.NumeroSequencialDocumento);
                                    System.Windows.Forms.TreeNode[] treeErrosWeb = verificarGerenciadorNovo.VerificarWeb(FormularioBase.DocumentoSelecionadoBase, out _numeroSequencialDocumentoWeb);

                                    foreach (System.Windows.Forms.TreeNode node in treeErrosWeb)
                                    {
                                        progressBar1.Value = System.Math.Min(progressBar1.Value + 10, progressBar1.Maximum);
                                        tvErrosWeb.Nodes.Add(node);

                                        if (node.Text.IndexOf("Favor corrigir ou entrar em contato com a área de suporte da NORROVIO") >= 0)
                                        {
                                            erroBloqueioExportacao = true;
                                        }
                                        
                                    }

                                    if (treeErrosWeb.Length > 0)
                                    {
                                        tvErrosWeb.ImageList = new System.Windows.Forms.ImageList();
                                        
                                        tvErrosWeb.ImageList.Images.Add("Erro", System.Drawing.Image.FromFile(System.Windows.Forms.Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", @"") + "Imagens\\Icones\\Erro.png"));
                                        tvErrosWeb.ImageList.Images.Add("Atencao", System.Drawing.Image.FromFile(System.Windows.Forms.Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", @"") + "Imagens\\Icones\\Alerta.png"));

                                        progressBar1.Value = 0;
                                        tvErrosWeb.Visible = true;

                                        if (erroBloqueioExportacao)
                                        {
                                            label1.Visible = true;
                                            label2.Visible = true;
                                            progressBar1.Location = new System.Drawing.Point(374, 390);
                                            Size = new System.Drawing.Size(Size.Width, 440);
                                        }
                                        else
                                        {
                                            label1.Visible = false;
                                            label2.Visible = false;
                                            progressBar1.Location = new System.Drawing.Point(374, 344);
                                            Size = new System.Drawing.Size(Size.Width, 400);
                                        }
                                        ExibirMensagens.Informacao(MdiParent, "", LiteralTraduzida("NAO_FOI_POSSIVEL_GERAR_ARQUIVO_ENTREGA").DescricaoLiteral);
                                        bttSalvar.Enabled = false;

                                        if (_numeroSequencialDocumentoWeb > 0)
                                        {
                                            btImportarArquivoEntregue.Visible = true;
                                            btImportarArquivoEntregue.Enabled = true;
                                        }

                                        return;
                                    }
                                }
                                catch
                                {
                                    progressBar1.Value = 0;
                                }

                            }
                        }

                        progressBar1.Value = 30;
                        string dataControle = FormularioBase.DocumentoSelecionadoBase.DataControle;

                        TreeNodeGrupoQuadroCampoSubCampo grupoAtivo = new TreeNodeGrupoQuadroCampoSubCampo();

                        grupoAtivo.NumeroSequencialDocumento = FormularioBase.DocumentoSelecionadoBase.NumeroSequencialDocumento;
                        grupoAtivo.NumeroSequencialRegistroNorrovio = ((Entidades.RegistroNorrovio)(FormularioBase.DocumentoSelecionadoBase.CompanhiaAberta)).NumeroSequencialRegistroNorrovio;
                        grupoAtivo.CodigoTipoDocumento = FormularioBase.DocumentoSelecionadoBase.CodigoTipoDocumento;
                        grupoAtivo.DataReferenciaDocumento = FormularioBase.DocumentoSelecionadoBase.DataReferenciaDocumento;
                        grupoAtivo.CodigoNorrovio = ((Entidades.RegistroNorrovio)(FormularioBase.DocumentoSelecionadoBase.CompanhiaAberta)).CodigoNorrovio;
                        grupoAtivo.NumeroVersaoDocumento = FormularioBase.DocumentoSelecionadoBase.NumeroVersaoDocumento;
                        grupoAtivo.DataControle = dataControle;
                        grupoAtivo.CodigoClassificacao = FormularioBase.DocumentoSelecionadoBase.CodigoClassificacao;

                        if (grupoAtivo.Arvore == null)
                        {
                            grupoAtivo.Arvore = new Entidades.ArvoreGrupoQuadroCampoSubCampo();
                            grupoAtivo.Arvore.Documento = _documento;
                        }

                        progressBar1.Value = 40;
                        frmMdi.ExportarDocumento(grupoAtivo);

                        this._houveAlteracao = false;

                        frmMdi.toolStripProgressBar.PerformStep();
                        frmMdi.HabilitarDesabilitarControlesStatusStrip(false);
                        progressBar1.Value = 100;

                        Close();
                    }
                }
                else
                {
                    ExibirMensagens.Informacao(this.MdiParent, "", LiteralTraduzida("TODOS_CAMPOS_OBRIGATORIOS").DescricaoLiteral);
                }
            }
            catch (System.Exception ex)
            {
                progressBar1.Value = 0;
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
            }
        }

        private void txtEmail_Leave(object sender, System.EventArgs e)
        {
            Controles.TextBoxPadrao txtPadrao = (Controles.TextBoxPadrao)sender;
            ProvedorErro.SetError(txtPadrao, string.Empty);

            try
            {
                _gerenciadorResponsavel.AtribuirEmailResponsavelEsclarecimentoDuvidas(txtPadrao.Text);
            }
            catch (Excecoes.ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txtPadrao, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Excecoes.TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txtPadrao, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (System.Exception ex)
            {
                ProvedorErro.SetError(txtPadrao, ex.Message);
            }
        }

        private void mtxtTelefone_Leave(object sender, System.EventArgs e)
        {
            Controles.MaskedTextBoxTelefone maskedTextBox = (Controles.MaskedTextBoxTelefone)sender;
            ProvedorErro.SetError(maskedTextBox, string.Empty);

            try
            {
                _gerenciadorResponsavel.AtribuirTelefoneResponsavelEsclarecimentoDuvidas(maskedTextBox.Text);
            }
            catch (Excecoes.ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(maskedTextBox, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Excecoes.TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(maskedTextBox, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (System.Exception ex)
            {
                ProvedorErro.SetError(maskedTextBox, ex.Message);
            }
        }

        private void mtxtDDD_Leave(object sender, System.EventArgs e)
        {
            Controles.MaskedTextBoxDDD maskedTextBoxDDD = (Controles.MaskedTextBoxDDD)sender;
            ProvedorErro.SetError(maskedTextBoxDDD, string.Empty);

            try
            {
                _gerenciadorResponsavel.AtribuirDddResponsavelEsclarecimentoDuvidas(maskedTextBoxDDD.Text);
            }
            catch (Excecoes.ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(maskedTextBoxDDD, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Excecoes.TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(maskedTextBoxDDD, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (System.Exception ex)
            {
                ProvedorErro.SetError(maskedTextBoxDDD, ex.Message);
            }
        }

        private void txtNomeResponsavel_Leave(object sender, System.EventArgs e)
        {
            Controles.TextBoxCustomizado textBoxCustomizado = (Controles.TextBoxCustomizado)sender;
            ProvedorErro.SetError(textBoxCustomizado, string.Empty);

            try
            {
                _gerenciadorResponsavel.AtribuirNomeResponsavel(textBoxCustomizado.Text);
            }
            catch (Excecoes.ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(textBoxCustomizado, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Excecoes.TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(textBoxCustomizado, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (System.Exception ex)
            {
                ProvedorErro.SetError(textBoxCustomizado, ex.Message);
            }
        }

        private void btnExportarBackup_Click(object sender, System.EventArgs e)
        {
            try
            {
                progressBar1.Value = 0;
                FormularioMdi frmMdi = new FormularioMdi();
                frmMdi.toolStripProgressBar.Value = 0;
                frmMdi.HabilitarDesabilitarControlesStatusStrip(true);
                frmMdi.toolStripProgressBar.PerformStep();
                Salvar();
                progressBar1.Value = 10;
                TreeNodeGrupoQuadroCampoSubCampo grupoAtivo = new TreeNodeGrupoQuadroCampoSubCampo();

                grupoAtivo.NumeroSequencialDocumento = FormularioBase.DocumentoSelecionadoBase.NumeroSequencialDocumento;
                grupoAtivo.NumeroSequencialRegistroNorrovio = ((Entidades.RegistroNorrovio)(FormularioBase.DocumentoSelecionadoBase.CompanhiaAberta)).NumeroSequencialRegistroNorrovio;
                grupoAtivo.CodigoTipoDocumento = FormularioBase.DocumentoSelecionadoBase.CodigoTipoDocumento;
                grupoAtivo.DataReferenciaDocumento = FormularioBase.DocumentoSelecionadoBase.DataReferenciaDocumento;
                grupoAtivo.CodigoNorrovio = ((Entidades.RegistroNorrovio)(FormularioBase.DocumentoSelecionadoBase.CompanhiaAberta)).CodigoNorrovio;
                grupoAtivo.NumeroVersaoDocumento = FormularioBase.DocumentoSelecionadoBase.NumeroVersaoDocumento;

                progressBar1.Value = 30;
                frmMdi.ExportarDocumento(grupoAtivo, true);

                this._houveAlteracao = false;

                frmMdi.toolStripProgressBar.PerformStep();
                frmMdi.HabilitarDesabilitarControlesStatusStrip(false);
                progressBar1.Value = 100;

                Close();
            }
            catch (System.Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
            }
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormularioResponsavelEsclarecimentoDuvida));
            this.lblNomeResponsavel = new MetroFramework.Controls.MetroLabel();
            this.txtNomeResponsavel = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.bttSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.lblTelefone = new MetroFramework.Controls.MetroLabel();
            this.lblDDD = new MetroFramework.Controls.MetroLabel();
            this.mtxtDDD = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxDDD();
            this.mtxtTelefone = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxTelefone();
            this.txtEmail = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblEmail = new MetroFramework.Controls.MetroLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.tvErrosWeb = new System.Windows.Forms.TreeView();
            this.label1 = new MetroFramework.Controls.MetroLabel();
            this.label2 = new MetroFramework.Controls.MetroLabel();
            this.btImportarArquivoEntregue = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblNomeResponsavel
            // 
            this.lblNomeResponsavel.AutoSize = true;
            this.lblNomeResponsavel.Location = new System.Drawing.Point(6, 18);
            this.lblNomeResponsavel.Name = "lblNomeResponsavel";
            this.lblNomeResponsavel.Size = new System.Drawing.Size(122, 15);
            this.lblNomeResponsavel.TabIndex = 16;
            this.lblNomeResponsavel.Tag = "1";
            this.lblNomeResponsavel.Text = "NOME_RESPONSAVEL";
            this.lblNomeResponsavel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNomeResponsavel
            // 
            this.txtNomeResponsavel.BackColor = System.Drawing.Color.Transparent;
            this.txtNomeResponsavel.ColunasAutoComplete = null;
            this.txtNomeResponsavel.ConfiguracaoColunasAutoComplete = null;
            this.txtNomeResponsavel.DataSourceAutoComplete = null;
            this.txtNomeResponsavel.ExibeCabecalhoAutoComplete = true;
            this.txtNomeResponsavel.IndexAutoComplete = 0;
            this.txtNomeResponsavel.Location = new System.Drawing.Point(6, 36);
            this.txtNomeResponsavel.MaxLength = 0;
            this.txtNomeResponsavel.Name = "txtNomeResponsavel";
            this.txtNomeResponsavel.Size = new System.Drawing.Size(549, 20);
            this.txtNomeResponsavel.TabIndex = 1;
            this.txtNomeResponsavel.TamanhoMaximoAutoComplete = 0;
            this.txtNomeResponsavel.TitulosCabecalhoAutoComplete = null;
            this.txtNomeResponsavel.Leave += new System.EventHandler(this.txtNomeResponsavel_Leave);
            // 
            // bttSalvar
            // 
            this.bttSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.bttSalvar.ForeColor = System.Drawing.Color.White;
            this.bttSalvar.Location = new System.Drawing.Point(492, 185);
            this.bttSalvar.Name = "bttSalvar";
            this.bttSalvar.Size = new System.Drawing.Size(80, 23);
            this.bttSalvar.TabIndex = 5;
            this.bttSalvar.Tag = "4";
            this.bttSalvar.Text = "OK";
            this.bttSalvar.UseCustomBackColor = true;
            this.bttSalvar.UseCustomForeColor = true;
            this.bttSalvar.UseSelectable = true;
            this.bttSalvar.Click += new System.EventHandler(this.bttSalvar_Click);
            // 
            // lblTelefone
            // 
            this.lblTelefone.AutoSize = true;
            this.lblTelefone.Location = new System.Drawing.Point(55, 59);
            this.lblTelefone.Name = "lblTelefone";
            this.lblTelefone.Size = new System.Drawing.Size(60, 15);
            this.lblTelefone.TabIndex = 168;
            this.lblTelefone.Tag = "1";
            this.lblTelefone.Text = "TELEFONE";
            this.lblTelefone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDDD
            // 
            this.lblDDD.AutoSize = true;
            this.lblDDD.Location = new System.Drawing.Point(6, 59);
            this.lblDDD.Name = "lblDDD";
            this.lblDDD.Size = new System.Drawing.Size(31, 15);
            this.lblDDD.TabIndex = 169;
            this.lblDDD.Tag = "1";
            this.lblDDD.Text = "DDD";
            this.lblDDD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtDDD
            // 
            this.mtxtDDD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDDD.Location = new System.Drawing.Point(6, 77);
            this.mtxtDDD.Mask = "0000";
            this.mtxtDDD.Name = "mtxtDDD";
            this.mtxtDDD.Size = new System.Drawing.Size(43, 22);
            this.mtxtDDD.TabIndex = 2;
            this.mtxtDDD.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mtxtDDD.Leave += new System.EventHandler(this.mtxtDDD_Leave);
            // 
            // mtxtTelefone
            // 
            this.mtxtTelefone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtTelefone.Location = new System.Drawing.Point(55, 77);
            this.mtxtTelefone.Mask = "0000000000";
            this.mtxtTelefone.Name = "mtxtTelefone";
            this.mtxtTelefone.Size = new System.Drawing.Size(98, 22);
            this.mtxtTelefone.TabIndex = 3;
            this.mtxtTelefone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mtxtTelefone.Leave += new System.EventHandler(this.mtxtTelefone_Leave);
            // 
            // txtEmail
            // 
            this.txtEmail.CustomButton.Image = null;
            this.txtEmail.CustomButton.Location = new System.Drawing.Point(527, 1);
            this.txtEmail.CustomButton.Name = "";
            this.txtEmail.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.txtEmail.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtEmail.CustomButton.TabIndex = 1;
            this.txtEmail.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtEmail.CustomButton.UseSelectable = true;
            this.txtEmail.CustomButton.Visible = false;
            this.txtEmail.Lines = new string[0];
            this.txtEmail.Location = new System.Drawing.Point(6, 120);
            this.txtEmail.MaxLength = 100;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.PasswordChar = '\0';
            this.txtEmail.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtEmail.SelectedText = "";
            this.txtEmail.SelectionLength = 0;
            this.txtEmail.SelectionStart = 0;
            this.txtEmail.ShortcutsEnabled = true;
            this.txtEmail.Size = new System.Drawing.Size(549, 23);
            this.txtEmail.TabIndex = 4;
            this.txtEmail.UseSelectable = true;
            this.txtEmail.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtEmail.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtEmail.Leave += new System.EventHandler(this.txtEmail_Leave);
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(6, 102);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(44, 15);
            this.lblEmail.TabIndex = 173;
            this.lblEmail.Tag = "1";
            this.lblEmail.Text = "E-MAIL";
            this.lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblEmail);
            this.groupBox1.Controls.Add(this.txtEmail);
            this.groupBox1.Controls.Add(this.mtxtTelefone);
            this.groupBox1.Controls.Add(this.mtxtDDD);
            this.groupBox1.Controls.Add(this.lblDDD);
            this.groupBox1.Controls.Add(this.lblTelefone);
            this.groupBox1.Controls.Add(this.txtNomeResponsavel);
            this.groupBox1.Controls.Add(this.lblNomeResponsavel);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(565, 157);
            this.groupBox1.TabIndex = 175;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Responsavel pelo esclarecimento de dúvidas";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 185);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(198, 17);
            this.progressBar1.TabIndex = 176;
            // 
            // tvErrosWeb
            // 
            this.tvErrosWeb.Location = new System.Drawing.Point(12, 214);
            this.tvErrosWeb.Name = "tvErrosWeb";
            this.tvErrosWeb.Size = new System.Drawing.Size(560, 128);
            this.tvErrosWeb.TabIndex = 177;
            this.tvErrosWeb.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 345);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 15);
            this.label1.TabIndex = 178;
            this.label1.Text = "Suporte NORROVIO:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 371);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(537, 30);
            this.label2.TabIndex = 179;
            this.label2.Text = "E-mail: suporte@atendimento.example \r\nTelefones: (00) 5550-0100 - de 8 horas às 14 h" +
    "oras - e (00) 5550-0200 - de 14 horas às 20 horas, dias úteis.";
            // 
            // btImportarArquivoEntregue
            // 
            this.btImportarArquivoEntregue.BackColor = System.Drawing.Color.SteelBlue;
            this.btImportarArquivoEntregue.Enabled = false;
            this.btImportarArquivoEntregue.ForeColor = System.Drawing.Color.White;
            this.btImportarArquivoEntregue.Location = new System.Drawing.Point(319, 185);
            this.btImportarArquivoEntregue.Name = "btImportarArquivoEntregue";
            this.btImportarArquivoEntregue.Size = new System.Drawing.Size(167, 23);
            this.btImportarArquivoEntregue.TabIndex = 180;
            this.btImportarArquivoEntregue.Tag = "4";
            this.btImportarArquivoEntregue.Text = "Importar Arquivo Entregue";
            this.btImportarArquivoEntregue.UseCustomBackColor = true;
            this.btImportarArquivoEntregue.UseCustomForeColor = true;
            this.btImportarArquivoEntregue.UseSelectable = true;
            this.btImportarArquivoEntregue.Visible = false;
            this.btImportarArquivoEntregue.Click += new System.EventHandler(this.btImportarArquivoEntregue_Click);
            // 
            // FormularioResponsavelEsclarecimentoDuvida
            // 
            this.Caption = "Exportar";
            this.ClientSize = new System.Drawing.Size(584, 229);
            this.Controls.Add(this.btImportarArquivoEntregue);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tvErrosWeb);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.bttSalvar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormularioResponsavelEsclarecimentoDuvida";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FormularioResponsavelEsclarecimentoDuvidas_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
