namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioEnderecoSede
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
            this.formularioEndereco = new Torvazo.Formularios.Apresentacao.Controles.FormularioEndereco();
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.btnExcluir = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.SuspendLayout();
            // 
            // formularioEndereco
            // 
            this.formularioEndereco.BackColor = System.Drawing.SystemColors.Control;
            this.formularioEndereco.Documento = ((long)(0));
            this.formularioEndereco.ExibeCampoContato = false;
            this.formularioEndereco.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.formularioEndereco.Idioma = null;
            this.formularioEndereco.ListaEnderecos = null;
            this.formularioEndereco.Location = new System.Drawing.Point(16, 13);
            this.formularioEndereco.Name = "formularioEndereco";
            this.formularioEndereco.ObjetoRetorno = null;
            this.formularioEndereco.Size = new System.Drawing.Size(525, 257);
            this.formularioEndereco.TabIndex = 0;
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
            // 
            // btnSalvar
            // 
            this.btnSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSalvar.ForeColor = System.Drawing.Color.White;
            this.btnSalvar.Location = new System.Drawing.Point(451, 276);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(75, 23);
            this.btnSalvar.TabIndex = 4;
            this.btnSalvar.Tag = "21";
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
            this.btnExcluir.Location = new System.Drawing.Point(370, 276);
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.Size = new System.Drawing.Size(75, 23);
            this.btnExcluir.TabIndex = 3;
            this.btnExcluir.Text = "Excluir";
            this.btnExcluir.UseCustomBackColor = true;
            this.btnExcluir.UseCustomForeColor = true;
            this.btnExcluir.UseSelectable = true;
            this.btnExcluir.Click += new System.EventHandler(this.btnExcluir_Click);
            // 
            // FormularioEnderecoSede
            // 
            this.Caption = "Endere�o Sede";
            this.ClientSize = new System.Drawing.Size(553, 318);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.btnExcluir);
            this.Controls.Add(this.formularioEndereco);
            this.Name = "FormularioEnderecoSede";
            this.Opacity = 0D;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormularioEnderecoSede_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Torvazo.Formularios.Apresentacao.Controles.FormularioEndereco formularioEndereco;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnSalvar;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnExcluir;
    }
}
