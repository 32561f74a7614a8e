using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
  public partial class FormularioAuditorFRE : FormularioBase, IFormulario
  {

    #region InitializeComponent

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.rdbPessoaFisica = new MetroFramework.Controls.MetroRadioButton();
      this.rdbPessoaJuridica = new MetroFramework.Controls.MetroRadioButton();
      this.rdbAuditorNao = new MetroFramework.Controls.MetroRadioButton();
      this.rdbAuditorSim = new MetroFramework.Controls.MetroRadioButton();
      this.grpPossuiAuditor = new System.Windows.Forms.GroupBox();
      this.rbtNao = new MetroFramework.Controls.MetroRadioButton();
      this.rbtSim = new MetroFramework.Controls.MetroRadioButton();
      this.tabAuditor = new MetroFramework.Controls.MetroTabControl();
      this.tabAuditorNacional = new MetroFramework.Controls.MetroTabPage();
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
      this.lblRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissor = new MetroFramework.Controls.MetroLabel();
      this.txtHonorariosServicosPrestaNacional = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
      this.lblHonorariosServicosPrestados = new MetroFramework.Controls.MetroLabel();
      this.textJustificativaSubstituicaoNacional = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
      this.lblJustificativaSubstituicao = new MetroFramework.Controls.MetroLabel();
      this.txtDescricaoServicoContratadoNacional = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
      this.lblDescricaoServicoContratado = new MetroFramework.Controls.MetroLabel();
      this.gpbResponsaveisNacional = new System.Windows.Forms.GroupBox();
      this.groupEnderecoResponsavelTecnico = new System.Windows.Forms.GroupBox();
      this.formularioEndereco = new Torvazo.Formularios.Apresentacao.Controles.FormularioEndereco();
      this.dgvResponsaveisNacional = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
      this.lblNomeResponsavelNacional = new MetroFramework.Controls.MetroLabel();
      this.mtxtDataTerminoRespTecnicoNacional = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
      this.lblCpfCnpjResponsavelTecnicoNacional = new MetroFramework.Controls.MetroLabel();
      this.mtxtDataInicioRespTecnicoNacional = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
      this.txtNomeResponsavelNacional = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
      this.lblDataTerminoRespTecnicoNacional = new MetroFramework.Controls.MetroLabel();
      this.mtxtCpfResponsavelTecnicoNacional = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCpf();
      this.lblDataInicioRespTecnicoNacional = new MetroFramework.Controls.MetroLabel();
      this.dgvAuditoresNacional = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
      this.grpTipoAuditorNacional = new System.Windows.Forms.GroupBox();
      this.rbtPessoaFisicaNacional = new MetroFramework.Controls.MetroRadioButton();
      this.rbtPessoaJuridicaNacional = new MetroFramework.Controls.MetroRadioButton();
      this.mtxtCodigoNorrovioAuditorNacional = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCodigoNorrovio();
      this.mtxtCpfNacional = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCpf();
      this.mtxtCnpjNacional = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCnpj();
      this.mtxtDataTerminoPrestServNacional = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
      this.mtxtDataInicioPrestServNacional = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
      this.txtNomeAuditorNacional = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
      this.lblCodigoNorrovioAuditorNacional = new MetroFramework.Controls.MetroLabel();
      this.lblDataTerminoPrestServNacional = new MetroFramework.Controls.MetroLabel();
      this.lblDataInicioPrestServNacional = new MetroFramework.Controls.MetroLabel();
      this.lblCpfCnpjAuditorNacional = new MetroFramework.Controls.MetroLabel();
      this.lblNomeAuditorNacional = new MetroFramework.Controls.MetroLabel();
      this.tabAuditorEstrangeiro = new MetroFramework.Controls.MetroTabPage();
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
      this.label1 = new MetroFramework.Controls.MetroLabel();
      this.txtHonorariosServicosPrestaEstrangeiro = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
      this.label2 = new MetroFramework.Controls.MetroLabel();
      this.textJustificativaSubstituicaoEstrangeiro = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
      this.label3 = new MetroFramework.Controls.MetroLabel();
      this.txtDescricaoServicoContratadoEstrangeiro = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
      this.label4 = new MetroFramework.Controls.MetroLabel();
      this.gpbResponsaveisEstrangeiro = new System.Windows.Forms.GroupBox();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.formularioEndereco2 = new Torvazo.Formularios.Apresentacao.Controles.FormularioEndereco();
      this.lblDataInicioRespTecnicoEstrangeiro = new MetroFramework.Controls.MetroLabel();
      this.dgvResponsaveisEstrangeiro = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
      this.lblNomeResponsavelEstrangeiro = new MetroFramework.Controls.MetroLabel();
      this.mtxtDataTerminoRespTecnicoEstrangeiro = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
      this.txtNomeResponsavelEstrangeiro = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
      this.mtxtDataInicioRespTecnicoEstrangeiro = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
      this.lblDataTerminoRespTecnicoEstrangeiro = new MetroFramework.Controls.MetroLabel();
      this.dgvAuditoresEstrangeiro = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
      this.grpTipoAuditorEstrangeiro = new System.Windows.Forms.GroupBox();
      this.rbtPessoaFisicaEstrangeiro = new MetroFramework.Controls.MetroRadioButton();
      this.rbtPessoaJuridicaEstrangeiro = new MetroFramework.Controls.MetroRadioButton();
      this.mtxtCodigoNorrovioAuditorEstrangeiro = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCodigoNorrovio();
      this.mtxtDataTerminoPrestServEstrangeiro = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
      this.mtxtDataInicioPrestServEstrangeiro = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
      this.txtNomeAuditorEstrangeiro = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
      this.lblDataTerminoPrestServEstrangeiro = new MetroFramework.Controls.MetroLabel();
      this.lblCodigoNorrovioAuditorEstrangeiro = new MetroFramework.Controls.MetroLabel();
      this.lblDataInicioPrestServEstrangeiro = new MetroFramework.Controls.MetroLabel();
      this.lblNomeAuditorEstrangeiro = new MetroFramework.Controls.MetroLabel();
      this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
      ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
      this.grpPossuiAuditor.SuspendLayout();
      this.tabAuditor.SuspendLayout();
      this.tabAuditorNacional.SuspendLayout();
      this.gpbResponsaveisNacional.SuspendLayout();
      this.groupEnderecoResponsavelTecnico.SuspendLayout();
      this.grpTipoAuditorNacional.SuspendLayout();
      this.tabAuditorEstrangeiro.SuspendLayout();
      this.gpbResponsaveisEstrangeiro.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.grpTipoAuditorEstrangeiro.SuspendLayout();
      this.SuspendLayout();
      // 
      // rdbPessoaFisica
      // 
      this.rdbPessoaFisica.Location = new System.Drawing.Point(7, 19);
      this.rdbPessoaFisica.Name = "rdbPessoaFisica";
      this.rdbPessoaFisica.Size = new System.Drawing.Size(131, 19);
      this.rdbPessoaFisica.TabIndex = 4;
      this.rdbPessoaFisica.Tag = "3_1";
      this.rdbPessoaFisica.Text = "PESSOA_FISICA";
      this.rdbPessoaFisica.UseSelectable = true;
      // 
      // rdbPessoaJuridica
      // 
      this.rdbPessoaJuridica.Location = new System.Drawing.Point(149, 19);
      this.rdbPessoaJuridica.Name = "rdbPessoaJuridica";
      this.rdbPessoaJuridica.Size = new System.Drawing.Size(124, 19);
      this.rdbPessoaJuridica.TabIndex = 5;
      this.rdbPessoaJuridica.Tag = "3_2";
      this.rdbPessoaJuridica.Text = "PESSOA_JURIDICA";
      this.rdbPessoaJuridica.UseSelectable = true;
      // 
      // rdbAuditorNao
      // 
      this.rdbAuditorNao.Location = new System.Drawing.Point(88, 19);
      this.rdbAuditorNao.Name = "rdbAuditorNao";
      this.rdbAuditorNao.Size = new System.Drawing.Size(60, 19);
      this.rdbAuditorNao.TabIndex = 1;
      this.rdbAuditorNao.Tag = "1_2";
      this.rdbAuditorNao.Text = "NAO";
      this.rdbAuditorNao.UseSelectable = true;
      // 
      // rdbAuditorSim
      // 
      this.rdbAuditorSim.Location = new System.Drawing.Point(6, 19);
      this.rdbAuditorSim.Name = "rdbAuditorSim";
      this.rdbAuditorSim.Size = new System.Drawing.Size(63, 19);
      this.rdbAuditorSim.TabIndex = 0;
      this.rdbAuditorSim.Tag = "1_1";
      this.rdbAuditorSim.Text = "SIM";
      this.rdbAuditorSim.UseSelectable = true;
      // 
      // grpPossuiAuditor
      // 
      this.grpPossuiAuditor.Controls.Add(this.rbtNao);
      this.grpPossuiAuditor.Controls.Add(this.rbtSim);
      this.grpPossuiAuditor.Location = new System.Drawing.Point(12, 12);
      this.grpPossuiAuditor.Name = "grpPossuiAuditor";
      this.grpPossuiAuditor.Size = new System.Drawing.Size(164, 47);
      this.grpPossuiAuditor.TabIndex = 32;
      this.grpPossuiAuditor.TabStop = false;
      this.grpPossuiAuditor.Tag = "1";
      this.grpPossuiAuditor.Text = "POSSUI_AUDITOR";
      // 
      // rbtNao
      // 
      this.rbtNao.Location = new System.Drawing.Point(88, 19);
      this.rbtNao.Name = "rbtNao";
      this.rbtNao.Size = new System.Drawing.Size(60, 19);
      this.rbtNao.TabIndex = 3;
      this.rbtNao.Tag = "1_2";
      this.rbtNao.Text = "NAO";
      this.rbtNao.UseSelectable = true;
      this.rbtNao.CheckedChanged += new System.EventHandler(this.rbtNao_CheckedChanged); 
      // 
      // rbtSim
      // 
      this.rbtSim.Location = new System.Drawing.Point(6, 19);
      this.rbtSim.Name = "rbtSim";
      this.rbtSim.Size = new System.Drawing.Size(63, 19);
      this.rbtSim.TabIndex = 2;
      this.rbtSim.Tag = "1_1";
      this.rbtSim.Text = "SIM";
      this.rbtSim.UseSelectable = true;
      this.rbtSim.CheckedChanged += new System.EventHandler(this.rbtSim_CheckedChanged); 
      // 
      // tabAuditor
      // 
      this.tabAuditor.Controls.Add(this.tabAuditorNacional);
      this.tabAuditor.Controls.Add(this.tabAuditorEstrangeiro);
      this.tabAuditor.Location = new System.Drawing.Point(12, 69);
      this.tabAuditor.Name = "tabAuditor";
      this.tabAuditor.SelectedIndex = 0;
      this.tabAuditor.Size = new System.Drawing.Size(745, 1053);
      this.tabAuditor.TabIndex = 4;
      this.tabAuditor.UseSelectable = true;
      this.tabAuditor.SelectedIndexChanged += new System.EventHandler(this.tabAuditor_SelectedIndexChanged);
      // 
      // tabAuditorNacional
      // 
      this.tabAuditorNacional.Controls.Add(this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional);
      this.tabAuditorNacional.Controls.Add(this.lblRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissor);
      this.tabAuditorNacional.Controls.Add(this.txtHonorariosServicosPrestaNacional);
      this.tabAuditorNacional.Controls.Add(this.lblHonorariosServicosPrestados);
      this.tabAuditorNacional.Controls.Add(this.textJustificativaSubstituicaoNacional);
      this.tabAuditorNacional.Controls.Add(this.lblJustificativaSubstituicao);
      this.tabAuditorNacional.Controls.Add(this.txtDescricaoServicoContratadoNacional);
      this.tabAuditorNacional.Controls.Add(this.lblDescricaoServicoContratado);
      this.tabAuditorNacional.Controls.Add(this.gpbResponsaveisNacional);
      this.tabAuditorNacional.Controls.Add(this.dgvAuditoresNacional);
      this.tabAuditorNacional.Controls.Add(this.grpTipoAuditorNacional);
      this.tabAuditorNacional.Controls.Add(this.mtxtCodigoNorrovioAuditorNacional);
      this.tabAuditorNacional.Controls.Add(this.mtxtCpfNacional);
      this.tabAuditorNacional.Controls.Add(this.mtxtCnpjNacional);
      this.tabAuditorNacional.Controls.Add(this.mtxtDataTerminoPrestServNacional);
      this.tabAuditorNacional.Controls.Add(this.mtxtDataInicioPrestServNacional);
      this.tabAuditorNacional.Controls.Add(this.txtNomeAuditorNacional);
      this.tabAuditorNacional.Controls.Add(this.lblCodigoNorrovioAuditorNacional);
      this.tabAuditorNacional.Controls.Add(this.lblDataTerminoPrestServNacional);
      this.tabAuditorNacional.Controls.Add(this.lblDataInicioPrestServNacional);
      this.tabAuditorNacional.Controls.Add(this.lblCpfCnpjAuditorNacional);
      this.tabAuditorNacional.Controls.Add(this.lblNomeAuditorNacional);
      this.tabAuditorNacional.HorizontalScrollbarBarColor = true;
      this.tabAuditorNacional.HorizontalScrollbarHighlightOnWheel = false;
      this.tabAuditorNacional.HorizontalScrollbarSize = 10;
      this.tabAuditorNacional.Location = new System.Drawing.Point(4, 38);
      this.tabAuditorNacional.Name = "tabAuditorNacional";
      this.tabAuditorNacional.Padding = new System.Windows.Forms.Padding(3);
      this.tabAuditorNacional.Size = new System.Drawing.Size(737, 1011);
      this.tabAuditorNacional.TabIndex = 0;
      this.tabAuditorNacional.Tag = "2";
      this.tabAuditorNacional.Text = "Auditor nacional";
      this.tabAuditorNacional.Value = null;
      this.tabAuditorNacional.VerticalScrollbarBarColor = true;
      this.tabAuditorNacional.VerticalScrollbarHighlightOnWheel = false;
      this.tabAuditorNacional.VerticalScrollbarSize = 10;
      // 
      // txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional
      // 
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional.CustomButton.Image = null;
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional.CustomButton.Location = new System.Drawing.Point(299, 2);
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional.CustomButton.Name = "";
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional.CustomButton.Size = new System.Drawing.Size(31, 31);
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional.CustomButton.Style = MetroFramework.MetroColorStyle.Black;
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional.CustomButton.TabIndex = 1;
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional.CustomButton.UseSelectable = true;
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional.CustomButton.Visible = false;
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional.Lines = new string[0];
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional.Location = new System.Drawing.Point(397, 296);
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional.MaxLength = 4000;
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional.Multiline = true;
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional.Name = "txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional";
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional.PasswordChar = '\0';
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional.SelectedText = "";
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional.SelectionLength = 0;
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional.SelectionStart = 0;
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional.ShortcutsEnabled = true;
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional.Size = new System.Drawing.Size(333, 36);
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional.TabIndex = 190;
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional.UseSelectable = true;
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional.Leave += new System.EventHandler(this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional_Leave);
      // 
      // lblRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissor
      // 
      this.lblRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissor.AutoSize = true;
      this.lblRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissor.Location = new System.Drawing.Point(391, 278);
      this.lblRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissor.Name = "lblRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissor";
      this.lblRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissor.Size = new System.Drawing.Size(409, 15);
      this.lblRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissor.TabIndex = 194;
      this.lblRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissor.Tag = "2_12";
      this.lblRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissor.Text = "RAZOES_APRESENTADAS_PELO_AUDITOR_EM_DISCORDANCIA_DO_EMISSOR";
      this.lblRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // txtHonorariosServicosPrestaNacional
      // 
      this.txtHonorariosServicosPrestaNacional.CustomButton.Image = null;
      this.txtHonorariosServicosPrestaNacional.CustomButton.Location = new System.Drawing.Point(678, 2);
      this.txtHonorariosServicosPrestaNacional.CustomButton.Name = "";
      this.txtHonorariosServicosPrestaNacional.CustomButton.Size = new System.Drawing.Size(39, 39);
      this.txtHonorariosServicosPrestaNacional.CustomButton.Style = MetroFramework.MetroColorStyle.Black;
      this.txtHonorariosServicosPrestaNacional.CustomButton.TabIndex = 1;
      this.txtHonorariosServicosPrestaNacional.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
      this.txtHonorariosServicosPrestaNacional.CustomButton.UseSelectable = true;
      this.txtHonorariosServicosPrestaNacional.CustomButton.Visible = false;
      this.txtHonorariosServicosPrestaNacional.Lines = new string[0];
      this.txtHonorariosServicosPrestaNacional.Location = new System.Drawing.Point(10, 226);
      this.txtHonorariosServicosPrestaNacional.MaxLength = 4000;
      this.txtHonorariosServicosPrestaNacional.Multiline = true;
      this.txtHonorariosServicosPrestaNacional.Name = "txtHonorariosServicosPrestaNacional";
      this.txtHonorariosServicosPrestaNacional.PasswordChar = '\0';
      this.txtHonorariosServicosPrestaNacional.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.txtHonorariosServicosPrestaNacional.SelectedText = "";
      this.txtHonorariosServicosPrestaNacional.SelectionLength = 0;
      this.txtHonorariosServicosPrestaNacional.SelectionStart = 0;
      this.txtHonorariosServicosPrestaNacional.ShortcutsEnabled = true;
      this.txtHonorariosServicosPrestaNacional.Size = new System.Drawing.Size(720, 44);
      this.txtHonorariosServicosPrestaNacional.TabIndex = 188;
      this.txtHonorariosServicosPrestaNacional.UseSelectable = true;
      this.txtHonorariosServicosPrestaNacional.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
      this.txtHonorariosServicosPrestaNacional.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
      this.txtHonorariosServicosPrestaNacional.Leave += new System.EventHandler(this.txtHonorariosServicosPrestaNacional_Leave);
      // 
      // lblHonorariosServicosPrestados
      // 
      this.lblHonorariosServicosPrestados.AutoSize = true;
      this.lblHonorariosServicosPrestados.Location = new System.Drawing.Point(7, 208);
      this.lblHonorariosServicosPrestados.Name = "lblHonorariosServicosPrestados";
      this.lblHonorariosServicosPrestados.Size = new System.Drawing.Size(206, 15);
      this.lblHonorariosServicosPrestados.TabIndex = 193;
      this.lblHonorariosServicosPrestados.Tag = "2_10";
      this.lblHonorariosServicosPrestados.Text = "HONORARIOS_SERVICOS_PRESTADOS";
      this.lblHonorariosServicosPrestados.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // textJustificativaSubstituicaoNacional
      // 
      this.textJustificativaSubstituicaoNacional.CustomButton.Image = null;
      this.textJustificativaSubstituicaoNacional.CustomButton.Location = new System.Drawing.Point(350, 1);
      this.textJustificativaSubstituicaoNacional.CustomButton.Name = "";
      this.textJustificativaSubstituicaoNacional.CustomButton.Size = new System.Drawing.Size(33, 33);
      this.textJustificativaSubstituicaoNacional.CustomButton.Style = MetroFramework.MetroColorStyle.Black;
      this.textJustificativaSubstituicaoNacional.CustomButton.TabIndex = 1;
      this.textJustificativaSubstituicaoNacional.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
      this.textJustificativaSubstituicaoNacional.CustomButton.UseSelectable = true;
      this.textJustificativaSubstituicaoNacional.CustomButton.Visible = false;
      this.textJustificativaSubstituicaoNacional.Lines = new string[0];
      this.textJustificativaSubstituicaoNacional.Location = new System.Drawing.Point(7, 297);
      this.textJustificativaSubstituicaoNacional.MaxLength = 4000;
      this.textJustificativaSubstituicaoNacional.Multiline = true;
      this.textJustificativaSubstituicaoNacional.Name = "textJustificativaSubstituicaoNacional";
      this.textJustificativaSubstituicaoNacional.PasswordChar = '\0';
      this.textJustificativaSubstituicaoNacional.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.textJustificativaSubstituicaoNacional.SelectedText = "";
      this.textJustificativaSubstituicaoNacional.SelectionLength = 0;
      this.textJustificativaSubstituicaoNacional.SelectionStart = 0;
      this.textJustificativaSubstituicaoNacional.ShortcutsEnabled = true;
      this.textJustificativaSubstituicaoNacional.Size = new System.Drawing.Size(384, 35);
      this.textJustificativaSubstituicaoNacional.TabIndex = 189;
      this.textJustificativaSubstituicaoNacional.UseSelectable = true;
      this.textJustificativaSubstituicaoNacional.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
      this.textJustificativaSubstituicaoNacional.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
      this.textJustificativaSubstituicaoNacional.Leave += new System.EventHandler(this.textJustificativaSubstituicaoNacional_Leave);
      // 
      // lblJustificativaSubstituicao
      // 
      this.lblJustificativaSubstituicao.AutoSize = true;
      this.lblJustificativaSubstituicao.Location = new System.Drawing.Point(4, 278);
      this.lblJustificativaSubstituicao.Name = "lblJustificativaSubstituicao";
      this.lblJustificativaSubstituicao.Size = new System.Drawing.Size(164, 15);
      this.lblJustificativaSubstituicao.TabIndex = 192;
      this.lblJustificativaSubstituicao.Tag = "2_11";
      this.lblJustificativaSubstituicao.Text = "JUSTIFICATIVA_SUBSTITUICAO";
      this.lblJustificativaSubstituicao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // txtDescricaoServicoContratadoNacional
      // 
      this.txtDescricaoServicoContratadoNacional.CustomButton.Image = null;
      this.txtDescricaoServicoContratadoNacional.CustomButton.Location = new System.Drawing.Point(680, 1);
      this.txtDescricaoServicoContratadoNacional.CustomButton.Name = "";
      this.txtDescricaoServicoContratadoNacional.CustomButton.Size = new System.Drawing.Size(39, 39);
      this.txtDescricaoServicoContratadoNacional.CustomButton.Style = MetroFramework.MetroColorStyle.Black;
      this.txtDescricaoServicoContratadoNacional.CustomButton.TabIndex = 1;
      this.txtDescricaoServicoContratadoNacional.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
      this.txtDescricaoServicoContratadoNacional.CustomButton.UseSelectable = true;
      this.txtDescricaoServicoContratadoNacional.CustomButton.Visible = false;
      this.txtDescricaoServicoContratadoNacional.Lines = new string[0];
      this.txtDescricaoServicoContratadoNacional.Location = new System.Drawing.Point(10, 159);
      this.txtDescricaoServicoContratadoNacional.MaxLength = 4000;
      this.txtDescricaoServicoContratadoNacional.Multiline = true;
      this.txtDescricaoServicoContratadoNacional.Name = "txtDescricaoServicoContratadoNacional";
      this.txtDescricaoServicoContratadoNacional.PasswordChar = '\0';
      this.txtDescricaoServicoContratadoNacional.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.txtDescricaoServicoContratadoNacional.SelectedText = "";
      this.txtDescricaoServicoContratadoNacional.SelectionLength = 0;
      this.txtDescricaoServicoContratadoNacional.SelectionStart = 0;
      this.txtDescricaoServicoContratadoNacional.ShortcutsEnabled = true;
      this.txtDescricaoServicoContratadoNacional.Size = new System.Drawing.Size(720, 41);
      this.txtDescricaoServicoContratadoNacional.TabIndex = 187;
      this.txtDescricaoServicoContratadoNacional.UseSelectable = true;
      this.txtDescricaoServicoContratadoNacional.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
      this.txtDescricaoServicoContratadoNacional.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
      this.txtDescricaoServicoContratadoNacional.Leave += new System.EventHandler(this.txtDescricaoServicoContratadoNacional_Leave);
      // 
      // lblDescricaoServicoContratado
      // 
      this.lblDescricaoServicoContratado.AutoSize = true;
      this.lblDescricaoServicoContratado.Location = new System.Drawing.Point(7, 141);
      this.lblDescricaoServicoContratado.Name = "lblDescricaoServicoContratado";
      this.lblDescricaoServicoContratado.Size = new System.Drawing.Size(200, 15);
      this.lblDescricaoServicoContratado.TabIndex = 191;
      this.lblDescricaoServicoContratado.Tag = "2_9";
      this.lblDescricaoServicoContratado.Text = "DESCRICAO_SERVICO_CONTRATADO";
      this.lblDescricaoServicoContratado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // gpbResponsaveisNacional
      // 
      this.gpbResponsaveisNacional.BackColor = System.Drawing.Color.Transparent;
      this.gpbResponsaveisNacional.Controls.Add(this.groupEnderecoResponsavelTecnico);
      this.gpbResponsaveisNacional.Controls.Add(this.dgvResponsaveisNacional);
      this.gpbResponsaveisNacional.Controls.Add(this.lblNomeResponsavelNacional);
      this.gpbResponsaveisNacional.Controls.Add(this.mtxtDataTerminoRespTecnicoNacional);
      this.gpbResponsaveisNacional.Controls.Add(this.lblCpfCnpjResponsavelTecnicoNacional);
      this.gpbResponsaveisNacional.Controls.Add(this.mtxtDataInicioRespTecnicoNacional);
      this.gpbResponsaveisNacional.Controls.Add(this.txtNomeResponsavelNacional);
      this.gpbResponsaveisNacional.Controls.Add(this.lblDataTerminoRespTecnicoNacional);
      this.gpbResponsaveisNacional.Controls.Add(this.mtxtCpfResponsavelTecnicoNacional);
      this.gpbResponsaveisNacional.Controls.Add(this.lblDataInicioRespTecnicoNacional);
      this.gpbResponsaveisNacional.Location = new System.Drawing.Point(7, 503);
      this.gpbResponsaveisNacional.Name = "gpbResponsaveisNacional";
      this.gpbResponsaveisNacional.Size = new System.Drawing.Size(720, 545);
      this.gpbResponsaveisNacional.TabIndex = 47;
      this.gpbResponsaveisNacional.TabStop = false;
      this.gpbResponsaveisNacional.Tag = "2_13";
      this.gpbResponsaveisNacional.Text = "RESPONSAVEL TÉCNICO";
      // 
      // groupEnderecoResponsavelTecnico
      // 
      this.groupEnderecoResponsavelTecnico.Controls.Add(this.formularioEndereco);
      this.groupEnderecoResponsavelTecnico.Location = new System.Drawing.Point(6, 75);
      this.groupEnderecoResponsavelTecnico.Name = "groupEnderecoResponsavelTecnico";
      this.groupEnderecoResponsavelTecnico.Size = new System.Drawing.Size(708, 274);
      this.groupEnderecoResponsavelTecnico.TabIndex = 3;
      this.groupEnderecoResponsavelTecnico.TabStop = false;
      this.groupEnderecoResponsavelTecnico.Tag = "2_18";
      this.groupEnderecoResponsavelTecnico.Text = "ENDERECO";
      // 
      // formularioEndereco
      // 
      this.formularioEndereco.BackColor = System.Drawing.SystemColors.Control;
      this.formularioEndereco.Documento = ((long)(0));
      this.formularioEndereco.ExibeCampoContato = false;
      this.formularioEndereco.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.formularioEndereco.Idioma = null;
      this.formularioEndereco.ListaEnderecos = null;
      this.formularioEndereco.Location = new System.Drawing.Point(8, 23);
      this.formularioEndereco.Name = "formularioEndereco";
      this.formularioEndereco.ObjetoRetorno = null;
      this.formularioEndereco.Size = new System.Drawing.Size(694, 242);
      this.formularioEndereco.TabIndex = 1;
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
      this.formularioEndereco.RecuperarEnderecos += new System.EventHandler(this.formularioEndereco_RecuperarEnderecos);      
      // 
      // dgvResponsaveisNacional
      // 
      this.dgvResponsaveisNacional.BackColor = System.Drawing.Color.Transparent;
      this.dgvResponsaveisNacional.DataGridDataSource = null;
      this.dgvResponsaveisNacional.EstaCarregando = false;
      this.dgvResponsaveisNacional.Location = new System.Drawing.Point(4, 360);
      this.dgvResponsaveisNacional.MensagemErro = "CERTEZA_EXCLUIR";
      this.dgvResponsaveisNacional.Name = "dgvResponsaveisNacional";
      this.dgvResponsaveisNacional.Size = new System.Drawing.Size(709, 166);
      this.dgvResponsaveisNacional.TabIndex = 19;
      this.dgvResponsaveisNacional.TituloMensagemErro = "EXCLUIR_ITEM";
      this.dgvResponsaveisNacional.UseSelectable = true;
      this.dgvResponsaveisNacional.BotaoIncluirClick += new System.EventHandler(this.dgvResponsaveisNacional_BotaoIncluirClick);
      this.dgvResponsaveisNacional.BotaoExcluirClick += new System.EventHandler(this.dgvResponsaveisNacional_BotaoExcluirClick);      
      this.dgvResponsaveisNacional.BotaoSalvarClick  += new System.EventHandler(this.dgvResponsaveisNacional_BotaoSalvarClick);
      this.dgvResponsaveisNacional.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvResponsaveisNacional_DataGridRowSelected);
      // 
      // lblNomeResponsavelNacional
      // 
      this.lblNomeResponsavelNacional.AutoSize = true;
      this.lblNomeResponsavelNacional.Location = new System.Drawing.Point(3, 23);
      this.lblNomeResponsavelNacional.Name = "lblNomeResponsavelNacional";
      this.lblNomeResponsavelNacional.Size = new System.Drawing.Size(174, 15);
      this.lblNomeResponsavelNacional.TabIndex = 41;
      this.lblNomeResponsavelNacional.Tag = "2_14";
      this.lblNomeResponsavelNacional.Text = "NOME_RESPONSAVEL_TECNICO";
      this.lblNomeResponsavelNacional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // mtxtDataTerminoRespTecnicoNacional
      // 
      this.mtxtDataTerminoRespTecnicoNacional.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.mtxtDataTerminoRespTecnicoNacional.Location = new System.Drawing.Point(575, 40);
      this.mtxtDataTerminoRespTecnicoNacional.Mask = "00/00/0000";
      this.mtxtDataTerminoRespTecnicoNacional.Name = "mtxtDataTerminoRespTecnicoNacional";
      this.mtxtDataTerminoRespTecnicoNacional.Size = new System.Drawing.Size(83, 22);
      this.mtxtDataTerminoRespTecnicoNacional.TabIndex = 16;
      this.mtxtDataTerminoRespTecnicoNacional.ValidatingType = typeof(System.DateTime);
      this.mtxtDataTerminoRespTecnicoNacional.Leave += new System.EventHandler(this.mtxtDataTerminoRespTecnicoNacional_Leave);
      // 
      // lblCpfCnpjResponsavelTecnicoNacional
      // 
      this.lblCpfCnpjResponsavelTecnicoNacional.AutoSize = true;
      this.lblCpfCnpjResponsavelTecnicoNacional.Location = new System.Drawing.Point(298, 21);
      this.lblCpfCnpjResponsavelTecnicoNacional.Name = "lblCpfCnpjResponsavelTecnicoNacional";
      this.lblCpfCnpjResponsavelTecnicoNacional.Size = new System.Drawing.Size(192, 15);
      this.lblCpfCnpjResponsavelTecnicoNacional.TabIndex = 42;
      this.lblCpfCnpjResponsavelTecnicoNacional.Tag = "2_15";
      this.lblCpfCnpjResponsavelTecnicoNacional.Text = "CPF_CNPJ_RESPONSAVEL_TECNICO";
      this.lblCpfCnpjResponsavelTecnicoNacional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // mtxtDataInicioRespTecnicoNacional
      // 
      this.mtxtDataInicioRespTecnicoNacional.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.mtxtDataInicioRespTecnicoNacional.Location = new System.Drawing.Point(431, 40);
      this.mtxtDataInicioRespTecnicoNacional.Mask = "00/00/0000";
      this.mtxtDataInicioRespTecnicoNacional.Name = "mtxtDataInicioRespTecnicoNacional";
      this.mtxtDataInicioRespTecnicoNacional.Size = new System.Drawing.Size(83, 22);
      this.mtxtDataInicioRespTecnicoNacional.TabIndex = 15;
      this.mtxtDataInicioRespTecnicoNacional.ValidatingType = typeof(System.DateTime);
      this.mtxtDataInicioRespTecnicoNacional.Leave += new System.EventHandler(this.mtxtDataInicioRespTecnicoNacional_Leave);
      // 
      // txtNomeResponsavelNacional
      // 
      this.txtNomeResponsavelNacional.BackColor = System.Drawing.Color.Transparent;
      this.txtNomeResponsavelNacional.ColunasAutoComplete = null;
      this.txtNomeResponsavelNacional.ConfiguracaoColunasAutoComplete = null;
      this.txtNomeResponsavelNacional.DataSourceAutoComplete = null;
      this.txtNomeResponsavelNacional.ExibeCabecalhoAutoComplete = true;
      this.txtNomeResponsavelNacional.IndexAutoComplete = 0;
      this.txtNomeResponsavelNacional.Location = new System.Drawing.Point(6, 42);
      this.txtNomeResponsavelNacional.MaxLength = 0;
      this.txtNomeResponsavelNacional.Name = "txtNomeResponsavelNacional";
      this.txtNomeResponsavelNacional.Size = new System.Drawing.Size(287, 20);
      this.txtNomeResponsavelNacional.TabIndex = 17;
      this.txtNomeResponsavelNacional.TamanhoMaximoAutoComplete = 0;
      this.txtNomeResponsavelNacional.TitulosCabecalhoAutoComplete = null;
      this.txtNomeResponsavelNacional.Leave += new System.EventHandler(this.txtNomeResponsavelNacional_Leave);
      // 
      // lblDataTerminoRespTecnicoNacional
      // 
      this.lblDataTerminoRespTecnicoNacional.AutoSize = true;
      this.lblDataTerminoRespTecnicoNacional.Location = new System.Drawing.Point(572, 21);
      this.lblDataTerminoRespTecnicoNacional.Name = "lblDataTerminoRespTecnicoNacional";
      this.lblDataTerminoRespTecnicoNacional.Size = new System.Drawing.Size(175, 15);
      this.lblDataTerminoRespTecnicoNacional.TabIndex = 46;
      this.lblDataTerminoRespTecnicoNacional.Tag = "2_17";
      this.lblDataTerminoRespTecnicoNacional.Text = "DATA_TERMINO_RESP_TECNICO";
      this.lblDataTerminoRespTecnicoNacional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // mtxtCpfResponsavelTecnicoNacional
      // 
      this.mtxtCpfResponsavelTecnicoNacional.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.mtxtCpfResponsavelTecnicoNacional.Culture = new System.Globalization.CultureInfo("");
      this.mtxtCpfResponsavelTecnicoNacional.Location = new System.Drawing.Point(301, 40);
      this.mtxtCpfResponsavelTecnicoNacional.Mask = "000.000.000-00";
      this.mtxtCpfResponsavelTecnicoNacional.Name = "mtxtCpfResponsavelTecnicoNacional";
      this.mtxtCpfResponsavelTecnicoNacional.Size = new System.Drawing.Size(108, 22);
      this.mtxtCpfResponsavelTecnicoNacional.TabIndex = 18;
      this.mtxtCpfResponsavelTecnicoNacional.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
      this.mtxtCpfResponsavelTecnicoNacional.Leave += new System.EventHandler(this.mtxtCpfResponsavelTecnicoNacional_Leave);
      // 
      // lblDataInicioRespTecnicoNacional
      // 
      this.lblDataInicioRespTecnicoNacional.AutoSize = true;
      this.lblDataInicioRespTecnicoNacional.Location = new System.Drawing.Point(428, 20);
      this.lblDataInicioRespTecnicoNacional.Name = "lblDataInicioRespTecnicoNacional";
      this.lblDataInicioRespTecnicoNacional.Size = new System.Drawing.Size(159, 15);
      this.lblDataInicioRespTecnicoNacional.TabIndex = 45;
      this.lblDataInicioRespTecnicoNacional.Tag = "2_16";
      this.lblDataInicioRespTecnicoNacional.Text = "DATA_INICIO_RESP_TECNICO";
      this.lblDataInicioRespTecnicoNacional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // dgvAuditoresNacional
      // 
      this.dgvAuditoresNacional.BackColor = System.Drawing.Color.Transparent;
      this.dgvAuditoresNacional.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.dgvAuditoresNacional.DataGridDataSource = null;
      this.dgvAuditoresNacional.EstaCarregando = false;
      this.dgvAuditoresNacional.Location = new System.Drawing.Point(6, 342);
      this.dgvAuditoresNacional.MensagemErro = "CERTEZA_EXCLUIR";
      this.dgvAuditoresNacional.Name = "dgvAuditoresNacional";
      this.dgvAuditoresNacional.Size = new System.Drawing.Size(722, 154);
      this.dgvAuditoresNacional.TabIndex = 14;
      this.dgvAuditoresNacional.TituloMensagemErro = "EXCLUIR_ITEM";
      this.dgvAuditoresNacional.UseSelectable = true;
      this.dgvAuditoresNacional.BotaoIncluirClick += new System.EventHandler(this.dgvAuditoresNacional_BotaoIncluirClick);
      this.dgvAuditoresNacional.BotaoExcluirClick += new System.EventHandler(this.dgvAuditoresNacional_BotaoExcluirClick);      
      this.dgvAuditoresNacional.BotaoSalvarClick  += new System.EventHandler(this.dgvAuditoresNacional_BotaoSalvarClick);    
      this.dgvAuditoresNacional.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvAuditoresNacional_DataGridRowSelected);
      // 
      // grpTipoAuditorNacional
      // 
      this.grpTipoAuditorNacional.BackColor = System.Drawing.Color.Transparent;
      this.grpTipoAuditorNacional.Controls.Add(this.rbtPessoaFisicaNacional);
      this.grpTipoAuditorNacional.Controls.Add(this.rbtPessoaJuridicaNacional);
      this.grpTipoAuditorNacional.Location = new System.Drawing.Point(10, 90);
      this.grpTipoAuditorNacional.Name = "grpTipoAuditorNacional";
      this.grpTipoAuditorNacional.Size = new System.Drawing.Size(295, 44);
      this.grpTipoAuditorNacional.TabIndex = 7;
      this.grpTipoAuditorNacional.TabStop = false;
      this.grpTipoAuditorNacional.Tag = "2_4";
      this.grpTipoAuditorNacional.Text = "TIPO_AUDITOR";
      // 
      // rbtPessoaFisicaNacional
      // 
      this.rbtPessoaFisicaNacional.Location = new System.Drawing.Point(7, 19);
      this.rbtPessoaFisicaNacional.Name = "rbtPessoaFisicaNacional";
      this.rbtPessoaFisicaNacional.Size = new System.Drawing.Size(131, 19);
      this.rbtPessoaFisicaNacional.TabIndex = 8;
      this.rbtPessoaFisicaNacional.Tag = "2_5";
      this.rbtPessoaFisicaNacional.Text = "PESSOA_FISICA";
      this.rbtPessoaFisicaNacional.UseSelectable = true;
      this.rbtPessoaFisicaNacional.CheckedChanged += new System.EventHandler(this.rbtPessoaFisicaNacional_CheckedChanged);      
      // 
      // rbtPessoaJuridicaNacional
      // 
      this.rbtPessoaJuridicaNacional.Location = new System.Drawing.Point(149, 19);
      this.rbtPessoaJuridicaNacional.Name = "rbtPessoaJuridicaNacional";
      this.rbtPessoaJuridicaNacional.Size = new System.Drawing.Size(124, 19);
      this.rbtPessoaJuridicaNacional.TabIndex = 9;
      this.rbtPessoaJuridicaNacional.Tag = "2_6";
      this.rbtPessoaJuridicaNacional.Text = "PESSOA_JURIDICA";
      this.rbtPessoaJuridicaNacional.UseSelectable = true;
      this.rbtPessoaJuridicaNacional.CheckedChanged += new System.EventHandler(this.rbtPessoaJuridicaNacional_CheckedChanged);      
      // 
      // mtxtCodigoNorrovioAuditorNacional
      // 
      this.mtxtCodigoNorrovioAuditorNacional.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.mtxtCodigoNorrovioAuditorNacional.Location = new System.Drawing.Point(12, 22);
      this.mtxtCodigoNorrovioAuditorNacional.Mask = "00000-0";
      this.mtxtCodigoNorrovioAuditorNacional.Name = "mtxtCodigoNorrovioAuditorNacional";
      this.mtxtCodigoNorrovioAuditorNacional.Size = new System.Drawing.Size(69, 22);
      this.mtxtCodigoNorrovioAuditorNacional.TabIndex = 5;
      this.mtxtCodigoNorrovioAuditorNacional.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
      this.mtxtCodigoNorrovioAuditorNacional.Leave += new System.EventHandler(this.mtxtCodigoNorrovioAuditorNacional_Leave);      
      // 
      // mtxtCpfNacional
      // 
      this.mtxtCpfNacional.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.mtxtCpfNacional.Culture = new System.Globalization.CultureInfo("");
      this.mtxtCpfNacional.Location = new System.Drawing.Point(311, 63);
      this.mtxtCpfNacional.Mask = "000.000.000-00";
      this.mtxtCpfNacional.Name = "mtxtCpfNacional";
      this.mtxtCpfNacional.Size = new System.Drawing.Size(108, 22);
      this.mtxtCpfNacional.TabIndex = 10;
      this.mtxtCpfNacional.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
      this.mtxtCpfNacional.Leave += new System.EventHandler(this.mtxtCpfNacional_Leave);      
      // 
      // mtxtCnpjNacional
      // 
      this.mtxtCnpjNacional.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.mtxtCnpjNacional.Culture = new System.Globalization.CultureInfo("");
      this.mtxtCnpjNacional.Location = new System.Drawing.Point(311, 63);
      this.mtxtCnpjNacional.Mask = "00.000.000/0000-00";
      this.mtxtCnpjNacional.Name = "mtxtCnpjNacional";
      this.mtxtCnpjNacional.Size = new System.Drawing.Size(125, 22);
      this.mtxtCnpjNacional.TabIndex = 11;
      this.mtxtCnpjNacional.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
      this.mtxtCnpjNacional.Visible = false;
      this.mtxtCnpjNacional.Leave += new System.EventHandler(this.mtxtCnpjNacional_Leave);      
      // 
      // mtxtDataTerminoPrestServNacional
      // 
      this.mtxtDataTerminoPrestServNacional.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.mtxtDataTerminoPrestServNacional.Location = new System.Drawing.Point(517, 109);
      this.mtxtDataTerminoPrestServNacional.Mask = "00/00/0000";
      this.mtxtDataTerminoPrestServNacional.Name = "mtxtDataTerminoPrestServNacional";
      this.mtxtDataTerminoPrestServNacional.Size = new System.Drawing.Size(83, 22);
      this.mtxtDataTerminoPrestServNacional.TabIndex = 13;
      this.mtxtDataTerminoPrestServNacional.ValidatingType = typeof(System.DateTime);
      this.mtxtDataTerminoPrestServNacional.Leave += new System.EventHandler(this.mtxtDataTerminoPrestServNacional_Leave);      
      // 
      // mtxtDataInicioPrestServNacional
      // 
      this.mtxtDataInicioPrestServNacional.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.mtxtDataInicioPrestServNacional.Location = new System.Drawing.Point(311, 109);
      this.mtxtDataInicioPrestServNacional.Mask = "00/00/0000";
      this.mtxtDataInicioPrestServNacional.Name = "mtxtDataInicioPrestServNacional";
      this.mtxtDataInicioPrestServNacional.Size = new System.Drawing.Size(83, 22);
      this.mtxtDataInicioPrestServNacional.TabIndex = 12;
      this.mtxtDataInicioPrestServNacional.ValidatingType = typeof(System.DateTime);
      this.mtxtDataInicioPrestServNacional.Leave += new System.EventHandler(this.mtxtDataInicioPrestServNacional_Leave);      
      // 
      // txtNomeAuditorNacional
      // 
      this.txtNomeAuditorNacional.BackColor = System.Drawing.Color.Transparent;
      this.txtNomeAuditorNacional.ColunasAutoComplete = null;
      this.txtNomeAuditorNacional.ConfiguracaoColunasAutoComplete = null;
      this.txtNomeAuditorNacional.DataSourceAutoComplete = null;
      this.txtNomeAuditorNacional.ExibeCabecalhoAutoComplete = true;
      this.txtNomeAuditorNacional.IndexAutoComplete = 0;
      this.txtNomeAuditorNacional.Location = new System.Drawing.Point(10, 65);
      this.txtNomeAuditorNacional.MaxLength = 0;
      this.txtNomeAuditorNacional.Name = "txtNomeAuditorNacional";
      this.txtNomeAuditorNacional.Size = new System.Drawing.Size(295, 20);
      this.txtNomeAuditorNacional.TabIndex = 6;
      this.txtNomeAuditorNacional.TamanhoMaximoAutoComplete = 0;
      this.txtNomeAuditorNacional.TitulosCabecalhoAutoComplete = null;
      this.txtNomeAuditorNacional.Leave += new System.EventHandler(this.txtNomeAuditorNacional_Leave);      
      // 
      // lblCodigoNorrovioAuditorNacional
      // 
      this.lblCodigoNorrovioAuditorNacional.AutoSize = true;
      this.lblCodigoNorrovioAuditorNacional.Location = new System.Drawing.Point(9, 5);
      this.lblCodigoNorrovioAuditorNacional.Name = "lblCodigoNorrovioAuditorNacional";
      this.lblCodigoNorrovioAuditorNacional.Size = new System.Drawing.Size(134, 15);
      this.lblCodigoNorrovioAuditorNacional.TabIndex = 32;
      this.lblCodigoNorrovioAuditorNacional.Tag = "2_1";
      this.lblCodigoNorrovioAuditorNacional.Text = "CODIGO_NORROVIO_AUDITOR";
      this.lblCodigoNorrovioAuditorNacional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblDataTerminoPrestServNacional
      // 
      this.lblDataTerminoPrestServNacional.AutoSize = true;
      this.lblDataTerminoPrestServNacional.Location = new System.Drawing.Point(514, 92);
      this.lblDataTerminoPrestServNacional.Name = "lblDataTerminoPrestServNacional";
      this.lblDataTerminoPrestServNacional.Size = new System.Drawing.Size(211, 15);
      this.lblDataTerminoPrestServNacional.TabIndex = 38;
      this.lblDataTerminoPrestServNacional.Tag = "2_8";
      this.lblDataTerminoPrestServNacional.Text = "DATA_TERMINO_PRESTACAO_SERVICO";
      this.lblDataTerminoPrestServNacional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblDataInicioPrestServNacional
      // 
      this.lblDataInicioPrestServNacional.AutoSize = true;
      this.lblDataInicioPrestServNacional.Location = new System.Drawing.Point(308, 92);
      this.lblDataInicioPrestServNacional.Name = "lblDataInicioPrestServNacional";
      this.lblDataInicioPrestServNacional.Size = new System.Drawing.Size(195, 15);
      this.lblDataInicioPrestServNacional.TabIndex = 37;
      this.lblDataInicioPrestServNacional.Tag = "2_7";
      this.lblDataInicioPrestServNacional.Text = "DATA_INICIO_PRESTACAO_SERVICO";
      this.lblDataInicioPrestServNacional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblCpfCnpjAuditorNacional
      // 
      this.lblCpfCnpjAuditorNacional.AutoSize = true;
      this.lblCpfCnpjAuditorNacional.Location = new System.Drawing.Point(308, 47);
      this.lblCpfCnpjAuditorNacional.Name = "lblCpfCnpjAuditorNacional";
      this.lblCpfCnpjAuditorNacional.Size = new System.Drawing.Size(113, 15);
      this.lblCpfCnpjAuditorNacional.TabIndex = 34;
      this.lblCpfCnpjAuditorNacional.Tag = "2_3";
      this.lblCpfCnpjAuditorNacional.Text = "CPF_CNPJ_AUDITOR";
      this.lblCpfCnpjAuditorNacional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblNomeAuditorNacional
      // 
      this.lblNomeAuditorNacional.AutoSize = true;
      this.lblNomeAuditorNacional.Location = new System.Drawing.Point(7, 48);
      this.lblNomeAuditorNacional.Name = "lblNomeAuditorNacional";
      this.lblNomeAuditorNacional.Size = new System.Drawing.Size(95, 15);
      this.lblNomeAuditorNacional.TabIndex = 33;
      this.lblNomeAuditorNacional.Tag = "2_2";
      this.lblNomeAuditorNacional.Text = "NOME_AUDITOR";
      this.lblNomeAuditorNacional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // tabAuditorEstrangeiro
      // 
      this.tabAuditorEstrangeiro.Controls.Add(this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro);
      this.tabAuditorEstrangeiro.Controls.Add(this.label1);
      this.tabAuditorEstrangeiro.Controls.Add(this.txtHonorariosServicosPrestaEstrangeiro);
      this.tabAuditorEstrangeiro.Controls.Add(this.label2);
      this.tabAuditorEstrangeiro.Controls.Add(this.textJustificativaSubstituicaoEstrangeiro);
      this.tabAuditorEstrangeiro.Controls.Add(this.label3);
      this.tabAuditorEstrangeiro.Controls.Add(this.txtDescricaoServicoContratadoEstrangeiro);
      this.tabAuditorEstrangeiro.Controls.Add(this.label4);
      this.tabAuditorEstrangeiro.Controls.Add(this.gpbResponsaveisEstrangeiro);
      this.tabAuditorEstrangeiro.Controls.Add(this.dgvAuditoresEstrangeiro);
      this.tabAuditorEstrangeiro.Controls.Add(this.grpTipoAuditorEstrangeiro);
      this.tabAuditorEstrangeiro.Controls.Add(this.mtxtCodigoNorrovioAuditorEstrangeiro);
      this.tabAuditorEstrangeiro.Controls.Add(this.mtxtDataTerminoPrestServEstrangeiro);
      this.tabAuditorEstrangeiro.Controls.Add(this.mtxtDataInicioPrestServEstrangeiro);
      this.tabAuditorEstrangeiro.Controls.Add(this.txtNomeAuditorEstrangeiro);
      this.tabAuditorEstrangeiro.Controls.Add(this.lblDataTerminoPrestServEstrangeiro);
      this.tabAuditorEstrangeiro.Controls.Add(this.lblCodigoNorrovioAuditorEstrangeiro);
      this.tabAuditorEstrangeiro.Controls.Add(this.lblDataInicioPrestServEstrangeiro);
      this.tabAuditorEstrangeiro.Controls.Add(this.lblNomeAuditorEstrangeiro);
      this.tabAuditorEstrangeiro.HorizontalScrollbarBarColor = true;
      this.tabAuditorEstrangeiro.HorizontalScrollbarHighlightOnWheel = false;
      this.tabAuditorEstrangeiro.HorizontalScrollbarSize = 10;
      this.tabAuditorEstrangeiro.Location = new System.Drawing.Point(4, 38);
      this.tabAuditorEstrangeiro.Name = "tabAuditorEstrangeiro";
      this.tabAuditorEstrangeiro.Padding = new System.Windows.Forms.Padding(3);
      this.tabAuditorEstrangeiro.Size = new System.Drawing.Size(737, 1011);
      this.tabAuditorEstrangeiro.TabIndex = 1;
      this.tabAuditorEstrangeiro.Tag = "3";
      this.tabAuditorEstrangeiro.Text = "Auditor estrangeiro";
      this.tabAuditorEstrangeiro.Value = null;
      this.tabAuditorEstrangeiro.VerticalScrollbarBarColor = true;
      this.tabAuditorEstrangeiro.VerticalScrollbarHighlightOnWheel = false;
      this.tabAuditorEstrangeiro.VerticalScrollbarSize = 10;
      // 
      // txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro
      // 
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro.CustomButton.Image = null;
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro.CustomButton.Location = new System.Drawing.Point(299, 2);
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro.CustomButton.Name = "";
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro.CustomButton.Size = new System.Drawing.Size(31, 31);
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro.CustomButton.Style = MetroFramework.MetroColorStyle.Black;
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro.CustomButton.TabIndex = 1;
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro.CustomButton.UseSelectable = true;
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro.CustomButton.Visible = false;
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro.Lines = new string[0];
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro.Location = new System.Drawing.Point(397, 306);
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro.MaxLength = 4000;
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro.Multiline = true;
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro.Name = "txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro";
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro.PasswordChar = '\0';
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro.SelectedText = "";
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro.SelectionLength = 0;
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro.SelectionStart = 0;
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro.ShortcutsEnabled = true;
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro.Size = new System.Drawing.Size(333, 36);
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro.TabIndex = 198;
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro.UseSelectable = true;
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
      this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro.Leave += new System.EventHandler(this.txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro_Leave);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(394, 273);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(409, 15);
      this.label1.TabIndex = 202;
      this.label1.Tag = "3_11";
      this.label1.Text = "RAZOES_APRESENTADAS_PELO_AUDITOR_EM_DISCORDANCIA_DO_EMISSOR";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // txtHonorariosServicosPrestaEstrangeiro
      // 
      this.txtHonorariosServicosPrestaEstrangeiro.CustomButton.Image = null;
      this.txtHonorariosServicosPrestaEstrangeiro.CustomButton.Location = new System.Drawing.Point(678, 2);
      this.txtHonorariosServicosPrestaEstrangeiro.CustomButton.Name = "";
      this.txtHonorariosServicosPrestaEstrangeiro.CustomButton.Size = new System.Drawing.Size(39, 39);
      this.txtHonorariosServicosPrestaEstrangeiro.CustomButton.Style = MetroFramework.MetroColorStyle.Black;
      this.txtHonorariosServicosPrestaEstrangeiro.CustomButton.TabIndex = 1;
      this.txtHonorariosServicosPrestaEstrangeiro.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
      this.txtHonorariosServicosPrestaEstrangeiro.CustomButton.UseSelectable = true;
      this.txtHonorariosServicosPrestaEstrangeiro.CustomButton.Visible = false;
      this.txtHonorariosServicosPrestaEstrangeiro.Lines = new string[0];
      this.txtHonorariosServicosPrestaEstrangeiro.Location = new System.Drawing.Point(10, 227);
      this.txtHonorariosServicosPrestaEstrangeiro.MaxLength = 4000;
      this.txtHonorariosServicosPrestaEstrangeiro.Multiline = true;
      this.txtHonorariosServicosPrestaEstrangeiro.Name = "txtHonorariosServicosPrestaEstrangeiro";
      this.txtHonorariosServicosPrestaEstrangeiro.PasswordChar = '\0';
      this.txtHonorariosServicosPrestaEstrangeiro.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.txtHonorariosServicosPrestaEstrangeiro.SelectedText = "";
      this.txtHonorariosServicosPrestaEstrangeiro.SelectionLength = 0;
      this.txtHonorariosServicosPrestaEstrangeiro.SelectionStart = 0;
      this.txtHonorariosServicosPrestaEstrangeiro.ShortcutsEnabled = true;
      this.txtHonorariosServicosPrestaEstrangeiro.Size = new System.Drawing.Size(720, 44);
      this.txtHonorariosServicosPrestaEstrangeiro.TabIndex = 196;
      this.txtHonorariosServicosPrestaEstrangeiro.UseSelectable = true;
      this.txtHonorariosServicosPrestaEstrangeiro.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
      this.txtHonorariosServicosPrestaEstrangeiro.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
      this.txtHonorariosServicosPrestaEstrangeiro.Leave += new System.EventHandler(this.txtHonorariosServicosPrestaEstrangeiro_Leave);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(7, 202);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(206, 15);
      this.label2.TabIndex = 201;
      this.label2.Tag = "3_9";
      this.label2.Text = "HONORARIOS_SERVICOS_PRESTADOS";
      this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // textJustificativaSubstituicaoEstrangeiro
      // 
      this.textJustificativaSubstituicaoEstrangeiro.CustomButton.Image = null;
      this.textJustificativaSubstituicaoEstrangeiro.CustomButton.Location = new System.Drawing.Point(350, 2);
      this.textJustificativaSubstituicaoEstrangeiro.CustomButton.Name = "";
      this.textJustificativaSubstituicaoEstrangeiro.CustomButton.Size = new System.Drawing.Size(31, 31);
      this.textJustificativaSubstituicaoEstrangeiro.CustomButton.Style = MetroFramework.MetroColorStyle.Black;
      this.textJustificativaSubstituicaoEstrangeiro.CustomButton.TabIndex = 1;
      this.textJustificativaSubstituicaoEstrangeiro.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
      this.textJustificativaSubstituicaoEstrangeiro.CustomButton.UseSelectable = true;
      this.textJustificativaSubstituicaoEstrangeiro.CustomButton.Visible = false;
      this.textJustificativaSubstituicaoEstrangeiro.Lines = new string[0];
      this.textJustificativaSubstituicaoEstrangeiro.Location = new System.Drawing.Point(7, 306);
      this.textJustificativaSubstituicaoEstrangeiro.MaxLength = 4000;
      this.textJustificativaSubstituicaoEstrangeiro.Multiline = true;
      this.textJustificativaSubstituicaoEstrangeiro.Name = "textJustificativaSubstituicaoEstrangeiro";
      this.textJustificativaSubstituicaoEstrangeiro.PasswordChar = '\0';
      this.textJustificativaSubstituicaoEstrangeiro.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.textJustificativaSubstituicaoEstrangeiro.SelectedText = "";
      this.textJustificativaSubstituicaoEstrangeiro.SelectionLength = 0;
      this.textJustificativaSubstituicaoEstrangeiro.SelectionStart = 0;
      this.textJustificativaSubstituicaoEstrangeiro.ShortcutsEnabled = true;
      this.textJustificativaSubstituicaoEstrangeiro.Size = new System.Drawing.Size(384, 36);
      this.textJustificativaSubstituicaoEstrangeiro.TabIndex = 197;
      this.textJustificativaSubstituicaoEstrangeiro.UseSelectable = true;
      this.textJustificativaSubstituicaoEstrangeiro.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
      this.textJustificativaSubstituicaoEstrangeiro.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
      this.textJustificativaSubstituicaoEstrangeiro.Leave += new System.EventHandler(this.textJustificativaSubstituicaoEstrangeiro_Leave);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(4, 274);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(164, 15);
      this.label3.TabIndex = 200;
      this.label3.Tag = "3_10";
      this.label3.Text = "JUSTIFICATIVA_SUBSTITUICAO";
      this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // txtDescricaoServicoContratadoEstrangeiro
      // 
      this.txtDescricaoServicoContratadoEstrangeiro.CustomButton.Image = null;
      this.txtDescricaoServicoContratadoEstrangeiro.CustomButton.Location = new System.Drawing.Point(680, 1);
      this.txtDescricaoServicoContratadoEstrangeiro.CustomButton.Name = "";
      this.txtDescricaoServicoContratadoEstrangeiro.CustomButton.Size = new System.Drawing.Size(39, 39);
      this.txtDescricaoServicoContratadoEstrangeiro.CustomButton.Style = MetroFramework.MetroColorStyle.Black;
      this.txtDescricaoServicoContratadoEstrangeiro.CustomButton.TabIndex = 1;
      this.txtDescricaoServicoContratadoEstrangeiro.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
      this.txtDescricaoServicoContratadoEstrangeiro.CustomButton.UseSelectable = true;
      this.txtDescricaoServicoContratadoEstrangeiro.CustomButton.Visible = false;
      this.txtDescricaoServicoContratadoEstrangeiro.Lines = new string[0];
      this.txtDescricaoServicoContratadoEstrangeiro.Location = new System.Drawing.Point(10, 159);
      this.txtDescricaoServicoContratadoEstrangeiro.MaxLength = 4000;
      this.txtDescricaoServicoContratadoEstrangeiro.Multiline = true;
      this.txtDescricaoServicoContratadoEstrangeiro.Name = "txtDescricaoServicoContratadoEstrangeiro";
      this.txtDescricaoServicoContratadoEstrangeiro.PasswordChar = '\0';
      this.txtDescricaoServicoContratadoEstrangeiro.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.txtDescricaoServicoContratadoEstrangeiro.SelectedText = "";
      this.txtDescricaoServicoContratadoEstrangeiro.SelectionLength = 0;
      this.txtDescricaoServicoContratadoEstrangeiro.SelectionStart = 0;
      this.txtDescricaoServicoContratadoEstrangeiro.ShortcutsEnabled = true;
      this.txtDescricaoServicoContratadoEstrangeiro.Size = new System.Drawing.Size(720, 41);
      this.txtDescricaoServicoContratadoEstrangeiro.TabIndex = 195;
      this.txtDescricaoServicoContratadoEstrangeiro.UseSelectable = true;
      this.txtDescricaoServicoContratadoEstrangeiro.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
      this.txtDescricaoServicoContratadoEstrangeiro.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
      this.txtDescricaoServicoContratadoEstrangeiro.Leave += new System.EventHandler(this.txtDescricaoServicoContratadoEstrangeiro_Leave);
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(7, 141);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(200, 15);
      this.label4.TabIndex = 199;
      this.label4.Tag = "3_8";
      this.label4.Text = "DESCRICAO_SERVICO_CONTRATADO";
      this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // gpbResponsaveisEstrangeiro
      // 
      this.gpbResponsaveisEstrangeiro.Controls.Add(this.groupBox1);
      this.gpbResponsaveisEstrangeiro.Controls.Add(this.lblDataInicioRespTecnicoEstrangeiro);
      this.gpbResponsaveisEstrangeiro.Controls.Add(this.dgvResponsaveisEstrangeiro);
      this.gpbResponsaveisEstrangeiro.Controls.Add(this.lblNomeResponsavelEstrangeiro);
      this.gpbResponsaveisEstrangeiro.Controls.Add(this.mtxtDataTerminoRespTecnicoEstrangeiro);
      this.gpbResponsaveisEstrangeiro.Controls.Add(this.txtNomeResponsavelEstrangeiro);
      this.gpbResponsaveisEstrangeiro.Controls.Add(this.mtxtDataInicioRespTecnicoEstrangeiro);
      this.gpbResponsaveisEstrangeiro.Controls.Add(this.lblDataTerminoRespTecnicoEstrangeiro);
      this.gpbResponsaveisEstrangeiro.Location = new System.Drawing.Point(7, 503);
      this.gpbResponsaveisEstrangeiro.Name = "gpbResponsaveisEstrangeiro";
      this.gpbResponsaveisEstrangeiro.Size = new System.Drawing.Size(720, 545);
      this.gpbResponsaveisEstrangeiro.TabIndex = 68;
      this.gpbResponsaveisEstrangeiro.TabStop = false;
      this.gpbResponsaveisEstrangeiro.Tag = "3_12";
      this.gpbResponsaveisEstrangeiro.Text = "RESPONSAVEL_TECNICO";
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.formularioEndereco2);
      this.groupBox1.Location = new System.Drawing.Point(6, 75);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(708, 274);
      this.groupBox1.TabIndex = 68;
      this.groupBox1.TabStop = false;
      this.groupBox1.Tag = "3_16";
      this.groupBox1.Text = "ENDERECO";
      // 
      // formularioEndereco2
      // 
      this.formularioEndereco2.BackColor = System.Drawing.SystemColors.Control;
      this.formularioEndereco2.Documento = ((long)(0));
      this.formularioEndereco2.ExibeCampoContato = false;
      this.formularioEndereco2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.formularioEndereco2.Idioma = null;
      this.formularioEndereco2.ListaEnderecos = null;
      this.formularioEndereco2.Location = new System.Drawing.Point(8, 23);
      this.formularioEndereco2.Name = "formularioEndereco2";
      this.formularioEndereco2.ObjetoRetorno = null;
      this.formularioEndereco2.Size = new System.Drawing.Size(694, 242);
      this.formularioEndereco2.TabIndex = 1;
      this.formularioEndereco2.TipoDocumento = 0;
      this.formularioEndereco2.TipoEndereco = ((short)(0));
      this.formularioEndereco2.TituloAlterar = "19";
      this.formularioEndereco2.TituloBairro = "4";
      this.formularioEndereco2.TituloCaixaPostal = "6";
      this.formularioEndereco2.TituloCEP = "5";
      this.formularioEndereco2.TituloComplemento = "3";
      this.formularioEndereco2.TituloContato = "16";
      this.formularioEndereco2.TituloDDDFax = "13";
      this.formularioEndereco2.TituloDDDTelefone = "11";
      this.formularioEndereco2.TituloEmail = "15";
      this.formularioEndereco2.TituloEnderecos = "";
      this.formularioEndereco2.TituloEnderecosCadastrados = "";
      this.formularioEndereco2.TituloExcluir = "20";
      this.formularioEndereco2.TituloFax = "14";
      this.formularioEndereco2.TituloIncluir = "17";
      this.formularioEndereco2.TituloLimpar = "18";
      this.formularioEndereco2.TituloLogradouro = "2";
      this.formularioEndereco2.TituloMunicipio = "10";
      this.formularioEndereco2.TituloPais = "7";
      this.formularioEndereco2.TituloTelefone = "12";
      this.formularioEndereco2.TituloTipoEndereco = "1";
      this.formularioEndereco2.TituloUF = "8";
      this.formularioEndereco2.UseSelectable = true;
      this.formularioEndereco2.VersaoDominio = ((short)(0));
      this.formularioEndereco2.VersaoDominioRecursivo = ((short)(0));
      this.formularioEndereco2.VersaoGrupoQuadroCampo = 0;
      this.formularioEndereco2.VersaoLiteral = 0;
      this.formularioEndereco2.RecuperarEnderecos += new System.EventHandler(this.formularioEndereco2_RecuperarEnderecos);      
      // 
      // lblDataInicioRespTecnicoEstrangeiro
      // 
      this.lblDataInicioRespTecnicoEstrangeiro.AutoSize = true;
      this.lblDataInicioRespTecnicoEstrangeiro.Location = new System.Drawing.Point(313, 18);
      this.lblDataInicioRespTecnicoEstrangeiro.Name = "lblDataInicioRespTecnicoEstrangeiro";
      this.lblDataInicioRespTecnicoEstrangeiro.Size = new System.Drawing.Size(159, 15);
      this.lblDataInicioRespTecnicoEstrangeiro.TabIndex = 66;
      this.lblDataInicioRespTecnicoEstrangeiro.Tag = "3_14";
      this.lblDataInicioRespTecnicoEstrangeiro.Text = "DATA_INICIO_RESP_TECNICO";
      this.lblDataInicioRespTecnicoEstrangeiro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // dgvResponsaveisEstrangeiro
      // 
      this.dgvResponsaveisEstrangeiro.BackColor = System.Drawing.Color.Transparent;
      this.dgvResponsaveisEstrangeiro.DataGridDataSource = null;
      this.dgvResponsaveisEstrangeiro.EstaCarregando = false;
      this.dgvResponsaveisEstrangeiro.Location = new System.Drawing.Point(4, 360);
      this.dgvResponsaveisEstrangeiro.MensagemErro = "CERTEZA_EXCLUIR";
      this.dgvResponsaveisEstrangeiro.Name = "dgvResponsaveisEstrangeiro";
      this.dgvResponsaveisEstrangeiro.Size = new System.Drawing.Size(709, 166);
      this.dgvResponsaveisEstrangeiro.TabIndex = 31;
      this.dgvResponsaveisEstrangeiro.TituloMensagemErro = "EXCLUIR_ITEM";
      this.dgvResponsaveisEstrangeiro.UseSelectable = true;
      this.dgvResponsaveisEstrangeiro.BotaoIncluirClick += new System.EventHandler(this.dgvResponsaveisEstrangeiro_BotaoIncluirClick);
      this.dgvResponsaveisEstrangeiro.BotaoExcluirClick += new System.EventHandler(this.dgvResponsaveisEstrangeiro_BotaoExcluirClick);      
      this.dgvResponsaveisEstrangeiro.BotaoSalvarClick  += new System.EventHandler(this.dgvResponsaveisEstrangeiro_BotaoSalvarClick);    
      this.dgvResponsaveisEstrangeiro.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvResponsaveisEstrangeiro_DataGridRowSelected);
      // 
      // lblNomeResponsavelEstrangeiro
      // 
      this.lblNomeResponsavelEstrangeiro.AutoSize = true;
      this.lblNomeResponsavelEstrangeiro.Location = new System.Drawing.Point(3, 23);
      this.lblNomeResponsavelEstrangeiro.Name = "lblNomeResponsavelEstrangeiro";
      this.lblNomeResponsavelEstrangeiro.Size = new System.Drawing.Size(174, 15);
      this.lblNomeResponsavelEstrangeiro.TabIndex = 62;
      this.lblNomeResponsavelEstrangeiro.Tag = "3_13";
      this.lblNomeResponsavelEstrangeiro.Text = "NOME_RESPONSAVEL_TECNICO";
      this.lblNomeResponsavelEstrangeiro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // mtxtDataTerminoRespTecnicoEstrangeiro
      // 
      this.mtxtDataTerminoRespTecnicoEstrangeiro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.mtxtDataTerminoRespTecnicoEstrangeiro.Location = new System.Drawing.Point(460, 35);
      this.mtxtDataTerminoRespTecnicoEstrangeiro.Mask = "00/00/0000";
      this.mtxtDataTerminoRespTecnicoEstrangeiro.Name = "mtxtDataTerminoRespTecnicoEstrangeiro";
      this.mtxtDataTerminoRespTecnicoEstrangeiro.Size = new System.Drawing.Size(83, 22);
      this.mtxtDataTerminoRespTecnicoEstrangeiro.TabIndex = 29;
      this.mtxtDataTerminoRespTecnicoEstrangeiro.ValidatingType = typeof(System.DateTime);
      this.mtxtDataTerminoRespTecnicoEstrangeiro.Leave += new System.EventHandler(this.mtxtDataTerminoRespTecnicoEstrangeiro_Leave);
      // 
      // txtNomeResponsavelEstrangeiro
      // 
      this.txtNomeResponsavelEstrangeiro.BackColor = System.Drawing.Color.Transparent;
      this.txtNomeResponsavelEstrangeiro.ColunasAutoComplete = null;
      this.txtNomeResponsavelEstrangeiro.ConfiguracaoColunasAutoComplete = null;
      this.txtNomeResponsavelEstrangeiro.DataSourceAutoComplete = null;
      this.txtNomeResponsavelEstrangeiro.ExibeCabecalhoAutoComplete = true;
      this.txtNomeResponsavelEstrangeiro.IndexAutoComplete = 0;
      this.txtNomeResponsavelEstrangeiro.Location = new System.Drawing.Point(6, 35);
      this.txtNomeResponsavelEstrangeiro.MaxLength = 0;
      this.txtNomeResponsavelEstrangeiro.Name = "txtNomeResponsavelEstrangeiro";
      this.txtNomeResponsavelEstrangeiro.Size = new System.Drawing.Size(287, 20);
      this.txtNomeResponsavelEstrangeiro.TabIndex = 30;
      this.txtNomeResponsavelEstrangeiro.TamanhoMaximoAutoComplete = 0;
      this.txtNomeResponsavelEstrangeiro.TitulosCabecalhoAutoComplete = null;
      this.txtNomeResponsavelEstrangeiro.Leave += new System.EventHandler(this.txtNomeResponsavelEstrangeiro_Leave);
      // 
      // mtxtDataInicioRespTecnicoEstrangeiro
      // 
      this.mtxtDataInicioRespTecnicoEstrangeiro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.mtxtDataInicioRespTecnicoEstrangeiro.Location = new System.Drawing.Point(316, 35);
      this.mtxtDataInicioRespTecnicoEstrangeiro.Mask = "00/00/0000";
      this.mtxtDataInicioRespTecnicoEstrangeiro.Name = "mtxtDataInicioRespTecnicoEstrangeiro";
      this.mtxtDataInicioRespTecnicoEstrangeiro.Size = new System.Drawing.Size(83, 22);
      this.mtxtDataInicioRespTecnicoEstrangeiro.TabIndex = 28;
      this.mtxtDataInicioRespTecnicoEstrangeiro.ValidatingType = typeof(System.DateTime);
      this.mtxtDataInicioRespTecnicoEstrangeiro.Leave += new System.EventHandler(this.mtxtDataInicioRespTecnicoEstrangeiro_Leave);
      // 
      // lblDataTerminoRespTecnicoEstrangeiro
      // 
      this.lblDataTerminoRespTecnicoEstrangeiro.AutoSize = true;
      this.lblDataTerminoRespTecnicoEstrangeiro.Location = new System.Drawing.Point(457, 19);
      this.lblDataTerminoRespTecnicoEstrangeiro.Name = "lblDataTerminoRespTecnicoEstrangeiro";
      this.lblDataTerminoRespTecnicoEstrangeiro.Size = new System.Drawing.Size(175, 15);
      this.lblDataTerminoRespTecnicoEstrangeiro.TabIndex = 67;
      this.lblDataTerminoRespTecnicoEstrangeiro.Tag = "3_15";
      this.lblDataTerminoRespTecnicoEstrangeiro.Text = "DATA_TERMINO_RESP_TECNICO";
      this.lblDataTerminoRespTecnicoEstrangeiro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // dgvAuditoresEstrangeiro
      // 
      this.dgvAuditoresEstrangeiro.BackColor = System.Drawing.Color.Transparent;
      this.dgvAuditoresEstrangeiro.DataGridDataSource = null;
      this.dgvAuditoresEstrangeiro.EstaCarregando = false;
      this.dgvAuditoresEstrangeiro.Location = new System.Drawing.Point(6, 342);
      this.dgvAuditoresEstrangeiro.MensagemErro = "CERTEZA_EXCLUIR";
      this.dgvAuditoresEstrangeiro.Name = "dgvAuditoresEstrangeiro";
      this.dgvAuditoresEstrangeiro.Size = new System.Drawing.Size(722, 154);
      this.dgvAuditoresEstrangeiro.TabIndex = 27;
      this.dgvAuditoresEstrangeiro.TituloMensagemErro = "EXCLUIR_ITEM";
      this.dgvAuditoresEstrangeiro.UseSelectable = true;
      this.dgvAuditoresEstrangeiro.BotaoIncluirClick += new System.EventHandler(this.dgvAuditoresEstrangeiro_BotaoIncluirClick);
      this.dgvAuditoresEstrangeiro.BotaoExcluirClick += new System.EventHandler(this.dgvAuditoresEstrangeiro_BotaoExcluirClick);      
      this.dgvAuditoresEstrangeiro.BotaoSalvarClick  += new System.EventHandler(this.dgvAuditoresEstrangeiro_BotaoSalvarClick);    
      this.dgvAuditoresEstrangeiro.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvAuditoresEstrangeiro_DataGridRowSelected);
      // 
      // grpTipoAuditorEstrangeiro
      // 
      this.grpTipoAuditorEstrangeiro.Controls.Add(this.rbtPessoaFisicaEstrangeiro);
      this.grpTipoAuditorEstrangeiro.Controls.Add(this.rbtPessoaJuridicaEstrangeiro);
      this.grpTipoAuditorEstrangeiro.Location = new System.Drawing.Point(10, 89);
      this.grpTipoAuditorEstrangeiro.Name = "grpTipoAuditorEstrangeiro";
      this.grpTipoAuditorEstrangeiro.Size = new System.Drawing.Size(295, 44);
      this.grpTipoAuditorEstrangeiro.TabIndex = 22;
      this.grpTipoAuditorEstrangeiro.TabStop = false;
      this.grpTipoAuditorEstrangeiro.Tag = "3_3";
      this.grpTipoAuditorEstrangeiro.Text = "TIPO_AUDITOR";
      // 
      // rbtPessoaFisicaEstrangeiro
      // 
      this.rbtPessoaFisicaEstrangeiro.Location = new System.Drawing.Point(7, 19);
      this.rbtPessoaFisicaEstrangeiro.Name = "rbtPessoaFisicaEstrangeiro";
      this.rbtPessoaFisicaEstrangeiro.Size = new System.Drawing.Size(131, 19);
      this.rbtPessoaFisicaEstrangeiro.TabIndex = 23;
      this.rbtPessoaFisicaEstrangeiro.Tag = "3_4";
      this.rbtPessoaFisicaEstrangeiro.Text = "PESSOA_FISICA";
      this.rbtPessoaFisicaEstrangeiro.UseSelectable = true;
      this.rbtPessoaFisicaEstrangeiro.CheckedChanged += new System.EventHandler(this.rbtPessoaFisicaEstrangeiro_CheckedChanged);      
      // 
      // rbtPessoaJuridicaEstrangeiro
      // 
      this.rbtPessoaJuridicaEstrangeiro.Location = new System.Drawing.Point(149, 19);
      this.rbtPessoaJuridicaEstrangeiro.Name = "rbtPessoaJuridicaEstrangeiro";
      this.rbtPessoaJuridicaEstrangeiro.Size = new System.Drawing.Size(124, 19);
      this.rbtPessoaJuridicaEstrangeiro.TabIndex = 24;
      this.rbtPessoaJuridicaEstrangeiro.Tag = "3_5";
      this.rbtPessoaJuridicaEstrangeiro.Text = "PESSOA_JURIDICA";
      this.rbtPessoaJuridicaEstrangeiro.UseSelectable = true;
      this.rbtPessoaJuridicaEstrangeiro.CheckedChanged += new System.EventHandler(this.rbtPessoaJuridicaEstrangeiro_CheckedChanged);      
      // 
      // mtxtCodigoNorrovioAuditorEstrangeiro
      // 
      this.mtxtCodigoNorrovioAuditorEstrangeiro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.mtxtCodigoNorrovioAuditorEstrangeiro.Location = new System.Drawing.Point(12, 24);
      this.mtxtCodigoNorrovioAuditorEstrangeiro.Mask = "00000-0";
      this.mtxtCodigoNorrovioAuditorEstrangeiro.Name = "mtxtCodigoNorrovioAuditorEstrangeiro";
      this.mtxtCodigoNorrovioAuditorEstrangeiro.Size = new System.Drawing.Size(69, 22);
      this.mtxtCodigoNorrovioAuditorEstrangeiro.TabIndex = 20;
      this.mtxtCodigoNorrovioAuditorEstrangeiro.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
      this.mtxtCodigoNorrovioAuditorEstrangeiro.Visible = false;
      this.mtxtCodigoNorrovioAuditorEstrangeiro.Leave += new System.EventHandler(this.mtxtCodigoNorrovioAuditorEstrangeiro_Leave);      
      // 
      // mtxtDataTerminoPrestServEstrangeiro
      // 
      this.mtxtDataTerminoPrestServEstrangeiro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.mtxtDataTerminoPrestServEstrangeiro.Location = new System.Drawing.Point(517, 108);
      this.mtxtDataTerminoPrestServEstrangeiro.Mask = "00/00/0000";
      this.mtxtDataTerminoPrestServEstrangeiro.Name = "mtxtDataTerminoPrestServEstrangeiro";
      this.mtxtDataTerminoPrestServEstrangeiro.Size = new System.Drawing.Size(83, 22);
      this.mtxtDataTerminoPrestServEstrangeiro.TabIndex = 26;
      this.mtxtDataTerminoPrestServEstrangeiro.ValidatingType = typeof(System.DateTime);
      this.mtxtDataTerminoPrestServEstrangeiro.Leave += new System.EventHandler(this.mtxtDataTerminoPrestServEstrangeiro_Leave);      
      // 
      // mtxtDataInicioPrestServEstrangeiro
      // 
      this.mtxtDataInicioPrestServEstrangeiro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.mtxtDataInicioPrestServEstrangeiro.Location = new System.Drawing.Point(311, 108);
      this.mtxtDataInicioPrestServEstrangeiro.Mask = "00/00/0000";
      this.mtxtDataInicioPrestServEstrangeiro.Name = "mtxtDataInicioPrestServEstrangeiro";
      this.mtxtDataInicioPrestServEstrangeiro.Size = new System.Drawing.Size(83, 22);
      this.mtxtDataInicioPrestServEstrangeiro.TabIndex = 25;
      this.mtxtDataInicioPrestServEstrangeiro.ValidatingType = typeof(System.DateTime);
      this.mtxtDataInicioPrestServEstrangeiro.Leave += new System.EventHandler(this.mtxtDataInicioPrestServEstrangeiro_Leave);      
      // 
      // txtNomeAuditorEstrangeiro
      // 
      this.txtNomeAuditorEstrangeiro.BackColor = System.Drawing.Color.Transparent;
      this.txtNomeAuditorEstrangeiro.ColunasAutoComplete = null;
      this.txtNomeAuditorEstrangeiro.ConfiguracaoColunasAutoComplete = null;
      this.txtNomeAuditorEstrangeiro.DataSourceAutoComplete = null;
      this.txtNomeAuditorEstrangeiro.ExibeCabecalhoAutoComplete = true;
      this.txtNomeAuditorEstrangeiro.IndexAutoComplete = 0;
      this.txtNomeAuditorEstrangeiro.Location = new System.Drawing.Point(10, 63);
      this.txtNomeAuditorEstrangeiro.MaxLength = 0;
      this.txtNomeAuditorEstrangeiro.Name = "txtNomeAuditorEstrangeiro";
      this.txtNomeAuditorEstrangeiro.Size = new System.Drawing.Size(517, 20);
      this.txtNomeAuditorEstrangeiro.TabIndex = 21;
      this.txtNomeAuditorEstrangeiro.TamanhoMaximoAutoComplete = 0;
      this.txtNomeAuditorEstrangeiro.TitulosCabecalhoAutoComplete = null;
      this.txtNomeAuditorEstrangeiro.Leave += new System.EventHandler(this.txtNomeAuditorEstrangeiro_Leave);      
      // 
      // lblDataTerminoPrestServEstrangeiro
      // 
      this.lblDataTerminoPrestServEstrangeiro.AutoSize = true;
      this.lblDataTerminoPrestServEstrangeiro.Location = new System.Drawing.Point(514, 92);
      this.lblDataTerminoPrestServEstrangeiro.Name = "lblDataTerminoPrestServEstrangeiro";
      this.lblDataTerminoPrestServEstrangeiro.Size = new System.Drawing.Size(211, 15);
      this.lblDataTerminoPrestServEstrangeiro.TabIndex = 59;
      this.lblDataTerminoPrestServEstrangeiro.Tag = "3_7";
      this.lblDataTerminoPrestServEstrangeiro.Text = "DATA_TERMINO_PRESTACAO_SERVICO";
      this.lblDataTerminoPrestServEstrangeiro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblCodigoNorrovioAuditorEstrangeiro
      // 
      this.lblCodigoNorrovioAuditorEstrangeiro.AutoSize = true;
      this.lblCodigoNorrovioAuditorEstrangeiro.Location = new System.Drawing.Point(9, 8);
      this.lblCodigoNorrovioAuditorEstrangeiro.Name = "lblCodigoNorrovioAuditorEstrangeiro";
      this.lblCodigoNorrovioAuditorEstrangeiro.Size = new System.Drawing.Size(134, 15);
      this.lblCodigoNorrovioAuditorEstrangeiro.TabIndex = 55;
      this.lblCodigoNorrovioAuditorEstrangeiro.Tag = "3_1";
      this.lblCodigoNorrovioAuditorEstrangeiro.Text = "CODIGO_NORROVIO_AUDITOR";
      this.lblCodigoNorrovioAuditorEstrangeiro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblCodigoNorrovioAuditorEstrangeiro.Visible = false;
      // 
      // lblDataInicioPrestServEstrangeiro
      // 
      this.lblDataInicioPrestServEstrangeiro.AutoSize = true;
      this.lblDataInicioPrestServEstrangeiro.Location = new System.Drawing.Point(308, 92);
      this.lblDataInicioPrestServEstrangeiro.Name = "lblDataInicioPrestServEstrangeiro";
      this.lblDataInicioPrestServEstrangeiro.Size = new System.Drawing.Size(195, 15);
      this.lblDataInicioPrestServEstrangeiro.TabIndex = 58;
      this.lblDataInicioPrestServEstrangeiro.Tag = "3_6";
      this.lblDataInicioPrestServEstrangeiro.Text = "DATA_INICIO_PRESTACAO_SERVICO";
      this.lblDataInicioPrestServEstrangeiro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblNomeAuditorEstrangeiro
      // 
      this.lblNomeAuditorEstrangeiro.AutoSize = true;
      this.lblNomeAuditorEstrangeiro.Location = new System.Drawing.Point(7, 47);
      this.lblNomeAuditorEstrangeiro.Name = "lblNomeAuditorEstrangeiro";
      this.lblNomeAuditorEstrangeiro.Size = new System.Drawing.Size(95, 15);
      this.lblNomeAuditorEstrangeiro.TabIndex = 56;
      this.lblNomeAuditorEstrangeiro.Tag = "3_2";
      this.lblNomeAuditorEstrangeiro.Text = "NOME_AUDITOR";
      this.lblNomeAuditorEstrangeiro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // btnSalvar
      // 
      this.btnSalvar.BackColor = System.Drawing.Color.SteelBlue;
      this.btnSalvar.ForeColor = System.Drawing.Color.White;
      this.btnSalvar.Location = new System.Drawing.Point(664, 1161);
      this.btnSalvar.Name = "btnSalvar";
      this.btnSalvar.Size = new System.Drawing.Size(75, 23);
      this.btnSalvar.TabIndex = 32;
      this.btnSalvar.Tag = "4";
      this.btnSalvar.Text = "SALVAR";
      this.btnSalvar.UseCustomBackColor = true;
      this.btnSalvar.UseCustomForeColor = true;
      this.btnSalvar.UseSelectable = true;
      this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);      
      // 
      // FormularioAuditorFRE
      // 
      this.ClientSize = new System.Drawing.Size(855, 626);
      this.Controls.Add(this.btnSalvar);
      this.Controls.Add(this.tabAuditor);
      this.Controls.Add(this.grpPossuiAuditor);      
      this.Load += new System.EventHandler(this.FormularioAuditor_Load);
      this.Name = "FormularioAuditorFRE";
      ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
      this.grpPossuiAuditor.ResumeLayout(false);
      this.tabAuditor.ResumeLayout(false);
      this.tabAuditorNacional.ResumeLayout(false);
      this.tabAuditorNacional.PerformLayout();
      this.gpbResponsaveisNacional.ResumeLayout(false);
      this.gpbResponsaveisNacional.PerformLayout();
      this.groupEnderecoResponsavelTecnico.ResumeLayout(false);
      this.grpTipoAuditorNacional.ResumeLayout(false);
      this.tabAuditorEstrangeiro.ResumeLayout(false);
      this.tabAuditorEstrangeiro.PerformLayout();
      this.gpbResponsaveisEstrangeiro.ResumeLayout(false);
      this.gpbResponsaveisEstrangeiro.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.grpTipoAuditorEstrangeiro.ResumeLayout(false);
      this.ResumeLayout(false);      
    }
    #endregion  
  }
}
