/*
 * Saves the shareholder or preferred-share class being edited on this shareholding-control form
 * into in-memory lists and tree nodes, without writing to the database. SalvarOffLine reads the
 * form fields into the selected record, inserts a new record or replaces the edited one, and then
 * recomputes the total rows. Each change is also recorded in DicionarioOperacao or
 * DicionarioOperacaoAcoes, keyed by identifier and marked as inclusion, change or deletion.
 * Records not yet stored get negative temporary identifiers from NewId. Further helpers fill the
 * domain combos, show field errors and warnings, and map null or empty values to defaults.
 */
#region Heranças

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;

#endregion

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioControleAcionarioFRENovo
    {
        /// <summary>
        /// Salva o acionista na lista off-line.
        /// </summary>
        /// <param name="areaForm">Informa a área do form a ser salva.</param>
        private void SalvarOffLine(AreaForm areaForm)
        {
            // Only the Acionista and AcoesPreferenciais areas are handled; any other area skips
            // straight to setting HouveAlteracao.
            if (areaForm == AreaForm.Acionista)
            {
                // Nothing is copied from the form while VerificarErros reports errors for the
                // area.
                if (!VerificarErros(AreaForm.Acionista))
                {
                    if (NovoItem(AreaForm.Acionista))
                    {
                        // A new shareholder gets a negative temporary identifier that is unique
                        // among its parent's children. It also gets the current Documento and the
                        // LimitacaoVotoPlanilha record type.
                        AcionistaSelecionado = new ControleAcionarioAcionistaView();
                        AcionistaSelecionado.NumeroIdentificacaoAcionista = NewId(AcionistaParenteSelecionado.ControlesAcionariosAcionistasFilhos);
                        AcionistaSelecionado.Documento = Documento;
                        AcionistaSelecionado.TipoRegistro = (TipoControleAcionario)((int)TipoControleAcionario.LimitacaoVotoPlanilha);
                    }
                    
                    // Recupera os valores anteriores do registro em memória

                    #region Recupera os valores anteriores do registro em memória

                    using (new GerenciadorGenerico())
                    {
                        // Within the GerenciadorGenerico scope, the person is looked up by the
                        // typed name and by the CPF/CNPJ reduced to digits. For example, the
                        // masked text 123.456.789-01 is searched as 12345678901.
                        PessoaGerenciador gerenciadorPessoa = new PessoaGerenciador();
                        String identificacaoPessoa = mtxtCpfCnpj.Text.Replace("_", "").Replace(".", "").Replace("/", "").Replace("-", "").Trim();
                        AcionistaSelecionado.Pessoa = gerenciadorPessoa.SelecionarPessoa(txtNomeAcionista.Text, identificacaoPessoa);
                        // When no stored person matches, a new Pessoa is built from the form, so
                        // the shareholder always has a person object from here on.
                        if (AcionistaSelecionado.Pessoa == null)
                        {
                            AcionistaSelecionado.Pessoa = new Pessoa();
                            AcionistaSelecionado.Pessoa.NomePessoa = txtNomeAcionista.Text;
                            // Quando não tem off-set, a pessoa como "Ações em Tesouraria" não possui CPF/CNPJ, e deve ser salva como PessoaNaoIdentificada
                            if ((String.IsNullOrEmpty(identificacaoPessoa)) && (!txtNomeAcionista.Enabled) && (txtNomeAcionista.Text == "Ações em Tesouraria"))
                            {
                                // Only a treasury-shares row with no document number and a locked
                                // name field is stored without a person type. Every other new
                                // person is typed from the individual or legal-entity radio
                                // button.
                                AcionistaSelecionado.Pessoa.TipoPessoa = TipoPessoa.Nenhum;
                            }
                            else
                            {
                                AcionistaSelecionado.Pessoa.TipoPessoa = rdbPessoaFisica.Checked ? TipoPessoa.Fisica : TipoPessoa.Juridica;
                            }
                            AcionistaSelecionado.Pessoa.IdentificacaoPessoa = identificacaoPessoa;
                        }
                    }

                    // The snapshot is taken after the person is resolved but before any form value
                    // is copied in, so it holds the record as it was before this save.
                    ControleAcionarioAcionistaView valoresAnteriores = AcionistaSelecionado.Clone();

                    #endregion

                    #region Atualiza o registro em memória com os novos valores

                    AcionistaSelecionado.Nacionalidade = txtNacionalidade.Text;
                    AcionistaSelecionado.Estado.SiglaEstado = txtUF.Text;
                    // An empty combo selection maps to 0. Otherwise the selected DetalheDominio's
                    // option code is converted to Int16, so the codes must fit that range.
                    AcionistaSelecionado.ParticipanteAcionista = String.IsNullOrEmpty(cboParticipante.SelectedItem.ToString()) ? (Int16)0 : Convert.ToInt16(((DetalheDominio)cboParticipante.SelectedItem).Dominio.CodigoOpcao);
                    AcionistaSelecionado.AcionistaControlador = String.IsNullOrEmpty(cboControlador.SelectedItem.ToString()) ? (Int16)0 : Convert.ToInt16(((DetalheDominio)cboControlador.SelectedItem).Dominio.CodigoOpcao);
                    // A blank date field gives new DateTime(), the DateTime minimum value, instead
                    // of a parsed date.
                    AcionistaSelecionado.DataComposicaoCapitalSocial = mtxtDataComposicaoCapitalSocial.DataFormatoIdioma.Trim() != String.Empty ? Convert.ToDateTime(mtxtDataComposicaoCapitalSocial.Text) : new DateTime();
                    AcionistaSelecionado.DataUltimaAlteracao = mtxtDataUltimaAlteracao.DataFormatoIdioma.Trim() != String.Empty ? Convert.ToDateTime(mtxtDataUltimaAlteracao.Text) : new DateTime();
                    // Convert.ToInt64 and Convert.ToDecimal throw FormatException when the text is
                    // not a number, so these masked fields must hold numbers when a save reaches
                    // this point.
                    AcionistaSelecionado.QuantidadeAcoesOrdinarias = Convert.ToInt64(mtxtQuantidadeAcoesOrdinarias.Text);
                    AcionistaSelecionado.QuantidadeAcoesPreferenciais = Convert.ToInt64(mtxtQuantidadeAcoesPreferenciais.Text);
                    AcionistaSelecionado.QuantidadeTotalAcoes = Convert.ToInt64(mtxtQuantidadeTotalAcoes.Text);
                    AcionistaSelecionado.PercentualAcoesOrdinarias = Convert.ToDecimal(mtxtPercentualAcoesOrdinarias.Text);
                    AcionistaSelecionado.PercentualAcoesPreferenciais = Convert.ToDecimal(mtxtPercentualAcoesPreferenciais.Text);
                    AcionistaSelecionado.PercentualTotalAcoes = Convert.ToDecimal(mtxtPercentualTotalAcoes.Text);

                    // Links the shareholder to its parent in the tree through the parent's
                    // identifier.
                    AcionistaSelecionado.IdentificacaoAcionistaRelacionado = AcionistaParenteSelecionado.NumeroIdentificacaoAcionista; // RECUPERA O SEQUENCIAL

                    // Second snapshot, taken after all form values are in place, so the pair
                    // passed to AtualizarTotal shows the before and after state.
                    ControleAcionarioAcionistaView valoresAtuais = AcionistaSelecionado.Clone();

                    #endregion

                    // Adicionar o Item à lista
                    if (NovoItem(AreaForm.Acionista))
                    {
                        // A new shareholder goes into three places: the form's list, the front of
                        // the parent's child list, and the general list.
                        ListaAcionistas.Add(AcionistaSelecionado);
                        // Each of these inserted entries is then given its own Pessoa, built from
                        // the same number, name, document and type.
                        AcionistaParenteSelecionado.ControlesAcionariosAcionistasFilhos.Insert(0, AcionistaSelecionado);
                        // Isso é um macete para contornar um problema de exibição de tela. Como é Insert na lista, o objeto pessoa do acionista não se torna unico
                        AcionistaParenteSelecionado.ControlesAcionariosAcionistasFilhos[0].Pessoa = new Pessoa(AcionistaSelecionado.Pessoa.NumeroPessoa, AcionistaSelecionado.Pessoa.NomePessoa, AcionistaSelecionado.Pessoa.IdentificacaoPessoa, AcionistaSelecionado.Pessoa.TipoPessoa, null, null, "", "");

                        ListaGeral.Add(AcionistaSelecionado); // Add Adição para a lista Geral
                        // The general-list entry just added is the last one, so Count - 1
                        // addresses it.
                        ListaGeral[ListaGeral.Count - 1].Pessoa = new Pessoa(AcionistaSelecionado.Pessoa.NumeroPessoa, AcionistaSelecionado.Pessoa.NomePessoa, AcionistaSelecionado.Pessoa.IdentificacaoPessoa, AcionistaSelecionado.Pessoa.TipoPessoa, null, null, "", "");
                        
                        // Adiciona novo controle de operação de acionistas
                        AtualizarDicionarioOperacao(TipoAcaoRealizada.Inclusao, AcionistaSelecionado);

                        // The tree node wraps the new shareholder. Preferred-share classes entered
                        // before the shareholder existed are attached to the node's shareholder
                        // and given its new identifier.
                        TreeNodeItem node_Adicionado = new TreeNodeItem(AcionistaSelecionado);

                        if (ListaAcoesPreferenciais.Count > 0)
                        {
                            foreach (ControleAcionarioPreferencialView acao in ListaAcoesPreferenciais)
                            {
                                acao.NumeroIdentificacaoAcionista = AcionistaSelecionado.NumeroIdentificacaoAcionista;
                                node_Adicionado.Acionista.ControlesAcionariosPreferenciais.Add(acao);
                            }
                        }

                        // Pending share-class operations that still carry shareholder identifier 0
                        // are tied to this shareholder. This is how classes saved before their
                        // shareholder get linked to it.
                        foreach (KeyValuePair<Int32, ControleAcionarioPreferencialView> x in DicionarioOperacaoAcoes)
                        {
                            if (x.Value.NumeroIdentificacaoAcionista == 0)
                            { 
                                x.Value.NumeroIdentificacaoAcionista = AcionistaSelecionado.NumeroIdentificacaoAcionista;
                            }
                        }


                        // The new node is placed first under the selected node, matching the
                        // insert at position 0 in the parent's child list.
                        TreeNodeSelecionado.Nodes.Insert(0, node_Adicionado);

                        // Atualiza o root do Tree
                        CarregarTreeView(node_Adicionado);

                        // A legal-entity shareholder of type LimitacaoVotoPlanilha is also shown
                        // in the second tree. A clone is used there because a TreeNode can belong
                        // to only one tree at a time.
                        if ((AcionistaSelecionado.TipoRegistro == (TipoControleAcionario)(int) TipoControleAcionario.LimitacaoVotoPlanilha) && (AcionistaSelecionado.Pessoa.TipoPessoa == TipoPessoa.Juridica))
                        {
                            TreeNodeItem node_AdicionadoArvoreExibicao = (TreeNodeItem)node_Adicionado.Clone();
                            tvwMenu2.SelectedNode.Nodes.Insert(0, node_AdicionadoArvoreExibicao);

                            CarregarTreeView(node_AdicionadoArvoreExibicao);
                        }

                        // The AfterSelect handler is called directly so the grids and fields are
                        // refreshed for the selected node without a real selection event.
                        tvwMenu_AfterSelect(tvwMenu, new TreeViewEventArgs(TreeNodeSelecionado));

                        dtgListaAcionistas.DataGridView.Focus();
                        dtgListaAcionistas.DataGridView.Rows[0].Selected = true;
                        dtgListaAcionistas.SelecionarItem(0);
                        CarregarCampos(AreaForm.Acionista);
                    }
                    else
                    {
                        // On an edit, the list entry at the grid's selected row index is replaced.
                        // This needs a selected row whose index matches the position in
                        // ListaAcionistas.
                        ListaAcionistas[dtgListaAcionistas.DataGridView.SelectedRows[0].Index] = AcionistaSelecionado;

                        VerificarSeHouveAlteracaoOffLine();
                    }
                    // The selected grid row is stored for later use, and the totals are then
                    // recomputed from the grid.
                    _linhaSelecionada = dtgListaAcionistas.LinhaSelecionada;

                    AtualizarTotal(valoresAnteriores, valoresAtuais);
                }
            }
            else if (areaForm == AreaForm.AcoesPreferenciais)
            {
                // For a share class, the shareholder fields are first saved through a recursive
                // call, unless that shareholder is still a new, unsaved item.
                if (!VerificarErros(AreaForm.AcoesPreferenciais))
                {
                    if (!NovoItem(AreaForm.Acionista))
                    {
                        SalvarOffLine(AreaForm.Acionista);
                    }
                    
                    if (NovoItem(AreaForm.AcoesPreferenciais))
                    {
                        // A new share class gets a negative temporary sequential number, the
                        // current Documento and the IntegralizacaoComPedido class type.
                        AcaoPreferencialSelecionada = new ControleAcionarioPreferencialView();
                        AcaoPreferencialSelecionada.NumeroSequencialClassePreferencial = NewId(AcionistaSelecionado.ControlesAcionariosPreferenciais);
                        AcaoPreferencialSelecionada.Documento = Documento;
                        AcaoPreferencialSelecionada.TipoClasseControleAcionario = (TipoControleAcionarioClasse)((int) TipoControleAcionarioClasse.IntegralizacaoComPedido);
                    }

                    // Snapshot of the class before the form values are copied in, matching the
                    // before/after pattern of the shareholder branch.
                    ControleAcionarioPreferencialView acaoAnterior = AcaoPreferencialSelecionada.Clone();

                    // The class code combo is read only for IntegralizacaoComPedido rows, so total
                    // rows keep their existing class code.
                    if (AcaoPreferencialSelecionada.TipoClasseControleAcionario == (TipoControleAcionarioClasse)((int)TipoControleAcionarioClasse.IntegralizacaoComPedido))
                        AcaoPreferencialSelecionada.CodigoClasseAcaoPreferencial = Convert.ToInt32(((DetalheDominio)cboClasseAcao.SelectedItem).Dominio.CodigoOpcao);
                    AcaoPreferencialSelecionada.QuantidadeAcao = Convert.ToInt64(mtxtQuantidadeAcoes.Text);
                    AcaoPreferencialSelecionada.PercentualAcao = Convert.ToDecimal(mtxtPercentualAcoes.Text);
                    // The class is always tied to the currently selected shareholder, whatever
                    // identifier it had before.
                    AcaoPreferencialSelecionada.NumeroIdentificacaoAcionista = AcionistaSelecionado.NumeroIdentificacaoAcionista;

                    ControleAcionarioPreferencialView acaoAtual = AcaoPreferencialSelecionada.Clone();
                    
                    if (NovoItem(AreaForm.AcoesPreferenciais))
                    {
                        // Registra a ação realizada como inclusão
                        AtualizarDicionarioOperacaoAcoes(TipoAcaoRealizada.Inclusao, AcaoPreferencialSelecionada);

                        // New classes go to the front of the list, so row 0 of the class grid is
                        // the one just added.
                        ListaAcoesPreferenciais.Insert(0, AcaoPreferencialSelecionada);

                        // With identifier 0 there is no shareholder to attach to yet. The class
                        // waits in the list until the shareholder save links it.
                        if (AcionistaSelecionado.NumeroIdentificacaoAcionista != 0)
                        {
                            // Find with searchAllChildren true looks through every level of the
                            // tree for the node key item_ followed by the identifier. For example,
                            // identifier -42 is searched as item_-42.
                            TreeNode[] treeNodes = tvwMenu.Nodes.Find("item_" + AcionistaSelecionado.NumeroIdentificacaoAcionista.ToString(), true);

                            if (treeNodes.Length > 0)
                            {
                                TreeNodeItem tree = (TreeNodeItem)treeNodes[0];
                                tree.Acionista.ControlesAcionariosPreferenciais.Insert(0, AcaoPreferencialSelecionada);
                            }
                            else
                            {
                                // When no tree node exists yet, the class is attached to the
                                // matching child of the parent shareholder instead. A result of -1
                                // from FindIndex means there is no match, and then nothing is
                                // attached.
                                int indice = AcionistaParenteSelecionado.ControlesAcionariosAcionistasFilhos.FindIndex(delegate(ControleAcionarioAcionista member) { return (member.NumeroIdentificacaoAcionista == AcionistaSelecionado.NumeroIdentificacaoAcionista); });
                                if(indice > -1) AcionistaParenteSelecionado.ControlesAcionariosAcionistasFilhos[indice].ControlesAcionariosPreferenciais.Insert(0, AcaoPreferencialSelecionada);
                            }
                        }
                        // The row-selected handler is called directly after selecting row 0, so
                        // the screen shows the class just inserted.
                        dtgListaAcoes.SelecionarItem(0);
                        // Para atualizar a ação atual na tela
                        dtgListaAcoes_DataGridRowSelected(dtgListaAcoes, new DataGridViewRowStateChangedEventArgs(dtgListaAcoes.DataGridView.Rows[0], DataGridViewElementStates.Selected));
                        CarregarCampos(AreaForm.AcoesPreferenciais);
                        
                        NovoItem(AreaForm.AcoesPreferenciais, false);
                    }
                    else
                    {
                        // Registra a ação realizada como alteração
                        AtualizarDicionarioOperacaoAcoes(TipoAcaoRealizada.Alteracao, AcaoPreferencialSelecionada);
                        // The list entry is replaced only when a class row is selected, so a save
                        // with no selection changes only the tree copy.
                        if (dtgListaAcoes.DataGridView.SelectedRows.Count > 0)
                        {
                            ListaAcoesPreferenciais[dtgListaAcoes.DataGridView.SelectedRows[0].Index] = AcaoPreferencialSelecionada;
                        }
                        if (AcaoPreferencialSelecionada.NumeroIdentificacaoAcionista != 0)
                        {
                            // The class is also replaced inside its shareholder's tree node,
                            // matched by sequential number, so the tree and the grid stay in step.
                            TreeNode[] treeNodes = tvwMenu.Nodes.Find("item_" + AcaoPreferencialSelecionada.NumeroIdentificacaoAcionista.ToString(), true);

                            if (treeNodes.Length > 0)
                            {
                                TreeNodeItem tree = (TreeNodeItem)treeNodes[0];
                                int indice = tree.Acionista.ControlesAcionariosPreferenciais.FindIndex(delegate(ControleAcionarioPreferencial member) { return (member.NumeroSequencialClassePreferencial == AcaoPreferencialSelecionada.NumeroSequencialClassePreferencial); });
                                if(indice > -1) tree.Acionista.ControlesAcionariosPreferenciais[indice] = AcaoPreferencialSelecionada;
                            }
                        }
                        VerificarSeHouveAlteracaoOffLine();
                    }

                    // The class totals are recomputed after both insert and edit.
                    AtualizarTotalPrefencial();
                    _linhaSelecionada = dtgListaAcionistas.LinhaSelecionada;
                }
            }

            // Set on every call, including calls where VerificarErros found errors and nothing was
            // stored.
            HouveAlteracao = true;
        }

        /// <summary>
        /// Atualiza as informações de totalização da quantidade e % de ações
        /// </summary>
        /// <param name="valoresAnteriores">Recebe os valores Anteriores.</param>
        /// <param name="valoresAtuais">Recebe os valores Atuais.</param>
        private void AtualizarTotal(ControleAcionarioAcionistaView valoresAnteriores, ControleAcionarioAcionistaView valoresAtuais)
        {
            // Running sums for the six quantity and percentage columns, filled from the grid's
            // rows.
            Int64 quantidadeOrdinaria = 0, quantidadePreferencial = 0, totalAcoes = 0;
            Decimal percentualOrdinarias = 0, percentualPreferenciais = 0, percentualAcoes = 0;
            // Holds the grid's Total row if one is found, or else a new detached record that only
            // receives the sums.
            ControleAcionarioAcionista c = null;

            // The grid's data source must be a BindingList of shareholder views, or the cast
            // throws InvalidCastException.
            foreach (ControleAcionarioAcionistaView item in (BindingList<ControleAcionarioAcionistaView>)dtgListaAcionistas.DataGridDataSource)
            {
                // Rows are summed only until the first Total row, so that row has to come
                // after every shareholder it totals. For example, rows of 100 and 50 ordinary
                // shares followed by the total row give 150.
                if (item.TipoRegistro == (TipoControleAcionario)((int)TipoControleAcionario.Total))
                {
                    c = item;
                    break; // Encontrou o total = Interrompe o laço
                }
                quantidadeOrdinaria += item.QuantidadeAcoesOrdinarias;
                quantidadePreferencial += item.QuantidadeAcoesPreferenciais;
                totalAcoes += item.QuantidadeTotalAcoes;
                percentualOrdinarias += item.PercentualAcoesOrdinarias;
                percentualPreferenciais += item.PercentualAcoesPreferenciais;
                percentualAcoes += item.PercentualTotalAcoes;
            }

            // Se não encontrou cria um novo totalizador para o acionista atual
            if (c == null)
            {
                c = new ControleAcionarioAcionista();
            }

            // The sums overwrite the total record's six fields, so it shows the sum of every row
            // above it.
            c.QuantidadeAcoesOrdinarias = quantidadeOrdinaria;
            c.QuantidadeAcoesPreferenciais = quantidadePreferencial;
            c.QuantidadeTotalAcoes = totalAcoes;
            c.PercentualAcoesOrdinarias = percentualOrdinarias;
            c.PercentualAcoesPreferenciais = percentualPreferenciais;
            c.PercentualTotalAcoes = percentualAcoes;

            // When a tree node is keyed by the total record's identifier, its shareholder receives
            // the same sums and is recorded as changed. Without such a node only the grid row is
            // updated.
            if (tvwMenu.Nodes.Find("item_" + c.NumeroIdentificacaoAcionista.ToString(), true).Length > 0)
            {
                TreeNodeItem treeNode = (TreeNodeItem)tvwMenu.Nodes.Find("item_" + c.NumeroIdentificacaoAcionista.ToString(), true)[0];
                treeNode.Acionista.QuantidadeAcoesOrdinarias = quantidadeOrdinaria;
                treeNode.Acionista.QuantidadeAcoesPreferenciais = quantidadePreferencial;
                treeNode.Acionista.QuantidadeTotalAcoes = totalAcoes;
                treeNode.Acionista.PercentualAcoesOrdinarias = percentualOrdinarias;
                treeNode.Acionista.PercentualAcoesPreferenciais = percentualPreferenciais;
                treeNode.Acionista.PercentualTotalAcoes = percentualAcoes;

                AtualizarDicionarioOperacao(TipoAcaoRealizada.Alteracao, treeNode.Acionista);
            }

            // The preferred-quantity Leave handler is called directly so its logic runs after the
            // totals change, without any focus change.
            mtxtQuantidadeAcoesPreferenciais_Leave(mtxtQuantidadeAcoesPreferenciais, EventArgs.Empty);
        }

        /// <summary>
        /// Atualiza as informações do grid de classes de ações preferencias
        /// </summary>
        private void AtualizarTotalPrefencial()
        {
            // The first Total row in the shareholder grid supplies the preferred-share count used
            // as the percentage base.
            ControleAcionarioAcionista acionistaTotal = null;

            foreach (ControleAcionarioAcionistaView item in (BindingList<ControleAcionarioAcionistaView>)dtgListaAcionistas.DataGridDataSource)
            {
                if (item.TipoRegistro == (TipoControleAcionario)((int)TipoControleAcionario.Total))
                {
                    acionistaTotal = item;
                    break; // Encontrou o total = Interrompe o laço
                }
            }

            ControleAcionarioPreferencialView acaoTotal = null;
            Int64 quantidadeAcoesSemClasse = 0;
            Decimal percentualAcoesSemClasse = 0;

            // Only IntegralizacaoComPedido rows are summed. If there are several TotalGeral rows,
            // the last one in the grid is kept as the total row.
            foreach (ControleAcionarioPreferencialView item in (BindingList<ControleAcionarioPreferencialView>)dtgListaAcoes.DataGridDataSource)
            {
                if (item.TipoClasseControleAcionario == (TipoControleAcionarioClasse)((int)TipoControleAcionarioClasse.TotalGeral))
                {
                    acaoTotal = item;
                }
                else if(item.TipoClasseControleAcionario == (TipoControleAcionarioClasse)((int) TipoControleAcionarioClasse.IntegralizacaoComPedido))
                {
                    quantidadeAcoesSemClasse += item.QuantidadeAcao;
                    percentualAcoesSemClasse += item.PercentualAcao;
                }
            }

            // Missing total rows are replaced by new detached objects so the calculation below can
            // still run.
            if (acaoTotal == null)
            {
                acaoTotal = new ControleAcionarioPreferencialView();
            }

            if (acionistaTotal == null)
            {
                acionistaTotal = new ControleAcionarioAcionista();
            }

            acaoTotal.QuantidadeAcao = quantidadeAcoesSemClasse;
            // A base of zero preferred shares gives 0% instead of a division by zero.
            if (Convert.ToDecimal(acionistaTotal.QuantidadeAcoesPreferenciais) == 0)
            {
                acaoTotal.PercentualAcao = 0;    
            }
            else
            {
                // Percentage of the shareholder's preferred shares that the summed classes make
                // up. For example, 300 class shares out of 1200 preferred shares give 300 / 1200 ×
                // 100 = 25.
                acaoTotal.PercentualAcao = (Convert.ToDecimal(quantidadeAcoesSemClasse) / Convert.ToDecimal(acionistaTotal.QuantidadeAcoesPreferenciais)) * 100;
            }

            // The result is copied into the TotalGeral class of the selected shareholder's tree
            // node. The change is then recorded and the shareholder row handler is called again,
            // which needs a selected row in the shareholder grid.
            if (tvwMenu.Nodes.Find("item_" + AcionistaSelecionado.NumeroIdentificacaoAcionista.ToString(), true).Length > 0)
            {
                TreeNodeItem treeNode = (TreeNodeItem)tvwMenu.Nodes.Find("item_" + AcionistaSelecionado.NumeroIdentificacaoAcionista.ToString(), true)[0];
                Int32 index = treeNode.Acionista.ControlesAcionariosPreferenciais.FindIndex(delegate(ControleAcionarioPreferencial member) { return (member.TipoClasseControleAcionario == (TipoControleAcionarioClasse)((int) TipoControleAcionarioClasse.TotalGeral)); });
                if (index >= 0)
                {
                    treeNode.Acionista.ControlesAcionariosPreferenciais[index].NumeroIdentificacaoAcionista = AcionistaSelecionado.NumeroIdentificacaoAcionista;
                    treeNode.Acionista.ControlesAcionariosPreferenciais[index].QuantidadeAcao = acaoTotal.QuantidadeAcao;
                    treeNode.Acionista.ControlesAcionariosPreferenciais[index].PercentualAcao = acaoTotal.PercentualAcao;
                    treeNode.Acionista.ControlesAcionariosPreferenciais[index].NumeroIdentificacaoAcionista = AcionistaSelecionado.NumeroIdentificacaoAcionista;
                }

                AtualizarDicionarioOperacaoAcoes(TipoAcaoRealizada.Alteracao, acaoTotal);

                dtgListaAcionistas_DataGridRowSelected(dtgListaAcionistas, new DataGridViewRowStateChangedEventArgs(dtgListaAcionistas.DataGridView.SelectedRows[0], DataGridViewElementStates.Selected));
            }

            mtxtQuantidadeAcoesPreferenciais_Leave(mtxtQuantidadeAcoesPreferenciais, EventArgs.Empty);
        }

        /// <summary>
        /// Informa se houve alteração off-line quando salva.
        /// </summary>
        private void VerificarSeHouveAlteracaoOffLine()
        {

        }

        /// <summary>
        /// Trata o erro caso necessite sair do componente.
        /// </summary>
        /// <param name="controle">Recebe o componente.</param>
        /// <param name="ex">Recebe a exceção.</param>
        private void TratarErrorOnLeave(Control controle, Exception ex)
        {
            TratarErrorOnLeave(controle, ex, TipodeExcecao.Aviso);
        }

        /// <summary>
        /// Trata o erro caso necessite sair do componente.
        /// </summary>
        /// <param name="controle">Recebe o componente.</param>
        /// <param name="ex">Recebe a exceção.</param>
        /// <param name="tipoExcecao">Tipo de excecação</param>
        private void TratarErrorOnLeave(Control controle, Exception ex, TipodeExcecao tipoExcecao)
        {

            // A null exception clears the control's entry in Erros and removes its error icon. Any
            // entry for it in Avisos stays.
            if (ex == null)
            {
                Erros.Remove(controle);
                ProvedorErro.SetError(controle, string.Empty);
            }
            else
            {
                // Bloqueio exceptions go to Erros and every other type goes to Avisos. Removing
                // the old entry first keeps one entry per control, holding the latest exception.
                if(tipoExcecao == TipodeExcecao.Bloqueio)
                {
                    if (Erros.ContainsKey(controle))
                        Erros.Remove(controle);
                    Erros.Add(controle, ex);    
                }else
                {
                    if (Avisos.ContainsKey(controle))
                        Avisos.Remove(controle);
                    Avisos.Add(controle, ex);
                }
                // The message is passed through LiteralTraduzida, and the translated description
                // is shown next to the control.
                ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Cria um newId
        /// </summary>
        /// <param name="lista"></param>
        /// <returns></returns>
        private Int32 NewId(List<ControleAcionarioAcionista> lista)
        {
            // Draws from -10000 to -2, because Random.Next excludes the upper bound. It redraws
            // until no child already has that identifier, and the negative range keeps temporary
            // identifiers apart from stored positive ones.
            Int32 newId;
            while (true)
            {
                newId = new Random().Next(-10000, -1);
                if (lista.Exists(delegate(ControleAcionarioAcionista member) { return (member.NumeroIdentificacaoAcionista == newId); }))
                    continue;
                break;
            }
            return newId;
        }

        /// <summary>
        /// Cria um newId
        /// </summary>
        /// <param name="lista"></param>
        /// <returns></returns>
        private Int32 NewId(List<ControleAcionarioPreferencial> lista)
        {
            // Same negative range and retry loop, checked against the NumeroIdentificacaoAcionista
            // of the classes in the list.
            Int32 newId;
            while (true)
            {
                newId = new Random().Next(-10000, -1);
                if (lista.Exists(delegate(ControleAcionarioPreferencial member) { return (member.NumeroIdentificacaoAcionista == newId); }))
                    continue;
                break;
            }

            return newId;
        }

        /// <summary>
        /// Atualiza o controle da operação dos acionistas... Facilitará muito na hora da inserção no banco
        /// </summary>
        /// <param name="acaoRealizada">informa o tipo de ação realizada</param>
        /// <param name="acionista">Acionista que sofreu alteração</param>
        private void AtualizarDicionarioOperacao(TipoAcaoRealizada acaoRealizada, ControleAcionarioAcionista acionista)
        {
            // Se a ação for uma exclusão e a identificacao Acionista for menor q zero... dado que (< 0 significa que não existi trasacao de inclusão) 
            // o acionista não precisa constar na operação
            if (acaoRealizada == TipoAcaoRealizada.Exclusao && acionista.NumeroIdentificacaoAcionista < 0)
            {
                // Deleting a record that was never stored, which has a negative identifier, simply
                // drops its pending entry. No deletion is recorded for it.
                if (DicionarioOperacao.ContainsKey(acionista.NumeroIdentificacaoAcionista))
                    DicionarioOperacao.Remove(acionista.NumeroIdentificacaoAcionista);
            }
            else
            {
                // The first operation on a record stores a view copy under its identifier. Later
                // calls for the same identifier reuse that entry.
                if (!DicionarioOperacao.ContainsKey(acionista.NumeroIdentificacaoAcionista))
                    DicionarioOperacao.Add(acionista.NumeroIdentificacaoAcionista, new ControleAcionarioAcionistaView(acionista));

                // The operation type is written only for stored records with a positive
                // identifier. Entries for new records keep the type that the view constructor gave
                // them.
                if (DicionarioOperacao[acionista.NumeroIdentificacaoAcionista].NumeroIdentificacaoAcionista > 0)
                    DicionarioOperacao[acionista.NumeroIdentificacaoAcionista].AcaoRealizada = acaoRealizada;
            }
        }

        /// <summary>
        /// Atualiza o controle da operação das ações dos acionistas... Facilitará muito na hora da inserção no banco
        /// </summary>
        /// <param name="acaoRealizada">informa o tipo de ação realizada</param>
        /// <param name="acao">Ação que sofreu alteração</param>
        private void AtualizarDicionarioOperacaoAcoes(TipoAcaoRealizada acaoRealizada, ControleAcionarioPreferencial acao)
        {
            // Any earlier entry is removed first, so the dictionary always holds a view built from
            // the class as it is now.
            if (DicionarioOperacaoAcoes.ContainsKey(acao.NumeroSequencialClassePreferencial))
            {
                DicionarioOperacaoAcoes.Remove(acao.NumeroSequencialClassePreferencial);
            }

            // Exclusão de uma ação ainda não gravada (sequencial < 0) não precisa constar na operação
            if (acaoRealizada == TipoAcaoRealizada.Exclusao && acao.NumeroSequencialClassePreferencial < 0)
            {
                if (DicionarioOperacaoAcoes.ContainsKey(acao.NumeroSequencialClassePreferencial))
                    DicionarioOperacaoAcoes.Remove(acao.NumeroSequencialClassePreferencial);
            }
            else
            {
                if (!DicionarioOperacaoAcoes.ContainsKey(acao.NumeroSequencialClassePreferencial))
                {
                    // The class is stored under its sequential number. The operation type is set
                    // only when that number is positive, that is, for classes already stored.
                    DicionarioOperacaoAcoes.Add(acao.NumeroSequencialClassePreferencial, new ControleAcionarioPreferencialView(acao));
                }

                if (acao.NumeroSequencialClassePreferencial > 0)
                {
                    DicionarioOperacaoAcoes[acao.NumeroSequencialClassePreferencial].AcaoRealizada = acaoRealizada;
                }
            }
        }

        /// <summary>
        /// Popula o combo de PArticipante de AcordoAcionista.
        /// </summary>
        private void PopulaComboParticipanteAcordoAcionista()
        {
            try
            {
                // The manager's domain options are added one by one. Display and value members are
                // then set to the option's description and code, and any exception is rethrown
                // unchanged.
                IList<DetalheDominio> listaParticipante = Gerenciador.ListarParticipanteAcordoAcionista();
                for (Int32 i = 0; i < listaParticipante.Count; i++)
                {
                    cboParticipante.Items.Add(listaParticipante[i]);
                }
                cboParticipante.DisplayMember = "DescricaoOpcaoDominio";
                cboParticipante.ValueMember = "CodigoOpcao";
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Popula o combo de acionista controlador
        /// </summary>
        private void PopulaComboAcionistaControlador()
        {
            try
            {
                IList<DetalheDominio> listaControlador = Gerenciador.ListarAcionistaControlador();
                for (Int32 i = 0; i < listaControlador.Count; i++)
                {
                    cboControlador.Items.Add(listaControlador[i]);
                }
                cboControlador.DisplayMember = "DescricaoOpcaoDominio";
                cboControlador.ValueMember = "CodigoOpcao";
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Popula o combo de classe das ações.
        /// </summary>
        private void PopulaComboClasseAcao()
        {
            try
            {
                // The result is cast to List, so the manager has to return a List of
                // DetalheDominio.
                List<DetalheDominio> listaClasseAcao = (List<DetalheDominio>) Gerenciador.ListarClasseAcao();

                foreach(DetalheDominio detalhe in listaClasseAcao)
                {
                    cboClasseAcao.Items.Add(detalhe);
                }
                cboClasseAcao.DisplayMember = "DescricaoOpcaoDominio";
                cboClasseAcao.ValueMember = "CodigoOpcao";
                // A blank first item is inserted after the options, so index 0 of the class combo
                // is an empty choice.
                cboClasseAcao.Items.Insert(0, string.Empty);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Converter um valor Nulo em um valor Pré-Definido
        /// </summary>
        /// <param name="valor">Valor a ser convertido</param>
        /// <param name="returnValue">Valor a ser retornado no caso de Null ou Empty</param>
        /// <returns>Retorna o valor convertido</returns>
        private object NullToDefault(Object valor, Object returnValue)
        {
            // Null, or any value whose ToString is empty, gives returnValue. Any other value is
            // returned as it is, for example NullToDefault(5, 0) gives 5.
            if (valor == null)
            {
                return returnValue;
            }
            if (valor.ToString() == string.Empty)
            {
                return returnValue;
            }
            return valor;
        }

        /// <summary>
        /// Converter um valor Nulo em um valor Pré-Definido
        /// </summary>
        /// <param name="valor">Valor a ser convertido</param>
        /// <returns>Retorna o valor convertido</returns>
        private Object NullToDefault(Object valor)
        {
            // Delegates to the two-argument overload with string.Empty, so null and empty values
            // both come back as an empty string.
            if (valor == null)
            {
                return NullToDefault(valor, string.Empty);
            }
            if (valor.ToString() == string.Empty)
            {
                return NullToDefault(valor, string.Empty);
            }
            return valor;
        }

        #region Implementação de IDisposible
        /// <summary>
        /// Método do objeto IDisposible
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The designer's component container is disposed only on an explicit Dispose call, and
            // only when it exists. The base class then releases the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
