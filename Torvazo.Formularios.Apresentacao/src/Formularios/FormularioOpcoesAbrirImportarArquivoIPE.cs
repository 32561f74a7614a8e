/*
 * Shows a small dialog where the user picks what to do with an already loaded file, and hands the
 * choice back to the caller through the public field opcao. The constructor stores a mode string.
 * On Load, ConfigurarTela swaps every caption for a translated text, then disables options
 * according to that mode and the _protocoloAtualizado flag. OK maps the checked radio button to
 * "abrir", "importar" or "remover" and closes the form. Cancel closes it without setting a choice.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Utilidades;
using Microsoft.Office.Interop;
using Excel = Microsoft.Office.Interop.Excel;
using MetroFramework.Controls;
using ComboBox = System.Windows.Forms.ComboBox;
using TextBox = System.Windows.Forms.TextBox;


namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public class FormularioOpcoesAbrirImportarArquivoIPE : FormularioBase
    {
		#region Construtores

        /// <summary>
        /// The mode is only read when the form loads, so it must be passed here, before the form is
        /// shown.
        /// </summary>
        public FormularioOpcoesAbrirImportarArquivoIPE(string opcaoAbrirFormulario)
        {
            this.FormularioOpcoesAbrirImportarArquivoIPEPrivado(opcaoAbrirFormulario);
        }

        void FormularioOpcoesAbrirImportarArquivoIPEPrivado(string opcaoAbrirFormulario)
        {
            this.InitializeComponent();
            _estadoFormulario = opcaoAbrirFormulario;
        }

        #endregion



        #region Propriedades

        /// <summary>
        /// This is the dialog's result, written only by btnOk_Click. It stays null on a fresh form
        /// that is closed with Cancel.
        /// </summary>
        public string opcao;
        public OpenFileDialog ofDialog;
        public FileInfo arquivo;
        private bool _protocoloAtualizado;
        private FormularioInformacoesPeriodicasEventuais _formularioIpe;
        /// <summary>
        /// "Visualizar" is the only value the code tests for, and the comparison is case-sensitive.
        /// </summary>
        public string _estadoFormulario;

        #endregion

        #region Eventos

        private void FormularioOpcoesAbrirImportarArquivo_Load(object sender, EventArgs e)
        {
            ConfigurarTela();
        }

        #endregion

        #region Construtores

        #endregion

        #region Métodos

        #region Privados

        void ConfigurarTela()
        {
            // Each control's Tag holds the key given to LiteralTraduzida, and DescricaoLiteral
            // replaces the designer text. A control with a null Tag would throw a
            // NullReferenceException here.
            this.Text = this.LiteralTraduzida(this.Tag.ToString()).DescricaoLiteral;
            this.gbxComponentes.Text = this.LiteralTraduzida(this.gbxComponentes.Tag.ToString()).DescricaoLiteral;
            this.rbtAbrir.Text = this.LiteralTraduzida(this.rbtAbrir.Tag.ToString()).DescricaoLiteral;
            this.lblAbrir.Text = this.LiteralTraduzida(this.lblAbrir.Tag.ToString()).DescricaoLiteral;
            this.rbtImportar.Text = this.LiteralTraduzida(this.rbtImportar.Tag.ToString()).DescricaoLiteral;
            this.lblImportar.Text = this.LiteralTraduzida(this.lblImportar.Tag.ToString()).DescricaoLiteral;
            this.btnOk.Text = this.LiteralTraduzida(this.btnOk.Tag.ToString()).DescricaoLiteral;
            this.btnCancelar.Text = this.LiteralTraduzida(this.btnCancelar.Tag.ToString()).DescricaoLiteral;
            this.rbtRemover.Text = this.LiteralTraduzida(this.rbtRemover.Tag.ToString()).DescricaoLiteral;
            this.lblRemover.Text = this.LiteralTraduzida(this.lblRemover.Tag.ToString()).DescricaoLiteral;
            this.rbtCopia.Text = this.LiteralTraduzida(this.rbtCopia.Tag.ToString()).DescricaoLiteral;
            this.lblCopia.Text = this.LiteralTraduzida(this.lblCopia.Tag.ToString()).DescricaoLiteral;

            // When this flag is set, only rbtAbrir stays enabled.
            if (_protocoloAtualizado)
            {
                this.rbtImportar.Enabled = false;
                this.rbtRemover.Enabled = false;
                this.rbtCopia.Enabled = false;
            }
            // Copy is disabled in every case, so it can never become the chosen option.
            this.rbtCopia.Enabled = false;

            // In view mode the user is limited to opening the file, because copy is already
            // disabled above.
            if (_estadoFormulario == "Visualizar")
            {
                this.rbtImportar.Enabled = false;
                this.rbtRemover.Enabled = false;
            }
        }

		#endregion

        #region Públicos

        #endregion

        #region Eventos

        /// <summary>
        /// The radio buttons are tested in the order Abrir, Importar, Remover, and the first
        /// checked one wins. For example, with Remover checked, opcao becomes "remover". Because
        /// rbtAbrir starts checked, opcao is set whenever one of the three is selected.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            Process processoProtocolo = null;
            _formularioIpe = new FormularioInformacoesPeriodicasEventuais();
            try
            {
                if (rbtAbrir.Checked)
                {
                    opcao = "abrir";
                }
                else if (rbtImportar.Checked)
                {
                    opcao = "importar";
                }
                else if(rbtRemover.Checked)
                {
                    opcao = "remover";
                }


            }
            finally
            {
                if (processoProtocolo != null)
                {
                    processoProtocolo.Close();
                    processoProtocolo.Dispose();
                }
                // Close sits in finally, so the dialog closes even if the branch above throws.
                Close();
            }
        }

        /// <summary>
        /// Closing here leaves opcao unchanged, so a caller can tell that Cancel was used.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion
		#endregion

        #region Componentes

        private MetroRadioButton rbtAbrir;
        private GroupBox gbxComponentes;
        private MetroRadioButton rbtImportar;
        private MetroLabel lblImportar;
        private MetroLabel lblAbrir;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnOk;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnCancelar;
        private MetroLabel lblRemover;
        private MetroRadioButton rbtRemover;
        private MetroLabel lblCopia;
        private MetroRadioButton rbtCopia;
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All radio buttons share gbxComponentes, so checking one clears the others. rbtAbrir is
        /// checked by default, and the Tag values are the translation keys read in ConfigurarTela.
        /// </summary>
        private void InitializeComponent()
        {
            this.rbtAbrir = new MetroRadioButton();
            this.gbxComponentes = new GroupBox();
            this.lblCopia = new MetroLabel();
            this.rbtCopia = new MetroRadioButton();
            this.lblRemover = new MetroLabel();
            this.rbtRemover = new MetroRadioButton();
            this.btnCancelar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.btnOk = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.lblImportar = new MetroLabel();
            this.lblAbrir = new MetroLabel();
            this.rbtImportar = new MetroRadioButton();
            ((ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.gbxComponentes.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbtAbrir
            // 
            this.rbtAbrir.AutoSize = true;
            this.rbtAbrir.Checked = true;
            this.rbtAbrir.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtAbrir.Location = new System.Drawing.Point(22, 39);
            this.rbtAbrir.Name = "rbtAbrir";
            this.rbtAbrir.Size = new System.Drawing.Size(160, 17);
            this.rbtAbrir.TabIndex = 0;
            this.rbtAbrir.TabStop = true;
            this.rbtAbrir.Tag = "ABRIR_ARQUIVO_CARREGADO";
            this.rbtAbrir.Text = "Abrir Arquivo Carregado";
            // 
            // gbxComponentes
            // 
            this.gbxComponentes.Controls.Add(this.lblCopia);
            this.gbxComponentes.Controls.Add(this.rbtCopia);
            this.gbxComponentes.Controls.Add(this.lblRemover);
            this.gbxComponentes.Controls.Add(this.rbtRemover);
            this.gbxComponentes.Controls.Add(this.btnCancelar);
            this.gbxComponentes.Controls.Add(this.btnOk);
            this.gbxComponentes.Controls.Add(this.lblImportar);
            this.gbxComponentes.Controls.Add(this.lblAbrir);
            this.gbxComponentes.Controls.Add(this.rbtImportar);
            this.gbxComponentes.Controls.Add(this.rbtAbrir);
            this.gbxComponentes.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxComponentes.Location = new System.Drawing.Point(12, 12);
            this.gbxComponentes.Name = "gbxComponentes";
            this.gbxComponentes.Size = new System.Drawing.Size(397, 267);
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
            this.lblCopia.Size = new System.Drawing.Size(276, 13);
            this.lblCopia.TabIndex = 9;
            this.lblCopia.Tag = "COPIA_ARQUIVO_CARREGADO_AVISO";
            this.lblCopia.Text = "* Esta opção permite a geração de uma c�pia do arquivo.\r\n";
            // 
            // rbtCopia
            // 
            this.rbtCopia.AutoSize = true;
            this.rbtCopia.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtCopia.Location = new System.Drawing.Point(22, 186);
            this.rbtCopia.Name = "rbtCopia";
            this.rbtCopia.Size = new System.Drawing.Size(108, 17);
            this.rbtCopia.TabIndex = 3;
            this.rbtCopia.Tag = "COPIAR_ARQUIVO";
            this.rbtCopia.Text = "Copiar Arquivo";
            // 
            // lblRemover
            // 
            this.lblRemover.AutoSize = true;
            this.lblRemover.Location = new System.Drawing.Point(40, 157);
            this.lblRemover.Name = "lblRemover";
            this.lblRemover.Size = new System.Drawing.Size(326, 13);
            this.lblRemover.TabIndex = 7;
            this.lblRemover.Tag = "REMOVER_ARQUIVO_CARREGADO_AVISO";
            this.lblRemover.Text = "* Esta opção permite a remoção do arquivo j� carregado no sistema.";
            // 
            // rbtRemover
            // 
            this.rbtRemover.AutoSize = true;
            this.rbtRemover.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtRemover.Location = new System.Drawing.Point(22, 137);
            this.rbtRemover.Name = "rbtRemover";
            this.rbtRemover.Size = new System.Drawing.Size(184, 17);
            this.rbtRemover.TabIndex = 2;
            this.rbtRemover.Tag = "REMOVER_ARQUIVO_CARREGADO";
            this.rbtRemover.Text = "Remover Arquivo Carregado";
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(309, 231);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 5;
            this.btnCancelar.Tag = "BOTAO_CANCELAR";
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(228, 231);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Tag = "OK";
            this.btnOk.Text = "OK";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // lblImportar
            // 
            this.lblImportar.AutoSize = true;
            this.lblImportar.Location = new System.Drawing.Point(40, 108);
            this.lblImportar.Name = "lblImportar";
            this.lblImportar.Size = new System.Drawing.Size(344, 13);
            this.lblImportar.TabIndex = 3;
            this.lblImportar.Tag = "IMPORTAR_NOVO_AQUIVO_AVISO";
            this.lblImportar.Text = "* Esta opção implica na substituição do arquivo j� carregado no sistema.";
            // 
            // lblAbrir
            // 
            this.lblAbrir.AutoSize = true;
            this.lblAbrir.Location = new System.Drawing.Point(40, 59);
            this.lblAbrir.Name = "lblAbrir";
            this.lblAbrir.Size = new System.Drawing.Size(317, 13);
            this.lblAbrir.TabIndex = 2;
            this.lblAbrir.Tag = "ABRIR_ARQUIVO_CARREGADO_AVISO";
            this.lblAbrir.Text = "* Esta opção permite a edição do arquivo j� carregado no sistema.";
            // 
            // rbtImportar
            // 
            this.rbtImportar.AutoSize = true;
            this.rbtImportar.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtImportar.Location = new System.Drawing.Point(22, 88);
            this.rbtImportar.Name = "rbtImportar";
            this.rbtImportar.Size = new System.Drawing.Size(152, 17);
            this.rbtImportar.TabIndex = 1;
            this.rbtImportar.Tag = "IMPORTAR_NOVO_ARQUIVO";
            this.rbtImportar.Text = "Importar Novo Arquivo";
            // 
            // FormularioOpcoesAbrirImportarArquivoIPE
            // 
            this.ClientSize = new System.Drawing.Size(421, 294);
            this.Controls.Add(this.gbxComponentes);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormularioOpcoesAbrirImportarArquivo";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Tag = "ANEXO_DOCUMENTO";
            this.Caption = "Anexo Documento";
            this.Load += new EventHandler(this.FormularioOpcoesAbrirImportarArquivo_Load);
            ((ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.gbxComponentes.ResumeLayout(false);
            this.gbxComponentes.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
