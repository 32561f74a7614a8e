/*
 * Builds a checkable tree of one document's financial statements by copying the matching branch of
 * the main window's accordion tree, then exports the checked statements to an Excel workbook or a
 * tab-separated text file. Load copies the tree, and a user's check spreads to the nodes below it.
 * Each export button then collects the checked statement nodes in tree order and turns each one
 * into a header row plus one row per account. The rows are written with Excel automation or with
 * File.WriteAllLines. A statement node's Tag holds the pipe-separated FormularioAbrir string,
 * which later supplies the listing parameters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Excel = Microsoft.Office.Interop.Excel;

namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    /// <summary>
    /// Janela de seleção da exportação de um documento ITR ou DFP para Excel ou texto; a janela
    /// principal reaproveita a mesma janela enquanto o documento selecionado for o mesmo. Mostra as
    /// demonstrações financeiras do documento, nos grupos da árvore da janela principal, com caixas de
    /// marcação; as demonstrações marcadas vão, uma linha por conta, para a planilha Excel ou para o
    /// arquivo texto informado.
    /// </summary>
    public class SelecaoExportacaoExcelTxt : FormularioBase
    {
        /// <summary>
        /// Início do FormularioAbrir dos quadros que abrem a tela das demonstrações financeiras
        /// (tela|tipo de informação|tipo de demonstração|período).
        /// </summary>
        private const string FORMULARIO_DEMONSTRACAO_FINANCEIRA = "ITR.FormularioDemonstracaoFinanceiraITR|";

        /// <summary>
        /// Set only by the constructor, so one window always serves a single document.
        /// </summary>
        private long _numeroSequencialDocumento;

        public long NumeroSequencialDocumento
        {
            get { return _numeroSequencialDocumento; }
        }

        public SelecaoExportacaoExcelTxt(long numeroSequencialDocumento)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;

            InitializeComponent();

            // InitializeComponent must run first, because it creates the tooltip and the buttons
            // used here.
            metroToolTip.SetToolTip(btnExcel, LiteralTraduzida("OFFICE_FILES").DescricaoLiteral.Trim());
            metroToolTip.SetToolTip(btnTxt, LiteralTraduzida("TEXT_FILES").DescricaoLiteral.Trim());
            metroToolTip.SetToolTip(btnProcurar, LiteralTraduzida("SALVAR_ARQUIVO_EXPORTAR").DescricaoLiteral.Trim());
        }

        #region Métodos

        /// <summary>
        /// Copia o nó da árvore da janela principal para a árvore de seleção quando é uma demonstração
        /// financeira, com o seu FormularioAbrir na Tag, ou um grupo com demonstrações abaixo dele.
        /// </summary>
        private void AdicionarNo(TreeNodeCollection destino, TreeNodeGrupoQuadroCampoSubCampo origem)
        {
            TreeNode no = new TreeNode(origem.Text);
            // A node that fails this test keeps a null Tag, so it can never be exported by itself.
            if (origem.FormularioAbrir != null && origem.FormularioAbrir.StartsWith(FORMULARIO_DEMONSTRACAO_FINANCEIRA))
                no.Tag = origem.FormularioAbrir;

            // Recursion builds the copy from the bottom up. Child nodes of any other TreeNode type
            // are skipped.
            foreach (TreeNode filho in origem.Nodes)
            {
                if (filho is TreeNodeGrupoQuadroCampoSubCampo)
                    AdicionarNo(no.Nodes, (TreeNodeGrupoQuadroCampoSubCampo)filho);
            }

            // A group is kept only if something below it survived. For example, a group holding
            // one statement and one plain field keeps a single child, while a group holding only
            // plain fields is dropped.
            if (no.Tag != null || no.Nodes.Count > 0)
                destino.Add(no);
        }

        private void Carregar()
        {
            // The window must be shown as an MDI child of FormularioMdi; otherwise this cast or
            // the next call fails.
            FormularioMdi formularioMdi = (FormularioMdi)this.MdiParent;
            TreeView arvoreDocumentos = formularioMdi.GetTreeViewAccordionMenu(formularioMdi._codigoNORROVIOSelected);
            // If the document is not found in the tree, the selection tree stays empty, and every
            // export then shows the selection message.
            TreeNodeGrupoQuadroCampoSubCampo noDocumento = SelecaoRelatorio.RetornarNoDocumento(arvoreDocumentos.Nodes, _numeroSequencialDocumento);

            if (noDocumento != null)
                AdicionarNo(tvExportacao.Nodes, noDocumento);

            tvExportacao.ExpandAll();
        }

        /// <summary>
        /// Depth-first and pre-order, so the statement blocks come out in the order they appear in
        /// the tree. Descent goes on under unchecked groups, and checked groups without a Tag are
        /// not listed themselves.
        /// </summary>
        private void ListarMarcados(TreeNodeCollection nos, List<TreeNode> marcados)
        {
            foreach (TreeNode no in nos)
            {
                if (no.Checked && no.Tag != null)
                    marcados.Add(no);

                ListarMarcados(no.Nodes, marcados);
            }
        }

        /// <summary>
        /// As linhas exportadas: de cada demonstração marcada, uma linha com o seu caminho na árvore e
        /// uma por conta, com o código, a descrição no idioma configurado e os doze valores, lidos pelo
        /// gerenciador como a tela da demonstração os lê.
        /// </summary>
        private List<EntidadeExportacaoExcelTxt> RetornarLinhas(List<TreeNode> marcados)
        {
            List<EntidadeExportacaoExcelTxt> linhas = new List<EntidadeExportacaoExcelTxt>();
            // The document, company type and manager are fetched once and shared by every checked
            // statement.
            Documento documento = new DocumentoGerenciador().Selecionar(_numeroSequencialDocumento);
            int codigoTipoEmpresa = new FormularioDemonstracaoFinanceiraGerenciador(_numeroSequencialDocumento).RetornarTipoEmpresa();
            InfoFinaDFinGerenciador gerenciador = new InfoFinaDFinGerenciador(_numeroSequencialDocumento, false);

            foreach (TreeNode no in marcados)
            {
                // The Tag needs at least four parts, with integers in parts 1 to 3. Otherwise the
                // Convert or index calls below throw and nothing is written.
                string[] formularioAbrir = no.Tag.ToString().Split('|');
                // The header row holds the full path joined by the tree's " - " separator, for
                // example "Group - Statement".
                linhas.Add(new EntidadeExportacaoExcelTxt { Coluna1 = no.FullPath });

                // The Tag parts are passed in a different order from the one they are stored in:
                // part 2, then part 1, then part 3.
                foreach (InfoFinaDFin conta in gerenciador.Listar(codigoTipoEmpresa, documento.CodigoTipoDocumento, Convert.ToInt32(formularioAbrir[2]), Convert.ToInt32(formularioAbrir[1]), Convert.ToInt32(formularioAbrir[3])))
                {
                    // Accounts flagged as decimal show five decimal places and the others show
                    // none. For example, 1234.5 becomes 1,234.50000 or 1,235 when the culture
                    // groups with commas.
                    string formato = conta.PlanoConta.IndicadorDecimal ? "#,##0.00000" : "#,##0";
                    EntidadeExportacaoExcelTxt linha = new EntidadeExportacaoExcelTxt();
                    linha.Coluna1 = conta.PlanoConta.NumeroConta;
                    // The language code is compared in upper case, so "en-us" and "EN-US" both
                    // pick the second description. Any other code, including the default language,
                    // falls back to the first description.
                    switch (Idioma.IdiomaConfigurado.ToUpper())
                    {
                        case "EN-US":
                            linha.Coluna2 = conta.DescricaoConta2;
                            break;
                        case "ES-ES":
                            linha.Coluna2 = conta.DescricaoConta3;
                            break;
                        default:
                            linha.Coluna2 = conta.DescricaoConta1;
                            break;
                    }
                    // Group and decimal separators come from Idioma.Cultura, so the same data can
                    // export differently under different languages.
                    linha.Coluna3 = conta.ValorConta1.ToString(formato, Idioma.Cultura);
                    linha.Coluna4 = conta.ValorConta2.ToString(formato, Idioma.Cultura);
                    linha.Coluna5 = conta.ValorConta3.ToString(formato, Idioma.Cultura);
                    linha.Coluna6 = conta.ValorConta4.ToString(formato, Idioma.Cultura);
                    linha.Coluna7 = conta.ValorConta5.ToString(formato, Idioma.Cultura);
                    linha.Coluna8 = conta.ValorConta6.ToString(formato, Idioma.Cultura);
                    linha.Coluna9 = conta.ValorConta7.ToString(formato, Idioma.Cultura);
                    linha.Coluna10 = conta.ValorConta8.ToString(formato, Idioma.Cultura);
                    linha.Coluna11 = conta.ValorConta9.ToString(formato, Idioma.Cultura);
                    linha.Coluna12 = conta.ValorConta10.ToString(formato, Idioma.Cultura);
                    linha.Coluna13 = conta.ValorConta11.ToString(formato, Idioma.Cultura);
                    linha.Coluna14 = conta.ValorConta12.ToString(formato, Idioma.Cultura);
                    linhas.Add(linha);
                }
            }

            return linhas;
        }

        /// <summary>
        /// Always returns 19 values in a fixed order. Columns the exporter never fills stay null,
        /// and a header row has only its first value set.
        /// </summary>
        private static string[] RetornarColunas(EntidadeExportacaoExcelTxt linha)
        {
            return new string[] { linha.Coluna1, linha.Coluna2, linha.Coluna3, linha.Coluna4, linha.Coluna5, linha.Coluna6, linha.Coluna7,
                linha.Coluna8, linha.Coluna9, linha.Coluna10, linha.Coluna11, linha.Coluna12, linha.Coluna13, linha.Coluna14,
                linha.Coluna15, linha.Coluna16, linha.Coluna17, linha.Coluna18, linha.Coluna19 };
        }

        /// <summary>
        /// Uma linha do arquivo por linha exportada, com as colunas separadas por tabulação.
        /// </summary>
        private void GravarTexto(List<EntidadeExportacaoExcelTxt> linhas, string arquivo)
        {
            // string.Join writes null as empty, so every line has 19 fields separated by 18 tabs.
            // WriteAllLines overwrites an existing file.
            File.WriteAllLines(arquivo, linhas.ConvertAll(linha => string.Join("\t", RetornarColunas(linha))));
        }

        /// <summary>
        /// Uma linha da planilha por linha exportada, cada coluna na sua célula.
        /// </summary>
        private void GravarExcel(List<EntidadeExportacaoExcelTxt> linhas, string arquivo)
        {
            object ausente = Type.Missing;
            // Starts a new Excel instance through COM automation and adds one workbook to it;
            // values go into the active sheet.
            Excel.Application excel = new Excel.ApplicationClass();
            Excel.Workbook pasta = excel.Workbooks.Add(ausente);
            Excel.Worksheet planilha = (Excel.Worksheet)pasta.ActiveSheet;

            for (int linha = 0; linha < linhas.Count; linha++)
            {
                string[] colunas = RetornarColunas(linhas[linha]);
                for (int coluna = 0; coluna < colunas.Length; coluna++)
                    planilha.Cells[linha + 1, coluna + 1] = colunas[coluna];
            }

            pasta.SaveAs(arquivo, ausente, ausente, ausente, ausente, ausente, Excel.XlSaveAsAccessMode.xlNoChange, ausente, ausente, ausente, ausente, ausente);
            // The workbook was already saved by SaveAs, so it closes without saving again. Quit
            // then ends the Excel instance.
            pasta.Close(false, ausente, ausente);
            excel.Quit();
        }

        /// <summary>
        /// Grava as demonstrações marcadas no arquivo informado; sem demonstração marcada ou sem arquivo,
        /// mostra a mensagem de seleção, como a seleção de relatórios.
        /// </summary>
        private void Exportar(bool excel)
        {
            List<TreeNode> marcados = new List<TreeNode>();
            ListarMarcados(tvExportacao.Nodes, marcados);

            // A blank path or no checked statement stops the export before any data is read.
            if (marcados.Count == 0 || txtArquivo.Text.Trim().Length == 0)
            {
                ExibirMensagens.Informacao(this.MdiParent, LiteralTraduzida("GERAR_XLS_TXT").DescricaoLiteral, LiteralTraduzida("SELECIONE_OPCAO_DESEJADA").DescricaoLiteral);
                return;
            }

            List<EntidadeExportacaoExcelTxt> linhas = RetornarLinhas(marcados);
            // The format is chosen by the button pressed, not by the file name's extension.
            if (excel)
                GravarExcel(linhas, txtArquivo.Text.Trim());
            else
                GravarTexto(linhas, txtArquivo.Text.Trim());

            ExibirMensagens.Informacao(this.MdiParent, LiteralTraduzida("EXPORTADO").DescricaoLiteral, LiteralTraduzida("EXPORTADO_SUCESSO").DescricaoLiteral);
        }

        #endregion

        #region Eventos

        private void SelecaoExportacaoExcelTxt_Load(object sender, EventArgs e)
        {
            Carregar();
        }

        /// <summary>
        /// Marcar ou desmarcar um nó faz o mesmo com os nós abaixo dele.
        /// </summary>
        private void tvExportacao_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Checks set from code arrive with Action Unknown and are ignored, so only a user's
            // click cascades to the nodes below.
            if (e.Action != TreeViewAction.Unknown)
            {
                SelecaoRelatorio.MarcarFilhos(e.Node);
            }
        }

        private void btnProcurar_Click(object sender, EventArgs e)
        {
            // The dialog only fills the text box; the user may also type a path directly, and
            // Exportar trims it.
            SaveFileDialog sfd = new SaveFileDialog();
            // The filter lists .xlsx first, so the dialog opens on the workbook filter.
            sfd.Filter = LiteralTraduzida("OFFICE_FILES").DescricaoLiteral + " (*.xlsx)|*.xlsx|" + LiteralTraduzida("TEXT_FILES").DescricaoLiteral + " (*.txt)|*.txt";
            sfd.Title = LiteralTraduzida("SALVAR_ARQUIVO_EXPORTAR").DescricaoLiteral;

            if (sfd.ShowDialog() == DialogResult.OK)
                txtArquivo.Text = sfd.FileName;
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            Exportar(true);
        }

        private void btnTxt_Click(object sender, EventArgs e)
        {
            Exportar(false);
        }

        #endregion

        #region Componentes

        private System.ComponentModel.IContainer components = null;
        private MetroFramework.Components.MetroToolTip metroToolTip;
        private System.Windows.Forms.Panel pnlBotoesTopo;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.Button btnTxt;
        private System.Windows.Forms.TextBox txtArquivo;
        private System.Windows.Forms.Button btnProcurar;
        private System.Windows.Forms.TreeView tvExportacao;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tree is added before the panel, and docking lays out the last-added control first.
        /// This lets the panel take the top strip before the tree fills the rest of the window.
        /// </summary>
        private void InitializeComponent()
        {
            this.metroToolTip = new MetroFramework.Components.MetroToolTip();
            this.pnlBotoesTopo = new System.Windows.Forms.Panel();
            this.btnExcel = new System.Windows.Forms.Button();
            this.btnTxt = new System.Windows.Forms.Button();
            this.txtArquivo = new System.Windows.Forms.TextBox();
            this.btnProcurar = new System.Windows.Forms.Button();
            this.tvExportacao = new System.Windows.Forms.TreeView();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.pnlBotoesTopo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBotoesTopo
            // 
            this.pnlBotoesTopo.Controls.Add(this.btnProcurar);
            this.pnlBotoesTopo.Controls.Add(this.txtArquivo);
            this.pnlBotoesTopo.Controls.Add(this.btnTxt);
            this.pnlBotoesTopo.Controls.Add(this.btnExcel);
            this.pnlBotoesTopo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBotoesTopo.Name = "pnlBotoesTopo";
            this.pnlBotoesTopo.Size = new System.Drawing.Size(780, 30);
            this.pnlBotoesTopo.TabIndex = 1;
            // 
            // btnExcel
            // 
            this.btnExcel.BackColor = System.Drawing.Color.White;
            this.btnExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcel.Image = global::Torvazo.Formularios.Apresentacao.Properties.Resources.IC_EXCEL;
            this.btnExcel.Location = new System.Drawing.Point(2, 3);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(45, 20);
            this.btnExcel.TabIndex = 0;
            this.btnExcel.UseVisualStyleBackColor = false;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // btnTxt
            // 
            this.btnTxt.BackColor = System.Drawing.Color.White;
            this.btnTxt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTxt.Image = global::Torvazo.Formularios.Apresentacao.Properties.Resources.IC_TXT;
            this.btnTxt.Location = new System.Drawing.Point(47, 3);
            this.btnTxt.Name = "btnTxt";
            this.btnTxt.Size = new System.Drawing.Size(45, 20);
            this.btnTxt.TabIndex = 1;
            this.btnTxt.UseVisualStyleBackColor = false;
            this.btnTxt.Click += new System.EventHandler(this.btnTxt_Click);
            // 
            // txtArquivo
            // 
            this.txtArquivo.Location = new System.Drawing.Point(100, 3);
            this.txtArquivo.Name = "txtArquivo";
            this.txtArquivo.Size = new System.Drawing.Size(400, 20);
            this.txtArquivo.TabIndex = 2;
            // 
            // btnProcurar
            // 
            this.btnProcurar.BackColor = System.Drawing.Color.White;
            this.btnProcurar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProcurar.Image = global::Torvazo.Formularios.Apresentacao.Properties.Resources.IC_FOLDER;
            this.btnProcurar.Location = new System.Drawing.Point(502, 3);
            this.btnProcurar.Name = "btnProcurar";
            this.btnProcurar.Size = new System.Drawing.Size(45, 20);
            this.btnProcurar.TabIndex = 3;
            this.btnProcurar.UseVisualStyleBackColor = false;
            this.btnProcurar.Click += new System.EventHandler(this.btnProcurar_Click);
            // 
            // tvExportacao
            // 
            this.tvExportacao.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvExportacao.CheckBoxes = true;
            this.tvExportacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvExportacao.Name = "tvExportacao";
            this.tvExportacao.PathSeparator = " - ";
            this.tvExportacao.TabIndex = 0;
            this.tvExportacao.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvExportacao_AfterCheck);
            // 
            // SelecaoExportacaoExcelTxt
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Caption = "Exportação Excel/Txt";
            this.ClientSize = new System.Drawing.Size(774, 672);
            this.Controls.Add(this.tvExportacao);
            this.Controls.Add(this.pnlBotoesTopo);
            this.Name = "SelecaoExportacaoExcelTxt";
            this.Text = "Exportação Excel/Txt";
            this.Load += new System.EventHandler(this.SelecaoExportacaoExcelTxt_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.pnlBotoesTopo.ResumeLayout(false);
            this.pnlBotoesTopo.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
