/*
 * Saves the shareholder-control form in memory, without a database write. SalvarOffLine reads the
 * screen fields into either the selected shareholder or the selected preferred-share class. It
 * then places the item in the working lists, in the operation dictionaries and in the tree views,
 * and recomputes the totals rows. The state is shared through form members: AcionistaSelecionado,
 * AcionistaParenteSelecionado, AcaoPreferencialSelecionada, ListaAcionistas, ListaGeral,
 * ListaAcoesPreferenciais, DicionarioOperacao, DicionarioOperacaoAcoes and the Erros/Avisos maps.
 * The helpers cover totals, recording validation messages against controls, generating temporary
 * negative ids and recording operations keyed by shareholder id.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioControleAcionarioFRE2016 : FormularioBase, IFormulario
    {
        #region Atributos

        /// <summary>
        /// The areaForm argument picks which editor gets saved; an AreaForm value other than
        /// Acionista or AcoesPreferenciais only sets HouveAlteracao. Each branch runs only when
        /// VerificarErros reports no errors for its area, so the Convert calls further down can
        /// assume the masked boxes already passed validation.
        /// </summary>
        private void SalvarOffLine(AreaForm areaForm)
        {
            if (areaForm == AreaForm.Acionista)
            {
                if (!VerificarErros(AreaForm.Acionista))
                {
                    // On a new entry a fresh view is created with a temporary negative id that is
                    // unique among the parent's children, so the tree key "item_" + id can be
                    // built before the record exists in storage.
                    if (NovoItem(AreaForm.Acionista))
                    {
                        AcionistaSelecionado = new ControleAcionarioAcionistaView();
                        AcionistaSelecionado.NumeroIdentificacaoAcionista = NewId(AcionistaParenteSelecionado.ControlesAcionariosAcionistasFilhos);
                        AcionistaSelecionado.Documento = Documento;
                        AcionistaSelecionado.TipoRegistro = TipoControleAcionario.ControleAcionarioAcionistaViewTipoPessoaFisicaOuJuridicaBrasileira;
                    }
                    // Snapshot of the shareholder before the screen values are copied in;
                    // valoresAtuais below is the matching snapshot taken afterwards, and both go
                    // to AtualizarTotal.
                    ControleAcionarioAcionistaView valoresAnteriores = AcionistaSelecionado.Clone();
                    #region Pessoa Acionista

                    using (new GerenciadorGenerico())
                    {
                        var gerExterno = new PessoaGerenciador();
                        // Strips the mask characters so only digits reach validation and lookup,
                        // e.g. "123.456.789-00" becomes "12345678900"; spaces left by the mask are
                        // removed by Trim.
                        var cpfcnpj = mtxtCpfCnpj.Text.Replace("_", "").Replace(".", "").Replace("/", "").Replace("-", "").Trim();
                        try
                        {
                            var tipoPessoa = rdbPessoaFisica.Checked ? TipoPessoa.Fisica : (rdbPessoaJuridica.Checked ? TipoPessoa.Juridica : TipoPessoa.Nenhum);
                            // The check uses the person type chosen by the radio buttons and the
                            // code of the resident-abroad option, so the same digits can be valid
                            // or invalid depending on those two choices.
                            this.Gerenciador.ValidarCPFCNPJInformado(cpfcnpj, ((DetalheDominio)cmbAcionistaResidenteExterior.SelectedItem).Dominio.CodigoOpcao,tipoPessoa);
                        }
                        catch (Exception)
                        {
                            // The exception is caught and recorded as a FatalError on the CPF/CNPJ
                            // box rather than rethrown, so the rest of this save still runs in the
                            // same call; the message key is translated when shown.
                            TratarErrorOnLeave(mtxtCpfCnpj, new ValorInvalidoExcecao("CAMPO_OBRIGATORIO"), TipodeExcecao.FatalError);
                        }
                        // Looks up an existing person by name and document. When none is found, a
                        // new Pessoa is built from the screen values.
                        AcionistaSelecionado.Pessoa = gerExterno.SelecionarPessoa((txtNomeAcionista.Text), cpfcnpj);
                        if (AcionistaSelecionado.Pessoa == null)
                        {
                            AcionistaSelecionado.Pessoa = new Pessoa();
                            AcionistaSelecionado.Pessoa.NomePessoa = txtNomeAcionista.Text;
                            // The treasury-shares row is recognised by an empty document, a locked
                            // name box and that exact name text; it gets TipoPessoa.Nenhum. Any
                            // other case is Fisica when that radio is checked and Juridica
                            // otherwise, including when neither radio is checked.
                            if (string.IsNullOrEmpty(cpfcnpj) && txtNomeAcionista.Enabled == false && txtNomeAcionista.Text == "Ações em Tesouraria")
                            {
                                AcionistaSelecionado.Pessoa.TipoPessoa = TipoPessoa.Nenhum;
                            }
                            else
                                AcionistaSelecionado.Pessoa.TipoPessoa = rdbPessoaFisica.Checked ? TipoPessoa.Fisica : TipoPessoa.Juridica;

                            AcionistaSelecionado.Pessoa.IdentificacaoPessoa = cpfcnpj;
                        }
                    }

                    #endregion
                    AcionistaSelecionado.Nacionalidade = (txtNacionalidade.Text);
                    // An empty UF replaces Estado with a new blank object; a filled UF only
                    // changes SiglaEstado on the existing Estado instance.
                    if (string.IsNullOrEmpty(txtUF.Text))
                    {
                        AcionistaSelecionado.Estado = new Estado();
                    }
                    else
                    {
                        AcionistaSelecionado.Estado.SiglaEstado = txtUF.Text;
                    }
                    // An empty display text in the combo maps to 0; otherwise the domain option
                    // code is converted to short.
                    AcionistaSelecionado.ParticipanteAcionista = string.IsNullOrEmpty(cboParticipante.SelectedItem.ToString()) ? (short)0 : Convert.ToInt16(((DetalheDominio)cboParticipante.SelectedItem).Dominio.CodigoOpcao);
                    AcionistaSelecionado.AcionistaControlador = string.IsNullOrEmpty(cboControlador.SelectedItem.ToString()) ? (short)0 : Convert.ToInt16(((DetalheDominio)cboControlador.SelectedItem).Dominio.CodigoOpcao);
                    // An empty date box yields default(DateTime), which stands for no date here;
                    // otherwise Text is parsed with the current culture.
                    AcionistaSelecionado.DataComposicaoCapitalSocial = mtxtDataComposicaoCapitalSocial.DataFormatoIdioma.Trim() == string.Empty ? new DateTime() : Convert.ToDateTime(mtxtDataComposicaoCapitalSocial.Text);
                    AcionistaSelecionado.DataUltimaAlteracao = mtxtDataUltimaAlteracao.DataFormatoIdioma.Trim() == string.Empty ? new DateTime() : Convert.ToDateTime(mtxtDataUltimaAlteracao.Text);
                    // Quantities are parsed as Int64 and percentages as decimal straight from the
                    // masked text. The totals row is later rebuilt from these values.
                    AcionistaSelecionado.QuantidadeAcoesOrdinarias = Convert.ToInt64((mtxtQuantidadeAcoesOrdinarias.Text));
                    AcionistaSelecionado.QuantidadeAcoesPreferenciais = Convert.ToInt64((mtxtQuantidadeAcoesPreferenciais.Text));
                    AcionistaSelecionado.QuantidadeTotalAcoes = Convert.ToInt64((mtxtQuantidadeTotalAcoes.Text));
                    AcionistaSelecionado.PercentualAcoesOrdinarias = Convert.ToDecimal((mtxtPercentualAcoesOrdinarias.Text));
                    AcionistaSelecionado.PercentualAcoesPreferenciais = Convert.ToDecimal((mtxtPercentualAcoesPreferenciais.Text));
                    AcionistaSelecionado.PercentualTotalAcoes = Convert.ToDecimal((mtxtPercentualTotalAcoes.Text));
                    // Links the shareholder to its parent in the control chain through the
                    // parent's id.
                    AcionistaSelecionado.IdentificacaoAcionistaRelacionado = AcionistaParenteSelecionado.NumeroIdentificacaoAcionista;
                    AcionistaSelecionado.IndicadorAcionistaResidenteNoExterior.Dominio.CodigoOpcao = ((DetalheDominio)cmbAcionistaResidenteExterior.SelectedItem).Dominio.CodigoOpcao;
                    AcionistaSelecionado.IndicadorAcionistaResidenteNoExterior.DescricaoOpcaoDominio = ((DetalheDominio)cmbAcionistaResidenteExterior.SelectedItem).DescricaoOpcaoDominio;
                    using (new GerenciadorGenerico())
                    {
                        var gerExterno = new PessoaGerenciador();
                        // The representative follows the same masking and lookup as the
                        // shareholder, but no CPF/CNPJ validation runs for it.
                        var cpfcnpj = mtxtCpfCnpjRepresentante.Text.Replace("_", "").Replace(".", "").Replace("/", "").Replace("-", "").Trim();
                      
                        AcionistaSelecionado.PessoaRepresentanteOuMandatario = gerExterno.SelecionarPessoa((txtNomeRepresentanteOuMandatario.Text), cpfcnpj);
                        if (AcionistaSelecionado.PessoaRepresentanteOuMandatario == null)
                        {
                            AcionistaSelecionado.PessoaRepresentanteOuMandatario = new Pessoa();
                            AcionistaSelecionado.PessoaRepresentanteOuMandatario.NomePessoa = txtNomeRepresentanteOuMandatario.Text;
                            // An empty document with the name box disabled means no representative
                            // applies, so the type is Nenhum instead of Fisica or Juridica.
                            if (string.IsNullOrEmpty(cpfcnpj) && txtNomeRepresentanteOuMandatario.Enabled == false)
                            {
                                AcionistaSelecionado.PessoaRepresentanteOuMandatario.TipoPessoa = TipoPessoa.Nenhum;
                            }
                            else
                                AcionistaSelecionado.PessoaRepresentanteOuMandatario.TipoPessoa = rdbPessoaFisicaRepresentante.Checked ? TipoPessoa.Fisica : TipoPessoa.Juridica;

                            AcionistaSelecionado.PessoaRepresentanteOuMandatario.IdentificacaoPessoa = cpfcnpj;
                        }
                    }
                    var valoresAtuais = AcionistaSelecionado.Clone();

                    if (NovoItem(AreaForm.Acionista))
                    {
                        // A new shareholder goes into three places: the grid list, the head of the
                        // parent's children list (newest first) and the end of ListaGeral.
                        ListaAcionistas.Add(AcionistaSelecionado);
                        AcionistaParenteSelecionado.ControlesAcionariosAcionistasFilhos.Insert(0, AcionistaSelecionado);
                        // The element at the head is given a Pessoa rebuilt from four values only
                        // (number, name, document, type), with the remaining constructor arguments
                        // null or empty; the representative is handled the same way.
                        AcionistaParenteSelecionado.ControlesAcionariosAcionistasFilhos[0].Pessoa = new Pessoa(AcionistaSelecionado.Pessoa.NumeroPessoa, AcionistaSelecionado.Pessoa.NomePessoa, AcionistaSelecionado.Pessoa.IdentificacaoPessoa, AcionistaSelecionado.Pessoa.TipoPessoa, null, null,"","");
                        AcionistaParenteSelecionado.ControlesAcionariosAcionistasFilhos[0].PessoaRepresentanteOuMandatario = new Pessoa(AcionistaSelecionado.PessoaRepresentanteOuMandatario.NumeroPessoa, AcionistaSelecionado.PessoaRepresentanteOuMandatario.NomePessoa, AcionistaSelecionado.PessoaRepresentanteOuMandatario.IdentificacaoPessoa, AcionistaSelecionado.PessoaRepresentanteOuMandatario.TipoPessoa, null, null, "", "");
                        // ListaGeral.Count - 1 addresses the element just appended, which gets the
                        // same trimmed Pessoa copies.
                        ListaGeral.Add(AcionistaSelecionado);
                        ListaGeral[ListaGeral.Count - 1].Pessoa = new Pessoa(AcionistaSelecionado.Pessoa.NumeroPessoa, AcionistaSelecionado.Pessoa.NomePessoa, AcionistaSelecionado.Pessoa.IdentificacaoPessoa, AcionistaSelecionado.Pessoa.TipoPessoa, null, null, "", "");
                        ListaGeral[ListaGeral.Count - 1].PessoaRepresentanteOuMandatario = new Pessoa(AcionistaSelecionado.PessoaRepresentanteOuMandatario.NumeroPessoa, AcionistaSelecionado.PessoaRepresentanteOuMandatario.NomePessoa, AcionistaSelecionado.PessoaRepresentanteOuMandatario.IdentificacaoPessoa, AcionistaSelecionado.PessoaRepresentanteOuMandatario.TipoPessoa, null, null, "", "");
                        AtualizarDicionarioOperacao(TipoAcaoRealizada.Incluido, AcionistaSelecionado);

                        TreeNodeItem nodeNovoAcionista = new TreeNodeItem(AcionistaSelecionado);
                        // Preferred classes already staged in ListaAcoesPreferenciais are tied to
                        // the new id and attached to the node's shareholder.
                        if (ListaAcoesPreferenciais.Count > 0)
                        {
                            foreach (ControleAcionarioPreferencialView acaoPreferencial in ListaAcoesPreferenciais)
                            {
                                acaoPreferencial.NumeroIdentificacaoAcionista = AcionistaSelecionado.NumeroIdentificacaoAcionista;
                                nodeNovoAcionista.Acionista.ControlesAcionariosPreferenciais.Add(acaoPreferencial);
                            }
                        }

                        // Preferred-class operations recorded while the shareholder had no id
                        // still carry 0; they are given the new id here so they point at this
                        // shareholder.
                        foreach (var operacao in DicionarioOperacaoAcoes)
                        {
                            if (operacao.Value.NumeroIdentificacaoAcionista == 0)
                            {
                                operacao.Value.NumeroIdentificacaoAcionista = AcionistaSelecionado.NumeroIdentificacaoAcionista;
                            }

                        }
                        // The node goes at the top of the selected node, matching the head insert
                        // into the parent's children list.
                        TreeNodeSelecionado.Nodes.Insert(0, nodeNovoAcionista);
                        CarregarTreeView(nodeNovoAcionista);

                        // A Brazilian legal-entity shareholder also gets a cloned node inserted at
                        // the top of the node selected in tvwMenu2.
                        if (AcionistaSelecionado.TipoRegistro == TipoControleAcionario.ControleAcionarioAcionistaViewTipoPessoaFisicaOuJuridicaBrasileira
                            && AcionistaSelecionado.Pessoa.TipoPessoa == TipoPessoa.Juridica)
                        {
                            TreeNodeItem nodeNovoAcionistaTesoura = (TreeNodeItem)nodeNovoAcionista.Clone();
                            tvwMenu2.SelectedNode.Nodes.Insert(0, nodeNovoAcionistaTesoura);
                            CarregarTreeView(nodeNovoAcionistaTesoura);
                        }
                        // The selection handler is called directly to reload the grid for the
                        // current node. Rows[0] then refers to the newly inserted shareholder
                        // because every insert above is at the top.
                        tvwMenu_AfterSelect(tvwMenu, new TreeViewEventArgs(TreeNodeSelecionado));

                        dtgListaAcionistas.DataGridView.Focus();
                        dtgListaAcionistas.DataGridView.Rows[0].Selected = true;
                        dtgListaAcionistas.SelecionarItem(0);
                        CarregarCampos(AreaForm.Acionista);

                    }
                    else
                    {
                        // For an edit, the grid row index is used as the index into
                        // ListaAcionistas, so both are expected to share the same order.
                        ListaAcionistas[dtgListaAcionistas.DataGridView.SelectedRows[0].Index] = AcionistaSelecionado;
                    }
                    // Keeps the grid's selected line so it can be reapplied after the list is
                    // rebound.
                    _linhaSelecionada = dtgListaAcionistas.LinhaSelecionada;
                    #region Totaliza
                    AtualizarTotal(valoresAnteriores, valoresAtuais);
                    #endregion
                }

            }
            else if (areaForm == AreaForm.AcoesPreferenciais)
            {
                if (!VerificarErros(AreaForm.AcoesPreferenciais))
                {
                    // When the shareholder being edited already exists, its form is saved first by
                    // a recursive call, so preferred classes attach to current shareholder data.
                    if (!NovoItem(AreaForm.Acionista)) SalvarOffLine(AreaForm.Acionista);
                    if (NovoItem(AreaForm.AcoesPreferenciais))
                    {
                        AcaoPreferencialSelecionada = new ControleAcionarioPreferencialView();
                        // The preferred class gets a temporary negative number from NewId over the
                        // shareholder's existing classes.
                        AcaoPreferencialSelecionada.NumeroSequencialClassePreferencial = NewId(AcionistaSelecionado.ControlesAcionariosPreferenciais);
                        AcaoPreferencialSelecionada.Documento = Documento;
                        AcaoPreferencialSelecionada.TipoClasseControleAcionario = TipoControleAcionarioClasse.ControleAcionarioPreferencialClasseAcaoPreferencial;
                    }
                    var valoresAPAnteriores = AcaoPreferencialSelecionada.Clone();


                     #region Totaliza


                    // Only a regular preferred class reads its class code from the combo; a totals
                    // class keeps whatever code it already has.
                    if (AcaoPreferencialSelecionada.TipoClasseControleAcionario == TipoControleAcionarioClasse.ControleAcionarioPreferencialClasseAcaoPreferencial)
                        AcaoPreferencialSelecionada.CodigoClasseAcaoPreferencial = Convert.ToInt32(((DetalheDominio)cboClasseAcao.SelectedItem).Dominio.CodigoOpcao);
                    AcaoPreferencialSelecionada.QuantidadeAcao = Convert.ToInt64((mtxtQuantidadeAcoes.Text));
                    AcaoPreferencialSelecionada.PercentualAcao = Convert.ToDecimal((mtxtPercentualAcoes.Text));
                    // The class always takes the selected shareholder's id, which is 0 while that
                    // shareholder has not yet been given one.
                    AcaoPreferencialSelecionada.NumeroIdentificacaoAcionista = AcionistaSelecionado.NumeroIdentificacaoAcionista;
                    var valoresAPAtuais = AcaoPreferencialSelecionada.Clone();
                    #endregion
                    if (NovoItem(AreaForm.AcoesPreferenciais))
                    {
                        AtualizarDicionarioOperacaoAcoes(TipoAcaoRealizada.Incluido, AcaoPreferencialSelecionada);
                        ListaAcoesPreferenciais.Insert(0,AcaoPreferencialSelecionada);
                        // With id 0 the class stays only in ListaAcoesPreferenciais; the
                        // new-shareholder branch attaches it later.
                        if (AcionistaSelecionado.NumeroIdentificacaoAcionista != 0)
                        {
                            // Tree nodes are keyed "item_" + id and searched over the whole tree.
                            // If no node is found, the class is inserted into the matching child
                            // of the parent instead.
                            TreeNode[] result = tvwMenu.Nodes.Find("item_" +AcionistaSelecionado.NumeroIdentificacaoAcionista, true);
                            TreeNodeItem acionista = null;
                            if (result.Length > 0)
                            {
                                acionista = (TreeNodeItem) result[0];
                                acionista.Acionista.ControlesAcionariosPreferenciais.Insert(0,AcaoPreferencialSelecionada);
                            }
                            else
                            {
                                var index = AcionistaParenteSelecionado.ControlesAcionariosAcionistasFilhos.FindIndex(member => member.NumeroIdentificacaoAcionista == AcionistaSelecionado.NumeroIdentificacaoAcionista);
                                if (index > -1) AcionistaParenteSelecionado.ControlesAcionariosAcionistasFilhos[index].ControlesAcionariosPreferenciais.Insert(0, AcaoPreferencialSelecionada);
                            }
                        }
                        // The new class sits at row 0, so that row is selected and its
                        // row-selected handler is raised by hand to fill the editor. The new-item
                        // flag is cleared afterwards so a second save edits the class instead of
                        // duplicating it.
                        dtgListaAcoes.SelecionarItem(0);
                        dtgListaAcoes_DataGridRowSelected(dtgListaAcoes, new DataGridViewRowStateChangedEventArgs(dtgListaAcoes.DataGridView.Rows[0],DataGridViewElementStates.Selected));
                        CarregarCampos(AreaForm.AcoesPreferenciais);
                        NovoItem(AreaForm.AcoesPreferenciais,false);

                    }
                    else
                    {
                        // An existing class is recorded as Alterado before the lists are updated,
                        // and it is replaced in the grid list only when a grid row is selected.
                        AtualizarDicionarioOperacaoAcoes(TipoAcaoRealizada.Alterado,AcaoPreferencialSelecionada);
                        if (dtgListaAcoes.DataGridView.SelectedRows.Count > 0)
                        {
                            ListaAcoesPreferenciais[dtgListaAcoes.DataGridView.SelectedRows[0].Index] = AcaoPreferencialSelecionada;
                        }

                        if (AcaoPreferencialSelecionada.NumeroIdentificacaoAcionista != 0)
                        {
                            // In the tree the class is matched by its sequential number within the
                            // shareholder's class list and replaced in place.
                            TreeNode[] result = tvwMenu.Nodes.Find("item_" + AcaoPreferencialSelecionada.NumeroIdentificacaoAcionista, true);
                            if (result.Length > 0)
                            {
                                TreeNodeItem acionista = (TreeNodeItem)result[0];
                                var index = acionista.Acionista.ControlesAcionariosPreferenciais.FindIndex(member => member.NumeroSequencialClassePreferencial == AcaoPreferencialSelecionada.NumeroSequencialClassePreferencial);
                                if (index > -1) acionista.Acionista.ControlesAcionariosPreferenciais[index] = AcaoPreferencialSelecionada;
                                
                            }
                        }
                       
                    }
                    AtualizarTotalPrefencial();
                    _linhaSelecionada = dtgListaAcionistas.LinhaSelecionada;
                }
            }
            // Set at the end of every call, including when VerificarErros stopped both branches.
            HouveAlteracao = true;
        }

        /// <summary>
        /// Sums only the grid rows that come before the first row of type Total, because the loop
        /// breaks there; that row then receives the sums. For example, rows with 100 and 50 common
        /// shares followed by the Total row leave 150 on the Total row. With no Total row, the sums
        /// go to a new detached object.
        /// </summary>
        private void AtualizarTotal(ControleAcionarioAcionistaView valoresAnteriores, ControleAcionarioAcionistaView valoresAtuais)
        {
            var qtdAcaoOrdinaria = Convert.ToInt64("0");
            var qtdAcaoPref = Convert.ToInt64("0");
            var qtdAcaoTotal = Convert.ToInt64("0");
            decimal PercenetualOrdinario;
            decimal PercenetualPreferencial;
            decimal PercenetualTotal;
            PercenetualOrdinario = PercenetualPreferencial = PercenetualTotal = 0;
            ControleAcionarioAcionista acionistaTesouraria = null;
            // Reads the grid's current bound BindingList, so the totals reflect what is displayed
            // rather than ListaAcionistas.
            foreach (ControleAcionarioAcionistaView acionista in (System.ComponentModel.BindingList<ControleAcionarioAcionistaView>)dtgListaAcionistas.DataGridDataSource)
            {
                if (acionista.TipoRegistro == TipoControleAcionario.Total)
                {
                    acionistaTesouraria = acionista;
                    break;
                }
                qtdAcaoOrdinaria += acionista.QuantidadeAcoesOrdinarias;
                qtdAcaoPref += acionista.QuantidadeAcoesPreferenciais;
                qtdAcaoTotal += acionista.QuantidadeTotalAcoes;
                PercenetualOrdinario += acionista.PercentualAcoesOrdinarias;
                PercenetualPreferencial += acionista.PercentualAcoesPreferenciais;
                PercenetualTotal += acionista.PercentualTotalAcoes;
            }

            if (acionistaTesouraria == null)
            {
                acionistaTesouraria = new ControleAcionarioAcionista();
            }

            acionistaTesouraria.QuantidadeAcoesOrdinarias = qtdAcaoOrdinaria;
            acionistaTesouraria.QuantidadeAcoesPreferenciais = qtdAcaoPref;
            acionistaTesouraria.QuantidadeTotalAcoes = qtdAcaoTotal;
            acionistaTesouraria.PercentualAcoesOrdinarias = PercenetualOrdinario;
            acionistaTesouraria.PercentualAcoesPreferenciais = PercenetualPreferencial;
            acionistaTesouraria.PercentualTotalAcoes = PercenetualTotal;

            // The Total row's node in tvwMenu gets the same sums and is recorded as Alterado in
            // DicionarioOperacao.
            if (tvwMenu.Nodes.Find("item_" + acionistaTesouraria.NumeroIdentificacaoAcionista, true).Length > 0)
            {
                TreeNodeItem acionistaTotais = (TreeNodeItem)tvwMenu.Nodes.Find("item_" + acionistaTesouraria.NumeroIdentificacaoAcionista, true)[0];
                acionistaTotais.Acionista.QuantidadeAcoesOrdinarias = qtdAcaoOrdinaria;
                acionistaTotais.Acionista.QuantidadeAcoesPreferenciais = qtdAcaoPref;
                acionistaTotais.Acionista.QuantidadeTotalAcoes = qtdAcaoTotal;
                acionistaTotais.Acionista.PercentualAcoesOrdinarias = PercenetualOrdinario;
                acionistaTotais.Acionista.PercentualAcoesPreferenciais = PercenetualPreferencial;
                acionistaTotais.Acionista.PercentualTotalAcoes = PercenetualTotal;
                
                AtualizarDicionarioOperacao(TipoAcaoRealizada.Alterado, acionistaTotais.Acionista);
            }
            // Runs the Leave handler of the preferred-quantity box directly, so whatever it
            // derives from that box runs again after the totals change.
            mtxtQuantidadeAcoesPreferenciais_Leave(mtxtQuantidadeAcoesPreferenciais, EventArgs.Empty);
        }

        /// <summary>
        /// Recomputes the totals class of the selected shareholder's preferred shares. The
        /// denominator is the preferred-share quantity on the shareholders' Total row. For example,
        /// classes of 300 and 200 shares give 500, and 500 / 1000 × 100 = 50% when the Total row
        /// holds 1000 preferred shares.
        /// </summary>
        private void AtualizarTotalPrefencial()
        {
            ControleAcionarioAcionista acionistaTesouraria = null;
            foreach (ControleAcionarioAcionistaView acionista in (System.ComponentModel.BindingList<ControleAcionarioAcionistaView>)dtgListaAcionistas.DataGridDataSource)
            {
                if (acionista.TipoRegistro == TipoControleAcionario.Total)
                {
                    acionistaTesouraria = acionista;
                    break;
                }
            }

            ControleAcionarioPreferencialView acaoTotal = null;
            long total = 0;
            decimal percentualTotal =0;
            // Only regular preferred classes add to the sums; the totals class is the target and
            // is never added to itself.
            foreach (ControleAcionarioPreferencialView acaoPref in (System.ComponentModel.BindingList<ControleAcionarioPreferencialView>)dtgListaAcoes.DataGridDataSource)
            {
                if (acaoPref.TipoClasseControleAcionario == TipoControleAcionarioClasse.ControleAcionarioPreferencialClasseAcaoTotal)
                {
                    acaoTotal = acaoPref;
                }
                else if (acaoPref.TipoClasseControleAcionario == TipoControleAcionarioClasse.ControleAcionarioPreferencialClasseAcaoPreferencial)
                {
                    total += acaoPref.QuantidadeAcao;
                    percentualTotal += acaoPref.PercentualAcao;
                }
            }

            if (acaoTotal == null)
            {
                acaoTotal = new ControleAcionarioPreferencialView();
            }

            if (acionistaTesouraria == null)
            {
                acionistaTesouraria = new ControleAcionarioAcionista();
            }

            acaoTotal.QuantidadeAcao = total;
            // When the denominator is zero the percentage is set to 0, so the division below never
            // divides by zero.
            if (Convert.ToDecimal(acionistaTesouraria.QuantidadeAcoesPreferenciais) == 0)
            {
                acaoTotal.PercentualAcao = 0;
            }
            else
            {
                acaoTotal.PercentualAcao = (Convert.ToDecimal(total) / Convert.ToDecimal(acionistaTesouraria.QuantidadeAcoesPreferenciais) * Convert.ToDecimal(100));
            }
           

            // The computed totals are written onto the totals class inside the selected
            // shareholder's tree node, found by the "item_" key.
            if (tvwMenu.Nodes.Find("item_" + AcionistaSelecionado.NumeroIdentificacaoAcionista, true).Length > 0)
            {
                TreeNodeItem acionistaTotais = (TreeNodeItem)tvwMenu.Nodes.Find("item_" + AcionistaSelecionado.NumeroIdentificacaoAcionista, true)[0];
                var index = acionistaTotais.Acionista.ControlesAcionariosPreferenciais.FindIndex(member => member.TipoClasseControleAcionario == TipoControleAcionarioClasse.ControleAcionarioPreferencialClasseAcaoTotal);
                if (index >= 0)
                {
                    acionistaTotais.Acionista.ControlesAcionariosPreferenciais[index].NumeroIdentificacaoAcionista = AcionistaSelecionado.NumeroIdentificacaoAcionista;
                    acionistaTotais.Acionista.ControlesAcionariosPreferenciais[index].QuantidadeAcao = acaoTotal.QuantidadeAcao;
                    acionistaTotais.Acionista.ControlesAcionariosPreferenciais[index].PercentualAcao = acaoTotal.PercentualAcao;
                    acionistaTotais.Acionista.ControlesAcionariosPreferenciais[index].NumeroIdentificacaoAcionista = AcionistaSelecionado.NumeroIdentificacaoAcionista;
                }

                // Only when that node exists is the totals class recorded as Alterado and the
                // shareholder row's selection handler called again to refresh the screen.
                AtualizarDicionarioOperacaoAcoes(TipoAcaoRealizada.Alterado, acaoTotal);

                dtgListaAcionistas_DataGridRowSelected(dtgListaAcionistas, new DataGridViewRowStateChangedEventArgs(dtgListaAcionistas.DataGridView.SelectedRows[0], DataGridViewElementStates.Selected));
            }
            mtxtQuantidadeAcoesPreferenciais_Leave(mtxtQuantidadeAcoesPreferenciais, EventArgs.Empty);
        }

        /// <summary>
        /// Shorthand that records the exception as a warning.
        /// </summary>
        private void TratarErrorOnLeave(Control controle, Exception ex)
        {
            TratarErrorOnLeave(controle, ex, TipodeExcecao.Aviso);
        }

        /// <summary>
        /// A null exception clears the control's entry in Erros and its error-provider message. A
        /// non-null one goes to Erros when the type is FatalError and to Avisos otherwise, and the
        /// error provider shows the translated text of the exception message used as a literal key.
        /// </summary>
        private void TratarErrorOnLeave(Control controle, Exception ex, TipodeExcecao tipoExcecao)
        {
            if (ex == null)
            {
                Erros.Remove(controle);
                ProvedorErro.SetError(controle, string.Empty);
            }
            else
            {
                // The existing entry is removed before Add because Dictionary.Add throws on a
                // duplicate key; the newest exception replaces the old one.
                if (tipoExcecao == TipodeExcecao.FatalError)
                {
                    if (Erros.ContainsKey(controle)) Erros.Remove(controle);
                    Erros.Add(controle, ex);
                }
                else
                {
                    if (Avisos.ContainsKey(controle)) Avisos.Remove(controle);
                    Avisos.Add(controle,ex);
                }
                ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Random.Next excludes its upper bound, so the ids range from -10000 to -2. It draws again
        /// until no member of the list already uses the id, which keeps the new id unique within
        /// that list only.
        /// </summary>
        private int NewId(List<ControleAcionarioAcionista> lista)
        {
            var newId = new Random().Next(-10000, -1);
            while (lista.Exists(member => member.NumeroIdentificacaoAcionista == newId))
            {
                newId = new Random().Next(-10000, -1);
            }
            return newId;
        }

       /// <summary>
       /// Same draw and retry over the preferred-class list, comparing against each member's
       /// NumeroIdentificacaoAcionista.
       /// </summary>
       private int NewId(List<ControleAcionarioPreferencial> lista)
        {
            var newId = new Random().Next(-10000, -1);
            while (lista.Exists(member => member.NumeroIdentificacaoAcionista == newId))
            {
                newId = new Random().Next(-10000, -1);
            }
            return newId;
        }

        /// <summary>
        /// Records shareholder operations keyed by id. Removing an entry with a negative id drops
        /// it from the dictionary. Otherwise the first call stores a new view built from the
        /// shareholder, later calls keep that stored copy, and AcaoRealizada changes only for
        /// positive ids: 40 with Alterado is marked Alterado, while -512 with Alterado keeps what
        /// the view constructor set.
        /// </summary>
        private void AtualizarDicionarioOperacao(TipoAcaoRealizada acaoRealizada, ControleAcionarioAcionista acionista)
        {
            if (acaoRealizada == TipoAcaoRealizada.Excluido && acionista.NumeroIdentificacaoAcionista < 0)
            {
                if (DicionarioOperacao.ContainsKey(acionista.NumeroIdentificacaoAcionista)) DicionarioOperacao.Remove(acionista.NumeroIdentificacaoAcionista);
            }
            else
            {
                if (!DicionarioOperacao.ContainsKey(acionista.NumeroIdentificacaoAcionista))
                    DicionarioOperacao.Add(acionista.NumeroIdentificacaoAcionista, new ControleAcionarioAcionistaView(acionista));
                if (DicionarioOperacao[acionista.NumeroIdentificacaoAcionista].NumeroIdentificacaoAcionista > 0)
                    DicionarioOperacao[acionista.NumeroIdentificacaoAcionista].AcaoRealizada = acaoRealizada;
            }
        }

               #endregion
    }
}
