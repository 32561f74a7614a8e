namespace Torvazo.Formularios.Apresentacao.Formularios
{
	partial class FormularioOpcoesAbrirImportarArquivo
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

		#region Designer generated code

		/// <summary>
		/// Método necessário para suporte do Designer - não modifique 
		/// o conteúdo deste método com o editor de código.
		/// </summary>
		private void InitializeComponent()
		{
            this.rbtAbrir = new MetroFramework.Controls.MetroRadioButton();
            this.gbxComponentes = new System.Windows.Forms.GroupBox();
            this.lblCopia = new MetroFramework.Controls.MetroLabel();
            this.rbtCopia = new MetroFramework.Controls.MetroRadioButton();
            this.lblRemover = new MetroFramework.Controls.MetroLabel();
            this.rbtRemover = new MetroFramework.Controls.MetroRadioButton();
            this.btnCancelar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.btnOk = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.btnFormatoAnexo = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.lblImportar = new MetroFramework.Controls.MetroLabel();
            this.lblAbrir = new MetroFramework.Controls.MetroLabel();
            this.rbtImportar = new MetroFramework.Controls.MetroRadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.gbxComponentes.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbtAbrir
            // 
            this.rbtAbrir.AutoSize = true;
            this.rbtAbrir.Checked = true;
            this.rbtAbrir.Location = new System.Drawing.Point(22, 39);
            this.rbtAbrir.Name = "rbtAbrir";
            this.rbtAbrir.Size = new System.Drawing.Size(152, 15);
            this.rbtAbrir.TabIndex = 0;
            this.rbtAbrir.TabStop = true;
            this.rbtAbrir.Tag = "ABRIR_ARQUIVO_CARREGADO";
            this.rbtAbrir.Text = "Abrir Arquivo Carregado";
            this.rbtAbrir.UseSelectable = true;
            // 
            // gbxComponentes
            // 
            this.gbxComponentes.Controls.Add(this.lblCopia);
            this.gbxComponentes.Controls.Add(this.rbtCopia);
            this.gbxComponentes.Controls.Add(this.lblRemover);
            this.gbxComponentes.Controls.Add(this.rbtRemover);
            this.gbxComponentes.Controls.Add(this.btnCancelar);
            this.gbxComponentes.Controls.Add(this.btnOk);
            this.gbxComponentes.Controls.Add(this.btnFormatoAnexo);
            this.gbxComponentes.Controls.Add(this.lblImportar);
            this.gbxComponentes.Controls.Add(this.lblAbrir);
            this.gbxComponentes.Controls.Add(this.rbtImportar);
            this.gbxComponentes.Controls.Add(this.rbtAbrir);
            this.gbxComponentes.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxComponentes.Location = new System.Drawing.Point(12, 12);
            this.gbxComponentes.Name = "gbxComponentes";
            this.gbxComponentes.Size = new System.Drawing.Size(594, 303);
            this.gbxComponentes.TabIndex = 1;
            this.gbxComponentes.TabStop = false;
            this.gbxComponentes.Tag = "SELECIONE_OPCAO_DESEJADA";
            this.gbxComponentes.Text = "Selecione a Opção Desejada:";
            // 
            // lblCopia
            // 
            this.lblCopia.AutoSize = true;
            this.lblCopia.Location = new System.Drawing.Point(40, 206);
            this.lblCopia.Name = "lblCopia";
            this.lblCopia.Size = new System.Drawing.Size(352, 38);
            this.lblCopia.TabIndex = 9;
            this.lblCopia.Tag = "COPIA_ARQUIVO_CARREGADO_AVISO";
            this.lblCopia.Text = "* Esta opção permite a geração de uma cópia do arquivo.\r\n";
            // 
            // rbtCopia
            // 
            this.rbtCopia.AutoSize = true;
            this.rbtCopia.Location = new System.Drawing.Point(22, 186);
            this.rbtCopia.Name = "rbtCopia";
            this.rbtCopia.Size = new System.Drawing.Size(103, 15);
            this.rbtCopia.TabIndex = 3;
            this.rbtCopia.Tag = "COPIAR_ARQUIVO";
            this.rbtCopia.Text = "Copiar Arquivo";
            this.rbtCopia.UseSelectable = true;
            // 
            // lblRemover
            // 
            this.lblRemover.AutoSize = true;
            this.lblRemover.Location = new System.Drawing.Point(40, 157);
            this.lblRemover.Name = "lblRemover";
            this.lblRemover.Size = new System.Drawing.Size(417, 19);
            this.lblRemover.TabIndex = 7;
            this.lblRemover.Tag = "REMOVER_ARQUIVO_CARREGADO_AVISO";
            this.lblRemover.Text = "* Esta opção permite a remoção do arquivo já carregado no sistema.";
            // 
            // rbtRemover
            // 
            this.rbtRemover.AutoSize = true;
            this.rbtRemover.Location = new System.Drawing.Point(22, 137);
            this.rbtRemover.Name = "rbtRemover";
            this.rbtRemover.Size = new System.Drawing.Size(173, 15);
            this.rbtRemover.TabIndex = 2;
            this.rbtRemover.Tag = "REMOVER_ARQUIVO_CARREGADO";
            this.rbtRemover.Text = "Remover Arquivo Carregado";
            this.rbtRemover.UseSelectable = true;
            // 
            // btnCancelar
            // 
            this.btnCancelar.BackColor = System.Drawing.Color.SteelBlue;
            this.btnCancelar.ForeColor = System.Drawing.Color.White;
            this.btnCancelar.Location = new System.Drawing.Point(268, 268);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 26);
            this.btnCancelar.TabIndex = 5;
            this.btnCancelar.Tag = "BOTAO_CANCELAR";
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseCustomBackColor = true;
            this.btnCancelar.UseCustomForeColor = true;
            this.btnCancelar.UseSelectable = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.SteelBlue;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(187, 268);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 26);
            this.btnOk.TabIndex = 4;
            this.btnOk.Tag = "OK";
            this.btnOk.Text = "OK";
            this.btnOk.UseCustomBackColor = true;
            this.btnOk.UseCustomForeColor = true;
            this.btnOk.UseSelectable = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnFormatoAnexo
            // 
            this.btnFormatoAnexo.BackColor = System.Drawing.Color.SteelBlue;
            this.btnFormatoAnexo.ForeColor = System.Drawing.Color.White;
            this.btnFormatoAnexo.Location = new System.Drawing.Point(349, 268);
            this.btnFormatoAnexo.Name = "btnFormatoAnexo";
            this.btnFormatoAnexo.Size = new System.Drawing.Size(75, 26);
            this.btnFormatoAnexo.TabIndex = 6;
            this.btnFormatoAnexo.Tag = "Formato\ndo Anexo";
            this.btnFormatoAnexo.Text = "Formato\ndo Anexo";
            this.btnFormatoAnexo.UseCustomBackColor = true;
            this.btnFormatoAnexo.UseCustomForeColor = true;
            this.btnFormatoAnexo.UseSelectable = true;
            this.btnFormatoAnexo.Click += new System.EventHandler(this.btnFormatoAnexo_Click);
            // 
            // lblImportar
            // 
            this.lblImportar.AutoSize = true;
            this.lblImportar.Location = new System.Drawing.Point(40, 108);
            this.lblImportar.Name = "lblImportar";
            this.lblImportar.Size = new System.Drawing.Size(434, 19);
            this.lblImportar.TabIndex = 3;
            this.lblImportar.Tag = "IMPORTAR_NOVO_AQUIVO_AVISO";
            this.lblImportar.Text = "* Esta opção implica na substituição do arquivo já carregado no sistema.";
            // 
            // lblAbrir
            // 
            this.lblAbrir.AutoSize = true;
            this.lblAbrir.Location = new System.Drawing.Point(40, 59);
            this.lblAbrir.Name = "lblAbrir";
            this.lblAbrir.Size = new System.Drawing.Size(403, 19);
            this.lblAbrir.TabIndex = 2;
            this.lblAbrir.Tag = "ABRIR_ARQUIVO_CARREGADO_AVISO";
            this.lblAbrir.Text = "* Esta opção permite a edição do arquivo já carregado no sistema.";
            // 
            // rbtImportar
            // 
            this.rbtImportar.AutoSize = true;
            this.rbtImportar.Location = new System.Drawing.Point(22, 88);
            this.rbtImportar.Name = "rbtImportar";
            this.rbtImportar.Size = new System.Drawing.Size(146, 15);
            this.rbtImportar.TabIndex = 1;
            this.rbtImportar.Tag = "IMPORTAR_NOVO_ARQUIVO";
            this.rbtImportar.Text = "Importar Novo Arquivo";
            this.rbtImportar.UseSelectable = true;
            // 
            // FormularioOpcoesAbrirImportarArquivo
            // 
            this.Tag = "ANEXO_DOCUMENTO";
            this.Caption = "Anexo Documento";
            this.ClientSize = new System.Drawing.Size(629, 326);
            this.Controls.Add(this.gbxComponentes);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormularioOpcoesAbrirImportarArquivo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FormularioOpcoesAbrirImportarArquivo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.gbxComponentes.ResumeLayout(false);
            this.gbxComponentes.PerformLayout();
            this.ResumeLayout(false);

		}
        #endregion      

        private MetroFramework.Controls.MetroRadioButton rbtAbrir;
        private System.Windows.Forms.GroupBox gbxComponentes;
        private MetroFramework.Controls.MetroRadioButton rbtImportar;
        private MetroFramework.Controls.MetroLabel lblImportar;
        private MetroFramework.Controls.MetroLabel lblAbrir;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnOk;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnCancelar;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnFormatoAnexo;
        private MetroFramework.Controls.MetroLabel lblRemover;
        private MetroFramework.Controls.MetroRadioButton rbtRemover;
        private MetroFramework.Controls.MetroLabel lblCopia;
        private MetroFramework.Controls.MetroRadioButton rbtCopia;
    }
}
