/*
 * Builds and refreshes the shareholder-control form: a shareholder tree, two grids (shareholders
 * and preferred-share classes), the detail fields and their validation. CarregarTreeView fills
 * tvwMenu recursively from ListaGeral and adds placeholder child rows, recording each insert
 * through AtualizarDicionarioOperacao. The same method, given a node outside tvwMenu, prunes that
 * tree so only legal-entity controlling branches remain. CarregarGrid binds ListaAcionistas and
 * ListaAcoesPreferenciais and feeds the first row to the row-selected handlers; CarregarCampos
 * copies AcionistaSelecionado and AcaoPreferencialSelecionada into the controls. VerificarErros
 * reruns the Leave handlers and reads PossuiErros, and LimparCampos resets the controls, which
 * CarregarCampos does before it fills them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;


namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioControleAcionarioFRE2016 : FormularioBase, IFormulario
    {

        #region Metodos

        #region TreeView

        /// <summary>
        /// Takes one of two paths, chosen by which tree holds the node: it fills tvwMenu from
        /// ListaGeral, or it prunes another tree against tvwMenu. Both paths walk the tree depth
        /// first by calling themselves on child nodes.
        /// </summary>
        private void CarregarTreeView(TreeNodeItem treeNodeItem)
        {
            // A node counts as part of tvwMenu only when its TreeView is tvwMenu. A detached node
            // has no TreeView, so it also takes the pruning branch.
            if (treeNodeItem.TreeView == tvwMenu)
            {
                Int32 idPai = 0;

                // The node named "root" matches top-level entries, whose
                // IdentificacaoAcionistaRelacionado is 0. Any other node matches entries that
                // point at its own shareholder number.
                if (treeNodeItem.Name == "root")
                    idPai = 0;
                else
                    idPai = treeNodeItem.Acionista.NumeroIdentificacaoAcionista;

                // Makes sure the node has a shareholder and a child list before the child list is
                // reassigned and read below.
                if (treeNodeItem.Acionista == null) treeNodeItem.Acionista = new ControleAcionarioAcionista();
                if (treeNodeItem.Acionista.ControlesAcionariosAcionistasFilhos == null) treeNodeItem.Acionista.ControlesAcionariosAcionistasFilhos = new List<ControleAcionarioAcionista>();

                // The child list is rebuilt from ListaGeral on every call, so whatever children it
                // held before are discarded. For example, with idPai 7, every ListaGeral entry
                // whose IdentificacaoAcionistaRelacionado is 7 becomes a child.
                treeNodeItem.Acionista.ControlesAcionariosAcionistasFilhos = ListaGeral.FindAll(member =>
                {
                    return member.IdentificacaoAcionistaRelacionado == idPai;
                });

                // A legal-entity shareholder with no children gets three placeholder rows: Outros,
                // ControleAcionarioAdministrador and Total. Each is linked to the parent, added to
                // ListaGeral and logged as an Insert, so a reload finds them through the filter
                // above rather than adding them again.
                if (treeNodeItem.Acionista.Pessoa.TipoPessoa == TipoPessoa.Juridica && treeNodeItem.Acionista.ControlesAcionariosAcionistasFilhos.Count == 0)
                {
                    ControleAcionarioAcionista novo = new ControleAcionarioAcionista();
                    // NewId checks ListaGeral, which each new entry joins before the next call, so
                    // the three ids differ from each other and from every id already in the form.
                    novo.NumeroIdentificacaoAcionista = NewId(ListaGeral);
                    novo.TipoRegistro = TipoControleAcionario.Outros;
                    novo.Documento = Documento;
                    novo.IdentificacaoAcionistaRelacionado = treeNodeItem.Acionista.NumeroIdentificacaoAcionista;
                    treeNodeItem.Acionista.ControlesAcionariosAcionistasFilhos.Add(novo);
                    ListaGeral.Add(novo);

                    AtualizarDicionarioOperacao(TipoAcaoRealizada.Insert, novo);

                    novo = new ControleAcionarioAcionista();
                    novo.NumeroIdentificacaoAcionista = NewId(ListaGeral);
                    novo.TipoRegistro = TipoControleAcionario.ControleAcionarioAdministrador;
                    novo.Documento = Documento;
                    treeNodeItem.Acionista.ControlesAcionariosAcionistasFilhos.Add(novo);
                    novo.IdentificacaoAcionistaRelacionado = treeNodeItem.Acionista.NumeroIdentificacaoAcionista;
                    ListaGeral.Add(novo);
                    AtualizarDicionarioOperacao(TipoAcaoRealizada.Insert, novo);

                    novo = new ControleAcionarioAcionista();
                    novo.NumeroIdentificacaoAcionista = NewId(ListaGeral);
                    novo.TipoRegistro = TipoControleAcionario.Total;
                    novo.Documento = Documento;
                    novo.IdentificacaoAcionistaRelacionado = treeNodeItem.Acionista.NumeroIdentificacaoAcionista;
                    treeNodeItem.Acionista.ControlesAcionariosAcionistasFilhos.Add(novo);
                    ListaGeral.Add(novo);
                    AtualizarDicionarioOperacao(TipoAcaoRealizada.Insert, novo);
                }

                // Sorting by TipoRegistro fixes the order in which the children become tree nodes,
                // and therefore their display order.
                treeNodeItem.Acionista.ControlesAcionariosAcionistasFilhos.Sort(delegate(ControleAcionarioAcionista c1, ControleAcionarioAcionista c2)
                {
                    return c1.TipoRegistro.CompareTo(c2.TipoRegistro);
                });

                // Orders the shareholder's preferred-share entries by class. The grid built later
                // from this list shows them in this order.
                treeNodeItem.Acionista.ControlesAcionariosPreferenciais.Sort(delegate(ControleAcionarioPreferencial c1, ControleAcionarioPreferencial c2)
                {
                    return c1.TipoClasseControleAcionario.CompareTo(c2.TipoClasseControleAcionario);
                });

                // Each child node is named "item_" plus its shareholder number. The pruning branch
                // relies on that name to find the same node again in tvwMenu.
                foreach (ControleAcionarioAcionista caa in treeNodeItem.Acionista.ControlesAcionariosAcionistasFilhos)
                {
                    TreeNodeItem node = new TreeNodeItem();
                    node.Name = "item_" + caa.NumeroIdentificacaoAcionista.ToString();
                    node.Acionista = caa;

                    ControleAcionarioAcionistaView caav = new ControleAcionarioAcionistaView(caa);

                    // The view gets the controller and agreement-participant domain lists only
                    // when it has none, so lists that are already present are not added a second
                    // time.
                    if (caav.Dominios.Count == 0)
                    {
                        caav.Dominios.Add(ControleAcionarioAcionistaView.ListasDominios.AcionistaControlador, new List<DetalheDominio>(_gerenciador.ListarAcionistaControlador()));
                        caav.Dominios.Add(ControleAcionarioAcionistaView.ListasDominios.ParticipanteAcionista, new List<DetalheDominio>(_gerenciador.ListarParticipanteAcordoAcionista()));
                    }

                    node.Text = caav.NomeDoAcionista;
                    treeNodeItem.Nodes.Add(node);
                    // Recursing after Nodes.Add means the child already belongs to tvwMenu, so the
                    // nested call takes this same branch.
                    CarregarTreeView(node);
                }
            }
            else
            {
                // Nodes to drop are collected first and removed after the loop, because removing
                // them inside the foreach would change the collection being enumerated.
                List<TreeNodeItem> nodes = new List<TreeNodeItem>();
                foreach (TreeNodeItem tni in treeNodeItem.Nodes)
                {
                    // Looks up the node with the same name anywhere in tvwMenu and reads the
                    // shareholder data from it. A name with no match there makes the [0] index
                    // throw.
                    TreeNodeItem item = (TreeNodeItem)tvwMenu.Nodes.Find(tni.Name, true)[0];
                    // Only controlling legal-entity shareholders are kept, and the pruning
                    // continues beneath them. Every other child is scheduled for removal together
                    // with its subtree.
                    if (item.Acionista.TipoRegistro == TipoControleAcionario.ControleAcionario && item.Acionista.Pessoa.TipoPessoa == TipoPessoa.Juridica)
                    {
                        CarregarTreeView(tni);
                    }
                    else
                    {
                        nodes.Add(tni);
                    }
                }

                foreach (TreeNodeItem tni in nodes)
                {
                    tni.Remove();
                }
            }
        }

        #endregion

        #region Grids

        private void CarregarGrid()
        {
            CarregarGrid(AreaForm.All);
        }

        /// <summary>
        /// Refreshes one area or both. For the shareholder area it also trims duplicated
        /// placeholder rows from the bound list. For the preferred-share area it may add a class D
        /// row before binding.
        /// </summary>
        private void CarregarGrid(AreaForm areaForm)
        {
            if (areaForm == AreaForm.All || areaForm == AreaForm.Acionista)
            {
                dtgListaAcionistas.DataGridDataSource = this.ListaAcionistas;
                this.ConfigurarGrid(AreaForm.Acionista);
                // Calls the row-selected handler directly for the first row, or with a null row
                // when the grid is empty, so the selection-dependent state matches the newly bound
                // data.
                dtgListaAcionistas_DataGridRowSelected(dtgListaAcionistas, 
                    new DataGridViewRowStateChangedEventArgs(dtgListaAcionistas.DataGridView.Rows.Count == 
                    0 ? null : dtgListaAcionistas.DataGridView.Rows[0], DataGridViewElementStates.Selected));


                // The cast assumes the grid's data source is a BindingList of shareholder views,
                // which is what the ListaAcionistas assignment above is expected to provide.
                BindingList<ControleAcionarioAcionistaView> lista = (BindingList<ControleAcionarioAcionistaView>)dtgListaAcionistas.DataGridDataSource;
                List<ControleAcionarioAcionistaView> controladores = new List<ControleAcionarioAcionistaView>();

                controladores.AddRange(lista);
                // For each of three record types (ControleAcionarioAdministrador here, then
                // Outros, then Total), at most one extra row is removed per call. For example,
                // Outros rows with numbers 5 and 9 leave 5, while three such rows would leave two.
                controladores = controladores.FindAll(member => { return member.TipoRegistro == TipoControleAcionario.ControleAcionarioAdministrador; });

                if (controladores.Count > 1)
                {
                    // The row removed is the last of that type in list order. It is located again
                    // by its shareholder number, and the first list entry carrying that number is
                    // the one taken out.
                    Int32 acionistaControlador = controladores[controladores.Count - 1].NumeroIdentificacaoAcionista;
                    foreach (ControleAcionarioAcionistaView caav in lista)
                    {
                        if (caav.NumeroIdentificacaoAcionista == acionistaControlador)
                        {
                            // The removal is logged as a Delete. The break ends the foreach at
                            // once, so the loop never continues over the list it has just changed.
                            lista.Remove(caav);
                            this.AtualizarDicionarioOperacao(TipoAcaoRealizada.Delete, caav);
                            break;
                        }
                    }
                }

                controladores = new List<ControleAcionarioAcionistaView>();

                controladores.AddRange(lista);
                controladores = controladores.FindAll(member => { return member.TipoRegistro == TipoControleAcionario.Outros; });
                
                if (controladores.Count > 1)
                {
                    Int32 acionistaAdministrador = controladores[controladores.Count - 1].NumeroIdentificacaoAcionista;
                    foreach (ControleAcionarioAcionistaView caav in lista)
                    {
                        if (caav.NumeroIdentificacaoAcionista == acionistaAdministrador)
                        {
                            lista.Remove(caav);
                            this.AtualizarDicionarioOperacao(TipoAcaoRealizada.Delete, caav);
                            break;
                        }
                    }
                }

                controladores = new List<ControleAcionarioAcionistaView>();

                controladores.AddRange(lista);
                // This is the same single-duplicate removal, applied to the
                // Total entries.
                controladores = controladores.FindAll(member => { return member.TipoRegistro == TipoControleAcionario.Total; });

                if (controladores.Count > 1)
                {
                    Int32 acionistaParticipanteConsorcio = controladores[controladores.Count - 1].NumeroIdentificacaoAcionista;
                    foreach (ControleAcionarioAcionistaView caav in lista)
                    {
                        if (caav.NumeroIdentificacaoAcionista == acionistaParticipanteConsorcio)
                        {
                            lista.Remove(caav);
                            this.AtualizarDicionarioOperacao(TipoAcaoRealizada.Delete, caav);
                            break;
                        }
                    }
                }

            }

            if (areaForm == AreaForm.All || areaForm == AreaForm.AcoesPreferenciais)
            {

                // A class D row is added when four things hold: no parent is selected (number 0)
                // or the selection is a ControleAcionario record, the preferred-share quantity is
                // above zero, and no class D row exists. The quantity text must parse as an
                // integer or Convert.ToInt64 throws. For example, 1500 preferred shares and only
                // class A rows adds class D.
                if ((AcionistaParenteSelecionado.NumeroIdentificacaoAcionista == 0 ||
                    AcionistaSelecionado.TipoRegistro == TipoControleAcionario.ControleAcionario) &&
                    Convert.ToInt64(mtxtQuantidadeAcoesPreferenciais.Text) > 0 && 
                    (AcionistaSelecionado.ControlesAcionariosPreferenciais.Count == 0 ||
                    !AcionistaSelecionado.ControlesAcionariosPreferenciais.Exists(member => { return member.TipoClasseControleAcionario == TipoControleAcionarioClasse.AcoesPreferenciaisClasseD; })))
                        
                {
                    ControleAcionarioPreferencialView novo = new ControleAcionarioPreferencialView(); 
                    novo.Documento = Documento;
                    // The sequence number comes from NewId over the selected shareholder's own
                    // preferred-share list, not from ListaGeral.
                    novo.NumeroSequencialClassePreferencial = NewId(AcionistaSelecionado.ControlesAcionariosPreferenciais);
                    novo.TipoClasseControleAcionario = TipoControleAcionarioClasse.AcoesPreferenciaisClasseD;
                    // The new row goes into both the bound list and the shareholder's entity list,
                    // so the grid and the saved data both include it.
                    ListaAcoesPreferenciais.Add(novo);
                    AcionistaSelecionado.ControlesAcionariosPreferenciais.Add(novo);
                    this.ConfigurarGrid(AreaForm.AcoesPreferenciais);
                    // Selects the first row only when one exists, unlike the general refresh
                    // below, which passes null for an empty grid.
                    if (dtgListaAcoes.DataGridView.Rows.Count > 0)
                        dtgListaAcoes_DataGridRowSelected(dtgListaAcoes, new DataGridViewRowStateChangedEventArgs(dtgListaAcoes.DataGridView.Rows[0], DataGridViewElementStates.Selected));
                }

                // Rebinds ListaAcoesPreferenciais and selects its first row, or passes null when
                // there are no rows, whether or not a row was added above.
                dtgListaAcoes.DataGridDataSource = this.ListaAcoesPreferenciais;
                this.ConfigurarGrid(AreaForm.AcoesPreferenciais);
                dtgListaAcoes_DataGridRowSelected(dtgListaAcoes, 
                    new DataGridViewRowStateChangedEventArgs(dtgListaAcoes.DataGridView.Rows.Count == 
                    0 ? null : dtgListaAcoes.DataGridView.Rows[0], DataGridViewElementStates.Selected));
            }
        }

        #endregion

        #region Campos

        /// <summary>
        /// Order matters here. The controls are cleared first, then filled, then the document
        /// number is validated against the values just set, and only then is the preferred-share
        /// list rebuilt and bound.
        /// </summary>
        private void CarregarCampos(AreaForm areaForm)
        {
            if (areaForm == AreaForm.All || areaForm == AreaForm.Acionista)
            {
                LimparCampos(AreaForm.Acionista);

                if (this.AcionistaSelecionado != null)
                {
                    ControleAcionarioAcionistaView caav = new ControleAcionarioAcionistaView(this.AcionistaSelecionado);
                    txtNomeAcionista.Text = caav.NomeDoAcionista;

                    // The person-type buttons mirror the data only for ControleAcionario records.
                    // Placeholder records leave both unchecked, and the validation below then
                    // receives TipoPessoa.Nenhum.
                    if (AcionistaSelecionado.TipoRegistro == TipoControleAcionario.ControleAcionario)
                    {
                        rdbPessoaFisica.Checked = AcionistaSelecionado.Pessoa.TipoPessoa == TipoPessoa.Fisica;
                        rdbPessoaJuridica.Checked = AcionistaSelecionado.Pessoa.TipoPessoa == TipoPessoa.Juridica;
                    }
                    else 
                    {
                        rdbPessoaFisica.Checked = false;
                        rdbPessoaJuridica.Checked = false;
                    }

                    mtxtCpfCnpj.Text = AcionistaSelecionado.Pessoa.IdentificacaoPessoa;

                    // DateTime.MinValue marks a date that was never set. Such a date leaves the
                    // field as LimparCampos emptied it.
                    if (AcionistaSelecionado.DataUltimaAlteracao != DateTime.MinValue)
                    {
                        mtxtDataUltimaAlteracao.Text = AcionistaSelecionado.DataUltimaAlteracao.ToString("dd/MM/yyyy");
                    }

                    if (AcionistaSelecionado.DataComposicaoCapitalSocial != DateTime.MinValue)
                    {
                        mtxtDataComposicaoCapitalSocial.Text = AcionistaSelecionado.DataComposicaoCapitalSocial.ToString("dd/MM/yyyy");
                    }

                    txtNacionalidade.Text = AcionistaSelecionado.Nacionalidade;

                    // A shareholder with no Estado gets an empty UF field instead of a
                    // SiglaEstado.
                    if (AcionistaSelecionado.Estado == null)
                    {
                        this.txtUF.Text = "";
                    }
                    else
                    {
                        this.txtUF.Text = AcionistaSelecionado.Estado.SiglaEstado;
                    }
                    
                    mtxtQuantidadeAcoesOrdinarias.Text = AcionistaSelecionado.QuantidadeAcoesOrdinarias.ToString();
                    mtxtQuantidadeAcoesPreferenciais.Text = AcionistaSelecionado.QuantidadeAcoesPreferenciais.ToString();
                    mtxtQuantidadeTotalAcoes.Text = AcionistaSelecionado.QuantidadeTotalAcoes.ToString();

                    mtxtPercentualAcoesOrdinarias.Text = AcionistaSelecionado.PercentualAcoesOrdinarias.ToString(mascara);
                    mtxtPercentualAcoesPreferenciais.Text = AcionistaSelecionado.PercentualAcoesPreferenciais.ToString(mascara);
                    mtxtPercentualTotalAcoes.Text = AcionistaSelecionado.PercentualTotalAcoes.ToString(mascara);

                    // The combos are matched by the enum values cast to Int32, so those values
                    // must line up with the option codes loaded into the combos.
                    SelecionarItemCombo(cboControlador, (Int32)AcionistaSelecionado.AcionistaControlador);
                    SelecionarItemCombo(cboParticipante, (Int32)AcionistaSelecionado.ParticipanteAcionista);

                    txtNomeRepresentanteOuMandatario.Text = AcionistaSelecionado.PessoaRepresentanteOuMandatario.NomePessoa.ToString();
                    rdbPessoaFisicaRepresentante.Checked = AcionistaSelecionado.PessoaRepresentanteOuMandatario.TipoPessoa == TipoPessoa.Fisica;
                    rdbPessoaJuridicaRepresentante.Checked = AcionistaSelecionado.PessoaRepresentanteOuMandatario.TipoPessoa == TipoPessoa.Juridica;
                    mtxtCpfCnpjRepresentante.Text = AcionistaSelecionado.PessoaRepresentanteOuMandatario.IdentificacaoPessoa;

                    SelecionarItemCombo(cmbAcionistaResidenteExterior, AcionistaSelecionado.IndicadorAcionistaResidenteNoExterior.Dominio.CodigoOpcao);

                    try
                    {
                        // Reads the person type back from the radio buttons set above, so this
                        // step has to come after them. The residency code comes from the combo's
                        // selected DetalheDominio.
                        TipoPessoa tipoPessoa = rdbPessoaFisica.Checked ? TipoPessoa.Fisica : rdbPessoaJuridica.Checked ? TipoPessoa.Juridica : TipoPessoa.Nenhum;
                        Gerenciador.ValidarCPFCNPJInformado(AcionistaSelecionado.Pessoa.IdentificacaoPessoa, ((DetalheDominio)cmbAcionistaResidenteExterior.SelectedItem).Dominio.CodigoOpcao, tipoPessoa);
                    }
                    catch (Exception)
                    {
                        // Any exception from the check is shown as a CAMPO_OBRIGATORIO error on
                        // mtxtCpfCnpj. The exception's own type and message are not used.
                        TratarErrorOnLeave(mtxtCpfCnpj, new ValorInvalidoExcecao("CAMPO_OBRIGATORIO"), TipodeExcecao.Erro);
                    }

                    List<ControleAcionarioPreferencialView> acoes = new List<ControleAcionarioPreferencialView>(this.AcionistaSelecionado.ControlesAcionariosPreferenciais.ConvertAll<ControleAcionarioPreferencialView>(
                        delegate(ControleAcionarioPreferencial member) {
                            return new ControleAcionarioPreferencialView(member); 
                        }));

                    // A new BindingList of views is created on every load, and the ListChanged
                    // handler is attached to it. Later changes to the grid list raise events from
                    // this instance.
                    ListaAcoesPreferenciais = new BindingList<ControleAcionarioPreferencialView>(acoes);
                    ListaAcoesPreferenciais.ListChanged += new ListChangedEventHandler(ListaAcoesPreferenciais_ListChanged);
                    // Binding comes last because CarregarGrid reads ListaAcoesPreferenciais and
                    // AcionistaSelecionado. The condition in that method may also add a class D
                    // row to both lists.
                    CarregarGrid(AreaForm.AcoesPreferenciais);
                }
            }
            if (areaForm == AreaForm.All || areaForm == AreaForm.AcoesPreferenciais)
            {
                LimparCampos(AreaForm.AcoesPreferenciais);
                if (this.AcaoPreferencialSelecionada != null)
                {
                    // Only class A entries can change their class. The combo stays disabled for
                    // every other class.
                    cboClasseAcao.Enabled = AcaoPreferencialSelecionada.TipoClasseControleAcionario == TipoControleAcionarioClasse.AcaoPreferencialClasseA;
                    SelecionarItemCombo(cboClasseAcao, Convert.ToInt32(AcaoPreferencialSelecionada.CodigoClasseAcaoPreferencial));
                    mtxtPercentualAcoes.Text = AcaoPreferencialSelecionada.PercentualAcao.ToString(mascara);
                    mtxtQuantidadeAcoes.Text = AcaoPreferencialSelecionada.QuantidadeAcao.ToString();
                }
            }
        }

        private void CarregarCampos()
        {
            CarregarCampos(AreaForm.All);
        }

        #endregion

        #region VerificarErros

        /// <summary>
        /// Runs both area checks and swallows any exception they raise. The result comes from
        /// PossuiErros, not from the values the two calls return.
        /// </summary>
        private Boolean VerificarErros()
        {
            try
            {
                VerificarErros(AreaForm.Acionista);
                VerificarErros(AreaForm.AcoesPreferenciais);
            }
            catch 
            { 
            }

            return this.PossuiErros;
        }

        /// <summary>
        /// Reruns field validation for one area. It returns true right away on a duplicate
        /// preferred-share class; in other cases it returns PossuiErros.
        /// </summary>
        private Boolean VerificarErros(AreaForm areaForm)
        {
            if (areaForm == AreaForm.Acionista)
            {
                try
                {
                    // Only the shareholder area clears the error provider and Erros before it
                    // validates. The preferred-share area adds to whatever errors are already
                    // present.
                    ProvedorErro.Clear(); Erros.Clear();

                    // Each Leave handler is called directly with EventArgs.Empty, so the same
                    // per-field validation runs without the user moving focus.
                    txtNomeAcionista_Leave(txtNomeAcionista, EventArgs.Empty);
                    mtxtCpfCnpj_Leave(mtxtCpfCnpj, EventArgs.Empty);
                    txtNacionalidade_Leave(txtNacionalidade, EventArgs.Empty);
                    txtUF_Leave(txtUF, EventArgs.Empty);
                    cboParticipante_Leave(cboParticipante, EventArgs.Empty);
                    cboControlador_Leave(cboControlador, EventArgs.Empty);
                    mtxtDataComposicaoCapitalSocial_Leave(mtxtDataComposicaoCapitalSocial, EventArgs.Empty);
                    mtxtDataUltimaAlteracao_Leave(mtxtDataUltimaAlteracao, EventArgs.Empty);
                    mtxtQuantidadeAcoesOrdinarias_Leave(mtxtQuantidadeAcoesOrdinarias, EventArgs.Empty);
                    mtxtQuantidadeAcoesPreferenciais_Leave(mtxtQuantidadeAcoesPreferenciais, EventArgs.Empty);
                    mtxtQuantidadeTotalAcoes_Leave(mtxtQuantidadeTotalAcoes, EventArgs.Empty);
                    mtxtPercentualAcoesOrdinarias_Leave(mtxtPercentualAcoesOrdinarias, EventArgs.Empty);
                    mtxtPercentualAcoesPreferenciais_Leave(mtxtPercentualAcoesPreferenciais, EventArgs.Empty);
                    mtxtPercentualTotalAcoes_Leave(mtxtPercentualTotalAcoes, EventArgs.Empty);

                    // Option code 1 of the residency combo also triggers the representative-name
                    // check and runs the mtxtCpfCnpj check a second time.
                    if (((DetalheDominio)cmbAcionistaResidenteExterior.SelectedItem).Dominio.CodigoOpcao == 1)
                    {
                        txtNomeRepresentanteOuMandatario_Leave(txtNomeRepresentanteOuMandatario, EventArgs.Empty);
                        mtxtCpfCnpj_Leave(mtxtCpfCnpj, EventArgs.Empty);
                    }

                    return this.PossuiErros;
                }
                catch {}

                return this.PossuiErros;
            }

            if (areaForm == AreaForm.AcoesPreferenciais)
            {
                cboClasseAcao_Leave(cboClasseAcao, EventArgs.Empty);
                // Works on a copy of the bound list, so the Exists checks below read a stable
                // snapshot.
                List<ControleAcionarioPreferencialView> acoes = new List<ControleAcionarioPreferencialView>(this.ListaAcoesPreferenciais);

                bool achou;
                if (cboClasseAcao.SelectedItem.ToString().Trim() != String.Empty)
                {
                    // Clears any earlier error on the class combo before the duplicate check
                    // decides whether to set a new one.
                    TratarErrorOnLeave(cboClasseAcao, null);
                    // A new item conflicts with any row that has the same class code. For example,
                    // adding code 3 when a row already has code 3 is rejected.
                    if (NovoItem(AreaForm.AcoesPreferenciais))
                    {
                        achou = acoes.Exists(member => { return member.CodigoClasseAcaoPreferencial == ((DetalheDominio)cboClasseAcao.SelectedItem).Dominio.CodigoOpcao; });
                    }
                    else
                    {
                        // An edited item is compared only with the other rows, those with a
                        // different sequence number. For example, editing row 2 to code 3
                        // conflicts only if another row, such as row 1, already has code 3.
                        achou = acoes.Exists(member => 
                        {
                            return member.NumeroSequencialClassePreferencial != AcaoPreferencialSelecionada.NumeroSequencialClassePreferencial &&
                                   member.CodigoClasseAcaoPreferencial == ((DetalheDominio)cboClasseAcao.SelectedItem).Dominio.CodigoOpcao;
                        });
                    }

                    // On a duplicate, the error is attached to the class combo and the method
                    // reports failure without going on to PossuiErros.
                    if (achou)
                    {
                        TratarErrorOnLeave(cboClasseAcao, new Exception("Ação preferencial já cadastrada"));
                        return true;
                    }
                }
            }

            return this.PossuiErros;
        }

        #endregion

        #region LimparCampos
        private void LimparCampos()
        {
            LimparCampos(AreaForm.All);
        }

        /// <summary>
        /// Resets the controls to their defaults. ProvedorErro is cleared for every call, even when
        /// only one area is being reset.
        /// </summary>
        private void LimparCampos(AreaForm areaForm)
        {
            ProvedorErro.Clear();

            if (areaForm == AreaForm.All || areaForm == AreaForm.Acionista)
            {
                txtNomeAcionista.Text = String.Empty;
                mtxtDataUltimaAlteracao.Text = String.Empty;
                mtxtDataComposicaoCapitalSocial.Text = String.Empty;
                txtNacionalidade.Text = String.Empty;
                txtUF.Text = String.Empty;
                mtxtCpfCnpj.Text = String.Empty;
                // The quantity fields reset to "0" and the percentage fields to zero formatted
                // with mascara, so later numeric reads of these fields find a number.
                mtxtQuantidadeTotalAcoes.Text = "0";
                mtxtQuantidadeAcoesPreferenciais.Text = "0";
                mtxtQuantidadeAcoesOrdinarias.Text = "0";
                mtxtPercentualAcoesOrdinarias.Text = Convert.ToDouble(0).ToString(mascara);
                mtxtPercentualAcoesPreferenciais.Text = Convert.ToDouble(0).ToString(mascara);
                mtxtPercentualTotalAcoes.Text = Convert.ToDouble(0).ToString(mascara);
                cboControlador.ResetText();
                cboParticipante.ResetText();
                // Pessoa física is the default for the main person type. Both representative
                // buttons start unchecked.
                rdbPessoaFisica.Checked = true;
                rdbPessoaJuridica.Checked = false;
                // Setting SelectedIndex to 0 requires the residency combo to hold at least one
                // item. The validation code reads this selection back as a DetalheDominio.
                cmbAcionistaResidenteExterior.SelectedIndex = 0;
                txtNomeRepresentanteOuMandatario.Text = String.Empty;
                rdbPessoaFisicaRepresentante.Checked = false;
                rdbPessoaJuridicaRepresentante.Checked = false;
                mtxtCpfCnpjRepresentante.Text = String.Empty;
            }

            if (areaForm == AreaForm.All || areaForm == AreaForm.AcoesPreferenciais)
            {
                cboClasseAcao.ResetText();
                mtxtPercentualAcoes.Text = Convert.ToDouble(0).ToString(mascara);
                mtxtQuantidadeAcoes.Text = "0";
            }
        }
        #endregion

        #endregion
    }
}
