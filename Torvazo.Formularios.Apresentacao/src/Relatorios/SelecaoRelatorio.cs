/*
 * Builds a checkbox tree of a document's groups and frames so the user can choose which reports to
 * print, then opens the report window with the checked nodes. The constructor loads the Documento
 * by its sequence number. On Load, Carregar finds that document's node in the MDI parent's tree
 * and has the parent expand it. It then copies the typed descendants into tvRelatorio under one
 * plain root, stamping each copy with the report type picked from the document type and a running
 * order number. Checking a node cascades to its subtree, and printing collects the checked copies
 * in tree order and passes them to FormularioRelatorio_.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;

namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    /// <summary>
    /// Janela de seleção dos relatórios de um documento; a janela principal reaproveita a mesma
    /// janela enquanto o documento selecionado for o mesmo. Mostra os grupos e quadros do documento,
    /// tal como estão na árvore da janela principal, com caixas de marcação; os quadros marcados vão
    /// para o FormularioRelatorio_ na ordem da árvore.
    /// </summary>
    public class SelecaoRelatorio : FormularioBase
    {
        /// <summary>
        /// Set once in the constructor and only read afterwards, through the property, by Carregar
        /// and btnImprimir_Click.
        /// </summary>
        private long _numeroSequencialDocumento;

        /// <summary>
        /// Loaded once when the window is built; only its type code is read, to pick the report
        /// type.
        /// </summary>
        private Documento _documento;

        /// <summary>
        /// Incremented before each copy, so numbers start at 1 and follow preorder: a frame A with
        /// child A1 followed by B gets A=1, A1=2, B=3. It is never reset.
        /// </summary>
        private int _ordemRelatorio = 0;

        public long NumeroSequencialDocumento
        {
            get { return _numeroSequencialDocumento; }
        }

        public SelecaoRelatorio(long numeroSequencialDocumento)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;

            DocumentoGerenciador gerenciador = new DocumentoGerenciador();
            // Read before InitializeComponent and before Load, so RetornarTipoRelatorio can use it
            // when Carregar runs.
            _documento = gerenciador.Selecionar(_numeroSequencialDocumento);

            InitializeComponent();

            // Set after InitializeComponent because the buttons and metroToolTip are created
            // there.
            metroToolTip.SetToolTip(btnExpandir, LiteralTraduzida("EXPANDIR").DescricaoLiteral.Trim());
            metroToolTip.SetToolTip(btnRecolher, LiteralTraduzida("RECOLHER").DescricaoLiteral.Trim());
            metroToolTip.SetToolTip(btnImprimir, LiteralTraduzida("IMPRIMIR").DescricaoLiteral.Trim());
        }

        #region Métodos

        /// <summary>
        /// O tipo de relatório de cada tipo de documento; null para um tipo que não tem relatório.
        /// </summary>
        private TipoRelatorio RetornarTipoRelatorio()
        {
            // Any type code not listed here yields null, and Carregar then leaves the tree with
            // only its empty root.
            switch (_documento.CodigoTipoDocumento)
            {
                case (int)TipoDocumento.FormularioCadastral:
                    return new RelatorioFormularioCadastral();
                case (int)TipoDocumento.FormularioReferencia:
                case (int)TipoDocumento.NovoFormularioReferencia:
                    return new RelatorioFormularioReferencia();
                case (int)TipoDocumento.InformacoesTrimestrais:
                    return new RelatorioInformacoesTrimestrais();
                case (int)TipoDocumento.DemonstracaoFinanceira:
                    return new RelatorioDemonstracoesFinanceirasPadronizadas();
                case (int)TipoDocumento.SEC:
                    return new RelatorioFormularioSecuritizadoras();
                default:
                    return null;
            }
        }

        /// <summary>
        /// O nó da versão do documento na árvore da janela principal, já carregado pelo botão de
        /// relatório (ou de exportação Excel/Txt) da janela principal.
        /// </summary>
        internal static TreeNodeGrupoQuadroCampoSubCampo RetornarNoDocumento(TreeNodeCollection nos, long numeroSequencialDocumento)
        {
            // Depth-first search that returns the first match in preorder, or null when no
            // document node with this number exists at any depth.
            foreach (TreeNode no in nos)
            {
                TreeNodeGrupoQuadroCampoSubCampo noDocumento = no as TreeNodeGrupoQuadroCampoSubCampo;
                if (noDocumento != null && noDocumento.TipoItem == TreeNodeGrupoQuadroCampoSubCampo.Tipo.Documento
                    && noDocumento.NumeroSequencialDocumento == numeroSequencialDocumento)
                    return noDocumento;

                // The search also descends below non-matching and untyped nodes, so a document
                // node nested under other nodes is still found.
                noDocumento = RetornarNoDocumento(no.Nodes, numeroSequencialDocumento);
                if (noDocumento != null)
                    return noDocumento;
            }
            return null;
        }

        /// <summary>
        /// Copia o nó da árvore da janela principal, e os seus filhos, para a árvore de seleção.
        /// </summary>
        private void AdicionarNo(TreeNodeCollection destino, TreeNodeGrupoQuadroCampoSubCampo origem, TipoRelatorio tipoRelatorio)
        {
            // Each copy is a new node, so checking copies never changes the main window's tree.
            TreeNodeRelatorio no = new TreeNodeRelatorio(origem);
            no.TipoRelatorio = tipoRelatorio;
            // Numbered before its children are visited, so a parent always has a smaller number
            // than all its descendants.
            no.OrdemRelatorio = ++_ordemRelatorio;
            destino.Add(no);

            foreach (TreeNode filho in origem.Nodes)
            {
                // Children of any other node type are skipped, together with their whole subtree.
                if (filho is TreeNodeGrupoQuadroCampoSubCampo)
                    AdicionarNo(no.Nodes, (TreeNodeGrupoQuadroCampoSubCampo)filho, tipoRelatorio);
            }
        }

        private void Carregar()
        {
            // The cast needs MdiParent to be a FormularioMdi when Load fires, because the document
            // tree is read from it.
            FormularioMdi formularioMdi = (FormularioMdi)this.MdiParent;
            TreeView arvoreDocumentos = formularioMdi.GetTreeViewAccordionMenu(formularioMdi._codigoNORROVIOSelected);
            // May be null when the tree returned for _codigoNORROVIOSelected does not hold this
            // document; the root is still added below.
            TreeNodeGrupoQuadroCampoSubCampo noDocumento = RetornarNoDocumento(arvoreDocumentos.Nodes, _numeroSequencialDocumento);

            TipoRelatorio tipoRelatorio = RetornarTipoRelatorio();

            // A raiz leva o nome do tipo de documento, tal como a árvore dos quadros o traz; os
            // relatórios contam os níveis abaixo dela.
            TreeNode raiz = new TreeNode();
            // The root is always added, even when nothing else is, so btnRecolher_Click can rely
            // on Nodes[0].
            tvRelatorio.Nodes.Add(raiz);

            if (noDocumento != null && tipoRelatorio != null)
            {
                // Os nós EMISSOES da SEC só dão lugar às emissões e séries quando o nó é expandido;
                // a janela principal os substitui aqui, como faz ao expandi-lo.
                formularioMdi.ExpandirNodes(noDocumento, true);
                // The caption comes from the first child's tree document rather than _documento,
                // and stays empty when the document node has no children.
                if (noDocumento.Nodes.Count > 0)
                    raiz.Text = ((TreeNodeGrupoQuadroCampoSubCampo)noDocumento.Nodes[0]).Arvore.Documento.DescricaoTipoDocumento;

                foreach (TreeNode no in noDocumento.Nodes)
                {
                    if (no is TreeNodeGrupoQuadroCampoSubCampo)
                        AdicionarNo(raiz.Nodes, (TreeNodeGrupoQuadroCampoSubCampo)no, tipoRelatorio);
                }
            }

            raiz.Expand();
        }

        private void ListarMarcados(TreeNodeCollection nos, List<TreeNodeRelatorio> marcados)
        {
            foreach (TreeNode no in nos)
            {
                // The root is a plain TreeNode, so it is never listed even when checked; only the
                // copies are.
                if (no.Checked && no is TreeNodeRelatorio)
                    marcados.Add((TreeNodeRelatorio)no);

                // Descends whether or not this node is checked, so a checked child under an
                // unchecked parent is still collected, in tree order.
                ListarMarcados(no.Nodes, marcados);
            }
        }

        #endregion

        #region Eventos

        private void SelecaoRelatorio_Load(object sender, EventArgs e)
        {
            Carregar();
        }

        /// <summary>
        /// Marcar ou desmarcar um nó faz o mesmo com os nós abaixo dele.
        /// </summary>
        private void tvRelatorio_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Setting Checked from code raises AfterCheck with Unknown. Ignoring that case stops
            // each child set by MarcarFilhos from starting a second cascade over a subtree the
            // first call is already walking.
            if (e.Action != TreeViewAction.Unknown)
            {
                MarcarFilhos(e.Node);
            }
        }

        internal static void MarcarFilhos(TreeNode no)
        {
            foreach (TreeNode filho in no.Nodes)
            {
                // Each child takes the parent's new state, so checking the root selects every
                // report and unchecking any node clears its whole subtree.
                filho.Checked = no.Checked;
                MarcarFilhos(filho);
            }
        }

        private void btnExpandir_Click(object sender, EventArgs e)
        {
            tvRelatorio.ExpandAll();
        }

        private void btnRecolher_Click(object sender, EventArgs e)
        {
            tvRelatorio.CollapseAll();
            // Collapsing everything hides the root's children, so the root is reopened to keep the
            // first level visible.
            tvRelatorio.Nodes[0].Expand();
        }

        /// <summary>
        /// Abre o relatório dos quadros marcados; o FormularioRelatorio_ monta o relatório ao abrir
        /// e só continua aberto se o usuário não desistir da montagem.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            List<TreeNodeRelatorio> relatoriosSelecionados = new List<TreeNodeRelatorio>();
            ListarMarcados(tvRelatorio.Nodes, relatoriosSelecionados);

            // With nothing checked, the user is asked to choose an option and no report window
            // opens.
            if (relatoriosSelecionados.Count == 0)
            {
                ExibirMensagens.Informacao(this.MdiParent, LiteralTraduzida("RELATORIO").DescricaoLiteral, LiteralTraduzida("SELECIONE_OPCAO_DESEJADA").DescricaoLiteral);
                return;
            }

            FormularioRelatorio_ formularioRelatorio = new FormularioRelatorio_(_numeroSequencialDocumento, relatoriosSelecionados);
            formularioRelatorio.Text = LiteralTraduzida("RELATORIO").DescricaoLiteral;
            formularioRelatorio.MdiParent = this.MdiParent;
            formularioRelatorio.WindowState = FormWindowState.Maximized;
            formularioRelatorio.Show();

            // When MostrarFormulario is false after Show, the report window is closed at once and
            // does not stay among the MDI children.
            if (!formularioRelatorio.MostrarFormulario)
                formularioRelatorio.Close();
        }

        #endregion

        #region Componentes

        private System.ComponentModel.IContainer components = null;
        private MetroFramework.Components.MetroToolTip metroToolTip;
        private System.Windows.Forms.Panel pnlBotoesTopo;
        private System.Windows.Forms.Button btnExpandir;
        private System.Windows.Forms.Button btnRecolher;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.TreeView tvRelatorio;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ProvedorErro comes from FormularioBase and is wrapped in BeginInit/EndInit while the
        /// controls are built with layout suspended.
        /// </summary>
        private void InitializeComponent()
        {
            this.metroToolTip = new MetroFramework.Components.MetroToolTip();
            this.pnlBotoesTopo = new System.Windows.Forms.Panel();
            this.btnExpandir = new System.Windows.Forms.Button();
            this.btnRecolher = new System.Windows.Forms.Button();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.tvRelatorio = new System.Windows.Forms.TreeView();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.pnlBotoesTopo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBotoesTopo
            // 
            this.pnlBotoesTopo.Controls.Add(this.btnImprimir);
            this.pnlBotoesTopo.Controls.Add(this.btnRecolher);
            this.pnlBotoesTopo.Controls.Add(this.btnExpandir);
            this.pnlBotoesTopo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBotoesTopo.Name = "pnlBotoesTopo";
            this.pnlBotoesTopo.Size = new System.Drawing.Size(780, 30);
            this.pnlBotoesTopo.TabIndex = 1;
            // 
            // btnExpandir
            // 
            this.btnExpandir.BackColor = System.Drawing.Color.White;
            this.btnExpandir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExpandir.Image = global::Torvazo.Formularios.Apresentacao.Properties.Resources.IC_EXPAND_MORE_WHITE;
            this.btnExpandir.Location = new System.Drawing.Point(2, 3);
            this.btnExpandir.Name = "btnExpandir";
            this.btnExpandir.Size = new System.Drawing.Size(40, 20);
            this.btnExpandir.TabIndex = 0;
            this.btnExpandir.UseVisualStyleBackColor = false;
            this.btnExpandir.Click += new System.EventHandler(this.btnExpandir_Click);
            // 
            // btnRecolher
            // 
            this.btnRecolher.BackColor = System.Drawing.Color.White;
            this.btnRecolher.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRecolher.Image = global::Torvazo.Formularios.Apresentacao.Properties.Resources.IC_EXPAND_LESS_WHITE;
            this.btnRecolher.Location = new System.Drawing.Point(42, 3);
            this.btnRecolher.Name = "btnRecolher";
            this.btnRecolher.Size = new System.Drawing.Size(45, 20);
            this.btnRecolher.TabIndex = 1;
            this.btnRecolher.UseVisualStyleBackColor = false;
            this.btnRecolher.Click += new System.EventHandler(this.btnRecolher_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.BackColor = System.Drawing.Color.White;
            this.btnImprimir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImprimir.Image = global::Torvazo.Formularios.Apresentacao.Properties.Resources.ic_print_black_18dp;
            this.btnImprimir.Location = new System.Drawing.Point(87, 3);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(45, 20);
            this.btnImprimir.TabIndex = 2;
            this.btnImprimir.UseVisualStyleBackColor = false;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // tvRelatorio
            // 
            this.tvRelatorio.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvRelatorio.CheckBoxes = true;
            this.tvRelatorio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvRelatorio.Name = "tvRelatorio";
            this.tvRelatorio.ShowNodeToolTips = true;
            this.tvRelatorio.TabIndex = 0;
            this.tvRelatorio.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvRelatorio_AfterCheck);
            // 
            // SelecaoRelatorio
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Caption = "Relatórios";
            this.ClientSize = new System.Drawing.Size(774, 672);
            this.Controls.Add(this.tvRelatorio);
            this.Controls.Add(this.pnlBotoesTopo);
            this.Name = "SelecaoRelatorio";
            this.Text = "Relatórios";
            this.Load += new System.EventHandler(this.SelecaoRelatorio_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.pnlBotoesTopo.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
