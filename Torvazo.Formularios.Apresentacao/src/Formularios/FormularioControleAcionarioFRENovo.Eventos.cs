/*
 * Handles the events and enabling rules of the shareholder control form. When a bound list reports
 * a change, the selected shareholder is copied into several places: its parent's children list,
 * ListaGeral, and the labels of the nodes in tvwMenu and tvwMenu2. Deletion works depth-first,
 * removing the subtree from the trees, the lists and the operation dictionary. Each field's Leave
 * handler clears the control's old error, calls a Gerenciador validator and reports any exception
 * through TratarErrorOnLeave. Loading must set _documento and _gerenciador before the trees and
 * grid are built. Every enable and disable decision in HabilitarDesabilitarControles is derived
 * from AcionistaSelecionado, AcionistaParenteSelecionado and NovoItem.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioControleAcionarioFRENovo : FormularioBase, IFormulario
    {
        /// <summary>
        /// Reacts to the shareholder binding list. ItemAdded does nothing, ItemChanged copies the
        /// edited shareholder into the other stores and the tree labels, and ItemDeleted calls
        /// Excluir for the shareholder area. Other change types fall through, and every path ends
        /// by recomputing which controls are enabled.
        /// </summary>
        void ListaAcionistas_ListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    {
                        break;
                    }
                // Each store is matched on NumeroIdentificacaoAcionista, so the entry with the
                // same identifier is replaced by AcionistaSelecionado, cast to the type these
                // lists hold.
                case ListChangedType.ItemChanged:
                    {
                        // informando para em que nivel esta o acionista selecionado na estrutura de controle acionario
                        int index = AcionistaParenteSelecionado.
                            ControlesAcionariosAcionistasFilhos.FindIndex(
                                                                            delegate(ControleAcionarioAcionista member)
                                                                            {
                                                                                return
                                                                                    member.NumeroIdentificacaoAcionista
                                                                                    ==
                                                                                    AcionistaSelecionado.
                                                                                        NumeroIdentificacaoAcionista;
                                                                            });

                        // FindIndex returns -1 when no child has that identifier, and then the
                        // parent's children list is left unchanged.
                        if (index > -1)
                        {
                            AcionistaParenteSelecionado.
                                    ControlesAcionariosAcionistasFilhos[index] = (ControleAcionarioAcionista) AcionistaSelecionado;
                        }

                        // atualizando o item na lista geral
                        index = ListaGeral.FindIndex(
                                                        delegate(ControleAcionarioAcionista member)
                                                        {
                                                            return
                                                                member.NumeroIdentificacaoAcionista ==
                                                                AcionistaSelecionado.NumeroIdentificacaoAcionista;
                                                        });

                        // A shareholder that is absent from ListaGeral is skipped in the same way
                        // rather than added.
                        if (index > -1)
                        {
                            ListaGeral[index] = (ControleAcionarioAcionista)AcionistaSelecionado;
                        }

                        // Node keys are "item_" plus the identifier, so identifier 42 gives
                        // "item_42". The Nodes[key] indexer searches only the direct children of
                        // TreeNodeSelecionado, so the node must already exist at that level.
                        TreeNodeSelecionado.Nodes["item_" + AcionistaSelecionado.NumeroIdentificacaoAcionista.ToString()].Text = AcionistaSelecionado.NomeDoAcionista;

                        // Only an Empregado record of a legal entity also has its label refreshed
                        // under the node selected in tvwMenu2, using the same key.
                        if (AcionistaSelecionado.TipoRegistro == TipoControleAcionario.Empregado 
                            && 
                            AcionistaSelecionado.Pessoa.TipoPessoa == TipoPessoa.Juridica)
                            {
                                tvwMenu2.SelectedNode.Nodes["item_" + AcionistaSelecionado.NumeroIdentificacaoAcionista.ToString()].Text = AcionistaSelecionado.NomeDoAcionista;
                            }
                        // The Alterar operation is recorded only after the parent list, ListaGeral
                        // and the tree labels all hold the new values.
                        AtualizarDicionarioOperacao(TipoAcaoRealizada.Alterar, AcionistaSelecionado);
                        break;
                    }
                case ListChangedType.ItemDeleted:
                    {
                        Excluir(AreaForm.Acionista);
                        break;
                    }
            }
            // Runs for every change type, including ItemAdded and the types that no case handles.
            HabilitarDesabilitarControles(this);
        }

        /// <summary>
        /// Deletes a shareholder and its whole subtree depth-first, so the deepest descendants go
        /// first. For example, with A over B over C, C is removed, then B, then A. For each one,
        /// the node is removed from tvwMenu along with its entry in the tree parent's children
        /// list, then the node in tvwMenu2, then an Excluir operation is recorded, and finally the
        /// entry in ListaGeral.
        /// </summary>
        private void ExclusaoRecursiva(ControleAcionarioAcionistaView acionista)
        {
            #region exclusao recursiva
            int lIndex;
            // Always takes the first child. The recursive call removes that child from the
            // children list of its parent node in tvwMenu, and the loop repeats while children
            // remain.
            while(acionista.ControlesAcionariosAcionistasFilhos.Count > 0)
            {
                ControleAcionarioAcionista cAFilho = acionista.ControlesAcionariosAcionistasFilhos[0];
                ExclusaoRecursiva(new ControleAcionarioAcionistaView(cAFilho));
                if (acionista.ControlesAcionariosAcionistasFilhos.Count == 0)
                {
                    break;
                }
            }
            #endregion

            #region exclusao TreeView
            TreeNodeItem nodoPai = null;
            // Find with searchAllChildren set to true searches every level of the tree, and only
            // the first match is used.
            TreeNode[] tree = tvwMenu.Nodes.Find("item_" + acionista.NumeroIdentificacaoAcionista.ToString(), true);
            if (tree.Length > 0)
            {
                TreeNodeItem node = (TreeNodeItem)tree[0];

                // The parent node is a TreeNodeItem that carries its own Acionista. Its children
                // list is updated together with the node collection so that the tree and the model
                // stay in step.
                nodoPai = (TreeNodeItem)node.Parent;
                nodoPai.Nodes.Remove(node);
                lIndex = nodoPai.Acionista.ControlesAcionariosAcionistasFilhos.FindIndex(
                                                                        delegate(ControleAcionarioAcionista member)
                                                                            {
                                                                                return
                                                                                    member.NumeroIdentificacaoAcionista
                                                                                    ==
                                                                                    acionista.
                                                                                        NumeroIdentificacaoAcionista;
                                                                            }); 
                nodoPai.Acionista.ControlesAcionariosAcionistasFilhos.RemoveAt(lIndex);
            }

            // In tvwMenu2 only the visual node is removed. The model's children list was already
            // handled through tvwMenu.
            nodoPai = null;
            tree = tvwMenu2.Nodes.Find("item_" + acionista.NumeroIdentificacaoAcionista.ToString(), true);
            if (tree.Length > 0)
            {
                TreeNodeItem node = (TreeNodeItem)tree[0];

                nodoPai = (TreeNodeItem)node.Parent;
                nodoPai.Nodes.Remove(node);
            }
            #endregion
            // Because of the recursion, descendants get their Excluir entries before this
            // shareholder.
            AtualizarDicionarioOperacao(TipoAcaoRealizada.Excluir, acionista);
            lIndex = ListaGeral.FindIndex(delegate(ControleAcionarioAcionista member)
                                                                {
                                                                    return
                                                                        member.NumeroIdentificacaoAcionista ==
                                                                        acionista.NumeroIdentificacaoAcionista;
                                                                });

            // A shareholder that is missing from ListaGeral is tolerated and nothing is removed.
            if (lIndex > -1)
                ListaGeral.RemoveAt(lIndex);  
        }

        /// <summary>
        /// The change type is ignored here. Any change to the preferred share list only
        /// re-evaluates the preferred share detail controls.
        /// </summary>
        void ListaAcoesPreferenciais_ListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    {
                        break;
                    }
                case ListChangedType.ItemChanged:
                    {
                        break;
                    }
                case ListChangedType.ItemDeleted:
                    {
                        break;
                    }

            }
            HabilitarDesabilitar_DetalhamentoDeAcoes();
        }

        /// <summary>
        /// Does nothing when HouveAlteracao is false. VerificarErros runs first, so any validation
        /// exception skips Salvar and goes to the catch. The MDI progress bar is reset to 0 and
        /// stepped before saving, after saving and after the success message, and then the status
        /// strip controls are turned off again.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            if (HouveAlteracao == false)
            {
                return;
            }
            try
            {
                VerificarErros();
                ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                Salvar();
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                
                // The message text is the form title followed by the translated SALVO_SUCESSO
                // literal.
                ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
            catch(Exception ex)
            {
                // The exception message is used as a literal key, so a message without a
                // translation reaches LiteralTraduzida as it is.
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
        }

        #region Eventos Literais
        /// <summary>
        /// A language change reruns the whole presentation setup, which reloads the literals,
        /// autocompletes and combos.
        /// </summary>
        private void LiteralGerenciador_IdiomaAlterado()
        {
            ConfigurarApresentacao();
        }
        #endregion

        #region Eventos

        #region Eventos aba ACIONISTA
        /// <summary>
        /// CheckedChanged fires both for the button being cleared and for the one being set, so
        /// only the newly checked button acts. For an individual, the mask takes 11 digits, and the
        /// capital composition date is cleared and disabled because only a legal entity uses it.
        /// </summary>
        private void rdbPessoaFisica_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbPessoaFisica.Checked)
            {
                mtxtCpfCnpj.Mask = "000.000.000-00";
                mtxtDataComposicaoCapitalSocial.Text = string.Empty;
                mtxtDataComposicaoCapitalSocial.Enabled = false;
                mtxtDataUltimaAlteracao.Text = string.Empty;
                mtxtDataUltimaAlteracao.Enabled = true;
                HabilitarDesabilitar_DetalhamentoDeAcoes();
            }
        }

        /// <summary>
        /// For a legal entity, the mask takes 14 digits and both dates are enabled. Unlike the
        /// individual case, no field is cleared.
        /// </summary>
        private void rdbPessoaJuridica_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbPessoaJuridica.Checked)
            {
                mtxtCpfCnpj.Mask = "00.000.000/0000-00";
                mtxtDataComposicaoCapitalSocial.Enabled = true;
                mtxtDataUltimaAlteracao.Enabled = true;
                HabilitarDesabilitar_DetalhamentoDeAcoes();
            }
        }
        
        /// <summary>
        /// The sender is the chosen Pessoa, not the text box. The radio buttons are set before the
        /// document text, so their CheckedChanged handlers have already switched the mask when
        /// mtxtCpfCnpj.Text is assigned.
        /// </summary>
        private void txtNomeAcionista_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            Pessoa pessoa = (Pessoa)sender;
            txtNomeAcionista.Text = pessoa.NomePessoa;
            // When TipoPessoa is Nenhum, both radio buttons end up unchecked.
            rdbPessoaFisica.Checked = pessoa.TipoPessoa == TipoPessoa.Fisica;
            rdbPessoaJuridica.Checked = pessoa.TipoPessoa == TipoPessoa.Juridica;
            mtxtCpfCnpj.Text = pessoa.IdentificacaoPessoa;
            txtNomeAcionista.AutoSize = false;
        }

        /// <summary>
        /// The sender is the chosen Estado, and only its abbreviation is shown.
        /// </summary>
        private void txtUF_AutoCompleteSelecionado(object sender, EventArgs e)
        {
           txtUF.Text = ((Estado)sender).SiglaEstado;
        }
        
        #region Gravar erros
        #region AcionistaView

        /// <summary>
        /// Every Leave handler follows the same pattern. It returns at once when _validarOnLeave is
        /// false, clears the control's previous error by passing null, and then validates, so a
        /// stale error cannot outlive a valid value. Errors in the name field are reported at the
        /// Informacao level.
        /// </summary>
        private void txtNomeAcionista_Leave(object sender, EventArgs e)
        {
            if (_validarOnLeave == false)
                return;

            try
            {
                TratarErrorOnLeave((Control) sender, null);
                Gerenciador.ValidarNomePessoa(txtNomeAcionista.Text);
            }
            catch (Exception ex)
            {
                TratarErrorOnLeave((Control)sender, ex, TipodeExcecao.Informacao);
            }
        }


        private void mtxtCpfCnpj_Leave(object sender, EventArgs e)
        {
            if (_validarOnLeave == false)
                return;

            try
            {
                TratarErrorOnLeave((Control)sender, null);
                // The document type comes from the individual radio button alone, so any state
                // other than individual checked, including neither being checked, is validated as
                // a legal entity.
                Gerenciador.ValidarCPFCNPJ(rdbPessoaFisica.Checked == true ? TipoPessoa.Fisica : TipoPessoa.Juridica, ((Control)sender).Text);
            }
            catch (Exception ex)
            {
                TratarErrorOnLeave((Control)sender, ex);
            }
        }

        private void txtNacionalidade_Leave(object sender, EventArgs e)
        {
            if (_validarOnLeave == false)
                return;

            try
            {
                TratarErrorOnLeave((Control)sender, null);
                Gerenciador.ValidarNacionalidade(((Control)sender).Text);
            }
            catch (Exception ex)
            {
                TratarErrorOnLeave((Control)sender, ex);
            }
        }

        private void txtUF_Leave(object sender, EventArgs e)
        {
            if (_validarOnLeave == false)
                return;

            try
            {
                TratarErrorOnLeave((Control)sender, null);
                Gerenciador.ValidarEstado(((TextBoxCustomizado)sender).Text);
            }
            catch (Exception ex)
            {
                TratarErrorOnLeave((Control)sender, ex);
            }
        }


        /// <summary>
        /// A null SelectedItem makes ToString throw a NullReferenceException, which is reported as
        /// VALOR_INVALIDO. A selected item is read as a DetalheDominio, and its option code is
        /// validated.
        /// </summary>
        private void cboParticipante_Leave(object sender, EventArgs e)
        {
            if (_validarOnLeave == false)
                return;
            try
            {
                TratarErrorOnLeave((Control)sender, null);
                // An item whose ToString is empty skips the validator and leaves the control
                // without an error.
                if (!string.IsNullOrEmpty(((ComboBox)sender).SelectedItem.ToString()))
                {
                    Gerenciador.ValidarParticipanteAcionista(((DetalheDominio)((ComboBox)sender).SelectedItem).Dominio.CodigoOpcao);
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                TratarErrorOnLeave((Control)sender, ex);
            }
            catch (NullReferenceException )
            {
                TratarErrorOnLeave((Control)sender, new ValorInvalidoExcecao("VALOR_INVALIDO"));
            }
            catch
            {
                TratarErrorOnLeave((Control)sender, new ValorInvalidoExcecao("VALOR_INVALIDO"));
            }
        }

        /// <summary>
        /// Uses the same participant validator as cboParticipante. Here a null selection falls into
        /// the general catch and is also reported as VALOR_INVALIDO.
        /// </summary>
        private void cboControlador_Leave(object sender, EventArgs e)
        {
            if (_validarOnLeave == false)
                return;
            try
            {
                TratarErrorOnLeave((Control)sender, null);
                if (!string.IsNullOrEmpty(((ComboBox)sender).SelectedItem.ToString()))
                {
                    Gerenciador.ValidarParticipanteAcionista(((DetalheDominio)((ComboBox)sender).SelectedItem).Dominio.CodigoOpcao);
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                TratarErrorOnLeave((Control)sender, ex);
            }
            catch
            {
                TratarErrorOnLeave((Control)sender, new ValorInvalidoExcecao("VALOR_INVALIDO"));
            }
        }

        /// <summary>
        /// The error level depends on the exception type: CampoObrigatorio is shown as Erro, and
        /// ValorInvalidoExcecao or any other exception as Informacao.
        /// </summary>
        private void mtxtDataComposicaoCapitalSocial_Leave(object sender, EventArgs e)
        {
            if (_validarOnLeave == false)
                return;
            try
            {
                TratarErrorOnLeave((Control)sender, null);
                // When neither radio button is checked, the type is passed as Nenhum and the
                // validator decides what that means.
                TipoPessoa pes = TipoPessoa.Nenhum;
                if (rdbPessoaFisica.Checked == true)
                    pes = TipoPessoa.Fisica;
                else if (rdbPessoaJuridica.Checked == true)
                    pes = TipoPessoa.Juridica;

                // The validator receives the control's universal-format date as a string, together
                // with the person type resolved above.
                Gerenciador.ValidarDataComposicaoCapitalSocial(pes, ((MaskedTextBoxData)sender).DataFormatoUniversal.ToString());
            }
            catch (CampoObrigatorio ex)
            {
                TratarErrorOnLeave((Control)sender, ex, TipodeExcecao.Erro);
            }
            catch (ValorInvalidoExcecao ex)
            {
                TratarErrorOnLeave((Control)sender, ex, TipodeExcecao.Informacao);
            }
            catch (Exception ex)
            {
                TratarErrorOnLeave((Control)sender, ex, TipodeExcecao.Informacao);
            }
        }
        
        /// <summary>
        /// Validar on the date control runs before the old error is cleared. If it throws, the
        /// clearing is skipped and its exception is shown at the Informacao level.
        /// </summary>
        private void mtxtDataUltimaAlteracao_Leave(object sender, EventArgs e)
        {
            if (_validarOnLeave == false)
                return;
            try
            {
                mtxtDataUltimaAlteracao.Validar(true, false);
                TratarErrorOnLeave((Control)sender, null);

                TipoPessoa pes = TipoPessoa.Nenhum;
                if (rdbPessoaFisica.Checked == true)
                    pes = TipoPessoa.Fisica;
                else if (rdbPessoaJuridica.Checked == true)
                    pes = TipoPessoa.Juridica;

                Gerenciador.ValidarDataUltimaAlteracao(pes, ((MaskedTextBoxData)sender).DataFormatoUniversal.ToString());
            }
            catch (Exception ex)
            {
                TratarErrorOnLeave((Control)sender, ex, TipodeExcecao.Informacao);
            }
        }

        /// <summary>
        /// Convert.ToInt64 throws on text that is empty or not numeric, and that conversion error
        /// is reported on the control just like a validator error.
        /// </summary>
        private void mtxtQuantidadeAcoesOrdinarias_Leave(object sender, EventArgs e)
        {
            if (_validarOnLeave == false)
                return;

            try
            {
                TratarErrorOnLeave((Control)sender, null);
                Gerenciador.ValidarQuantidadeAcoesOrdinarias(Convert.ToInt64(((Control)sender).Text));
            }
            catch (Exception ex)
            {
                TratarErrorOnLeave((Control)sender, ex);
            }
        }

        /// <summary>
        /// Handles a change to the preferred share quantity. A quantity of zero on a shareholder
        /// that already has preferred classes asks for confirmation first. Otherwise, a first
        /// employee preferred class may be created automatically. Both validators run afterwards
        /// unless the user cancels.
        /// </summary>
        private void mtxtQuantidadeAcoesPreferenciais_Leave(object sender, EventArgs e)
        {
            if (_validarOnLeave == false)
                return;
            try
            {
                TratarErrorOnLeave((Control)sender, null);

                // For example, a shareholder with two preferred classes whose quantity is set to 0
                // takes this branch.
                if (AcionistaSelecionado.ControlesAcionariosPreferenciais.Count > 0 && Convert.ToDecimal(mtxtQuantidadeAcoesPreferenciais.Text) == 0)
                {
                    DialogResult lResultado = ExibirMensagens.PerguntaSimNao(this, "Eliminação das ações preferenciais",
                                                                            "ATENÇÃO!\n\n\nTodos as ações preferenciais informadas serão perdidas.\nDeseja realmente continuar com a alteração?", false);
                    // Answering No puts back the stored quantity and returns before any
                    // validation, so the shareholder is left unchanged.
                    if (lResultado == DialogResult.No)
                    {
                        mtxtQuantidadeAcoesPreferenciais.Text = AcionistaSelecionado.QuantidadeAcoesPreferenciais.ToString();
                        return;
                    }
                    else
                    {
                        // Each class gets an Excluir operation before both the shareholder's list
                        // and the bound grid list are cleared, and then the shareholder area is
                        // saved offline.
                        foreach (ControleAcionarioPreferencial a in AcionistaSelecionado.ControlesAcionariosPreferenciais)
                        {
                            AtualizarDicionarioOperacaoAcoes(TipoAcaoRealizada.Excluir, a);
                        }
                        AcionistaSelecionado.ControlesAcionariosPreferenciais.Clear();
                        ListaAcoesPreferenciais.Clear();
                        dtgListaAcionistas.Focus();
                        SalvarOffLine(AreaForm.Acionista);
                    }
                }
                else
                {
                    // Applies to top-level shareholders, whose parent identifier is 0, and to
                    // Empregado records. For example, with parent identifier 0, a quantity of 500
                    // and no EmpregadosPreferencial class yet, one class is created. The single |
                    // evaluates both sides.
                    if ((AcionistaParenteSelecionado.NumeroIdentificacaoAcionista == 0 | 
                        AcionistaSelecionado.TipoRegistro == TipoControleAcionario.Empregado) &&
                        Convert.ToDecimal(mtxtQuantidadeAcoesPreferenciais.Text) > 0 &&
                         (ListaAcoesPreferenciais.Count == 0 || !(new List<ControleAcionarioPreferencialView>(ListaAcoesPreferenciais).Exists(member => member.TipoClasseControleAcionario == TipoControleAcionarioClasse.EmpregadosPreferencial))))
                     {
                         ControleAcionarioPreferencialView ca = new ControleAcionarioPreferencialView();
                         ca.Documento = Documento;
                         // NewId derives the sequence number from the classes the shareholder
                         // already has.
                         ca.NumeroSequencialClassePreferencial = NewId(AcionistaSelecionado.ControlesAcionariosPreferenciais);
                         ca.TipoClasseControleAcionario = TipoControleAcionarioClasse.EmpregadosPreferencial;
                         ListaAcoesPreferenciais.Add(ca);
                         AcionistaSelecionado.ControlesAcionariosPreferenciais.Add(ca);
                         ConfigurarGrid(AreaForm.AcoesPreferenciais);
                         // Simulates the selection of the first grid row so that the detail area
                         // shows the class just added. This needs row 0 to exist after
                         // ConfigurarGrid.
                         dtgListaAcoes_DataGridRowSelected(dtgListaAcoes,
                                                      new DataGridViewRowStateChangedEventArgs(
                                                                                                  dtgListaAcoes.
                                                                                                      DataGridView.
                                                                                                      Rows[0],
                                                                                                  DataGridViewElementStates
                                                                                                      .Selected));
                     }
                }

                // Runs after either branch: first the typed quantity on its own, then the whole
                // shareholder with its classes.
                Gerenciador.ValidarQuantidadeAcoesPreferenciais(Convert.ToInt64(((Control)sender).Text));
                Gerenciador.ValidarQuantidadeAcoesPreferenciais(AcionistaSelecionado);
                HabilitarDesabilitar_DetalhamentoDeAcoes();
            }
            catch (Exception ex)
            {
                TratarErrorOnLeave((Control)sender, ex);
            }
        }

        private void mtxtQuantidadeTotalAcoes_Leave(object sender, EventArgs e)
        {
            if (_validarOnLeave == false)
                return;

            try
            {
                TratarErrorOnLeave((Control)sender, null);
                // The total is checked together with the record type and the ordinary and
                // preferred fields. A conversion error in any of the three fields is reported on
                // the total control.
                Gerenciador.ValidarQuantidadeTotalAcoes(AcionistaSelecionado.TipoRegistro, 
                                                        Convert.ToInt64(mtxtQuantidadeAcoesOrdinarias.Text), 
                                                        Convert.ToInt64(mtxtQuantidadeAcoesPreferenciais.Text), 
                                                        Convert.ToInt64(((Control)sender).Text));
            }
            catch (Exception ex)
            {
                TratarErrorOnLeave((Control)sender, ex);
            }
        }

        private void mtxtPercentualAcoesOrdinarias_Leave(object sender, EventArgs e)
        {
            if (_validarOnLeave == false)
                return;

            try
            {
                TratarErrorOnLeave((Control)sender, null);

                // The percentage is converted with Convert.ToDecimal, so empty or non-numeric text
                // is reported as an error on this control.
                Gerenciador.ValidarPercentualAcoesOrdinarias(Convert.ToDecimal(((Control)sender).Text));
            }
            catch (Exception ex)
            {
                TratarErrorOnLeave((Control)sender, ex);
            }
        }

        private void mtxtPercentualAcoesPreferenciais_Leave(object sender, EventArgs e)
        {
            if (_validarOnLeave == false)
                return;

            try
            {
                TratarErrorOnLeave((Control)sender, null);
                Gerenciador.ValidarPercentualAcoesPreferenciais(Convert.ToDecimal(((Control)sender).Text));
            }
            catch (Exception ex)
            {
                TratarErrorOnLeave((Control)sender, ex);
            }
        }

        private void mtxtPercentualTotalAcoes_Leave(object sender, EventArgs e)
        {
            if (_validarOnLeave == false)
                return;

            try
            {
                TratarErrorOnLeave((Control)sender, null);
                // The record type takes part in the check, and any error is reported at the
                // Informacao level.
                Gerenciador.ValidarPercentualTotalAcoes(AcionistaSelecionado.TipoRegistro, Convert.ToDecimal(((Control)sender).Text));
            }
            catch (Exception ex)
            {
                TratarErrorOnLeave((Control)sender, ex, TipodeExcecao.Informacao);
            }
        }
        #endregion

        #region PreferenciaisView

        private void cboClasseAcao_Leave(object sender, EventArgs e)
        {
            if (_validarOnLeave == false)
                return;

            try
            {
                TratarErrorOnLeave((Control)sender, null);
                // The selected item is checked against the class type of the selected preferred
                // share row. Any exception other than ValorInvalidoExcecao is turned into
                // VALOR_INVALIDO, and both cases are shown at the Informacao level.
                Gerenciador.ValidarClasseAcaoPorClasseAcao(AcaoPreferencialSelecionada.TipoClasseControleAcionario, ((ComboBox)sender).SelectedItem);
            }
            catch (ValorInvalidoExcecao ex)
            {
                TratarErrorOnLeave((Control)sender, ex, TipodeExcecao.Informacao);
            }
            catch
            {
                TratarErrorOnLeave((Control)sender, new ValorInvalidoExcecao("VALOR_INVALIDO"), TipodeExcecao.Informacao);
            }
        }

        private void mtxtQuantidadeAcoes_Leave(object sender, EventArgs e)
        {
            if (_validarOnLeave == false)
                return;

            try
            {
                TratarErrorOnLeave((Control)sender, null);
                // Validates the quantity of the class being edited, converting it the same way as
                // the shareholder quantity fields.
                Gerenciador.ValidarQuantidadeAcoesPorClasseAcao(Convert.ToInt64(((Control)sender).Text));
            }
            catch (Exception ex)
            {
                TratarErrorOnLeave((Control)sender, ex);
            }
        }

        private void mtxtPercentualAcoes_Leave(object sender, EventArgs e)
        {
            if (_validarOnLeave == false)
                return;

            try
            {
                TratarErrorOnLeave((Control)sender, null);
                Gerenciador.ValidarPercentualAcoesPorClasseAcao(Convert.ToDecimal(((Control)sender).Text));
            }
            catch (Exception ex)
            {
                TratarErrorOnLeave((Control)sender, ex);
            }
        }
        #endregion

        #endregion
        #endregion
        #endregion

        #region Metodos privados
        /// <summary>
        /// Runs within a GerenciadorGenerico scope that is disposed at the end. The document comes
        /// from the MDI parent and the manager is created for it. Then come the initial settings,
        /// both trees, the grid, and finally locking fields according to the document's
        /// ProtocoloEntrega.
        /// </summary>
        private void CarregarFormularioEventoLoad()
        {
            using (new GerenciadorGenerico())
            {
                _documento = ((FormularioMdi)MdiParent).DocumentoSelecionado;
                _gerenciador = new ControleAcionarioGerenciador(Documento);
                ConfiguracoesIniciais();

                CarregarTreeView(tvwMenu);
                CarregarTreeView(tvwMenu2);
                ConfigurarGrid();
                DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
            }
        }

        /// <summary>
        /// Faz as configurações iniciais do formulário.
        /// </summary>
        private void ConfiguracoesIniciais()
        {
            // KeyPreview lets the form see key presses before the focused control does. Saving
            // stays disabled until HabilitarDesabilitarControles finds a change.
            KeyPreview = true;
            btnSalvar.Enabled = false;
            ConfigurarApresentacao();
        }
        
        private void ConfigurarApresentacao()
        {
            ConfigurarControles();          
        }

        /// <summary>
        /// Faz as configurações nos controles
        /// </summary>
        private void ConfigurarControles()
        {
            // Literals come first, then the autocompletes, then the combo contents.
            ConfigurarLiterais();
            ConfigurarAutoCompletes();
            CarregarCombos();
        }

        /// <summary>
        /// Acts only when called with the form itself; any other control argument does nothing.
        /// Enablement is derived from the selected shareholder, its parent and whether the item is
        /// new, and the preferred share detail and save button are refreshed at the end.
        /// </summary>
        private void HabilitarDesabilitarControles(Control controlParent)
        {
            if (controlParent == this)
            {
                // The first flag is true for a new item or any non-treasury record, and the second
                // is true only for an Empregado record that is not new. The single | and &
                // evaluate both sides.
                dtgListaAcionistas.
                    AjustarVisibilidadeBotoes((AcionistaSelecionado.TipoRegistro != TipoControleAcionario.Tesouraria) 
                                              | NovoItem(AreaForm.Acionista), 
                                              (AcionistaSelecionado.TipoRegistro == TipoControleAcionario.Empregado) & !NovoItem(AreaForm.Acionista), 
                                              true);

                // The form panel is usable only when the parent is an Empregado record of a legal
                // entity.
                pnlFormulario.Enabled = AcionistaParenteSelecionado.TipoRegistro == TipoControleAcionario.Empregado && 
                                        AcionistaParenteSelecionado.Pessoa.TipoPessoa == TipoPessoa.Juridica;
                // A shareholder named "Ações em Tesouraria" with no person type keeps the group
                // enabled but leaves only mtxtDataUltimaAlteracao active inside it.
                if (AcionistaSelecionado.NomeDoAcionista == "Ações em Tesouraria" && AcionistaSelecionado.Pessoa.TipoPessoa == TipoPessoa.Nenhum)
                {
                    grpbAcionista.Enabled = true;
                    foreach (Control c in grpbAcionista.Controls)
                    {
                        if (c.Name != "mtxtDataUltimaAlteracao")
                        {
                            c.Enabled = false;
                        }
                        else
                        {
                            c.Enabled = true;
                        }
                        mtxtCpfCnpj.Enabled = false;
                        txtNomeAcionista.Enabled = false;
                    }
                }
                else
                {
                    grpbAcionista.Enabled = (NovoItem(AreaForm.Acionista)
                                             | (AcionistaSelecionado.TipoRegistro == TipoControleAcionario.Empregado));
                }

                // With neither radio button checked, the model is set to Nenhum, which the date
                // rules below rely on.
                if (rdbPessoaFisica.Checked == false && rdbPessoaJuridica.Checked == false)
                {
                    AcionistaSelecionado.Pessoa.TipoPessoa = TipoPessoa.Nenhum;
                }

                // True when any child of the selected shareholder is an Empregado record. Unless
                // the item is new, this locks the name, the document number and the person type.
                // For example, an existing shareholder with one Empregado child cannot be renamed.
                bool isFhomApaga =
                    AcionistaSelecionado.
                        ControlesAcionariosAcionistasFilhos.Exists
                        (
                            member => member.TipoRegistro == TipoControleAcionario.Empregado
                        );

                txtNomeAcionista.Enabled = (NovoItem(AreaForm.Acionista) || !isFhomApaga) && 
                                        !(AcionistaSelecionado.NomeDoAcionista == "Ações em Tesouraria" && AcionistaSelecionado.Pessoa.TipoPessoa == TipoPessoa.Nenhum);
                grpTipoPessoa.Enabled = NovoItem(AreaForm.Acionista) && !isFhomApaga;
                // Treasury records cannot edit their share detail.
                grpDetalhamentoAcoes.Enabled = (AcionistaSelecionado.TipoRegistro != TipoControleAcionario.Tesouraria);
                mtxtCpfCnpj.Enabled = (NovoItem(AreaForm.Acionista) || !isFhomApaga) &&
                                      !(AcionistaSelecionado.NomeDoAcionista == "Ações em Tesouraria" && AcionistaSelecionado.Pessoa.TipoPessoa == TipoPessoa.Nenhum);
                mtxtDataComposicaoCapitalSocial.Enabled = AcionistaSelecionado.Pessoa.TipoPessoa == TipoPessoa.Juridica;
                // The last change date is enabled for an individual or a legal entity, and also
                // for the treasury entry that has no person type.
                mtxtDataUltimaAlteracao.Enabled = (AcionistaSelecionado.Pessoa.TipoPessoa == TipoPessoa.Fisica || AcionistaSelecionado.Pessoa.TipoPessoa == TipoPessoa.Juridica) ||
                                                  (AcionistaSelecionado.NomeDoAcionista == "Ações em Tesouraria" && AcionistaSelecionado.Pessoa.TipoPessoa == TipoPessoa.Nenhum);

                HabilitarDesabilitar_DetalhamentoDeAcoes();

                // The save button follows HouveAlteracao every time the controls are recomputed.
                btnSalvar.Enabled = HouveAlteracao;
                
            }
        }
        #endregion
    }
}
