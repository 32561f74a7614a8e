using System;
using System.Drawing;
using System.Windows.Forms;

namespace Torvazo.Formularios.Apresentacao.Controles
{
    partial class FormularioEndereco
    {
        /// <summary>
        /// Abaixo dos campos do editor ficam o grid dos endereços cadastrados e, à direita dele,
        /// os botões.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvEnderecos = new DataGridView();
            this.btnIncluir = new ButtonPadrao();
            this.btnAlterar = new ButtonPadrao();
            this.btnExcluir = new ButtonPadrao();
            this.btnLimpar = new ButtonPadrao();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEnderecos)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvEnderecos
            // 
            this.dgvEnderecos.AllowUserToAddRows = false;
            this.dgvEnderecos.AllowUserToDeleteRows = false;
            this.dgvEnderecos.AllowUserToResizeRows = false;
            this.dgvEnderecos.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvEnderecos.BackgroundColor = Color.White;
            this.dgvEnderecos.Location = new Point(3, 240);
            this.dgvEnderecos.MultiSelect = false;
            this.dgvEnderecos.Name = "dgvEnderecos";
            this.dgvEnderecos.ReadOnly = true;
            this.dgvEnderecos.RowHeadersVisible = false;
            this.dgvEnderecos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvEnderecos.Size = new Size(430, 100);
            this.dgvEnderecos.TabIndex = 15;
            this.dgvEnderecos.CellClick += new DataGridViewCellEventHandler(this.dgvEnderecos_CellClick);
            // 
            // botões
            // 
            this.AdicionarBotao(this.btnIncluir, "btnIncluir", "Incluir", 240, 16, new EventHandler(this.btnIncluir_Click));
            this.AdicionarBotao(this.btnAlterar, "btnAlterar", "Alterar", 266, 17, new EventHandler(this.btnAlterar_Click));
            this.AdicionarBotao(this.btnExcluir, "btnExcluir", "Excluir", 292, 18, new EventHandler(this.btnExcluir_Click));
            this.AdicionarBotao(this.btnLimpar, "btnLimpar", "Limpar", 318, 19, new EventHandler(this.btnLimpar_Click));
            // 
            // FormularioEndereco
            // 
            this.Controls.Add(this.dgvEnderecos);
            this.Name = "FormularioEndereco";
            this.Size = new Size(528, 345);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEnderecos)).EndInit();
            this.ResumeLayout(false);
        }

        private void AdicionarBotao(Button botao, string nome, string texto, int y, int ordem, EventHandler clique)
        {
            botao.Location = new Point(440, y);
            botao.Name = nome;
            botao.Size = new Size(80, 23);
            botao.TabIndex = ordem;
            botao.Text = texto;
            botao.Click += clique;
            this.Controls.Add(botao);
        }

        private DataGridView dgvEnderecos;
        private ButtonPadrao btnIncluir;
        private ButtonPadrao btnAlterar;
        private ButtonPadrao btnExcluir;
        private ButtonPadrao btnLimpar;
    }
}
