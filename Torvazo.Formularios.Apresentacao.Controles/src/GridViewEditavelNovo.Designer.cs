using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Torvazo.Formularios.Apresentacao.Controles
{
    partial class GridViewEditavelNovo
    {
        // Designer do controle: monta os mesmos grupos, botões e grids do GridViewEditavel.
        /// <summary>
        /// Docking follows the order of Controls.Add. The two Bottom groups are added after the
        /// Fill panel, are laid out first, and the panel takes the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle estiloCabecalhoColunas = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloCelulas = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloCabecalhoLinhas = new DataGridViewCellStyle();
            this.gbxInconsistencias = new GroupBox();
            this.dgvMensagens = new DataGridView();
            this.gbxBotoes = new GroupBox();
            this.btnValidar = new Button();
            this.btnContrairExpandir = new Button();
            this.pnlGrid = new Panel();
            this.gbxGrid = new GroupBox();
            this.dgvEditavel = new DataGridView();
            ((ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.gbxInconsistencias.SuspendLayout();
            ((ISupportInitialize)(this.dgvMensagens)).BeginInit();
            this.gbxBotoes.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.gbxGrid.SuspendLayout();
            ((ISupportInitialize)(this.dgvEditavel)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxInconsistencias
            // 
            this.gbxInconsistencias.Controls.Add(this.dgvMensagens);
            this.gbxInconsistencias.Dock = DockStyle.Bottom;
            this.gbxInconsistencias.Location = new Point(0, 317);
            this.gbxInconsistencias.Name = "gbxInconsistencias";
            this.gbxInconsistencias.Size = new Size(650, 126);
            this.gbxInconsistencias.TabIndex = 13;
            this.gbxInconsistencias.TabStop = false;
            this.gbxInconsistencias.Tag = "INCONSISTENCIAS";
            this.gbxInconsistencias.Text = "Inconsistências";
            // 
            // dgvMensagens
            // 
            this.dgvMensagens.AllowUserToAddRows = false;
            this.dgvMensagens.AllowUserToDeleteRows = false;
            this.dgvMensagens.AllowUserToResizeRows = false;
            this.dgvMensagens.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvMensagens.BorderStyle = BorderStyle.None;
            this.dgvMensagens.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMensagens.ColumnHeadersVisible = false;
            this.dgvMensagens.Dock = DockStyle.Fill;
            this.dgvMensagens.Location = new Point(3, 16);
            this.dgvMensagens.MultiSelect = false;
            this.dgvMensagens.Name = "dgvMensagens";
            this.dgvMensagens.ReadOnly = true;
            this.dgvMensagens.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvMensagens.Size = new Size(644, 107);
            this.dgvMensagens.TabIndex = 14;
            this.dgvMensagens.Visible = false;
            this.dgvMensagens.CellClick += new DataGridViewCellEventHandler(this.dgvMensagens_CellClick);
            // 
            // gbxBotoes
            // 
            this.gbxBotoes.Controls.Add(this.btnValidar);
            this.gbxBotoes.Controls.Add(this.btnContrairExpandir);
            this.gbxBotoes.Dock = DockStyle.Bottom;
            this.gbxBotoes.Location = new Point(0, 274);
            this.gbxBotoes.Name = "gbxBotoes";
            this.gbxBotoes.Size = new Size(650, 43);
            this.gbxBotoes.TabIndex = 18;
            this.gbxBotoes.TabStop = false;
            // 
            // btnValidar
            // 
            this.btnValidar.BackColor = Color.Transparent;
            this.btnValidar.FlatAppearance.BorderSize = 0;
            this.btnValidar.FlatStyle = FlatStyle.Flat;
            this.btnValidar.Image = Torvazo.Formularios.Apresentacao.Controles.Properties.Resources.Validar;
            this.btnValidar.Location = new Point(37, 9);
            this.btnValidar.Name = "btnValidar";
            this.btnValidar.Size = new Size(25, 25);
            this.btnValidar.TabIndex = 15;
            this.btnValidar.UseVisualStyleBackColor = false;
            this.btnValidar.Click += new EventHandler(this.btnValidar_Click);
            // 
            // btnContrairExpandir
            // 
            this.btnContrairExpandir.BackColor = Color.Transparent;
            this.btnContrairExpandir.FlatAppearance.BorderSize = 0;
            this.btnContrairExpandir.FlatStyle = FlatStyle.Flat;
            this.btnContrairExpandir.Image = Torvazo.Formularios.Apresentacao.Controles.Properties.Resources.Contrair;
            this.btnContrairExpandir.Location = new Point(6, 10);
            this.btnContrairExpandir.Name = "btnContrairExpandir";
            this.btnContrairExpandir.Size = new Size(25, 25);
            this.btnContrairExpandir.TabIndex = 16;
            this.btnContrairExpandir.UseVisualStyleBackColor = false;
            this.btnContrairExpandir.Click += new EventHandler(this.btnContrair_Click);
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.gbxGrid);
            this.pnlGrid.Dock = DockStyle.Fill;
            this.pnlGrid.Location = new Point(0, 0);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new Size(650, 274);
            this.pnlGrid.TabIndex = 19;
            // 
            // gbxGrid
            // 
            this.gbxGrid.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.gbxGrid.Controls.Add(this.dgvEditavel);
            this.gbxGrid.Dock = DockStyle.Fill;
            this.gbxGrid.Font = new Font("Microsoft Sans Serif", 9.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gbxGrid.Location = new Point(0, 0);
            this.gbxGrid.Name = "gbxGrid";
            this.gbxGrid.Size = new Size(650, 274);
            this.gbxGrid.TabIndex = 15;
            this.gbxGrid.TabStop = false;
            this.gbxGrid.Text = "(Reais Mil)";
            // 
            // dgvEditavel
            // 
            this.dgvEditavel.AllowUserToAddRows = false;
            this.dgvEditavel.AllowUserToDeleteRows = false;
            this.dgvEditavel.AllowUserToResizeRows = false;
            this.dgvEditavel.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvEditavel.BorderStyle = BorderStyle.None;
            estiloCabecalhoColunas.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCabecalhoColunas.BackColor = SystemColors.Control;
            estiloCabecalhoColunas.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            estiloCabecalhoColunas.ForeColor = SystemColors.WindowText;
            estiloCabecalhoColunas.SelectionBackColor = SystemColors.Highlight;
            estiloCabecalhoColunas.SelectionForeColor = SystemColors.HighlightText;
            estiloCabecalhoColunas.WrapMode = DataGridViewTriState.True;
            this.dgvEditavel.ColumnHeadersDefaultCellStyle = estiloCabecalhoColunas;
            this.dgvEditavel.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            estiloCelulas.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCelulas.BackColor = SystemColors.Window;
            estiloCelulas.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            estiloCelulas.ForeColor = SystemColors.ControlText;
            estiloCelulas.SelectionBackColor = SystemColors.Highlight;
            estiloCelulas.SelectionForeColor = SystemColors.HighlightText;
            estiloCelulas.WrapMode = DataGridViewTriState.False;
            this.dgvEditavel.DefaultCellStyle = estiloCelulas;
            this.dgvEditavel.Dock = DockStyle.Fill;
            this.dgvEditavel.Location = new Point(3, 18);
            this.dgvEditavel.MultiSelect = false;
            this.dgvEditavel.Name = "dgvEditavel";
            estiloCabecalhoLinhas.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCabecalhoLinhas.BackColor = SystemColors.Control;
            estiloCabecalhoLinhas.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            estiloCabecalhoLinhas.ForeColor = SystemColors.WindowText;
            estiloCabecalhoLinhas.SelectionBackColor = SystemColors.Highlight;
            estiloCabecalhoLinhas.SelectionForeColor = SystemColors.HighlightText;
            estiloCabecalhoLinhas.WrapMode = DataGridViewTriState.True;
            this.dgvEditavel.RowHeadersDefaultCellStyle = estiloCabecalhoLinhas;
            this.dgvEditavel.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgvEditavel.Size = new Size(644, 253);
            this.dgvEditavel.TabIndex = 13;
            this.dgvEditavel.CellLeave += new DataGridViewCellEventHandler(this.dgvEditavel_CellLeave);
            this.dgvEditavel.CellValueChanged += new DataGridViewCellEventHandler(this.dgvEditavel_CellValueChanged);
            this.dgvEditavel.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dgvEditavel_RowPostPaint);
            this.dgvEditavel.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgvEditavel_CellFormatting);
            this.dgvEditavel.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dgvEditavel_RowsAdded);
            this.dgvEditavel.CellClick += new DataGridViewCellEventHandler(this.dgvEditavel_CellClick);
            this.dgvEditavel.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dgvEditavel_EditingControlShowing);
            this.dgvEditavel.DataError += new DataGridViewDataErrorEventHandler(this.dgvEditavel_DataError);
            this.dgvEditavel.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.dgvEditavel_RowsRemoved);
            this.dgvEditavel.SelectionChanged += new EventHandler(this.dgvEditavel_SelectionChanged);
            this.dgvEditavel.RowStateChanged += new DataGridViewRowStateChangedEventHandler(this.dgvEditavel_RowStateChanged);
            // 
            // GridViewEditavelNovo
            // 
            this.AutoSize = true;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.gbxBotoes);
            this.Controls.Add(this.gbxInconsistencias);
            this.Name = "GridViewEditavelNovo";
            this.Size = new Size(650, 443);
            this.Load += new EventHandler(this.GridViewEditavelNovo_Load);
            ((ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.gbxInconsistencias.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvMensagens)).EndInit();
            this.gbxBotoes.ResumeLayout(false);
            this.pnlGrid.ResumeLayout(false);
            this.gbxGrid.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvEditavel)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
