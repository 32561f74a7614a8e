using System;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioConfiguracoes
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
            this.grpIdioma = new System.Windows.Forms.GroupBox();
            this.rdbIngles = new MetroFramework.Controls.MetroRadioButton();
            this.rdbPortugues = new MetroFramework.Controls.MetroRadioButton();
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.grpIdioma.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpIdioma
            // 
            this.grpIdioma.Controls.Add(this.rdbIngles);
            this.grpIdioma.Controls.Add(this.rdbPortugues);
            this.grpIdioma.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpIdioma.Location = new System.Drawing.Point(12, 8);
            this.grpIdioma.Name = "grpIdioma";
            this.grpIdioma.Size = new System.Drawing.Size(241, 83);
            this.grpIdioma.TabIndex = 0;
            this.grpIdioma.TabStop = false;
            this.grpIdioma.Text = "Idioma";
            // 
            // rdbIngles
            // 
            this.rdbIngles.AutoSize = true;
            this.rdbIngles.Location = new System.Drawing.Point(12, 48);
            this.rdbIngles.Name = "rdbIngles";
            this.rdbIngles.Size = new System.Drawing.Size(54, 15);
            this.rdbIngles.TabIndex = 1;
            this.rdbIngles.TabStop = true;
            this.rdbIngles.Text = "Inglês";
            this.rdbIngles.UseSelectable = true;
            this.rdbIngles.CheckedChanged += new System.EventHandler(this.rdbIngles_CheckedChanged);
            // 
            // rdbPortugues
            // 
            this.rdbPortugues.AutoSize = true;
            this.rdbPortugues.Location = new System.Drawing.Point(12, 22);
            this.rdbPortugues.Name = "rdbPortugues";
            this.rdbPortugues.Size = new System.Drawing.Size(77, 15);
            this.rdbPortugues.TabIndex = 0;
            this.rdbPortugues.TabStop = true;
            this.rdbPortugues.Text = "Português";
            this.rdbPortugues.UseSelectable = true;
            this.rdbPortugues.CheckedChanged += new System.EventHandler(this.rdbPortugues_CheckedChanged);
            // 
            // btnSalvar
            // 
            this.btnSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSalvar.ForeColor = System.Drawing.Color.White;
            this.btnSalvar.Location = new System.Drawing.Point(166, 97);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(87, 27);
            this.btnSalvar.TabIndex = 1;
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.UseCustomBackColor = true;
            this.btnSalvar.UseCustomForeColor = true;
            this.btnSalvar.UseSelectable = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // FormularioConfiguracoes
            // 
            this.ClientSize = new System.Drawing.Size(271, 147);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.grpIdioma);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "FormularioConfiguracoes";
            this.Caption = "FormularioConfiguracoes";
            this.Padding = new System.Windows.Forms.Padding(23, 35, 23, 23);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.grpIdioma.ResumeLayout(false);
            this.grpIdioma.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox grpIdioma;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnSalvar;
        private MetroFramework.Controls.MetroRadioButton rdbIngles;
        private MetroFramework.Controls.MetroRadioButton rdbPortugues;
    }
}
