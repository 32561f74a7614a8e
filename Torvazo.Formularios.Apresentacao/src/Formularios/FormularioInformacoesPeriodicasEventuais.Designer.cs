#region Includes
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Apresentacao.Controles;
using Microsoft.Office.Interop.Excel;
using Torvazo.Formularios.Utilidades;
using Microsoft.Reporting.WinForms;
using MetroFramework;
using Torvazo.Formularios.Gerenciador;
#endregion

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Representa a tela de Cadastro das Informações Periódicas e Eventuais (IPE)
    /// </summary>
    public partial class FormularioInformacoesPeriodicasEventuais : FormularioBase, IFormulario
    {
        /// <summary>
        /// Builds every control of the screen and wires its handlers. Layout stays suspended until
        /// all children are added, and several inputs start disabled or hidden, so other code must
        /// enable them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormularioInformacoesPeriodicasEventuais));
            this.lblObjUltAltAnteriores = new MetroFramework.Controls.MetroLabel();
            this.lblObjUltimaAlteracao = new MetroFramework.Controls.MetroLabel();
            this.lblNumeroExigenciaNORROVIO = new MetroFramework.Controls.MetroLabel();
            this.lblTipoApresentacao = new MetroFramework.Controls.MetroLabel();
            this.txtProtocoloEntrega = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblProtocoloEntrega = new MetroFramework.Controls.MetroLabel();
            this.lblTipoDocumento = new MetroFramework.Controls.MetroLabel();
            this.lblEmpresas = new MetroFramework.Controls.MetroLabel();
            this.grpPublicacoes = new System.Windows.Forms.GroupBox();
            this.txtOutroUf = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblOutroUf = new MetroFramework.Controls.MetroLabel();
            this.txtUfPublicacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxUF();
            this.lblColunaPublicacao = new MetroFramework.Controls.MetroLabel();
            this.mtbDataOutraPublicacao = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblDescOutraPublicacao = new MetroFramework.Controls.MetroLabel();
            this.lblPublicacao = new MetroFramework.Controls.MetroLabel();
            this.mtbDataPublicacao = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.dgvPublicacoes = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.txtDescOutraPublicacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.cmbPublicacao = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblDataOutraPublicacao = new MetroFramework.Controls.MetroLabel();
            this.lblDataPublicacao = new MetroFramework.Controls.MetroLabel();
            this.lblCategoria = new MetroFramework.Controls.MetroLabel();
            this.lblTipo = new MetroFramework.Controls.MetroLabel();
            this.lblEspecie = new MetroFramework.Controls.MetroLabel();
            this.lblDescricaoAssociacao = new MetroFramework.Controls.MetroLabel();
            this.lblDdMmAaaa = new MetroFramework.Controls.MetroLabel();
            this.lblHhMm = new MetroFramework.Controls.MetroLabel();
            this.grpCategoria = new System.Windows.Forms.GroupBox();
            this.grpProventos = new System.Windows.Forms.GroupBox();
            this.txtProtocolo = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.cboProtocolo = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.btnValidar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.label1 = new MetroFramework.Controls.MetroLabel();
            this.mtxtAno = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxAno();
            this.lblDDmmaaaaCompetencia = new MetroFramework.Controls.MetroLabel();
            this.lblDataCompetencia = new MetroFramework.Controls.MetroLabel();
            this.mtxtDataCompetencia = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.mtbHoraMinutoAssociacao = new System.Windows.Forms.MaskedTextBox();
            this.mtxtDataReferencia = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.cmbEspecie = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.cmbTipo = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.cmbCategoria = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.grpAssuntos = new System.Windows.Forms.GroupBox();
            this.dgvAssuntos = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.lblColunaAssuntos = new MetroFramework.Controls.MetroLabel();
            this.txtDescOutroAssunto = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.cmbAssunto = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblDescOutroAssunto = new MetroFramework.Controls.MetroLabel();
            this.lblSelIncluaAssunto = new MetroFramework.Controls.MetroLabel();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.lblNumeroVersao = new MetroFramework.Controls.MetroLabel();
            this.lblDataEntregaArquivo = new MetroFramework.Controls.MetroLabel();
            this.txtResponsavelEntregaArquivo = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblResponsavelEntregaArquivo = new MetroFramework.Controls.MetroLabel();
            this.toolTipBrowse = new MetroFramework.Controls.MetroLabel();
            this.mtbDataEntregaArquivo = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.txtNumeroVersao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.txtNumeroExigenciaCmv = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.txtMotivoReapresentacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.txtCaminhoArquivoOriginal = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.cmbTipoApresentacao = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.cmbTipoDocumento = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.cmbEmpresas = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.btnBrowse = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.textBox1 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.grpPublicacoes.SuspendLayout();
            this.grpCategoria.SuspendLayout();
            this.grpProventos.SuspendLayout();
            this.grpAssuntos.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblObjUltAltAnteriores
            // 
            this.lblObjUltAltAnteriores.AutoSize = true;
            this.lblObjUltAltAnteriores.Location = new System.Drawing.Point(23, 258);
            this.lblObjUltAltAnteriores.Name = "lblObjUltAltAnteriores";
            this.lblObjUltAltAnteriores.Size = new System.Drawing.Size(298, 15);
            this.lblObjUltAltAnteriores.TabIndex = 39;
            this.lblObjUltAltAnteriores.Tag = "OBJETOS_DAS_ULTIMAS_ALTERACOES_ANTERIORES_IPE";
            this.lblObjUltAltAnteriores.Text = "OBJETOS_DAS_ULTIMAS_ALTERACOES_ANTERIORES_IPE";
            // 
            // lblObjUltimaAlteracao
            // 
            this.lblObjUltimaAlteracao.AutoSize = true;
            this.lblObjUltimaAlteracao.Location = new System.Drawing.Point(22, 191);
            this.lblObjUltimaAlteracao.Name = "lblObjUltimaAlteracao";
            this.lblObjUltimaAlteracao.Size = new System.Drawing.Size(204, 15);
            this.lblObjUltimaAlteracao.TabIndex = 37;
            this.lblObjUltimaAlteracao.Tag = "OBJETO_DA_ULTIMA_ALTERACAO_IPE";
            this.lblObjUltimaAlteracao.Text = "OBJETO_DA_ULTIMA_ALTERACAO_IPE";
            // 
            // lblNumeroExigenciaNORROVIO
            // 
            this.lblNumeroExigenciaNORROVIO.AutoSize = true;
            this.lblNumeroExigenciaNORROVIO.Location = new System.Drawing.Point(417, 96);
            this.lblNumeroExigenciaNORROVIO.Name = "lblNumeroExigenciaNORROVIO";
            this.lblNumeroExigenciaNORROVIO.Size = new System.Drawing.Size(187, 15);
            this.lblNumeroExigenciaNORROVIO.TabIndex = 35;
            this.lblNumeroExigenciaNORROVIO.Tag = "NUMERO_DE_EXIGENCIA_NORROVIO_IPE";
            this.lblNumeroExigenciaNORROVIO.Text = "NUMERO_DE_EXIGENCIA_NORROVIO_IPE";
            // 
            // lblTipoApresentacao
            // 
            this.lblTipoApresentacao.AutoSize = true;
            this.lblTipoApresentacao.Location = new System.Drawing.Point(23, 96);
            this.lblTipoApresentacao.Name = "lblTipoApresentacao";
            this.lblTipoApresentacao.Size = new System.Drawing.Size(164, 15);
            this.lblTipoApresentacao.TabIndex = 33;
            this.lblTipoApresentacao.Tag = "TIPO_DE_APRESENTACAO_IPE";
            this.lblTipoApresentacao.Text = "TIPO_DE_APRESENTACAO_IPE";
            // 
            // txtProtocoloEntrega
            // 
            // 
            // 
            // 
            this.txtProtocoloEntrega.CustomButton.Image = null;
            this.txtProtocoloEntrega.CustomButton.Location = new System.Drawing.Point(214, 2);
            this.txtProtocoloEntrega.CustomButton.Name = "";
            this.txtProtocoloEntrega.CustomButton.Size = new System.Drawing.Size(17, 17);
            this.txtProtocoloEntrega.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtProtocoloEntrega.CustomButton.TabIndex = 1;
            this.txtProtocoloEntrega.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtProtocoloEntrega.CustomButton.UseSelectable = true;
            this.txtProtocoloEntrega.CustomButton.Visible = false;
            this.txtProtocoloEntrega.Enabled = false;
            this.txtProtocoloEntrega.Lines = new string[0];
            this.txtProtocoloEntrega.Location = new System.Drawing.Point(23, 161);
            this.txtProtocoloEntrega.MaxLength = 32767;
            this.txtProtocoloEntrega.Name = "txtProtocoloEntrega";
            this.txtProtocoloEntrega.PasswordChar = '\0';
            this.txtProtocoloEntrega.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtProtocoloEntrega.SelectedText = "";
            this.txtProtocoloEntrega.SelectionLength = 0;
            this.txtProtocoloEntrega.SelectionStart = 0;
            this.txtProtocoloEntrega.ShortcutsEnabled = true;
            this.txtProtocoloEntrega.Size = new System.Drawing.Size(234, 22);
            this.txtProtocoloEntrega.TabIndex = 3;
            this.txtProtocoloEntrega.UseSelectable = true;
            this.txtProtocoloEntrega.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtProtocoloEntrega.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblProtocoloEntrega
            // 
            this.lblProtocoloEntrega.AutoSize = true;
            this.lblProtocoloEntrega.Location = new System.Drawing.Point(22, 144);
            this.lblProtocoloEntrega.Name = "lblProtocoloEntrega";
            this.lblProtocoloEntrega.Size = new System.Drawing.Size(170, 15);
            this.lblProtocoloEntrega.TabIndex = 31;
            this.lblProtocoloEntrega.Tag = "PROTOCOLO_DE_ENTREGA_IPE";
            this.lblProtocoloEntrega.Text = "PROTOCOLO_DE_ENTREGA_IPE";
            // 
            // lblTipoDocumento
            // 
            this.lblTipoDocumento.AutoSize = true;
            this.lblTipoDocumento.Location = new System.Drawing.Point(23, 52);
            this.lblTipoDocumento.Name = "lblTipoDocumento";
            this.lblTipoDocumento.Size = new System.Drawing.Size(149, 15);
            this.lblTipoDocumento.TabIndex = 29;
            this.lblTipoDocumento.Tag = "TIPO_DE_DOCUMENTO_IPE";
            this.lblTipoDocumento.Text = "TIPO_DE_DOCUMENTO_IPE";
            // 
            // lblEmpresas
            // 
            this.lblEmpresas.AutoSize = true;
            this.lblEmpresas.Location = new System.Drawing.Point(23, 7);
            this.lblEmpresas.Name = "lblEmpresas";
            this.lblEmpresas.Size = new System.Drawing.Size(84, 15);
            this.lblEmpresas.TabIndex = 27;
            this.lblEmpresas.Tag = "EMPRESAS_IPE";
            this.lblEmpresas.Text = "EMPRESAS_IPE";
            // 
            // grpPublicacoes
            // 
            this.grpPublicacoes.Controls.Add(this.txtOutroUf);
            this.grpPublicacoes.Controls.Add(this.lblOutroUf);
            this.grpPublicacoes.Controls.Add(this.txtUfPublicacao);
            this.grpPublicacoes.Controls.Add(this.lblColunaPublicacao);
            this.grpPublicacoes.Controls.Add(this.mtbDataOutraPublicacao);
            this.grpPublicacoes.Controls.Add(this.lblDescOutraPublicacao);
            this.grpPublicacoes.Controls.Add(this.lblPublicacao);
            this.grpPublicacoes.Controls.Add(this.mtbDataPublicacao);
            this.grpPublicacoes.Controls.Add(this.dgvPublicacoes);
            this.grpPublicacoes.Controls.Add(this.txtDescOutraPublicacao);
            this.grpPublicacoes.Controls.Add(this.cmbPublicacao);
            this.grpPublicacoes.Controls.Add(this.lblDataOutraPublicacao);
            this.grpPublicacoes.Controls.Add(this.lblDataPublicacao);
            this.grpPublicacoes.Location = new System.Drawing.Point(23, 850);
            this.grpPublicacoes.Name = "grpPublicacoes";
            this.grpPublicacoes.Size = new System.Drawing.Size(555, 257);
            this.grpPublicacoes.TabIndex = 42;
            this.grpPublicacoes.TabStop = false;
            this.grpPublicacoes.Tag = "PUBLICACOES_IPE";
            this.grpPublicacoes.Text = "PUBLICACOES_IPE";
            // 
            // txtOutroUf
            // 
            // 
            // 
            // 
            this.txtOutroUf.CustomButton.Image = null;
            this.txtOutroUf.CustomButton.Location = new System.Drawing.Point(25, 2);
            this.txtOutroUf.CustomButton.Name = "";
            this.txtOutroUf.CustomButton.Size = new System.Drawing.Size(17, 17);
            this.txtOutroUf.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtOutroUf.CustomButton.TabIndex = 1;
            this.txtOutroUf.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtOutroUf.CustomButton.UseSelectable = true;
            this.txtOutroUf.CustomButton.Visible = false;
            this.txtOutroUf.Enabled = false;
            this.txtOutroUf.Lines = new string[0];
            this.txtOutroUf.Location = new System.Drawing.Point(502, 84);
            this.txtOutroUf.MaxLength = 2;
            this.txtOutroUf.Name = "txtOutroUf";
            this.txtOutroUf.PasswordChar = '\0';
            this.txtOutroUf.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtOutroUf.SelectedText = "";
            this.txtOutroUf.SelectionLength = 0;
            this.txtOutroUf.SelectionStart = 0;
            this.txtOutroUf.ShortcutsEnabled = true;
            this.txtOutroUf.Size = new System.Drawing.Size(45, 22);
            this.txtOutroUf.TabIndex = 23;
            this.txtOutroUf.UseSelectable = true;
            this.txtOutroUf.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtOutroUf.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtOutroUf.TextChanged += new System.EventHandler(this.txtOutroUf_TextChanged);
            // 
            // lblOutroUf
            // 
            this.lblOutroUf.AutoSize = true;
            this.lblOutroUf.Location = new System.Drawing.Point(502, 67);
            this.lblOutroUf.Name = "lblOutroUf";
            this.lblOutroUf.Size = new System.Drawing.Size(21, 15);
            this.lblOutroUf.TabIndex = 12;
            this.lblOutroUf.Text = "UF";
            // 
            // txtUfPublicacao
            // 
            this.txtUfPublicacao.AutoSize = true;
            this.txtUfPublicacao.BackColor = System.Drawing.Color.Transparent;
            this.txtUfPublicacao.CadastramentoHabilitado = false;
            this.txtUfPublicacao.ColunasAutoComplete = null;
            this.txtUfPublicacao.ConfiguracaoColunasAutoComplete = null;
            this.txtUfPublicacao.DataSourceAutoComplete = null;
            this.txtUfPublicacao.Enabled = false;
            this.txtUfPublicacao.ExibeCabecalhoAutoComplete = true;
            this.txtUfPublicacao.IndexAutoComplete = 0;
            this.txtUfPublicacao.ListaEstados = null;
            this.txtUfPublicacao.LiteralNomeUF = "Nome da UF";
            this.txtUfPublicacao.LiteralUF = "UF";
            this.txtUfPublicacao.Location = new System.Drawing.Point(502, 19);
            this.txtUfPublicacao.Margin = new System.Windows.Forms.Padding(0);
            this.txtUfPublicacao.MaxLength = 0;
            this.txtUfPublicacao.Name = "txtUfPublicacao";
            this.txtUfPublicacao.Size = new System.Drawing.Size(51, 44);
            this.txtUfPublicacao.TabIndex = 20;
            this.txtUfPublicacao.TamanhoMaximoAutoComplete = 0;
            this.txtUfPublicacao.TitulosCabecalhoAutoComplete = null;
            this.txtUfPublicacao.Valor = null;
            // 
            // lblColunaPublicacao
            // 
            this.lblColunaPublicacao.AutoSize = true;
            this.lblColunaPublicacao.Location = new System.Drawing.Point(433, 146);
            this.lblColunaPublicacao.Name = "lblColunaPublicacao";
            this.lblColunaPublicacao.Size = new System.Drawing.Size(0, 0);
            this.lblColunaPublicacao.TabIndex = 6;
            this.lblColunaPublicacao.Visible = false;
            // 
            // mtbDataOutraPublicacao
            // 
            this.mtbDataOutraPublicacao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtbDataOutraPublicacao.Enabled = false;
            this.mtbDataOutraPublicacao.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.mtbDataOutraPublicacao.Location = new System.Drawing.Point(6, 84);
            this.mtbDataOutraPublicacao.Mask = "00/00/0000";
            this.mtbDataOutraPublicacao.Name = "mtbDataOutraPublicacao";
            this.mtbDataOutraPublicacao.Size = new System.Drawing.Size(79, 23);
            this.mtbDataOutraPublicacao.TabIndex = 21;
            this.mtbDataOutraPublicacao.ValidatingType = typeof(System.DateTime);
            this.mtbDataOutraPublicacao.TextChanged += new System.EventHandler(this.mtbDataOutraPublicacao_TextChanged);
            // 
            // lblDescOutraPublicacao
            // 
            this.lblDescOutraPublicacao.AutoSize = true;
            this.lblDescOutraPublicacao.Location = new System.Drawing.Point(90, 67);
            this.lblDescOutraPublicacao.Name = "lblDescOutraPublicacao";
            this.lblDescOutraPublicacao.Size = new System.Drawing.Size(227, 15);
            this.lblDescOutraPublicacao.TabIndex = 7;
            this.lblDescOutraPublicacao.Tag = "DESCRICAO_DA_OUTRA_PUBLICACAO_IPE";
            this.lblDescOutraPublicacao.Text = "DESCRICAO_DA_OUTRA_PUBLICACAO_IPE";
            // 
            // lblPublicacao
            // 
            this.lblPublicacao.AutoSize = true;
            this.lblPublicacao.Location = new System.Drawing.Point(91, 18);
            this.lblPublicacao.Name = "lblPublicacao";
            this.lblPublicacao.Size = new System.Drawing.Size(81, 15);
            this.lblPublicacao.TabIndex = 6;
            this.lblPublicacao.Tag = "Publicacao_IPE";
            this.lblPublicacao.Text = "Publicacao_IPE";
            // 
            // mtbDataPublicacao
            // 
            this.mtbDataPublicacao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtbDataPublicacao.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.mtbDataPublicacao.Location = new System.Drawing.Point(8, 36);
            this.mtbDataPublicacao.Mask = "00/00/0000";
            this.mtbDataPublicacao.Name = "mtbDataPublicacao";
            this.mtbDataPublicacao.Size = new System.Drawing.Size(77, 23);
            this.mtbDataPublicacao.TabIndex = 18;
            this.mtbDataPublicacao.ValidatingType = typeof(System.DateTime);
            this.mtbDataPublicacao.TextChanged += new System.EventHandler(this.mtbDataPublicacao_TextChanged);
            // 
            // dgvPublicacoes
            // 
            this.dgvPublicacoes.BackColor = System.Drawing.Color.Transparent;
            this.dgvPublicacoes.DataGridDataSource = null;
            this.dgvPublicacoes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvPublicacoes.EstaCarregando = false;
            this.ProvedorErro.SetIconPadding(this.dgvPublicacoes, 30);
            this.dgvPublicacoes.Location = new System.Drawing.Point(3, 124);
            this.dgvPublicacoes.MensagemErro = "CERTEZA_EXCLUIR";
            this.dgvPublicacoes.Name = "dgvPublicacoes";
            this.dgvPublicacoes.Size = new System.Drawing.Size(549, 130);
            this.dgvPublicacoes.TabIndex = 24;
            this.dgvPublicacoes.TituloMensagemErro = "EXCLUIR_ITEM";
            this.dgvPublicacoes.UseSelectable = true;
            this.dgvPublicacoes.BotaoIncluirClick += new System.EventHandler(this.dgvPublicacoes_BotaoIncluirClick);
            this.dgvPublicacoes.BotaoExcluirClick += new System.EventHandler(this.dgvPublicacoes_BotaoExcluirClick);
            this.dgvPublicacoes.BotaoSalvarClick += new System.EventHandler(this.dgvPublicacoes_BotaoSalvarClick);
            this.dgvPublicacoes.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvPublicacoes_DataGridRowSelected);
            // 
            // txtDescOutraPublicacao
            // 
            // 
            // 
            // 
            this.txtDescOutraPublicacao.CustomButton.Image = null;
            this.txtDescOutraPublicacao.CustomButton.Location = new System.Drawing.Point(386, 2);
            this.txtDescOutraPublicacao.CustomButton.Name = "";
            this.txtDescOutraPublicacao.CustomButton.Size = new System.Drawing.Size(17, 17);
            this.txtDescOutraPublicacao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtDescOutraPublicacao.CustomButton.TabIndex = 1;
            this.txtDescOutraPublicacao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtDescOutraPublicacao.CustomButton.UseSelectable = true;
            this.txtDescOutraPublicacao.CustomButton.Visible = false;
            this.txtDescOutraPublicacao.Enabled = false;
            this.txtDescOutraPublicacao.Lines = new string[0];
            this.txtDescOutraPublicacao.Location = new System.Drawing.Point(90, 85);
            this.txtDescOutraPublicacao.MaxLength = 200;
            this.txtDescOutraPublicacao.Name = "txtDescOutraPublicacao";
            this.txtDescOutraPublicacao.PasswordChar = '\0';
            this.txtDescOutraPublicacao.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDescOutraPublicacao.SelectedText = "";
            this.txtDescOutraPublicacao.SelectionLength = 0;
            this.txtDescOutraPublicacao.SelectionStart = 0;
            this.txtDescOutraPublicacao.ShortcutsEnabled = true;
            this.txtDescOutraPublicacao.Size = new System.Drawing.Size(406, 22);
            this.txtDescOutraPublicacao.TabIndex = 22;
            this.txtDescOutraPublicacao.UseSelectable = true;
            this.txtDescOutraPublicacao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtDescOutraPublicacao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // cmbPublicacao
            // 
            this.cmbPublicacao.FormattingEnabled = true;
            this.cmbPublicacao.ItemHeight = 19;
            this.cmbPublicacao.Location = new System.Drawing.Point(90, 36);
            this.cmbPublicacao.Name = "cmbPublicacao";
            this.cmbPublicacao.Size = new System.Drawing.Size(406, 25);
            this.cmbPublicacao.TabIndex = 19;
            this.cmbPublicacao.UseSelectable = true;
            this.cmbPublicacao.SelectedIndexChanged += new System.EventHandler(this.cmbPublicacao_SelectedIndexChanged);
            // 
            // lblDataOutraPublicacao
            // 
            this.lblDataOutraPublicacao.AutoSize = true;
            this.lblDataOutraPublicacao.Location = new System.Drawing.Point(6, 66);
            this.lblDataOutraPublicacao.Name = "lblDataOutraPublicacao";
            this.lblDataOutraPublicacao.Size = new System.Drawing.Size(58, 15);
            this.lblDataOutraPublicacao.TabIndex = 1;
            this.lblDataOutraPublicacao.Tag = "DATA_IPE";
            this.lblDataOutraPublicacao.Text = "DATA_IPE";
            // 
            // lblDataPublicacao
            // 
            this.lblDataPublicacao.AutoSize = true;
            this.lblDataPublicacao.Location = new System.Drawing.Point(8, 18);
            this.lblDataPublicacao.Name = "lblDataPublicacao";
            this.lblDataPublicacao.Size = new System.Drawing.Size(58, 15);
            this.lblDataPublicacao.TabIndex = 0;
            this.lblDataPublicacao.Tag = "DATA_IPE";
            this.lblDataPublicacao.Text = "DATA_IPE";
            // 
            // lblCategoria
            // 
            this.lblCategoria.AutoSize = true;
            this.lblCategoria.Location = new System.Drawing.Point(5, 25);
            this.lblCategoria.Name = "lblCategoria";
            this.lblCategoria.Size = new System.Drawing.Size(90, 15);
            this.lblCategoria.TabIndex = 0;
            this.lblCategoria.Tag = "CATEGORIA_IPE";
            this.lblCategoria.Text = "CATEGORIA_IPE";
            // 
            // lblTipo
            // 
            this.lblTipo.AutoSize = true;
            this.lblTipo.Location = new System.Drawing.Point(5, 56);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.Size = new System.Drawing.Size(53, 15);
            this.lblTipo.TabIndex = 1;
            this.lblTipo.Tag = "TIPO_IPE";
            this.lblTipo.Text = "TIPO_IPE";
            // 
            // lblEspecie
            // 
            this.lblEspecie.AutoSize = true;
            this.lblEspecie.Location = new System.Drawing.Point(5, 87);
            this.lblEspecie.Name = "lblEspecie";
            this.lblEspecie.Size = new System.Drawing.Size(69, 15);
            this.lblEspecie.TabIndex = 2;
            this.lblEspecie.Tag = "ESPECIE_IPE";
            this.lblEspecie.Text = "ESPECIE_IPE";
            // 
            // lblDescricaoAssociacao
            // 
            this.lblDescricaoAssociacao.AutoSize = true;
            this.lblDescricaoAssociacao.Location = new System.Drawing.Point(5, 118);
            this.lblDescricaoAssociacao.Name = "lblDescricaoAssociacao";
            this.lblDescricaoAssociacao.Size = new System.Drawing.Size(184, 15);
            this.lblDescricaoAssociacao.TabIndex = 6;
            this.lblDescricaoAssociacao.Tag = "DATA_HORA_DE_ASSEMBLEIA_IPE";
            this.lblDescricaoAssociacao.Text = "DATA_HORA_DE_ASSEMBLEIA_IPE";
            this.lblDescricaoAssociacao.Visible = false;
            // 
            // lblDdMmAaaa
            // 
            this.lblDdMmAaaa.AutoSize = true;
            this.lblDdMmAaaa.Location = new System.Drawing.Point(186, 117);
            this.lblDdMmAaaa.Name = "lblDdMmAaaa";
            this.lblDdMmAaaa.Size = new System.Drawing.Size(106, 15);
            this.lblDdMmAaaa.TabIndex = 8;
            this.lblDdMmAaaa.Tag = "DD_MM_AAAA_IPE";
            this.lblDdMmAaaa.Text = "DD_MM_AAAA_IPE";
            this.lblDdMmAaaa.Visible = false;
            // 
            // lblHhMm
            // 
            this.lblHhMm.AutoSize = true;
            this.lblHhMm.Location = new System.Drawing.Point(356, 118);
            this.lblHhMm.Name = "lblHhMm";
            this.lblHhMm.Size = new System.Drawing.Size(69, 15);
            this.lblHhMm.TabIndex = 10;
            this.lblHhMm.Tag = "HH_MM_IPE";
            this.lblHhMm.Text = "HH_MM_IPE";
            this.lblHhMm.Visible = false;
            // 
            // grpCategoria
            // 
            this.grpCategoria.Controls.Add(this.grpProventos);
            this.grpCategoria.Controls.Add(this.mtxtAno);
            this.grpCategoria.Controls.Add(this.lblDDmmaaaaCompetencia);
            this.grpCategoria.Controls.Add(this.lblDataCompetencia);
            this.grpCategoria.Controls.Add(this.mtxtDataCompetencia);
            this.grpCategoria.Controls.Add(this.mtbHoraMinutoAssociacao);
            this.grpCategoria.Controls.Add(this.lblHhMm);
            this.grpCategoria.Controls.Add(this.lblDdMmAaaa);
            this.grpCategoria.Controls.Add(this.mtxtDataReferencia);
            this.grpCategoria.Controls.Add(this.lblDescricaoAssociacao);
            this.grpCategoria.Controls.Add(this.cmbEspecie);
            this.grpCategoria.Controls.Add(this.cmbTipo);
            this.grpCategoria.Controls.Add(this.cmbCategoria);
            this.grpCategoria.Controls.Add(this.lblEspecie);
            this.grpCategoria.Controls.Add(this.lblTipo);
            this.grpCategoria.Controls.Add(this.lblCategoria);
            this.grpCategoria.Location = new System.Drawing.Point(23, 391);
            this.grpCategoria.Name = "grpCategoria";
            this.grpCategoria.Size = new System.Drawing.Size(558, 185);
            this.grpCategoria.TabIndex = 7;
            this.grpCategoria.TabStop = false;
            this.grpCategoria.Tag = "ASSOCIACAO_IPE";
            this.grpCategoria.Text = "ASSOCIACAO_IPE";
            // 
            // grpProventos
            // 
            this.grpProventos.Controls.Add(this.txtProtocolo);
            this.grpProventos.Controls.Add(this.cboProtocolo);
            this.grpProventos.Controls.Add(this.btnValidar);
            this.grpProventos.Controls.Add(this.label1);
            this.grpProventos.Location = new System.Drawing.Point(433, 120);
            this.grpProventos.Name = "grpProventos";
            this.grpProventos.Size = new System.Drawing.Size(116, 48);
            this.grpProventos.TabIndex = 66;
            this.grpProventos.TabStop = false;
            this.grpProventos.Tag = "PROVENTOS_IPE";
            this.grpProventos.Text = "PROVENTOS_IPE";
            this.grpProventos.Visible = false;
            // 
            // txtProtocolo
            // 
            // 
            // 
            // 
            this.txtProtocolo.CustomButton.Image = null;
            this.txtProtocolo.CustomButton.Location = new System.Drawing.Point(94, 1);
            this.txtProtocolo.CustomButton.Name = "";
            this.txtProtocolo.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.txtProtocolo.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtProtocolo.CustomButton.TabIndex = 1;
            this.txtProtocolo.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtProtocolo.CustomButton.UseSelectable = true;
            this.txtProtocolo.CustomButton.Visible = false;
            this.txtProtocolo.Enabled = false;
            this.txtProtocolo.Lines = new string[0];
            this.txtProtocolo.Location = new System.Drawing.Point(114, 13);
            this.txtProtocolo.MaxLength = 32767;
            this.txtProtocolo.Name = "txtProtocolo";
            this.txtProtocolo.PasswordChar = '\0';
            this.txtProtocolo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtProtocolo.SelectedText = "";
            this.txtProtocolo.SelectionLength = 0;
            this.txtProtocolo.SelectionStart = 0;
            this.txtProtocolo.ShortcutsEnabled = true;
            this.txtProtocolo.Size = new System.Drawing.Size(118, 25);
            this.txtProtocolo.TabIndex = 18;
            this.txtProtocolo.UseSelectable = true;
            this.txtProtocolo.Visible = false;
            this.txtProtocolo.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtProtocolo.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // cboProtocolo
            // 
            this.cboProtocolo.FormattingEnabled = true;
            this.ProvedorErro.SetIconPadding(this.cboProtocolo, 1);
            this.cboProtocolo.ItemHeight = 19;
            this.cboProtocolo.Location = new System.Drawing.Point(114, 13);
            this.cboProtocolo.Name = "cboProtocolo";
            this.cboProtocolo.Size = new System.Drawing.Size(118, 25);
            this.cboProtocolo.TabIndex = 20;
            this.cboProtocolo.UseSelectable = true;
            this.cboProtocolo.Visible = false;
            // 
            // btnValidar
            // 
            this.btnValidar.BackColor = System.Drawing.Color.LightSteelBlue;
            this.btnValidar.Enabled = false;
            this.btnValidar.ForeColor = System.Drawing.Color.White;
            this.btnValidar.Location = new System.Drawing.Point(238, 15);
            this.btnValidar.Name = "btnValidar";
            this.btnValidar.Size = new System.Drawing.Size(75, 23);
            this.btnValidar.TabIndex = 3;
            this.btnValidar.Tag = "VALIDAR_IPE";
            this.btnValidar.Text = "VALIDAR_IPE";
            this.btnValidar.UseCustomBackColor = true;
            this.btnValidar.UseCustomForeColor = true;
            this.btnValidar.UseSelectable = true;
            this.btnValidar.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(161, 15);
            this.label1.TabIndex = 0;
            this.label1.Tag = "PROTOCOLO_PROVENTO_IPE";
            this.label1.Text = "PROTOCOLO_PROVENTO_IPE";
            this.label1.Visible = false;
            // 
            // mtxtAno
            // 
            this.mtxtAno.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtAno.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.mtxtAno.Location = new System.Drawing.Point(307, 142);
            this.mtxtAno.Mask = "0000";
            this.mtxtAno.Name = "mtxtAno";
            this.mtxtAno.Size = new System.Drawing.Size(31, 23);
            this.mtxtAno.TabIndex = 14;
            this.mtxtAno.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mtxtAno.Visible = false;
            this.mtxtAno.TextChanged += new System.EventHandler(this.mtxtAno_TextChanged);
            // 
            // lblDDmmaaaaCompetencia
            // 
            this.lblDDmmaaaaCompetencia.AutoSize = true;
            this.lblDDmmaaaaCompetencia.Location = new System.Drawing.Point(228, 146);
            this.lblDDmmaaaaCompetencia.Name = "lblDDmmaaaaCompetencia";
            this.lblDDmmaaaaCompetencia.Size = new System.Drawing.Size(73, 15);
            this.lblDDmmaaaaCompetencia.TabIndex = 19;
            this.lblDDmmaaaaCompetencia.Tag = "";
            this.lblDDmmaaaaCompetencia.Text = "dd/mm/aaaa";
            this.lblDDmmaaaaCompetencia.Visible = false;
            // 
            // lblDataCompetencia
            // 
            this.lblDataCompetencia.AutoSize = true;
            this.lblDataCompetencia.Location = new System.Drawing.Point(5, 146);
            this.lblDataCompetencia.Name = "lblDataCompetencia";
            this.lblDataCompetencia.Size = new System.Drawing.Size(141, 15);
            this.lblDataCompetencia.TabIndex = 18;
            this.lblDataCompetencia.Tag = "DATA_COMPETENCIA_IPE";
            this.lblDataCompetencia.Text = "DATA_COMPETENCIA_IPE";
            this.lblDataCompetencia.Visible = false;
            // 
            // mtxtDataCompetencia
            // 
            this.mtxtDataCompetencia.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataCompetencia.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.mtxtDataCompetencia.Location = new System.Drawing.Point(146, 142);
            this.mtxtDataCompetencia.Mask = "00/00/0000";
            this.mtxtDataCompetencia.Name = "mtxtDataCompetencia";
            this.mtxtDataCompetencia.Size = new System.Drawing.Size(64, 23);
            this.mtxtDataCompetencia.TabIndex = 13;
            this.mtxtDataCompetencia.ValidatingType = typeof(System.DateTime);
            this.mtxtDataCompetencia.Visible = false;
            this.mtxtDataCompetencia.TextChanged += new System.EventHandler(this.mtxtDataCompetencia_TextChanged);
            // 
            // mtbHoraMinutoAssociacao
            // 
            this.mtbHoraMinutoAssociacao.Location = new System.Drawing.Point(307, 114);
            this.mtbHoraMinutoAssociacao.Mask = "00:00";
            this.mtbHoraMinutoAssociacao.Name = "mtbHoraMinutoAssociacao";
            this.mtbHoraMinutoAssociacao.Size = new System.Drawing.Size(42, 22);
            this.mtbHoraMinutoAssociacao.TabIndex = 12;
            this.mtbHoraMinutoAssociacao.ValidatingType = typeof(System.DateTime);
            this.mtbHoraMinutoAssociacao.Visible = false;
            this.mtbHoraMinutoAssociacao.TextChanged += new System.EventHandler(this.mtbHoraMinutoAssociacao_TextChanged);
            // 
            // mtxtDataReferencia
            // 
            this.mtxtDataReferencia.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataReferencia.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.mtxtDataReferencia.Location = new System.Drawing.Point(106, 114);
            this.mtxtDataReferencia.Mask = "00/00/0000";
            this.mtxtDataReferencia.Name = "mtxtDataReferencia";
            this.mtxtDataReferencia.Size = new System.Drawing.Size(67, 23);
            this.mtxtDataReferencia.TabIndex = 11;
            this.mtxtDataReferencia.ValidatingType = typeof(System.DateTime);
            this.mtxtDataReferencia.Visible = false;
            this.mtxtDataReferencia.TextChanged += new System.EventHandler(this.mtxtDataReferencia_TextChanged);
            // 
            // cmbEspecie
            // 
            this.cmbEspecie.FormattingEnabled = true;
            this.cmbEspecie.ItemHeight = 19;
            this.cmbEspecie.Location = new System.Drawing.Point(106, 81);
            this.cmbEspecie.Name = "cmbEspecie";
            this.cmbEspecie.Size = new System.Drawing.Size(438, 25);
            this.cmbEspecie.TabIndex = 10;
            this.cmbEspecie.UseSelectable = true;
            this.cmbEspecie.SelectedIndexChanged += new System.EventHandler(this.cmbEspecie_SelectedIndexChanged);
            // 
            // cmbTipo
            // 
            this.cmbTipo.FormattingEnabled = true;
            this.cmbTipo.ItemHeight = 19;
            this.cmbTipo.Location = new System.Drawing.Point(106, 50);
            this.cmbTipo.Name = "cmbTipo";
            this.cmbTipo.Size = new System.Drawing.Size(438, 25);
            this.cmbTipo.TabIndex = 9;
            this.cmbTipo.UseSelectable = true;
            this.cmbTipo.SelectedIndexChanged += new System.EventHandler(this.cmbTipo_SelectedIndexChanged);
            // 
            // cmbCategoria
            // 
            this.cmbCategoria.FormattingEnabled = true;
            this.ProvedorErro.SetIconPadding(this.cmbCategoria, 1);
            this.cmbCategoria.ItemHeight = 19;
            this.cmbCategoria.Location = new System.Drawing.Point(106, 19);
            this.cmbCategoria.Name = "cmbCategoria";
            this.cmbCategoria.Size = new System.Drawing.Size(438, 25);
            this.cmbCategoria.TabIndex = 8;
            this.cmbCategoria.UseSelectable = true;
            this.cmbCategoria.SelectedIndexChanged += new System.EventHandler(this.cmbCategoria_SelectedIndexChanged);
            // 
            // grpAssuntos
            // 
            this.grpAssuntos.Controls.Add(this.dgvAssuntos);
            this.grpAssuntos.Controls.Add(this.lblColunaAssuntos);
            this.grpAssuntos.Controls.Add(this.txtDescOutroAssunto);
            this.grpAssuntos.Controls.Add(this.cmbAssunto);
            this.grpAssuntos.Controls.Add(this.lblDescOutroAssunto);
            this.grpAssuntos.Controls.Add(this.lblSelIncluaAssunto);
            this.grpAssuntos.Location = new System.Drawing.Point(23, 577);
            this.grpAssuntos.Name = "grpAssuntos";
            this.grpAssuntos.Size = new System.Drawing.Size(558, 271);
            this.grpAssuntos.TabIndex = 42;
            this.grpAssuntos.TabStop = false;
            this.grpAssuntos.Tag = "ASSUNTOS_IPE";
            this.grpAssuntos.Text = "ASSUNTOS_IPE";
            // 
            // dgvAssuntos
            // 
            this.dgvAssuntos.BackColor = System.Drawing.Color.Transparent;
            this.dgvAssuntos.DataGridDataSource = null;
            this.dgvAssuntos.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvAssuntos.EstaCarregando = false;
            this.ProvedorErro.SetIconPadding(this.dgvAssuntos, 30);
            this.dgvAssuntos.Location = new System.Drawing.Point(3, 116);
            this.dgvAssuntos.MensagemErro = "CERTEZA_EXCLUIR";
            this.dgvAssuntos.Name = "dgvAssuntos";
            this.dgvAssuntos.Size = new System.Drawing.Size(552, 152);
            this.dgvAssuntos.TabIndex = 17;
            this.dgvAssuntos.TituloMensagemErro = "EXCLUIR_ITEM";
            this.dgvAssuntos.UseSelectable = true;
            this.dgvAssuntos.BotaoIncluirClick += new System.EventHandler(this.dgvAssuntos_BotaoIncluirClick);
            this.dgvAssuntos.BotaoExcluirClick += new System.EventHandler(this.dgvAssuntos_BotaoExcluirClick);
            this.dgvAssuntos.BotaoSalvarClick += new System.EventHandler(this.dgvAssuntos_BotaoSalvarClick);
            this.dgvAssuntos.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvAssuntos_DataGridRowSelected);
            // 
            // lblColunaAssuntos
            // 
            this.lblColunaAssuntos.AutoSize = true;
            this.lblColunaAssuntos.Location = new System.Drawing.Point(433, 149);
            this.lblColunaAssuntos.Name = "lblColunaAssuntos";
            this.lblColunaAssuntos.Size = new System.Drawing.Size(0, 0);
            this.lblColunaAssuntos.TabIndex = 5;
            this.lblColunaAssuntos.Visible = false;
            // 
            // txtDescOutroAssunto
            // 
            // 
            // 
            // 
            this.txtDescOutroAssunto.CustomButton.Image = null;
            this.txtDescOutroAssunto.CustomButton.Location = new System.Drawing.Point(515, 2);
            this.txtDescOutroAssunto.CustomButton.Name = "";
            this.txtDescOutroAssunto.CustomButton.Size = new System.Drawing.Size(17, 17);
            this.txtDescOutroAssunto.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtDescOutroAssunto.CustomButton.TabIndex = 1;
            this.txtDescOutroAssunto.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtDescOutroAssunto.CustomButton.UseSelectable = true;
            this.txtDescOutroAssunto.CustomButton.Visible = false;
            this.txtDescOutroAssunto.Enabled = false;
            this.txtDescOutroAssunto.Lines = new string[0];
            this.txtDescOutroAssunto.Location = new System.Drawing.Point(9, 84);
            this.txtDescOutroAssunto.MaxLength = 200;
            this.txtDescOutroAssunto.Name = "txtDescOutroAssunto";
            this.txtDescOutroAssunto.PasswordChar = '\0';
            this.txtDescOutroAssunto.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDescOutroAssunto.SelectedText = "";
            this.txtDescOutroAssunto.SelectionLength = 0;
            this.txtDescOutroAssunto.SelectionStart = 0;
            this.txtDescOutroAssunto.ShortcutsEnabled = true;
            this.txtDescOutroAssunto.Size = new System.Drawing.Size(535, 22);
            this.txtDescOutroAssunto.TabIndex = 16;
            this.txtDescOutroAssunto.UseSelectable = true;
            this.txtDescOutroAssunto.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtDescOutroAssunto.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // cmbAssunto
            // 
            this.cmbAssunto.Enabled = false;
            this.cmbAssunto.FormattingEnabled = true;
            this.cmbAssunto.ItemHeight = 19;
            this.cmbAssunto.Location = new System.Drawing.Point(10, 37);
            this.cmbAssunto.Name = "cmbAssunto";
            this.cmbAssunto.Size = new System.Drawing.Size(534, 25);
            this.cmbAssunto.TabIndex = 15;
            this.cmbAssunto.UseSelectable = true;
            this.cmbAssunto.SelectedIndexChanged += new System.EventHandler(this.cmbAssunto_SelectedIndexChanged);
            // 
            // lblDescOutroAssunto
            // 
            this.lblDescOutroAssunto.AutoSize = true;
            this.lblDescOutroAssunto.Location = new System.Drawing.Point(7, 67);
            this.lblDescOutroAssunto.Name = "lblDescOutroAssunto";
            this.lblDescOutroAssunto.Size = new System.Drawing.Size(212, 15);
            this.lblDescOutroAssunto.TabIndex = 1;
            this.lblDescOutroAssunto.Tag = "DESCRICAO_DO_OUTRO_ASSUNTO_IPE";
            this.lblDescOutroAssunto.Text = "DESCRICAO_DO_OUTRO_ASSUNTO_IPE";
            // 
            // lblSelIncluaAssunto
            // 
            this.lblSelIncluaAssunto.AutoSize = true;
            this.lblSelIncluaAssunto.Location = new System.Drawing.Point(9, 19);
            this.lblSelIncluaAssunto.Name = "lblSelIncluaAssunto";
            this.lblSelIncluaAssunto.Size = new System.Drawing.Size(212, 15);
            this.lblSelIncluaAssunto.TabIndex = 0;
            this.lblSelIncluaAssunto.Tag = "SELECIONE_E_INCLUA_O_ASSUNTO_IPE";
            this.lblSelIncluaAssunto.Text = "SELECIONE_E_INCLUA_O_ASSUNTO_IPE";
            // 
            // reportViewer1
            // 
            this.reportViewer1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.reportViewer1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.reportViewer1.Location = new System.Drawing.Point(23, 276);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Remote;
            this.reportViewer1.ShowContextMenu = false;
            this.reportViewer1.ShowToolBar = false;
            this.reportViewer1.Size = new System.Drawing.Size(558, 111);
            this.reportViewer1.TabIndex = 48;
            // 
            // lblNumeroVersao
            // 
            this.lblNumeroVersao.AutoSize = true;
            this.lblNumeroVersao.Location = new System.Drawing.Point(419, 51);
            this.lblNumeroVersao.Name = "lblNumeroVersao";
            this.lblNumeroVersao.Size = new System.Drawing.Size(148, 15);
            this.lblNumeroVersao.TabIndex = 50;
            this.lblNumeroVersao.Tag = "VERSAO_DOCUMENTO_IPE";
            this.lblNumeroVersao.Text = "VERSAO_DOCUMENTO_IPE";
            // 
            // lblDataEntregaArquivo
            // 
            this.lblDataEntregaArquivo.AutoSize = true;
            this.lblDataEntregaArquivo.Location = new System.Drawing.Point(269, 144);
            this.lblDataEntregaArquivo.Name = "lblDataEntregaArquivo";
            this.lblDataEntregaArquivo.Size = new System.Drawing.Size(169, 15);
            this.lblDataEntregaArquivo.TabIndex = 61;
            this.lblDataEntregaArquivo.Tag = "DATA_ENTREGA_ARQUIVO_IPE";
            this.lblDataEntregaArquivo.Text = "DATA_ENTREGA_ARQUIVO_IPE";
            // 
            // txtResponsavelEntregaArquivo
            // 
            // 
            // 
            // 
            this.txtResponsavelEntregaArquivo.CustomButton.Image = null;
            this.txtResponsavelEntregaArquivo.CustomButton.Location = new System.Drawing.Point(142, 2);
            this.txtResponsavelEntregaArquivo.CustomButton.Name = "";
            this.txtResponsavelEntregaArquivo.CustomButton.Size = new System.Drawing.Size(17, 17);
            this.txtResponsavelEntregaArquivo.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtResponsavelEntregaArquivo.CustomButton.TabIndex = 1;
            this.txtResponsavelEntregaArquivo.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtResponsavelEntregaArquivo.CustomButton.UseSelectable = true;
            this.txtResponsavelEntregaArquivo.CustomButton.Visible = false;
            this.txtResponsavelEntregaArquivo.Enabled = false;
            this.txtResponsavelEntregaArquivo.Lines = new string[0];
            this.txtResponsavelEntregaArquivo.Location = new System.Drawing.Point(419, 161);
            this.txtResponsavelEntregaArquivo.MaxLength = 32767;
            this.txtResponsavelEntregaArquivo.Name = "txtResponsavelEntregaArquivo";
            this.txtResponsavelEntregaArquivo.PasswordChar = '\0';
            this.txtResponsavelEntregaArquivo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtResponsavelEntregaArquivo.SelectedText = "";
            this.txtResponsavelEntregaArquivo.SelectionLength = 0;
            this.txtResponsavelEntregaArquivo.SelectionStart = 0;
            this.txtResponsavelEntregaArquivo.ShortcutsEnabled = true;
            this.txtResponsavelEntregaArquivo.Size = new System.Drawing.Size(162, 22);
            this.txtResponsavelEntregaArquivo.TabIndex = 60;
            this.txtResponsavelEntregaArquivo.UseSelectable = true;
            this.txtResponsavelEntregaArquivo.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtResponsavelEntregaArquivo.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblResponsavelEntregaArquivo
            // 
            this.lblResponsavelEntregaArquivo.AutoSize = true;
            this.lblResponsavelEntregaArquivo.Location = new System.Drawing.Point(422, 144);
            this.lblResponsavelEntregaArquivo.Name = "lblResponsavelEntregaArquivo";
            this.lblResponsavelEntregaArquivo.Size = new System.Drawing.Size(159, 15);
            this.lblResponsavelEntregaArquivo.TabIndex = 59;
            this.lblResponsavelEntregaArquivo.Tag = "RESPONSAVEL_ENTREGA_IPE";
            this.lblResponsavelEntregaArquivo.Text = "RESPONSAVEL_ENTREGA_IPE";
            // 
            // toolTipBrowse
            // 
            this.toolTipBrowse.Location = new System.Drawing.Point(350, 1145);
            this.toolTipBrowse.Name = "toolTipBrowse";
            this.toolTipBrowse.Size = new System.Drawing.Size(137, 19);
            this.toolTipBrowse.TabIndex = 64;
            this.toolTipBrowse.Tag = "OPCOES_ANEXO_IPE";
            this.toolTipBrowse.Text = "OPCOES_ANEXO_IPE";
            this.toolTipBrowse.Visible = false;
            // 
            // mtbDataEntregaArquivo
            // 
            // 
            // 
            // 
            this.mtbDataEntregaArquivo.CustomButton.Image = null;
            this.mtbDataEntregaArquivo.CustomButton.Location = new System.Drawing.Point(96, 2);
            this.mtbDataEntregaArquivo.CustomButton.Name = "";
            this.mtbDataEntregaArquivo.CustomButton.Size = new System.Drawing.Size(17, 17);
            this.mtbDataEntregaArquivo.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtbDataEntregaArquivo.CustomButton.TabIndex = 1;
            this.mtbDataEntregaArquivo.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtbDataEntregaArquivo.CustomButton.UseSelectable = true;
            this.mtbDataEntregaArquivo.CustomButton.Visible = false;
            this.mtbDataEntregaArquivo.Enabled = false;
            this.mtbDataEntregaArquivo.Lines = new string[0];
            this.mtbDataEntregaArquivo.Location = new System.Drawing.Point(272, 161);
            this.mtbDataEntregaArquivo.MaxLength = 32767;
            this.mtbDataEntregaArquivo.Name = "mtbDataEntregaArquivo";
            this.mtbDataEntregaArquivo.PasswordChar = '\0';
            this.mtbDataEntregaArquivo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtbDataEntregaArquivo.SelectedText = "";
            this.mtbDataEntregaArquivo.SelectionLength = 0;
            this.mtbDataEntregaArquivo.SelectionStart = 0;
            this.mtbDataEntregaArquivo.ShortcutsEnabled = true;
            this.mtbDataEntregaArquivo.Size = new System.Drawing.Size(116, 22);
            this.mtbDataEntregaArquivo.TabIndex = 65;
            this.mtbDataEntregaArquivo.UseSelectable = true;
            this.mtbDataEntregaArquivo.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtbDataEntregaArquivo.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txtNumeroVersao
            // 
            // 
            // 
            // 
            this.txtNumeroVersao.CustomButton.Image = null;
            this.txtNumeroVersao.CustomButton.Location = new System.Drawing.Point(27, 1);
            this.txtNumeroVersao.CustomButton.Name = "";
            this.txtNumeroVersao.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.txtNumeroVersao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtNumeroVersao.CustomButton.TabIndex = 1;
            this.txtNumeroVersao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtNumeroVersao.CustomButton.UseSelectable = true;
            this.txtNumeroVersao.CustomButton.Visible = false;
            this.txtNumeroVersao.Enabled = false;
            this.txtNumeroVersao.Lines = new string[0];
            this.txtNumeroVersao.Location = new System.Drawing.Point(419, 68);
            this.txtNumeroVersao.MaxLength = 32767;
            this.txtNumeroVersao.Name = "txtNumeroVersao";
            this.txtNumeroVersao.PasswordChar = '\0';
            this.txtNumeroVersao.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNumeroVersao.SelectedText = "";
            this.txtNumeroVersao.SelectionLength = 0;
            this.txtNumeroVersao.SelectionStart = 0;
            this.txtNumeroVersao.ShortcutsEnabled = true;
            this.txtNumeroVersao.Size = new System.Drawing.Size(51, 25);
            this.txtNumeroVersao.TabIndex = 49;
            this.txtNumeroVersao.UseSelectable = true;
            this.txtNumeroVersao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtNumeroVersao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txtNumeroExigenciaCmv
            // 
            // 
            // 
            // 
            this.txtNumeroExigenciaCmv.CustomButton.Image = null;
            this.txtNumeroExigenciaCmv.CustomButton.Location = new System.Drawing.Point(138, 1);
            this.txtNumeroExigenciaCmv.CustomButton.Name = "";
            this.txtNumeroExigenciaCmv.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.txtNumeroExigenciaCmv.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtNumeroExigenciaCmv.CustomButton.TabIndex = 1;
            this.txtNumeroExigenciaCmv.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtNumeroExigenciaCmv.CustomButton.UseSelectable = true;
            this.txtNumeroExigenciaCmv.CustomButton.Visible = false;
            this.txtNumeroExigenciaCmv.Enabled = false;
            this.ProvedorErro.SetIconPadding(this.txtNumeroExigenciaCmv, 2);
            this.txtNumeroExigenciaCmv.Lines = new string[0];
            this.txtNumeroExigenciaCmv.Location = new System.Drawing.Point(419, 113);
            this.txtNumeroExigenciaCmv.MaxLength = 20;
            this.txtNumeroExigenciaCmv.Name = "txtNumeroExigenciaCmv";
            this.txtNumeroExigenciaCmv.PasswordChar = '\0';
            this.txtNumeroExigenciaCmv.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNumeroExigenciaCmv.SelectedText = "";
            this.txtNumeroExigenciaCmv.SelectionLength = 0;
            this.txtNumeroExigenciaCmv.SelectionStart = 0;
            this.txtNumeroExigenciaCmv.ShortcutsEnabled = true;
            this.txtNumeroExigenciaCmv.Size = new System.Drawing.Size(162, 25);
            this.txtNumeroExigenciaCmv.TabIndex = 5;
            this.txtNumeroExigenciaCmv.UseSelectable = true;
            this.txtNumeroExigenciaCmv.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtNumeroExigenciaCmv.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txtMotivoReapresentacao
            // 
            // 
            // 
            // 
            this.txtMotivoReapresentacao.CustomButton.Image = null;
            this.txtMotivoReapresentacao.CustomButton.Location = new System.Drawing.Point(518, 2);
            this.txtMotivoReapresentacao.CustomButton.Name = "";
            this.txtMotivoReapresentacao.CustomButton.Size = new System.Drawing.Size(37, 37);
            this.txtMotivoReapresentacao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtMotivoReapresentacao.CustomButton.TabIndex = 1;
            this.txtMotivoReapresentacao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtMotivoReapresentacao.CustomButton.UseSelectable = true;
            this.txtMotivoReapresentacao.CustomButton.Visible = false;
            this.txtMotivoReapresentacao.Enabled = false;
            this.ProvedorErro.SetIconPadding(this.txtMotivoReapresentacao, 3);
            this.txtMotivoReapresentacao.Lines = new string[0];
            this.txtMotivoReapresentacao.Location = new System.Drawing.Point(23, 209);
            this.txtMotivoReapresentacao.MaxLength = 200;
            this.txtMotivoReapresentacao.Multiline = true;
            this.txtMotivoReapresentacao.Name = "txtMotivoReapresentacao";
            this.txtMotivoReapresentacao.PasswordChar = '\0';
            this.txtMotivoReapresentacao.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtMotivoReapresentacao.SelectedText = "";
            this.txtMotivoReapresentacao.SelectionLength = 0;
            this.txtMotivoReapresentacao.SelectionStart = 0;
            this.txtMotivoReapresentacao.ShortcutsEnabled = true;
            this.txtMotivoReapresentacao.Size = new System.Drawing.Size(558, 42);
            this.txtMotivoReapresentacao.TabIndex = 6;
            this.txtMotivoReapresentacao.UseSelectable = true;
            this.txtMotivoReapresentacao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtMotivoReapresentacao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtMotivoReapresentacao.TextChanged += new System.EventHandler(this.txtMotivoReapresentacao_TextChanged);
            // 
            // txtCaminhoArquivoOriginal
            // 
            // 
            // 
            // 
            this.txtCaminhoArquivoOriginal.CustomButton.Image = null;
            this.txtCaminhoArquivoOriginal.CustomButton.Location = new System.Drawing.Point(446, 2);
            this.txtCaminhoArquivoOriginal.CustomButton.Name = "";
            this.txtCaminhoArquivoOriginal.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtCaminhoArquivoOriginal.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtCaminhoArquivoOriginal.CustomButton.TabIndex = 1;
            this.txtCaminhoArquivoOriginal.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtCaminhoArquivoOriginal.CustomButton.UseSelectable = true;
            this.txtCaminhoArquivoOriginal.CustomButton.Visible = false;
            this.txtCaminhoArquivoOriginal.Lines = new string[0];
            this.txtCaminhoArquivoOriginal.Location = new System.Drawing.Point(23, 1114);
            this.txtCaminhoArquivoOriginal.MaxLength = 32767;
            this.txtCaminhoArquivoOriginal.Name = "txtCaminhoArquivoOriginal";
            this.txtCaminhoArquivoOriginal.PasswordChar = '\0';
            this.txtCaminhoArquivoOriginal.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCaminhoArquivoOriginal.SelectedText = "";
            this.txtCaminhoArquivoOriginal.SelectionLength = 0;
            this.txtCaminhoArquivoOriginal.SelectionStart = 0;
            this.txtCaminhoArquivoOriginal.ShortcutsEnabled = true;
            this.txtCaminhoArquivoOriginal.Size = new System.Drawing.Size(464, 20);
            this.txtCaminhoArquivoOriginal.TabIndex = 25;
            this.txtCaminhoArquivoOriginal.UseSelectable = true;
            this.txtCaminhoArquivoOriginal.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtCaminhoArquivoOriginal.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // cmbTipoApresentacao
            // 
            this.cmbTipoApresentacao.FormattingEnabled = true;
            this.cmbTipoApresentacao.ItemHeight = 19;
            this.cmbTipoApresentacao.Location = new System.Drawing.Point(23, 113);
            this.cmbTipoApresentacao.Name = "cmbTipoApresentacao";
            this.cmbTipoApresentacao.Size = new System.Drawing.Size(365, 25);
            this.cmbTipoApresentacao.TabIndex = 4;
            this.cmbTipoApresentacao.UseSelectable = true;
            this.cmbTipoApresentacao.SelectedIndexChanged += new System.EventHandler(this.cmbTipoApresentacao_SelectedIndexChanged);
            // 
            // cmbTipoDocumento
            // 
            this.cmbTipoDocumento.FormattingEnabled = true;
            this.ProvedorErro.SetIconPadding(this.cmbTipoDocumento, 1);
            this.cmbTipoDocumento.ItemHeight = 19;
            this.cmbTipoDocumento.Location = new System.Drawing.Point(23, 68);
            this.cmbTipoDocumento.Name = "cmbTipoDocumento";
            this.cmbTipoDocumento.Size = new System.Drawing.Size(365, 25);
            this.cmbTipoDocumento.TabIndex = 2;
            this.cmbTipoDocumento.UseSelectable = true;
            this.cmbTipoDocumento.SelectedIndexChanged += new System.EventHandler(this.cmbTipoDocumento_SelectedIndexChanged);
            // 
            // cmbEmpresas
            // 
            this.cmbEmpresas.FormattingEnabled = true;
            this.cmbEmpresas.ItemHeight = 19;
            this.cmbEmpresas.Location = new System.Drawing.Point(23, 23);
            this.cmbEmpresas.Name = "cmbEmpresas";
            this.cmbEmpresas.Size = new System.Drawing.Size(558, 25);
            this.cmbEmpresas.TabIndex = 1;
            this.cmbEmpresas.UseSelectable = true;
            this.cmbEmpresas.SelectedIndexChanged += new System.EventHandler(this.cmbEmpresas_SelectedIndexChanged);
            this.cmbEmpresas.Validated += new System.EventHandler(this.cmbEmpresas_Validated);
            // 
            // btnSalvar
            // 
            this.btnSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSalvar.ForeColor = System.Drawing.Color.White;
            this.btnSalvar.Location = new System.Drawing.Point(504, 1143);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(75, 23);
            this.btnSalvar.TabIndex = 27;
            this.btnSalvar.Tag = "SALVAR_IPE";
            this.btnSalvar.Text = "SALVAR_IPE";
            this.btnSalvar.UseCustomBackColor = true;
            this.btnSalvar.UseCustomForeColor = true;
            this.btnSalvar.UseSelectable = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackColor = System.Drawing.Color.SteelBlue;
            this.btnBrowse.Enabled = false;
            this.btnBrowse.ForeColor = System.Drawing.Color.White;
            this.btnBrowse.Location = new System.Drawing.Point(504, 1114);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 26;
            this.btnBrowse.Tag = "ARQUIVO_IPE";
            this.btnBrowse.Text = "ARQUIVO_IPE";
            this.btnBrowse.UseCustomBackColor = true;
            this.btnBrowse.UseCustomForeColor = true;
            this.btnBrowse.UseSelectable = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // textBox1
            // 
            // 
            // 
            // 
            this.textBox1.CustomButton.Image = null;
            this.textBox1.CustomButton.Location = new System.Drawing.Point(-20, 2);
            this.textBox1.CustomButton.Name = "";
            this.textBox1.CustomButton.Size = new System.Drawing.Size(17, 17);
            this.textBox1.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textBox1.CustomButton.TabIndex = 1;
            this.textBox1.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textBox1.CustomButton.UseSelectable = true;
            this.textBox1.CustomButton.Visible = false;
            this.textBox1.Lines = new string[0];
            this.textBox1.Location = new System.Drawing.Point(495, 52);
            this.textBox1.MaxLength = 32767;
            this.textBox1.Name = "textBox1";
            this.textBox1.PasswordChar = '\0';
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBox1.SelectedText = "";
            this.textBox1.SelectionLength = 0;
            this.textBox1.SelectionStart = 0;
            this.textBox1.ShortcutsEnabled = true;
            this.textBox1.Size = new System.Drawing.Size(0, 22);
            this.textBox1.TabIndex = 0;
            this.textBox1.Tag = "";
            this.textBox1.UseSelectable = true;
            this.textBox1.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.textBox1.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // FormularioInformacoesPeriodicasEventuais
            // 
            // No AutoSize (was true, GrowAndShrink): the form opens maximized inside the main window, and an auto-sized
            // maximized MDI child keeps resizing itself without end under Mono.
            this.Caption = "Formulário Envio de Arquivo";
            this.ClientSize = new System.Drawing.Size(818, 750);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.mtbDataEntregaArquivo);
            this.Controls.Add(this.toolTipBrowse);
            this.Controls.Add(this.lblDataEntregaArquivo);
            this.Controls.Add(this.txtResponsavelEntregaArquivo);
            this.Controls.Add(this.lblResponsavelEntregaArquivo);
            this.Controls.Add(this.lblNumeroVersao);
            this.Controls.Add(this.txtNumeroVersao);
            this.Controls.Add(this.reportViewer1);
            this.Controls.Add(this.txtNumeroExigenciaCmv);
            this.Controls.Add(this.txtMotivoReapresentacao);
            this.Controls.Add(this.grpAssuntos);
            this.Controls.Add(this.grpPublicacoes);
            this.Controls.Add(this.lblObjUltAltAnteriores);
            this.Controls.Add(this.txtCaminhoArquivoOriginal);
            this.Controls.Add(this.lblObjUltimaAlteracao);
            this.Controls.Add(this.lblNumeroExigenciaNORROVIO);
            this.Controls.Add(this.cmbTipoApresentacao);
            this.Controls.Add(this.lblTipoApresentacao);
            this.Controls.Add(this.txtProtocoloEntrega);
            this.Controls.Add(this.lblProtocoloEntrega);
            this.Controls.Add(this.cmbTipoDocumento);
            this.Controls.Add(this.lblTipoDocumento);
            this.Controls.Add(this.cmbEmpresas);
            this.Controls.Add(this.lblEmpresas);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.grpCategoria);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Name = "FormularioInformacoesPeriodicasEventuais";
            this.Load += new System.EventHandler(this.FormularioInformacoesPeriodicasEventuais_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.grpPublicacoes.ResumeLayout(false);
            this.grpPublicacoes.PerformLayout();
            this.grpCategoria.ResumeLayout(false);
            this.grpCategoria.PerformLayout();
            this.grpProventos.ResumeLayout(false);
            this.grpProventos.PerformLayout();
            this.grpAssuntos.ResumeLayout(false);
            this.grpAssuntos.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
