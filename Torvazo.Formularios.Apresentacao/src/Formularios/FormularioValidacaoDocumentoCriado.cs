/*
 * Shows a dialog that lists a document's divergences as tree nodes supplied by the caller, with OK
 * and Cancel buttons. It also offers a button that downloads the document delivered on the web and
 * imports it. The constructor stores the web document's sequence number; that button appears only
 * when this number is positive. The click handlers report the user's choice through DialogResult.
 * The IFormulario members all throw NotSupportedException.
 */
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Gerenciador;
using MetroFramework.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public class FormularioValidacaoDocumentoCriado : FormularioBase, IFormulario
    {
        #region Métodos e Eventos

        /// <summary>
        /// Identifies the web document that the download button fetches; a value of zero or less
        /// hides the button.
        /// </summary>
        private long _numeroSequencialDocumentoWeb;
        private System.Windows.Forms.TreeView tvErrosWeb;
        private MetroLabel lblDivergencias;
        private Controles.ButtonPadrao btnOK;
        private Controles.ButtonPadrao btnDownloadArquivo;
        private Controles.ButtonPadrao btCancelar;
        private System.ComponentModel.IContainer components = null;

        public FormularioValidacaoDocumentoCriado(TreeNode[] treeNode, long numeroSequencialDocumentoWeb)
        {
            try
            {
                InitializeComponent();
                // Replaces the label's placeholder text with its translated full description.
                this.lblDivergencias.Text = LiteralTraduzida(this.lblDivergencias.Text).DescricaoCompletaLiteral;
                _numeroSequencialDocumentoWeb = numeroSequencialDocumentoWeb;

                if (numeroSequencialDocumentoWeb > 0)
                {
                    this.btnDownloadArquivo.Enabled = true;
                    this.btnDownloadArquivo.Visible = true;
                }
                else
                {
                    this.btnDownloadArquivo.Enabled = false;
                    this.btnDownloadArquivo.Visible = false;
                }

                CarregarTreeView(treeNode);
            }
            catch (Exception)
            {
                // Any failure during construction closes the form instead of letting the exception
                // escape the constructor.
                this.Close();
            }
        }

        /// <summary>
        /// Constroi a treeview basedo nos treenode fornecidos.
        /// </summary>
        /// <param name="treeNode"></param>
        public void CarregarTreeView(TreeNode[] treeNode)
        {
            try
            {
                // An empty array adds nothing and creates no ImageList.
                if (treeNode.Length > 0)
                {
                    foreach (TreeNode item in treeNode)
                    {
                        // The nodes are added as given. A WinForms node that already belongs to
                        // another tree throws ArgumentException, and the catch below closes the
                        // form.
                        this.tvErrosWeb.Nodes.Add(item);
                    }

                    this.tvErrosWeb.ImageList = new ImageList();
                    // Builds the icon folder by uppercasing the executable path and removing
                    // "EMPRESASNET.EXE". For example, "C:\App\EmpresasNet.exe" becomes
                    // "C:\APP\Imagens\Icones\IC_VAL_ERROR.png". The icons are registered under the
                    // keys "Erro" and "Atencao". A missing image file throws, and the catch closes
                    // the form.
                    this.tvErrosWeb.ImageList.Images.Add("Erro", System.Drawing.Image.FromFile(Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", "") + @"Imagens\Icones\IC_VAL_ERROR.png"));
                    this.tvErrosWeb.ImageList.Images.Add("Atencao", System.Drawing.Image.FromFile(Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", "") + @"Imagens\Icones\IC_VAL_WARNING.png"));
                }
            }
            catch (Exception)
            {
                this.Close();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Sets OK before closing, so a modal caller receives it as the result.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        #endregion

        #region IFormulario Members

        public void Salvar()
        {
            // Every IFormulario member throws, because this dialog supports none of the editing
            // operations.
            throw new NotSupportedException();
        }

        public void Excluir()
        {
            throw new NotSupportedException();
        }

        public void Limpar()
        {
            throw new NotSupportedException();
        }

        public void Validar()
        {
            throw new NotSupportedException();
        }

        public bool HouveAlteracao
        {
            get { throw new NotSupportedException(); }
        }

        #endregion

        private void btnDownloadArquivo_Click(object sender, EventArgs e)
        {
            // Downloads the document by the stored sequence number and gets back a local path. The
            // form then closes, and a new FormularioMdi instance imports that path. DialogResult
            // is set to Ignore only after these steps.
            DocumentoGerenciador _gerenciadorDocumento = new DocumentoGerenciador(this);
            _gerenciadorDocumento._ControleImportarIpe = false;
            _gerenciadorDocumento.ImportarAuto = true;
            string caminho = _gerenciadorDocumento.DownloadAutomaticoDocumento(_numeroSequencialDocumentoWeb);
            this.Close();

            FormularioMdi formularioMDI = new FormularioMdi();
            formularioMDI.controleImportarIpe = false;
            formularioMDI.ImportarDocumento(caminho);

            this.DialogResult = System.Windows.Forms.DialogResult.Ignore;
        }

        private void btCancelar_Click(object sender, EventArgs e)
        {
            // For a modal form, setting a DialogResult other than None closes the dialog, so no
            // explicit Close is needed.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        #region Designer

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormularioValidacaoDocumentoCriado));
            this.tvErrosWeb = new System.Windows.Forms.TreeView();
            this.lblDivergencias = new MetroFramework.Controls.MetroLabel();
            this.btnOK = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.btnDownloadArquivo = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.btCancelar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.SuspendLayout();
            // 
            // tvErrosWeb
            // 
            this.tvErrosWeb.Location = new System.Drawing.Point(4, 25);
            this.tvErrosWeb.Name = "tvErrosWeb";
            this.tvErrosWeb.Size = new System.Drawing.Size(690, 226);
            this.tvErrosWeb.TabIndex = 0;
            // 
            // lblDivergencias
            // 
            this.lblDivergencias.AutoSize = true;
            this.lblDivergencias.Location = new System.Drawing.Point(1, 8);
            this.lblDivergencias.Name = "lblDivergencias";
            this.lblDivergencias.Size = new System.Drawing.Size(339, 15);
            this.lblDivergencias.TabIndex = 2;
            this.lblDivergencias.Text = "EXISTEM_ALGUMAS_DIVERGENCIAS_QUE_IMPEDIRAO_O_ENVIO";
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.SteelBlue;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(619, 257);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseCustomBackColor = true;
            this.btnOK.UseCustomForeColor = true;
            this.btnOK.UseSelectable = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnDownloadArquivo
            // 
            this.btnDownloadArquivo.BackColor = System.Drawing.Color.SteelBlue;
            this.btnDownloadArquivo.ForeColor = System.Drawing.Color.White;
            this.btnDownloadArquivo.Location = new System.Drawing.Point(438, 257);
            this.btnDownloadArquivo.Name = "btnDownloadArquivo";
            this.btnDownloadArquivo.Size = new System.Drawing.Size(175, 23);
            this.btnDownloadArquivo.TabIndex = 4;
            this.btnDownloadArquivo.Text = "Importar Arquivo Entregue Web";
            this.btnDownloadArquivo.UseCustomBackColor = true;
            this.btnDownloadArquivo.UseCustomForeColor = true;
            this.btnDownloadArquivo.UseSelectable = true;
            this.btnDownloadArquivo.Click += new System.EventHandler(this.btnDownloadArquivo_Click);
            // 
            // btCancelar
            // 
            this.btCancelar.BackColor = System.Drawing.Color.SteelBlue;
            this.btCancelar.ForeColor = System.Drawing.Color.White;
            this.btCancelar.Location = new System.Drawing.Point(257, 257);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new System.Drawing.Size(175, 23);
            this.btCancelar.TabIndex = 5;
            this.btCancelar.Text = "Cancelar";
            this.btCancelar.UseCustomBackColor = true;
            this.btCancelar.UseCustomForeColor = true;
            this.btCancelar.UseSelectable = true;
            this.btCancelar.Click += new System.EventHandler(this.btCancelar_Click);
            // 
            // FormularioValidacaoDocumentoCriado
            // 
            this.ClientSize = new System.Drawing.Size(706, 285);
            this.Controls.Add(this.btCancelar);
            this.Controls.Add(this.btnDownloadArquivo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblDivergencias);
            this.Controls.Add(this.tvErrosWeb);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormularioValidacaoDocumentoCriado";
            this.Text = "Verificação de divergências do documento";
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}
