/*
 * Provides an editing screen for a document's shareholder control data, with a tree of
 * shareholders (tvwMenu), a second tree (tvwMenu2), a shareholder grid and a preferred-share class
 * grid. Edits are not saved right away: SalvarOffLine and Excluir record each shareholder and
 * share class in DicionarioOperacao and DicionarioOperacaoAcoes, keyed by id and tagged with the
 * action taken. Salvar copies these staged entries into the manager and calls its Salvar. It then
 * swaps every negative id for the id the save produced, in the selections, ListaGeral and the tree
 * nodes, and clears the staging. The grid row-selection handlers set the current shareholder or
 * share class and reload the fields. Field checks that run on SelectedIndexChanged are skipped
 * until the form has been shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Gerenciador;

using MetroFramework.Controls;
using System.ComponentModel;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioControleAcionarioFRE2016 : FormularioBase, IFormulario
    {
        #region Enumeracoes
        private enum AnimationDirection { Up, Down, Left, Right };
        #endregion

        #region Propriedades

        private Documento _documento;
        private Documento Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }

        private ControleAcionarioNovoGerenciador _gerenciador;
        private ControleAcionarioNovoGerenciador Gerenciador
        {
            get { return _gerenciador; }
            set { _gerenciador = value; }
        }

        /// <summary>
        /// Starts as an empty instance rather than null. Row selection replaces it and may set it
        /// to null when the list it comes from is empty.
        /// </summary>
        private ControleAcionarioAcionista _acionistaParenteSelecionado = new ControleAcionarioAcionista();
        private ControleAcionarioAcionista AcionistaParenteSelecionado
        {
            get { return _acionistaParenteSelecionado; }
            set { _acionistaParenteSelecionado = value; }
        }

        private ControleAcionarioAcionistaView _acionistaSelecionado = new ControleAcionarioAcionistaView();
        private ControleAcionarioAcionistaView AcionistaSelecionado
        {
            get { return _acionistaSelecionado; }
            set { _acionistaSelecionado = value; }
        }

        private ControleAcionarioPreferencialView _acaoPreferencialSelecionada = new ControleAcionarioPreferencialView();
        private ControleAcionarioPreferencialView AcaoPreferencialSelecionada
        {
            get { return _acaoPreferencialSelecionada; }
            set { _acaoPreferencialSelecionada = value; }
        }

        /// <summary>
        /// Shareholder entities that Salvar sends to the manager for non-delete operations, found
        /// by id. After a save, their negative ids are rewritten to the new ones.
        /// </summary>
        private List<ControleAcionarioAcionista> _listaGeral;
        private List<ControleAcionarioAcionista> ListaGeral
        {
            get { return _listaGeral; }
            set { _listaGeral = value; }
        }

        /// <summary>
        /// View copies of the shareholders bound to dtgListaAcionistas. A grid row index maps
        /// directly to a position in this list.
        /// </summary>
        private BindingList<ControleAcionarioAcionistaView> _listaAcionistas;
        private BindingList<ControleAcionarioAcionistaView> ListaAcionistas
        {
            get { return _listaAcionistas; }
            set { _listaAcionistas = value; }
        }

        private BindingList<ControleAcionarioPreferencialView> _listaAcoesPreferenciais;
        private BindingList<ControleAcionarioPreferencialView> ListaAcoesPreferenciais
        {
            get { return _listaAcoesPreferenciais; }
            set { _listaAcoesPreferenciais = value; }
        }

        /// <summary>
        /// Staged shareholder operations keyed by NumeroIdentificacaoAcionista, each value carrying
        /// its AcaoRealizada. A key appears at most once, so a later edit of the same id replaces
        /// the earlier entry. Cleared only after a successful Salvar.
        /// </summary>
        private Dictionary<int, ControleAcionarioAcionistaView> _dicionarioOperacao = new Dictionary<int, ControleAcionarioAcionistaView>();
        private Dictionary<int, ControleAcionarioAcionistaView> DicionarioOperacao
        {
            get { return _dicionarioOperacao; }
            set { _dicionarioOperacao = value; }
        }

        /// <summary>
        /// Staged preferred-class operations keyed by sequence number, handled like
        /// DicionarioOperacao.
        /// </summary>
        private Dictionary<int, ControleAcionarioPreferencialView> _dicionarioOperacaoAcoes = new Dictionary<int, ControleAcionarioPreferencialView>();
        private Dictionary<int, ControleAcionarioPreferencialView> DicionarioOperacaoAcoes
        {
            get { return _dicionarioOperacaoAcoes; }
            set { _dicionarioOperacaoAcoes = value; }
        }

        /// <summary>
        /// Validation errors keyed by the control that failed, so each control holds one error at a
        /// time. PossuiErros is true while any entry remains.
        /// </summary>
        private Dictionary<Control, Exception> _erros = new Dictionary<Control, Exception>();
        private Dictionary<Control, Exception> Erros
        {
            get { return _erros; }
            set { _erros = value; }
        }

        private Dictionary<Control, Exception> _avisos = new Dictionary<Control, Exception>();
        private Dictionary<Control, Exception> Avisos
        {
            get { return _avisos; }
            set { _avisos = value; }
        }

        private Boolean PossuiErros { get { return Erros.Count > 0; } }

        private bool _houveAlteracao = false;
        /// <summary>
        /// The setter also enables or disables btnSalvar, so every assignment keeps the save button
        /// in step with the pending-changes flag.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
            set
            {
                _houveAlteracao = value;
                btnSalvar.Enabled = value;
            }
        }

        private Boolean _novoItemAcionista = true;
        private Boolean _novoItemAcoesPreferenciais = true;

        private TreeNodeItem _treeNodeSelecionado;

        #region TreeNode Selecionado
        /// <summary>
        /// guarda o nódulo selecionado, vai ser mais fácil de utilizar em
        /// qualquer uma das telas..
        /// </summary>
        private TreeNodeItem TreeNodeSelecionado
        {
            get { return _treeNodeSelecionado; }
            set { _treeNodeSelecionado = value; }
        }
        #endregion

        #endregion

        /// <summary>
        /// Stays false until Form_Shown. Handlers that fire while the form is loading and filling
        /// its combos therefore skip validation.
        /// </summary>
        Boolean _validarOnLeave = false;
        /// <summary>
        /// Row index of the grid line being edited; -1 means a new item that has no row yet.
        /// </summary>
        private int _linhaSelecionada = -1;
        private string mascara = "0.000";
        private DatasExerciciosSociaisGerenciador datasExerciciosSociais;

        #region Controles
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Construtor
        /// <summary>
        /// Subscribes to language changes so the form can react when LiteralGerenciador raises
        /// IdiomaAlterado.
        /// </summary>
        public FormularioControleAcionarioFRE2016()
        {
            InitializeComponent();

            LiteralGerenciador.IdiomaAlterado +=
                new LiteralGerenciador.AlteracaoIdioma(LiteralGerenciador_IdiomaAlterado);
        }
        #endregion

        #region Interface do Form Principal

        protected void Form_Load(object sender, EventArgs e)
        {
            CarregarFormularioEventoLoad();

        }

        private void Form_Shown(object sender, EventArgs e)
        {
            /// Habilitando a validação dos campos no evento Leave.
            _validarOnLeave = true;
        }

        /// <summary>
        /// Sends the staged changes to the manager and then brings the screen up to date with the
        /// ids the save assigned. Any exception from the manager is rethrown before HouveAlteracao
        /// is cleared or the staging is emptied, so the same changes can be saved again.
        /// </summary>
        public void Salvar()
        {
            try
            {
                // Rebuilt on every save so the manager receives only the operations currently
                // staged.
                this.Gerenciador.DicionarioOperacao = new Dictionary<ControleAcionarioAcionista, TipoAcaoRealizada>();
                foreach (int keyAcionista in DicionarioOperacao.Keys)
                {
                    ControleAcionarioAcionista acionista = DicionarioOperacao[keyAcionista];
                    // A deletion sends the staged view object itself, because its entity may
                    // already be gone from ListaGeral. Any other action sends the entity from
                    // ListaGeral with that id, and when Find returns null the entry is skipped.
                    // For example, key -3 staged with an insert sends the ListaGeral entity whose
                    // id is -3.
                    if (DicionarioOperacao[keyAcionista].AcaoRealizada != TipoAcaoRealizada.Excluir)
                        acionista = ListaGeral.Find(m => m.NumeroIdentificacaoAcionista == keyAcionista);
                    if (acionista != null)
                    {
                        this.Gerenciador.DicionarioOperacao.Add(acionista, DicionarioOperacao[keyAcionista].AcaoRealizada);
                    }
                }

                this.Gerenciador.DicionarioOperacaoAcoes = new Dictionary<ControleAcionarioPreferencial, TipoAcaoRealizada>();
                foreach (int keyAcaoPreferencial in DicionarioOperacaoAcoes.Keys)
                {
                    ControleAcionarioPreferencial acaoPreferencial = DicionarioOperacaoAcoes[keyAcaoPreferencial];
                    if (acaoPreferencial != null)
                    {
                        this.Gerenciador.DicionarioOperacaoAcoes.Add(acaoPreferencial, DicionarioOperacaoAcoes[keyAcaoPreferencial].AcaoRealizada);
                    }
                }

                // Must come before the id rewriting below, because the Old and new id pairs it
                // reads are filled in by this save.
                this.Gerenciador.Salvar();
                HouveAlteracao = false;

                /// Atualizar os acionistas que foram alterados de negativos para positivos
                foreach (ControleAcionarioAcionista acionista in this.Gerenciador.DicionarioOperacao.Keys)
                {
                    // Only entities whose previous id was negative need rewriting. For example,
                    // with old id -2 and new id 15: the selected view, its child entry, the
                    // ListaGeral entry and node "item_-2" all become 15, and the node is renamed
                    // "item_15".
                    if (acionista.NumeroIdentificacaoAcionistaOld < 0)
                    {
                        if (AcionistaSelecionado.NumeroIdentificacaoAcionista == acionista.NumeroIdentificacaoAcionistaOld)
                        {
                            AcionistaSelecionado.NumeroIdentificacaoAcionista = acionista.NumeroIdentificacaoAcionista;
                        }

                        int index = AcionistaSelecionado.ControlesAcionariosAcionistasFilhos.FindIndex(member => member.NumeroIdentificacaoAcionista == acionista.NumeroIdentificacaoAcionistaOld);

                        if (index > -1)
                        {
                            AcionistaSelecionado.ControlesAcionariosAcionistasFilhos[index].NumeroIdentificacaoAcionista =
                                acionista.NumeroIdentificacaoAcionista;
                        }

                        index = ListaGeral.FindIndex(member => member.NumeroIdentificacaoAcionista == acionista.NumeroIdentificacaoAcionistaOld);
                        if (index > -1)
                        {
                            ListaGeral[index].NumeroIdentificacaoAcionista =
                                acionista.NumeroIdentificacaoAcionista;
                        }

                        // Searches the whole tree, children included, by node name and uses only
                        // the first match.
                        TreeNode[] res = tvwMenu.Nodes.Find("item_" + acionista.NumeroIdentificacaoAcionistaOld.ToString(), true);
                        if (res.Length > 0)
                        {
                            TreeNodeItem tnodilocal = (TreeNodeItem)res[0];
                            tnodilocal.Name = "item_" + acionista.NumeroIdentificacaoAcionista.ToString();
                            tnodilocal.Acionista.NumeroIdentificacaoAcionista = acionista.NumeroIdentificacaoAcionista;
                            /// Atualiza os itens filhos do controle acionário aplicado.
                            /// Esta atualização será necessária para poder exibir os acionistas relacionados.
                            /// 
                            foreach (TreeNodeItem tnod in tnodilocal.Nodes)
                            {
                                tnod.Acionista.IdentificacaoAcionistaRelacionado = acionista.NumeroIdentificacaoAcionista;
                            }
                        }

                        // In tvwMenu2, only nodes for controllers that are legal entities are
                        // renamed, and only their name changes.
                        if (acionista.TipoRegistro == TipoControleAcionario.Controlador && acionista.Pessoa.TipoPessoa == TipoPessoa.Juridica)
                        {
                            res = tvwMenu2.Nodes.Find("item_" + acionista.NumeroIdentificacaoAcionistaOld.ToString(), true);
                            if (res.Length > 0)
                            {
                                TreeNodeItem tnodilocal = (TreeNodeItem)res[0];
                                tnodilocal.Name = "item_" + acionista.NumeroIdentificacaoAcionista.ToString();
                            }
                        }

                    }
                }

                /// Atualizar as ações preferenciais que foram alteradas de negativos para positivos
                foreach (ControleAcionarioPreferencial acaoPreferencial in this.Gerenciador.DicionarioOperacaoAcoes.Keys)
                {
                    // Same rewriting for preferred classes. The tree node is found through the
                    // owning shareholder's id, and the class inside that node's list is found by
                    // its old sequence number.
                    if (acaoPreferencial.NumeroSequencialClassePreferencialOld < 0)
                    {
                        if (AcaoPreferencialSelecionada.NumeroSequencialClassePreferencial == acaoPreferencial.NumeroSequencialClassePreferencialOld)
                        {
                            AcaoPreferencialSelecionada.NumeroSequencialClassePreferencial = acaoPreferencial.NumeroSequencialClassePreferencial;
                        }

                        int index = AcionistaSelecionado.ControlesAcionariosPreferenciais.FindIndex(member => member.NumeroSequencialClassePreferencial == acaoPreferencial.NumeroSequencialClassePreferencialOld);
                        if (index > -1) AcionistaSelecionado.ControlesAcionariosPreferenciais[index].NumeroSequencialClassePreferencial =
                            acaoPreferencial.NumeroSequencialClassePreferencial;

                        TreeNode[] res = tvwMenu.Nodes.Find("item_" + acaoPreferencial.NumeroIdentificacaoAcionista.ToString(), true);
                        if (res.Length > 0)
                        {
                            TreeNodeItem tnodilocal = (TreeNodeItem)res[0];
                            index = tnodilocal.Acionista.ControlesAcionariosPreferenciais.FindIndex(member => member.NumeroSequencialClassePreferencial == acaoPreferencial.NumeroSequencialClassePreferencialOld);
                            if (index > -1)
                            {
                                tnodilocal.Acionista.ControlesAcionariosPreferenciais[index].NumeroSequencialClassePreferencial =
                                    acaoPreferencial.NumeroSequencialClassePreferencial;
                            }                            
                        }
                    }
                }

                // Emptied so the next save does not send these operations again.
                DicionarioOperacao.Clear();
                DicionarioOperacaoAcoes.Clear();
                // The grid's copies of the shareholders (ListaAcionistas) are made again from the selected node, as its selection
                // makes them, so that they hold the ids just given (an edit after the save looked for the temporary ones).
                if (TreeNodeSelecionado != null)
                    tvwMenu_AfterSelect(tvwMenu, new TreeViewEventArgs(TreeNodeSelecionado));
                this.HabilitarDesabilitarControles(this);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The parameterless form always deletes in the shareholder area.
        /// </summary>
        public void Excluir()
        {
            Excluir(AreaForm.Acionista);
        }
        
        public void Excluir(AreaForm areaForm)
        {
            if (areaForm == AreaForm.Acionista)
            {
                // Called before ExclusaoRecursiva, while the selected shareholder is still intact.
                // It receives a copy of that shareholder as the first argument and an empty view
                // as the second.
                AtualizarTotal(new ControleAcionarioAcionistaView(AcionistaSelecionado), new ControleAcionarioAcionistaView());

                /// Primeiro deleta os filhos, depois o acionista pai.
                ExclusaoRecursiva(AcionistaSelecionado);

                dtgListaAcionistas.DataGridDataSource = ListaAcionistas;
                dtgListaAcionistas.Refresh();

                // Handles the preferred classes of the deleted shareholder. Classes with a
                // positive sequence number are marked for deletion. The others were never saved,
                // so they are dropped from staging. Their keys are collected first because a
                // Dictionary cannot be changed while it is being enumerated. For example,
                // sequences 4 and -1 give: 4 marked Excluir, -1 removed.
                List<int> listaExcluir = new List<int>();
                foreach (KeyValuePair<int, ControleAcionarioPreferencialView> par in DicionarioOperacaoAcoes)
                {
                    if (par.Value.NumeroIdentificacaoAcionista == AcionistaSelecionado.NumeroIdentificacaoAcionista)
                    {
                        if (par.Value.NumeroSequencialClassePreferencial > 0)
                            par.Value.AcaoRealizada = TipoAcaoRealizada.Excluir;
                        else
                            listaExcluir.Add(par.Key);
                    }
                }

                listaExcluir.ForEach(i => DicionarioOperacaoAcoes.Remove(i));

                // Selects the first remaining row and calls the selection handler directly, so
                // AcionistaSelecionado and the fields follow the grid.
                if (dtgListaAcionistas.DataGridView.Rows.Count > 0)
                {
                    dtgListaAcionistas.SelecionarItem(0);
                    dtgListaAcionistas_DataGridRowSelected(dtgListaAcionistas, new DataGridViewRowStateChangedEventArgs(dtgListaAcionistas.DataGridView.Rows[0], DataGridViewElementStates.Selected));
                }
            }
            else if (areaForm == AreaForm.AcoesPreferenciais)
            {

                ControleAcionarioPreferencialView acaoPreferencialAux = AcaoPreferencialSelecionada.Clone();

                // An id of 0 means there is no shareholder to look up in the tree, so only the
                // staging step below runs.
                if (AcionistaSelecionado.NumeroIdentificacaoAcionista != 0)
                {

                    TreeNode[] res = tvwMenu.Nodes.Find("item_" + AcionistaSelecionado.NumeroIdentificacaoAcionista.ToString(), true);
                    if (res.Length > 0)
                    {
                        TreeNodeItem tnodilocal = (TreeNodeItem)res[0];
                        // Removes the class from the tree node's own copy of the list, so that
                        // node no longer shows it when it is selected again.
                        var t = tnodilocal.Acionista.ControlesAcionariosPreferenciais.FindIndex(member => member.NumeroSequencialClassePreferencial == AcaoPreferencialSelecionada.NumeroSequencialClassePreferencial);
                        if (t > -1) tnodilocal.Acionista.ControlesAcionariosPreferenciais.Remove(tnodilocal.Acionista.ControlesAcionariosPreferenciais[t]);
                    }

                }
                AtualizarDicionarioOperacaoAcoes(TipoAcaoRealizada.Excluir, AcaoPreferencialSelecionada);

                if (dtgListaAcoes.DataGridView.Rows.Count > 0)
                {
                    dtgListaAcoes.SelecionarItem(0);
                    dtgListaAcoes_DataGridRowSelected(dtgListaAcoes, new DataGridViewRowStateChangedEventArgs(dtgListaAcoes.DataGridView.Rows[0], DataGridViewElementStates.Selected));
                }
                // Reloads the currently selected shareholder row so its fields show the list after
                // the removal. This needs a selected row in dtgListaAcionistas.
                this.dtgListaAcionistas_DataGridRowSelected(dtgListaAcionistas, new DataGridViewRowStateChangedEventArgs(dtgListaAcionistas.DataGridView.SelectedRows[0], DataGridViewElementStates.Selected));
                AtualizarTotalPrefencial();
            }
            HouveAlteracao = true;
        }

        public void Limpar()
        {
            LimparCampos();
        }


        /// <summary>
        /// Testa se o formulário está 
        /// válido
        /// </summary>
        public void Validar()
        {
            VerificarErros();
        }
        #endregion

        #region Eventos - Acionista

        /// <summary>
        /// Loads the clicked shareholder and records its row. It then locks the fields when the
        /// document has a delivery protocol.
        /// </summary>
        private void dtgListaAcionistas_DataGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            CarregarCampos(AreaForm.Acionista);
            _linhaSelecionada = e.RowIndex;
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }

        private void dtgListaAcionistas_BotaoIncluirClick(object sender, EventArgs e)
        {
            NovoItem(AreaForm.Acionista, true);
            _linhaSelecionada = -1;
            HabilitarDesabilitarControles(this);
        }

        /// <summary>
        /// Asks for confirmation only when the shareholder has related children, since those are
        /// deleted with it. Answering No sets cancel to stop the grid's delete.
        /// </summary>
        private void dtgListaAcionistas_OnBeforeDelete(object sender, ref Boolean cancel)
        {
            if (AcionistaSelecionado.ControlesAcionariosAcionistasFilhos.Count > 0)
            {
                DialogResult resp = ExibirMensagens.PerguntaSimNao(this, "Exclusão", "ATENÇÃO!\n\n\nTodos os acionistas relacionados também serão excluídos.\nDeseja realmente continuar com a operação?", false);
                if (resp == DialogResult.No)
                    cancel = true;
            }
        }

        /// <summary>
        /// Stages the edited shareholder, then recomputes the preferred-share totals, which can
        /// depend on shareholder data.
        /// </summary>
        private void dtgListaAcionistas_BotaoSalvarClick(object sender, EventArgs e)
        {
            SalvarOffLine(AreaForm.Acionista);
            AtualizarTotalPrefencial();
        }

        private void dtgListaAcionistas_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // A missing row, or an index past the end of ListaAcionistas, leaves an empty
            // shareholder selected and no fields loaded. For example, with 3 items and a row index
            // of 3, an empty view is selected.
            if (e.Row == null || e.Row.Index > ListaAcionistas.Count -1 )
            {
                AcionistaSelecionado = new ControleAcionarioAcionistaView();
            }
            else
            {
                _linhaSelecionada = e.Row == null ? 0 : e.Row.Index;
                AcionistaSelecionado = ListaAcionistas.Count == 0 ? null : ListaAcionistas[e.Row.Index];

                // The form switches to new-item mode only when the list is empty and the selection
                // is therefore null.
                NovoItem(AreaForm.Acionista, AcionistaSelecionado == null);
                CarregarCampos(AreaForm.Acionista);
               
                
            }
            HabilitarDesabilitarControles(this);

            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }
        #region ComboBoxOpaceResidentes
        //Evento para que apareça o opace de Representante Legal

        private void cmbAcionistaResidenteExterior_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored until the form has been shown, so filling the combo during load does not
            // raise errors.
            if (!_validarOnLeave) return;
            try
            {
                // Option code 1 enables the legal representative group. Any other code clears and
                // disables that group, then checks the CPF/CNPJ against the chosen option and
                // person type.
                if (((DetalheDominio)cmbAcionistaResidenteExterior.SelectedItem).Dominio.CodigoOpcao == 1)
                {
                    grpRepresentanteLegalMandatario.Enabled = true;
                }
                else
                {
                    this.txtNomeRepresentanteOuMandatario.Text = string.Empty;
                    this.mtxtCpfCnpjRepresentante.Text = string.Empty;
                    this.grpRepresentanteLegalMandatario.Enabled = false;

                    // Strips the mask characters to leave digits only. For example,
                    // "123.456.789-01" becomes "12345678901".
                    string cpf_cnpj = mtxtCpfCnpj.Text.Replace("_", "").Replace(".", "").Replace("/", "").Replace("-", "").Trim();
                    // When neither radio button is checked, the person type is passed as Nenhum.
                    TipoPessoa tipoPessoa = rdbPessoaFisica.Checked ? TipoPessoa.Fisica : rdbPessoaJuridica.Checked ? TipoPessoa.Juridica : TipoPessoa.Nenhum;
                    this._gerenciador.ValidarCPFCNPJInformado(cpf_cnpj, ((DetalheDominio)cmbAcionistaResidenteExterior.SelectedItem).Dominio.CodigoOpcao, tipoPessoa);
                 
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                // Invalid-value errors from the manager are reported on the CPF/CNPJ field.
                TratarErrorOnLeave(mtxtCpfCnpj, ex, TipodeExcecao.Erro);
            }
            catch (NullReferenceException)
            {
                // A missing selected item or domain lands here. It is reported as a required-field
                // error on the CPF/CNPJ field, as is any other failure caught below.
                TratarErrorOnLeave(mtxtCpfCnpj, new ValorInvalidoExcecao("CAMPO_OBRIGATORIO"), TipodeExcecao.Erro);
            }
            catch (Exception)
            {
                TratarErrorOnLeave(mtxtCpfCnpj, new ValorInvalidoExcecao("CAMPO_OBRIGATORIO"), TipodeExcecao.Erro);
            }

        }
        #endregion

        #endregion

        #region Eventos - Ações Preferênciais && #Eventos - Múltiplas Classes de Ações


        /// <summary>
        /// Clears the share-class fields for a new entry; -1 marks that the entry has no grid row
        /// yet.
        /// </summary>
        private void dtgListaAcoes_BotaoIncluirClick(object sender, EventArgs e)
        {
            NovoItem(AreaForm.AcoesPreferenciais, true);
            _linhaSelecionada = -1;
            HabilitarDesabilitarControles(this);
        }

        private void dtgListaAcoes_BotaoExcluirClick(object sender, EventArgs e)
        {
            Excluir(AreaForm.AcoesPreferenciais);
        }

        /// <summary>
        /// Stages the edited share class without changing the shareholder totals.
        /// </summary>
        private void dtgListaAcoes_BotaoSalvarClick(object sender, EventArgs e)
        {
            SalvarOffLine(AreaForm.AcoesPreferenciais);
        }

        private void dtgListaAcoes_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // An empty list gives a null selection and puts the area in new-item mode. Otherwise,
            // e.Row.Index is used directly as the list position.
            AcaoPreferencialSelecionada = ListaAcoesPreferenciais.Count == 0 ? null : ListaAcoesPreferenciais[e.Row.Index];
            NovoItem(AreaForm.AcoesPreferenciais, AcaoPreferencialSelecionada == null);
            CarregarCampos(AreaForm.AcoesPreferenciais);
            // Runs after the fields are loaded, so the detail controls are switched on or off from
            // the class just shown.
            this.HabilitarDesabilitar_DetalhamentoDeAcoes();
        }
        
        private void dtgListaAcoes_DataGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Turns the clicked cell's row into a selection event and reuses the row-selected
            // handler. It then applies the delivered-document lock, which that handler does not
            // apply.
            dtgListaAcoes_DataGridRowSelected(sender, new DataGridViewRowStateChangedEventArgs(((DataGridView)sender).Rows[e.RowIndex], DataGridViewElementStates.Selected));
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }

        #endregion
    }
}
