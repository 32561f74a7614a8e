using System;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public class FormularioManutencaoDadosEntrega : FormularioBase, IFormulario
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Construtior padr�o do formulario
        /// </summary>
        public FormularioManutencaoDadosEntrega()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Evento click do bot�o de salvar.
        /// </summary>
        /// <param name="sender">bot�o de salvar</param>
        /// <param name="e">Argumentos dos Eventos do click</param>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                // Faz a valida��o das informa��es
                Validar();

                // Caso tenha validado com sucesso salva as informa��es
                if (_validar)
                {
                    // Chama o m�todo salvar da classe pai FormularioBase.
                    Salvar();

                    // Exibe a mensagem que salvou o documento com sucesso.
                    ExibirMensagens.Informacao(this.MdiParent, "", LiteralTraduzida("PROTOCOLO_CADASTRADO_SUCESSO").DescricaoCompletaLiteral);

                    DialogResult = DialogResult.OK;

                    // Fecha o formulario de Entrega.
                    Close();
                }
            }
            catch (Exception exe)
            {
                ExibirMensagens.Informacao(this.MdiParent, "", LiteralTraduzida(exe.Message).DescricaoCompletaLiteral);
            }
        }

        /// <summary>
        /// M�todo para gera��o do protocolo.
        /// </summary>
        /// <param name="codigoNorrovio">C�digo da NORROVIO da companhia</param>
        /// <param name="tipoDocumento">Tipo de Documento que est� sendo gerado o protocolo.</param>
        /// <param name="dataReferenciaInicial">Data in�cio de referencia do documento.</param>
        /// <param name="dataReferenciaFinal">Data fim de fer�ncia do documento.</param>
        /// <param name="versao">Vers�o do documento.</param>
        /// <param name="numeroSequencial">Numero sequencial do protocolo.</param>
        /// <returns>Protocolo gerado</returns>
        public string GerarProtocolo(string codigoNorrovio, int tipoDocumento, DateTime dataReferenciaInicial, DateTime dataReferenciaFinal, int versao, long numeroSequencial)
        {
            return _documentoGerenciador.GerarProtocolo(codigoNorrovio, tipoDocumento, dataReferenciaInicial, dataReferenciaFinal, versao, numeroSequencial);
        }

        /// <summary>
        /// M�todo respons�vel em retornar o documento atrav�s do numero de protocolo.
        /// </summary>
        /// <param name="protocolo">Protocolo do documento.</param>
        /// <returns>Documento relacionado ao protocolo</returns>
        public Documento RetornarDocumentoAtravesProtocolo(string protocolo)
        {
            try
            {
                return _documentoGerenciador.RetornarDocumentoAtravesProtocolo(protocolo);
            }
            catch (Exception exe)
            {
                throw exe;
            }
        }

        /// <summary>
        /// Salva os dados dos protocolos de entrega gerados.
        /// </summary>
        public void Salvar()
        {
            try
            {
                // Caso o campo do protocolo de entrega seja informado salva as informa��es do mesmo.
                if (!string.IsNullOrEmpty(txtProtocoloFC.Text))
                {
                    Salvar_Protocolo(txtProtocoloFC.Text, Convert.ToDateTime(mtxtDataFC.Text), (int)TipoDocumento.FC);
                }
                // Caso o campo do protocolo de entrega seja informado salva as informa��es do mesmo.
                if (!string.IsNullOrEmpty(txtProtocoloFR.Text))
                {
                    // Recebe o tipo de documento caso exista um documento relacionado.
                    int codigoTipoDocumento = 0;
                    if (DocumentoRelacionado != null)
                    {
                        codigoTipoDocumento = DocumentoRelacionado.CodigoTipoDocumento;
                    }
                    // Caso n�o esteja preenchido define o tipo de documento de reserva necessita para o IPE
                    if (codigoTipoDocumento == 0)
                    {
                        if (txtProtocoloFR.Text.Contains("IPE"))
                            codigoTipoDocumento = (int)TipoDocumento.IPE;
                    }
                    // Caso o tipo de documento seja IPE executa o m�todo de salvar o protocolo espec�fico
                    if (codigoTipoDocumento == (int)TipoDocumento.IPE)
                        _documentoGerenciador.Salvar_ProtocoloIpe(txtProtocoloFR.Text, Convert.ToDateTime(mtxtDataFR.Text),
                                      codigoTipoDocumento,txtIdentificacaoUsuario.Text,(FormularioBase.DocumentoSelecionadoBase !=null && FormularioBase.DocumentoSelecionadoBase.DataControle != null) ? FormularioBase.DocumentoSelecionadoBase.DataControle : DocumentoRelacionado.DataControle);
                    else
                        Salvar_Protocolo(txtProtocoloFR.Text, Convert.ToDateTime(mtxtDataFR.Text), codigoTipoDocumento);
                }
            }
            catch (Exception Exe)
            {
                throw Exe;
            }
        }
        public void HabilitarLabelConfirmacaoProtocolo(bool visivel)
        {
            label1.Visible = visivel;
        }
        /// <summary>
        /// M�todo respons�vel em salvar o protocolo e atribuir os campos de documento conforme tipo do documento
        /// </summary>
        /// <param name="Protocolo">Protocolo do documento.</param>
        /// <param name="Data">Data do protocolo.</param>
        /// <param name="CodigoTipoDocumento">C�digo do tipo do documento.</param>
        private void Salvar_Protocolo(string Protocolo, DateTime Data, int CodigoTipoDocumento)
        {
            try
            {
                if (CodigoTipoDocumento == (int)TipoDocumento.IPE)
                {
                    _documentoGerenciador.Salvar_ProtocoloIpe(Protocolo, Data, CodigoTipoDocumento, txtIdentificacaoUsuario.Text, FormularioMetroBase.DocumentoSelecionadoBase.DataControle);
                }
                else
                    _documentoGerenciador.Salvar_Protocolo(Protocolo, Data, CodigoTipoDocumento, txtIdentificacaoUsuario.Text);
            }
            catch (Exception Exe)
            {
                throw Exe;
            }
        }

        /// <summary>
        /// Excluir os dados do protocolo de entrega.
        /// Preenchido somente para respeitar a assinatura do contrato m�todo Excluir da interface.
        /// </summary>
        public void Excluir()
        {
        }

        /// <summary>
        /// Limpa os dados do protocolo de entraga.
        /// Preenchido somente para respeitar a assinatura do contrato m�todo Limpar da interface.
        /// </summary>
        public void Limpar()
        {

        }

        /// <summary>
        /// Valida os campos de usuario e data de protocolo
        /// </summary>
        public void Validar()
        {
            try
            {

                if (gbFormularioCadastral.Enabled)
                    mtxtData_Leave(mtxtDataFC, System.EventArgs.Empty);

                if (_validar)
                {
                    // Valida a data de entrega
                    if (gbFormularioReferencia.Enabled)
                        mtxtData_Leave(mtxtDataFR, System.EventArgs.Empty);
                    if (_validar)
                    {
                        // Valida o nome do usu�rio.
                        txtIdentificacaoUsuario_Leave(txtIdentificacaoUsuario, System.EventArgs.Empty);
                    }
                }
            }
            catch (Exception Exe)
            {
                throw Exe;
            }
        }

        /// <summary>
        /// M�todo respons�vel em indicar se o documento foi alterado.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return false; }
        }

        /// <summary>
        /// M�todo responsavel em efetuar o travamento do documento caso o usu�rio n�o tenha confirmado gera��o e assim
        /// desfazendo o travamento.
        /// </summary>
        /// <returns>True / false</returns>
        private bool TravarDocumentosEntreguesWeb()
        {
            // Recebe o numero sequencial do documento caso exista e o tipo de documento
            long numeroSequencialDocumento = 0;
            int codigoTipoDocumento = 0;
            if (FormularioMetroBase.DocumentoSelecionadoBase != null)
            {
                numeroSequencialDocumento = FormularioMetroBase.DocumentoSelecionadoBase.NumeroSequencialDocumento;
                codigoTipoDocumento = FormularioMetroBase.DocumentoSelecionadoBase.CodigoTipoDocumento;
            }

            // Caso retorno seja zero efetuou o travamento com sucesso.
            try
            {
                if (_documentoGerenciador.TravarDocumentosEntreguesWeb(this, txtIdentificacaoUsuario.Text, numeroSequencialDocumento, codigoTipoDocumento) == 0)
                {
                    return true;
                }
            }
            catch
            {
                this.Cursor = Cursors.Default;
                return false;
            }
            // Retorno do m�todo.
            return false;
        }

        private void FormularioManutencaoDadosEntrega_Load(object sender, EventArgs e)
        {
            if (!TravarDocumentosEntreguesWeb())
            {
                lblIdentificacaoUsuario.Text = LiteralTraduzida("TELA_MANUTENCAO_ENTREGA_IDENTIFICACAO_USUARIO").DescricaoCompletaLiteral;
                gbFormularioCadastral.Text = LiteralTraduzida("RELATORIO_TITULO_RELATORIO_FORMULARIO_CADASTRAL").DescricaoCompletaLiteral;
                lblDataEntregaFC.Text = LiteralTraduzida("TELA_MANUTENCAO_ENTREGA_DATA_ENTREGA").DescricaoCompletaLiteral;
                lblProtocoloFC.Text = LiteralTraduzida("TELA_MANUTENCAO_ENTREGA_PROTOCOLO").DescricaoCompletaLiteral;
                if (DocumentoRelacionado != null)
                {
                    if (DocumentoRelacionado.CodigoTipoDocumento == Convert.ToInt32(TipoDocumento.FRE))
                    {
                        gbFormularioReferencia.Text = LiteralTraduzida("RELATORIO_TITULO_RELATORIO_FRE").DescricaoCompletaLiteral;
                    }
                    else if (DocumentoRelacionado.CodigoTipoDocumento == Convert.ToInt32(TipoDocumento.ITR))
                    {
                        gbFormularioReferencia.Text = LiteralTraduzida("RELATORIO_TITULO_RELATORIO_ITR").DescricaoCompletaLiteral;
                    }
                    else if (DocumentoRelacionado.CodigoTipoDocumento == Convert.ToInt32(TipoDocumento.DFP))
                    {
                        gbFormularioReferencia.Text = LiteralTraduzida("RELATORIO_TITULO_RELATORIO_DFP").DescricaoCompletaLiteral;
                    }
                    else if (DocumentoRelacionado.CodigoTipoDocumento == Convert.ToInt32(TipoDocumento.IPE))
                    {
                        numSequencialDocumentoIpe = DocumentoRelacionado.NumeroSequencialDocumento;
                        gbFormularioReferencia.Text = LiteralTraduzida("RELATORIO_TITULO_RELATORIO_IPE").DescricaoCompletaLiteral;
                        gbFormularioCadastral.Enabled = false;
                    }
                }
                else if (FormularioBase.DocumentoSelecionadoBase != null)
                {
                    numSequencialDocumentoIpe = FormularioBase.DocumentoSelecionadoBase.NumeroSequencialDocumento;
                    gbFormularioReferencia.Text = LiteralTraduzida("RELATORIO_TITULO_RELATORIO_IPE").DescricaoCompletaLiteral;
                    mtxtDataFC.Enabled = false;
                    ProvedorErro.SetError(mtxtDataFC, string.Empty);
                    txtProtocoloFC.Enabled = false;
                    ProvedorErro.SetError(txtProtocoloFC, string.Empty);
                    gbFormularioCadastral.Enabled = false;
                }
                lblDataEntregaFR.Text = LiteralTraduzida("TELA_MANUTENCAO_ENTREGA_DATA_ENTREGA").DescricaoCompletaLiteral;
                lblProtocoloFR.Text = LiteralTraduzida("TELA_MANUTENCAO_ENTREGA_PROTOCOLO").DescricaoCompletaLiteral;
                btnSalvar.Text = LiteralTraduzida("SALVAR").DescricaoLiteral;

                // Caso j� exista algum numero de protocolo fecha a tela de atualiza��o de dados.
                if (_documentoGerenciador.RetornarNumeroProtocoloEntrega() != null)
                {
                    Close();
                }
            }
            else
                Close();

        }

        private void mtxtData_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData mtxtData = (MaskedTextBoxData)sender;

            ProvedorErro.SetError(mtxtData, string.Empty);

            try
            {
                // Valida o campo de data e atribui valor na propriedade do gerenciador
                _documentoGerenciador.AtribuirDataEntregaDocumento(mtxtData.Text);

                // Habilita o campo para que outras valida��es sejam efetuadas
                mtxtData.Validar(true, false);

                _validar = true;
            }
            catch (ValorInvalidoExcecao excecaoValorInvalido)
            {
                // Efetua a valida��o de data para capturar o erro referente ao tamanha da data como valor espado e limpa o campo.
                try
                {
                    var Data = Convert.ToDateTime(mtxtData.Text);
                }
                catch (Exception)
                {
                    mtxtData.Text = string.Empty;
                }


                ProvedorErro.SetError(mtxtData,
                                      LiteralTraduzida(excecaoValorInvalido.Message).DescricaoLiteral);

                _validar = false;
            }
            catch (TamanhoInvalidoExcecao excecaoTamanhoInvalido)
            {
                ProvedorErro.SetError(mtxtData,
                                      LiteralTraduzida(excecaoTamanhoInvalido.Message).DescricaoLiteral);

                _validar = false;
            }
            catch (Exception Exe)
            {
                ProvedorErro.SetError(mtxtData, Exe.Message);

                _validar = false;
            }
        }

        private void txtIdentificacaoUsuario_Leave(object sender, EventArgs e)
        {
            TextBoxPadrao txtIdentificacao = (TextBoxPadrao)sender;

            ProvedorErro.SetError(txtIdentificacao, string.Empty);

            try
            {
                _documentoGerenciador.AtribuirNomeResponsavelEntrega(txtIdentificacao.Text);

                _validar = true;
            }
            catch (Exception Exe)
            {
                ProvedorErro.SetError(txtIdentificacao,
                                      LiteralTraduzida(Exe.Message).DescricaoLiteral);

                _validar = false;
            }
        }

        public void SalvarProtocoloIpe(string numSequencialDocumento)
        {
            numSequencialDocumentoIpe = long.Parse(numSequencialDocumento);

            try
            {
                // Caso o campo do protocolo de entrega seja informado salva as informa��es do mesmo.
                if (!string.IsNullOrEmpty(txtProtocoloFC.Text))
                    Salvar_Protocolo(txtProtocoloFC.Text, Convert.ToDateTime(mtxtDataFC.Text), (int)TipoDocumento.IPE);


            }
            catch (Exception Exe)
            {
                throw Exe;
            }
        }
        #region Overrides

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Componentes
        private DocumentoGerenciador _documentoGerenciador = new DocumentoGerenciador();
        private CompanhiaAbertaGerenciador _companhiaAbertaGerenciador = new CompanhiaAbertaGerenciador();
        private CompanhiaAberta _companhiaAberta = new CompanhiaAberta();
        private Documento _documentoProtocolo = new Documento();
        private ButtonPadrao btnSalvar;
        private Documento _documento = new Documento();
        /// <summary>
        /// Documento eviado quando o mesmo foi rejeitado.
        /// </summary>
        public Documento DocumentoRelacionado = null;
        private MetroFramework.Controls.MetroLabel lblProtocoloFC;
        private MetroFramework.Controls.MetroLabel lblDataEntregaFC;
        public TextBoxPadrao txtProtocoloFC;
        public MaskedTextBoxData mtxtDataFC;
        private MetroFramework.Controls.MetroLabel lblProtocoloFR;
        private MetroFramework.Controls.MetroLabel lblDataEntregaFR;
        public TextBoxPadrao txtProtocoloFR;
        public MaskedTextBoxData mtxtDataFR;
        public GroupBox gbFormularioCadastral;
        public GroupBox gbFormularioReferencia;
        public TextBoxPadrao txtIdentificacaoUsuario;
        /// <summary>
        /// Numero do documento que � utilizado na IPE pois o a FR � null
        /// </summary>
        public long numSequencialDocumentoIpe = 0;
        private MetroFramework.Controls.MetroLabel lblIdentificacaoUsuario;
        private MetroFramework.Controls.MetroLabel label1;
        private bool _validar = true;
        /// <summary>
        /// N�mero de registro da NORROVIO � carregado quando o nosso documento veio do FP
        /// </summary>
        public int _numeroSequencialRegistroNORROVIO = 0;
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormularioManutencaoDadosEntrega));
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.txtIdentificacaoUsuario = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.gbFormularioCadastral = new System.Windows.Forms.GroupBox();
            this.lblProtocoloFC = new MetroFramework.Controls.MetroLabel();
            this.lblDataEntregaFC = new MetroFramework.Controls.MetroLabel();
            this.txtProtocoloFC = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.mtxtDataFC = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.gbFormularioReferencia = new System.Windows.Forms.GroupBox();
            this.lblProtocoloFR = new MetroFramework.Controls.MetroLabel();
            this.lblDataEntregaFR = new MetroFramework.Controls.MetroLabel();
            this.txtProtocoloFR = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.mtxtDataFR = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblIdentificacaoUsuario = new MetroFramework.Controls.MetroLabel();
            this.label1 = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.gbFormularioCadastral.SuspendLayout();
            this.gbFormularioReferencia.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSalvar
            // 
            this.btnSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSalvar.ForeColor = System.Drawing.Color.White;
            this.btnSalvar.Location = new System.Drawing.Point(366, 227);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(75, 23);
            this.btnSalvar.TabIndex = 9;
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.UseCustomBackColor = true;
            this.btnSalvar.UseCustomForeColor = true;
            this.btnSalvar.UseSelectable = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // txtIdentificacaoUsuario
            // 
            // 
            // 
            // 
            this.txtIdentificacaoUsuario.CustomButton.Image = null;
            this.txtIdentificacaoUsuario.CustomButton.Location = new System.Drawing.Point(94, 2);
            this.txtIdentificacaoUsuario.CustomButton.Name = "";
            this.txtIdentificacaoUsuario.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtIdentificacaoUsuario.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtIdentificacaoUsuario.CustomButton.TabIndex = 1;
            this.txtIdentificacaoUsuario.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtIdentificacaoUsuario.CustomButton.UseSelectable = true;
            this.txtIdentificacaoUsuario.CustomButton.Visible = false;
            this.txtIdentificacaoUsuario.Lines = new string[0];
            this.txtIdentificacaoUsuario.Location = new System.Drawing.Point(6, 52);
            this.txtIdentificacaoUsuario.MaxLength = 32767;
            this.txtIdentificacaoUsuario.Name = "txtIdentificacaoUsuario";
            this.txtIdentificacaoUsuario.PasswordChar = '\0';
            this.txtIdentificacaoUsuario.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtIdentificacaoUsuario.SelectedText = "";
            this.txtIdentificacaoUsuario.SelectionLength = 0;
            this.txtIdentificacaoUsuario.SelectionStart = 0;
            this.txtIdentificacaoUsuario.ShortcutsEnabled = true;
            this.txtIdentificacaoUsuario.Size = new System.Drawing.Size(112, 20);
            this.txtIdentificacaoUsuario.TabIndex = 2;
            this.txtIdentificacaoUsuario.UseSelectable = true;
            this.txtIdentificacaoUsuario.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtIdentificacaoUsuario.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtIdentificacaoUsuario.Leave += new System.EventHandler(this.txtIdentificacaoUsuario_Leave);
            // 
            // gbFormularioCadastral
            // 
            this.gbFormularioCadastral.Controls.Add(this.lblProtocoloFC);
            this.gbFormularioCadastral.Controls.Add(this.lblDataEntregaFC);
            this.gbFormularioCadastral.Controls.Add(this.txtProtocoloFC);
            this.gbFormularioCadastral.Controls.Add(this.mtxtDataFC);
            this.gbFormularioCadastral.Location = new System.Drawing.Point(6, 78);
            this.gbFormularioCadastral.Name = "gbFormularioCadastral";
            this.gbFormularioCadastral.Size = new System.Drawing.Size(435, 65);
            this.gbFormularioCadastral.TabIndex = 3;
            this.gbFormularioCadastral.TabStop = false;
            this.gbFormularioCadastral.Text = "Formul�rio Cadastral";
            // 
            // lblProtocoloFC
            // 
            this.lblProtocoloFC.AutoSize = true;
            this.lblProtocoloFC.Location = new System.Drawing.Point(131, 15);
            this.lblProtocoloFC.Name = "lblProtocoloFC";
            this.lblProtocoloFC.Size = new System.Drawing.Size(57, 15);
            this.lblProtocoloFC.TabIndex = 10;
            this.lblProtocoloFC.Text = "Protocolo";
            // 
            // lblDataEntregaFC
            // 
            this.lblDataEntregaFC.AutoSize = true;
            this.lblDataEntregaFC.Location = new System.Drawing.Point(10, 15);
            this.lblDataEntregaFC.Name = "lblDataEntregaFC";
            this.lblDataEntregaFC.Size = new System.Drawing.Size(89, 15);
            this.lblDataEntregaFC.TabIndex = 9;
            this.lblDataEntregaFC.Text = "Data de Entrega";
            // 
            // txtProtocoloFC
            // 
            // 
            // 
            // 
            this.txtProtocoloFC.CustomButton.Image = null;
            this.txtProtocoloFC.CustomButton.Location = new System.Drawing.Point(277, 2);
            this.txtProtocoloFC.CustomButton.Name = "";
            this.txtProtocoloFC.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtProtocoloFC.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtProtocoloFC.CustomButton.TabIndex = 1;
            this.txtProtocoloFC.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtProtocoloFC.CustomButton.UseSelectable = true;
            this.txtProtocoloFC.CustomButton.Visible = false;
            this.txtProtocoloFC.Lines = new string[0];
            this.txtProtocoloFC.Location = new System.Drawing.Point(134, 32);
            this.txtProtocoloFC.MaxLength = 32767;
            this.txtProtocoloFC.Name = "txtProtocoloFC";
            this.txtProtocoloFC.PasswordChar = '\0';
            this.txtProtocoloFC.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtProtocoloFC.SelectedText = "";
            this.txtProtocoloFC.SelectionLength = 0;
            this.txtProtocoloFC.SelectionStart = 0;
            this.txtProtocoloFC.ShortcutsEnabled = true;
            this.txtProtocoloFC.Size = new System.Drawing.Size(295, 20);
            this.txtProtocoloFC.TabIndex = 5;
            this.txtProtocoloFC.UseSelectable = true;
            this.txtProtocoloFC.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtProtocoloFC.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // mtxtDataFC
            // 
            this.mtxtDataFC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataFC.Location = new System.Drawing.Point(13, 32);
            this.mtxtDataFC.Mask = "00/00/0000";
            this.mtxtDataFC.Name = "mtxtDataFC";
            this.mtxtDataFC.Size = new System.Drawing.Size(67, 22);
            this.mtxtDataFC.TabIndex = 4;
            this.mtxtDataFC.ValidatingType = typeof(System.DateTime);
            // 
            // gbFormularioReferencia
            // 
            this.gbFormularioReferencia.Controls.Add(this.lblProtocoloFR);
            this.gbFormularioReferencia.Controls.Add(this.lblDataEntregaFR);
            this.gbFormularioReferencia.Controls.Add(this.txtProtocoloFR);
            this.gbFormularioReferencia.Controls.Add(this.mtxtDataFR);
            this.gbFormularioReferencia.Location = new System.Drawing.Point(8, 156);
            this.gbFormularioReferencia.Name = "gbFormularioReferencia";
            this.gbFormularioReferencia.Size = new System.Drawing.Size(433, 65);
            this.gbFormularioReferencia.TabIndex = 6;
            this.gbFormularioReferencia.TabStop = false;
            // 
            // lblProtocoloFR
            // 
            this.lblProtocoloFR.AutoSize = true;
            this.lblProtocoloFR.Location = new System.Drawing.Point(131, 15);
            this.lblProtocoloFR.Name = "lblProtocoloFR";
            this.lblProtocoloFR.Size = new System.Drawing.Size(57, 15);
            this.lblProtocoloFR.TabIndex = 10;
            this.lblProtocoloFR.Text = "Protocolo";
            // 
            // lblDataEntregaFR
            // 
            this.lblDataEntregaFR.AutoSize = true;
            this.lblDataEntregaFR.Location = new System.Drawing.Point(10, 15);
            this.lblDataEntregaFR.Name = "lblDataEntregaFR";
            this.lblDataEntregaFR.Size = new System.Drawing.Size(89, 15);
            this.lblDataEntregaFR.TabIndex = 9;
            this.lblDataEntregaFR.Text = "Data de Entrega";
            // 
            // txtProtocoloFR
            // 
            // 
            // 
            // 
            this.txtProtocoloFR.CustomButton.Image = null;
            this.txtProtocoloFR.CustomButton.Location = new System.Drawing.Point(275, 2);
            this.txtProtocoloFR.CustomButton.Name = "";
            this.txtProtocoloFR.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtProtocoloFR.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtProtocoloFR.CustomButton.TabIndex = 1;
            this.txtProtocoloFR.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtProtocoloFR.CustomButton.UseSelectable = true;
            this.txtProtocoloFR.CustomButton.Visible = false;
            this.txtProtocoloFR.Lines = new string[0];
            this.txtProtocoloFR.Location = new System.Drawing.Point(134, 32);
            this.txtProtocoloFR.MaxLength = 32767;
            this.txtProtocoloFR.Name = "txtProtocoloFR";
            this.txtProtocoloFR.PasswordChar = '\0';
            this.txtProtocoloFR.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtProtocoloFR.SelectedText = "";
            this.txtProtocoloFR.SelectionLength = 0;
            this.txtProtocoloFR.SelectionStart = 0;
            this.txtProtocoloFR.ShortcutsEnabled = true;
            this.txtProtocoloFR.Size = new System.Drawing.Size(293, 20);
            this.txtProtocoloFR.TabIndex = 8;
            this.txtProtocoloFR.UseSelectable = true;
            this.txtProtocoloFR.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtProtocoloFR.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // mtxtDataFR
            // 
            this.mtxtDataFR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataFR.Location = new System.Drawing.Point(13, 32);
            this.mtxtDataFR.Mask = "00/00/0000";
            this.mtxtDataFR.Name = "mtxtDataFR";
            this.mtxtDataFR.Size = new System.Drawing.Size(67, 22);
            this.mtxtDataFR.TabIndex = 7;
            this.mtxtDataFR.ValidatingType = typeof(System.DateTime);
            // 
            // lblIdentificacaoUsuario
            // 
            this.lblIdentificacaoUsuario.AutoSize = true;
            this.lblIdentificacaoUsuario.Location = new System.Drawing.Point(3, 35);
            this.lblIdentificacaoUsuario.Name = "lblIdentificacaoUsuario";
            this.lblIdentificacaoUsuario.Size = new System.Drawing.Size(128, 15);
            this.lblIdentificacaoUsuario.TabIndex = 5;
            this.lblIdentificacaoUsuario.Text = "Identificação do Usuário";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(321, 15);
            this.label1.TabIndex = 10;
            this.label1.Text = "Verifique se os numeros de protocolos gerados estão corretos";
            this.label1.Visible = false;
            // 
            // FormularioManutencaoDadosEntrega
            // 
            this.AutoScroll = false;
            this.Caption = "FormularioManutencaoDadosEntrega";
            this.ClientSize = new System.Drawing.Size(453, 258);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gbFormularioReferencia);
            this.Controls.Add(this.gbFormularioCadastral);
            this.Controls.Add(this.lblIdentificacaoUsuario);
            this.Controls.Add(this.txtIdentificacaoUsuario);
            this.Controls.Add(this.btnSalvar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormularioManutencaoDadosEntrega";
            this.Load += new System.EventHandler(this.FormularioManutencaoDadosEntrega_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.gbFormularioCadastral.ResumeLayout(false);
            this.gbFormularioCadastral.PerformLayout();
            this.gbFormularioReferencia.ResumeLayout(false);
            this.gbFormularioReferencia.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
