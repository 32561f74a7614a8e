using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Torvazo.Formularios.Apresentacao.Controles
{
    partial class GridViewCustomizado
    {
        /// <summary>
        /// O grid ocupa o controle e a faixa dos botões fica embaixo, com Salvar à direita.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvCustomizado = new DataGridView();
            this.pnlBotoes = new FlowLayoutPanel();
            this.btnSalvar = new ButtonPadrao();
            this.btnExcluir = new ButtonPadrao();
            this.btnIncluir = new ButtonPadrao();
            ((ISupportInitialize)(this.dgvCustomizado)).BeginInit();
            this.pnlBotoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvCustomizado
            // 
            this.dgvCustomizado.AllowUserToAddRows = false;
            this.dgvCustomizado.AllowUserToDeleteRows = false;
            this.dgvCustomizado.AllowUserToResizeRows = false;
            this.dgvCustomizado.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvCustomizado.BackgroundColor = Color.White;
            this.dgvCustomizado.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCustomizado.Dock = DockStyle.Fill;
            this.dgvCustomizado.MultiSelect = false;
            this.dgvCustomizado.Name = "dgvCustomizado";
            this.dgvCustomizado.ReadOnly = true;
            this.dgvCustomizado.RowHeadersVisible = false;
            this.dgvCustomizado.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvCustomizado.TabIndex = 0;
            this.dgvCustomizado.CellClick += new DataGridViewCellEventHandler(this.dgvCustomizado_CellClick);
            this.dgvCustomizado.ColumnAdded += new DataGridViewColumnEventHandler(this.dgvCustomizado_ColumnAdded);
            this.dgvCustomizado.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvCustomizado_DataBindingComplete);
            this.dgvCustomizado.DataError += new DataGridViewDataErrorEventHandler(this.dgvCustomizado_DataError);
            this.dgvCustomizado.HandleCreated += new EventHandler(this.dgvCustomizado_HandleCreated);
            this.dgvCustomizado.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dgvCustomizado_RowsAdded);
            this.dgvCustomizado.RowStateChanged += new DataGridViewRowStateChangedEventHandler(this.dgvCustomizado_RowStateChanged);
            this.dgvCustomizado.SelectionChanged += new EventHandler(this.dgvCustomizado_SelectionChanged);
            // 
            // pnlBotoes
            // 
            this.pnlBotoes.Controls.Add(this.btnSalvar);
            this.pnlBotoes.Controls.Add(this.btnExcluir);
            this.pnlBotoes.Controls.Add(this.btnIncluir);
            this.pnlBotoes.Dock = DockStyle.Bottom;
            this.pnlBotoes.FlowDirection = FlowDirection.RightToLeft;
            this.pnlBotoes.Height = 30;
            this.pnlBotoes.Name = "pnlBotoes";
            this.pnlBotoes.TabIndex = 1;
            // 
            // btnSalvar
            // 
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new Size(75, 23);
            this.btnSalvar.TabIndex = 3;
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.Click += new EventHandler(this.btnSalvar_Click);
            // 
            // btnExcluir
            // 
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.Size = new Size(75, 23);
            this.btnExcluir.TabIndex = 2;
            this.btnExcluir.Text = "Excluir";
            this.btnExcluir.Click += new EventHandler(this.btnExcluir_Click);
            // 
            // btnIncluir
            // 
            this.btnIncluir.Name = "btnIncluir";
            this.btnIncluir.Size = new Size(75, 23);
            this.btnIncluir.TabIndex = 1;
            this.btnIncluir.Text = "Incluir";
            this.btnIncluir.Click += new EventHandler(this.btnIncluir_Click);
            // 
            // GridViewCustomizado
            // 
            this.Controls.Add(this.dgvCustomizado);
            this.Controls.Add(this.pnlBotoes);
            this.Name = "GridViewCustomizado";
            this.Size = new Size(500, 200);
            this.Load += new EventHandler(this.GridViewCustomizado_Load);
            this.Layout += new LayoutEventHandler(this.GridViewCustomizado_Layout);
            ((ISupportInitialize)(this.dgvCustomizado)).EndInit();
            this.pnlBotoes.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DataGridView dgvCustomizado;
        private FlowLayoutPanel pnlBotoes;
        private ButtonPadrao btnSalvar;
        private ButtonPadrao btnExcluir;
        private ButtonPadrao btnIncluir;
    }
}
