using Torvazo.Formularios.Apresentacao.Controles;
namespace Torvazo.Formularios.Apresentacao.Formularios.ITR
{
    partial class FormularioDadosCapitalSocialSubscritoAlteracaoITR
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.maskedTextBoxDataAlteracao = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblDataAlteracao = new MetroFramework.Controls.MetroLabel();
            this.lblMoedaCapitalSocial = new MetroFramework.Controls.MetroLabel();
            this.lblValorCapitalSocial = new MetroFramework.Controls.MetroLabel();
            this.lblMoedaPrecoAcao = new MetroFramework.Controls.MetroLabel();
            this.textBoxPrecoAcao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblPrecoAcao = new MetroFramework.Controls.MetroLabel();
            this.cmbCodigoAlteracao = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblCodigoAlteracao = new MetroFramework.Controls.MetroLabel();
            this.textBoxValorCapitalSocial = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.textBoxValorAlteracao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.lblMoedaAlteracao = new MetroFramework.Controls.MetroLabel();
            this.lblValorAlteracao = new MetroFramework.Controls.MetroLabel();
            this.textBoxAcoesEmitidas = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.lblUnidadeAcoesEmitidas = new MetroFramework.Controls.MetroLabel();
            this.lblAcoesEmitidas = new MetroFramework.Controls.MetroLabel();
            this.txtObservacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.lblObservacao = new MetroFramework.Controls.MetroLabel();
            this.gdvCapitalSocial = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.SuspendLayout();
            // 
            // maskedTextBoxDataAlteracao
            // 
            this.maskedTextBoxDataAlteracao.Location = new System.Drawing.Point(15, 24);
            this.maskedTextBoxDataAlteracao.Mask = "00/00/0000";
            this.maskedTextBoxDataAlteracao.Name = "maskedTextBoxDataAlteracao";
            this.maskedTextBoxDataAlteracao.Size = new System.Drawing.Size(83, 20);
            this.maskedTextBoxDataAlteracao.TabIndex = 63;
            this.maskedTextBoxDataAlteracao.ValidatingType = typeof(System.DateTime);
            // 
            // lblDataAlteracao
            // 
            this.lblDataAlteracao.AutoSize = true;
            this.lblDataAlteracao.Location = new System.Drawing.Point(12, 9);
            this.lblDataAlteracao.Name = "lblDataAlteracao";
            this.lblDataAlteracao.Size = new System.Drawing.Size(127, 12);
            this.lblDataAlteracao.TabIndex = 62;
            this.lblDataAlteracao.Tag = "1";
            this.lblDataAlteracao.Text = "Data da Alteração:";
            this.lblDataAlteracao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMoedaCapitalSocial
            // 
            this.lblMoedaCapitalSocial.AutoSize = true;
            this.lblMoedaCapitalSocial.Location = new System.Drawing.Point(189, 80);
            this.lblMoedaCapitalSocial.Name = "lblMoedaCapitalSocial";
            this.lblMoedaCapitalSocial.Size = new System.Drawing.Size(127, 13);
            this.lblMoedaCapitalSocial.TabIndex = 67;
            this.lblMoedaCapitalSocial.Tag = "3";
            this.lblMoedaCapitalSocial.Text = "(Reais Mil)";
            this.lblMoedaCapitalSocial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblValorCapitalSocial
            // 
            this.lblValorCapitalSocial.AutoSize = true;
            this.lblValorCapitalSocial.Location = new System.Drawing.Point(12, 58);
            this.lblValorCapitalSocial.Name = "lblValorCapitalSocial";
            this.lblValorCapitalSocial.Size = new System.Drawing.Size(127, 13);
            this.lblValorCapitalSocial.TabIndex = 65;
            this.lblValorCapitalSocial.Tag = "2";
            this.lblValorCapitalSocial.Text = "Valor do Capital Social:";
            this.lblValorCapitalSocial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMoedaPrecoAcao
            // 
            this.lblMoedaPrecoAcao.AutoSize = true;
            this.lblMoedaPrecoAcao.Location = new System.Drawing.Point(189, 335);
            this.lblMoedaPrecoAcao.Name = "lblMoedaPrecoAcao";
            this.lblMoedaPrecoAcao.Size = new System.Drawing.Size(127, 13);
            this.lblMoedaPrecoAcao.TabIndex = 70;
            this.lblMoedaPrecoAcao.Tag = "11";
            this.lblMoedaPrecoAcao.Text = "(Reais)";
            this.lblMoedaPrecoAcao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxPrecoAcao
            // 
            this.textBoxPrecoAcao.Location = new System.Drawing.Point(15, 332);
            this.textBoxPrecoAcao.MaxLength = 20;
            this.textBoxPrecoAcao.Name = "textBoxPrecoAcao";
            this.textBoxPrecoAcao.Size = new System.Drawing.Size(168, 20);
            this.textBoxPrecoAcao.TabIndex = 69;
            this.textBoxPrecoAcao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPrecoAcao
            // 
            this.lblPrecoAcao.AutoSize = true;
            this.lblPrecoAcao.Location = new System.Drawing.Point(12, 316);
            this.lblPrecoAcao.Name = "lblPrecoAcao";
            this.lblPrecoAcao.Size = new System.Drawing.Size(151, 13);
            this.lblPrecoAcao.TabIndex = 68;
            this.lblPrecoAcao.Tag = "10";
            this.lblPrecoAcao.Text = "Preço da Ação na Emissão:";
            this.lblPrecoAcao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbCodigoAlteracao
            // 
            this.cmbCodigoAlteracao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCodigoAlteracao.FormattingEnabled = true;
            this.cmbCodigoAlteracao.Location = new System.Drawing.Point(15, 173);
            this.cmbCodigoAlteracao.Name = "cmbCodigoAlteracao";
            this.cmbCodigoAlteracao.Size = new System.Drawing.Size(238, 21);
            this.cmbCodigoAlteracao.TabIndex = 72;
            // 
            // lblCodigoAlteracao
            // 
            this.lblCodigoAlteracao.AutoSize = true;
            this.lblCodigoAlteracao.Location = new System.Drawing.Point(12, 158);
            this.lblCodigoAlteracao.Name = "lblCodigoAlteracao";
            this.lblCodigoAlteracao.Size = new System.Drawing.Size(127, 12);
            this.lblCodigoAlteracao.TabIndex = 71;
            this.lblCodigoAlteracao.Tag = "6";
            this.lblCodigoAlteracao.Text = "Código da Alteração:";
            this.lblCodigoAlteracao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxValorCapitalSocial
            // 
            this.textBoxValorCapitalSocial.Location = new System.Drawing.Point(15, 77);
            this.textBoxValorCapitalSocial.MaxLength = 18;
            this.textBoxValorCapitalSocial.Name = "textBoxValorCapitalSocial";
            this.textBoxValorCapitalSocial.Size = new System.Drawing.Size(168, 20);
            this.textBoxValorCapitalSocial.TabIndex = 73;
            this.textBoxValorCapitalSocial.Text = "0";
            this.textBoxValorCapitalSocial.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxValorAlteracao
            // 
            this.textBoxValorAlteracao.Location = new System.Drawing.Point(15, 128);
            this.textBoxValorAlteracao.MaxLength = 18;
            this.textBoxValorAlteracao.Name = "textBoxValorAlteracao";
            this.textBoxValorAlteracao.Size = new System.Drawing.Size(168, 20);
            this.textBoxValorAlteracao.TabIndex = 76;
            this.textBoxValorAlteracao.Text = "0";
            this.textBoxValorAlteracao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMoedaAlteracao
            // 
            this.lblMoedaAlteracao.AutoSize = true;
            this.lblMoedaAlteracao.Location = new System.Drawing.Point(189, 131);
            this.lblMoedaAlteracao.Name = "lblMoedaAlteracao";
            this.lblMoedaAlteracao.Size = new System.Drawing.Size(127, 13);
            this.lblMoedaAlteracao.TabIndex = 75;
            this.lblMoedaAlteracao.Tag = "5";
            this.lblMoedaAlteracao.Text = "(Reais Mil)";
            this.lblMoedaAlteracao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblValorAlteracao
            // 
            this.lblValorAlteracao.AutoSize = true;
            this.lblValorAlteracao.Location = new System.Drawing.Point(12, 109);
            this.lblValorAlteracao.Name = "lblValorAlteracao";
            this.lblValorAlteracao.Size = new System.Drawing.Size(127, 13);
            this.lblValorAlteracao.TabIndex = 74;
            this.lblValorAlteracao.Tag = "4";
            this.lblValorAlteracao.Text = "Valor da Alteração:";
            this.lblValorAlteracao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxAcoesEmitidas
            // 
            this.textBoxAcoesEmitidas.Location = new System.Drawing.Point(15, 281);
            this.textBoxAcoesEmitidas.MaxLength = 18;
            this.textBoxAcoesEmitidas.Name = "textBoxAcoesEmitidas";
            this.textBoxAcoesEmitidas.Size = new System.Drawing.Size(168, 20);
            this.textBoxAcoesEmitidas.TabIndex = 79;
            this.textBoxAcoesEmitidas.Text = "0";
            this.textBoxAcoesEmitidas.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblUnidadeAcoesEmitidas
            // 
            this.lblUnidadeAcoesEmitidas.AutoSize = true;
            this.lblUnidadeAcoesEmitidas.Location = new System.Drawing.Point(189, 284);
            this.lblUnidadeAcoesEmitidas.Name = "lblUnidadeAcoesEmitidas";
            this.lblUnidadeAcoesEmitidas.Size = new System.Drawing.Size(127, 13);
            this.lblUnidadeAcoesEmitidas.TabIndex = 78;
            this.lblUnidadeAcoesEmitidas.Tag = "9";
            this.lblUnidadeAcoesEmitidas.Text = "(Mil)";
            this.lblUnidadeAcoesEmitidas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAcoesEmitidas
            // 
            this.lblAcoesEmitidas.AutoSize = true;
            this.lblAcoesEmitidas.Location = new System.Drawing.Point(12, 262);
            this.lblAcoesEmitidas.Name = "lblAcoesEmitidas";
            this.lblAcoesEmitidas.Size = new System.Drawing.Size(127, 13);
            this.lblAcoesEmitidas.TabIndex = 77;
            this.lblAcoesEmitidas.Tag = "8";
            this.lblAcoesEmitidas.Text = "Qtde. de Ações Emitidas:";
            this.lblAcoesEmitidas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtObservacao
            // 
            this.txtObservacao.BackColor = System.Drawing.Color.Transparent;
            this.txtObservacao.ColunasAutoComplete = null;
            this.txtObservacao.ConfiguracaoColunasAutoComplete = null;
            this.txtObservacao.DataSourceAutoComplete = null;
            this.txtObservacao.ExibeCabecalhoAutoComplete = true;
            this.txtObservacao.IndexAutoComplete = 0;
            this.txtObservacao.Location = new System.Drawing.Point(14, 227);
            this.txtObservacao.MaxLength = 0;
            this.txtObservacao.Name = "txtObservacao";
            this.txtObservacao.Size = new System.Drawing.Size(489, 20);
            this.txtObservacao.TabIndex = 80;
            this.txtObservacao.TamanhoMaximoAutoComplete = 0;
            this.txtObservacao.TitulosCabecalhoAutoComplete = null;
            // 
            // lblObservacao
            // 
            this.lblObservacao.AutoSize = true;
            this.lblObservacao.Location = new System.Drawing.Point(14, 209);
            this.lblObservacao.Name = "lblObservacao";
            this.lblObservacao.Size = new System.Drawing.Size(196, 15);
            this.lblObservacao.TabIndex = 81;
            this.lblObservacao.Tag = "7";
            this.lblObservacao.Text = "Observação:";
            this.lblObservacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gdvCapitalSocial
            // 
            this.gdvCapitalSocial.BackColor = System.Drawing.Color.Transparent;
            this.gdvCapitalSocial.DataGridDataSource = null;
            this.gdvCapitalSocial.EstaCarregando = false;
            this.gdvCapitalSocial.Location = new System.Drawing.Point(15, 370);
            this.gdvCapitalSocial.MensagemErro = "CERTEZA_EXCLUIR";
            this.gdvCapitalSocial.Name = "gdvCapitalSocial";
            this.gdvCapitalSocial.Size = new System.Drawing.Size(488, 119);
            this.gdvCapitalSocial.TabIndex = 117;
            this.gdvCapitalSocial.TituloMensagemErro = "EXCLUIR_ITEM";
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(428, 511);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(75, 23);
            this.btnSalvar.TabIndex = 116;
            this.btnSalvar.Tag = "12";
            this.btnSalvar.Text = "Salvar";
            // 
            // FormularioDadosCapitalSocialSubscritoAlteracaoITR
            // 
            this.ClientSize = new System.Drawing.Size(517, 549);
            this.Controls.Add(this.gdvCapitalSocial);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.txtObservacao);
            this.Controls.Add(this.lblObservacao);
            this.Controls.Add(this.textBoxAcoesEmitidas);
            this.Controls.Add(this.lblUnidadeAcoesEmitidas);
            this.Controls.Add(this.lblAcoesEmitidas);
            this.Controls.Add(this.textBoxValorAlteracao);
            this.Controls.Add(this.lblMoedaAlteracao);
            this.Controls.Add(this.lblValorAlteracao);
            this.Controls.Add(this.textBoxValorCapitalSocial);
            this.Controls.Add(this.cmbCodigoAlteracao);
            this.Controls.Add(this.lblCodigoAlteracao);
            this.Controls.Add(this.lblMoedaPrecoAcao);
            this.Controls.Add(this.textBoxPrecoAcao);
            this.Controls.Add(this.lblPrecoAcao);
            this.Controls.Add(this.lblMoedaCapitalSocial);
            this.Controls.Add(this.lblValorCapitalSocial);
            this.Controls.Add(this.maskedTextBoxDataAlteracao);
            this.Controls.Add(this.lblDataAlteracao);
            this.Name = "FormularioDadosCapitalSocialSubscritoAlteracaoITR";
            this.Caption = "Capital Social Subscrito e Alterações no Exercício Social em Curso";
            this.Load += new System.EventHandler(this.FormularioDadosCapitalSocialSubscritoAlteracaoITR_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controles.MaskedTextBoxData maskedTextBoxDataAlteracao;
        private MetroFramework.Controls.MetroLabel lblDataAlteracao;
        private MetroFramework.Controls.MetroLabel lblMoedaCapitalSocial;
        private MetroFramework.Controls.MetroLabel lblValorCapitalSocial;
        private MetroFramework.Controls.MetroLabel lblMoedaPrecoAcao;
        private TextBoxValor textBoxPrecoAcao;
        private MetroFramework.Controls.MetroLabel lblPrecoAcao;
        private ComboBoxPadrao cmbCodigoAlteracao;
        private MetroFramework.Controls.MetroLabel lblCodigoAlteracao;
        private TextBoxNumerico textBoxValorCapitalSocial;
        private TextBoxNumerico textBoxValorAlteracao;
        private MetroFramework.Controls.MetroLabel lblMoedaAlteracao;
        private MetroFramework.Controls.MetroLabel lblValorAlteracao;
        private TextBoxNumerico textBoxAcoesEmitidas;
        private MetroFramework.Controls.MetroLabel lblUnidadeAcoesEmitidas;
        private MetroFramework.Controls.MetroLabel lblAcoesEmitidas;
        private TextBoxCustomizado txtObservacao;
        private MetroFramework.Controls.MetroLabel lblObservacao;
        private GridViewCustomizado gdvCapitalSocial;
        private ButtonPadrao btnSalvar;
    }
}
