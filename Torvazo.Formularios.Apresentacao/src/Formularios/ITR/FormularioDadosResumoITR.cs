/*
 * Shows one document's financial summary in two read-only grids. On Load, PopularObjetos takes the
 * current document from the FormularioMdi parent and gets its summary entries from
 * ResumoInformacaoFinanceiraDemonstracaoFinanceiraGerenciador. It sorts each entry into an
 * individual or a consolidated DataTable by its information-type code. It binds each table that
 * has rows to its grid, renames the headers, and uses a period end date as the value column
 * header. Save and delete throw, clearing does nothing, and the form never reports changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Interface;
using MetroFramework.Controls;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;


namespace Torvazo.Formularios.Apresentacao.Formularios.ITR
{
    /// <summary>
    /// Read-only view of one document's financial summary, split into an individual grid and a
    /// consolidated grid.
    /// </summary>
    public class FormularioDadosResumoITR : FormularioBase, IFormulario
    {
        private DataGridView dgvIndividual;
        private DataGridView dgvConsolidado;
        private MetroLabel lblIndividual;
        private MetroLabel lblConsolidado;
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose only reaches
        /// base.Dispose.
        /// </summary>
        private IContainer components = null;

        #region Construtor
        public FormularioDadosResumoITR()
            : base()
        {
            InitializeComponent();
        }

        #endregion

        #region Novo Código

        /// <summary>
        /// Null until PopularObjetos runs on Load, and then holds the document returned by the MDI
        /// parent.
        /// </summary>
        private Documento _documento = null;

        #region IFormulario Members

        /// <summary>
        /// Throws a plain Exception on every call; the grids are read-only and there is nothing to
        /// persist.
        /// </summary>
        public void Salvar()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Throws a plain Exception on every call, like Salvar.
        /// </summary>
        public void Excluir()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Does nothing, so the grids keep their bound tables.
        /// </summary>
        public void Limpar()
        {
        }

        /// <summary>
        /// The bool returned by the inherited Validate is discarded, so callers cannot learn the
        /// outcome from this method.
        /// </summary>
        public void Validar()
        {
            Validate();
        }

        /// <summary>
        /// Always reports no pending changes.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return false; }
        }

        #endregion

        #endregion

        #region Eventos

        /// <summary>
        /// Wired to Load in InitializeComponent, so the grids fill once each time the form loads.
        /// </summary>
        private void FormularioDadosResumoITR_Load(object sender, EventArgs e)
        {
            PopularObjetos();
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Runs on Load. The form must be an MDI child of FormularioMdi, because the document comes
        /// from that parent.
        /// </summary>
        private void PopularObjetos()
        {
            _documento = new Documento();
            // The Documento created on the previous line is replaced at once. The cast throws if
            // the parent is another form type, and the call throws if MdiParent is null.
            _documento = ((FormularioMdi)MdiParent).ConversorDocumento();

            // The document number is passed both to the manager's constructor and to ListarResumo.
            ResumoInformacaoFinanceiraDemonstracaoFinanceiraGerenciador rif = new ResumoInformacaoFinanceiraDemonstracaoFinanceiraGerenciador(_documento.NumeroSequencialDocumento);
            IList<ResumoInformacaoFinanceiraDemonstracaoFinanceira> resumo = rif.ListarResumo(_documento.NumeroSequencialDocumento);

            // The grids have no designer columns. Clearing drops any previously generated columns
            // before the grids are bound again.
            dgvIndividual.Columns.Clear();
            dgvConsolidado.Columns.Clear();

            // Columns.Add with only a name makes string columns, so the value is stored as already
            // formatted text, not as a number.
            DataTable dtIndividual = new DataTable();
            DataTable dtConsolidado = new DataTable();

            dtIndividual.Columns.Add("DescricaoResumo");
            dtIndividual.Columns.Add("ValorResumo");
            dtIndividual.Columns.Add("TextoFormulaResumo");

            dtConsolidado.Columns.Add("DescricaoResumo");
            dtConsolidado.Columns.Add("ValorResumo");
            dtConsolidado.Columns.Add("TextoFormulaResumo");

            // periodoI and periodoC use String.Empty to mean that no row of that kind has been
            // seen yet.
            DataRow _row;
            String periodoI = String.Empty;
            String periodoC = String.Empty;

            foreach (ResumoInformacaoFinanceiraDemonstracaoFinanceira r in resumo)
            {
                // Only code "1" goes to the individual table. Every other code, including null,
                // goes to the consolidated table.
                if (r.ResumoPlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira == "1")
                {
                    _row = dtIndividual.NewRow();
                    // TextoFormulaResumo must contain a '|'. The text before it is the
                    // description, and the text after it, up to any next '|', is the formula.
                    // Without a '|', index [1] throws.
                    _row["DescricaoResumo"] = r.ResumoPlanoConta.TextoFormulaResumo.Split('|')[0].ToString();
                    // Gives two decimals, no grouping and the culture's decimal mark: 1234.5
                    // becomes "1234.50" and 0.5 becomes "0.50".
                    _row["ValorResumo"] = r.ValorResumo.ToString("#0.00");
                    _row["TextoFormulaResumo"] = r.ResumoPlanoConta.TextoFormulaResumo.Split('|')[1].ToString();
                    dtIndividual.Rows.Add(_row);

                    // The value column header takes the end date of the first individual row only.
                    // Later rows' dates are not compared.
                    periodoI = periodoI == String.Empty ? r.PeriodoDemonstracaoFinanceira.DataFimPeriodo.ToString("dd/MM/yyyy") : periodoI;
                }
                else
                {
                    // Mirrors the individual branch. Every entry whose code is not "1" lands here
                    // and needs the same '|' in its formula text.
                    _row = dtConsolidado.NewRow();
                    _row["DescricaoResumo"] = r.ResumoPlanoConta.TextoFormulaResumo.Split('|')[0].ToString();
                    _row["ValorResumo"] = r.ValorResumo.ToString("#0.00");
                    _row["TextoFormulaResumo"] = r.ResumoPlanoConta.TextoFormulaResumo.Split('|')[1].ToString();
                    dtConsolidado.Rows.Add(_row);

                    // As with periodoI, only the first consolidated row sets the header date.
                    periodoC = periodoC == String.Empty ? r.PeriodoDemonstracaoFinanceira.DataFimPeriodo.ToString("dd/MM/yyyy") : periodoC;
                }
            }

            // An empty table is never bound. The grid then stays without columns, and the header
            // renames, which need bound columns, are skipped.
            if (dtIndividual.Rows.Count > 0)
            {
                // Binding auto-generates one grid column per DataTable column under the same name,
                // and the Columns["..."] lookups below rely on those names.
                dgvIndividual.DataSource = dtIndividual;
                dgvIndividual.Columns["DescricaoResumo"].HeaderText = "Descrição";
                dgvIndividual.Columns["ValorResumo"].HeaderText = periodoI;
                dgvIndividual.Columns["TextoFormulaResumo"].HeaderText = "Fórmula";
            }

            if (dtConsolidado.Rows.Count > 0)
            {
                // Same binding and renaming as the individual grid, using the consolidated period
                // date.
                dgvConsolidado.DataSource = dtConsolidado;
                dgvConsolidado.Columns["DescricaoResumo"].HeaderText = "Descrição";
                dgvConsolidado.Columns["ValorResumo"].HeaderText = periodoC;
                dgvConsolidado.Columns["TextoFormulaResumo"].HeaderText = "Fórmula";
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes components only when it exists, then always lets the base class dispose the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two read-only grids of equal size stacked vertically, each with a label above it.
        /// It also wraps the inherited ProvedorErro in BeginInit/EndInit and wires the Load
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvIndividual = new DataGridView();
            this.dgvConsolidado = new DataGridView();
            this.lblIndividual = new MetroLabel();
            this.lblConsolidado = new MetroLabel();
            ((ISupportInitialize)(this.ProvedorErro)).BeginInit();
            ((ISupportInitialize)(this.dgvIndividual)).BeginInit();
            ((ISupportInitialize)(this.dgvConsolidado)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvIndividual
            // 
            this.dgvIndividual.AllowUserToAddRows = false;
            this.dgvIndividual.AllowUserToDeleteRows = false;
            this.dgvIndividual.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvIndividual.Location = new Point(12, 24);
            this.dgvIndividual.Name = "dgvIndividual";
            this.dgvIndividual.ReadOnly = true;
            this.dgvIndividual.Size = new Size(721, 296);
            this.dgvIndividual.TabIndex = 0;
            // 
            // dgvConsolidado
            // 
            this.dgvConsolidado.AllowUserToAddRows = false;
            this.dgvConsolidado.AllowUserToDeleteRows = false;
            this.dgvConsolidado.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvConsolidado.Location = new Point(12, 356);
            this.dgvConsolidado.Name = "dgvConsolidado";
            this.dgvConsolidado.ReadOnly = true;
            this.dgvConsolidado.Size = new Size(721, 296);
            this.dgvConsolidado.TabIndex = 1;
            // 
            // lblIndividual
            // 
            this.lblIndividual.AutoSize = true;
            this.lblIndividual.Location = new Point(13, 5);
            this.lblIndividual.Name = "lblIndividual";
            this.lblIndividual.Size = new Size(55, 13);
            this.lblIndividual.TabIndex = 2;
            this.lblIndividual.Text = "Individual:";
            // 
            // lblConsolidado
            // 
            this.lblConsolidado.AutoSize = true;
            this.lblConsolidado.Location = new Point(13, 340);
            this.lblConsolidado.Name = "lblConsolidado";
            this.lblConsolidado.Size = new Size(68, 13);
            this.lblConsolidado.TabIndex = 3;
            this.lblConsolidado.Text = "Consolidado:";
            // 
            // FormularioDadosResumoITR
            // 
            this.ClientSize = new Size(745, 664);
            this.Controls.Add(this.lblConsolidado);
            this.Controls.Add(this.lblIndividual);
            this.Controls.Add(this.dgvConsolidado);
            this.Controls.Add(this.dgvIndividual);
            this.Name = "FormularioDadosResumoITR";
            this.Caption = "FormularioDadosResumoITR";
            this.Load += new EventHandler(this.FormularioDadosResumoITR_Load);
            ((ISupportInitialize)(this.ProvedorErro)).EndInit();
            ((ISupportInitialize)(this.dgvIndividual)).EndInit();
            ((ISupportInitialize)(this.dgvConsolidado)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
