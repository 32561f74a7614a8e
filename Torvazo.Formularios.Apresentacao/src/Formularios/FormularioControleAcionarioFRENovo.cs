/*
 * Edits a company's shareholder control data through a tree of shareholders, a grid of the child
 * shareholders of the chosen tree node, and a grid of preferential share classes of the
 * shareholder chosen in that grid. Edits are kept in memory in two pending-operation dictionaries,
 * and new records carry negative temporary numbers until they are saved. Salvar hands these
 * operations to ControleAcionarioGerenciador and persists them. It then puts the assigned numbers
 * in place of each temporary one in the selected shareholder, the general list and the tree nodes,
 * clears the pending work and reselects the tree node so the grids are rebuilt. Selection handlers
 * on the tree and the grids move data into the edit fields, and afterwards each one reapplies the
 * lock tied to the document's delivery protocol.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using MetroFramework.Controls;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Apresentacao.Controles;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
	public partial class FormularioControleAcionarioFRENovo : FormularioBase, IFormulario
	{
		/// <summary>
		/// Its ProtocoloEntrega is passed to DesabilitarCamposDocumentoEntregue after each
		/// selection change.
		/// </summary>
		private Documento _documento;
		private Documento Documento { get { return _documento; } set { _documento = value; } }

		private ControleAcionarioGerenciador _gerenciador;
		private ControleAcionarioGerenciador Gerenciador { get { return _gerenciador; } set { _gerenciador = value; } }

		/// <summary>
		/// Flat list of shareholder records that Salvar searches by identification number, both to
		/// pick the object to persist and to renumber it after the save.
		/// </summary>
		private List<ControleAcionarioAcionista> _listaGeral;

		/// <summary>
		/// Grid source holding view copies of the children of AcionistaParenteSelecionado; it is
		/// replaced with a new list on each tree selection.
		/// </summary>
		private BindingList<ControleAcionarioAcionistaView> _listaAcionistas;
		/// <summary>
		/// Grid source for the preferential classes of AcionistaSelecionado; it is rebuilt together
		/// with ListaAcionistas.
		/// </summary>
		private BindingList<ControleAcionarioPreferencialView> _listaAcoesPreferenciais;

		/// <summary>
		/// The shareholder of the chosen tree node, whose ControlesAcionariosAcionistasFilhos fill
		/// the shareholder grid.
		/// </summary>
		private ControleAcionarioAcionista _acionistaParenteSelecionado = new ControleAcionarioAcionista();
		private ControleAcionarioAcionista AcionistaParenteSelecionado { get { return _acionistaParenteSelecionado; } set { _acionistaParenteSelecionado = value; } }

		/// <summary>
		/// Starts as an empty view so its members can be read before any row is chosen; it is reset
		/// to an empty view when the grid has no row to select.
		/// </summary>
		private ControleAcionarioAcionistaView _acionistaSelecionado = new ControleAcionarioAcionistaView();
		private ControleAcionarioAcionistaView AcionistaSelecionado { get { return _acionistaSelecionado; } set { _acionistaSelecionado = value; } }

		private ControleAcionarioPreferencialView _acaoPreferencialSelecionada = new ControleAcionarioPreferencialView();
		private ControleAcionarioPreferencialView AcaoPreferencialSelecionada { get { return _acaoPreferencialSelecionada; } set { _acaoPreferencialSelecionada = value; } }
		
		private List<ControleAcionarioAcionista> ListaGeral { get { return _listaGeral; } set { _listaGeral = value; } }
		private BindingList<ControleAcionarioAcionistaView> ListaAcionistas { get { return _listaAcionistas; } set { _listaAcionistas = value; } }
		private BindingList<ControleAcionarioPreferencialView> ListaAcoesPreferenciais { get { return _listaAcoesPreferenciais; } set { _listaAcoesPreferenciais = value; } }

		/// <summary>
		/// Pending shareholder operations keyed by the identification number the shareholder had
		/// when the operation was recorded, so a new shareholder is keyed by its negative temporary
		/// number.
		/// </summary>
		private Dictionary<Int32, ControleAcionarioAcionistaView> _dicionarioOperacao = new Dictionary<Int32, ControleAcionarioAcionistaView>();
		private Dictionary<Int32, ControleAcionarioAcionistaView> DicionarioOperacao { get { return _dicionarioOperacao; } set { _dicionarioOperacao = value; } }
		
		/// <summary>
		/// Pending preferential-class operations keyed by an Int32, read by Salvar and pruned when
		/// their shareholder is deleted.
		/// </summary>
		private Dictionary<Int32, ControleAcionarioPreferencialView> _dicionarioOperacaoAcoes = new Dictionary<Int32, ControleAcionarioPreferencialView>();
		private Dictionary<Int32, ControleAcionarioPreferencialView> DicionarioOperacaoAcoes { get { return _dicionarioOperacaoAcoes; } set { _dicionarioOperacaoAcoes = value; } }

		/// <summary>
		/// Validation problems per input control; only Erros decides PossuiErros.
		/// </summary>
		private Dictionary<Control, Exception> _erros = new Dictionary<Control, Exception>();
		private Dictionary<Control, Exception> _avisos = new Dictionary<Control, Exception>();
		private Dictionary<Control, Exception> Erros { get { return _erros; } set { _erros = value; } }
		private Dictionary<Control, Exception> Avisos { get { return _avisos; } set { _avisos = value; } }

		private Boolean PossuiErros { get { return Erros.Count > 0; } }

		private Boolean _houveAlteracao = false;
		/// <summary>
		/// The setter also enables or disables btnSalvar, so assigning this property is what keeps
		/// the save button in step with unsaved work.
		/// </summary>
		public Boolean HouveAlteracao
		{
			get { return _houveAlteracao; }
			set { _houveAlteracao = value; btnSalvar.Enabled = value; }
		}

		private TreeNodeItem _treeNodeSelecionado;
		private TreeNodeItem TreeNodeSelecionado { get { return _treeNodeSelecionado; } set { _treeNodeSelecionado = value; } }

		private Boolean _novoItemAcionista = true;
		private Boolean _novoItemAcoesPreferenciais = true;
		/// <summary>
		/// Stays false while the form loads and turns true only in Form_Shown.
		/// </summary>
		private Boolean _validarOnLeave = false;

		/// <summary>
		/// Index of the grid row being edited; -1 marks a new item with no row behind it.
		/// </summary>
		private Int32 _linhaSelecionada = -1;

		private IContainer components = null;

		private TreeView tvwMenu;
		private TreeView tvwMenu2;
		private GroupBox grpDetalhamentoClasseAcao;
		private GridViewCustomizado dtgListaAcoes;
		private MetroLabel lblPercentualAcoes;
		private TextBoxValor mtxtPercentualAcoes;
		private MetroLabel lblEscalaQuantidadeAcoes;
		private MetroLabel lblQuantidadeAcoes;
		private TextBoxNumerico mtxtQuantidadeAcoes;
		private ComboBoxPadrao cboClasseAcao;
		private MetroLabel lblClasseAcao;
		private GroupBox grpDetalhamentoAcoes;
		private MetroLabel lblPercentualTotalAcoes;
		private MetroLabel lblEscalaQuantidadeTotalAcoes;
		private MetroLabel lblQuantidadeTotalAcoes;
		private TextBoxNumerico mtxtQuantidadeTotalAcoes;
		private MetroLabel lblPercentualAcoesPreferenciais;
		private MetroLabel lblEscalaQuantidadeAcoesPreferenciais;
		private MetroLabel lblQuantidadeAcoesPreferenciais;
		private TextBoxNumerico mtxtQuantidadeAcoesPreferenciais;
		private MetroLabel lblPercentualAcoesOrdinarias;
		private MetroLabel lblEscalaQuantidadeAcoesOrdinarias;
		private MetroLabel lblQuantidadeAcoesOrdinarias;
		private TextBoxNumerico mtxtQuantidadeAcoesOrdinarias;
		private GroupBox grpbAcionista;
		private MetroLabel lblDataComposicaoCapitalSocial;
		private MaskedTextBoxData mtxtDataComposicaoCapitalSocial;
		private ComboBoxPadrao cboControlador;
		private MetroLabel lblAcionistaEControlador;
		private ComboBoxPadrao cboParticipante;
		private MetroLabel lblParticipaAcordo;
		private TextBoxPadrao txtNacionalidade;
		private MetroLabel lblNacionalidade;
		private TextBoxCustomizado txtUF;
		private MetroLabel lblUF;
		private GroupBox grpTipoPessoa;
		private MetroRadioButton rdbPessoaFisica;
		private MetroRadioButton rdbPessoaJuridica;
		private MaskedTextBoxCnpj mtxtCpfCnpj;
		private MetroLabel lblCpfCnpjAcionista;
		private MetroLabel lblNomeAcionista;
		private ButtonPadrao btnSalvar;
		private GridViewCustomizado dtgListaAcionistas;
		private MetroLabel lblDataUltimaAlteracao;
		private MaskedTextBoxData mtxtDataUltimaAlteracao;
		private SplitContainer splitContainer1;
		private TextBoxCustomizado txtNomeAcionista;
		private TextBoxValor mtxtPercentualTotalAcoes;
		private TextBoxValor mtxtPercentualAcoesPreferenciais;
		private TextBoxValor mtxtPercentualAcoesOrdinarias;
		private MetroPanel pnlFormulario;

		public FormularioControleAcionarioFRENovo()
		{
			InitializeComponent();
			// LiteralGerenciador raises a static event, so every open instance of this form is
			// told when the language changes.
			LiteralGerenciador.IdiomaAlterado += new LiteralGerenciador.AlteracaoIdioma(LiteralGerenciador_IdiomaAlterado);
		}

		#region Ações na Grid
		/// <summary>
		/// Persists all pending operations and then renumbers the in-memory objects and tree nodes,
		/// so later edits find records by their saved numbers.
		/// </summary>
		public void Salvar()
		{
			try
			{
				// A fresh dictionary each time, so the manager never sees operations from an
				// earlier save.
				Gerenciador.DicionarioOperacao = new Dictionary<ControleAcionarioAcionista, TipoAcaoRealizada>();
				foreach (Int32 numeroIdentificacaoAntigo in DicionarioOperacao.Keys)
				{
					// A deleted shareholder is taken from the pending entry itself; any other
					// operation takes the current object from ListaGeral.
					Boolean isExclusao = (DicionarioOperacao[numeroIdentificacaoAntigo].AcaoRealizada == TipoAcaoRealizada.Exclusao);
					
					// If ListaGeral has no shareholder with that number, Find returns null and the
					// entry is skipped.
					ControleAcionarioAcionista acionista = isExclusao ? DicionarioOperacao[numeroIdentificacaoAntigo] : ListaGeral.Find(m => m.NumeroIdentificacaoAcionista == numeroIdentificacaoAntigo);
					if (acionista != null)
					{
						Gerenciador.DicionarioOperacao.Add(acionista, DicionarioOperacao[numeroIdentificacaoAntigo].AcaoRealizada);
					}
				}

				// The preferential views are handed over as they are, with the action stored on
				// each view.
				Gerenciador.DicionarioOperacaoAcoes = new Dictionary<ControleAcionarioPreferencial, TipoAcaoRealizada>();
				foreach (Int32 numeroIdentificacaoAntigo in DicionarioOperacaoAcoes.Keys)
				{
					ControleAcionarioPreferencial acao = DicionarioOperacaoAcoes[numeroIdentificacaoAntigo];
					if (acao != null)
					{
						Gerenciador.DicionarioOperacaoAcoes.Add(acao, DicionarioOperacaoAcoes[numeroIdentificacaoAntigo].AcaoRealizada);
					}
				}

				// Runs only after both manager dictionaries are filled; if it throws, the local
				// pending dictionaries and HouveAlteracao stay as they were.
				Gerenciador.Salvar();
				HouveAlteracao = false;

				foreach (ControleAcionarioAcionista acionista in Gerenciador.DicionarioOperacao.Keys)
				{
					// Only records inserted in this save have a negative old number. For example,
					// a shareholder added as -3 and saved as 150 has every reference to -3 below
					// replaced by 150.
					if (acionista.NumeroIdentificacaoAcionistaOld < 0)
					{
						// passa receber o novo código de identificação do Acionista
						// Só entrará aqui se o Acionista foi inserido agora (Novo)

						if (AcionistaSelecionado.NumeroIdentificacaoAcionista == acionista.NumeroIdentificacaoAcionistaOld)
						{
							// Keeps the grid selection pointing at the saved record.
							AcionistaSelecionado.NumeroIdentificacaoAcionista = acionista.NumeroIdentificacaoAcionista;
						}

						// FindIndex returns -1 when the new shareholder is not a child of the
						// selected one; then nothing changes here.
						Int32 indice = AcionistaSelecionado.ControlesAcionariosAcionistasFilhos.FindIndex(
							delegate(ControleAcionarioAcionista member) { return member.NumeroIdentificacaoAcionista == acionista.NumeroIdentificacaoAcionistaOld; }
						);

						if (indice > -1)
						{
							AcionistaSelecionado.ControlesAcionariosAcionistasFilhos[indice].NumeroIdentificacaoAcionista = acionista.NumeroIdentificacaoAcionista;
						}

						indice = ListaGeral.FindIndex(
							delegate(ControleAcionarioAcionista member) { return member.NumeroIdentificacaoAcionista == acionista.NumeroIdentificacaoAcionistaOld; }
						);

						if (indice > -1)
						{
							ListaGeral[indice].NumeroIdentificacaoAcionista = acionista.NumeroIdentificacaoAcionista;
						}

						// Tree nodes are named "item_" plus the number, so the node must be
						// renamed for later Find calls to reach it; the children of that node also
						// get the new parent number.
						TreeNode[] nodes = tvwMenu.Nodes.Find("item_" + acionista.NumeroIdentificacaoAcionistaOld.ToString(), true);
						if (nodes.Length > 0)
						{
							TreeNodeItem node = (TreeNodeItem)nodes[0];
							node.Name = "item_" + acionista.NumeroIdentificacaoAcionista.ToString();
							node.Acionista.NumeroIdentificacaoAcionista = acionista.NumeroIdentificacaoAcionista;
                            
							foreach (TreeNodeItem nodeFilho in node.Nodes)
							{
								nodeFilho.Acionista.IdentificacaoAcionistaRelacionado = acionista.NumeroIdentificacaoAcionista;
							}
						}

                        // Only controllers that are legal entities appear in tvwMenu2, and there
                        // only the node name is updated.
                        if (acionista.TipoRegistro == TipoControleAcionario.Controlador && acionista.Pessoa.TipoPessoa == TipoPessoa.Juridica)
						{
							nodes = tvwMenu2.Nodes.Find("item_" + acionista.NumeroIdentificacaoAcionistaOld.ToString(), true);
							if (nodes.Length > 0)
							{
								TreeNodeItem node = (TreeNodeItem)nodes[0];
								node.Name = "item_" + acionista.NumeroIdentificacaoAcionista.ToString();
							}
						}
					}
				}

				foreach (ControleAcionarioPreferencial acao in Gerenciador.DicionarioOperacaoAcoes.Keys)
				{
					// Same renumbering for preferential classes with a negative temporary
					// sequence, applied to the selection, the selected shareholder's list and the
					// list held by the owner's tree node.
					if (acao.NumeroSequencialClassePreferencialOld < 0)
					{
						// Passa a receber a nova linha do detalhamento das ações Preferenciais

						if (AcaoPreferencialSelecionada.NumeroSequencialClassePreferencial == acao.NumeroSequencialClassePreferencialOld)
						{
							AcaoPreferencialSelecionada.NumeroSequencialClassePreferencial = acao.NumeroSequencialClassePreferencial;
						}

						Int32 indice = AcionistaSelecionado.ControlesAcionariosPreferenciais.FindIndex(
							delegate(ControleAcionarioPreferencial member) { return member.NumeroSequencialClassePreferencial == acao.NumeroSequencialClassePreferencialOld; }
						);

						if (indice > -1)
						{
							AcionistaSelecionado.ControlesAcionariosPreferenciais[indice].NumeroSequencialClassePreferencial = acao.NumeroSequencialClassePreferencial;
						}

						// The owner's node is looked up by NumeroIdentificacaoAcionista, which
						// must already hold the saved number for the node to be found.
						TreeNode[] nodeAcionista = tvwMenu.Nodes.Find("item_" + acao.NumeroIdentificacaoAcionista.ToString(), true);
						if (nodeAcionista.Length > 0)
						{
							TreeNodeItem node = (TreeNodeItem)nodeAcionista[0];
							indice = node.Acionista.ControlesAcionariosPreferenciais.FindIndex(
								delegate(ControleAcionarioPreferencial member) { return member.NumeroSequencialClassePreferencial == acao.NumeroSequencialClassePreferencialOld; }
							);
							if (indice > -1)
							{
								node.Acionista.ControlesAcionariosPreferenciais[indice].NumeroSequencialClassePreferencial = acao.NumeroSequencialClassePreferencial;
							}
						}
					}
				}

				// Cleared only after renumbering, so a second Salvar sends nothing already
				// persisted.
				DicionarioOperacao.Clear();
				DicionarioOperacaoAcoes.Clear();
				// The grid's copies of the shareholders (ListaAcionistas) are made again from the selected node, as its selection
				// makes them, so that they hold the ids just given (an edit after the save looked for the temporary ones).
				if (TreeNodeSelecionado != null)
					tvwMenu_AfterSelect(tvwMenu, new TreeViewEventArgs(TreeNodeSelecionado));

				// Runs after the reselection so the enabled state matches the rebuilt grids.
				HabilitarDesabilitarControles(this);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// With no argument, deletes the selected shareholder.
		/// </summary>
		public void Excluir()
		{
			Excluir(AreaForm.Acionista);
		}

		/// <summary>
		/// Deletes either the selected shareholder or the selected preferential class, and in both
		/// cases marks the form as changed.
		/// </summary>
		public void Excluir(AreaForm areaForm)
		{
			// Acionista
			if (areaForm == AreaForm.Acionista)
			{
				// Called before ExclusaoRecursiva while AcionistaSelecionado still holds the
				// shareholder's values; a copy is passed as the old value and an empty view as the
				// new one.
				AtualizarTotal(new ControleAcionarioAcionistaView(AcionistaSelecionado), new ControleAcionarioAcionistaView());

				// Efetua a remoção do acionista selecionado e todos seus acionistas filhos
				ExclusaoRecursiva(AcionistaSelecionado);
				// The data source is assigned again and refreshed so the grid shows the list after
				// the removal.
				dtgListaAcionistas.DataGridDataSource = ListaAcionistas;
				dtgListaAcionistas.Refresh();

				
				// Keys are collected first and removed afterwards, because removing from a
				// Dictionary while enumerating it throws.
				List<Int32> removerChaves = new List<int>();
				foreach(KeyValuePair<Int32, ControleAcionarioPreferencialView> acao in DicionarioOperacaoAcoes)
				{
					if (acao.Value.NumeroIdentificacaoAcionista == AcionistaSelecionado.NumeroIdentificacaoAcionista)
					{
						// A class with a positive sequence has already been persisted and must be
						// deleted by the manager; one with zero or a negative temporary sequence
						// was never saved, so its pending entry is just dropped.
						if (acao.Value.NumeroSequencialClassePreferencial > 0)
							acao.Value.AcaoRealizada = TipoAcaoRealizada.Exclusao;
						else
							removerChaves.Add(acao.Key);
					}
				}

				removerChaves.ForEach( delegate (Int32 i) { DicionarioOperacaoAcoes.Remove(i); } );

				// When rows remain, the first one is selected and the handler is called directly
				// so the edit fields show it; with none left, the fields are not reloaded.
				if (dtgListaAcionistas.DataGridView.Rows.Count > 0)
				{
					dtgListaAcionistas.SelecionarItem(0);
					dtgListaAcionistas_DataGridRowSelected(dtgListaAcionistas,
						new DataGridViewRowStateChangedEventArgs(dtgListaAcionistas.DataGridView.Rows[0], DataGridViewElementStates.Selected)
					);
				}
			}
				// Ações preferenciais
			else if (areaForm == AreaForm.AcoesPreferenciais)
			{
				ControleAcionarioPreferencialView clone = AcaoPreferencialSelecionada.Clone();

				// A shareholder number of 0 means no saved or temporary shareholder is behind the
				// selection, so there is no tree node to update.
				if (AcionistaSelecionado.NumeroIdentificacaoAcionista != 0)
				{
					// remove as referências no node PAI
					TreeNode[] nodes = tvwMenu.Nodes.Find("item_" + AcionistaSelecionado.NumeroIdentificacaoAcionista.ToString(), true);
					if (nodes.Length > 0)
					{
						TreeNodeItem node = (TreeNodeItem)nodes[0];

						Int32 indice = node.Acionista.ControlesAcionariosPreferenciais.FindIndex(
							delegate(ControleAcionarioPreferencial member) { return member.NumeroSequencialClassePreferencial == AcaoPreferencialSelecionada.NumeroSequencialClassePreferencial; }
						);

						// Removes the class from the node's copy of the shareholder so later tree
						// selections no longer show it.
						if (indice > -1)
							node.Acionista.ControlesAcionariosPreferenciais.Remove(node.Acionista.ControlesAcionariosPreferenciais[indice]);
					}
				}

				// Records the deletion in DicionarioOperacaoAcoes through
				// AtualizarDicionarioOperacaoAcoes.
				AtualizarDicionarioOperacaoAcoes(TipoAcaoRealizada.Exclusao, AcaoPreferencialSelecionada);

				if (dtgListaAcoes.DataGridView.Rows.Count > 0)
				{
					dtgListaAcoes.SelecionarItem(0);
					dtgListaAcoes_DataGridRowSelected(dtgListaAcoes,
						new DataGridViewRowStateChangedEventArgs(dtgListaAcoes.DataGridView.Rows[0], DataGridViewElementStates.Selected)
					);
				}

				// Recarregar grid com dados do Registro Pai
				dtgListaAcionistas_DataGridRowSelected(dtgListaAcionistas, 
					new DataGridViewRowStateChangedEventArgs(dtgListaAcionistas.DataGridView.SelectedRows[0], DataGridViewElementStates.Selected)
				);

				// Recalculates the preferential totals after the grids have been reloaded.
				AtualizarTotalPrefencial();
			}

			// Reached for every area value, including ones that match neither branch.
			HouveAlteracao = true;
		}

		public void Limpar()
		{
			LimparCampos();
		}

		public void Validar()
		{
			VerificarErros();
		}
		#endregion

		#region Eventos
		protected void Form_Load(Object sender, EventArgs e)
		{
			CarregarFormularioEventoLoad();
		}

		/// <summary>
		/// Repaints and key releases both check for offline changes, so the check runs often and
		/// must stay cheap.
		/// </summary>
		protected void Form_Paint(Object sender, PaintEventArgs e)
		{
			VerificarSeHouveAlteracaoOffLine();
		}

		protected void Form_KeyUp(Object sender, KeyEventArgs e)
		{
			VerificarSeHouveAlteracaoOffLine();
		}

		/// <summary>
		/// Turns the flag on only once the form is first displayed, so nothing that checks it
		/// during loading sees it as true.
		/// </summary>
		private void Form_Shown(Object sender, EventArgs e)
		{
			_validarOnLeave = true;
		}

		
		// Grid Acionistas
		private void dtgListaAcionistas_BotaoIncluirClick(object sender, EventArgs e)
		{
			// Puts the shareholder area into new-item mode; _linhaSelecionada -1 then marks that
			// no existing row is being edited.
			NovoItem(AreaForm.Acionista, true);
			_linhaSelecionada = -1;
			HabilitarDesabilitarControles(this);
		}

		private void dtgListaAcionistas_OnBeforeDelete(Object sender, ref Boolean cancel)
		{
			// Asks only when the shareholder has children; answering No cancels the delete, while
			// answering Yes or having no children lets it go ahead.
			if (AcionistaSelecionado.ControlesAcionariosAcionistasFilhos.Count > 0)
			{
				DialogResult dialog = ExibirMensagens.PerguntaSimNao(MdiParent, "Exclusão", "ATENÇÃO!\n\n\nTodos os acionistas relacionados também serão excluídos.\nDeseja realmente continuar com a operação?", false);
				if (dialog == DialogResult.No)
					cancel = true;
			}
		}

		private void dtgListaAcionistas_BotaoExcluirClick(object sender, EventArgs e) { }
		private void dtgListaAcionistas_BotaoSalvarClick(object sender, EventArgs e)
		{
			// Recalculates the preferential totals after the shareholder is stored offline.
			SalvarOffLine(AreaForm.Acionista);
			AtualizarTotalPrefencial();
		}

		private void dtgListaAcionistas_DataGridRowSelected(Object sender, DataGridViewRowStateChangedEventArgs e)
		{
			// Usuário apagou o último acionista da lista e a mesma esta vazia
			if (e.Row == null || e.Row.Index > (ListaAcionistas.Count - 1))
				AcionistaSelecionado = new ControleAcionarioAcionistaView();
			else
			{
				// Records which row is being edited, then selects the view at that index and loads
				// it into the fields in edit mode.
				_linhaSelecionada = e.Row == null ? 0 : e.Row.Index;
				AcionistaSelecionado = ListaAcionistas.Count == 0 ? null : ListaAcionistas[e.Row.Index];
				NovoItem(AreaForm.Acionista, AcionistaSelecionado == null);
				CarregarCampos(AreaForm.Acionista);
			}

			// Runs in both branches, including the empty-grid case, and the delivery-protocol lock
			// is applied after the enabling pass.
			HabilitarDesabilitarControles(this);
			DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
		}

		/// <summary>
		/// Reloads the fields from the current AcionistaSelecionado without changing it, and
		/// records the clicked row.
		/// </summary>
		private void dtgListaAcionistas_DataGridCellClick(Object sender, DataGridViewCellEventArgs e)
		{
			CarregarCampos(AreaForm.Acionista);
			_linhaSelecionada = e.RowIndex;
			DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
		}
		

		// Grid Ações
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

		private void dtgListaAcoes_BotaoSalvarClick(object sender, EventArgs e)
		{
			SalvarOffLine(AreaForm.AcoesPreferenciais);
		}

		private void dtgListaAcoes_DataGridRowSelected(Object sender, DataGridViewRowStateChangedEventArgs e)
		{
			// An empty list gives null, which switches the class area to new-item mode; otherwise
			// e.Row.Index must be within the list.
			AcaoPreferencialSelecionada = ListaAcoesPreferenciais.Count == 0 ? null : ListaAcoesPreferenciais[e.Row.Index];
			NovoItem(AreaForm.AcoesPreferenciais, AcaoPreferencialSelecionada == null);
			CarregarCampos(AreaForm.AcoesPreferenciais);
			
			HabilitarDesabilitar_DetalhamentoDeAcoes();
		}

		private void dtgListaAcoes_DataGridCellClick(Object sender, DataGridViewCellEventArgs e)
		{
			// Funnels the click through the row-selected handler by building the event for the
			// clicked row.
			dtgListaAcoes_DataGridRowSelected(sender,
				new DataGridViewRowStateChangedEventArgs(((DataGridView)sender).Rows[(e.RowIndex)], DataGridViewElementStates.Selected)
			);
			DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
		}

		// Evento Comum
		private void tvwMenu_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Both tree views share this handler, and the sender decides which branch runs.
			TreeView treeViewAcionado = (TreeView)sender;								

			// Utilizado devido a seleção de item atraves do duple click, tempos dois eventos para tratar isso:
			if (treeViewAcionado == tvwMenu2)
			{
				// A tvwMenu2 node is mapped to the tvwMenu node with the same "item_" name, which
				// must exist, and the handler is re-entered for it.
				TreeNodeSelecionado = (TreeNodeItem)tvwMenu.Nodes.Find(e.Node.Name, true)[0];
				tvwMenu_AfterSelect(tvwMenu, new TreeViewEventArgs(TreeNodeSelecionado));
			}
			else
			{
				// Clears the edit fields before the grid lists are replaced.
				LimparCampos();

				AcionistaParenteSelecionado = ((TreeNodeItem)e.Node).Acionista;

				// The grid gets view copies of the children, and the change handler is attached to
				// each new list.
				ListaAcionistas = new BindingList<ControleAcionarioAcionistaView>(ControleAcionarioAcionistaView.Convert(AcionistaParenteSelecionado.ControlesAcionariosAcionistasFilhos));
				ListaAcionistas.ListChanged += new ListChangedEventHandler(ListaAcionistas_ListChanged);

				// The class list comes from AcionistaSelecionado, the shareholder chosen in the
				// grid, not from the tree node's shareholder.
				List<ControleAcionarioPreferencialView> acoesPreferenciais = AcionistaSelecionado.ControlesAcionariosPreferenciais.ConvertAll(
					delegate(ControleAcionarioPreferencial member) { return new ControleAcionarioPreferencialView(member); }
				);
				ListaAcoesPreferenciais = new BindingList<ControleAcionarioPreferencialView>(acoesPreferenciais);
				ListaAcoesPreferenciais.ListChanged += new ListChangedEventHandler(ListaAcoesPreferenciais_ListChanged);
				
				// Binds the new lists to the grids.
				CarregarGrid();
			}

			// Reapplied after every tree selection, and again by the outer call when the selection
			// came from tvwMenu2.
			DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
		}

		#endregion
	}
}
