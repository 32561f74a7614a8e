/*
 * Configures a shareholder-control form: it enables or disables the share-detail controls from the
 * current selections, applies localized captions, fills autocompletes and combos, and formats two
 * grids. It also keeps two "new item" flags, and setting one to true resets the matching selection
 * and clears its fields. The main tree is built from a flat list loaded for the document, linking
 * each record to its parent through IdentificacaoAcionistaRelacionado. Legal-entity nodes that
 * have no children get placeholder child records, which are also added to that list and recorded
 * as insertions. The second tree is cloned from the first and then pruned to legal-entity
 * shareholders, so the first tree must be loaded before it.
 */
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioControleAcionarioFRENovo : FormularioBase, IFormulario
    {
        #region HabilitarDesabilitar

        /// <summary>
        /// The class-detail group is enabled only when all four tests pass. The shareholder must
        /// not be new, and either no parent is selected (id 0) or the selection is of type
        /// Acionista. The selection must have no related id (0), and the preferred quantity must be
        /// above zero. The single | evaluates both sides, so both selections must be non-null.
        /// Convert.ToInt64 parses the masked text, so that text must hold a whole number when this
        /// runs.
        /// </summary>
        private void HabilitarDesabilitar_DetalhamentoDeAcoes()
        {
            grpDetalhamentoClasseAcao.Enabled = (!NovoItem(AreaForm.Acionista)) &&
                                                ((AcionistaParenteSelecionado.NumeroIdentificacaoAcionista == 0) | (AcionistaSelecionado.TipoRegistro == TipoControleAcionario.Acionista))
                                                 && (AcionistaSelecionado.IdentificacaoAcionistaRelacionado == 0)
                                                 && (Convert.ToInt64(mtxtQuantidadeAcoesPreferenciais.Text) > 0);

            // These three inputs and the third-level grid buttons depend on the selected preferred
            // row's class. A new row gets class AcoesPreferenciais in NovoItem, so it is editable
            // at once.
            cboClasseAcao.Enabled = (AcaoPreferencialSelecionada.TipoClasseControleAcionario == TipoControleAcionarioClasse.AcoesPreferenciais);
            mtxtQuantidadeAcoes.Enabled = (AcaoPreferencialSelecionada.TipoClasseControleAcionario == TipoControleAcionarioClasse.AcoesPreferenciais);
            mtxtPercentualAcoes.Enabled = (AcaoPreferencialSelecionada.TipoClasseControleAcionario == TipoControleAcionarioClasse.AcoesPreferenciais);

            // The first flag is true when the class is preferential or a new row is being edited.
            // The second is true only for an existing preferential row. For example, a freshly
            // created row gives (true, false, true).
            dtgListaAcoes.AjustarVisibilidadeBotoes((AcaoPreferencialSelecionada.TipoClasseControleAcionario == TipoControleAcionarioClasse.AcoesPreferenciais) | NovoItem(AreaForm.AcoesPreferenciais),
                                                    (AcaoPreferencialSelecionada.TipoClasseControleAcionario == TipoControleAcionarioClasse.AcoesPreferenciais) & (!NovoItem(AreaForm.AcoesPreferenciais)),
                                                    true);
        }
        #endregion

        #region Carregar
        /// <summary>
        /// Fetches the caption resources by document type, literal version, group-quadro-campo
        /// version and configured language, then applies them to the whole control tree before
        /// clearing tooltips and setting the scale labels.
        /// </summary>
        private void ConfigurarLiterais()
        {
            GrupoQuadroCampoGerenciador GerenciadorGrupoQuadroCampo = new GrupoQuadroCampoGerenciador();

            var listTituloGrupoQuadroCampo = GerenciadorGrupoQuadroCampo.ListarResources(_documento.CodigoTipoDocumento, (int)_documento.VersaoLiteral.NumeroVersaoLiteral, _documento.NumeroVersaoGrupoQuadroCampo, Idioma.IdiomaConfigurado);

            ConfigurarLiterais(this, listTituloGrupoQuadroCampo);

            // These run after the recursive caption pass, so these four group boxes end with empty
            // tooltip text whatever that pass assigned.
            ControleToolTip.SetToolTip(grpbAcionista, string.Empty);
            ControleToolTip.SetToolTip(grpDetalhamentoAcoes, string.Empty);
            ControleToolTip.SetToolTip(grpDetalhamentoClasseAcao, string.Empty);
            ControleToolTip.SetToolTip(grpTipoPessoa, string.Empty);

            ConfigurarScalas();
        }

        /// <summary>
        /// Walks the control tree depth first. Only controls with a non-null Tag get a caption, but
        /// the recursion enters every child, so tagged controls nested inside untagged containers
        /// are still reached.
        /// </summary>
        private void ConfigurarLiterais(Control control, IList<TituloGrupoQuadroCampo> listTituloGrupoQuadroCampo)
        {
            foreach (Control controlChil in control.Controls)
            {
                if (controlChil.Tag != null)
                {
                    AtualizarLiteral(controlChil, true, listTituloGrupoQuadroCampo, Documento.CodigoTipoDocumento);
                }
                ConfigurarLiterais(controlChil, listTituloGrupoQuadroCampo);
            }
        }

        /// <summary>
        /// The same quantity-scale text, read for the document's sequential number, goes to all
        /// four quantity-scale labels.
        /// </summary>
        private void ConfigurarScalas()
        {
            var escalaMoeda = EscalaMoeda(_documento.NumeroSequencialDocumento);
            var casasDecimaisQuantidade = EscalaQuantidade(_documento.NumeroSequencialDocumento);
            string escalaQuantidade = casasDecimaisQuantidade;
            lblEscalaQuantidadeAcoes.Text = escalaQuantidade;
            lblEscalaQuantidadeAcoesOrdinarias.Text = escalaQuantidade;
            lblEscalaQuantidadeAcoesPreferenciais.Text = escalaQuantidade;
            lblEscalaQuantidadeTotalAcoes.Text = escalaQuantidade;
        }

        /// <summary>
        /// The shareholder-name box autocompletes from the people list. The state box autocompletes
        /// from two state lists joined in order and raises txtUF_AutoCompleteSelecionado on
        /// selection.
        /// </summary>
        private void ConfigurarAutoCompletes()
        {
            txtNomeAcionista.DataSourceAutoComplete = Gerenciador.ListarPessoas();
            txtNomeAcionista.IndexAutoComplete = 2;
            txtNomeAcionista.ColunasAutoComplete = new int[] { 0 };
            txtNomeAcionista.ExibeCabecalhoAutoComplete = false;
            txtNomeAcionista.AutoSize = false;

            EstadoGerenciador gerenciadorEstadso = new EstadoGerenciador();
            List<Estado> listaEstado = gerenciadorEstadso.ListaEstadoDominio(31, 1);
            // AddRange appends, so entries from the second query follow those of the first in the
            // suggestion list.
            listaEstado.AddRange(gerenciadorEstadso.ListaEstadoDominioOutros(0, 0));

            txtUF.DataSourceAutoComplete = listaEstado;
            txtUF.IndexAutoComplete = 1;
            txtUF.ColunasAutoComplete = new int[] { 0, 2, 3, 4, 5 };
            // Each call adds another subscription, so a second call would make the handler run
            // twice per selection.
            txtUF.AutoCompleteSelecionado += new EventHandler(txtUF_AutoCompleteSelecionado);
            txtUF.ExibeCabecalhoAutoComplete = false;
        }

        private void CarregarCombos()
        {
            this.PopulaComboParticipanteAcordoAcionista();
            this.PopulaComboAcionistaControlador();
            this.PopulaComboClasseAcao();
        }

        /// <summary>
        /// Formats both grids, shareholders and preferred shares.
        /// </summary>
        private void ConfigurarGrid()
        {
            ConfigurarGrid(AreaForm.All);
        }

        /// <summary>
        /// For each requested area, builds a map from column name to header, format and alignment.
        /// Any grid column missing from the map is hidden. Headers are copied from label captions
        /// at call time, so they show whatever text those labels hold when this runs.
        /// </summary>
        private void ConfigurarGrid(AreaForm areaForm)
        {
            Dictionary<string, ColunaGrid> colunas;

            #region Grid Acionista
            if (areaForm == AreaForm.All | areaForm == AreaForm.Acionista)
            {
                colunas = new Dictionary<string, ColunaGrid>();

                colunas.Add("NomeDoAcionista", new ColunaGrid(lblNomeAcionista.Text, "", DataGridViewContentAlignment.MiddleLeft));
                colunas.Add("NomeTipoPessoa", new ColunaGrid(grpTipoPessoa.Text, "", DataGridViewContentAlignment.MiddleCenter));
                colunas.Add("CpfCnpj", new ColunaGrid(lblCpfCnpjAcionista.Text, "", DataGridViewContentAlignment.MiddleRight));
                colunas.Add("Nascionalidade", new ColunaGrid(lblNacionalidade.Text, "", DataGridViewContentAlignment.MiddleLeft));
                colunas.Add("SiglaUf", new ColunaGrid(lblUF.Text, "", DataGridViewContentAlignment.MiddleCenter));
                colunas.Add("DescricaoParticipanteAcionista", new ColunaGrid(lblParticipaAcordo.Text, "", DataGridViewContentAlignment.MiddleCenter));
                colunas.Add("DescricaoAcionistaControlador", new ColunaGrid(lblAcionistaEControlador.Text, "", DataGridViewContentAlignment.MiddleCenter));
                colunas.Add("DataUltimaAlteracaoFormatada", new ColunaGrid(lblDataUltimaAlteracao.Text, "", DataGridViewContentAlignment.MiddleCenter));
                // Quantities use format "0" and percentages "0.000" here, while the
                // preferred-share grid below shows percentages to six decimals.
                colunas.Add("QuantidadeAcoesOrdinariasFormatado", new ColunaGrid(lblQuantidadeAcoesOrdinarias.Text, "0", DataGridViewContentAlignment.MiddleRight));
                colunas.Add("QuantidadeAcoesPreferenciaisFormatado", new ColunaGrid(lblQuantidadeAcoesPreferenciais.Text, "0", DataGridViewContentAlignment.MiddleRight));
                colunas.Add("QuantidadeTotalAcoesFormatado", new ColunaGrid(lblQuantidadeTotalAcoes.Text, "0", DataGridViewContentAlignment.MiddleRight));
                colunas.Add("PercentualAcoesOrdinariasFormatado", new ColunaGrid(lblPercentualAcoesOrdinarias.Text, "0.000", DataGridViewContentAlignment.MiddleRight));
                colunas.Add("PercentualAcoesPreferenciaisFormatado", new ColunaGrid(lblPercentualAcoesPreferenciais.Text, "0.000", DataGridViewContentAlignment.MiddleRight));
                colunas.Add("PercentualTotalAcoesFormatado", new ColunaGrid(lblPercentualTotalAcoes.Text, "0.000", DataGridViewContentAlignment.MiddleRight));

                foreach (DataGridViewColumn column in dtgListaAcionistas.DataGridView.Columns)
                {
                    column.Visible = colunas.ContainsKey(column.Name);
                    if (column.Visible)
                    {
                        column.HeaderText = colunas[column.Name].HeaderText;
                        column.DefaultCellStyle.Format = colunas[column.Name].DefaultCellStyle.Format;
                        column.DefaultCellStyle.Alignment = colunas[column.Name].DefaultCellStyle.Alignment;
                    }
                }

                // Shades the trailing rows. The last row is dark grey and bold, and the one before
                // it is light grey when there are at least two rows. The third from last is also
                // light grey only when no parent shareholder is selected and there are at least
                // three rows. For example, with 5 rows and no parent, rows 2 and 3 are light and
                // row 4 dark. With a parent selected, only rows 3 and 4 are shaded.
                if (dtgListaAcionistas.DataGridView.Rows.Count > 0)
                {
                    if (AcionistaParenteSelecionado.NumeroIdentificacaoAcionista == 0)
                    {
                        if (dtgListaAcionistas.DataGridView.Rows.Count > 2)
                        {
                            dtgListaAcionistas.DataGridView.Rows[dtgListaAcionistas.DataGridView.Rows.Count - 3].DefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#E7E7E7");
                        }
                    }
                    if (dtgListaAcionistas.DataGridView.Rows.Count > 1)
                    {
                        dtgListaAcionistas.DataGridView.Rows[dtgListaAcionistas.DataGridView.Rows.Count - 2].DefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#E7E7E7");
                    }
                    if (dtgListaAcionistas.DataGridView.Rows.Count > 0)
                    {
                        dtgListaAcionistas.DataGridView.Rows[dtgListaAcionistas.DataGridView.Rows.Count - 1].DefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#CCCCCC");
                        // A new bold Font is built from the grid's own family and size, so only
                        // the weight changes.
                        dtgListaAcionistas.DataGridView.Rows[dtgListaAcionistas.DataGridView.Rows.Count - 1].DefaultCellStyle.Font = new System.Drawing.Font(dtgListaAcionistas.Font.FontFamily, dtgListaAcionistas.Font.Size, System.Drawing.FontStyle.Bold);
                    }
                }
            }
            #endregion

            #region Acoes Preferenciais
            // The preferred-share grid shows class, quantity and percentage, and only its last row
            // gets the dark bold style.
            if (areaForm == AreaForm.All | areaForm == AreaForm.AcoesPreferenciais)
            {
                colunas = new Dictionary<string, ColunaGrid>();

                colunas.Add("NomeClasseAcaoPreferencial", new ColunaGrid(lblClasseAcao.Text, "", DataGridViewContentAlignment.MiddleLeft));
                colunas.Add("QuantidadeAcaoFormatado", new ColunaGrid(lblQuantidadeAcoes.Text, "0", DataGridViewContentAlignment.MiddleRight));
                colunas.Add("PercentualAcaoFormatado", new ColunaGrid(lblPercentualAcoes.Text, "0.000000", DataGridViewContentAlignment.MiddleRight));

                foreach (DataGridViewColumn column in dtgListaAcoes.DataGridView.Columns)
                {
                    column.Visible = colunas.ContainsKey(column.Name);
                    if (column.Visible)
                    {
                        column.HeaderText = colunas[column.Name].HeaderText;
                        column.DefaultCellStyle.Format = colunas[column.Name].DefaultCellStyle.Format;
                        column.DefaultCellStyle.Alignment = colunas[column.Name].DefaultCellStyle.Alignment;
                    }
                }

                if (dtgListaAcoes.DataGridView.Rows.Count > 0)
                {
                    dtgListaAcoes.DataGridView.Rows[dtgListaAcoes.DataGridView.Rows.Count - 1].DefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#CCCCCC");
                    dtgListaAcoes.DataGridView.Rows[dtgListaAcoes.DataGridView.Rows.Count - 1].DefaultCellStyle.Font = new System.Drawing.Font(dtgListaAcoes.Font.FontFamily, dtgListaAcoes.Font.Size, System.Drawing.FontStyle.Bold);
                }
            }
            #endregion
        }
        #endregion

        #region Idenficadores de novo item

        /// <summary>
        /// Returns the stored flag for Acionista or AcoesPreferenciais. Any other area, such as
        /// All, reports true.
        /// </summary>
        private bool NovoItem(AreaForm areaForm)
        {
            if (areaForm == AreaForm.Acionista)
                return _novoItemAcionista;
            else if (areaForm == AreaForm.AcoesPreferenciais)
                return _novoItemAcoesPreferenciais;
            else
                return true;
        }

        /// <summary>
        /// Setting a flag to false only stores it. Setting it to true also replaces that area's
        /// selection with a blank default, clears its fields and then runs the offline-change
        /// check. Areas other than the two named ones are ignored.
        /// </summary>
        private void NovoItem(AreaForm areaForm, bool value)
        {
            if (areaForm == AreaForm.Acionista)
            {
                _novoItemAcionista = value;
                if (value)
                {
                    AcionistaSelecionado = new ControleAcionarioAcionistaView();
                    AcionistaSelecionado.TipoRegistro = TipoControleAcionario.Acionista;
                    AcionistaSelecionado.ControlesAcionariosPreferenciais.Clear();
                    // The form-level preferred list is emptied as well as the new selection's own
                    // list, so no preferred rows from the previous shareholder remain.
                    ListaAcoesPreferenciais.Clear();
                    LimparCampos(areaForm);
                    VerificarSeHouveAlteracaoOffLine();
                }
            }
            else if (areaForm == AreaForm.AcoesPreferenciais)
            {
                _novoItemAcoesPreferenciais = value;
                if (value)
                {
                    AcaoPreferencialSelecionada = new ControleAcionarioPreferencialView();
                    AcaoPreferencialSelecionada.TipoClasseControleAcionario = TipoControleAcionarioClasse.AcoesPreferenciais;
                    LimparCampos(areaForm);
                    VerificarSeHouveAlteracaoOffLine();
                }
            }
        }
        #endregion

        #region Carregar Tree e Grid

        /// <summary>
        /// For tvwMenu it reloads ListaGeral for the document, rebuilds the root and recurses. For
        /// tvwMenu2 it clones tvwMenu's root, prunes the clone and expands it. tvwMenu2 reads
        /// tvwMenu.Nodes[0], so tvwMenu must already hold its root.
        /// </summary>
        private void CarregarTreeView(TreeView treeView)
        {
            if (treeView == tvwMenu)
            {
                TreeNodeItem nodeRoot;
                using (GerenciadorGenerico gerenciador = new GerenciadorGenerico())
                {
                    ListaGeral = Gerenciador.Listar(_documento.NumeroSequencialDocumento);

                    treeView.Nodes.Clear();

                    nodeRoot = new TreeNodeItem();
                    nodeRoot.Name = "root";
                    nodeRoot.Text = _documento.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta;
                    // The root carries a synthetic legal-entity shareholder so that the
                    // placeholder step treats the company like any legal-entity node. The nested
                    // initializer sets TipoPessoa on the Pessoa instance the constructor already
                    // created.
                    nodeRoot.Acionista = new ControleAcionarioAcionista()
                    {
                        TipoRegistro = TipoControleAcionario.Acionista,
                        Pessoa =
                        {
                            TipoPessoa = TipoPessoa.Juridica
                        }
                    };
                    treeView.Nodes.Add(nodeRoot);

                    /// CARREGAR CLASSE DE ACAO PREFERENCIAL, CASO MUDE NA TREE                                
                    ControleAcionarioPreferencialView.SetDominio(ControleAcionarioPreferencialView.ListasDominios.AcoesPreferenciais, new List<DetalheDominio>(this.Gerenciador.ListarClasseAcao()));
                    // The preferred-class domain is set before recursing, so views created for the
                    // child nodes see the current class list.
                    CarregarTreeView(nodeRoot);
                }
            }
            else if (treeView == tvwMenu2)
            {
                treeView.Nodes.Clear();
                // Clone copies the whole subtree, and the pruning below finds each node's original
                // in tvwMenu by Name.
                treeView.Nodes.Add((TreeNode)tvwMenu.Nodes[0].Clone());
                CarregarTreeView((TreeNodeItem)treeView.Nodes[0]);
                treeView.Nodes[0].Expand();
            }
        }

        /// <summary>
        /// Builds the children of a node from ListaGeral and recurses into each child. The root
        /// looks up records related to id 0, which are the top-level shareholders, and any other
        /// node looks up records related to its own shareholder id.
        /// </summary>
        private void CarregarTreeView(TreeNodeItem treeNodeItem)
        {
            if (treeNodeItem.TreeView == tvwMenu)
            {
                int numeroIdentificacaoAcionista = 0;
                if (treeNodeItem.Name == "root")
                {
                    numeroIdentificacaoAcionista = 0;
                }
                else
                {
                    numeroIdentificacaoAcionista = treeNodeItem.Acionista.NumeroIdentificacaoAcionista;
                }

                if (treeNodeItem.Acionista == null)
                    treeNodeItem.Acionista = new ControleAcionarioAcionista();
                if (treeNodeItem.Acionista.ControlesAcionariosAcionistasFilhos == null)
                    treeNodeItem.Acionista.ControlesAcionariosAcionistasFilhos = new List<ControleAcionarioAcionista>();

                // FindAll returns a new list, so any children the node held before are replaced by
                // the current contents of ListaGeral.
                treeNodeItem.Acionista.ControlesAcionariosAcionistasFilhos = ListaGeral.FindAll(member => (member.IdentificacaoAcionistaRelacionado == numeroIdentificacaoAcionista));

                //carregando fantasmas
                if (treeNodeItem.Acionista.Pessoa.TipoPessoa == TipoPessoa.Juridica && treeNodeItem.Acionista.ControlesAcionariosAcionistasFilhos.Count == 0)
                {
                    //fantasma acionistas controladores
                    ControleAcionarioAcionista fantasma = new ControleAcionarioAcionista();
                    // NewId receives ListaGeral, which already holds any placeholder added just
                    // before, so no placeholder takes an id used anywhere in the form. Each
                    // placeholder is also put in ListaGeral and recorded as an insertion.
                    fantasma.NumeroIdentificacaoAcionista = NewId(ListaGeral);
                    // The placeholders come in fixed types: Outros for every childless legal
                    // entity, AcoesOrdinarias only under the root, and Total for every one. So the
                    // root gets three placeholders and other legal entities get two.
                    fantasma.TipoRegistro = TipoControleAcionario.Outros;
                    fantasma.Documento = Documento;
                    fantasma.IdentificacaoAcionistaRelacionado = treeNodeItem.Acionista.NumeroIdentificacaoAcionista;
                    treeNodeItem.Acionista.ControlesAcionariosAcionistasFilhos.Add(fantasma);
                    ListaGeral.Add(fantasma);
                    AtualizarDicionarioOperacao(TipoAcaoRealizada.Insercao, fantasma);
                    if (treeNodeItem.Name == "root")
                    {
                        //fantasma ordinaria
                        fantasma = new ControleAcionarioAcionista();
                        fantasma.NumeroIdentificacaoAcionista = NewId(ListaGeral);
                        fantasma.TipoRegistro = TipoControleAcionario.AcoesOrdinarias;
                        fantasma.Documento = Documento;
                        treeNodeItem.Acionista.ControlesAcionariosAcionistasFilhos.Add(fantasma);
                        fantasma.IdentificacaoAcionistaRelacionado = treeNodeItem.Acionista.NumeroIdentificacaoAcionista;
                        ListaGeral.Add(fantasma);
                        AtualizarDicionarioOperacao(TipoAcaoRealizada.Insercao, fantasma);
                    }
                    //fantasma preferenciais
                    fantasma = new ControleAcionarioAcionista();
                    fantasma.NumeroIdentificacaoAcionista = NewId(ListaGeral);
                    fantasma.TipoRegistro = TipoControleAcionario.Total;
                    fantasma.Documento = Documento;
                    fantasma.IdentificacaoAcionistaRelacionado = treeNodeItem.Acionista.NumeroIdentificacaoAcionista;
                    treeNodeItem.Acionista.ControlesAcionariosAcionistasFilhos.Add(fantasma);
                    ListaGeral.Add(fantasma);
                    AtualizarDicionarioOperacao(TipoAcaoRealizada.Insercao, fantasma);
                }

                // Orders children by the numeric order of TipoRegistro so that records group by
                // type. List.Sort is unstable, so records of the same type may not keep their
                // original order.
                treeNodeItem.Acionista.ControlesAcionariosAcionistasFilhos.Sort(delegate(ControleAcionarioAcionista c1, ControleAcionarioAcionista c2)
                {
                    return c1.TipoRegistro.CompareTo(c2.TipoRegistro);
                });

                treeNodeItem.Acionista.ControlesAcionariosPreferenciais.Sort(delegate(ControleAcionarioPreferencial c1, ControleAcionarioPreferencial c2)
                {
                    return c1.TipoClasseControleAcionario.CompareTo(c2.TipoClasseControleAcionario);
                });

                // Each child becomes a node named "item_" plus its id. The tvwMenu2 pruning finds
                // originals by that name and takes the first match, so ids must be unique within
                // the tree.
                foreach (ControleAcionarioAcionista controleAcionarioAcionista in treeNodeItem.Acionista.ControlesAcionariosAcionistasFilhos)
                {
                    TreeNodeItem nodeRoot = new TreeNodeItem();
                    nodeRoot.Name = "item_" + controleAcionarioAcionista.NumeroIdentificacaoAcionista;
                    nodeRoot.Acionista = controleAcionarioAcionista;

                    ControleAcionarioAcionistaView controleAcionarioAcionistaView = new ControleAcionarioAcionistaView(controleAcionarioAcionista);
                    // The acionista-controlador and acordo-participant domains are loaded only
                    // when the view has no domains yet, before its display name is read.
                    if (controleAcionarioAcionistaView.Dominios.Count == 0)
                    {
                        controleAcionarioAcionistaView.Dominios.Add(ControleAcionarioAcionistaView.ListasDominios.AcionistaControlador, new List<DetalheDominio>(_gerenciador.ListarAcionistaControlador()));
                        controleAcionarioAcionistaView.Dominios.Add(ControleAcionarioAcionistaView.ListasDominios.ParticipanteAcionista, new List<DetalheDominio>(_gerenciador.ListarParticipanteAcordoAcionista()));
                    }

                    nodeRoot.Text = controleAcionarioAcionistaView.NomeDoAcionista;

                    treeNodeItem.Nodes.Add(nodeRoot);
                    CarregarTreeView(nodeRoot);
                }
            }
            else
            {
                // tvwMenu2 branch: keeps only nodes whose original in tvwMenu is of type Acionista
                // and a legal entity, and recurses into those. Removing a node drops its whole
                // subtree. The node passed in is never tested itself.
                List<TreeNodeItem> listNodesRemove = new List<TreeNodeItem>();
                foreach (TreeNodeItem node in treeNodeItem.Nodes)
                {
                    TreeNodeItem nodeOriginal = (TreeNodeItem)tvwMenu.Nodes.Find(node.Name, true)[0];
                    if ((nodeOriginal.Acionista.TipoRegistro == TipoControleAcionario.Acionista && nodeOriginal.Acionista.Pessoa.TipoPessoa == TipoPessoa.Juridica) == false)
                    {
                        listNodesRemove.Add(node);
                    }
                    else
                    {
                        CarregarTreeView(node);
                    }
                }
                // Removal happens after the loop because removing nodes from treeNodeItem.Nodes
                // while enumerating it would disturb the iteration.
                foreach (TreeNodeItem nodeRemove in listNodesRemove)
                {
                    nodeRemove.Remove();
                }
            }
        }

        /// <summary>
        /// Loads both grids.
        /// </summary>
        private void CarregarGrid()
        {
            CarregarGrid(AreaForm.All);
        }
        #endregion

    }
}
