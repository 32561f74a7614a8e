/*
 * A Windows Forms screen for editing a list of procedure records that belong to the document
 * selected in the MDI parent. On Load it builds the document and its manager, fills the three
 * combos and the translated labels, loads the stored list, and shows it in a grid of display rows
 * built from GridEspelho. Picking a grid row copies that record into the manager and the editor
 * fields. The grid's save, include and delete buttons change the in-memory list, and the Salvar
 * button writes the whole list through the manager. Each field is checked by handing its value to
 * the manager, which raises typed exceptions that become error-provider messages.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Apresentacao.Controles;
using System.ComponentModel;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// The editing state is split between _lstProcedimentoResp, which holds the whole list, and
    /// _gerenciador, which holds the single record being edited. _linhaSelecionada ties the two
    /// together, so every path that changes the list must keep that index in step with the grid
    /// rows.
    /// </summary>
    public class FormularioProcedimentoJudicialAdministrativoRepetitivo : FormularioBase, IFormulario
    {
        /// <summary>
        /// Built in PopulaObjetos from the MDI parent's selected document plus lookups by
        /// DocumentoGerenciador. It is attached to every entity created in RetornaEntidadeValidada.
        /// </summary>
        private Documento _documento;
        /// <summary>
        /// Holds the record currently in the editor, checks each field through its Atribuir calls,
        /// loads lookup lists and persists the full list. It exists only after PopulaObjetos has
        /// run.
        /// </summary>
        private ProcedimentoJudicialAdministrativoRespectivoGerenciador _gerenciador;
        /// <summary>
        /// The in-memory records, in grid order: index i here is grid row i, because AtualizaGrid
        /// rebuilds the rows from this list in sequence. Stays null if the first Listar call
        /// returns null.
        /// </summary>
        private List<ProcedimentoJudicialAdministrativoRespectivo> _lstProcedimentoResp;

        /// <summary>
        /// Index of the record in the editor; -1 means the editor holds a new record that a grid
        /// save will append rather than replace.
        /// </summary>
        private int _linhaSelecionada;
        /// <summary>
        /// Set by list-level edits (grid save, delete) and cleared after a successful persist;
        /// per-field edits are tracked inside the manager instead.
        /// </summary>
        private bool _houveAlteracao;
        /// <summary>
        /// Result of the last RetornaEntidadeValidada call; Salvar and OnBttSalvarClick read it
        /// right after the grid save runs to decide whether to persist.
        /// </summary>
        private bool _isFormValido;
        private TagsControlesProcedimentoRespectivo _tagsControles;
        /// <summary>
        /// True when either this form or the manager reports a change, so field edits that never
        /// reached the list still count. It reads _gerenciador, so it needs Load to have run first.
        /// </summary>
        public bool HouveAlteracao { get { return (!_houveAlteracao) ? _gerenciador.HouveAlteracao : _houveAlteracao; } }

        /// <summary>
        /// Each tag string goes to both the control's Tag and the matching property of
        /// _tagsControles, so the control and the holder handed to the manager carry the same
        /// value.
        /// </summary>
        private void SetTagsControles()
        {
            this.bttSalvar.Tag = _tagsControles.TagBttSalvar = "2_5_7_4";
            this.lblDescricaoMotivo.Tag = _tagsControles.TagLblDescricaoMotivo = "2_5_7_6";
            this.lblEspecieProcesso.Tag = _tagsControles.TagLblEspecieProcesso = "2_5_7_7";
            this.lblParteNoProcessoJudicial.Tag = _tagsControles.TagLblParteNoProcessoJudicial = "2_5_7_8";
            this.lblTipoProcesso.Tag = _tagsControles.TagLblTipoProcesso = "2_5_7_5";
            this.lblValorEnvolvido.Tag = _tagsControles.TagLblValorEnvolvido = "2_5_7_1";
            this.lblValorProvisionado.Tag = _tagsControles.TagLblValorProvisionado = "2_5_7_3";
        }

        /// <summary>
        /// Set when a delete empties the list. It lets Salvar persist the empty list without
        /// validating the editor, and it is reset after a successful save.
        /// </summary>
        bool _isListFoiLimpa = false;


        /// <summary>
        /// Only the controls and the tag holder are created here; the rest waits for Load, because
        /// PopulaObjetos needs MdiParent and its selected document.
        /// </summary>
        public FormularioProcedimentoJudicialAdministrativoRepetitivo()
        {
            InitializeComponent();
            _tagsControles = new TagsControlesProcedimentoRespectivo();
        }

        #region Métodos Para Contrução e Preenchimento do Formulário

        /// <summary>
        /// The call order matters: PopulaObjetos creates _documento and _gerenciador, which every
        /// later step uses. ConfiguraControles fills the combos that AtualizaGrid reads for
        /// descriptions, and it sets the label texts that ConfiguraGrid uses as headers. Any
        /// failure is shown as a message rather than closing the form.
        /// </summary>
        private void OnFormularioProcedimentoJudicialLoad(object sender, EventArgs e)
        {
            try
            {
                PopulaObjetos();
                ConfiguraControles();
                PopulaCampos();
                ConfiguraGrid();
                AtualizaGrid();

                // When records exist, the grid's current row is pushed through the row-selected
                // handler so the editor opens with that record loaded.
                if (_lstProcedimentoResp.Count > 0)
                {
                    OnProcessosJudiciaisDataGridRowSelected(gvProcessosJudiciais, new DataGridViewRowStateChangedEventArgs(gvProcessosJudiciais.DataGridView.Rows[gvProcessosJudiciais.LinhaSelecionada], DataGridViewElementStates.Selected));
                }

                // Passes the delivery protocol read in PopulaObjetos to the base form, which
                // decides from it whether the fields are locked.
                DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, "Erro", ex.Message, ex);
            }
        }

        #endregion

        #region Métodos/Eventos do Botão Salvar

        /// <summary>
        /// Evento click do btnSalvar
        /// </summary>
        private void OnBttSalvarClick(object sender, EventArgs e)
        {
            /* Se não alterou */
            if (!HouveAlteracao)
            {
                // With nothing changed, only the translated notice is shown: no validation, save
                // or progress steps run.
                ExibirMensagens.Informacao(MdiParent, "", LiteralTraduzida("NAO_EXISTEM_DADOS_A_SEREM_SALVOS").DescricaoCompletaLiteral);
                return;
            }

            // The status strip is switched with true before the work and false after it, on both
            // the normal and the error path. The progress bar gets one step before saving and two
            // after.
            try
            {
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                // Salvar sets _isFormValido through the grid save click, and it may set
                // _isListFoiLimpa, which the check below reads.
                Salvar();

                // Success is reported only when the editor validated or the list was emptied by
                // deletes. Otherwise the field errors already shown by the validators are the only
                // feedback.
                if ((_isFormValido) || (_isListFoiLimpa))
                {
                    _isListFoiLimpa = false;
                    _houveAlteracao = false;

                    // The reload that Salvar does replaces the list, so the selected row is pushed
                    // into the editor again to keep the manager's record in step with the grid.
                    if (gvProcessosJudiciais.LinhaSelecionada >= 0)
                    {
                        OnProcessosJudiciaisDataGridRowSelected(gvProcessosJudiciais, new DataGridViewRowStateChangedEventArgs(gvProcessosJudiciais.DataGridView.Rows[gvProcessosJudiciais.LinhaSelecionada], DataGridViewElementStates.Selected));
                    }
                    ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                }

                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
            catch (Exception ex)
            {
                // The exception message is used as a key for LiteralTraduzida, so manager messages
                // are shown translated.
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
        }

        #endregion

        #region Métodos/Eventos para Validação dos Campos

        /// <summary>
        /// Valida os campos ao passar de um controle para outro em situação normal
        /// </summary>
        private void OnComboTipoProcessoLeave(object sender, EventArgs e) { ValidarTipoProcesso(); }
        /// <summary>
        /// Each Leave handler pushes the field's current value into the manager, and that sets or
        /// clears the field's error mark.
        /// </summary>
        private void OnComboParteNoProcessoLeave(object sender, EventArgs e) { ValidarParteProcessoJudicial(); }
        /// <summary>
        /// The first Leave after Load (CarregamentoInicial was set true in PopulaObjetos) skips
        /// validation and only clears the flag. Every later Leave validates.
        /// </summary>
        private void OnComboEspecieProcessoLeave(object sender, EventArgs e) { if (!_gerenciador.CarregamentoInicial) { ValidarEspecieProcesso(); }
                                                                               if (_gerenciador.CarregamentoInicial) { _gerenciador.CarregamentoInicial = false; }}
        private void OnTextBoxValorProvisionadoLeave(object sender, EventArgs e) { ValidarValorProvisionado(); }
        private void OnTextBoxValorEnvolvidoLeave(object sender, EventArgs e) { ValidarValorEnvolvido(); }
        private void OnTextBoxDescricaoMotivoLeave(object sender, EventArgs e) { ValidarDescricaoMotivo(); }
        
        /// <summary>
        /// Valida os campos ao passar de um controle para outro, quando
        /// passa pelo evento Validated
        /// </summary>
        private void OnComboTipoProcessoValidated(object sender, EventArgs e) { if (_gerenciador != null && cboTipoProcesso.SelectedItem != null && 
                                                                                    ((ComboEspelho)cboTipoProcesso.SelectedItem).Numero != _gerenciador.RetornarCodTipoProcesso())
                                                                                { OnComboTipoProcessoLeave(sender, e); } }
        /// <summary>
        /// Each Validated handler checks the field again only when the control's value differs from
        /// what the manager holds, so an unchanged field is not pushed a second time. The null
        /// check covers Validated firing before Load has created the manager.
        /// </summary>
        private void OnComboParteNoProcessoValidated(object sender, EventArgs e) { if (_gerenciador != null && cboParteNoProcessoJudicial.SelectedItem != null && 
                                                                                       ((ComboEspelho)cboParteNoProcessoJudicial.SelectedItem).Numero != _gerenciador.RetornarCodTipoParteProcesso())
                                                                                   { OnComboParteNoProcessoLeave(sender, e); } }
        /// <summary>
        /// For this combo, the check goes through the Leave handler and its CarregamentoInicial
        /// gate, so a first pass during initial load still only clears the flag.
        /// </summary>
        private void OnComboEspecieProcessoValidated(object sender, EventArgs e) { if (_gerenciador != null && cboEspecieProcesso.SelectedItem != null && 
                                                                                        ((ComboEspelho)cboEspecieProcesso.SelectedItem).Numero != _gerenciador.RetornarCodEspecieProcesso())
                                                                                    { OnComboEspecieProcessoLeave(sender, e); } }
        /// <summary>
        /// The comparison uses the manager's string form of the value, so a text that is formatted
        /// differently but holds the same number still triggers validation.
        /// </summary>
        private void OnTextBoxValorProvisionadoValidated(object sender, EventArgs e) { if (_gerenciador != null && mtxtValorProvisionado.Text != _gerenciador.RetornarValorProvisionadoStr())
                                                                                        { OnTextBoxValorProvisionadoLeave(sender, e); } }
        private void OnTextBoxValorEnvolvidoValidated(object sender, EventArgs e) { if (_gerenciador != null && mtxtValorEnvolvido.Text != _gerenciador.RetornarValorEnvolvidoStr())
                                                                                       { OnTextBoxValorEnvolvidoLeave(sender, e); } }
        private void OnTextBoxDescricaoMotivoValidated(object sender, EventArgs e) { if (_gerenciador != null && txtDescricaoMotivo.Text != _gerenciador.RetornarDescricaoMotivoProcesso())
                                                                                         { OnTextBoxDescricaoMotivoLeave(sender, e); } }
        #endregion

        #region Métodos de Controle da Grid de Procedimentos Judiciais Administrativos Respectivos

        /// <summary>
        /// [BOTÃO SALVAR DA GRID DE PROCEDIMENTOS JUDICIAIS PROCEDIMENTO RESPECTIVOS]
        /// Se os campos são válidos, a entidade é retornada e o método AtualizaGrid é chamado.
        /// Além disso, a linha selecionada é definida (a ultima linha da grid se o item é um 
        /// item novo ou o index do item na grid se estiver alterando um item existente)
        /// </summary>
        private void OnGridProcessosJudiciaisBotaoSalvarClick(object sender, EventArgs e)
        {
            // A null entity means at least one combo failed; the error provider has already marked
            // the fields, so nothing else happens.
            ProcedimentoJudicialAdministrativoRespectivo procedimentoJudicialRespTemp = null;

            procedimentoJudicialRespTemp = RetornaEntidadeValidada();

            if (procedimentoJudicialRespTemp != null)
            {
                // For example, with three records and _linhaSelecionada = -1, the new record goes
                // to index 3 and that becomes the selected row after AtualizaGrid.
                if (IsNewItem())
                {
                    _lstProcedimentoResp.Add(procedimentoJudicialRespTemp);
                    _linhaSelecionada = _lstProcedimentoResp.Count - 1;
                    AtualizaGrid();
                }

                else
                {
                    // The entity built from the editor has no NumeroProcedimentoJudicial, so the
                    // one from the record being replaced is copied over to keep its identity when
                    // the list is saved.
                    procedimentoJudicialRespTemp.NumeroProcedimentoJudicial = _lstProcedimentoResp[_linhaSelecionada].NumeroProcedimentoJudicial;
                    _lstProcedimentoResp[_linhaSelecionada] = procedimentoJudicialRespTemp;
                    AtualizaGrid();
                }

                _houveAlteracao = true;

                // Selecting the row and raising the row-selected handler copies the stored record
                // back into the manager, so the editor shows the values as the manager formats
                // them.
                if (_lstProcedimentoResp.Count > 0)
                {
                    gvProcessosJudiciais.SelecionarItem(_linhaSelecionada);
                    OnProcessosJudiciaisDataGridRowSelected(gvProcessosJudiciais, new DataGridViewRowStateChangedEventArgs(gvProcessosJudiciais.DataGridView.Rows[gvProcessosJudiciais.LinhaSelecionada], DataGridViewElementStates.Selected));
                }

            }
        }

        /// <summary>
        /// Clearing the fields and setting the -1 marker makes the next grid save append a new
        /// record instead of overwriting the selected one.
        /// </summary>
        private void OnGridProcessosJudiciaisBotaoIncluirClick(object sender, EventArgs e)
        {
            LimpaCampos();
            _linhaSelecionada = -1;
        }

        private void OnGridProcessosJudiciaisBotaoExcluirClick(object sender, EventArgs e)
        {
            // Nothing is removed unless _linhaSelecionada indexes a row of the list.
            if (_linhaSelecionada < 0) return;
            // The grid rows are not rebuilt here; the list and the grid line up again at the next
            // AtualizaGrid.
            _lstProcedimentoResp.RemoveAt(_linhaSelecionada);
            LimpaCampos();
            bttSalvar.Enabled = true;
            _houveAlteracao = true;

            // An empty list is flagged so Salvar can persist the removal without the editor having
            // to hold a valid record.
            if (_lstProcedimentoResp.Count == 0) _isListFoiLimpa = true;



            // For example, removing index 2 from three records leaves two. Since 2 > 1 and 2 > 0,
            // the handler is raised for grid row 1, the row before the removed one. Removing index
            // 0 skips this branch.
            if (_lstProcedimentoResp.Count > (_linhaSelecionada - 1) && _linhaSelecionada > 0)
            {
                gvProcessosJudiciais.SelecionarItem(_linhaSelecionada);
                OnProcessosJudiciaisDataGridRowSelected(gvProcessosJudiciais, new DataGridViewRowStateChangedEventArgs(gvProcessosJudiciais.DataGridView.Rows[_linhaSelecionada - 1], DataGridViewElementStates.Selected));
            }

            else
            {
                // This branch is reached when index 0 was removed or the list count fails the test
                // above. It reloads whatever row the grid reports as selected, or clears the
                // editor when none is.
                if (gvProcessosJudiciais.LinhaSelecionada >= 0)
                {
                    gvProcessosJudiciais.SelecionarItem(_linhaSelecionada);
                    OnProcessosJudiciaisDataGridRowSelected(gvProcessosJudiciais, new DataGridViewRowStateChangedEventArgs(gvProcessosJudiciais.DataGridView.Rows[gvProcessosJudiciais.LinhaSelecionada], DataGridViewElementStates.Selected));
                }

                else
                {
                    LimpaCampos();
                }
            }
        }

        /// <summary>
        /// Loads one record into the editor: the manager gets a copy first, and then the combos and
        /// text boxes are filled. The value and description texts come from the manager, not from
        /// the list entry, so they use its formatting.
        /// </summary>
        private void OnProcessosJudiciaisDataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            try
            {
                // The index is stored before the range check, so a row past the end of the list
                // still becomes the selected index while the editor is left unchanged.
                _linhaSelecionada = e.Row.Index;

                if (_linhaSelecionada != -1)
                {
                    if (_lstProcedimentoResp != null &&
                        _lstProcedimentoResp.Count > _linhaSelecionada)
                    {
                        _gerenciador.CopiarEntidade(_lstProcedimentoResp[_linhaSelecionada]);

                        // Combos are matched by code through RetornaItemEspelho; a code missing
                        // from the items yields a blank mirror with Numero 0.
                        cboEspecieProcesso.SelectedItem = RetornaItemEspelho(_lstProcedimentoResp[_linhaSelecionada].CodEspecieProcesso, cboEspecieProcesso);
                        cboParteNoProcessoJudicial.SelectedItem = RetornaItemEspelho(_lstProcedimentoResp[_linhaSelecionada].CodTipoParteProcesso, cboParteNoProcessoJudicial);
                        cboTipoProcesso.SelectedItem = RetornaItemEspelho(_lstProcedimentoResp[_linhaSelecionada].CodTipoProcesso, cboTipoProcesso);
                        mtxtValorEnvolvido.Text = _gerenciador.RetornarValorEnvolvidoStr();
                        mtxtValorProvisionado.Text = _gerenciador.RetornarValorProvisionadoStr();
                        txtDescricaoMotivo.Text = _gerenciador.RetornarDescricaoMotivoProcesso();
                    }
                }
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, "Erro", ex.Message, ex);
            }
        }
        #endregion

        #region Métodos para validação dos componentes do formulário

        /// <summary>
        /// Every combo validator follows the same pattern. It clears the mark, passes the selected
        /// code (0 when nothing is selected) to the manager, and returns true only if the manager
        /// accepts it. ValorInvalidoExcecao also empties the selection, TamanhoInvalidoExcecao
        /// keeps it, and any other exception shows its raw message untranslated.
        /// </summary>
        private bool ValidarEspecieProcesso()
        {
            ProvedorErro.SetError(cboEspecieProcesso, string.Empty);
            bool valido = false;
            // The default mirror has Numero 0, so an empty combo sends 0 to the manager, which
            // decides whether that is allowed.
            ComboEspelho _espelho = new ComboEspelho();

            try
            {
                if (cboEspecieProcesso.SelectedItem != null)
                {
                    _espelho = (ComboEspelho)cboEspecieProcesso.SelectedItem;
                }
                _gerenciador.AtribuirCodEspecieProcesso(_espelho.Numero);
                valido = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                cboEspecieProcesso.SelectedIndex = -1;
                ProvedorErro.SetError(cboEspecieProcesso, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(cboEspecieProcesso, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cboEspecieProcesso, ex.Message);
            }

            return valido;
        }


        /// <summary>
        /// Same pattern as ValidarEspecieProcesso, applied to the party combo and the manager's
        /// CodTipoParteProcesso.
        /// </summary>
        private bool ValidarParteProcessoJudicial()
        {
            ProvedorErro.SetError(cboParteNoProcessoJudicial, string.Empty);
            bool valido = false;
            ComboEspelho _espelho = new ComboEspelho();

            try
            {
                if (cboParteNoProcessoJudicial.SelectedItem != null)
                {
                    _espelho = (ComboEspelho)cboParteNoProcessoJudicial.SelectedItem;
                }
                _gerenciador.AtribuirCodTipoParteProcesso(_espelho.Numero);
                valido = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                cboParteNoProcessoJudicial.SelectedIndex = -1;
                ProvedorErro.SetError(cboParteNoProcessoJudicial, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(cboParteNoProcessoJudicial, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cboParteNoProcessoJudicial, ex.Message);
            }

            return valido;
        }

        /// <summary>
        /// Same pattern as ValidarEspecieProcesso, applied to the type combo and the manager's
        /// CodTipoProcesso.
        /// </summary>
        private bool ValidarTipoProcesso()
        {
            ProvedorErro.SetError(cboTipoProcesso, string.Empty);
            bool valido = false;
            ComboEspelho _espelho = new ComboEspelho();

            try
            {
                if (cboTipoProcesso.SelectedItem != null)
                {
                    _espelho = (ComboEspelho)cboTipoProcesso.SelectedItem;
                }
                _gerenciador.AtribuirCodTipoProcesso(_espelho.Numero);
                valido = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                cboTipoProcesso.SelectedIndex = -1;
                ProvedorErro.SetError(cboTipoProcesso, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(cboTipoProcesso, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cboTipoProcesso, ex.Message);
            }

            return valido;
        }


        /// <summary>
        /// The text validators pass the trimmed text to the manager for parsing. Only
        /// ValorInvalidoExcecao empties the field, so a length error leaves the typed text in place
        /// for correction.
        /// </summary>
        private bool ValidarValorEnvolvido()
        {
            ProvedorErro.SetError(mtxtValorEnvolvido, string.Empty);
            bool valido = false;

            try
            {
                _gerenciador.AtribuirValorEnvolvido(mtxtValorEnvolvido.Text.Trim());
                valido = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                mtxtValorEnvolvido.Text = string.Empty;
                ProvedorErro.SetError(mtxtValorEnvolvido, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtValorEnvolvido, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtValorEnvolvido, ex.Message);
            }

            return valido;
        }

        /// <summary>
        /// Same as ValidarValorEnvolvido, for the provisioned amount.
        /// </summary>
        private bool ValidarValorProvisionado()
        {
            ProvedorErro.SetError(mtxtValorProvisionado, string.Empty);
            bool valido = false;

            try
            {
                _gerenciador.AtribuirValorProvisionado(mtxtValorProvisionado.Text.Trim());
                valido = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                mtxtValorProvisionado.Text = string.Empty;
                ProvedorErro.SetError(mtxtValorProvisionado, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtValorProvisionado, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtValorProvisionado, ex.Message);
            }

            return valido;
        }

        /// <summary>
        /// Same as ValidarValorEnvolvido, for the free-text description; surrounding spaces are
        /// trimmed before the manager sees the text.
        /// </summary>
        private bool ValidarDescricaoMotivo()
        {
            ProvedorErro.SetError(txtDescricaoMotivo, string.Empty);
            bool valido = false;

            try
            {
                _gerenciador.AtribuirDescricaoMotivoProcesso(txtDescricaoMotivo.Text.Trim());
                valido = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                txtDescricaoMotivo.Text = string.Empty;
                ProvedorErro.SetError(txtDescricaoMotivo, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txtDescricaoMotivo, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtDescricaoMotivo, ex.Message);
            }

            return valido;
        }

        #endregion

        #region Métodos de retornos de listas de entidades TipoProcesso,ParteNoProcessoJudicial e EspecieProcesso

        /// <summary>
        /// Retorna a Lista de EspecieProcessos no Espelho do ComboBox para a tela
        /// </summary>
        private List<ComboEspelho> RetornaEspecieProcessoEspelho()
        {
            // Turns the manager's domain rows into combo mirrors, each pairing
            // DescricaoOpcaoDominio for display with Dominio.CodigoOpcao as its code. The result
            // must be a List<DetalheDominio> or the cast throws; a null result gives an empty
            // list.
            List<DetalheDominio> listaEspecieProcessos = null;
            List<ComboEspelho> listaEspelho = new List<ComboEspelho>();
            listaEspecieProcessos = (List<DetalheDominio>)_gerenciador.ListarEspecieProcesso();
            if (listaEspecieProcessos != null)
            {
                foreach (DetalheDominio item in listaEspecieProcessos)
                {
                    listaEspelho.Add(new ComboEspelho(item.DescricaoOpcaoDominio, item.Dominio.CodigoOpcao));
                }
            }
            return listaEspelho;
        }

        /// <summary>
        /// Preenche o Combo com os itens Espelhos
        /// </summary>
        private void PopulaEspecieProcesso()
        {
            try
            {
                // Items are appended, not replaced, so this is run once per Load. DisplayMember
                // and ValueMember name ComboEspelho's properties.
                List<ComboEspelho> lstCombo = RetornaEspecieProcessoEspelho();
                foreach (ComboEspelho item in lstCombo)
                {
                    cboEspecieProcesso.Items.Add(item);
                }

                cboEspecieProcesso.DisplayMember = "Descricao";
                cboEspecieProcesso.ValueMember = "Numero";
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Retorna a Lista de ParteNoProcessoJudicial no Espelho do ComboBox para a tela
        /// </summary>
        private List<ComboEspelho> RetornaParteNoProcessoJudicialEspelho()
        {
            // Same mapping as RetornaEspecieProcessoEspelho, using the manager's party list.
            List<DetalheDominio> listaParteNoProcessoJudicial = null;
            List<ComboEspelho> listaEspelho = new List<ComboEspelho>();
            listaParteNoProcessoJudicial = (List<DetalheDominio>)_gerenciador.ListarParteProcessoJudicial();
            if (listaParteNoProcessoJudicial != null)
            {
                foreach (DetalheDominio item in listaParteNoProcessoJudicial)
                {
                    listaEspelho.Add(new ComboEspelho(item.DescricaoOpcaoDominio, item.Dominio.CodigoOpcao));
                }
            }
            return listaEspelho;
        }

        /// <summary>
        /// Preenche o Combo com os itens Espelhos
        /// </summary>
        private void PopulaParteNoProcessoJudicial()
        {
            try
            {
                // Same filling as PopulaEspecieProcesso, for the party combo.
                List<ComboEspelho> lstCombo = RetornaParteNoProcessoJudicialEspelho();
                foreach (ComboEspelho item in lstCombo)
                {
                    cboParteNoProcessoJudicial.Items.Add(item);
                }

                cboParteNoProcessoJudicial.DisplayMember = "Descricao";
                cboParteNoProcessoJudicial.ValueMember = "Numero";
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Retorna a Lista de TipoProcesso no Espelho do ComboBox para a tela
        /// </summary>
        private List<ComboEspelho> RetornaTipoProcessoEspelho()
        {
            // Same mapping as RetornaEspecieProcessoEspelho, using the manager's type list.
            List<DetalheDominio> listaTipoProcesso = null;
            List<ComboEspelho> listaEspelho = new List<ComboEspelho>();
            listaTipoProcesso = (List<DetalheDominio>)_gerenciador.ListarTipoProcesso();
            if (listaTipoProcesso != null)
            {
                foreach (DetalheDominio item in listaTipoProcesso)
                {
                    listaEspelho.Add(new ComboEspelho(item.DescricaoOpcaoDominio, item.Dominio.CodigoOpcao));
                }
            }
            return listaEspelho;
        }

        /// <summary>
        /// Preenche o Combo com os itens Espelhos
        /// </summary>
        private void PopulaTipoProcesso()
        {
            try
            {
                // Same filling as PopulaEspecieProcesso, for the type combo.
                List<ComboEspelho> lstCombo = RetornaTipoProcessoEspelho();
                foreach (ComboEspelho item in lstCombo)
                {
                    cboTipoProcesso.Items.Add(item);
                }

                cboTipoProcesso.DisplayMember = "Descricao";
                cboTipoProcesso.ValueMember = "Numero";
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Linear search of the combo items for the first mirror with the given code; returns the
        /// empty string when none matches. Every item in the combo must be a ComboEspelho, or the
        /// foreach cast throws.
        /// </summary>
        private string RetornaDescricaoDoEspelho(int numero,ComboBox cmb)
        {
            string item = string.Empty;
            foreach (ComboEspelho espelho in cmb.Items)
            {
                if (espelho.Numero == numero)
                {
                    item = espelho.Descricao;
                    break;
                }
            }
            return item;
        }

        /// <summary>
        /// Like RetornaDescricaoDoEspelho but returns the mirror object itself, so it can be
        /// assigned to SelectedItem. When no code matches it returns a fresh blank mirror (Numero
        /// 0), not null.
        /// </summary>
        private ComboEspelho RetornaItemEspelho(int numero, ComboBox combo)
        {
            ComboEspelho item = new ComboEspelho();
            if (combo.Items != null)
            {
                foreach (ComboEspelho espelho in combo.Items)
                {
                    if (espelho.Numero == numero)
                    {
                        item = espelho;
                        break;
                    }
                }
            }
            return item;
        }

        #endregion

        #region Métodos de manipulação do objeto de GridEspelho

        /// <summary>
        /// Atualiza a grid
        /// </summary>
        private void AtualizaGrid()
        {
            // Rebuilds every display row from _lstProcedimentoResp on each call, so the grid
            // always mirrors the list in order. The combo items must already be filled, or every
            // description comes out empty.
            BindingList<GridEspelho> lstGridEspelho = null;

            if (_lstProcedimentoResp != null)
            {
                lstGridEspelho = new BindingList<GridEspelho>();

                foreach (ProcedimentoJudicialAdministrativoRespectivo procedimentoJudicialResp in _lstProcedimentoResp)
                {
                    // The constructor takes especie, envolvido, provisionado, parte, tipo, motivo:
                    // this is not the property order, so keep the arguments aligned. Amounts use
                    // "#,##0.00" with the current culture, so 1234567.5 shows as 1.234.567,50
                    // under a Brazilian culture and as 1,234,567.50 under an invariant one.
                    lstGridEspelho.Add(new GridEspelho(RetornaDescricaoDoEspelho(procedimentoJudicialResp.CodEspecieProcesso,cboEspecieProcesso),
                                                        procedimentoJudicialResp.ValorEnvolvido.ToString("#,##0.00"),
                                                        procedimentoJudicialResp.ValorProvisionado.ToString("#,##0.00"),
                                                        RetornaDescricaoDoEspelho(procedimentoJudicialResp.CodTipoParteProcesso,cboParteNoProcessoJudicial),
                                                        RetornaDescricaoDoEspelho(procedimentoJudicialResp.CodTipoProcesso,cboTipoProcesso),
                                                        procedimentoJudicialResp.DescricaoMotivoProcesso));
                }
                // When the list is null the grid keeps its previous source.
                gvProcessosJudiciais.DataGridDataSource = lstGridEspelho;
            }
        }

        /// <summary>
        /// Ajusta as colunas da grid de Procedimentos Judiciais
        /// </summary>
        private void ConfiguraGrid()
        {
            // Keys in both dictionaries must match GridEspelho's property names, because the grid
            // uses them to find the columns.
            Dictionary<string, bool> ajusteVisibilidade = new Dictionary<string, bool>();
            Dictionary<string, string> nomeacaoColunas = new Dictionary<string, string>();

            // Header texts are read from the labels, so this must run after ConfiguraControles has
            // replaced them with translated titles.
            string literalEspecieProcesso = lblEspecieProcesso.Text;
            string literalParteNoProcessoJudicial = lblParteNoProcessoJudicial.Text;
            string literalTipoProcesso = lblTipoProcesso.Text;
            string literalValorEnvolvido = lblValorEnvolvido.Text;
            string literalValorProvisionado = lblValorProvisionado.Text;
            string literalMotivo = lblDescricaoMotivo.Text;

            // EstaCarregando stays true for the whole configuration and is reset at the end.
            gvProcessosJudiciais.EstaCarregando = true;

            ajusteVisibilidade.Add("DescricaoEspecieProcesso", true);
            ajusteVisibilidade.Add("DescricaoParteProcessoJudicial", true);
            ajusteVisibilidade.Add("DescricaoTipoProcesso", true);
            ajusteVisibilidade.Add("DescricaoValorEnvolvido", true);
            ajusteVisibilidade.Add("DescricaoValorProvisionado", true);
            ajusteVisibilidade.Add("DescricaoMotivo", true);

            nomeacaoColunas.Add("DescricaoEspecieProcesso", literalEspecieProcesso);
            nomeacaoColunas.Add("DescricaoParteProcessoJudicial", literalParteNoProcessoJudicial);
            nomeacaoColunas.Add("DescricaoTipoProcesso", literalTipoProcesso);
            nomeacaoColunas.Add("DescricaoValorEnvolvido", literalValorEnvolvido);
            nomeacaoColunas.Add("DescricaoValorProvisionado", literalValorProvisionado);
            nomeacaoColunas.Add("DescricaoMotivo", literalMotivo);

            // An empty placeholder source makes the columns exist before they are indexed below.
            if (gvProcessosJudiciais.DataGridDataSource == null)
                gvProcessosJudiciais.DataGridDataSource = new BindingList<GridEspelho>();

            // In GridEspelho's property order, positions 3 and 4 are the two formatted amount
            // columns, which are right-aligned here.
            gvProcessosJudiciais.DataGridView.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gvProcessosJudiciais.DataGridView.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            gvProcessosJudiciais.AjustarVisibilidadeColunas(ajusteVisibilidade);
            gvProcessosJudiciais.NomearColunas(nomeacaoColunas);

            gvProcessosJudiciais.EstaCarregando = false;
        }

        #endregion

        /// <summary>
        /// Obtém a lista de Procedimentos Judiciais Administrativo Respectivo
        /// </summary>
        private void PopulaCampos()
        {
            List<ProcedimentoJudicialAdministrativoRespectivo> _procedimentoJudiciaisTemp = null;

            // Loads the stored records for the document. A null result keeps the current list, so
            // a failed reload after saving leaves the in-memory list as it was.
            _procedimentoJudiciaisTemp = (List<ProcedimentoJudicialAdministrativoRespectivo>)_gerenciador.Listar(_documento.NumeroSequencialDocumento);
            if (_procedimentoJudiciaisTemp != null)
            {
                _lstProcedimentoResp = _procedimentoJudiciaisTemp;
            }

        }

        /// <summary>
        /// Limpa os campos
        /// </summary>
        private void LimpaCampos()
        {
            // Resets only the editor controls; the list, _linhaSelecionada and the manager's
            // record are left as they are. The amount boxes become empty, not their starting
            // "0,00".
            cboEspecieProcesso.SelectedIndex = -1;
            cboParteNoProcessoJudicial.SelectedIndex = -1;
            cboTipoProcesso.SelectedIndex = -1;
            txtDescricaoMotivo.Text = string.Empty;
            mtxtValorEnvolvido.Text = string.Empty;
            mtxtValorProvisionado.Text = string.Empty;
        }

        /// <summary>
        /// Após validar os campos, este método retorna a entidade correspondente aos campos.
        /// Senão o método retorna null e define _isFormValido para false.
        /// </summary>
        private ProcedimentoJudicialAdministrativoRespectivo RetornaEntidadeValidada()
        {
            // All six validators run so that every bad field gets its mark at once, but only the
            // three combo results decide whether an entity is built. The amounts and description
            // are then read back from the manager's current state.
            ProcedimentoJudicialAdministrativoRespectivo procedimentoJudicialRespTemp = null;

            bool especieProcessoValido = true;
            bool parteNoProcessoValido = true;
            bool tipoProcessoValido = true;
            bool valorEnvolvidoValido = true;
            bool valorProvisionadoValido = true;
            bool descricaoMotivoValido = true;

            especieProcessoValido = ValidarEspecieProcesso();
            parteNoProcessoValido = ValidarParteProcessoJudicial();
            tipoProcessoValido = ValidarTipoProcesso();
            valorEnvolvidoValido = ValidarValorEnvolvido();
            valorProvisionadoValido = ValidarValorProvisionado();
            descricaoMotivoValido = ValidarDescricaoMotivo();
            if ((especieProcessoValido) && (parteNoProcessoValido) && (tipoProcessoValido))
            {
                procedimentoJudicialRespTemp = new ProcedimentoJudicialAdministrativoRespectivo();
                // The new entity has no NumeroProcedimentoJudicial;
                // OnGridProcessosJudiciaisBotaoSalvarClick copies it from the old record when
                // replacing one.
                procedimentoJudicialRespTemp.Documento = _documento;
                procedimentoJudicialRespTemp.CodEspecieProcesso = _gerenciador.RetornarCodEspecieProcesso();
                procedimentoJudicialRespTemp.CodTipoParteProcesso = _gerenciador.RetornarCodTipoParteProcesso();
                procedimentoJudicialRespTemp.CodTipoProcesso = _gerenciador.RetornarCodTipoProcesso();
                procedimentoJudicialRespTemp.DescricaoMotivoProcesso = _gerenciador.RetornarDescricaoMotivoProcesso();
                procedimentoJudicialRespTemp.ValorEnvolvido = _gerenciador.RetornarValorEnvolvido();
                procedimentoJudicialRespTemp.ValorProvisionado = _gerenciador.RetornarValorProvisionado();
                _isFormValido = true;
            }

            else
            {
                _isFormValido = false;
            }
            return procedimentoJudicialRespTemp;
        }

        /// <summary>
        /// The -1 marker is set by PopulaObjetos and by the include button, and it is replaced by a
        /// real index whenever a row is selected or saved.
        /// </summary>
        private bool IsNewItem()
        {
            return _linhaSelecionada == -1;
        }

        /// <summary>
        /// Instancia as variáveis de escopo do formulário
        /// </summary>
        private void PopulaObjetos()
        {
            // The document is put together from the MDI parent's selected document (number,
            // company registration, reference date) and from DocumentoGerenciador lookups by
            // document number: type, literal version, group version and delivery protocol.
            _documento = new Documento();
            _documento.NumeroSequencialDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
            _documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio = ((FormularioMdi)MdiParent).DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio;
            DocumentoGerenciador DocGerenciador = new DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);
            _documento.CodigoTipoDocumento = DocGerenciador.RetornarTipoDocumento();
            _documento.VersaoLiteral.NumeroVersaoLiteral = DocGerenciador.RetornarNumeroVersaoLiteral();
            _documento.NumeroVersaoGrupoQuadroCampo = DocGerenciador.RetornarNumeroVersaoGrupoQuadroCampo();
            _documento.ProtocoloEntrega = DocGerenciador.RetornarNumeroProtocoloEntrega();
            _documento.DataReferenciaDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.DataReferenciaDocumento;

            // The grid events are subscribed here rather than in InitializeComponent, so they work
            // only after Load has run, and each extra Load would add another subscription.
            gvProcessosJudiciais.BotaoSalvarClick += OnGridProcessosJudiciaisBotaoSalvarClick;
            gvProcessosJudiciais.BotaoIncluirClick += OnGridProcessosJudiciaisBotaoIncluirClick;
            gvProcessosJudiciais.BotaoExcluirClick += OnGridProcessosJudiciaisBotaoExcluirClick;
            gvProcessosJudiciais.DataGridRowSelected += OnProcessosJudiciaisDataGridRowSelected;

            // The manager receives the tag holder and starts in initial-load mode;
            // OnComboEspecieProcessoLeave clears that mode on its first call.
            _gerenciador = new ProcedimentoJudicialAdministrativoRespectivoGerenciador(_documento);
            _gerenciador.SetTags(_tagsControles);
            _gerenciador.CarregamentoInicial = true;
            _linhaSelecionada = -1;
        }

        /// <summary>
        /// Popula os combos específicos
        /// </summary>
        private void ConfiguraControles()
        {
            // Fills the three combos, loads the resources for this document type, literal version
            // and group version, and then gives each label and the save button its translated text
            // and a tooltip with the full text.
            TituloGrupoQuadroCampo tituloGrupoQuadroCampo = null;
            int codigoDocumento = 0;
            int versaoLiteral = 0;
            int codigoGrupoQuadroCampo = 0;

            cboEspecieProcesso.Enabled = true;
            cboParteNoProcessoJudicial.Enabled = true;
            cboTipoProcesso.Enabled = true;

            PopulaEspecieProcesso();
            PopulaParteNoProcessoJudicial();
            PopulaTipoProcesso();

            codigoDocumento = _documento.CodigoTipoDocumento;
            versaoLiteral = _documento.VersaoLiteral.NumeroVersaoLiteral;
            codigoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;
            // The group version is also written into the tag holder the manager received, as a
            // string.
            _tagsControles.CodigoGrupoQuadroCampo = codigoGrupoQuadroCampo.ToString();
            ListarResources(codigoDocumento, versaoLiteral, codigoGrupoQuadroCampo);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            // The field tag combines the document type code, the MDI tree view's current group and
            // quadro order codes, and the control's own Tag. This is why the control Tags must be
            // set before this point.
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(codigoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                                       FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblEspecieProcesso.Tag.ToString()));
            lblEspecieProcesso.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblEspecieProcesso, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(codigoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                                       FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblParteNoProcessoJudicial.Tag.ToString()));
            lblParteNoProcessoJudicial.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblParteNoProcessoJudicial, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(codigoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                                       FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblTipoProcesso.Tag.ToString()));
            lblTipoProcesso.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblTipoProcesso, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(codigoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                                       FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblValorEnvolvido.Tag.ToString()));
            lblValorEnvolvido.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblValorEnvolvido, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(codigoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                                       FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblValorProvisionado.Tag.ToString()));
            lblValorProvisionado.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblValorProvisionado, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(codigoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                                       FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDescricaoMotivo.Tag.ToString()));
            lblDescricaoMotivo.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDescricaoMotivo, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(codigoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                                       FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), bttSalvar.Tag.ToString()));
            bttSalvar.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(bttSalvar, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            /* Prenche os labels que identificam se a moeda é em REAIS_MIL ou REAIS */
            lblMoedaValoresEnvolvidos.Text = EscalaMoeda(_documento.NumeroSequencialDocumento);
            // Both currency labels show the same scale, read by document number.
            lblMoedaValorProvisionado.Text = EscalaMoeda(_documento.NumeroSequencialDocumento);
        }
        /// <summary>
        /// Salva no banco de dados
        /// </summary>
        public void Salvar()
        {
            // Used both by the Salvar button and through the form's public API. The grid save runs
            // first to commit the editor into the list and set _isFormValido. After deletes that
            // emptied the list, that step is skipped and the empty list is saved without
            // validating the editor.
            try
            {
                if (!_isListFoiLimpa)
                    OnGridProcessosJudiciaisBotaoSalvarClick(gvProcessosJudiciais, EventArgs.Empty);

                if ((_isFormValido) || (_isListFoiLimpa))
                {
                    // The whole list is handed over together with the document number; the manager
                    // decides how to store it.
                    _gerenciador.Salvar(_lstProcedimentoResp, _documento.NumeroSequencialDocumento);
                    _houveAlteracao = false;
                    // The list is reloaded from storage after saving (in the list query's order, by kind), and the grid
                    // rebuilt from it, so that each grid row stays the list item of its index.
                    PopulaCampos();
                    AtualizaGrid();
                    // FormularioMdi._exibirMensagem is set true after a write and false when
                    // validation stopped it, for the MDI parent to read.
                    FormularioMdi._exibirMensagem = true;
                }
                else
                    FormularioMdi._exibirMensagem = false;
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, "Erro", ex.Message, ex);
                // The error is shown here and then rethrown, so callers still see the failure.
                throw;
            }
        }

        /// <summary>
        /// Exclui do banco de dados
        /// </summary>
        public void Excluir()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Limpa os campos
        /// </summary>
        public void Limpar()
        {
            // Clears only the editor fields, through LimpaCampos.
            LimpaCampos();
        }

        /// <summary>
        /// Valida os campos
        /// </summary>
        public void Validar()
        {
            // Form.Validate raises validation for the control losing focus, which reaches the
            // Validated handlers above and, through them, the manager.
            this.Validate();
        }

        #region Componentes do Formulário

        private System.ComponentModel.IContainer components = null;
        private MetroFramework.Controls.MetroLabel lblTipoProcesso;
        private ComboBoxPadrao cboTipoProcesso;
        private MetroFramework.Controls.MetroLabel lblParteNoProcessoJudicial;
        private ComboBoxPadrao cboParteNoProcessoJudicial;
        private MetroFramework.Controls.MetroLabel lblEspecieProcesso;
        private ComboBoxPadrao cboEspecieProcesso;
        private ButtonPadrao bttSalvar;
        private MetroFramework.Controls.MetroLabel lblMoedaValorProvisionado;
        private MetroFramework.Controls.MetroLabel lblValorProvisionado;
        private TextBoxValor mtxtValorProvisionado;
        private MetroFramework.Controls.MetroLabel lblMoedaValoresEnvolvidos;
        private MetroFramework.Controls.MetroLabel lblValorEnvolvido;
        private TextBoxValor mtxtValorEnvolvido;
        private TextBoxPadrao txtDescricaoMotivo;
        private MetroFramework.Controls.MetroLabel lblDescricaoMotivo;
        private GridViewCustomizado gvProcessosJudiciais;

        /// <summary>
        /// Releases the component container, if one was created, before the base form's own
        /// cleanup.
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
        /// Creates the controls, places them and sets their starting text: literal keys for labels
        /// and "0,00" for the amount boxes. It wires each editable control's Leave and Validated
        /// handlers and the save button's Click. The grid's own events are wired later in
        /// PopulaObjetos.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTipoProcesso = new MetroFramework.Controls.MetroLabel();
            this.cboTipoProcesso = new ComboBoxPadrao();
            this.lblParteNoProcessoJudicial = new MetroFramework.Controls.MetroLabel();
            this.cboParteNoProcessoJudicial = new ComboBoxPadrao();
            this.lblEspecieProcesso = new MetroFramework.Controls.MetroLabel();
            this.cboEspecieProcesso = new ComboBoxPadrao();
            this.bttSalvar = new ButtonPadrao();
            this.lblMoedaValorProvisionado = new MetroFramework.Controls.MetroLabel();
            this.lblValorProvisionado = new MetroFramework.Controls.MetroLabel();
            this.mtxtValorProvisionado = new TextBoxValor();
            this.lblMoedaValoresEnvolvidos = new MetroFramework.Controls.MetroLabel();
            this.lblValorEnvolvido = new MetroFramework.Controls.MetroLabel();
            this.mtxtValorEnvolvido = new TextBoxValor();
            this.txtDescricaoMotivo = new TextBoxPadrao();
            this.lblDescricaoMotivo = new MetroFramework.Controls.MetroLabel();
            this.gvProcessosJudiciais = new GridViewCustomizado();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTipoProcesso
            // 
            this.lblTipoProcesso.AutoSize = true;
            this.lblTipoProcesso.Location = new System.Drawing.Point(486, 13);
            this.lblTipoProcesso.Name = "lblTipoProcesso";
            this.lblTipoProcesso.Size = new System.Drawing.Size(94, 15);
            this.lblTipoProcesso.TabIndex = 137;
            this.lblTipoProcesso.Tag = "5";
            this.lblTipoProcesso.Text = "TIPO_PROCESSO";
            // 
            // cboTipoProcesso
            // 
            this.cboTipoProcesso.FormattingEnabled = true;
            this.cboTipoProcesso.ItemHeight = 19;
            this.cboTipoProcesso.Location = new System.Drawing.Point(489, 30);
            this.cboTipoProcesso.Name = "cboTipoProcesso";
            this.cboTipoProcesso.Size = new System.Drawing.Size(211, 25);
            this.cboTipoProcesso.TabIndex = 136;
            this.cboTipoProcesso.UseSelectable = true;
            this.cboTipoProcesso.Leave += new System.EventHandler(this.OnComboTipoProcessoLeave);
            this.cboTipoProcesso.Validated += new System.EventHandler(this.OnComboTipoProcessoValidated);
            // 
            // lblParteNoProcessoJudicial
            // 
            this.lblParteNoProcessoJudicial.AutoSize = true;
            this.lblParteNoProcessoJudicial.Location = new System.Drawing.Point(245, 13);
            this.lblParteNoProcessoJudicial.Name = "lblParteNoProcessoJudicial";
            this.lblParteNoProcessoJudicial.Size = new System.Drawing.Size(177, 15);
            this.lblParteNoProcessoJudicial.TabIndex = 135;
            this.lblParteNoProcessoJudicial.Tag = "8";
            this.lblParteNoProcessoJudicial.Text = "PARTE_NO_PROCESSO_JUDICIAL";
            // 
            // cboParteNoProcessoJudicial
            // 
            this.cboParteNoProcessoJudicial.FormattingEnabled = true;
            this.cboParteNoProcessoJudicial.ItemHeight = 19;
            this.cboParteNoProcessoJudicial.Location = new System.Drawing.Point(248, 30);
            this.cboParteNoProcessoJudicial.Name = "cboParteNoProcessoJudicial";
            this.cboParteNoProcessoJudicial.Size = new System.Drawing.Size(211, 25);
            this.cboParteNoProcessoJudicial.TabIndex = 134;
            this.cboParteNoProcessoJudicial.UseSelectable = true;
            this.cboParteNoProcessoJudicial.Leave += new System.EventHandler(this.OnComboParteNoProcessoLeave);
            this.cboParteNoProcessoJudicial.Validated += new System.EventHandler(this.OnComboParteNoProcessoValidated);
            // 
            // lblEspecieProcesso
            // 
            this.lblEspecieProcesso.AutoSize = true;
            this.lblEspecieProcesso.Location = new System.Drawing.Point(9, 13);
            this.lblEspecieProcesso.Name = "lblEspecieProcesso";
            this.lblEspecieProcesso.Size = new System.Drawing.Size(110, 15);
            this.lblEspecieProcesso.TabIndex = 133;
            this.lblEspecieProcesso.Tag = "7";
            this.lblEspecieProcesso.Text = "ESPECIE_PROCESSO";
            // 
            // cboEspecieProcesso
            // 
            this.cboEspecieProcesso.FormattingEnabled = true;
            this.cboEspecieProcesso.ItemHeight = 19;
            this.cboEspecieProcesso.Location = new System.Drawing.Point(12, 30);
            this.cboEspecieProcesso.Name = "cboEspecieProcesso";
            this.cboEspecieProcesso.Size = new System.Drawing.Size(211, 25);
            this.cboEspecieProcesso.TabIndex = 132;
            this.cboEspecieProcesso.UseSelectable = true;
            this.cboEspecieProcesso.Leave += new System.EventHandler(this.OnComboEspecieProcessoLeave);
            this.cboEspecieProcesso.Validated += new System.EventHandler(this.OnComboEspecieProcessoValidated);
            // 
            // bttSalvar
            // 
            this.bttSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.bttSalvar.ForeColor = System.Drawing.Color.White;
            this.bttSalvar.Location = new System.Drawing.Point(627, 599);
            this.bttSalvar.Name = "bttSalvar";
            this.bttSalvar.Size = new System.Drawing.Size(73, 23);
            this.bttSalvar.TabIndex = 177;
            this.bttSalvar.Tag = "4";
            this.bttSalvar.Text = "SALVAR";
            this.bttSalvar.UseCustomBackColor = true;
            this.bttSalvar.UseCustomForeColor = true;
            this.bttSalvar.UseSelectable = true;
            this.bttSalvar.Click += new System.EventHandler(this.OnBttSalvarClick);
            // 
            // lblMoedaValorProvisionado
            // 
            this.lblMoedaValorProvisionado.AutoSize = true;
            this.lblMoedaValorProvisionado.ForeColor = System.Drawing.Color.Red;
            this.lblMoedaValorProvisionado.Location = new System.Drawing.Point(376, 61);
            this.lblMoedaValorProvisionado.Name = "lblMoedaValorProvisionado";
            this.lblMoedaValorProvisionado.Size = new System.Drawing.Size(121, 15);
            this.lblMoedaValorProvisionado.TabIndex = 176;
            this.lblMoedaValorProvisionado.Tag = "";
            this.lblMoedaValorProvisionado.Text = "(REAIS_MIL) ou (REAIS)";
            this.lblMoedaValorProvisionado.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblValorProvisionado
            // 
            this.lblValorProvisionado.AutoSize = true;
            this.lblValorProvisionado.Location = new System.Drawing.Point(245, 61);
            this.lblValorProvisionado.Name = "lblValorProvisionado";
            this.lblValorProvisionado.Size = new System.Drawing.Size(133, 15);
            this.lblValorProvisionado.TabIndex = 175;
            this.lblValorProvisionado.Tag = "3";
            this.lblValorProvisionado.Text = "VALOR_PROVISIONADO";
            // 
            // mtxtValorProvisionado
            // 
            this.mtxtValorProvisionado.CasasDecimais = 2;
            this.mtxtValorProvisionado.CustomButton.Image = null;
            this.mtxtValorProvisionado.CustomButton.Location = new System.Drawing.Point(193, 2);
            this.mtxtValorProvisionado.CustomButton.Name = "";
            this.mtxtValorProvisionado.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValorProvisionado.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtValorProvisionado.CustomButton.TabIndex = 1;
            this.mtxtValorProvisionado.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValorProvisionado.CustomButton.UseSelectable = true;
            this.mtxtValorProvisionado.CustomButton.Visible = false;
            this.mtxtValorProvisionado.Lines = new string[] {
        "0,00"};
            this.mtxtValorProvisionado.Location = new System.Drawing.Point(248, 79);
            this.mtxtValorProvisionado.MaxLength = 19;
            this.mtxtValorProvisionado.Name = "mtxtValorProvisionado";
            this.mtxtValorProvisionado.PasswordChar = '\0';
            this.mtxtValorProvisionado.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValorProvisionado.SelectedText = "";
            this.mtxtValorProvisionado.SelectionLength = 0;
            this.mtxtValorProvisionado.SelectionStart = 0;
            this.mtxtValorProvisionado.ShortcutsEnabled = true;
            this.mtxtValorProvisionado.Size = new System.Drawing.Size(211, 20);
            this.mtxtValorProvisionado.TabIndex = 174;
            this.mtxtValorProvisionado.Text = "0,00";
            this.mtxtValorProvisionado.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorProvisionado.TextBoxValorModo = TextBoxValorModo.Padrao;
            this.mtxtValorProvisionado.UseSelectable = true;
            this.mtxtValorProvisionado.ValorMaximo = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.mtxtValorProvisionado.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtValorProvisionado.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtValorProvisionado.Leave += new System.EventHandler(this.OnTextBoxValorProvisionadoLeave);
            this.mtxtValorProvisionado.Validated += new System.EventHandler(this.OnTextBoxValorProvisionadoValidated);
            // 
            // lblMoedaValoresEnvolvidos
            // 
            this.lblMoedaValoresEnvolvidos.AutoSize = true;
            this.lblMoedaValoresEnvolvidos.ForeColor = System.Drawing.Color.Red;
            this.lblMoedaValoresEnvolvidos.Location = new System.Drawing.Point(144, 61);
            this.lblMoedaValoresEnvolvidos.Name = "lblMoedaValoresEnvolvidos";
            this.lblMoedaValoresEnvolvidos.Size = new System.Drawing.Size(121, 15);
            this.lblMoedaValoresEnvolvidos.TabIndex = 171;
            this.lblMoedaValoresEnvolvidos.Tag = "";
            this.lblMoedaValoresEnvolvidos.Text = "(REAIS_MIL) ou (REAIS)";
            this.lblMoedaValoresEnvolvidos.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblValorEnvolvido
            // 
            this.lblValorEnvolvido.AutoSize = true;
            this.lblValorEnvolvido.Location = new System.Drawing.Point(9, 61);
            this.lblValorEnvolvido.Name = "lblValorEnvolvido";
            this.lblValorEnvolvido.Size = new System.Drawing.Size(129, 15);
            this.lblValorEnvolvido.TabIndex = 170;
            this.lblValorEnvolvido.Tag = "1";
            this.lblValorEnvolvido.Text = "VALORES_ENVOLVIDOS";
            // 
            // mtxtValorEnvolvido
            // 
            this.mtxtValorEnvolvido.CasasDecimais = 2;
            this.mtxtValorEnvolvido.CustomButton.Image = null;
            this.mtxtValorEnvolvido.CustomButton.Location = new System.Drawing.Point(193, 2);
            this.mtxtValorEnvolvido.CustomButton.Name = "";
            this.mtxtValorEnvolvido.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValorEnvolvido.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtValorEnvolvido.CustomButton.TabIndex = 1;
            this.mtxtValorEnvolvido.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValorEnvolvido.CustomButton.UseSelectable = true;
            this.mtxtValorEnvolvido.CustomButton.Visible = false;
            this.mtxtValorEnvolvido.Lines = new string[] {
        "0,00"};
            this.mtxtValorEnvolvido.Location = new System.Drawing.Point(12, 79);
            this.mtxtValorEnvolvido.MaxLength = 19;
            this.mtxtValorEnvolvido.Name = "mtxtValorEnvolvido";
            this.mtxtValorEnvolvido.PasswordChar = '\0';
            this.mtxtValorEnvolvido.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValorEnvolvido.SelectedText = "";
            this.mtxtValorEnvolvido.SelectionLength = 0;
            this.mtxtValorEnvolvido.SelectionStart = 0;
            this.mtxtValorEnvolvido.ShortcutsEnabled = true;
            this.mtxtValorEnvolvido.Size = new System.Drawing.Size(211, 20);
            this.mtxtValorEnvolvido.TabIndex = 169;
            this.mtxtValorEnvolvido.Text = "0,00";
            this.mtxtValorEnvolvido.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorEnvolvido.TextBoxValorModo = TextBoxValorModo.Padrao;
            this.mtxtValorEnvolvido.UseSelectable = true;
            this.mtxtValorEnvolvido.ValorMaximo = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.mtxtValorEnvolvido.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtValorEnvolvido.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtValorEnvolvido.Leave += new System.EventHandler(this.OnTextBoxValorEnvolvidoLeave);
            this.mtxtValorEnvolvido.Validated += new System.EventHandler(this.OnTextBoxValorEnvolvidoValidated);
            // 
            // txtDescricaoMotivo
            // 
            this.txtDescricaoMotivo.CustomButton.Image = null;
            this.txtDescricaoMotivo.CustomButton.Location = new System.Drawing.Point(517, 2);
            this.txtDescricaoMotivo.CustomButton.Name = "";
            this.txtDescricaoMotivo.CustomButton.Size = new System.Drawing.Size(165, 165);
            this.txtDescricaoMotivo.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtDescricaoMotivo.CustomButton.TabIndex = 1;
            this.txtDescricaoMotivo.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtDescricaoMotivo.CustomButton.UseSelectable = true;
            this.txtDescricaoMotivo.CustomButton.Visible = false;
            this.txtDescricaoMotivo.Lines = new string[0];
            this.txtDescricaoMotivo.Location = new System.Drawing.Point(12, 127);
            this.txtDescricaoMotivo.MaxLength = 4000;
            this.txtDescricaoMotivo.Multiline = true;
            this.txtDescricaoMotivo.Name = "txtDescricaoMotivo";
            this.txtDescricaoMotivo.PasswordChar = '\0';
            this.txtDescricaoMotivo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescricaoMotivo.SelectedText = "";
            this.txtDescricaoMotivo.SelectionLength = 0;
            this.txtDescricaoMotivo.SelectionStart = 0;
            this.txtDescricaoMotivo.ShortcutsEnabled = true;
            this.txtDescricaoMotivo.Size = new System.Drawing.Size(685, 170);
            this.txtDescricaoMotivo.TabIndex = 178;
            this.txtDescricaoMotivo.UseSelectable = true;
            this.txtDescricaoMotivo.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtDescricaoMotivo.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtDescricaoMotivo.Leave += new System.EventHandler(this.OnTextBoxDescricaoMotivoLeave);
            this.txtDescricaoMotivo.Validated += new System.EventHandler(this.OnTextBoxDescricaoMotivoValidated);
            // 
            // lblDescricaoMotivo
            // 
            this.lblDescricaoMotivo.AutoSize = true;
            this.lblDescricaoMotivo.Location = new System.Drawing.Point(12, 108);
            this.lblDescricaoMotivo.Name = "lblDescricaoMotivo";
            this.lblDescricaoMotivo.Size = new System.Drawing.Size(459, 15);
            this.lblDescricaoMotivo.TabIndex = 179;
            this.lblDescricaoMotivo.Tag = "6";
            this.lblDescricaoMotivo.Text = "PRATICA_DO_EMISSOR_OU_DE_SUA_CONTROLADA_QUE_CAUSOU_TAL_CONTIGENCIA";
            this.lblDescricaoMotivo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gvProcessosJudiciais
            // 
            this.gvProcessosJudiciais.BackColor = System.Drawing.Color.Transparent;
            this.gvProcessosJudiciais.DataGridDataSource = null;
            this.gvProcessosJudiciais.EstaCarregando = false;
            this.gvProcessosJudiciais.Location = new System.Drawing.Point(12, 303);
            this.gvProcessosJudiciais.MensagemErro = "CERTEZA_EXCLUIR";
            this.gvProcessosJudiciais.Name = "gvProcessosJudiciais";
            this.gvProcessosJudiciais.Size = new System.Drawing.Size(688, 290);
            this.gvProcessosJudiciais.TabIndex = 180;
            this.gvProcessosJudiciais.TituloMensagemErro = "EXCLUIR_ITEM";
            this.gvProcessosJudiciais.UseSelectable = true;
            // 
            // FormularioProcedimentoJudicialAdministrativoRepetitivo
            // 
            this.Caption = "PROCEDIMENTO_JUDICIAL_ADMINISTRATIVO_RESPECTIVO";
            this.ClientSize = new System.Drawing.Size(719, 632);
            this.Controls.Add(this.gvProcessosJudiciais);
            this.Controls.Add(this.txtDescricaoMotivo);
            this.Controls.Add(this.lblDescricaoMotivo);
            this.Controls.Add(this.bttSalvar);
            this.Controls.Add(this.lblMoedaValorProvisionado);
            this.Controls.Add(this.lblValorProvisionado);
            this.Controls.Add(this.mtxtValorProvisionado);
            this.Controls.Add(this.lblMoedaValoresEnvolvidos);
            this.Controls.Add(this.lblValorEnvolvido);
            this.Controls.Add(this.mtxtValorEnvolvido);
            this.Controls.Add(this.lblTipoProcesso);
            this.Controls.Add(this.cboTipoProcesso);
            this.Controls.Add(this.lblParteNoProcessoJudicial);
            this.Controls.Add(this.cboParteNoProcessoJudicial);
            this.Controls.Add(this.lblEspecieProcesso);
            this.Controls.Add(this.cboEspecieProcesso);
            this.Name = "FormularioProcedimentoJudicialAdministrativoRepetitivo";
            this.Load += new System.EventHandler(this.OnFormularioProcedimentoJudicialLoad);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Classe ComboEspelho
        /// <summary>
        /// Pairs a display text with an int code for the combos. The parameterless form (empty
        /// text, code 0) is what validators use for no selection and what RetornaItemEspelho
        /// returns for no match.
        /// </summary>
        private class ComboEspelho
        {
            private string _descricao;

            public string Descricao
            {
                get { return _descricao; }
                set { _descricao = value; }
            }

            private int _numero;

            public int Numero
            {
                get { return _numero; }
                set { _numero = value; }
            }

            public ComboEspelho()
            {
                this.Descricao = string.Empty;
                this.Numero = 0;
            }

            public ComboEspelho(string descricao, int numero)
            {
                this.Descricao = descricao;
                this.Numero = numero;
            }
        }
        #endregion

        #region Classe GridEspelho

        /// <summary>
        /// One read-only display row of the grid, holding only formatted strings. Its property
        /// names are the column keys used in ConfiguraGrid, and their order fixes the column
        /// indexes aligned there.
        /// </summary>
        private class GridEspelho
        {
            private string _descricaoParteProcessoJudicial;
            private string _descricaoTipoProcesso;
            private string _descricaoMotivo;
            private string _descricaoEspecieProcesso;
            private string _descricaoValorEnvolvido;
            private string _descricaoValorProvisionado;

            public string DescricaoEspecieProcesso
            {
                get { return _descricaoEspecieProcesso; }
                set { _descricaoEspecieProcesso = value; }
            }
            public string DescricaoParteProcessoJudicial
            {
                get { return _descricaoParteProcessoJudicial; }
                set { _descricaoParteProcessoJudicial = value; }
            }
            public string DescricaoTipoProcesso
            {
                get { return _descricaoTipoProcesso; }
                set { _descricaoTipoProcesso = value; }
            }

            public string DescricaoValorEnvolvido
            {
                get { return _descricaoValorEnvolvido; }
                set { _descricaoValorEnvolvido = value; }
            }

            public string DescricaoValorProvisionado
            {
                get { return _descricaoValorProvisionado; }
                set { _descricaoValorProvisionado = value; }
            }

            public string DescricaoMotivo
            {
                get { return _descricaoMotivo; }
                set { _descricaoMotivo = value; }
            }

            /// <summary>
            /// The parameter order differs from the property order; AtualizaGrid passes its
            /// arguments in this constructor's order.
            /// </summary>
            public GridEspelho(string descricaoEspecieProcesso, string descricaoValorEnvolvido, string descricaoValorProvisionado, string descricaoParteProcessoJudicial, string descricaoTipoProcesso, string descricaoMotivo)
            {
                DescricaoEspecieProcesso = descricaoEspecieProcesso;
                DescricaoValorEnvolvido = descricaoValorEnvolvido;
                DescricaoValorProvisionado = descricaoValorProvisionado;
                DescricaoParteProcessoJudicial = descricaoParteProcessoJudicial;
                DescricaoTipoProcesso = descricaoTipoProcesso;
                DescricaoMotivo = descricaoMotivo;
            }
        }

        #endregion
    }
}
