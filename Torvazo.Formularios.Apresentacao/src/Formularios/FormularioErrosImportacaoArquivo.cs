/*
 * Shows a dialog reporting problems found while importing a file: a scrollable box holds the error
 * text, and labels summarise what can still be imported. The three-argument constructor asks
 * whether to continue, answering through the Sim and Nao buttons' dialog results. The two-argument
 * constructor only reports errors that block the import and offers an Ok button that closes the
 * form. Each constructor calls InitializeComponent first, because the control fields stay null
 * until it runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public class FormularioErrosImportacaoArquivo : FormularioBase
    {
        private System.Windows.Forms.TextBox textBox1;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnSim;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnNao;
        private MetroFramework.Controls.MetroLabel lblERROS;
        private MetroFramework.Controls.MetroLabel lblRegistrosValidos;
        private MetroFramework.Controls.MetroLabel lblQtdRegistros;
        private MetroFramework.Controls.MetroLabel lblValoresMobiliariosValidos;
        private MetroFramework.Controls.MetroLabel lblQtdVlmo;
        private ButtonPadrao btnOk;
        private System.ComponentModel.IContainer components = null;

        public FormularioErrosImportacaoArquivo(string erros, int quantidadeRegistros, int quantidadeVlmo)
        {
            InitializeComponent();

            this.Text = LiteralTraduzida("ERRO_IMPORTAR_DADOS").DescricaoLiteral;
            this.textBox1.Text = erros;

            // Only when both counts are zero is nothing importable, so the question is replaced by
            // an invalid-file message and the count labels are blanked.
            if ((quantidadeRegistros == 0) && (quantidadeVlmo == 0))
            {
                this.lblERROS.Text = LiteralTraduzida("ARQUIVO_INVALIDO_NENHUM_REGISTRO_VALIDO").DescricaoLiteral;
                this.lblRegistrosValidos.Text = "";
                this.lblValoresMobiliariosValidos.Text = "";
                this.lblQtdRegistros.Text = "";
                this.lblQtdVlmo.Text = "";
                // Once Sim is hidden, the relabelled Nao button is the only choice, and it still
                // returns DialogResult.No from the Load handler.
                this.btnNao.Text = "Ok";
                this.btnSim.Visible = false;
 
            }
            else
            {
                // For example, counts 0 and 5 take this branch, and the second label ends in " 5".
                this.lblERROS.Text = LiteralTraduzida("EXISTEM_ERROS_ARQUIVO_DESEJA_CONTINUAR").DescricaoLiteral;
                this.lblRegistrosValidos.Text = LiteralTraduzida("REGISTROS_VALIDOS_PARA_IMPORTAR").DescricaoLiteral + " " + quantidadeRegistros.ToString();
                this.lblValoresMobiliariosValidos.Text = LiteralTraduzida("VALORES_MOBILIARIOS_PARA_IMPORTAR").DescricaoLiteral + " " + quantidadeVlmo.ToString();
                // The counts are appended to the description labels, so the separate quantity
                // labels are blanked rather than filled.
                this.lblQtdRegistros.Text = "";
                this.lblQtdVlmo.Text = "";
            }
                
        }

        /// <summary>
        /// Here quantidadeRegistros is displayed as the number of errors that block the import, not
        /// as valid records.
        /// </summary>
        public FormularioErrosImportacaoArquivo(string erros, int quantidadeRegistros)
        {
            InitializeComponent();

            this.Text = LiteralTraduzida("ERRO_IMPORTAR_DADOS").DescricaoLiteral;
            this.textBox1.Text = erros;

            this.lblERROS.Text = "Há inconsistências no arquivo das demonstrações financeiras que impedem a importação dos dados.\n";
            this.lblERROS.Text += "Favor corrigi-los e efetuar nova importação.";
            this.lblRegistrosValidos.Text = "Quantidade de erros que impedem a importação: " + quantidadeRegistros.ToString();
            this.lblQtdRegistros.Text = "";
            this.lblQtdVlmo.Text = "";
            this.lblValoresMobiliariosValidos.Visible = false;
            this.lblQtdRegistros.Visible = false;
            this.lblQtdVlmo.Visible = false;
            // Ok replaces Sim and Nao; it has no DialogResult and closes the form through its
            // Click handler.
            this.btnOk.Visible = true;
            this.btnSim.Visible = false;
            this.btnNao.Visible = false;

        }

        /// <summary>
        /// Assigning these results makes either button close a modally shown form, and the caller
        /// reads Yes or No.
        /// </summary>
        private void FormularioErrosImportacaoArquivo_Load(object sender, EventArgs e)
        {
            this.btnSim.DialogResult = DialogResult.Yes;
            this.btnNao.DialogResult = DialogResult.No;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
       

        #region Virtual Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Container-held components are released only on an explicit dispose, not during
            // finalization.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #endregion
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnSim = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.btnNao = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.lblERROS = new MetroFramework.Controls.MetroLabel();
            this.lblRegistrosValidos = new MetroFramework.Controls.MetroLabel();
            this.lblQtdRegistros = new MetroFramework.Controls.MetroLabel();
            this.lblValoresMobiliariosValidos = new MetroFramework.Controls.MetroLabel();
            this.lblQtdVlmo = new MetroFramework.Controls.MetroLabel();
            this.btnOk = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(12, 54);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(654, 195);
            this.textBox1.TabIndex = 0;
            this.textBox1.WordWrap = false;
            // 
            // btnSim
            // 
            this.btnSim.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSim.ForeColor = System.Drawing.Color.White;
            this.btnSim.Location = new System.Drawing.Point(510, 258);
            this.btnSim.Name = "btnSim";
            this.btnSim.Size = new System.Drawing.Size(75, 20);
            this.btnSim.TabIndex = 1;
            this.btnSim.Text = "Sim";
            this.btnSim.UseCustomBackColor = true;
            this.btnSim.UseCustomForeColor = true;
            this.btnSim.UseSelectable = true;
            // 
            // btnNao
            // 
            this.btnNao.BackColor = System.Drawing.Color.SteelBlue;
            this.btnNao.ForeColor = System.Drawing.Color.White;
            this.btnNao.Location = new System.Drawing.Point(591, 258);
            this.btnNao.Name = "btnNao";
            this.btnNao.Size = new System.Drawing.Size(75, 20);
            this.btnNao.TabIndex = 2;
            this.btnNao.Text = "Nao";
            this.btnNao.UseCustomBackColor = true;
            this.btnNao.UseCustomForeColor = true;
            this.btnNao.UseSelectable = true;
            // 
            // lblERROS
            // 
            this.lblERROS.AutoSize = true;
            this.lblERROS.Location = new System.Drawing.Point(13, 23);
            this.lblERROS.Name = "lblERROS";
            this.lblERROS.Size = new System.Drawing.Size(93, 30);
            this.lblERROS.TabIndex = 3;
            this.lblERROS.Text = "Erros\r\nDesejaContinuar?";
            // 
            // lblRegistrosValidos
            // 
            this.lblRegistrosValidos.AutoSize = true;
            this.lblRegistrosValidos.Location = new System.Drawing.Point(12, 252);
            this.lblRegistrosValidos.Name = "lblRegistrosValidos";
            this.lblRegistrosValidos.Size = new System.Drawing.Size(57, 15);
            this.lblRegistrosValidos.TabIndex = 4;
            this.lblRegistrosValidos.Text = "Registros:";
            // 
            // lblQtdRegistros
            // 
            this.lblQtdRegistros.AutoSize = true;
            this.lblQtdRegistros.Location = new System.Drawing.Point(69, 252);
            this.lblQtdRegistros.Name = "lblQtdRegistros";
            this.lblQtdRegistros.Size = new System.Drawing.Size(36, 15);
            this.lblQtdRegistros.TabIndex = 5;
            this.lblQtdRegistros.Text = "label3";
            // 
            // lblValoresMobiliariosValidos
            // 
            this.lblValoresMobiliariosValidos.AutoSize = true;
            this.lblValoresMobiliariosValidos.Location = new System.Drawing.Point(12, 273);
            this.lblValoresMobiliariosValidos.Name = "lblValoresMobiliariosValidos";
            this.lblValoresMobiliariosValidos.Size = new System.Drawing.Size(36, 15);
            this.lblValoresMobiliariosValidos.TabIndex = 6;
            this.lblValoresMobiliariosValidos.Text = "label4";
            // 
            // lblQtdVlmo
            // 
            this.lblQtdVlmo.AutoSize = true;
            this.lblQtdVlmo.Location = new System.Drawing.Point(69, 273);
            this.lblQtdVlmo.Name = "lblQtdVlmo";
            this.lblQtdVlmo.Size = new System.Drawing.Size(36, 15);
            this.lblQtdVlmo.TabIndex = 7;
            this.lblQtdVlmo.Text = "label5";
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.SteelBlue;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(429, 258);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 20);
            this.btnOk.TabIndex = 8;
            this.btnOk.Text = "Ok";
            this.btnOk.UseCustomBackColor = true;
            this.btnOk.UseCustomForeColor = true;
            this.btnOk.UseSelectable = true;
            this.btnOk.Visible = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FormularioErrosImportacaoArquivo
            // 
            this.Caption = "FormularioErrosImportacaoArquivo";
            this.ClientSize = new System.Drawing.Size(686, 289);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblQtdVlmo);
            this.Controls.Add(this.lblValoresMobiliariosValidos);
            this.Controls.Add(this.lblQtdRegistros);
            this.Controls.Add(this.lblRegistrosValidos);
            this.Controls.Add(this.lblERROS);
            this.Controls.Add(this.btnNao);
            this.Controls.Add(this.btnSim);
            this.Controls.Add(this.textBox1);
            this.Name = "FormularioErrosImportacaoArquivo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FormularioErrosImportacaoArquivo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
