using System.Windows.Forms;
using System.ComponentModel;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Formularios;

namespace Torvazo.Formularios.Apresentacao.Formularios.ITR
{
    partial class FormularioDadosEmpresaITR
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.maskedTextBoxCodigoNorrovio = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCodigoNorrovio();
            this.lblCodigoNorrovio = new MetroFramework.Controls.MetroLabel();
            this.txtDenominacaoSocial = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblDenominacaoSocial = new MetroFramework.Controls.MetroLabel();
            this.maskedTextBoxCnpj = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCnpj();
            this.lblCnpj = new MetroFramework.Controls.MetroLabel();
            this.txtNire = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblNire = new MetroFramework.Controls.MetroLabel();
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.SuspendLayout();
            // 
            // maskedTextBoxCodigoNorrovio
            // 
            this.maskedTextBoxCodigoNorrovio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.maskedTextBoxCodigoNorrovio.Location = new System.Drawing.Point(15, 32);
            this.maskedTextBoxCodigoNorrovio.Mask = "00000-0";
            this.maskedTextBoxCodigoNorrovio.Name = "maskedTextBoxCodigoNorrovio";
            this.maskedTextBoxCodigoNorrovio.ReadOnly = true;
            this.maskedTextBoxCodigoNorrovio.Size = new System.Drawing.Size(67, 20);
            this.maskedTextBoxCodigoNorrovio.TabIndex = 101;
            this.maskedTextBoxCodigoNorrovio.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // lblCodigoNorrovio
            // 
            this.lblCodigoNorrovio.AutoSize = true;
            this.lblCodigoNorrovio.Location = new System.Drawing.Point(12, 9);
            this.lblCodigoNorrovio.Name = "lblCodigoNorrovio";
            this.lblCodigoNorrovio.Size = new System.Drawing.Size(87, 20);
            this.lblCodigoNorrovio.TabIndex = 100;
            this.lblCodigoNorrovio.Tag = "1";
            this.lblCodigoNorrovio.Text = "Código NORROVIO:";
            this.lblCodigoNorrovio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDenominacaoSocial
            // 
            this.txtDenominacaoSocial.Location = new System.Drawing.Point(15, 89);
            this.txtDenominacaoSocial.MaxLength = 100;
            this.txtDenominacaoSocial.Name = "txtDenominacaoSocial";
            this.txtDenominacaoSocial.Size = new System.Drawing.Size(500, 20);
            this.txtDenominacaoSocial.TabIndex = 103;
            // 
            // lblDenominacaoSocial
            // 
            this.lblDenominacaoSocial.AutoSize = true;
            this.lblDenominacaoSocial.Location = new System.Drawing.Point(12, 66);
            this.lblDenominacaoSocial.Name = "lblDenominacaoSocial";
            this.lblDenominacaoSocial.Size = new System.Drawing.Size(267, 20);
            this.lblDenominacaoSocial.TabIndex = 102;
            this.lblDenominacaoSocial.Tag = "2";
            this.lblDenominacaoSocial.Text = "Denominação Social:";
            this.lblDenominacaoSocial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // maskedTextBoxCnpj
            // 
            this.maskedTextBoxCnpj.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.maskedTextBoxCnpj.Culture = new System.Globalization.CultureInfo("");
            this.maskedTextBoxCnpj.Location = new System.Drawing.Point(15, 146);
            this.maskedTextBoxCnpj.Mask = "00.000.000/0000-00";
            this.maskedTextBoxCnpj.Name = "maskedTextBoxCnpj";
            this.maskedTextBoxCnpj.Size = new System.Drawing.Size(118, 20);
            this.maskedTextBoxCnpj.TabIndex = 105;
            this.maskedTextBoxCnpj.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // lblCnpj
            // 
            this.lblCnpj.AutoSize = true;
            this.lblCnpj.Location = new System.Drawing.Point(12, 123);
            this.lblCnpj.Name = "lblCnpj";
            this.lblCnpj.Size = new System.Drawing.Size(110, 20);
            this.lblCnpj.TabIndex = 104;
            this.lblCnpj.Tag = "3";
            this.lblCnpj.Text = "CNPJ:";
            this.lblCnpj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNire
            // 
            this.txtNire.Location = new System.Drawing.Point(15, 205);
            this.txtNire.MaxLength = 50;
            this.txtNire.Name = "txtNire";
            this.txtNire.Size = new System.Drawing.Size(500, 20);
            this.txtNire.TabIndex = 107;
            // 
            // lblNire
            // 
            this.lblNire.AutoSize = true;
            this.lblNire.Location = new System.Drawing.Point(12, 182);
            this.lblNire.Name = "lblNire";
            this.lblNire.Size = new System.Drawing.Size(267, 20);
            this.lblNire.TabIndex = 106;
            this.lblNire.Tag = "4";
            this.lblNire.Text = "NIRE:";
            this.lblNire.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(440, 259);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(75, 23);
            this.btnSalvar.TabIndex = 108;
            this.btnSalvar.Tag = "5";
            this.btnSalvar.Text = "Salvar";
            // 
            // FormularioDadosEmpresaITR
            // 
            this.ClientSize = new System.Drawing.Size(529, 297);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.txtNire);
            this.Controls.Add(this.lblNire);
            this.Controls.Add(this.maskedTextBoxCnpj);
            this.Controls.Add(this.lblCnpj);
            this.Controls.Add(this.txtDenominacaoSocial);
            this.Controls.Add(this.lblDenominacaoSocial);
            this.Controls.Add(this.maskedTextBoxCodigoNorrovio);
            this.Controls.Add(this.lblCodigoNorrovio);
            this.Name = "FormularioDadosEmpresaITR";
            this.Caption = "Dados da Empresa/Identificação";
            this.Load += new System.EventHandler(this.FormularioDadosEmpresaITR_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        // Controles
        private MaskedTextBoxCodigoNorrovio maskedTextBoxCodigoNorrovio;
        private MetroFramework.Controls.MetroLabel lblCodigoNorrovio;
        private TextBoxPadrao txtDenominacaoSocial;
        private MetroFramework.Controls.MetroLabel lblDenominacaoSocial;
        private MaskedTextBoxCnpj maskedTextBoxCnpj;
        private MetroFramework.Controls.MetroLabel lblCnpj;
        private TextBoxPadrao txtNire;
        private MetroFramework.Controls.MetroLabel lblNire;
        private ButtonPadrao btnSalvar;
    }
}
