namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioPessoasResponsaveisConteudoSEC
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
            this.lblNomeResponsavelConteudoFormulario = new MetroFramework.Controls.MetroLabel();
            this.lblCargoResponsavelConteudoFormulario = new MetroFramework.Controls.MetroLabel();
            this.txtNomeResponsavelConteudoFormulario = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.bttSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.gvEnderecoResponsavel = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.cboCargoFuncao = new System.Windows.Forms.ComboBox();
            this.panel1 = new MetroFramework.Controls.MetroPanel();
            this.label4 = new MetroFramework.Controls.MetroLabel();
            this.label3 = new MetroFramework.Controls.MetroLabel();
            this.label2 = new MetroFramework.Controls.MetroLabel();
            this.label1 = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblNomeResponsavelConteudoFormulario
            // 
            this.lblNomeResponsavelConteudoFormulario.AutoSize = true;
            this.lblNomeResponsavelConteudoFormulario.Location = new System.Drawing.Point(12, 9);
            this.lblNomeResponsavelConteudoFormulario.Name = "lblNomeResponsavelConteudoFormulario";
            this.lblNomeResponsavelConteudoFormulario.Size = new System.Drawing.Size(266, 15);
            this.lblNomeResponsavelConteudoFormulario.TabIndex = 16;
            this.lblNomeResponsavelConteudoFormulario.Tag = "1";
            this.lblNomeResponsavelConteudoFormulario.Text = "NOME_RESPONSAVEL_CONTEUDO_FORMULARIO";
            this.lblNomeResponsavelConteudoFormulario.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCargoResponsavelConteudoFormulario
            // 
            this.lblCargoResponsavelConteudoFormulario.AutoSize = true;
            this.lblCargoResponsavelConteudoFormulario.Location = new System.Drawing.Point(12, 48);
            this.lblCargoResponsavelConteudoFormulario.Name = "lblCargoResponsavelConteudoFormulario";
            this.lblCargoResponsavelConteudoFormulario.Size = new System.Drawing.Size(271, 15);
            this.lblCargoResponsavelConteudoFormulario.TabIndex = 18;
            this.lblCargoResponsavelConteudoFormulario.Tag = "2";
            this.lblCargoResponsavelConteudoFormulario.Text = "CARGO_RESPONSAVEL_CONTEUDO_FORMULARIO";
            this.lblCargoResponsavelConteudoFormulario.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNomeResponsavelConteudoFormulario
            // 
            this.txtNomeResponsavelConteudoFormulario.BackColor = System.Drawing.Color.Transparent;
            this.txtNomeResponsavelConteudoFormulario.ColunasAutoComplete = null;
            this.txtNomeResponsavelConteudoFormulario.ConfiguracaoColunasAutoComplete = null;
            this.txtNomeResponsavelConteudoFormulario.DataSourceAutoComplete = null;
            this.txtNomeResponsavelConteudoFormulario.ExibeCabecalhoAutoComplete = true;
            this.txtNomeResponsavelConteudoFormulario.IndexAutoComplete = 0;
            this.txtNomeResponsavelConteudoFormulario.Location = new System.Drawing.Point(15, 25);
            this.txtNomeResponsavelConteudoFormulario.MaxLength = 0;
            this.txtNomeResponsavelConteudoFormulario.Name = "txtNomeResponsavelConteudoFormulario";
            this.txtNomeResponsavelConteudoFormulario.Size = new System.Drawing.Size(551, 20);
            this.txtNomeResponsavelConteudoFormulario.TabIndex = 163;
            this.txtNomeResponsavelConteudoFormulario.TamanhoMaximoAutoComplete = 0;
            this.txtNomeResponsavelConteudoFormulario.TitulosCabecalhoAutoComplete = null;
            this.txtNomeResponsavelConteudoFormulario.Leave += new System.EventHandler(this.OnTextBoxNomeResponsavelConteudoFormularioLeave);
            // 
            // bttSalvar
            // 
            this.bttSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.bttSalvar.ForeColor = System.Drawing.Color.White;
            this.bttSalvar.Location = new System.Drawing.Point(493, 250);
            this.bttSalvar.Name = "bttSalvar";
            this.bttSalvar.Size = new System.Drawing.Size(73, 23);
            this.bttSalvar.TabIndex = 165;
            this.bttSalvar.Tag = "4";
            this.bttSalvar.Text = "SALVAR";
            this.bttSalvar.UseCustomBackColor = true;
            this.bttSalvar.UseCustomForeColor = true;
            this.bttSalvar.UseSelectable = true;
            this.bttSalvar.Click += new System.EventHandler(this.OnSalvarClick);
            // 
            // gvEnderecoResponsavel
            // 
            this.gvEnderecoResponsavel.BackColor = System.Drawing.Color.Transparent;
            this.gvEnderecoResponsavel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gvEnderecoResponsavel.DataGridDataSource = null;
            this.gvEnderecoResponsavel.EstaCarregando = false;
            this.gvEnderecoResponsavel.Location = new System.Drawing.Point(15, 85);
            this.gvEnderecoResponsavel.MensagemErro = "CERTEZA_EXCLUIR";
            this.gvEnderecoResponsavel.Name = "gvEnderecoResponsavel";
            this.gvEnderecoResponsavel.Size = new System.Drawing.Size(551, 159);
            this.gvEnderecoResponsavel.TabIndex = 167;
            this.gvEnderecoResponsavel.TituloMensagemErro = "EXCLUIR_ITEM";
            this.gvEnderecoResponsavel.UseSelectable = true;
            // 
            // cboCargoFuncao
            // 
            this.cboCargoFuncao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCargoFuncao.FormattingEnabled = true;
            this.cboCargoFuncao.Location = new System.Drawing.Point(15, 64);
            this.cboCargoFuncao.Name = "cboCargoFuncao";
            this.cboCargoFuncao.Size = new System.Drawing.Size(270, 21);
            this.cboCargoFuncao.TabIndex = 2;
            this.cboCargoFuncao.Leave += new System.EventHandler(this.cboCargoFuncao_Leave);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.HorizontalScrollbarBarColor = true;
            this.panel1.HorizontalScrollbarHighlightOnWheel = false;
            this.panel1.HorizontalScrollbarSize = 10;
            this.panel1.Location = new System.Drawing.Point(15, 295);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(551, 143);
            this.panel1.TabIndex = 168;
            this.panel1.VerticalScrollbarBarColor = true;
            this.panel1.VerticalScrollbarHighlightOnWheel = false;
            this.panel1.VerticalScrollbarSize = 10;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(33, 78);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(271, 15);
            this.label4.TabIndex = 175;
            this.label4.Tag = "5_3";
            this.label4.Text = "CARGO_RESPONSAVEL_CONTEUDO_FORMULARIO";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(33, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(271, 15);
            this.label3.TabIndex = 174;
            this.label3.Tag = "5_2";
            this.label3.Text = "CARGO_RESPONSAVEL_CONTEUDO_FORMULARIO";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(33, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(271, 15);
            this.label2.TabIndex = 173;
            this.label2.Tag = "5_1";
            this.label2.Text = "CARGO_RESPONSAVEL_CONTEUDO_FORMULARIO";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(271, 15);
            this.label1.TabIndex = 172;
            this.label1.Tag = "5";
            this.label1.Text = "CARGO_RESPONSAVEL_CONTEUDO_FORMULARIO";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormularioPessoasResponsaveisConteudoSEC
            // 
            this.Caption = "RESPONSAVEIS_CONTEUDO_FORMULARIO";
            this.ClientSize = new System.Drawing.Size(585, 704);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cboCargoFuncao);
            this.Controls.Add(this.gvEnderecoResponsavel);
            this.Controls.Add(this.bttSalvar);
            this.Controls.Add(this.txtNomeResponsavelConteudoFormulario);
            this.Controls.Add(this.lblCargoResponsavelConteudoFormulario);
            this.Controls.Add(this.lblNomeResponsavelConteudoFormulario);
            this.Name = "FormularioPessoasResponsaveisConteudoSEC";
            this.Load += new System.EventHandler(this.OnFormularioPessoasResponsaveisConteudoSECLoad);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private MetroFramework.Controls.MetroLabel lblNomeResponsavelConteudoFormulario;
        private MetroFramework.Controls.MetroLabel lblCargoResponsavelConteudoFormulario;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado txtNomeResponsavelConteudoFormulario;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao bttSalvar;
        private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado gvEnderecoResponsavel;
        private System.Windows.Forms.ComboBox cboCargoFuncao;
        private MetroFramework.Controls.MetroPanel panel1;
        private MetroFramework.Controls.MetroLabel label4;
        private MetroFramework.Controls.MetroLabel label3;
        private MetroFramework.Controls.MetroLabel label2;
        private MetroFramework.Controls.MetroLabel label1;
    }
}
