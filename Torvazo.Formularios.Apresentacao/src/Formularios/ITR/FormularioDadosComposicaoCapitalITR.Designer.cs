using Torvazo.Formularios.Apresentacao.Controles;
namespace Torvazo.Formularios.Apresentacao.Formularios.ITR
{
    partial class FormularioDadosComposicaoCapitalITR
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
            this.panel1 = new MetroFramework.Controls.MetroPanel();
            this.lblNumeroAcoes = new MetroFramework.Controls.MetroLabel();
            this.lblPeriodo = new MetroFramework.Controls.MetroLabel();
            this.lblCapitalIntegralizado = new MetroFramework.Controls.MetroLabel();
            this.lblOrdinariasCapitalIntegralizado = new MetroFramework.Controls.MetroLabel();
            this.lblPreferenciaisCapitalIntegralizado = new MetroFramework.Controls.MetroLabel();
            this.lblTotalCapitalIntegralizado = new MetroFramework.Controls.MetroLabel();
            this.lblTesouraria = new MetroFramework.Controls.MetroLabel();
            this.lblOrdinariasTesouraria = new MetroFramework.Controls.MetroLabel();
            this.lblPreferenciaisTesouraria = new MetroFramework.Controls.MetroLabel();
            this.lblTotalTesouraria = new MetroFramework.Controls.MetroLabel();
            this.lblEscalaQuantidade = new MetroFramework.Controls.MetroLabel();
            this.txtOrdinariasCapitalIntegralizado = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.txtPreferenciaisCapitalIntegralizado = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.txtTotalCapitalIntegralizado = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.txtOrdinariasTesouraria = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.txtPreferenciaisTesouraria = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.txtTotalTesouraria = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblNumeroAcoes
            // 
            this.lblNumeroAcoes.AutoSize = true;
            this.lblNumeroAcoes.Location = new System.Drawing.Point(15, 10);
            this.lblNumeroAcoes.Name = "lblNumeroAcoes";
            this.lblNumeroAcoes.Size = new System.Drawing.Size(150, 15);
            this.lblNumeroAcoes.TabIndex = 51;
            this.lblNumeroAcoes.Tag = "1";
            this.lblNumeroAcoes.Text = "Número de Ações";
            this.lblNumeroAcoes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPeriodo
            // 
            this.lblPeriodo.AutoSize = true;
            this.lblPeriodo.Location = new System.Drawing.Point(260, 10);
            this.lblPeriodo.Name = "lblPeriodo";
            this.lblPeriodo.Size = new System.Drawing.Size(150, 15);
            this.lblPeriodo.TabIndex = 52;
            this.lblPeriodo.Tag = "2";
            this.lblPeriodo.Text = "Trimestre Atual";
            this.lblPeriodo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCapitalIntegralizado
            // 
            this.lblCapitalIntegralizado.AutoSize = true;
            this.lblCapitalIntegralizado.Location = new System.Drawing.Point(15, 45);
            this.lblCapitalIntegralizado.Name = "lblCapitalIntegralizado";
            this.lblCapitalIntegralizado.Size = new System.Drawing.Size(150, 15);
            this.lblCapitalIntegralizado.TabIndex = 53;
            this.lblCapitalIntegralizado.Tag = "5";
            this.lblCapitalIntegralizado.Text = "Do Capital Integralizado";
            this.lblCapitalIntegralizado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOrdinariasCapitalIntegralizado
            // 
            this.lblOrdinariasCapitalIntegralizado.AutoSize = true;
            this.lblOrdinariasCapitalIntegralizado.Location = new System.Drawing.Point(35, 75);
            this.lblOrdinariasCapitalIntegralizado.Name = "lblOrdinariasCapitalIntegralizado";
            this.lblOrdinariasCapitalIntegralizado.Size = new System.Drawing.Size(150, 15);
            this.lblOrdinariasCapitalIntegralizado.TabIndex = 54;
            this.lblOrdinariasCapitalIntegralizado.Tag = "6";
            this.lblOrdinariasCapitalIntegralizado.Text = "Ordinárias";
            this.lblOrdinariasCapitalIntegralizado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPreferenciaisCapitalIntegralizado
            // 
            this.lblPreferenciaisCapitalIntegralizado.AutoSize = true;
            this.lblPreferenciaisCapitalIntegralizado.Location = new System.Drawing.Point(35, 105);
            this.lblPreferenciaisCapitalIntegralizado.Name = "lblPreferenciaisCapitalIntegralizado";
            this.lblPreferenciaisCapitalIntegralizado.Size = new System.Drawing.Size(150, 15);
            this.lblPreferenciaisCapitalIntegralizado.TabIndex = 55;
            this.lblPreferenciaisCapitalIntegralizado.Tag = "7";
            this.lblPreferenciaisCapitalIntegralizado.Text = "Preferenciais";
            this.lblPreferenciaisCapitalIntegralizado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotalCapitalIntegralizado
            // 
            this.lblTotalCapitalIntegralizado.AutoSize = true;
            this.lblTotalCapitalIntegralizado.Location = new System.Drawing.Point(35, 135);
            this.lblTotalCapitalIntegralizado.Name = "lblTotalCapitalIntegralizado";
            this.lblTotalCapitalIntegralizado.Size = new System.Drawing.Size(150, 15);
            this.lblTotalCapitalIntegralizado.TabIndex = 56;
            this.lblTotalCapitalIntegralizado.Tag = "8";
            this.lblTotalCapitalIntegralizado.Text = "Total";
            this.lblTotalCapitalIntegralizado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTesouraria
            // 
            this.lblTesouraria.AutoSize = true;
            this.lblTesouraria.Location = new System.Drawing.Point(15, 170);
            this.lblTesouraria.Name = "lblTesouraria";
            this.lblTesouraria.Size = new System.Drawing.Size(150, 15);
            this.lblTesouraria.TabIndex = 57;
            this.lblTesouraria.Tag = "9";
            this.lblTesouraria.Text = "Em Tesouraria";
            this.lblTesouraria.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOrdinariasTesouraria
            // 
            this.lblOrdinariasTesouraria.AutoSize = true;
            this.lblOrdinariasTesouraria.Location = new System.Drawing.Point(35, 200);
            this.lblOrdinariasTesouraria.Name = "lblOrdinariasTesouraria";
            this.lblOrdinariasTesouraria.Size = new System.Drawing.Size(150, 15);
            this.lblOrdinariasTesouraria.TabIndex = 58;
            this.lblOrdinariasTesouraria.Tag = "10";
            this.lblOrdinariasTesouraria.Text = "Ordinárias";
            this.lblOrdinariasTesouraria.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPreferenciaisTesouraria
            // 
            this.lblPreferenciaisTesouraria.AutoSize = true;
            this.lblPreferenciaisTesouraria.Location = new System.Drawing.Point(35, 230);
            this.lblPreferenciaisTesouraria.Name = "lblPreferenciaisTesouraria";
            this.lblPreferenciaisTesouraria.Size = new System.Drawing.Size(150, 15);
            this.lblPreferenciaisTesouraria.TabIndex = 59;
            this.lblPreferenciaisTesouraria.Tag = "11";
            this.lblPreferenciaisTesouraria.Text = "Preferenciais";
            this.lblPreferenciaisTesouraria.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotalTesouraria
            // 
            this.lblTotalTesouraria.AutoSize = true;
            this.lblTotalTesouraria.Location = new System.Drawing.Point(35, 260);
            this.lblTotalTesouraria.Name = "lblTotalTesouraria";
            this.lblTotalTesouraria.Size = new System.Drawing.Size(150, 15);
            this.lblTotalTesouraria.TabIndex = 60;
            this.lblTotalTesouraria.Tag = "12";
            this.lblTotalTesouraria.Text = "Total";
            this.lblTotalTesouraria.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEscalaQuantidade
            // 
            this.lblEscalaQuantidade.AutoSize = true;
            this.lblEscalaQuantidade.Location = new System.Drawing.Point(15, 25);
            this.lblEscalaQuantidade.Name = "lblEscalaQuantidade";
            this.lblEscalaQuantidade.Size = new System.Drawing.Size(150, 15);
            this.lblEscalaQuantidade.TabIndex = 61;
            this.lblEscalaQuantidade.Text = "(Unidades)";
            this.lblEscalaQuantidade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtOrdinariasCapitalIntegralizado
            // 
            this.txtOrdinariasCapitalIntegralizado.Location = new System.Drawing.Point(260, 72);
            this.txtOrdinariasCapitalIntegralizado.MaxLength = 18;
            this.txtOrdinariasCapitalIntegralizado.Name = "txtOrdinariasCapitalIntegralizado";
            this.txtOrdinariasCapitalIntegralizado.Size = new System.Drawing.Size(168, 20);
            this.txtOrdinariasCapitalIntegralizado.TabIndex = 1;
            this.txtOrdinariasCapitalIntegralizado.Text = "0";
            this.txtOrdinariasCapitalIntegralizado.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOrdinariasCapitalIntegralizado.Leave += new System.EventHandler(this.txtQuantidade_Leave);
            // 
            // txtPreferenciaisCapitalIntegralizado
            // 
            this.txtPreferenciaisCapitalIntegralizado.Location = new System.Drawing.Point(260, 102);
            this.txtPreferenciaisCapitalIntegralizado.MaxLength = 18;
            this.txtPreferenciaisCapitalIntegralizado.Name = "txtPreferenciaisCapitalIntegralizado";
            this.txtPreferenciaisCapitalIntegralizado.Size = new System.Drawing.Size(168, 20);
            this.txtPreferenciaisCapitalIntegralizado.TabIndex = 2;
            this.txtPreferenciaisCapitalIntegralizado.Text = "0";
            this.txtPreferenciaisCapitalIntegralizado.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPreferenciaisCapitalIntegralizado.Leave += new System.EventHandler(this.txtQuantidade_Leave);
            // 
            // txtTotalCapitalIntegralizado
            // 
            this.txtTotalCapitalIntegralizado.Location = new System.Drawing.Point(260, 132);
            this.txtTotalCapitalIntegralizado.MaxLength = 18;
            this.txtTotalCapitalIntegralizado.Name = "txtTotalCapitalIntegralizado";
            this.txtTotalCapitalIntegralizado.ReadOnly = true;
            this.txtTotalCapitalIntegralizado.Size = new System.Drawing.Size(168, 20);
            this.txtTotalCapitalIntegralizado.TabIndex = 3;
            this.txtTotalCapitalIntegralizado.Text = "0";
            this.txtTotalCapitalIntegralizado.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtOrdinariasTesouraria
            // 
            this.txtOrdinariasTesouraria.Location = new System.Drawing.Point(260, 197);
            this.txtOrdinariasTesouraria.MaxLength = 18;
            this.txtOrdinariasTesouraria.Name = "txtOrdinariasTesouraria";
            this.txtOrdinariasTesouraria.Size = new System.Drawing.Size(168, 20);
            this.txtOrdinariasTesouraria.TabIndex = 4;
            this.txtOrdinariasTesouraria.Text = "0";
            this.txtOrdinariasTesouraria.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOrdinariasTesouraria.Leave += new System.EventHandler(this.txtQuantidade_Leave);
            // 
            // txtPreferenciaisTesouraria
            // 
            this.txtPreferenciaisTesouraria.Location = new System.Drawing.Point(260, 227);
            this.txtPreferenciaisTesouraria.MaxLength = 18;
            this.txtPreferenciaisTesouraria.Name = "txtPreferenciaisTesouraria";
            this.txtPreferenciaisTesouraria.Size = new System.Drawing.Size(168, 20);
            this.txtPreferenciaisTesouraria.TabIndex = 5;
            this.txtPreferenciaisTesouraria.Text = "0";
            this.txtPreferenciaisTesouraria.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPreferenciaisTesouraria.Leave += new System.EventHandler(this.txtQuantidade_Leave);
            // 
            // txtTotalTesouraria
            // 
            this.txtTotalTesouraria.Location = new System.Drawing.Point(260, 257);
            this.txtTotalTesouraria.MaxLength = 18;
            this.txtTotalTesouraria.Name = "txtTotalTesouraria";
            this.txtTotalTesouraria.ReadOnly = true;
            this.txtTotalTesouraria.Size = new System.Drawing.Size(168, 20);
            this.txtTotalTesouraria.TabIndex = 6;
            this.txtTotalTesouraria.Text = "0";
            this.txtTotalTesouraria.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnSalvar
            // 
            this.btnSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSalvar.ForeColor = System.Drawing.Color.White;
            this.btnSalvar.Location = new System.Drawing.Point(353, 295);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(75, 23);
            this.btnSalvar.TabIndex = 7;
            this.btnSalvar.Tag = "13";
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.UseCustomBackColor = true;
            this.btnSalvar.UseCustomForeColor = true;
            this.btnSalvar.UseSelectable = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblNumeroAcoes);
            this.panel1.Controls.Add(this.lblPeriodo);
            this.panel1.Controls.Add(this.lblCapitalIntegralizado);
            this.panel1.Controls.Add(this.lblOrdinariasCapitalIntegralizado);
            this.panel1.Controls.Add(this.lblPreferenciaisCapitalIntegralizado);
            this.panel1.Controls.Add(this.lblTotalCapitalIntegralizado);
            this.panel1.Controls.Add(this.lblTesouraria);
            this.panel1.Controls.Add(this.lblOrdinariasTesouraria);
            this.panel1.Controls.Add(this.lblPreferenciaisTesouraria);
            this.panel1.Controls.Add(this.lblTotalTesouraria);
            this.panel1.Controls.Add(this.lblEscalaQuantidade);
            this.panel1.Controls.Add(this.txtOrdinariasCapitalIntegralizado);
            this.panel1.Controls.Add(this.txtPreferenciaisCapitalIntegralizado);
            this.panel1.Controls.Add(this.txtTotalCapitalIntegralizado);
            this.panel1.Controls.Add(this.txtOrdinariasTesouraria);
            this.panel1.Controls.Add(this.txtPreferenciaisTesouraria);
            this.panel1.Controls.Add(this.txtTotalTesouraria);
            this.panel1.Controls.Add(this.btnSalvar);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(953, 530);
            this.panel1.TabIndex = 66;
            // 
            // FormularioDadosComposicaoCapitalITR
            // 
            this.AutoScroll = false;
            this.Caption = "Dados da Empresa/Composição do Capital";
            this.ClientSize = new System.Drawing.Size(964, 554);
            this.Controls.Add(this.panel1);
            this.Name = "FormularioDadosComposicaoCapitalITR";
            this.Load += new System.EventHandler(this.FormularioDadosComposicaoCapitalITR_Load);
            this.Shown += new System.EventHandler(this.FormularioDadosComposicaoCapitalITR_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroPanel panel1;
        private MetroFramework.Controls.MetroLabel lblNumeroAcoes;
        private MetroFramework.Controls.MetroLabel lblPeriodo;
        private MetroFramework.Controls.MetroLabel lblCapitalIntegralizado;
        private MetroFramework.Controls.MetroLabel lblOrdinariasCapitalIntegralizado;
        private MetroFramework.Controls.MetroLabel lblPreferenciaisCapitalIntegralizado;
        private MetroFramework.Controls.MetroLabel lblTotalCapitalIntegralizado;
        private MetroFramework.Controls.MetroLabel lblTesouraria;
        private MetroFramework.Controls.MetroLabel lblOrdinariasTesouraria;
        private MetroFramework.Controls.MetroLabel lblPreferenciaisTesouraria;
        private MetroFramework.Controls.MetroLabel lblTotalTesouraria;
        private MetroFramework.Controls.MetroLabel lblEscalaQuantidade;
        private TextBoxNumerico txtOrdinariasCapitalIntegralizado;
        private TextBoxNumerico txtPreferenciaisCapitalIntegralizado;
        private TextBoxNumerico txtTotalCapitalIntegralizado;
        private TextBoxNumerico txtOrdinariasTesouraria;
        private TextBoxNumerico txtPreferenciaisTesouraria;
        private TextBoxNumerico txtTotalTesouraria;
        private ButtonPadrao btnSalvar;
    }
}
