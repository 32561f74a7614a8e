/*
 * Declares the security-holder count form's controls and its shared row state, and builds the
 * layout. The layout is a group with a security combo and three numeric count boxes, placed above
 * a grid and a save button. It also wires the combo, box, button, Load and Shown events to the
 * form's handlers.
 */
namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioNumeroTitularesValoresMobiliarios
    {
        private System.Windows.Forms.GroupBox grpTitulares;
        private Controles.TextBoxNumerico mtxtNumeroInvestidor;
        private System.Windows.Forms.Label lblInvestidoresInstitucionais;
        private Controles.TextBoxNumerico mtxtNumeroPessoaJuridica;
        private System.Windows.Forms.Label lblPessoasJuridicas;
        private Controles.TextBoxNumerico mtxtNumeroPessoaFisica;
        private System.Windows.Forms.Label lblPessoasFisicas;
        private Controles.ComboBoxPadrao cboValorMobiliario;
        private System.Windows.Forms.Label lblValorMobiliario;
        private System.Windows.Forms.GroupBox gpbGrid;
        private Controles.GridViewCustomizado gdvTitulares;
        private System.Windows.Forms.Button btnSalvar;

        /// <summary>
        /// Grid rows as display strings. A BindingList raises change notifications when rows are
        /// added or replaced by index.
        /// </summary>
        private System.ComponentModel.BindingList<EspelhoNumeroTitulares> espelhoList = new System.ComponentModel.BindingList<EspelhoNumeroTitulares>();
        /// <summary>
        /// Copied from the gerenciador's HouveAlteracao after each edit and cleared only after a
        /// successful save.
        /// </summary>
        private bool _houveAlteracao = false;

        /// <summary>
        /// Index into espelhoList of the row being edited; -1 means a new entry, with blank fields,
        /// that is appended when saved.
        /// </summary>
        private int _linhaSelecionada = -1;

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
            this.grpTitulares = new System.Windows.Forms.GroupBox();
            this.lblValorMobiliario = new System.Windows.Forms.Label();
            this.cboValorMobiliario = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblPessoasFisicas = new System.Windows.Forms.Label();
            this.mtxtNumeroPessoaFisica = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.mtxtNumeroPessoaJuridica = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.lblPessoasJuridicas = new System.Windows.Forms.Label();
            this.mtxtNumeroInvestidor = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.lblInvestidoresInstitucionais = new System.Windows.Forms.Label();
            this.gpbGrid = new System.Windows.Forms.GroupBox();
            this.gdvTitulares = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.btnSalvar = new System.Windows.Forms.Button();
            this.grpTitulares.SuspendLayout();
            this.gpbGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpTitulares
            // 
            this.grpTitulares.Controls.Add(this.mtxtNumeroInvestidor);
            this.grpTitulares.Controls.Add(this.lblInvestidoresInstitucionais);
            this.grpTitulares.Controls.Add(this.mtxtNumeroPessoaJuridica);
            this.grpTitulares.Controls.Add(this.lblPessoasJuridicas);
            this.grpTitulares.Controls.Add(this.mtxtNumeroPessoaFisica);
            this.grpTitulares.Controls.Add(this.lblPessoasFisicas);
            this.grpTitulares.Controls.Add(this.cboValorMobiliario);
            this.grpTitulares.Controls.Add(this.lblValorMobiliario);
            this.grpTitulares.Location = new System.Drawing.Point(12, 12);
            this.grpTitulares.Name = "grpTitulares";
            this.grpTitulares.Size = new System.Drawing.Size(554, 141);
            this.grpTitulares.TabIndex = 0;
            this.grpTitulares.TabStop = false;
            this.grpTitulares.Text = "Número de titulares em ";
            // 
            // lblValorMobiliario
            // 
            this.lblValorMobiliario.AutoSize = true;
            this.lblValorMobiliario.Location = new System.Drawing.Point(6, 22);
            this.lblValorMobiliario.Name = "lblValorMobiliario";
            this.lblValorMobiliario.Size = new System.Drawing.Size(77, 13);
            this.lblValorMobiliario.TabIndex = 0;
            this.lblValorMobiliario.Text = "Valor mobiliário";
            // 
            // cboValorMobiliario
            // 
            this.cboValorMobiliario.FormattingEnabled = true;
            this.cboValorMobiliario.Location = new System.Drawing.Point(6, 38);
            this.cboValorMobiliario.Name = "cboValorMobiliario";
            this.cboValorMobiliario.Size = new System.Drawing.Size(350, 21);
            this.cboValorMobiliario.TabIndex = 1;
            this.cboValorMobiliario.SelectedIndexChanged += new System.EventHandler(this.cboValorMobiliario_SelectedIndexChanged);
            // 
            // lblPessoasFisicas
            // 
            this.lblPessoasFisicas.AutoSize = true;
            this.lblPessoasFisicas.Location = new System.Drawing.Point(6, 73);
            this.lblPessoasFisicas.Name = "lblPessoasFisicas";
            this.lblPessoasFisicas.Size = new System.Drawing.Size(84, 13);
            this.lblPessoasFisicas.TabIndex = 2;
            this.lblPessoasFisicas.Text = "Pessoas Físicas";
            // 
            // mtxtNumeroPessoaFisica
            // 
            this.mtxtNumeroPessoaFisica.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mtxtNumeroPessoaFisica.Location = new System.Drawing.Point(6, 89);
            this.mtxtNumeroPessoaFisica.MaxLength = 18;
            this.mtxtNumeroPessoaFisica.Name = "mtxtNumeroPessoaFisica";
            this.mtxtNumeroPessoaFisica.Size = new System.Drawing.Size(174, 20);
            this.mtxtNumeroPessoaFisica.TabIndex = 3;
            this.mtxtNumeroPessoaFisica.Leave += new System.EventHandler(this.mtxtNumeroPessoaFisica_Leave);
            // 
            // mtxtNumeroPessoaJuridica
            // 
            this.mtxtNumeroPessoaJuridica.Location = new System.Drawing.Point(186, 89);
            this.mtxtNumeroPessoaJuridica.MaxLength = 18;
            this.mtxtNumeroPessoaJuridica.Name = "mtxtNumeroPessoaJuridica";
            this.mtxtNumeroPessoaJuridica.Size = new System.Drawing.Size(174, 20);
            this.mtxtNumeroPessoaJuridica.TabIndex = 5;
            this.mtxtNumeroPessoaJuridica.Leave += new System.EventHandler(this.mtxtNumeroPessoaJuridica_Leave);
            // 
            // lblPessoasJuridicas
            // 
            this.lblPessoasJuridicas.AutoSize = true;
            this.lblPessoasJuridicas.Location = new System.Drawing.Point(183, 73);
            this.lblPessoasJuridicas.Name = "lblPessoasJuridicas";
            this.lblPessoasJuridicas.Size = new System.Drawing.Size(93, 13);
            this.lblPessoasJuridicas.TabIndex = 4;
            this.lblPessoasJuridicas.Text = "Pessoas Jurídicas";
            // 
            // mtxtNumeroInvestidor
            // 
            this.mtxtNumeroInvestidor.Location = new System.Drawing.Point(366, 89);
            this.mtxtNumeroInvestidor.MaxLength = 18;
            this.mtxtNumeroInvestidor.Name = "mtxtNumeroInvestidor";
            this.mtxtNumeroInvestidor.Size = new System.Drawing.Size(174, 20);
            this.mtxtNumeroInvestidor.TabIndex = 7;
            this.mtxtNumeroInvestidor.Leave += new System.EventHandler(this.mtxtNumeroInvestidor_Leave);
            // 
            // lblInvestidoresInstitucionais
            // 
            this.lblInvestidoresInstitucionais.AutoSize = true;
            this.lblInvestidoresInstitucionais.Location = new System.Drawing.Point(363, 73);
            this.lblInvestidoresInstitucionais.Name = "lblInvestidoresInstitucionais";
            this.lblInvestidoresInstitucionais.Size = new System.Drawing.Size(128, 13);
            this.lblInvestidoresInstitucionais.TabIndex = 6;
            this.lblInvestidoresInstitucionais.Text = "Investidores Institucionais";
            // 
            // gpbGrid
            // 
            this.gpbGrid.Controls.Add(this.gdvTitulares);
            this.gpbGrid.Location = new System.Drawing.Point(12, 159);
            this.gpbGrid.Name = "gpbGrid";
            this.gpbGrid.Size = new System.Drawing.Size(554, 197);
            this.gpbGrid.TabIndex = 1;
            this.gpbGrid.TabStop = false;
            // 
            // gdvTitulares
            // 
            this.gdvTitulares.BackColor = System.Drawing.Color.Transparent;
            this.gdvTitulares.DataGridDataSource = null;
            this.gdvTitulares.EstaCarregando = false;
            this.gdvTitulares.Location = new System.Drawing.Point(6, 19);
            this.gdvTitulares.MensagemErro = "CERTEZA_EXCLUIR";
            this.gdvTitulares.Name = "gdvTitulares";
            this.gdvTitulares.Size = new System.Drawing.Size(534, 162);
            this.gdvTitulares.TabIndex = 2;
            this.gdvTitulares.TituloMensagemErro = "EXCLUIR_ITEM";
            this.gdvTitulares.UseSelectable = true;
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(477, 369);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(75, 23);
            this.btnSalvar.TabIndex = 2;
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.UseVisualStyleBackColor = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // FormularioNumeroTitularesValoresMobiliarios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(576, 404);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.gpbGrid);
            this.Controls.Add(this.grpTitulares);
            this.Name = "FormularioNumeroTitularesValoresMobiliarios";
            this.Text = "Formulário Número de Titulares Valores Mobiliários";
            this.Load += new System.EventHandler(this.FormularioNumeroTitularesValoresMobiliarios_Load);
            this.Shown += new System.EventHandler(this.FormularioNumeroTitularesValoresMobiliarios_Shown);
            this.grpTitulares.ResumeLayout(false);
            this.grpTitulares.PerformLayout();
            this.gpbGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
