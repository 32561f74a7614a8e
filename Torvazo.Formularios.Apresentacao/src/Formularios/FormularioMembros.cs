/*
 * Windows Forms MDI child that edits the committee members of the document selected in the MDI
 * parent. OnFormLoad copies that document into _documento, creates a MembroComiteGerenciador that
 * holds the member list and the member being edited, fills the combos, captions and grid, and
 * loads the first row. Leaving a field runs its validator, which hands the trimmed value to the
 * manager. The grid's Save button rebuilds a MembroComite from the manager and appends it or
 * replaces the selected row. Salvar persists the whole list through the manager.
 * _linhaSelecionada, IsNewItem, _isFormValido and _isListFoiLimpa carry the state between these
 * steps.
 */
#region .NET using(s)

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

#endregion

#region Torvazo Using(s)

using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Apresentacao.Formularios;

#endregion

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Implements IFormulario through Salvar, Excluir, Limpar and Validar, which callers outside
    /// this class can invoke. Apart from the designer controls, the editing state lives in the
    /// private fields below and in _gerenciador.
    /// </summary>
    public class FormularioMembros : FormularioBase, IFormulario
    {
        #region Propriedades

        /// <summary>
        /// Built in PopulaObjetos from the MDI parent's selected document. Its ProtocoloEntrega
        /// decides whether fields are disabled, its number is passed to the manager on save, and
        /// every MembroComite built in RetornaEntidadeValidada points to it.
        /// </summary>
        private Documento _documento;
        /// <summary>
        /// Holds both the list of members and the member being edited, through its Atribuir and
        /// Retornar methods. It is null until PopulaObjetos runs in OnFormLoad.
        /// </summary>
        private MembroComiteGerenciador _gerenciador;     

        /// <summary>
        /// AtualizaGrid replaces this list on each call and attaches the ListChanged handler. The
        /// grid is bound to a separate list built in the same call.
        /// </summary>
        private BindingList<GridEspelho> ListaMembroComiteEspelho { get; set; }        
        /// <summary>
        /// Index into _gerenciador.ListaMembrosComite of the row being edited. -1 means no row, the
        /// state used for a new entry.
        /// </summary>
        private int _linhaSelecionada = -1;
        
        /// <summary>
        /// Dirty flag kept in the manager. The Save button only saves when it is set.
        /// </summary>
        public Boolean HouveAlteracao
        {
            // Reads through _gerenciador, so this property must not be used before PopulaObjetos
            // has created the manager.
            get
            {
                return _gerenciador.HouveAlteracao;
            }

            set
            {
                // Set to true by the grid save and delete handlers. Set to false after setup in
                // PopulaObjetos and after a successful save.
                _gerenciador.HouveAlteracao = value;
            }
        }

        /// <summary>
        /// Written by RetornaEntidadeValidada on each grid save. It is read by the grid save to
        /// decide whether to append, by Salvar to decide whether to persist, and by the Save button
        /// to decide whether to show success.
        /// </summary>
        private Boolean _isFormValido = false;
        /// <summary>
        /// Set when the last member is deleted. It lets Salvar persist an empty list without taking
        /// the entry fields through the grid-save path, and is reset after a successful save.
        /// </summary>
        private Boolean _isListFoiLimpa = false;
        /// <summary>
        /// False until the form is shown, so focus changes and the filling of controls during load
        /// do not run field validation.
        /// </summary>
        private Boolean _validacaoLigada = false;

        /// <summary>
        /// The same instance is passed to the manager through SetTags in PopulaObjetos.
        /// ConfiguraControles later sets its CodigoGrupoQuadroCampo from the document's
        /// group-frame-field version.
        /// </summary>
        private TagsControlesMembroComite _tagsControles = new TagsControlesMembroComite();

        #endregion

        /// <summary>
        /// Only builds the controls and wires the designer events. The grid's own button and
        /// selection events are wired later, in PopulaObjetos.
        /// </summary>
        public FormularioMembros()
        {
            InitializeComponent();
        }

        #region Eventos

        /// <summary>
        /// The order matters. PopulaObjetos creates _documento and _gerenciador, which every later
        /// step uses. ConfiguraControles fills the combos and label texts before PopulaCampos
        /// selects combo items and ConfiguraGrid copies the labels into column headers.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            try
            {
                // The age box refuses a negative value before any validator sees it.
                mtxtIdadeMembro.PermitirNegativo(false);
                // Both dependent boxes start disabled. The cargo and committee combo handlers
                // enable them only when option code 9 is selected.
                txtDescricaoOutroCargoOcupado.Enabled = false;
                txtOutroComite.Enabled = false;
                PopulaObjetos();
                // Cleared on the manager right after PopulaObjetos creates it, and before any
                // control is filled.
                _gerenciador.CarregamentoInicial = false;
                // Must come before PopulaCampos, because PopulaCampos selects combo items by code
                // and those items exist only after PopulaTipoComite and PopulaTipoCargo have bound
                // the lists.
                ConfiguraControles();
                PopulaCampos();
                // Loads the people list that feeds the name box's autocomplete.
                CarregarListaMembros();
                // Binds the rows before ConfiguraGrid runs, so the columns that ConfiguraGrid
                // hides, names and aligns already exist.
                AtualizaGrid();
                ConfiguraGrid();
                // With an empty list nothing is loaded, _linhaSelecionada stays -1 and IsNewItem
                // stays true, so the first grid save appends.
                if (_gerenciador.ListaMembrosComite.Count > 0)
                {
                    // Simulates selecting the first row so its member is loaded into the fields
                    // when the form opens.
                    OnGridMembrosComiteDataGridRowSelected(gvMembrosComite, new DataGridViewRowStateChangedEventArgs(gvMembrosComite.DataGridView.Rows[0], DataGridViewElementStates.Selected));
                }
                // Called after the fields are filled, because filling the combos fires their
                // SelectedIndexChanged handlers, which change Enabled on other boxes.
                DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
            }
            catch (Exception ex)
            {
                // Any failure during load is shown as an error. The form stays open with whatever
                // steps had already finished.
                ExibirMensagens.Erro(this.MdiParent, "Erro", ex.Message, ex);
            }
        }

        /// <summary>
        /// Does nothing but inform when no change is pending. Otherwise it saves through Salvar,
        /// and the success message appears only when the form was valid or the list had been
        /// emptied.
        /// </summary>
        private void OnBttSalvarClick(object sender, EventArgs e)
        {
            // Clears old marks before anything else, so marks from an earlier edit do not stay on
            // screen when there is nothing to save.
            RetirarErros();
            // In this form the flag is raised by the grid save and delete handlers. It is lowered
            // by PopulaObjetos and by a successful Salvar.
            if (!HouveAlteracao)
            {
                // Uses the full text of the translated literal, not the short description, as the
                // message body.
                ExibirMensagens.Informacao(this.MdiParent, "", LiteralTraduzida("NAO_EXISTEM_DADOS_A_SEREM_SALVOS").DescricaoCompletaLiteral);
            }
            else
            {
                try
                {
                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                    // Salvar moves the pending entry into the list before it persists. An error
                    // there is shown by Salvar and rethrown into the catch below.
                    this.Salvar();
                    // When Salvar did not persist, no success message is shown and HouveAlteracao
                    // stays as it was, so pressing Save again retries.
                    if (_isFormValido || _isListFoiLimpa)
                    {
                        _isListFoiLimpa = false;
                        // Salvar also lowers the flag after persisting. Lowering it here as well
                        // keeps the list-emptied case consistent with the message just shown.
                        HouveAlteracao = false;
                        ExibirMensagens.Informacao(this.MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                    }
                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                }
                catch (Exception ex)
                {
                    // The exception message is used as a literal key and translated. The raw
                    // exception goes along for the error dialog.
                    ExibirMensagens.Erro(this.MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                }
                // Clears the error marks left by the validation that Salvar triggers.
                RetirarErros();
            }
        }

        private void ListaMembroComiteEspelho_ListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    break;
                case ListChangedType.ItemChanged:
                    break;
                case ListChangedType.ItemDeleted:
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Each Leave handler validates its field only after the form has been shown.
        /// </summary>
        private void OnTextBoxNomeAuditorLeave(object sender, EventArgs e)
        {
            if (_validacaoLigada)
                ValidarTextBoxNomeAuditor();
        }
        private void OnTextBoxIdadeMembroLeave(object sender, EventArgs e)
        {
            if (_validacaoLigada)
                ValidarTextBoxIdadeMembro();
        }
        private void OnTextBoxProfissaoMembroLeave(object sender, EventArgs e)
        {
            if (_validacaoLigada)
                ValidarTextBoxProfissaoMembro();
        }
        private void OnTextBoxCpfLeave(object sender, EventArgs e)
        {
            if (_validacaoLigada)
                ValidarTextBoxCpf();
        }
        private void OntxtDescricaoOutroCargoOcupadoLeave(object sender, EventArgs e)
        {
            if (_validacaoLigada)
                ValidartxtDescricaoOutroCargoOcupado();
        }
        private void OnComboDiretoriaConselhoComiteLeave(object sender, EventArgs e)
        {
            if (_validacaoLigada)
                ValidarComboDiretoriaConselhoComite();
        }
        private void OnComboCargoLeave(object sender, EventArgs e)
        {
            if (_validacaoLigada)
                ValidarComboCargo();
        }
        private void OnTextBoxDataEleicaoLeave(object sender, EventArgs e)
        {
            if (_validacaoLigada)
            {
                ValidarTextBoxDataEleicao();
            }
        }
        private void OnTextBoxDataPosseLeave(object sender, EventArgs e)
        {
            if (_validacaoLigada)
                ValidarTextBoxDataPosse();
        }
        private void OnTextBoxPrazoMandatoLeave(object sender, EventArgs e)
        {
            if (_validacaoLigada)
                ValidarTextBoxPrazoMandato();
        }
        private void OntxtOutrosCargosFuncoesExercidasNoEmissorLeave(object sender, EventArgs e)
        {
            if (_validacaoLigada)
                ValidartxtOutrosCargosFuncoesExercidasNoEmissor();
        }
        private void OntxtExperienciaProfissionalLeave(object sender, EventArgs e)
        {
            if (_validacaoLigada)
                ValidartxtExperienciaProfissional();
        }
        private void OnTextBoxOutroComiteLeave(object sender, EventArgs e)
        {
            if (_validacaoLigada)
                ValidarTextBoxOutroComite();
        }

        #region ValidateEvents

        /// <summary>
        /// WinForms raises Leave before Validated. This second pass validates only when the box
        /// still differs from the value stored in the manager.
        /// </summary>
        private void OnTextBoxNomeAuditorValidated(object sender, EventArgs e)
        {
            // The stored name comes from the manager's member person, so a box that already
            // matches what the manager holds is not validated twice.
            if (txtNomeAuditor.Text != _gerenciador.RetornarPessoaMembro().NomePessoa)
            {
                OnTextBoxNomeAuditorLeave(sender, e);
            }
        }

        private void OnTextBoxIdadeMembroValidated(object sender, EventArgs e) 
        {
            // Compares the box with the text form of the stored age, not with a number, so the
            // comparison is text against text.
            if (mtxtIdadeMembro.Text != _gerenciador.RetornarIdadeStr())
            {
                OnTextBoxIdadeMembroLeave(sender, e);
            }
        }

        private void OnTextBoxProfissaoMembroValidated(object sender, EventArgs e)
        {
            if (txtProfissaoMembro.Text != _gerenciador.RetornarDescricaoProfissao())
            {
                OnTextBoxProfissaoMembroLeave(sender, e);
            }
        }

        private void OnTextBoxCpfValidated(object sender, EventArgs e) 
        {
            // mtxtCpf.Text holds digits only, without dots or dash, which is what this comparison
            // with IdentificacaoPessoa relies on.
            if (mtxtCpf.Text != _gerenciador.RetornarPessoaMembro().IdentificacaoPessoa)
            {
                OnTextBoxCpfLeave(sender, e);
            }
        }

         private void OntxtDescricaoOutroCargoOcupadoValidated(object sender, EventArgs e)
         {
             if (txtDescricaoOutroCargoOcupado.Text != _gerenciador.RetornarDescricaoOutroCargoOcupado())
             {
                 OntxtDescricaoOutroCargoOcupadoLeave(sender, e);
             }
         }

         /// <summary>
         /// The null checks let this run with no selection or before the manager exists. The option
         /// code is cast to int to compare with the stored committee type.
         /// </summary>
         private void OnComboDiretoriaConselhoComiteValidated(object sender, EventArgs e) 
         {
             // Short-circuit order matters: the manager and selection checks come first, so the
             // cast and the call run only when both exist.
             if (_gerenciador != null && cmbDiretoriaConselhoComite.SelectedItem != null && (int)((DetalheDominio)cmbDiretoriaConselhoComite.SelectedItem).Dominio.CodigoOpcao != _gerenciador.RetornarTipoComite())
             {
                 OnComboDiretoriaConselhoComiteLeave(sender, e);
             }
         }

         private void OnComboCargoValidated(object sender, EventArgs e) 
         {
             if (_gerenciador != null && cmbCargo.SelectedItem != null && (int)((DetalheDominio)cmbCargo.SelectedItem).Dominio.CodigoOpcao != _gerenciador.RetornarTipoCargo())
             {
                 OnComboCargoLeave(sender, e);
             }
         }

         private void OnTextBoxDataEleicaoValidated(object sender, EventArgs e) 
         {
             // The stored election date is read back as text to compare with the masked box text.
             if (mtxtDataEleicao.Text != _gerenciador.RetornarDataEleicao())
             {
                 OnTextBoxDataEleicaoLeave(sender, e);
             }
         }

         private void OnTextBoxDataPosseValidated(object sender, EventArgs e) 
         {
             if (mtxtDataPosse.Text != _gerenciador.RetornarDataPosse())
             {
                 OnTextBoxDataPosseLeave(sender, e);
             }
         }

         private void OnTextBoxPrazoMandatoValidated(object sender, EventArgs e)
         {
             // RetonarPrazoMandato is spelled this way on the manager and is also used by
             // RetornaEntidadeValidada.
             if (txtPrazoMandato.Text != _gerenciador.RetonarPrazoMandato())
             {
                 OnTextBoxPrazoMandatoLeave(sender, e);
             }
         }

         private void OntxtOutrosCargosFuncoesExercidasNoEmissorValidated(object sender, EventArgs e) 
         {
             if (txtOutrosCargosFuncoesExercidasNoEmissor.Text != _gerenciador.RetornarDescricaoOutroCargoFuncaoExercidaNoEmissor())
             {
                 OntxtOutrosCargosFuncoesExercidasNoEmissorLeave(sender, e);
             }
         }

         private void OntxtExperienciaProfissionalValidated(object sender, EventArgs e) 
         {
             if (txtExperienciaProfissional.Text != _gerenciador.RetornarDescricaoExperienciaProfissional())
             {
                 OntxtExperienciaProfissionalLeave(sender, e);
             }
         }

         private void OnTextBoxOutroComiteValidated(object sender, EventArgs e)
         {
             if (txtOutroComite.Text != _gerenciador.RetornarDescricaoOutroComite())
             {
                 OnTextBoxOutroComiteLeave(sender, e);
             }
         }

         #endregion
        #endregion


        /// <summary>
        /// Cargo code 9 enables the free-text cargo description. Any other choice clears both the
        /// box and the description stored in the manager, so a leftover text is not saved with the
        /// member.
        /// </summary>
        private void OnComboCargoSelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                // The null check covers the -1 resets done by PopulaTipoCargo, LimpaCampos,
                // PopulaCampos and ValidarComboCargo, which all fall into the else branch.
                if (cmbCargo.SelectedItem != null && ((DetalheDominio)cmbCargo.SelectedItem).Dominio.CodigoOpcao == 9)
                {
                    txtDescricaoOutroCargoOcupado.Enabled = true;
                }
                else
                {
                    // Disabling alone would leave the text in place, so the text and the manager's
                    // copy are cleared as well.
                    txtDescricaoOutroCargoOcupado.Enabled = false;
                    txtDescricaoOutroCargoOcupado.Text = string.Empty;
                    // Needs _gerenciador. At load, PopulaTipoCargo resets the combo only after
                    // PopulaObjetos has created the manager, so this call has a manager to work
                    // with.
                    _gerenciador.AtribuirDescricaoOutroCargoOcupado(string.Empty);
                }   
            }
            catch(Exception)
            {

            }

        }

        /// <summary>
        /// True means the next grid save appends a member. False means it replaces the row at
        /// _linhaSelecionada.
        /// </summary>
        private Boolean _isNewItem = true;

        /// <summary>
        /// True only while the Include button clears the form. Clearing the committee combo then
        /// skips the confirmation about erasing the experience field.
        /// </summary>
        private Boolean _limpar = false;
        /// <summary>
        /// Committee code 9 enables the other-committee box and disables and clears the experience
        /// box. Code 1 enables the experience box. Any other code, or no selection, disables and
        /// clears both and clears the stored other-committee description.
        /// </summary>
        private void OnComboDiretoriaConselhoComiteSelectedIndexChanged(object sender, EventArgs e)
        {
            // Option code 9 selects a committee described by free text in txtOutroComite.
            if (cmbDiretoriaConselhoComite.SelectedItem != null && ((DetalheDominio)cmbDiretoriaConselhoComite.SelectedItem).Dominio.CodigoOpcao == 9)
            {
                // The question is asked only when the experience box has text. During the Include
                // button's clearing _limpar is true and the question is skipped.
                if (!string.IsNullOrEmpty(txtExperienciaProfissional.Text) && !_limpar)
                {
                    // Asks before erasing a non-empty experience text. On No, the combo is set to
                    // code 1, the option that keeps that text, and the handler stops. Setting it
                    // fires this handler again through the code 1 branch.
                    if (ExibirMensagens.PerguntaSimNao(this, "", "Esta alteração irá apagar o campo Experiência Profissional/Declaração de Eventuais Condenações\r\nDeseja continuar?", false) == DialogResult.No)
                    {
                        SelecionarItemCombo(cmbDiretoriaConselhoComite, 1);
                        return;
                    }
                }
                
                txtOutroComite.Enabled = true;
                txtExperienciaProfissional.Enabled = false;
                txtExperienciaProfissional.Text = string.Empty;
            }
            else if (cmbDiretoriaConselhoComite.SelectedItem != null && ((DetalheDominio)cmbDiretoriaConselhoComite.SelectedItem).Dominio.CodigoOpcao == 1)
            {
                // Nothing is cleared in this branch, so the text already typed in the experience
                // box is kept.
                txtExperienciaProfissional.Enabled = true;
            }
            else
            {
                // This branch also runs when the selection is cleared to -1, for example by
                // LimpaCampos.
                if (!string.IsNullOrEmpty(txtExperienciaProfissional.Text) && !_limpar)
                {
                    if (ExibirMensagens.PerguntaSimNao(this, "", "Esta alteração irá apagar o campo Experiência Profissional/Declaração de Eventuais Condenações\r\nDeseja continuar?", false) == DialogResult.No)
                    {
                        SelecionarItemCombo(cmbDiretoriaConselhoComite, 1);
                        return;
                    }
                }
                
                // Outside the Include button, a reset to -1 from LimpaCampos or a validator also
                // reaches this branch. If the experience box has text, the question is asked
                // first.
                txtOutroComite.Enabled = false;
                txtExperienciaProfissional.Enabled = false;
                txtExperienciaProfissional.Text = string.Empty;
                txtOutroComite.Text = string.Empty;
                // Only the other-committee description is cleared in the manager here. The
                // experience value stored there is replaced from the now empty box the next time
                // RetornaEntidadeValidada runs its validators.
                _gerenciador.AtribuirDescricaoOutroComite(string.Empty);
            }
        }
        /// <summary>
        /// Moves the entry fields into the member list: appends when IsNewItem is set, otherwise
        /// replaces the selected row. Salvar also calls it to store the pending entry before
        /// persisting.
        /// </summary>
        private void OnGridMembrosComiteBotaoSalvarClick(object sender, EventArgs e)
        {
            // Starts null and is filled at once. RetornaEntidadeValidada always returns a new
            // MembroComite.
            MembroComite auditorIndependente = null;
            // Runs all thirteen validators, so the manager holds the current value of every field
            // before the member is read from it. It also sets _isFormValido.
            auditorIndependente = RetornaEntidadeValidada();

            // A member with neither name nor CPF is not added or updated, and the dirty flag is
            // left as it was.
            if (string.IsNullOrEmpty(auditorIndependente.PessoaMembro.NomePessoa) && string.IsNullOrEmpty(auditorIndependente.PessoaMembro.IdentificacaoPessoa))
            {
                return;
            }
            else if (auditorIndependente != null)
            {
                // Appends only when both conditions hold. A new entry that is not valid falls into
                // the else branch with _linhaSelecionada at -1.
                if (IsNewItem && _isFormValido)
                {
                    // The object returned by RetornaEntidadeValidada goes into the list itself,
                    // and its Numero is left as RetornaEntidadeValidada set it.
                    _gerenciador.ListaMembrosComite.Add(auditorIndependente);
                    // The new member is the last element, so adding a third member selects index
                    // 2.
                    _linhaSelecionada = _gerenciador.ListaMembrosComite.Count - 1;
                    this.AtualizaGrid();
                    // From here the appended row counts as the selected row. A second grid save
                    // without moving replaces it and does not append a duplicate.
                    IsNewItem = false;
                }
                else
                {
                    // Reached when editing an existing row, or when a new entry was not valid and
                    // no row is selected.
                    if (_linhaSelecionada != -1)
                    {
                        // The replacement keeps the Numero of the row it overwrites, so the stored
                        // member keeps its number across edits.
                        auditorIndependente.Numero = _gerenciador.ListaMembrosComite[_linhaSelecionada].Numero;
                        // Replaces the element by index, so the previous object at that index is
                        // no longer in the list.
                        _gerenciador.ListaMembrosComite[_linhaSelecionada] = auditorIndependente;
                        this.AtualizaGrid();
                    }
                    else
                    {
                        // Not new and no row selected: the form is reset to the new-item state
                        // through the same path as the Include button.
                        OnGridMembrosComiteBotaoIncluirClick(gvMembrosComite, null);
                    }
                }

                // AtualizaGrid rebinds the grid, so the stored row is selected again to keep the
                // grid's highlight in step with _linhaSelecionada.
                if (_linhaSelecionada != -1)
                {
                    gvMembrosComite.SelecionarItem(_linhaSelecionada);
                }
                // Called after the member has been read out of the manager and stored in the list.
                _gerenciador.NovoMembroComite();
                // Any handled save marks the form dirty, including a replacement with unchanged
                // values.
                HouveAlteracao = true;
            }
        }

        /// <summary>
        /// _limpar is raised only around LimpaCampos, so clearing the committee combo does not ask
        /// about erasing the experience text. _linhaSelecionada is reset first so the next grid
        /// save appends.
        /// </summary>
        private void OnGridMembrosComiteBotaoIncluirClick(object sender, EventArgs e)
        {
            _limpar = true;
            _linhaSelecionada = -1;
            LimpaCampos();
            // Set after LimpaCampos. The combo handlers that LimpaCampos triggers do not touch
            // IsNewItem.
            IsNewItem = true;
            _limpar = false;
        }

        /// <summary>
        /// Removes the selected member and marks the form dirty. Emptying the list sets
        /// _isListFoiLimpa so the empty list can still be saved.
        /// </summary>
        private void OnGridMembrosComiteBotaoExcluirClick(object sender, EventArgs e) 
        {
            // With no selected row, -1 for example, the handler returns before the list, fields or
            // dirty flag change.
            if (_linhaSelecionada < 0)
                return;
            // Removes by index from the manager's list. Removing the last element leaves an empty
            // list, which the block below handles.
            _gerenciador.ListaMembrosComite.RemoveAt(_linhaSelecionada);
            LimpaCampos();
            ((Button)bttSalvar).Enabled = true;
            HouveAlteracao = true;
            if (_gerenciador.ListaMembrosComite.Count == 0)
            {
                _isListFoiLimpa = true;
                IsNewItem = true;
                _linhaSelecionada = -1;
            }

            // Moves to the row above the deleted one. Deleting index 3 of 5 leaves 4 members and
            // selects index 2. Deleting index 0 uses the row the grid reports as selected.
            if (_gerenciador.ListaMembrosComite.Count > (_linhaSelecionada - 1) && _linhaSelecionada > 0)
            {
                OnGridMembrosComiteDataGridCellClick(gvMembrosComite, new DataGridViewCellEventArgs(0, _linhaSelecionada - 1));
            }
            else
            {
                // If the grid also reports -1, PopulaCampos loads nothing and the fields stay as
                // LimpaCampos left them.
                OnGridMembrosComiteDataGridCellClick(gvMembrosComite, new DataGridViewCellEventArgs(0, gvMembrosComite.LinhaSelecionada));
            }
        }

        /// <summary>
        /// Loads the chosen row into the fields. Error marks are cleared first so marks from the
        /// previous member do not remain.
        /// </summary>
        private void OnGridMembrosComiteDataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            RetirarErros();
            // Uses the index of the row that raised the event. The grid's own selection state is
            // not read.
            _linhaSelecionada = e.Row.Index;
            PopulaCampos();
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }

        /// <summary>
        /// Same steps as the row-selected handler, driven by a cell click. It is also called
        /// directly by the delete handler to load the neighbouring row.
        /// </summary>
        private void OnGridMembrosComiteDataGridCellClick(object sender, DataGridViewCellEventArgs e) 
        {
            RetirarErros();
            // A click with RowIndex -1, such as on a column header, sets _linhaSelecionada to -1.
            // PopulaCampos then loads nothing and the next grid save does not replace a row.
            _linhaSelecionada = e.RowIndex;
            PopulaCampos();
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }

        /// <summary>
        /// Shared validator pattern. It clears the error mark and passes the trimmed text to the
        /// manager. ValorInvalidoExcecao clears the box. TamanhoInvalidoExcecao keeps the text so
        /// it can be shortened. Other exceptions show their raw message. It returns true only when
        /// the assignment did not throw.
        /// </summary>
        private bool ValidarTextBoxNomeAuditor()
        {            
            ProvedorErro.SetError(txtNomeAuditor, string.Empty);
            Boolean valid = false;
            try
            {
                // Trim means surrounding spaces never reach the manager: a box holding " x "
                // stores "x".
                _gerenciador.AtribuirNome(txtNomeAuditor.Text.Trim());
                valid = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                txtNomeAuditor.Text = string.Empty;
                ProvedorErro.SetError(txtNomeAuditor, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txtNomeAuditor, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtNomeAuditor, ex.Message);
            }
            return valid;
        }

        /// <summary>
        /// Same pattern as ValidarTextBoxNomeAuditor, for the age.
        /// </summary>
        private bool ValidarTextBoxIdadeMembro()
        {
            ProvedorErro.SetError(mtxtIdadeMembro, string.Empty);
            Boolean valid = false;
            try
            {
                // The age is passed as text. The manager decides whether it is a valid number and
                // throws one of the handled exceptions when it is not.
                _gerenciador.AtribuirIdade(mtxtIdadeMembro.Text.Trim());
                valid = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                mtxtIdadeMembro.Text = string.Empty;
                ProvedorErro.SetError(mtxtIdadeMembro, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex) 
            {
                ProvedorErro.SetError(mtxtIdadeMembro, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtIdadeMembro, ex.Message);
            }
            return valid;
        }

        /// <summary>
        /// Clears the error mark of every validated field. Keep this list in step with the
        /// validators.
        /// </summary>
        private void RetirarErros()
        {
            ProvedorErro.SetError(txtNomeAuditor, string.Empty);
            ProvedorErro.SetError(mtxtCpf, string.Empty);
            ProvedorErro.SetError(mtxtIdadeMembro, string.Empty);
            ProvedorErro.SetError(txtProfissaoMembro, string.Empty);
            ProvedorErro.SetError(cmbDiretoriaConselhoComite, string.Empty);
            ProvedorErro.SetError(txtOutroComite, string.Empty);
            ProvedorErro.SetError(cmbCargo, string.Empty);
            ProvedorErro.SetError(txtDescricaoOutroCargoOcupado, string.Empty);
            ProvedorErro.SetError(mtxtDataEleicao, string.Empty);
            ProvedorErro.SetError(mtxtDataPosse, string.Empty);
            ProvedorErro.SetError(txtPrazoMandato, string.Empty);
            ProvedorErro.SetError(txtOutrosCargosFuncoesExercidasNoEmissor, string.Empty);
            ProvedorErro.SetError(txtExperienciaProfissional, string.Empty);
        }

        /// <summary>
        /// Same pattern as ValidarTextBoxNomeAuditor, for the profession.
        /// </summary>
        private bool ValidarTextBoxProfissaoMembro()
        {
            ProvedorErro.SetError(txtProfissaoMembro, string.Empty);
           Boolean valid = false;
            try
            {
                _gerenciador.AtribuirProfissao(txtProfissaoMembro.Text.Trim());
                valid = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                txtProfissaoMembro.Text = string.Empty;
                ProvedorErro.SetError(txtProfissaoMembro, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex) 
            {
                ProvedorErro.SetError(txtProfissaoMembro, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtProfissaoMembro, ex.Message);
            }
            return valid;
        }
        
        /// <summary>
        /// Same pattern as ValidarTextBoxNomeAuditor. The CPF box excludes prompt and literals, so
        /// the manager receives digits only.
        /// </summary>
        private bool ValidarTextBoxCpf()
        {
            ProvedorErro.SetError(mtxtCpf, string.Empty);
            Boolean valid = false;
            try
            {
                _gerenciador.AtribuirCpf(mtxtCpf.Text.Trim());
                valid = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                mtxtCpf.Text = string.Empty;
                ProvedorErro.SetError(mtxtCpf, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex) 
            {
                ProvedorErro.SetError(mtxtCpf, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtCpf, ex.Message);
            }
            return valid;
        }

        /// <summary>
        /// Same pattern as ValidarTextBoxNomeAuditor. It also runs from RetornaEntidadeValidada
        /// while the box is disabled, and then stores whatever text the box holds, usually empty.
        /// </summary>
        private bool ValidartxtDescricaoOutroCargoOcupado()
        {
            ProvedorErro.SetError(txtDescricaoOutroCargoOcupado, string.Empty);
            Boolean valid = false;
            try
            {
                // Stores the free-text cargo description. The cargo handler clears the same value
                // when a code other than 9 is chosen.
                _gerenciador.AtribuirDescricaoOutroCargoOcupado(txtDescricaoOutroCargoOcupado.Text.Trim());
                valid = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                txtDescricaoOutroCargoOcupado.Text = string.Empty;
                ProvedorErro.SetError(txtDescricaoOutroCargoOcupado, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txtDescricaoOutroCargoOcupado, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtDescricaoOutroCargoOcupado, ex.Message);
            }
            return valid;
        }

        /// <summary>
        /// With nothing selected, the code of a newly constructed DetalheDominio is passed on, and
        /// the manager's reaction decides the result. ValorInvalidoExcecao clears the selection.
        /// </summary>
        private bool ValidarComboDiretoriaConselhoComite()
        {
            ProvedorErro.SetError(cmbDiretoriaConselhoComite, string.Empty);
            Boolean valid = false;
            DetalheDominio auxiliar = new DetalheDominio();
            try
            {
                if (cmbDiretoriaConselhoComite.SelectedItem != null)
                {
                    auxiliar = (DetalheDominio)cmbDiretoriaConselhoComite.SelectedItem;
                }
                _gerenciador.AtribuirTipoComite(auxiliar.Dominio.CodigoOpcao);  
                valid = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                // Setting -1 fires OnComboDiretoriaConselhoComiteSelectedIndexChanged. Its else
                // branch may ask about the experience text and then clears the dependent boxes and
                // the stored other-committee description.
                cmbDiretoriaConselhoComite.SelectedIndex = -1;
                ProvedorErro.SetError(cmbDiretoriaConselhoComite, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(cmbDiretoriaConselhoComite, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cmbDiretoriaConselhoComite, ex.Message);
            }
            return valid;
        }

        /// <summary>
        /// Same pattern as ValidarComboDiretoriaConselhoComite, for the cargo combo.
        /// </summary>
        private bool ValidarComboCargo()
        {
            ProvedorErro.SetError(cmbCargo, string.Empty);
            Boolean valid = false;
            DetalheDominio auxiliar = new DetalheDominio();
            try
            {
                if (cmbCargo.SelectedItem != null)
                {
                    auxiliar = (DetalheDominio)cmbCargo.SelectedItem;
                }
                _gerenciador.AtribuirTipoCargo(auxiliar.Dominio.CodigoOpcao);
                valid = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                // Setting -1 fires OnComboCargoSelectedIndexChanged, which disables and clears the
                // other-cargo box and the stored description.
                cmbCargo.SelectedIndex = -1;
                ProvedorErro.SetError(cmbCargo, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(cmbCargo, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cmbCargo, ex.Message);
            }
            return valid;
        }

        /// <summary>
        /// The masked box checks the date before the manager sees it. Unlike the text validators, a
        /// rejected date stays in the box.
        /// </summary>
        private bool ValidarTextBoxDataEleicao()
        {
            ProvedorErro.SetError(mtxtDataEleicao, string.Empty);
            Boolean valid = false;
            try
            {
                // If the box's own check throws, AtribuirDataEleicao is skipped and the manager
                // keeps the date it held before.
                this.mtxtDataEleicao.Validar(true, false);
                // Only reached after the box has accepted the text, so the manager receives text
                // that matches the 00/00/0000 mask.
                _gerenciador.AtribuirDataEleicao(mtxtDataEleicao.Text.Trim());
                valid = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtDataEleicao, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtDataEleicao, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtDataEleicao, ex.Message);
            }
            return valid;
        }

        /// <summary>
        /// Same as ValidarTextBoxDataEleicao, for the inauguration date.
        /// </summary>
        private bool ValidarTextBoxDataPosse()
        {
            ProvedorErro.SetError(mtxtDataPosse, string.Empty);
            Boolean valid = false;
            try
            {
                this.mtxtDataPosse.Validar(true, false);
                _gerenciador.AtribuirDataPosse(mtxtDataPosse.Text.Trim());
                valid = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtDataPosse, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtDataPosse, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtDataPosse, ex.Message);
            }
            return valid;
        }

        /// <summary>
        /// Same pattern as ValidarTextBoxNomeAuditor. The term is passed on as trimmed text without
        /// any parsing here.
        /// </summary>
        private bool ValidarTextBoxPrazoMandato()
        {
            ProvedorErro.SetError(txtPrazoMandato, string.Empty);
            Boolean valid = false;
            try
            {
                // A term the manager rejects as invalid clears the box. A length error keeps the
                // text so it can be shortened.
                _gerenciador.AtribuirPrazoMandato(txtPrazoMandato.Text.Trim());
                valid = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                txtPrazoMandato.Text = string.Empty;
                ProvedorErro.SetError(txtPrazoMandato, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txtPrazoMandato, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtPrazoMandato, ex.Message);
            }
            return valid;
        }

        private bool ValidartxtOutrosCargosFuncoesExercidasNoEmissor()
        {
            ProvedorErro.SetError(txtOutrosCargosFuncoesExercidasNoEmissor, string.Empty);
            Boolean valid = false;
            try
            {
                _gerenciador.AtribuirDescricaoOutroCargoFuncaoExercidaNoEmissor(txtOutrosCargosFuncoesExercidasNoEmissor.Text.Trim());
                valid = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                txtOutrosCargosFuncoesExercidasNoEmissor.Text = string.Empty;
                ProvedorErro.SetError(txtOutrosCargosFuncoesExercidasNoEmissor, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txtOutrosCargosFuncoesExercidasNoEmissor, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtOutrosCargosFuncoesExercidasNoEmissor, ex.Message);
            }
            return valid;
        }

        private bool ValidartxtExperienciaProfissional()
        {
            ProvedorErro.SetError(txtExperienciaProfissional, string.Empty);
            Boolean valid = false;
            try
            {
                _gerenciador.AtribuirDescricaoExperienciaProfissional(txtExperienciaProfissional.Text.Trim());
                valid = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                txtExperienciaProfissional.Text = string.Empty;
                ProvedorErro.SetError(txtExperienciaProfissional, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txtExperienciaProfissional, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtExperienciaProfissional, ex.Message);
            }
            return valid;
        }

        private bool ValidarTextBoxOutroComite()
        {
            ProvedorErro.SetError(txtOutroComite, string.Empty);
            Boolean valid = false;
            try
            {
                _gerenciador.AtribuirDescricaoOutroComite(txtOutroComite.Text.Trim());
                valid = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                txtOutroComite.Text = string.Empty;
                ProvedorErro.SetError(txtOutroComite, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txtOutroComite, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtOutroComite, ex.Message);
            }
            return valid;
        }

        /// <summary>
        /// Setting DataSource selects the first item, so the index is reset to -1 to start with no
        /// committee chosen.
        /// </summary>
        private void PopulaTipoComite()
        {
            // The list comes from the manager. DisplayMember shows each item's
            // DescricaoOpcaoDominio, and the code used elsewhere is read from Dominio.CodigoOpcao.
            cmbDiretoriaConselhoComite.DataSource = _gerenciador.ListarTipoComite();
            cmbDiretoriaConselhoComite.DisplayMember = "DescricaoOpcaoDominio";
            // This reset fires the committee handler's else branch, which calls the manager. That
            // is one reason ConfiguraControles must run after PopulaObjetos.
            cmbDiretoriaConselhoComite.SelectedIndex = -1;
        }

        /// <summary>
        /// Same reset as PopulaTipoComite, for the cargo list.
        /// </summary>
        private void PopulaTipoCargo()
        {
            // Filled from the manager's list of cargo options. The -1 reset below fires the cargo
            // handler, which clears the stored cargo description.
            cmbCargo.DataSource = _gerenciador.ListarCargoOcupado();
            cmbCargo.DisplayMember = "DescricaoOpcaoDominio";
            cmbCargo.SelectedIndex = -1;
        }        

        /// <summary>
        /// Never returns null. When no item has the code, it returns a new empty DetalheDominio.
        /// </summary>
        private DetalheDominio RetornaItemEspelho(int numero, ComboBox combo)
        {
            DetalheDominio espelho = new DetalheDominio();
            if (combo.Items != null)
            {
                foreach (var item in combo.Items)
                {
                    if (((DetalheDominio)item).Dominio.CodigoOpcao == numero)
                    {
                        espelho = (DetalheDominio)item;
                        break;
                    }
                }
            }
            return espelho;
        }

        /// <summary>
        /// Clears only the controls. Resetting the combos fires their SelectedIndexChanged
        /// handlers, and the cargo handler also clears the stored cargo description.
        /// </summary>
        private void LimpaCampos()
        {
            // The combos are cleared before the text boxes. Their handlers may disable or clear
            // dependent boxes, and the text boxes are cleared afterwards either way.
            cmbCargo.SelectedIndex = -1;
            // Outside the Include button _limpar is false, so a non-empty experience box brings up
            // the confirmation question here.
            cmbDiretoriaConselhoComite.SelectedIndex = -1;
            
            // The manager is not touched by these assignments. Changing Text does not raise Leave
            // or Validated, so the manager keeps its values until the validators run again.
            mtxtCpf.Text = string.Empty;
            mtxtDataEleicao.Text = string.Empty;
            mtxtDataPosse.Text = string.Empty;
            mtxtIdadeMembro.Text = string.Empty;
            txtDescricaoOutroCargoOcupado.Text = string.Empty;
            txtNomeAuditor.Text = string.Empty;
            txtOutroComite.Text = string.Empty;
            txtOutrosCargosFuncoesExercidasNoEmissor.Text = string.Empty;
            txtPrazoMandato.Text = string.Empty;
            txtProfissaoMembro.Text = string.Empty;
            // Cleared last, after the committee handler has run, so the box ends empty whatever
            // the handler decided.
            txtExperienciaProfissional.Text = string.Empty;
        }

        /// <summary>
        /// Plain wrapper over _isNewItem. PopulaCampos sets it to false, the Include and delete
        /// paths set it to true, and the grid save reads it.
        /// </summary>
        private bool IsNewItem
        {
            get { return _isNewItem; }
            set { _isNewItem = value; }
        }

        /// <summary>
        /// Runs every validator with no short-circuit, so each invalid field shows its error mark
        /// at once and the manager holds the latest value of every field before the member is read
        /// back from it.
        /// </summary>
        private MembroComite RetornaEntidadeValidada()
        {
            // The member is built after every validator has run, so the manager's getters return
            // the latest accepted values.
            MembroComite membroComite = null;

            Boolean bCargo = true;
            Boolean bConselhoComite = true;
            Boolean bDescOutrosCargosOcu = true;
            Boolean bCpfMembro = true;
            Boolean bDataEle = true;
            Boolean bDataPos = true;
            Boolean bIdadeMem = true;
            Boolean bNomeMem = true;
            Boolean bOutrosComites = true;
            Boolean bOutrosExercicios = true;
            Boolean bPrazoMandato = true;
            Boolean bProfMem = true;
            Boolean bExpProfMem = true;

            // Cargo and committee are validated first. If either is rejected, its -1 reset clears
            // the dependent description box before that box's own validator stores it.
            bCargo = ValidarComboCargo();
            // Needs a selected committee item or the newly constructed DetalheDominio. See
            // ValidarComboDiretoriaConselhoComite.
            bConselhoComite = ValidarComboDiretoriaConselhoComite();            
            bDescOutrosCargosOcu = ValidartxtDescricaoOutroCargoOcupado();           
            bCpfMembro = ValidarTextBoxCpf();            
            bDataEle = ValidarTextBoxDataEleicao();
            bDataPos = ValidarTextBoxDataPosse();
            bIdadeMem = ValidarTextBoxIdadeMembro();
            bNomeMem = ValidarTextBoxNomeAuditor();
            bOutrosComites = ValidarTextBoxOutroComite();
            bOutrosExercicios = ValidartxtOutrosCargosFuncoesExercidasNoEmissor();
            bPrazoMandato = ValidarTextBoxPrazoMandato();
            bProfMem = ValidarTextBoxProfissaoMembro();
            bExpProfMem = ValidartxtExperienciaProfissional();           

            // The member is built from the values stored in the manager, not from the boxes, so a
            // field whose assignment threw contributes whatever the manager held before.
            membroComite = new MembroComite();

            // Every member is tied to the form's current document, the same object for every
            // member in the list.
            membroComite.Documento = _documento;

            // The codes come from the manager, not from the combos. A rejected combo has already
            // been reset to -1 by its validator.
            membroComite.CodTipoCargo = _gerenciador.RetornarTipoCargo();
            membroComite.CodTipoComite = _gerenciador.RetornarTipoComite();
            // The Dt getters return DateTime values for the entity. The text getters of the same
            // fields are used by the Validated handlers to compare with the boxes.
            membroComite.DataEleicao = _gerenciador.RetornarDataEleicaoDt();
            membroComite.DataPosse = _gerenciador.RetornarDataPosseDt();
            membroComite.DescricaoCargo = _gerenciador.RetornarDescricaoOutroCargoOcupado();
            membroComite.DescricaoOutroCargo = _gerenciador.RetornarDescricaoOutroCargoFuncaoExercidaNoEmissor();
            membroComite.DescricaoOutroComite = _gerenciador.RetornarDescricaoOutroComite();
            membroComite.DescricaoProfissao = _gerenciador.RetornarDescricaoProfissao();
            membroComite.Idade = _gerenciador.RetornarIdade();
            // The grid save reads NomePessoa and IdentificacaoPessoa from this object to decide
            // whether the entry is empty.
            membroComite.PessoaMembro = _gerenciador.RetornarPessoaMembro();
            membroComite.PrazoMandato = _gerenciador.RetonarPrazoMandato();
            membroComite.ExperienciaProfissional = _gerenciador.RetornarDescricaoExperienciaProfissional();

            if (bCargo ||
                bConselhoComite ||
                bDescOutrosCargosOcu ||
                bCpfMembro ||
                bDataEle ||
                bDataPos ||
                bIdadeMem ||
                bNomeMem ||
                bOutrosComites ||
                bOutrosExercicios ||
                bPrazoMandato ||
                bProfMem||
                bExpProfMem)
            {
                _isFormValido = true;
            }
            else
            {
                _isFormValido = false;
            }
            // Never null. The caller still decides, from name, CPF, IsNewItem and _isFormValido,
            // whether this member is stored.
            return membroComite;
        }

        /// <summary>
        /// Returns an empty string when no item in the combo has the code.
        /// </summary>
        private String RetornaDescricaoDoDominio(int numero, ComboBox cmb)
        {
            String retorno = string.Empty;
            foreach (var item in cmb.Items)
            {
                if (((DetalheDominio)item).Dominio.CodigoOpcao == numero)
                {
                    retorno = ((DetalheDominio)item).DescricaoOpcaoDominio;
                    break;
                }
            }
            return retorno;
        }

        #region WinGrid

        /// <summary>
        /// Display-only string copy of a MembroComite for the grid. The property names are the
        /// column keys used in ConfiguraGrid, so renaming one breaks the dictionaries there and the
        /// Columns["IdadeMembro"] lookup.
        /// </summary>
        private class GridEspelho
        {
            /// <summary>
            /// Fields behind the twelve string properties. All values are preformatted text, dates
            /// and CPF included.
            /// </summary>
            private string _descricaoNomeMembro;
            private string _descricaoProfissaoMembro;
            private string _descricaoTipoComite;
            private string _descricaoCargoOcupado;
            private string _cpfMembro;
            private string _idadeMembro;
            private string _descricaoOutrosTipoComite;
            private string _descricaoOutrosCargosOcupados;
            private string _dataEleicao;
            private string _dataPosse;
            private string _prazoMandato;
            private string _outrosCargosFuncoesExercidas;
            

            public string DescricaoNomeMembro
            {
                get { return _descricaoNomeMembro; }
                set { _descricaoNomeMembro = value; }
            }

            public string CpfMembro
            {
                get { return _cpfMembro; }
                set { _cpfMembro = value; }
            }

            public string IdadeMembro
            {
                get { return _idadeMembro; }
                set { _idadeMembro = value; }
            }

            public string DescricaoProfissaoMembro
            {
                get { return _descricaoProfissaoMembro; }
                set { _descricaoProfissaoMembro = value; }
            }

            public string DescricaoTipoComite
            {
                get { return _descricaoTipoComite; }
                set { _descricaoTipoComite = value; }
            }
            public string DescricaoOutrosTipoComite
            {
                get { return _descricaoOutrosTipoComite; }
                set { _descricaoOutrosTipoComite = value; }
            }

            public string DescricaoCargoOcupado
            {
                get { return _descricaoCargoOcupado; }
                set { _descricaoCargoOcupado = value; }
            }

            public string DescricaoOutrosCargosOcupados
            {
                get { return _descricaoOutrosCargosOcupados; }
                set { _descricaoOutrosCargosOcupados = value; }
            }

            public string DataEleicao
            {
                get { return _dataEleicao; }
                set { _dataEleicao = value; }
            }

            public string DataPosse
            {
                get { return _dataPosse; }
                set { _dataPosse = value; }
            }
            public string PrazoMandato
            {
                get { return _prazoMandato; }
                set { _prazoMandato = value; }
            }

            public string OutrosCargosFuncoesExercidas
            {
                get { return _outrosCargosFuncoesExercidas; }
                set { _outrosCargosFuncoesExercidas = value; }
            }

            /// <summary>
            /// Arguments are positional, and their order is not the order in which the properties
            /// are declared. AtualizaGrid must pass name, profession, committee, cargo, CPF, age,
            /// other committee, cargo description, election, inauguration, term and other
            /// functions, in that order.
            /// </summary>
            public GridEspelho(string descricaoNomeMembro, string descricaoProfissaoMembro, string descricaoTipoComite, string descricaoCargoOcupado, string cpfMembro, string idadeMembro, string descricaoOutrosTipoComite, string descricaoOutrosCargosOcupados, string dataEleicao, string dataPosse, string prazoMandato, string outrosCargosFuncoesExercidas)
            {
                this.DescricaoNomeMembro = descricaoNomeMembro;
                this.DescricaoProfissaoMembro = descricaoProfissaoMembro;
                this.DescricaoTipoComite = descricaoTipoComite;
                this.DescricaoCargoOcupado = descricaoCargoOcupado;
                this.CpfMembro = cpfMembro;
                this.IdadeMembro = idadeMembro;
                this.DescricaoOutrosTipoComite = descricaoOutrosTipoComite;
                this.DescricaoOutrosCargosOcupados = descricaoOutrosCargosOcupados;
                this.DataEleicao = dataEleicao;
                this.DataPosse = dataPosse;
                this.PrazoMandato = prazoMandato;
                this.OutrosCargosFuncoesExercidas = outrosCargosFuncoesExercidas;
            }
        }

        /// <summary>
        /// DataGridViewColumn subclass whose second constructor only sets Name and HeaderText.
        /// </summary>
        private class ColunaGrid : DataGridViewColumn
        {  
            public ColunaGrid()
            {
            }

            public ColunaGrid(string columnName, string headerText)
            {
                this.Name = columnName;
                this.HeaderText = headerText;
            }
        }

        #endregion      
        
        /// <summary>
        /// Rebuilds the whole grid source from the manager list on every call. When the list is
        /// null, the grid is left as it was.
        /// </summary>
        private void AtualizaGrid()
        {
            // Built before the null check. When the list is null it is discarded and the grid
            // keeps its previous source.
            var gridDataSource = new BindingList<GridEspelho>();

            if (_gerenciador.ListaMembrosComite != null)
            {
                ListaMembroComiteEspelho = new BindingList<GridEspelho>();
                ListaMembroComiteEspelho.ListChanged += new ListChangedEventHandler(ListaMembroComiteEspelho_ListChanged);
                string eleicao = string.Empty;
                string posse = string.Empty;
                // One GridEspelho is made for each member, in list order, so grid row n shows list
                // element n. _linhaSelecionada relies on this match.
                foreach (var item in _gerenciador.ListaMembrosComite)
                {
                    // DateTime.MinValue means no date and is shown as an empty cell.
                    if (item.DataEleicao != DateTime.MinValue)
                    {
                        // The cell shows the formatted date text. The member keeps its DateTime
                        // value.
                        eleicao = item.DataEleicao.FormatarDataDDMMAAAA();
                    }
                    if (item.DataPosse != DateTime.MinValue)
                    {
                        posse = item.DataPosse.FormatarDataDDMMAAAA();
                    }
                    // Committee and cargo descriptions come from the manager's SelecionarDescricao
                    // by code. The CPF is formatted for display while the list keeps the digits.
                    // An age of 0 shows as "0", unlike empty dates.
                    gridDataSource.Add(
                        new GridEspelho
                            (
                            item.PessoaMembro.NomePessoa,
                            item.DescricaoProfissao,
                            _gerenciador.SelecionarDescricao(item.CodTipoComite, TipoDominio.TipoComite),
                            _gerenciador.SelecionarDescricao(item.CodTipoCargo, TipoDominio.TipoCargo),
                            item.PessoaMembro.IdentificacaoPessoa.FormataCpfCnpj(),
                            item.Idade.ToString(),
                            item.DescricaoOutroComite,
                            item.DescricaoCargo,
                            eleicao,
                            posse,
                            item.PrazoMandato,
                            item.DescricaoOutroCargo
                            ));
                    // Reset for each member so that a member without dates does not show the dates
                    // of the member before it.
                    posse = string.Empty;
                    eleicao = string.Empty;
                }
                // Assigning the new source replaces the grid's rows with the rebuilt list.
                gvMembrosComite.DataGridDataSource = gridDataSource;
            }
        }

        /// <summary>
        /// Column headers are taken from the label texts, so this must run after ConfiguraControles
        /// has loaded them from the resources.
        /// </summary>
        private void ConfiguraGrid()
        {
            // Both dictionaries are keyed by GridEspelho property names. The first sets
            // visibility, all twelve true, and the second sets header text.
            Dictionary<string, bool> colVisiblesValues = new Dictionary<string, bool>();
            Dictionary<string, string> colVisiblesKeys = new Dictionary<string, string>();

            string nome = lblNomeMembro.Text;
            string profissao = lblProfissaoMembro.Text;
            string tipoComite = lblTipoComite.Text;
            string cargo = lblCargoOcupado.Text;

            // Raised while the columns are configured and lowered at the end of this method.
            gvMembrosComite.EstaCarregando = true;

            // Every key must match a GridEspelho property. A misspelled key names or hides no
            // column.
            colVisiblesValues.Add("DescricaoNomeMembro", true);
            colVisiblesValues.Add("DescricaoProfissaoMembro", true);
            colVisiblesValues.Add("DescricaoTipoComite", true);
            colVisiblesValues.Add("DescricaoCargoOcupado", true);
            colVisiblesValues.Add("CpfMembro", true);
            colVisiblesValues.Add("IdadeMembro", true);
            colVisiblesValues.Add("DescricaoOutrosTipoComite", true);
            colVisiblesValues.Add("DescricaoOutrosCargosOcupados", true);
            colVisiblesValues.Add("DataEleicao", true);
            colVisiblesValues.Add("DataPosse", true);
            colVisiblesValues.Add("PrazoMandato", true);
            colVisiblesValues.Add("OutrosCargosFuncoesExercidas", true);

            // The first four headers come from locals read above, and the rest are read from the
            // labels directly. All of them come from label texts that ConfiguraControles has
            // already replaced.
            colVisiblesKeys.Add("DescricaoNomeMembro", nome);
            colVisiblesKeys.Add("DescricaoProfissaoMembro", profissao);
            colVisiblesKeys.Add("DescricaoTipoComite", tipoComite);
            colVisiblesKeys.Add("DescricaoCargoOcupado", cargo);
            colVisiblesKeys.Add("CpfMembro", lblCpfMembro.Text);
            colVisiblesKeys.Add("IdadeMembro", lblIdadeMembro.Text);
            colVisiblesKeys.Add("DescricaoOutrosTipoComite", lblDescricaoOutrosComites.Text);
            colVisiblesKeys.Add("DescricaoOutrosCargosOcupados", lblCargoFuncao.Text);
            colVisiblesKeys.Add("DataEleicao", lblDataEleicao.Text);
            colVisiblesKeys.Add("DataPosse", lblDataPosse.Text);
            colVisiblesKeys.Add("PrazoMandato", lblPrazoMandato.Text);
            colVisiblesKeys.Add("OutrosCargosFuncoesExercidas", lblOutrosCargos.Text);

            // Ensures the grid has a source when AtualizaGrid did not bind one because the list
            // was null.
            if (gvMembrosComite.DataGridDataSource == null)
                gvMembrosComite.DataGridDataSource = new BindingList<GridEspelho>();

            // Visibility is applied before naming. Both steps act on the columns generated from
            // the bound GridEspelho type.
            gvMembrosComite.AjustarVisibilidadeColunas(colVisiblesValues);

            gvMembrosComite.NomearColunas(colVisiblesKeys);

            // Indexing by name requires the IdadeMembro column to exist, which holds once a
            // GridEspelho list is bound.
            gvMembrosComite.DataGridView.Columns["IdadeMembro"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Lowered only on the normal path. An exception thrown above leaves the flag raised.
            gvMembrosComite.EstaCarregando = false;
        }

        /// <summary>
        /// Turns a DateTime text into the masked-box format of Idioma.Cultura. A failed parse
        /// leaves the out value at DateTime.MinValue, which is shown as empty, so an unset date
        /// clears the box.
        /// </summary>
        private string ConfiguraData(string data)
        {
            // Stays DateTime.MinValue when TryParse fails. That value is also the no-date value
            // stored on members.
            DateTime date;
            // The input is the text of the member's DateTime as produced by PopulaCampos. For a
            // member with no date it is the text of DateTime.MinValue, which parses back to
            // MinValue.
            DateTime.TryParse(data, Idioma.Cultura, System.Globalization.DateTimeStyles.AdjustToUniversal, out date);

            if (date == DateTime.MinValue)
            {
                data = string.Empty;
            }
            else
            {
                // The date is printed in Idioma.Cultura, and FormatarMascaraData then fits it to
                // the box's 00/00/0000 mask.
                data = date.ToString(Idioma.Cultura).FormatarMascaraData(Idioma.Cultura);
            }

            return data;
        }

        /// <summary>
        /// Only runs with a row selected. It sets IsNewItem to false, so the next grid save
        /// replaces that row. _linhaSelecionada must be within the list bounds.
        /// </summary>
        private void PopulaCampos()
        {
            try
            {
                // With -1 nothing is loaded and IsNewItem keeps its current value.
                if (_linhaSelecionada > -1)
                {
                    IsNewItem = false;
                    // An index past the end throws here. The catch below shows that error and the
                    // fields keep their previous values.
                    var membroComite = _gerenciador.ListaMembrosComite[_linhaSelecionada];
                    // Setting Text raises neither Leave nor Validated, so loading a row does not
                    // push its values into the manager. RetornaEntidadeValidada does that on the
                    // next grid save.
                    mtxtCpf.Text = membroComite.PessoaMembro.IdentificacaoPessoa;
                    mtxtDataEleicao.Text = ConfiguraData(membroComite.DataEleicao.ToString());
                    mtxtDataPosse.Text = ConfiguraData(membroComite.DataPosse.ToString());
                    // The integer age is shown as plain text. An age of 0 appears as "0" in the
                    // box.
                    mtxtIdadeMembro.Text = membroComite.Idade.ToString();
                    txtDescricaoOutroCargoOcupado.Text = membroComite.DescricaoCargo;
                    txtNomeAuditor.Text = membroComite.PessoaMembro.NomePessoa;
                    txtOutroComite.Text = membroComite.DescricaoOutroComite;
                    txtOutrosCargosFuncoesExercidasNoEmissor.Text = membroComite.DescricaoOutroCargo;
                    txtPrazoMandato.Text = membroComite.PrazoMandato;
                    txtProfissaoMembro.Text = membroComite.DescricaoProfissao;                    
                    txtExperienciaProfissional.Text = membroComite.ExperienciaProfissional;

                    // A code of 0 or less is treated as no selection. The combos are set after the
                    // text boxes, and their handlers may enable or clear dependent boxes.
                    if (membroComite.CodTipoComite > 0)
                    {
                        SelecionarItemCombo(cmbDiretoriaConselhoComite, membroComite.CodTipoComite);
                    }
                    else
                    {
                        cmbDiretoriaConselhoComite.SelectedIndex = -1;
                    }
                    if (membroComite.CodTipoCargo > 0)
                    {
                        SelecionarItemCombo(cmbCargo, membroComite.CodTipoCargo);
                    }
                    else
                    {
                        cmbCargo.SelectedIndex = -1;
                    }
                }
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(this.MdiParent, "Erro", ex.Message, ex);
            }
        }

        /// <summary>
        /// Copies the identifiers of the document selected in the MDI parent and loads its type,
        /// versions and delivery protocol. The form must be an MDI child of FormularioMdi, or these
        /// casts throw.
        /// </summary>
        private void PopulaObjetos()
        {
            // A fresh Documento that holds only the values copied and looked up below.
            _documento = new Documento();
            // The form must be opened with a document selected in the MDI parent. A null
            // DocumentoSelecionado throws here, and OnFormLoad reports it.
            _documento.NumeroSequencialDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
            _documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio = ((FormularioMdi)MdiParent).DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio;
            // The document manager is built for this document number and this form. The type,
            // versions and delivery protocol below are read from it.
            DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(_documento.NumeroSequencialDocumento,this);
            _documento.CodigoTipoDocumento = documentoGerenciador.RetornarTipoDocumento();
            _documento.VersaoLiteral.NumeroVersaoLiteral = documentoGerenciador.RetornarNumeroVersaoLiteral();
            _documento.NumeroVersaoGrupoQuadroCampo = documentoGerenciador.RetornarNumeroVersaoGrupoQuadroCampo();
            // Stored for DesabilitarCamposDocumentoEntregue, which is called with it after load
            // and after every row load.
            _documento.ProtocoloEntrega = documentoGerenciador.RetornarNumeroProtocoloEntrega();
            _documento.DataReferenciaDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.DataReferenciaDocumento;
            // The grid events are wired here rather than in the designer section, so they are
            // active only after Load has started.
            gvMembrosComite.BotaoSalvarClick += new EventHandler(OnGridMembrosComiteBotaoSalvarClick);
            gvMembrosComite.BotaoIncluirClick += new EventHandler(OnGridMembrosComiteBotaoIncluirClick);
            gvMembrosComite.BotaoExcluirClick += new EventHandler(OnGridMembrosComiteBotaoExcluirClick);
            gvMembrosComite.DataGridCellClick += new DataGridViewCellEventHandler(OnGridMembrosComiteDataGridCellClick);
            gvMembrosComite.DataGridRowSelected += new DataGridViewRowStateChangedEventHandler(OnGridMembrosComiteDataGridRowSelected);
            // Created after _documento is complete, so the manager receives the filled document.
            _gerenciador = new MembroComiteGerenciador(_documento);
            // Gives the manager the tag set that ConfiguraControles completes later.
            _gerenciador.SetTags(_tagsControles);
            // Cleared after setup so building the objects does not count as a user change.
            HouveAlteracao = false;
            _linhaSelecionada = -1;
        }

        /// <summary>
        /// Each caption and tooltip comes from a resource whose key combines the document type, the
        /// tree's group and frame order, and the control's Tag. Changing a Tag in the designer
        /// changes which caption is loaded.
        /// </summary>
        private void ConfiguraControles()
        {
            // Reused for each caption below. Each block creates a new instance and then overwrites
            // it with the resource lookup.
            TituloGrupoQuadroCampo t = null;
            int tipoDocumento = 0;
            int numeroVersaoLiteral = 0;
            int numeroVersaoGrupoQuadroCampo = 0;
            // The combos are filled before the captions. Their -1 resets fire handlers that call
            // the manager created in PopulaObjetos.
            PopulaTipoComite();
            PopulaTipoCargo();
            tipoDocumento = _documento.CodigoTipoDocumento;
            numeroVersaoLiteral = _documento.VersaoLiteral.NumeroVersaoLiteral;
            numeroVersaoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;

            // Set before ListarResources and the lookups below.
            _tagsControles.CodigoGrupoQuadroCampo = numeroVersaoGrupoQuadroCampo.ToString();

            // Loads the resources for this document type and these versions. Every
            // RetornarResource call below reads from them.
            ListarResources(tipoDocumento, numeroVersaoLiteral, numeroVersaoGrupoQuadroCampo);

            t = new TituloGrupoQuadroCampo();
            // The key is built from the document type, the MDI parent's static group and frame
            // orders, and the label's designer Tag. A null Tag throws here.
            t = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblCargoFuncao.Tag.ToString()));
            // The short description becomes the caption, and the full description becomes the
            // tooltip. The same split is used for every control below.
            lblCargoFuncao.Text = t.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblCargoFuncao, t.TituloLiteral.DescricaoCompletaLiteral);

            t = new TituloGrupoQuadroCampo();
            t = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblNomeMembro.Tag.ToString()));
            lblNomeMembro.Text = t.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblNomeMembro, t.TituloLiteral.DescricaoCompletaLiteral);

            t = new TituloGrupoQuadroCampo();
            t = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblCpfMembro.Tag.ToString()));
            lblCpfMembro.Text = t.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblCpfMembro, t.TituloLiteral.DescricaoCompletaLiteral);

            t = new TituloGrupoQuadroCampo();
            t = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblIdadeMembro.Tag.ToString()));
            lblIdadeMembro.Text = t.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblIdadeMembro, t.TituloLiteral.DescricaoCompletaLiteral);

            t = new TituloGrupoQuadroCampo();
            t = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblProfissaoMembro.Tag.ToString()));
            lblProfissaoMembro.Text = t.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblProfissaoMembro, t.TituloLiteral.DescricaoCompletaLiteral);

            t = new TituloGrupoQuadroCampo();
            t = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblTipoComite.Tag.ToString()));
            lblTipoComite.Text = t.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblTipoComite, t.TituloLiteral.DescricaoCompletaLiteral);

            t = new TituloGrupoQuadroCampo();
            // The Save button caption and tooltip come from resources too, through its designer
            // Tag.
            t = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), bttSalvar.Tag.ToString()));
            bttSalvar.Text = t.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(bttSalvar, t.TituloLiteral.DescricaoCompletaLiteral);

            t = new TituloGrupoQuadroCampo();
            t = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDescricaoOutrosComites.Tag.ToString()));
            lblDescricaoOutrosComites.Text = t.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDescricaoOutrosComites, t.TituloLiteral.DescricaoCompletaLiteral);

            t = new TituloGrupoQuadroCampo();
            t = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblCargoOcupado.Tag.ToString()));
            lblCargoOcupado.Text = t.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblCargoOcupado, t.TituloLiteral.DescricaoCompletaLiteral);

            t = new TituloGrupoQuadroCampo();
            t = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblOutrosCargos.Tag.ToString()));
            lblOutrosCargos.Text = t.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblOutrosCargos, t.TituloLiteral.DescricaoCompletaLiteral);

            t = new TituloGrupoQuadroCampo();
            t = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDataEleicao.Tag.ToString()));
            lblDataEleicao.Text = t.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDataEleicao, t.TituloLiteral.DescricaoCompletaLiteral);

            t = new TituloGrupoQuadroCampo();
            t = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDataPosse.Tag.ToString()));
            lblDataPosse.Text = t.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDataPosse, t.TituloLiteral.DescricaoCompletaLiteral);

            t = new TituloGrupoQuadroCampo();
            t = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblPrazoMandato.Tag.ToString()));
            lblPrazoMandato.Text = t.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblPrazoMandato, t.TituloLiteral.DescricaoCompletaLiteral);

            t = new TituloGrupoQuadroCampo();
            t = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblOutrosCargos.Tag.ToString()));
            lblOutrosCargos.Text = t.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblOutrosCargos, t.TituloLiteral.DescricaoCompletaLiteral);


            t = new TituloGrupoQuadroCampo();
            // The curriculum group box caption is loaded the same way.
            t = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), grpCv.Tag.ToString()));
            grpCv.Text = t.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(grpCv, t.TituloLiteral.DescricaoCompletaLiteral);
        }

        #region IFormulario Members

        /// <summary>
        /// IFormulario entry point, also used by the Save button. The pending entry goes into the
        /// list first, except right after the last member was deleted with no name or CPF typed.
        /// The whole list is then persisted only when the form is valid or was emptied.
        /// FormularioMdi._exibirMensagem tells the MDI parent whether to show its own message.
        /// </summary>
        public void Salvar()
        {
            try
            {
                // Example: with _isListFoiLimpa true and the name and CPF boxes empty after
                // trimming, all three tests are false and the grid save is skipped. Typing any
                // name makes the second test true, and the entry is stored first.
                if (!_isListFoiLimpa || !string.IsNullOrEmpty(txtNomeAuditor.Text.Trim()) || !string.IsNullOrEmpty(mtxtCpf.Text.Trim()))
                    OnGridMembrosComiteBotaoSalvarClick(this.gvMembrosComite, EventArgs.Empty);
                if (_isFormValido || _isListFoiLimpa)
                {              
                    // The whole list is handed to the manager with the document number. The
                    // manager performs the persistence.
                    _gerenciador.Salvar(_gerenciador.ListaMembrosComite, this._documento.NumeroSequencialDocumento);
                    HouveAlteracao = false;
                    // Reloads the selected row into the fields. With _linhaSelecionada at -1
                    // nothing changes.
                    PopulaCampos();
                    // A static flag on FormularioMdi, shared by every form, that says whether this
                    // save succeeded.
                    FormularioMdi._exibirMensagem = true;
                }
                else
                {
                    // Nothing is persisted and the dirty flag stays set, so the Save button can
                    // retry after the fields are corrected.
                    FormularioMdi._exibirMensagem = false;
                }
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(this.MdiParent, "Erro", ex.Message, ex);
                // The error is shown here and then rethrown, so OnBttSalvarClick's catch runs
                // after this message and resets the status strip.
                throw;
            }
        }

        public void Excluir()
        {            
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Clears only the controls. The member list, the manager's current values and the flags
        /// stay as they are.
        /// </summary>
        public void Limpar()
        {
            LimpaCampos();
        }

        /// <summary>
        /// Validates the focused control, which raises its Validated handler and so can run that
        /// field's validator.
        /// </summary>
        public void Validar()
        {
            // The standard Form.Validate validates the control that has focus.
            this.Validate();
        }

        #endregion        

        /// <summary>
        /// From here on, leaving a field validates it. During OnFormLoad the Leave handlers do
        /// nothing.
        /// </summary>
        private void FormularioMembros_Shown(object sender, EventArgs e)
        {
            _validacaoLigada = true;
        }

        private void grpParticipante_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The sender is the chosen Pessoa, not the text box. Its name, CPF, profession and
        /// experience fill the matching fields. A failed cast is reported on the name box.
        /// </summary>
        private void txtNomeAuditor_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            try
            {
                // The text box raises this event with the chosen Pessoa as sender, so the cast
                // relies on that. Any other sender lands in the catch.
                Pessoa auto = (Pessoa)sender;
                txtNomeAuditor.Text = auto.NomePessoa;
                // The person's identification goes into the masked CPF box. As with the other
                // boxes, setting Text does not run the validators, so the manager receives these
                // values on Leave or on the next grid save.
                mtxtCpf.Text = auto.IdentificacaoPessoa;
                txtProfissaoMembro.Text = auto.Profissao;
                txtExperienciaProfissional.Text = auto.ExperienciaProfissional;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtNomeAuditor, ex.Message);
            }
        }

        private void CarregarListaMembros()
        {
            // Only people of TipoPessoa.Fisica are offered. The list is read once, at load.
            txtNomeAuditor.DataSourceAutoComplete = _gerenciador.ListarPessoas(TipoPessoa.Fisica);
            // These settings override the designer values for IndexAutoComplete,
            // ColunasAutoComplete and ExibeCabecalhoAutoComplete.
            txtNomeAuditor.IndexAutoComplete = 2;
            txtNomeAuditor.ColunasAutoComplete = new int[] { 0 };
            txtNomeAuditor.ExibeCabecalhoAutoComplete = false;
        }       

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer container. Dispose releases it only when it was created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao bttSalvar;
        private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado gvMembrosComite;
        private System.Windows.Forms.GroupBox grpParticipante;
        private MetroFramework.Controls.MetroLabel lblIdadeMembro;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado txtNomeAuditor;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico mtxtIdadeMembro;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtProfissaoMembro;
        private MetroFramework.Controls.MetroLabel lblProfissaoMembro;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCpf mtxtCpf;
        private MetroFramework.Controls.MetroLabel lblCpfMembro;
        private MetroFramework.Controls.MetroLabel lblNomeMembro;
        private System.Windows.Forms.GroupBox grpCargoComite;
        private MetroFramework.Controls.MetroLabel lblOutrosCargos;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtOutrosCargosFuncoesExercidasNoEmissor;
        private MetroFramework.Controls.MetroLabel lblPrazoMandato;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtPrazoMandato;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData mtxtDataPosse;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData mtxtDataEleicao;
        private MetroFramework.Controls.MetroLabel lblDataPosse;
        private MetroFramework.Controls.MetroLabel lblDataEleicao;
        private MetroFramework.Controls.MetroLabel lblCargoOcupado;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cmbCargo;
        private MetroFramework.Controls.MetroLabel lblTipoComite;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cmbDiretoriaConselhoComite;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtDescricaoOutroCargoOcupado;
        private MetroFramework.Controls.MetroLabel lblCargoFuncao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtOutroComite;
        private MetroFramework.Controls.MetroLabel lblDescricaoOutrosComites;
        private System.Windows.Forms.GroupBox grpCv;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtExperienciaProfissional;

        /// <summary>
        /// Disposes the designer container on an explicit dispose, then lets the base form release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. It wires a Leave and a Validated handler for each edited
        /// field and SelectedIndexChanged for both combos, plus the Load and Shown events. Label
        /// Text values here are resource keys that ConfiguraControles replaces, and Tag values are
        /// the field numbers used to look those resources up.
        /// </summary>
        private void InitializeComponent()
        {
            this.bttSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.gvMembrosComite = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.grpParticipante = new System.Windows.Forms.GroupBox();
            this.lblIdadeMembro = new MetroFramework.Controls.MetroLabel();
            this.txtNomeAuditor = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.mtxtIdadeMembro = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.txtProfissaoMembro = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblProfissaoMembro = new MetroFramework.Controls.MetroLabel();
            this.mtxtCpf = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCpf();
            this.lblCpfMembro = new MetroFramework.Controls.MetroLabel();
            this.lblNomeMembro = new MetroFramework.Controls.MetroLabel();
            this.grpCargoComite = new System.Windows.Forms.GroupBox();
            this.txtOutroComite = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblDescricaoOutrosComites = new MetroFramework.Controls.MetroLabel();
            this.lblOutrosCargos = new MetroFramework.Controls.MetroLabel();
            this.txtOutrosCargosFuncoesExercidasNoEmissor = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblPrazoMandato = new MetroFramework.Controls.MetroLabel();
            this.txtPrazoMandato = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.mtxtDataPosse = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.mtxtDataEleicao = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblDataPosse = new MetroFramework.Controls.MetroLabel();
            this.lblDataEleicao = new MetroFramework.Controls.MetroLabel();
            this.lblCargoOcupado = new MetroFramework.Controls.MetroLabel();
            this.cmbCargo = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblTipoComite = new MetroFramework.Controls.MetroLabel();
            this.cmbDiretoriaConselhoComite = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.txtDescricaoOutroCargoOcupado = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblCargoFuncao = new MetroFramework.Controls.MetroLabel();
            this.grpCv = new System.Windows.Forms.GroupBox();
            this.txtExperienciaProfissional = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.grpParticipante.SuspendLayout();
            this.grpCargoComite.SuspendLayout();
            this.grpCv.SuspendLayout();
            this.SuspendLayout();
            // 
            // bttSalvar
            // 
            this.bttSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.bttSalvar.ForeColor = System.Drawing.Color.White;
            this.bttSalvar.Location = new System.Drawing.Point(642, 768);
            this.bttSalvar.Name = "bttSalvar";
            this.bttSalvar.Size = new System.Drawing.Size(73, 23);
            this.bttSalvar.TabIndex = 16;
            this.bttSalvar.Tag = "7";
            this.bttSalvar.Text = "SALVAR";
            this.bttSalvar.UseCustomBackColor = true;
            this.bttSalvar.UseCustomForeColor = true;
            this.bttSalvar.UseSelectable = true;
            this.bttSalvar.Click += new System.EventHandler(this.OnBttSalvarClick);
            // 
            // gvMembrosComite
            // 
            this.gvMembrosComite.BackColor = System.Drawing.Color.Transparent;
            this.gvMembrosComite.DataGridDataSource = null;
            this.gvMembrosComite.EstaCarregando = false;
            this.gvMembrosComite.Location = new System.Drawing.Point(9, 530);
            this.gvMembrosComite.MensagemErro = "CERTEZA_EXCLUIR";
            this.gvMembrosComite.Name = "gvMembrosComite";
            this.gvMembrosComite.Size = new System.Drawing.Size(706, 232);
            this.gvMembrosComite.TabIndex = 2;
            this.gvMembrosComite.TituloMensagemErro = "EXCLUIR_ITEM";
            this.gvMembrosComite.UseSelectable = true;
            // 
            // grpParticipante
            // 
            this.grpParticipante.Controls.Add(this.lblIdadeMembro);
            this.grpParticipante.Controls.Add(this.txtNomeAuditor);
            this.grpParticipante.Controls.Add(this.mtxtIdadeMembro);
            this.grpParticipante.Controls.Add(this.txtProfissaoMembro);
            this.grpParticipante.Controls.Add(this.lblProfissaoMembro);
            this.grpParticipante.Controls.Add(this.mtxtCpf);
            this.grpParticipante.Controls.Add(this.lblCpfMembro);
            this.grpParticipante.Controls.Add(this.lblNomeMembro);
            this.grpParticipante.Location = new System.Drawing.Point(12, 12);
            this.grpParticipante.Name = "grpParticipante";
            this.grpParticipante.Size = new System.Drawing.Size(706, 116);
            this.grpParticipante.TabIndex = 0;
            this.grpParticipante.TabStop = false;
            this.grpParticipante.Tag = "8";
            this.grpParticipante.Text = "Participante";
            this.grpParticipante.Enter += new System.EventHandler(this.grpParticipante_Enter);
            // 
            // lblIdadeMembro
            // 
            this.lblIdadeMembro.AutoSize = true;
            this.lblIdadeMembro.Location = new System.Drawing.Point(127, 65);
            this.lblIdadeMembro.Name = "lblIdadeMembro";
            this.lblIdadeMembro.Size = new System.Drawing.Size(94, 15);
            this.lblIdadeMembro.TabIndex = 71;
            this.lblIdadeMembro.Tag = "3";
            this.lblIdadeMembro.Text = "IDADE_MEMBRO";
            this.lblIdadeMembro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNomeAuditor
            // 
            this.txtNomeAuditor.BackColor = System.Drawing.Color.Transparent;
            this.txtNomeAuditor.ColunasAutoComplete = null;
            this.txtNomeAuditor.ConfiguracaoColunasAutoComplete = null;
            this.txtNomeAuditor.DataSourceAutoComplete = null;
            this.txtNomeAuditor.ExibeCabecalhoAutoComplete = true;
            this.txtNomeAuditor.IndexAutoComplete = 0;
            this.txtNomeAuditor.Location = new System.Drawing.Point(9, 41);
            this.txtNomeAuditor.MaxLength = 100;
            this.txtNomeAuditor.Name = "txtNomeAuditor";
            this.txtNomeAuditor.Size = new System.Drawing.Size(687, 20);
            this.txtNomeAuditor.TabIndex = 0;
            this.txtNomeAuditor.TamanhoMaximoAutoComplete = 100;
            this.txtNomeAuditor.TitulosCabecalhoAutoComplete = null;
            this.txtNomeAuditor.AutoCompleteSelecionado += new System.EventHandler(this.txtNomeAuditor_AutoCompleteSelecionado);
            this.txtNomeAuditor.Leave += new System.EventHandler(this.OnTextBoxNomeAuditorLeave);
            this.txtNomeAuditor.Validated += new System.EventHandler(this.OnTextBoxNomeAuditorValidated);
            // 
            // mtxtIdadeMembro
            // 
            this.mtxtIdadeMembro.CustomButton.Image = null;
            this.mtxtIdadeMembro.CustomButton.Location = new System.Drawing.Point(51, 2);
            this.mtxtIdadeMembro.CustomButton.Name = "";
            this.mtxtIdadeMembro.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtIdadeMembro.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtIdadeMembro.CustomButton.TabIndex = 1;
            this.mtxtIdadeMembro.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtIdadeMembro.CustomButton.UseSelectable = true;
            this.mtxtIdadeMembro.CustomButton.Visible = false;
            this.mtxtIdadeMembro.Lines = new string[0];
            this.mtxtIdadeMembro.Location = new System.Drawing.Point(130, 83);
            this.mtxtIdadeMembro.MaxLength = 4;
            this.mtxtIdadeMembro.Name = "mtxtIdadeMembro";
            this.mtxtIdadeMembro.PasswordChar = '\0';
            this.mtxtIdadeMembro.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtIdadeMembro.SelectedText = "";
            this.mtxtIdadeMembro.SelectionLength = 0;
            this.mtxtIdadeMembro.SelectionStart = 0;
            this.mtxtIdadeMembro.ShortcutsEnabled = true;
            this.mtxtIdadeMembro.Size = new System.Drawing.Size(69, 20);
            this.mtxtIdadeMembro.TabIndex = 2;
            this.mtxtIdadeMembro.UseSelectable = true;
            this.mtxtIdadeMembro.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.mtxtIdadeMembro.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtIdadeMembro.Leave += new System.EventHandler(this.OnTextBoxIdadeMembroLeave);
            this.mtxtIdadeMembro.Validated += new System.EventHandler(this.OnTextBoxIdadeMembroValidated);
            // 
            // txtProfissaoMembro
            // 
            this.txtProfissaoMembro.CustomButton.Image = null;
            this.txtProfissaoMembro.CustomButton.Location = new System.Drawing.Point(435, 1);
            this.txtProfissaoMembro.CustomButton.Name = "";
            this.txtProfissaoMembro.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.txtProfissaoMembro.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtProfissaoMembro.CustomButton.TabIndex = 1;
            this.txtProfissaoMembro.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtProfissaoMembro.CustomButton.UseSelectable = true;
            this.txtProfissaoMembro.CustomButton.Visible = false;
            this.txtProfissaoMembro.Lines = new string[0];
            this.txtProfissaoMembro.Location = new System.Drawing.Point(239, 81);
            this.txtProfissaoMembro.MaxLength = 100;
            this.txtProfissaoMembro.Multiline = true;
            this.txtProfissaoMembro.Name = "txtProfissaoMembro";
            this.txtProfissaoMembro.PasswordChar = '\0';
            this.txtProfissaoMembro.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtProfissaoMembro.SelectedText = "";
            this.txtProfissaoMembro.SelectionLength = 0;
            this.txtProfissaoMembro.SelectionStart = 0;
            this.txtProfissaoMembro.ShortcutsEnabled = true;
            this.txtProfissaoMembro.Size = new System.Drawing.Size(457, 23);
            this.txtProfissaoMembro.TabIndex = 3;
            this.txtProfissaoMembro.UseSelectable = true;
            this.txtProfissaoMembro.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtProfissaoMembro.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtProfissaoMembro.Leave += new System.EventHandler(this.OnTextBoxProfissaoMembroLeave);
            this.txtProfissaoMembro.Validated += new System.EventHandler(this.OnTextBoxProfissaoMembroValidated);
            // 
            // lblProfissaoMembro
            // 
            this.lblProfissaoMembro.AutoSize = true;
            this.lblProfissaoMembro.Location = new System.Drawing.Point(236, 63);
            this.lblProfissaoMembro.Name = "lblProfissaoMembro";
            this.lblProfissaoMembro.Size = new System.Drawing.Size(122, 15);
            this.lblProfissaoMembro.TabIndex = 68;
            this.lblProfissaoMembro.Tag = "4";
            this.lblProfissaoMembro.Text = "PROFISSAO_MEMBRO";
            this.lblProfissaoMembro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtCpf
            // 
            this.mtxtCpf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtCpf.Culture = new System.Globalization.CultureInfo("");
            this.mtxtCpf.Location = new System.Drawing.Point(9, 81);
            this.mtxtCpf.Mask = "000.000.000-00";
            this.mtxtCpf.Name = "mtxtCpf";
            this.mtxtCpf.Size = new System.Drawing.Size(108, 22);
            this.mtxtCpf.TabIndex = 1;
            this.mtxtCpf.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mtxtCpf.Leave += new System.EventHandler(this.OnTextBoxCpfLeave);
            this.mtxtCpf.Validated += new System.EventHandler(this.OnTextBoxCpfValidated);
            // 
            // lblCpfMembro
            // 
            this.lblCpfMembro.AutoSize = true;
            this.lblCpfMembro.Location = new System.Drawing.Point(6, 65);
            this.lblCpfMembro.Name = "lblCpfMembro";
            this.lblCpfMembro.Size = new System.Drawing.Size(81, 15);
            this.lblCpfMembro.TabIndex = 65;
            this.lblCpfMembro.Tag = "2";
            this.lblCpfMembro.Text = "CPF_MEMBRO";
            this.lblCpfMembro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNomeMembro
            // 
            this.lblNomeMembro.AutoSize = true;
            this.lblNomeMembro.Location = new System.Drawing.Point(6, 25);
            this.lblNomeMembro.Name = "lblNomeMembro";
            this.lblNomeMembro.Size = new System.Drawing.Size(95, 15);
            this.lblNomeMembro.TabIndex = 64;
            this.lblNomeMembro.Tag = "1";
            this.lblNomeMembro.Text = "NOME_MEMBRO";
            this.lblNomeMembro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpCargoComite
            // 
            this.grpCargoComite.Controls.Add(this.txtOutroComite);
            this.grpCargoComite.Controls.Add(this.lblDescricaoOutrosComites);
            this.grpCargoComite.Controls.Add(this.lblOutrosCargos);
            this.grpCargoComite.Controls.Add(this.txtOutrosCargosFuncoesExercidasNoEmissor);
            this.grpCargoComite.Controls.Add(this.lblPrazoMandato);
            this.grpCargoComite.Controls.Add(this.txtPrazoMandato);
            this.grpCargoComite.Controls.Add(this.mtxtDataPosse);
            this.grpCargoComite.Controls.Add(this.mtxtDataEleicao);
            this.grpCargoComite.Controls.Add(this.lblDataPosse);
            this.grpCargoComite.Controls.Add(this.lblDataEleicao);
            this.grpCargoComite.Controls.Add(this.lblCargoOcupado);
            this.grpCargoComite.Controls.Add(this.cmbCargo);
            this.grpCargoComite.Controls.Add(this.lblTipoComite);
            this.grpCargoComite.Controls.Add(this.cmbDiretoriaConselhoComite);
            this.grpCargoComite.Controls.Add(this.txtDescricaoOutroCargoOcupado);
            this.grpCargoComite.Controls.Add(this.lblCargoFuncao);
            this.grpCargoComite.Location = new System.Drawing.Point(12, 134);
            this.grpCargoComite.Name = "grpCargoComite";
            this.grpCargoComite.Size = new System.Drawing.Size(706, 219);
            this.grpCargoComite.TabIndex = 1;
            this.grpCargoComite.TabStop = false;
            this.grpCargoComite.Text = "Cargo no Comit�";
            // 
            // txtOutroComite
            // 
            this.txtOutroComite.CustomButton.Image = null;
            this.txtOutroComite.CustomButton.Location = new System.Drawing.Point(418, 1);
            this.txtOutroComite.CustomButton.Name = "";
            this.txtOutroComite.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.txtOutroComite.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtOutroComite.CustomButton.TabIndex = 1;
            this.txtOutroComite.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtOutroComite.CustomButton.UseSelectable = true;
            this.txtOutroComite.CustomButton.Visible = false;
            this.txtOutroComite.Lines = new string[0];
            this.txtOutroComite.Location = new System.Drawing.Point(255, 36);
            this.txtOutroComite.MaxLength = 100;
            this.txtOutroComite.Multiline = true;
            this.txtOutroComite.Name = "txtOutroComite";
            this.txtOutroComite.PasswordChar = '\0';
            this.txtOutroComite.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtOutroComite.SelectedText = "";
            this.txtOutroComite.SelectionLength = 0;
            this.txtOutroComite.SelectionStart = 0;
            this.txtOutroComite.ShortcutsEnabled = true;
            this.txtOutroComite.Size = new System.Drawing.Size(440, 23);
            this.txtOutroComite.TabIndex = 1;
            this.txtOutroComite.UseSelectable = true;
            this.txtOutroComite.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtOutroComite.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtOutroComite.Leave += new System.EventHandler(this.OnTextBoxOutroComiteLeave);
            this.txtOutroComite.Validated += new System.EventHandler(this.OnTextBoxOutroComiteValidated);
            // 
            // lblDescricaoOutrosComites
            // 
            this.lblDescricaoOutrosComites.AutoSize = true;
            this.lblDescricaoOutrosComites.Location = new System.Drawing.Point(252, 16);
            this.lblDescricaoOutrosComites.Name = "lblDescricaoOutrosComites";
            this.lblDescricaoOutrosComites.Size = new System.Drawing.Size(170, 15);
            this.lblDescricaoOutrosComites.TabIndex = 98;
            this.lblDescricaoOutrosComites.Tag = "11";
            this.lblDescricaoOutrosComites.Text = "DESCRICAO_OUTROS_COMITES";
            this.lblDescricaoOutrosComites.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOutrosCargos
            // 
            this.lblOutrosCargos.AutoSize = true;
            this.lblOutrosCargos.Location = new System.Drawing.Point(6, 152);
            this.lblOutrosCargos.Name = "lblOutrosCargos";
            this.lblOutrosCargos.Size = new System.Drawing.Size(221, 15);
            this.lblOutrosCargos.TabIndex = 96;
            this.lblOutrosCargos.Tag = "5";
            this.lblOutrosCargos.Text = "OUTROS_CARGOS_FUNCOES_EXERCIDAS";
            this.lblOutrosCargos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtOutrosCargosFuncoesExercidasNoEmissor
            // 
            this.txtOutrosCargosFuncoesExercidasNoEmissor.CustomButton.Image = null;
            this.txtOutrosCargosFuncoesExercidasNoEmissor.CustomButton.Location = new System.Drawing.Point(650, 2);
            this.txtOutrosCargosFuncoesExercidasNoEmissor.CustomButton.Name = "";
            this.txtOutrosCargosFuncoesExercidasNoEmissor.CustomButton.Size = new System.Drawing.Size(35, 35);
            this.txtOutrosCargosFuncoesExercidasNoEmissor.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtOutrosCargosFuncoesExercidasNoEmissor.CustomButton.TabIndex = 1;
            this.txtOutrosCargosFuncoesExercidasNoEmissor.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtOutrosCargosFuncoesExercidasNoEmissor.CustomButton.UseSelectable = true;
            this.txtOutrosCargosFuncoesExercidasNoEmissor.CustomButton.Visible = false;
            this.txtOutrosCargosFuncoesExercidasNoEmissor.Lines = new string[0];
            this.txtOutrosCargosFuncoesExercidasNoEmissor.Location = new System.Drawing.Point(7, 170);
            this.txtOutrosCargosFuncoesExercidasNoEmissor.MaxLength = 1000;
            this.txtOutrosCargosFuncoesExercidasNoEmissor.Multiline = true;
            this.txtOutrosCargosFuncoesExercidasNoEmissor.Name = "txtOutrosCargosFuncoesExercidasNoEmissor";
            this.txtOutrosCargosFuncoesExercidasNoEmissor.PasswordChar = '\0';
            this.txtOutrosCargosFuncoesExercidasNoEmissor.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOutrosCargosFuncoesExercidasNoEmissor.SelectedText = "";
            this.txtOutrosCargosFuncoesExercidasNoEmissor.SelectionLength = 0;
            this.txtOutrosCargosFuncoesExercidasNoEmissor.SelectionStart = 0;
            this.txtOutrosCargosFuncoesExercidasNoEmissor.ShortcutsEnabled = true;
            this.txtOutrosCargosFuncoesExercidasNoEmissor.Size = new System.Drawing.Size(688, 40);
            this.txtOutrosCargosFuncoesExercidasNoEmissor.TabIndex = 7;
            this.txtOutrosCargosFuncoesExercidasNoEmissor.UseSelectable = true;
            this.txtOutrosCargosFuncoesExercidasNoEmissor.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtOutrosCargosFuncoesExercidasNoEmissor.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtOutrosCargosFuncoesExercidasNoEmissor.Leave += new System.EventHandler(this.OntxtOutrosCargosFuncoesExercidasNoEmissorLeave);
            this.txtOutrosCargosFuncoesExercidasNoEmissor.Validated += new System.EventHandler(this.OntxtOutrosCargosFuncoesExercidasNoEmissorValidated);
            // 
            // lblPrazoMandato
            // 
            this.lblPrazoMandato.AutoSize = true;
            this.lblPrazoMandato.Location = new System.Drawing.Point(252, 108);
            this.lblPrazoMandato.Name = "lblPrazoMandato";
            this.lblPrazoMandato.Size = new System.Drawing.Size(108, 15);
            this.lblPrazoMandato.TabIndex = 92;
            this.lblPrazoMandato.Tag = "16";
            this.lblPrazoMandato.Text = "PRAZO_MANDATO";
            this.lblPrazoMandato.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPrazoMandato
            // 
            this.txtPrazoMandato.CustomButton.Image = null;
            this.txtPrazoMandato.CustomButton.Location = new System.Drawing.Point(418, 1);
            this.txtPrazoMandato.CustomButton.Name = "";
            this.txtPrazoMandato.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.txtPrazoMandato.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtPrazoMandato.CustomButton.TabIndex = 1;
            this.txtPrazoMandato.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtPrazoMandato.CustomButton.UseSelectable = true;
            this.txtPrazoMandato.CustomButton.Visible = false;
            this.txtPrazoMandato.Lines = new string[0];
            this.txtPrazoMandato.Location = new System.Drawing.Point(255, 124);
            this.txtPrazoMandato.MaxLength = 100;
            this.txtPrazoMandato.Multiline = true;
            this.txtPrazoMandato.Name = "txtPrazoMandato";
            this.txtPrazoMandato.PasswordChar = '\0';
            this.txtPrazoMandato.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPrazoMandato.SelectedText = "";
            this.txtPrazoMandato.SelectionLength = 0;
            this.txtPrazoMandato.SelectionStart = 0;
            this.txtPrazoMandato.ShortcutsEnabled = true;
            this.txtPrazoMandato.Size = new System.Drawing.Size(440, 23);
            this.txtPrazoMandato.TabIndex = 6;
            this.txtPrazoMandato.UseSelectable = true;
            this.txtPrazoMandato.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtPrazoMandato.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtPrazoMandato.Leave += new System.EventHandler(this.OnTextBoxPrazoMandatoLeave);
            this.txtPrazoMandato.Validated += new System.EventHandler(this.OnTextBoxPrazoMandatoValidated);
            // 
            // mtxtDataPosse
            // 
            this.mtxtDataPosse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataPosse.Location = new System.Drawing.Point(110, 124);
            this.mtxtDataPosse.Mask = "00/00/0000";
            this.mtxtDataPosse.Name = "mtxtDataPosse";
            this.mtxtDataPosse.Size = new System.Drawing.Size(83, 22);
            this.mtxtDataPosse.TabIndex = 5;
            this.mtxtDataPosse.ValidatingType = typeof(System.DateTime);
            this.mtxtDataPosse.Leave += new System.EventHandler(this.OnTextBoxDataPosseLeave);
            this.mtxtDataPosse.Validated += new System.EventHandler(this.OnTextBoxDataPosseValidated);
            // 
            // mtxtDataEleicao
            // 
            this.mtxtDataEleicao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataEleicao.Location = new System.Drawing.Point(8, 124);
            this.mtxtDataEleicao.Mask = "00/00/0000";
            this.mtxtDataEleicao.Name = "mtxtDataEleicao";
            this.mtxtDataEleicao.Size = new System.Drawing.Size(83, 22);
            this.mtxtDataEleicao.TabIndex = 4;
            this.mtxtDataEleicao.ValidatingType = typeof(System.DateTime);
            this.mtxtDataEleicao.Leave += new System.EventHandler(this.OnTextBoxDataEleicaoLeave);
            this.mtxtDataEleicao.Validated += new System.EventHandler(this.OnTextBoxDataEleicaoValidated);
            // 
            // lblDataPosse
            // 
            this.lblDataPosse.AutoSize = true;
            this.lblDataPosse.Location = new System.Drawing.Point(107, 107);
            this.lblDataPosse.Name = "lblDataPosse";
            this.lblDataPosse.Size = new System.Drawing.Size(76, 15);
            this.lblDataPosse.TabIndex = 87;
            this.lblDataPosse.Tag = "15";
            this.lblDataPosse.Text = "DATA_POSSE";
            this.lblDataPosse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDataEleicao
            // 
            this.lblDataEleicao.AutoSize = true;
            this.lblDataEleicao.Location = new System.Drawing.Point(5, 107);
            this.lblDataEleicao.Name = "lblDataEleicao";
            this.lblDataEleicao.Size = new System.Drawing.Size(86, 15);
            this.lblDataEleicao.TabIndex = 86;
            this.lblDataEleicao.Tag = "14";
            this.lblDataEleicao.Text = "DATA_ELEICAO";
            this.lblDataEleicao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCargoOcupado
            // 
            this.lblCargoOcupado.AutoSize = true;
            this.lblCargoOcupado.Location = new System.Drawing.Point(5, 64);
            this.lblCargoOcupado.Name = "lblCargoOcupado";
            this.lblCargoOcupado.Size = new System.Drawing.Size(107, 15);
            this.lblCargoOcupado.TabIndex = 85;
            this.lblCargoOcupado.Tag = "12";
            this.lblCargoOcupado.Text = "CARGO_OCUPADO";
            this.lblCargoOcupado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbCargo
            // 
            this.cmbCargo.FormattingEnabled = true;
            this.cmbCargo.ItemHeight = 19;
            this.cmbCargo.Location = new System.Drawing.Point(7, 80);
            this.cmbCargo.Name = "cmbCargo";
            this.cmbCargo.Size = new System.Drawing.Size(242, 25);
            this.cmbCargo.TabIndex = 2;
            this.cmbCargo.UseSelectable = true;
            this.cmbCargo.SelectedIndexChanged += new System.EventHandler(this.OnComboCargoSelectedIndexChanged);
            this.cmbCargo.Leave += new System.EventHandler(this.OnComboCargoLeave);
            this.cmbCargo.Validated += new System.EventHandler(this.OnComboCargoValidated);
            // 
            // lblTipoComite
            // 
            this.lblTipoComite.AutoSize = true;
            this.lblTipoComite.Location = new System.Drawing.Point(4, 17);
            this.lblTipoComite.Name = "lblTipoComite";
            this.lblTipoComite.Size = new System.Drawing.Size(78, 15);
            this.lblTipoComite.TabIndex = 83;
            this.lblTipoComite.Tag = "10";
            this.lblTipoComite.Text = "TIPO_COMITE";
            this.lblTipoComite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbDiretoriaConselhoComite
            // 
            this.cmbDiretoriaConselhoComite.FormattingEnabled = true;
            this.cmbDiretoriaConselhoComite.ItemHeight = 19;
            this.cmbDiretoriaConselhoComite.Location = new System.Drawing.Point(6, 34);
            this.cmbDiretoriaConselhoComite.Name = "cmbDiretoriaConselhoComite";
            this.cmbDiretoriaConselhoComite.Size = new System.Drawing.Size(240, 25);
            this.cmbDiretoriaConselhoComite.TabIndex = 0;
            this.cmbDiretoriaConselhoComite.UseSelectable = true;
            this.cmbDiretoriaConselhoComite.SelectedIndexChanged += new System.EventHandler(this.OnComboDiretoriaConselhoComiteSelectedIndexChanged);
            this.cmbDiretoriaConselhoComite.Leave += new System.EventHandler(this.OnComboDiretoriaConselhoComiteLeave);
            this.cmbDiretoriaConselhoComite.Validated += new System.EventHandler(this.OnComboDiretoriaConselhoComiteValidated);
            // 
            // txtDescricaoOutroCargoOcupado
            // 
            this.txtDescricaoOutroCargoOcupado.CustomButton.Image = null;
            this.txtDescricaoOutroCargoOcupado.CustomButton.Location = new System.Drawing.Point(418, 1);
            this.txtDescricaoOutroCargoOcupado.CustomButton.Name = "";
            this.txtDescricaoOutroCargoOcupado.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.txtDescricaoOutroCargoOcupado.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtDescricaoOutroCargoOcupado.CustomButton.TabIndex = 1;
            this.txtDescricaoOutroCargoOcupado.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtDescricaoOutroCargoOcupado.CustomButton.UseSelectable = true;
            this.txtDescricaoOutroCargoOcupado.CustomButton.Visible = false;
            this.txtDescricaoOutroCargoOcupado.Lines = new string[0];
            this.txtDescricaoOutroCargoOcupado.Location = new System.Drawing.Point(255, 81);
            this.txtDescricaoOutroCargoOcupado.MaxLength = 100;
            this.txtDescricaoOutroCargoOcupado.Multiline = true;
            this.txtDescricaoOutroCargoOcupado.Name = "txtDescricaoOutroCargoOcupado";
            this.txtDescricaoOutroCargoOcupado.PasswordChar = '\0';
            this.txtDescricaoOutroCargoOcupado.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDescricaoOutroCargoOcupado.SelectedText = "";
            this.txtDescricaoOutroCargoOcupado.SelectionLength = 0;
            this.txtDescricaoOutroCargoOcupado.SelectionStart = 0;
            this.txtDescricaoOutroCargoOcupado.ShortcutsEnabled = true;
            this.txtDescricaoOutroCargoOcupado.Size = new System.Drawing.Size(440, 23);
            this.txtDescricaoOutroCargoOcupado.TabIndex = 3;
            this.txtDescricaoOutroCargoOcupado.UseSelectable = true;
            this.txtDescricaoOutroCargoOcupado.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtDescricaoOutroCargoOcupado.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtDescricaoOutroCargoOcupado.Leave += new System.EventHandler(this.OntxtDescricaoOutroCargoOcupadoLeave);
            this.txtDescricaoOutroCargoOcupado.Validated += new System.EventHandler(this.OntxtDescricaoOutroCargoOcupadoValidated);
            // 
            // lblCargoFuncao
            // 
            this.lblCargoFuncao.AutoSize = true;
            this.lblCargoFuncao.Location = new System.Drawing.Point(252, 62);
            this.lblCargoFuncao.Name = "lblCargoFuncao";
            this.lblCargoFuncao.Size = new System.Drawing.Size(223, 15);
            this.lblCargoFuncao.TabIndex = 81;
            this.lblCargoFuncao.Tag = "13";
            this.lblCargoFuncao.Text = "DESCRICAO_OUTROS_CARGO_OCUPADO";
            this.lblCargoFuncao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpCv
            // 
            this.grpCv.Controls.Add(this.txtExperienciaProfissional);
            this.grpCv.Location = new System.Drawing.Point(9, 359);
            this.grpCv.Name = "grpCv";
            this.grpCv.Size = new System.Drawing.Size(706, 165);
            this.grpCv.TabIndex = 17;
            this.grpCv.TabStop = false;
            this.grpCv.Tag = "17";
            this.grpCv.Text = "CURRICULO_MEMBRO";
            // 
            // txtExperienciaProfissional
            // 
            this.txtExperienciaProfissional.CustomButton.Image = null;
            this.txtExperienciaProfissional.CustomButton.Location = new System.Drawing.Point(555, 1);
            this.txtExperienciaProfissional.CustomButton.Name = "";
            this.txtExperienciaProfissional.CustomButton.Size = new System.Drawing.Size(131, 131);
            this.txtExperienciaProfissional.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtExperienciaProfissional.CustomButton.TabIndex = 1;
            this.txtExperienciaProfissional.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtExperienciaProfissional.CustomButton.UseSelectable = true;
            this.txtExperienciaProfissional.CustomButton.Visible = false;
            this.txtExperienciaProfissional.Lines = new string[0];
            this.txtExperienciaProfissional.Location = new System.Drawing.Point(9, 19);
            this.txtExperienciaProfissional.MaxLength = 4000;
            this.txtExperienciaProfissional.Multiline = true;
            this.txtExperienciaProfissional.Name = "txtExperienciaProfissional";
            this.txtExperienciaProfissional.PasswordChar = '\0';
            this.txtExperienciaProfissional.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtExperienciaProfissional.SelectedText = "";
            this.txtExperienciaProfissional.SelectionLength = 0;
            this.txtExperienciaProfissional.SelectionStart = 0;
            this.txtExperienciaProfissional.ShortcutsEnabled = true;
            this.txtExperienciaProfissional.Size = new System.Drawing.Size(687, 133);
            this.txtExperienciaProfissional.TabIndex = 0;
            this.txtExperienciaProfissional.UseSelectable = true;
            this.txtExperienciaProfissional.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtExperienciaProfissional.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtExperienciaProfissional.Leave += new System.EventHandler(this.OntxtExperienciaProfissionalLeave);
            this.txtExperienciaProfissional.Validated += new System.EventHandler(this.OntxtExperienciaProfissionalValidated);
            // 
            // FormularioMembros
            // 
            this.Caption = "MEMBROS_COMITES";
            this.ClientSize = new System.Drawing.Size(737, 750);
            this.Controls.Add(this.grpCv);
            this.Controls.Add(this.bttSalvar);
            this.Controls.Add(this.gvMembrosComite);
            this.Controls.Add(this.grpParticipante);
            this.Controls.Add(this.grpCargoComite);
            this.Name = "FormularioMembros";
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.Shown += new System.EventHandler(this.FormularioMembros_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.grpParticipante.ResumeLayout(false);
            this.grpParticipante.PerformLayout();
            this.grpCargoComite.ResumeLayout(false);
            this.grpCargoComite.PerformLayout();
            this.grpCv.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
