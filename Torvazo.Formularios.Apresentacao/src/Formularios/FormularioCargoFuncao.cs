/*
 * A Windows Forms MDI child that edits the list of AdministradorMembroConselhoFiscal entries for
 * the document selected in the MDI parent. The upper controls act as an editor for one entry: on
 * Leave or Validated, each field hands its trimmed value to the manager (_gerenciador), which
 * throws when it rejects the value, and the form shows that as an error icon. A grid save reads
 * the values back from the manager into a new entity, then appends it to the in-memory list or
 * replaces the entry in it, and rebuilds the grid. Salvar persists the whole list through the
 * manager, reloads it and rebuilds the grid again. The handlers share _linhaSelecionada (-1 marks
 * a new entry), _isListFoiLimpa, _salvandoGrid and _validacaoLigada, and field validation stays
 * off until the form is Shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioCargoFuncao : FormularioBase, IFormulario
    {
        
        #region Campos

        /// <summary>
        /// The document whose entries are edited, read from the MDI parent's DocumentoSelecionado
        /// in PopulaObjetos. Its type and version codes select the literals, and its
        /// NumeroSequencialDocumento keys listing and saving.
        /// </summary>
        private Torvazo.Formularios.Entidades.Documento _documento;
        /// <summary>
        /// Holds the editor's current values. Each Validar* method pushes a control's text into it,
        /// and RetornaEntidadeValidada reads the values back to build an entity. It also owns the
        /// HouveAlteracao flag and does the loading and persisting.
        /// </summary>
        private AdministradorMembroConselhoFiscalGerenciador _gerenciador;
        /// <summary>
        /// In-memory entries shown in the grid. Grid row i is list item i because AtualizaGrid adds
        /// rows in list order. Edits change only this list until Salvar hands it to the manager.
        /// </summary>
        private List<AdministradorMembroConselhoFiscal> _lstAdministrador;
        /// <summary>
        /// Index of the entry loaded in the editor, or -1 for a new entry not yet in the list. The
        /// row-selected handler compares against it to skip reloading a row that is already shown.
        /// </summary>
        private int _linhaSelecionada;
        /// <summary>
        /// Set to true by RetornaEntidadeValidada. Salvar and the save button read it to decide
        /// whether to persist and report success.
        /// </summary>
        private bool _isFormValido;
        /// <summary>
        /// Receives the document's group-frame-field version number, as text, in
        /// ConfiguraControles.
        /// </summary>
        private TagsControlesAdministradorMembroConselhoFiscal _tagsControles;

        #endregion

        #region Construtor
        
        /// <summary>
        /// Only builds the controls and the tag holder. The manager and the document are created
        /// later in OnFormLoad, so HouveAlteracao can't be read or written before the form loads.
        /// </summary>
        public FormularioCargoFuncao()
        {
            InitializeComponent();
            this._tagsControles = new TagsControlesAdministradorMembroConselhoFiscal();
        }

        #endregion

        #region Propriedade
        
        /// <summary>
        /// Mirrors the manager's change flag, and the setter keeps the save button's Enabled state
        /// in step with it; setting true after a grid edit, for example, enables the button. Both
        /// accessors dereference _gerenciador, so using the property before PopulaObjetos creates
        /// the manager throws a NullReferenceException.
        /// </summary>
        public Boolean HouveAlteracao
        {
            get
            {
                return this._gerenciador.HouveAlteracao;
            }
            set
            {
                this._gerenciador.HouveAlteracao = value;
                this.bttSalvar.Enabled = value;
            }
        }
        
        #endregion

        #region Metodos Privados

        /// <summary>
        /// Replaces the designer's Tag values with this form's field codes, then lets
        /// AtualizarLiteral apply the resource list to each tagged control. It needs _documento, so
        /// PopulaObjetos calls it only after reading the document. ConfiguraControles later builds
        /// its lookup keys from these same tags, so changing a tag changes which literal a label
        /// gets.
        /// </summary>
        private void SetTagsControles()
        {
            GrupoQuadroCampoGerenciador retorno = new GrupoQuadroCampoGerenciador();
            // Fetches the literals once, for the document type, literal version and
            // group-frame-field version in the configured language, and shares the list with every
            // AtualizarLiteral call below.
            IList<TituloGrupoQuadroCampo> listaResource = retorno.ListarResources(_documento.CodigoTipoDocumento, (int)_documento.VersaoLiteral.NumeroVersaoLiteral, _documento.NumeroVersaoGrupoQuadroCampo, Idioma.IdiomaConfigurado);

            // The group boxes get top-level codes, and the labels inside the first group get
            // sub-codes joined by an underscore ("1_3" is the age label in group "1"). The organ,
            // cargo, date, term and other-positions labels use plain codes.
            grpAdministrador.Tag = "1";
            lblNomeMembro.Tag = "1_1";
            lblCpfMembro.Tag = "1_2";
            lblIdadeMembro.Tag = "1_3";
            lblProfissaoMembro.Tag = "1_4";
            grpCargoAdministracao.Tag = "2";
            lblOrgaoAdministracao.Tag = "10";
            lblCargoEletivoOcupado.Tag = "3";
            lblCargoFuncao.Tag = "4";
            lblDataEleicao.Tag = "5";
            lblDataPosse.Tag = "6";
            lblPrazoMandato.Tag = "7";
            lblEleitoPeloControlador.Tag = "8";
            lblOutrosCargosFuncoesExercidas.Tag = "11";
            grpCv.Tag = "12";
            bttSalvar.Tag = "9";

            // Every call passes the same resource list, the same document type and true, so only
            // the control and its Tag differ.
            this.AtualizarLiteral(grpAdministrador, true, listaResource, _documento.CodigoTipoDocumento);
            this.AtualizarLiteral(lblNomeMembro, true, listaResource, _documento.CodigoTipoDocumento);
            this.AtualizarLiteral(lblCpfMembro, true, listaResource, _documento.CodigoTipoDocumento);
            this.AtualizarLiteral(lblIdadeMembro, true, listaResource, _documento.CodigoTipoDocumento);
            this.AtualizarLiteral(lblProfissaoMembro, true, listaResource, _documento.CodigoTipoDocumento);
            this.AtualizarLiteral(grpCargoAdministracao, true, listaResource, _documento.CodigoTipoDocumento);
            this.AtualizarLiteral(lblOrgaoAdministracao, true, listaResource, _documento.CodigoTipoDocumento);
            this.AtualizarLiteral(lblCargoEletivoOcupado, true, listaResource, _documento.CodigoTipoDocumento);
            this.AtualizarLiteral(lblCargoFuncao, true, listaResource, _documento.CodigoTipoDocumento);
            this.AtualizarLiteral(lblDataEleicao, true, listaResource, _documento.CodigoTipoDocumento);
            this.AtualizarLiteral(lblDataPosse, true, listaResource, _documento.CodigoTipoDocumento);
            this.AtualizarLiteral(lblPrazoMandato, true, listaResource, _documento.CodigoTipoDocumento);
            this.AtualizarLiteral(lblEleitoPeloControlador, true, listaResource, _documento.CodigoTipoDocumento);
            this.AtualizarLiteral(lblOutrosCargosFuncoesExercidas, true, listaResource, _documento.CodigoTipoDocumento);
            this.AtualizarLiteral(grpCv, true, listaResource, _documento.CodigoTipoDocumento);
            this.AtualizarLiteral(bttSalvar, true, listaResource, _documento.CodigoTipoDocumento);
        }

        #endregion

        #region Eventos

        /// <summary>
        /// The order of these steps is required. PopulaObjetos must create the manager and read the
        /// document before anything uses them. ConfiguraControles must translate the labels before
        /// ConfiguraGrid copies their text into column headers. The organ and elected-by combos
        /// must be filled before AtualizaGrid looks up their descriptions. Any exception stops the
        /// remaining steps and is shown as an error message.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            try
            {
                // Blocks negative input in the age box before any data is shown or typed.
                this.mtxtIdadeMembro.PermitirNegativo(false);
                this.PopulaObjetos();
                // Set on the manager right after PopulaObjetos creates it, before any entry is
                // listed or loaded.
                this._gerenciador.CarregamentoInicial = false;
                this.ConfiguraControles();
                // Loads the stored entries. When the manager returns null, the empty list created
                // in PopulaObjetos stays, so the Count checks that follow still work.
                this.PopulaCampos();
                this.PopulaTipoOrgao();
                this.PopulaFoiEleitoControlador();
                this.CarregarListaMembros();
                this.ConfiguraGrid();
                this.AtualizaGrid();

                // When entries were stored, the grid's current row is loaded into the editor.
                // _linhaSelecionada is still -1 at this point, so the row handler does not treat
                // the row as already loaded and skip it.
                if (this._lstAdministrador.Count > 0)
                {
                    OnGridAdministradorDataGridRowSelected(this.gvAdministrador, new DataGridViewRowStateChangedEventArgs(this.gvAdministrador.DataGridView.Rows[gvAdministrador.LinhaSelecionada], DataGridViewElementStates.Selected));
                }

                // Runs after all loading, so no later filling step changes the control states it
                // sets from ProtocoloEntrega.
                this.DesabilitarCamposDocumentoEntregue(this._documento.ProtocoloEntrega);
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(this.MdiParent, "Erro", ex.Message, ex);
            }
        }

        /// <summary>
        /// When the manager reports no change, only an informative message appears. Otherwise the
        /// progress bar advances one step before Salvar and two after it, and the status strip
        /// controls are enabled during the save and disabled again on both the success and the
        /// error path. Salvar shows its own message and rethrows, so this catch still restores the
        /// status strip and reports the translated error.
        /// </summary>
        private void OnBttSalvarClick(object sender, EventArgs e)
        {
            if (!HouveAlteracao)
            {
                ExibirMensagens.Informacao(this.MdiParent, "", LiteralTraduzida("NAO_EXISTEM_DADOS_A_SEREM_SALVOS").DescricaoCompletaLiteral);
                return;
            }
            try
            {
                ((FormularioMdi)this.MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                ((FormularioMdi)this.MdiParent).toolStripProgressBar.PerformStep();

                this.Salvar();
                // A save also counts as successful when a deletion emptied the list, because
                // Salvar then persists without building an entity. The flag is reset so that the
                // next save commits the editor again.
                if (this._isFormValido || _isListFoiLimpa)
                {
                    this._isListFoiLimpa = false;

                    // Salvar rebuilt the grid and set _linhaSelecionada to -1, so loading the
                    // grid's selected row refills the editor from the reloaded list. With no
                    // selected row (index below zero), the editor stays as Salvar left it.
                    if (!(gvAdministrador.LinhaSelecionada < 0))
                    {
                        OnGridAdministradorDataGridRowSelected(this.gvAdministrador, new DataGridViewRowStateChangedEventArgs(this.gvAdministrador.DataGridView.Rows[gvAdministrador.LinhaSelecionada], DataGridViewElementStates.Selected));
                    }
                    // Clears the manager's flag and disables the save button until the next edit.
                    HouveAlteracao = false;

                    ExibirMensagens.Informacao(this.MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                }

                ((FormularioMdi)this.MdiParent).toolStripProgressBar.PerformStep();
                ((FormularioMdi)this.MdiParent).toolStripProgressBar.PerformStep();
                ((FormularioMdi)this.MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
            catch (Exception ex)
            {
                // ex.Message is used as a literal key for translation, the same way the validators
                // translate their exception messages.
                ExibirMensagens.Erro(this.MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                ((FormularioMdi)this.MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
        }

        #region Eventos TextBox
        
        /// <summary>
        /// Each Leave handler runs its field's Validar method only when _validacaoLigada is on,
        /// which FormularioCargoFuncao_Shown sets. Leave events raised while the form loads and
        /// fills itself therefore push no values and show no error icons.
        /// </summary>
        private void OnTextBoxNomeAuditorLeave(object sender, EventArgs e)
        {
            if(this._validacaoLigada)
                ValidarTextBoxNomeAuditor();
        }

        private void OnTextBoxIdadeMembroLeave(object sender, EventArgs e)
        {
            if (this._validacaoLigada)
                 ValidarTextBoxIdadeMembro();
        }

        private void OnTextBoxProfissaoMembroLeave(object sender, EventArgs e)
        {
            if (this._validacaoLigada)
                ValidarTextBoxProfissaoMembro();
        }

        private void OnTextBoxCpfLeave(object sender, EventArgs e)
        {
            if (this._validacaoLigada)
                ValidarTextBoxCpf();
        }

        private void OnTextBoxOutrosCargosLeave(object sender, EventArgs e)
        {
            if (this._validacaoLigada)
                ValidarTextBoxOutrosCargos();
        }

        private void OnComboOrgaoAdministrativoLeave(object sender, EventArgs e)
        {
            if (this._validacaoLigada)
                ValidarComboOrgaoAdministrativo();
        }

        private void OnComboCargoEletivoLeave(object sender, EventArgs e)
        {
            if (this._validacaoLigada)
                ValidarComboCargo();
        }

        private void OnComboEleitoPeloLeave(object sender, EventArgs e)
        {
            if (this._validacaoLigada)
                ValidarComboEleitoPelo();
        }

        private void OnTextBoxDataEleicaoLeave(object sender, EventArgs e)
        {
            if (this._validacaoLigada)
                ValidarTextBoxDataEleicao();
        }

        private void OnTextBoxDataPosseLeave(object sender, EventArgs e)
        {
            if (this._validacaoLigada)
                ValidarTextBoxDataPosse();
        }

        private void OnTextBoxPrazoMandatoLeave(object sender, EventArgs e)
        {
            if (this._validacaoLigada)
                ValidarTextBoxPrazoMandato();
        }

        private void OnTextBoxCargoFuncaoLeave(object sender, EventArgs e)
        {
            if (this._validacaoLigada)
                ValidarTextBoxCargoFuncao();
        }

        private void OnTextBoxCurriculoLeave(object sender, EventArgs e)
        {
            if (this._validacaoLigada)
                ValidarTextBoxCurriculo();
        }

        #region Eventos Validated de TextBox

        /// <summary>
        /// The Validated handlers re-run the Leave validation only when the control's text differs
        /// from the value the manager holds. A name left equal to the stored NomePessoa is skipped,
        /// while an edited name is validated and pushed again.
        /// </summary>
        private void OnTextBoxNomeAuditorValidated(object sender, EventArgs e)
        {
            if (this.txtNomeAuditor.Text != _gerenciador.RetornarPessoaMembro().NomePessoa)
            {
                OnTextBoxNomeAuditorLeave(sender, e);
            }
        }

        /// <summary>
        /// The age is compared as text against RetornarIdadeStr, the same string the row loader
        /// writes into the box, so an untouched loaded age matches.
        /// </summary>
        private void OnTextBoxIdadeMembroValidated(object sender, EventArgs e)
        {
            if (this.mtxtIdadeMembro.Text != _gerenciador.RetornarIdadeStr())
            {
                OnTextBoxIdadeMembroLeave(sender, e);
            }
        }

        private void OnTextBoxProfissaoMembroValidated(object sender, EventArgs e)
        {
            if (this.txtProfissaoMembro.Text != _gerenciador.RetornarDescricaoProfissao())
            {
                OnTextBoxProfissaoMembroLeave(sender, e);
            }
        }

        /// <summary>
        /// The designer sets the CPF box to ExcludePromptAndLiterals, so its Text holds only the
        /// typed digits, without dots or dash, when compared with IdentificacaoPessoa.
        /// </summary>
        private void OnTextBoxCpfValidated(object sender, EventArgs e)
        {
            if (this.mtxtCpf.Text != _gerenciador.RetornarPessoaMembro().IdentificacaoPessoa)
            {
                OnTextBoxCpfLeave(sender, e);
            }
        }

        private void OnTextBoxCargoFuncaoValidated(object sender, EventArgs e)
        {
            if (this.txtCargoFuncao.Text != _gerenciador.RetornarDescricaoOutroCargoFuncaoExercida())
            {
                OnTextBoxCargoFuncaoLeave(sender, e);
            }
        }

        /// <summary>
        /// The combo Validated handlers compare the selected item's Numero with the code stored in
        /// the manager. They also guard against a manager that doesn't exist yet and against an
        /// empty selection; with nothing selected, no revalidation happens.
        /// </summary>
        private void OnComboOrgaoAdministrativoValidated(object sender, EventArgs e)
        {
            if (this._gerenciador != null && this.cmbOrgaoAdministrativo.SelectedItem != null && !(((ComboEspelho)this.cmbOrgaoAdministrativo.SelectedItem).Numero == this._gerenciador.RetornarCodTipoOrgaoAdministracao()))
            {
                OnComboOrgaoAdministrativoLeave(sender, e);
            }
        }

        private void OnComboEleitoPeloValidated(object sender, EventArgs e)
        {
            if (this._gerenciador != null && this.cmbEleitoPelo.SelectedItem != null && !(((ComboEspelho)this.cmbEleitoPelo.SelectedItem).Numero == this._gerenciador.RetornarCodEleitoPeloControlador()))
            {
                OnComboEleitoPeloLeave(sender, e);
            }
        }

        private void OnComboCargoEletivoValidated(object sender, EventArgs e)
        {
            if (this._gerenciador != null && this.cmbCargoEletivo.SelectedItem != null && !(((ComboEspelho)this.cmbCargoEletivo.SelectedItem).Numero == this._gerenciador.RetornarCodTipoOrgaoFuncaoExercida()))
            {
                OnComboCargoEletivoLeave(sender, e);
            }
        }

        /// <summary>
        /// The masked date text is compared with the manager's date string, so a loaded date
        /// revalidates only after it has been edited.
        /// </summary>
        private void OnTextBoxDataEleicaoValidated(object sender, EventArgs e)
        {
            if (this.mtxtDataEleicao.Text != _gerenciador.RetornarDataEleicao())
            {
                OnTextBoxDataEleicaoLeave(sender, e);
            }
        }

        private void OnTextBoxDataPosseValidated(object sender, EventArgs e)
        {
            if (this.mtxtDataPosse.Text != _gerenciador.RetornarDataPosse())
            {
                OnTextBoxDataPosseLeave(sender, e);
            }
        }

        private void OnTextBoxPrazoMandatoValidated(object sender, EventArgs e)
        {
            if (this.txtPrazoMandato.Text != _gerenciador.RetonarPrazoMandato())
            {
                OnTextBoxPrazoMandatoLeave(sender, e);
            }
        }

        private void OnTextBoxOutrosCargosValidated(object sender, EventArgs e)
        {
            if (this.txtOutrosCargos.Text != _gerenciador.RetornarDescricaoCargoFuncaoExercida())
            {
                OnTextBoxOutrosCargosLeave(sender, e);
            }
        }

        private void OnTextBoxCurriculoValidated(object sender, EventArgs e)
        {
            if (this.txtCurriculo.Text != _gerenciador.RetornarDescricaoCv())
            {
                OnTextBoxCurriculoLeave(sender, e);
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Only cargo codes 19, 29 and 39 enable the free-text cargo field. Any other code, or no
        /// selection at all, disables the field and empties it: picking an item with Numero 29
        /// enables it, while one with Numero 20 disables it and drops the typed text. The manager's
        /// copy is not touched here; the empty text reaches it on the next validation of that
        /// field.
        /// </summary>
        private void OnComboCargoSelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbCargoEletivo.SelectedItem != null && ( (((ComboEspelho)this.cmbCargoEletivo.SelectedItem).Numero == 19 || 
                                                           ((ComboEspelho)this.cmbCargoEletivo.SelectedItem).Numero == 29) ||
                                                           ((ComboEspelho)this.cmbCargoEletivo.SelectedItem).Numero == 39) )
            {
               this.txtCargoFuncao.Enabled = true;
            }
            else
            {
                this.txtCargoFuncao.Enabled = false;
                this.txtCargoFuncao.Text = string.Empty;
            }
        }

        /// <summary>
        /// Choosing an organ reloads the cargo combo with that organ's cargos. Clearing the organ
        /// selection (SelectedItem null) leaves the current cargo items in place. The row loader
        /// relies on this handler by setting the organ before it sets the cargo.
        /// </summary>
        private void OnComboOrgaoAdministrativoSelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbOrgaoAdministrativo.SelectedItem != null)
            {
                this.cmbCargoEletivo.Items.Clear();
                this.PopulaTipoCargo(((ComboEspelho)this.cmbOrgaoAdministrativo.SelectedItem).Numero);
            }
        }

        /// <summary>
        /// Commits the editor into the in-memory list. _salvandoGrid makes the row handler reload
        /// even when the index hasn't changed. RetornaEntidadeValidada runs every field validator
        /// and builds the entity from the manager's values, not from the controls.
        /// </summary>
        private void OnGridAdministradorBotaoSalvarClick(object sender, EventArgs e)
        {
            this._salvandoGrid = true;
            AdministradorMembroConselhoFiscal administrador = null;
            administrador = this.RetornaEntidadeValidada();

            // Only a missing name together with a missing CPF stops the entry here; the list, the
            // grid and the change flag are then left as they were.
            if((String.IsNullOrEmpty(administrador.PessoaMembro.NomePessoa)) && 
                ( String.IsNullOrEmpty(administrador.PessoaMembro.IdentificacaoPessoa)))
            {
                return;
            }

            if (administrador != null)
            {
                // -1 in _linhaSelecionada marks a new entry, which is appended and becomes the
                // selected row. Example: with 3 stored rows, the new one gets index 3. The list is
                // no longer empty, so Salvar commits the editor again.
                if (this.IsNewItem())
                {
                    this._lstAdministrador.Add(administrador);
                    this._isListFoiLimpa = false;

                    this._linhaSelecionada = this._lstAdministrador.Count - 1;
                }
                else
                {
                    // realizando update pela grid pelo extend 
                    administrador.Numero = this._lstAdministrador[_linhaSelecionada].Numero;
                    // Replacing the item in place keeps the list order, so the entry keeps its
                    // grid row index after AtualizaGrid.
                    this._lstAdministrador[_linhaSelecionada] = administrador;
                }

                // Rebuilds all rows from the list, then reselects the saved row so that the grid
                // and _linhaSelecionada point at the same entry.
                this.AtualizaGrid();
                this.gvAdministrador.SelecionarItem(this._linhaSelecionada);
                // Marks the form as changed and enables the save button; nothing is persisted
                // until Salvar runs.
                this.HouveAlteracao = true;

                if (this._lstAdministrador.Count > 0)
                {
                    // Loads the reselected row into the editor. Because _salvandoGrid is still
                    // true, the handler does this even though the index equals _linhaSelecionada,
                    // so the editor is refilled from the stored entity.
                    OnGridAdministradorDataGridRowSelected(this.gvAdministrador, new DataGridViewRowStateChangedEventArgs(this.gvAdministrador.DataGridView.Rows[gvAdministrador.LinhaSelecionada], DataGridViewElementStates.Selected));
                }

                // Runs after the reload, which copied the entity into the manager through
                // CopiarEntidade.
                _gerenciador.LimparPessoaMembro();
            }

            this._salvandoGrid = false;
        }

        /// <summary>
        /// Clears the editor and the manager's person data, then marks the editor as a new entry so
        /// that the next grid save appends instead of replacing.
        /// </summary>
        private void OnGridAdministradorBotaoIncluirClick(object sender, EventArgs e)
        {
            this.LimpaCampos();
            this._linhaSelecionada = -1;
        }

        private void OnGridAdministradorBotaoExcluirClick(object sender, EventArgs e)
        {
            // Removes the entry at _linhaSelecionada, so a stored row must be loaded first; with
            // -1, RemoveAt throws ArgumentOutOfRangeException.
            this._lstAdministrador.RemoveAt(this._linhaSelecionada);

            this.LimpaCampos();

            // Enables saving both directly and through HouveAlteracao, because a deletion is a
            // change even though no field was edited.
            this.bttSalvar.Enabled = true;
            this.HouveAlteracao = true;


            // Emptying the list sets _isListFoiLimpa, so Salvar persists the empty list without
            // first committing the cleared editor as a new entry.
            if (this._lstAdministrador.Count == 0) 
            {
              this._isListFoiLimpa = true;
              this._linhaSelecionada = -1;
            }  

            // After deleting an index k above zero, the previous row k-1 is loaded. With 3
            // entries, deleting index 2 leaves 2 entries, and since 2 > 1 and 2 > 0, row 1 is
            // shown. Deleting index 0 fails the k > 0 test and falls through to the grid's own
            // selection.
            if (this._lstAdministrador.Count > this._linhaSelecionada - 1 && this._linhaSelecionada > 0)
            {
                OnGridAdministradorDataGridRowSelected(this.gvAdministrador, new DataGridViewRowStateChangedEventArgs(this.gvAdministrador.DataGridView.Rows[this._linhaSelecionada - 1], DataGridViewElementStates.Selected));
            }
            else if (!(gvAdministrador.LinhaSelecionada < 0))
            {
                // The fields were cleared, so the grid's row loads even where it has the deleted row's index.
                this._linhaSelecionada = -1;
                OnGridAdministradorDataGridRowSelected(this.gvAdministrador, new DataGridViewRowStateChangedEventArgs(this.gvAdministrador.DataGridView.Rows[gvAdministrador.LinhaSelecionada], DataGridViewElementStates.Selected));
            }
            else
            {
                // There is neither a previous row nor a grid selection, so the editor stays empty.
                this.LimpaCampos();
            }
        }

        /// <summary>
        /// Loads the chosen entry into the editor. Rows already loaded are skipped unless a grid
        /// save is in progress. Every control is cleared first, and the emptied cargo is pushed
        /// through its Leave validation (when validation is on) before its error icon is removed,
        /// so the cleared state does not show as an error.
        /// </summary>
        private void OnGridAdministradorDataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            try
            {
                if (this._linhaSelecionada != e.Row.Index || this._salvandoGrid)
                {
                    this.cmbCargoEletivo.SelectedIndex = -1;
                    this.OnComboCargoEletivoLeave(this.cmbCargoEletivo, EventArgs.Empty);
                    this.ProvedorErro.SetError(this.cmbCargoEletivo, string.Empty);
                    this.cmbEleitoPelo.SelectedIndex = -1;
                    this.cmbOrgaoAdministrativo.SelectedIndex = -1;
                    this.mtxtCpf.Text = string.Empty;
                    this.mtxtDataEleicao.Text = string.Empty;
                    this.mtxtDataPosse.Text = string.Empty;
                    this.mtxtIdadeMembro.Text = string.Empty;
                    this.txtCargoFuncao.Text = string.Empty;
                    this.txtNomeAuditor.Text = string.Empty;
                    this.txtOutrosCargos.Text = string.Empty;
                    this.txtPrazoMandato.Text = string.Empty;
                    this.txtCurriculo.Text = string.Empty;
                    this.txtProfissaoMembro.Text = string.Empty;

                    // Stored before loading, so a repeated event for the same row is skipped. An
                    // index past the end of the list leaves the editor empty.
                    this._linhaSelecionada = e.Row.Index;

                    if (!(this._linhaSelecionada == -1))
                    {
                        if (this._lstAdministrador != null && this._lstAdministrador.Count > this._linhaSelecionada)
                        {
                            // The manager takes the entry's values first, and the text boxes below
                            // read them back from it. The manager and the editor therefore match,
                            // and the Validated handlers find no difference.
                            this._gerenciador.CopiarEntidade(this._lstAdministrador[this._linhaSelecionada]);

                            // The organ must be set before the cargo. Selecting an organ fires its
                            // SelectedIndexChanged, which replaces the cargo items, and the cargo
                            // lookup on the next line searches those new items. Selecting the
                            // cargo also enables or disables the free-text cargo field.
                            this.cmbOrgaoAdministrativo.SelectedItem = this.RetornaItemEspelho(this._lstAdministrador[this._linhaSelecionada].CodTipoOrgaoAdministracao, this.cmbOrgaoAdministrativo);
                            this.cmbCargoEletivo.SelectedItem = this.RetornaItemEspelho(this._lstAdministrador[this._linhaSelecionada].CodTipoOrgaoFuncaoExercida, this.cmbCargoEletivo);
                            this.cmbEleitoPelo.SelectedItem = this.RetornaItemEspelho(this._lstAdministrador[this._linhaSelecionada].CodEleitoPeloControlador, this.cmbEleitoPelo);

                            this.mtxtCpf.Text = this._gerenciador.RetornarPessoaMembro().IdentificacaoPessoa;
                            // Stored dates are reformatted through ConfiguraData, so a date that
                            // doesn't parse becomes empty text.
                            this.mtxtDataEleicao.Text = ConfiguraData(this._gerenciador.RetornarDataEleicao());
                            this.mtxtDataPosse.Text = ConfiguraData(this._gerenciador.RetornarDataPosse());
                            this.mtxtIdadeMembro.Text = this._gerenciador.RetornarIdadeStr();
                            this.txtCargoFuncao.Text = this._gerenciador.RetornarDescricaoCargoFuncaoExercida();
                            this.txtNomeAuditor.Text = this._gerenciador.RetornarPessoaMembro().NomePessoa;
                            this.txtOutrosCargos.Text = this._gerenciador.RetornarDescricaoOutroCargoFuncaoExercida();
                            this.txtPrazoMandato.Text = this._gerenciador.RetonarPrazoMandato();
                            this.txtProfissaoMembro.Text = this._gerenciador.RetornarDescricaoProfissao();
                            this.txtCurriculo.Text = this._gerenciador.RetornarDescricaoCv();

                            // Revalidates both dates so that their error icons match the loaded
                            // values. Before Shown turns validation on, these calls do nothing.
                            this.OnTextBoxDataEleicaoLeave(this.mtxtDataEleicao, EventArgs.Empty);
                            this.OnTextBoxDataPosseLeave(this.mtxtDataPosse, EventArgs.Empty);
                        }
                    }
                }

                // Runs after every load, because selecting a cargo can re-enable the free-text
                // cargo field.
                this.DesabilitarCamposDocumentoEntregue(this._documento.ProtocoloEntrega);
            }
            catch (Exception ex)
            {
                // An error while loading a row is reported, and the editor keeps whatever was
                // filled in before the error.
                ExibirMensagens.Erro(this.MdiParent, "Erro", ex.Message, ex);
            }
        }

        /// <summary>
        /// The validators share one pattern. Each clears its field's error icon, then hands the
        /// trimmed text to the manager, which throws if it rejects the value. ValorInvalidoExcecao
        /// empties the box and shows the translated message. TamanhoInvalidoExcecao keeps the text
        /// and shows the translated message. Any other exception shows its raw message. The method
        /// returns true only when the manager accepted the value.
        /// </summary>
        private Boolean ValidarTextBoxNomeAuditor()
        {
            this.ProvedorErro.SetError(this.txtNomeAuditor, string.Empty);

            bool isValido = false;

            try
            {
                this._gerenciador.AtribuirNome(this.txtNomeAuditor.Text.Trim());
                isValido = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                this.txtNomeAuditor.Text = string.Empty;
                this.ProvedorErro.SetError(this.txtNomeAuditor, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                this.ProvedorErro.SetError(this.txtNomeAuditor, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                this.ProvedorErro.SetError(this.txtNomeAuditor, ex.Message);
            }

            return isValido;
        }

        /// <summary>
        /// Same pattern for the age. The text is trimmed before the manager reads it, so " 42 "
        /// arrives as "42".
        /// </summary>
        private Boolean ValidarTextBoxIdadeMembro()
        {
            this.ProvedorErro.SetError(this.mtxtIdadeMembro, string.Empty);

            bool isValido = false;

            try
            {
                this._gerenciador.AtribuirIdade(this.mtxtIdadeMembro.Text.Trim());
                isValido = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                this.mtxtIdadeMembro.Text = string.Empty;
                this.ProvedorErro.SetError(this.mtxtIdadeMembro, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                this.ProvedorErro.SetError(this.mtxtIdadeMembro, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                this.ProvedorErro.SetError(this.mtxtIdadeMembro, ex.Message);
            }

            return isValido;
        }

        /// <summary>
        /// Same pattern for the profession text, which the designer limits to 100 characters.
        /// </summary>
        private Boolean ValidarTextBoxProfissaoMembro()
        {
            this.ProvedorErro.SetError(this.txtProfissaoMembro, string.Empty);

            bool isValido = false;

            try
            {
                this._gerenciador.AtribuirProfissao(this.txtProfissaoMembro.Text.Trim());
                isValido = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                this.txtProfissaoMembro.Text = string.Empty;
                this.ProvedorErro.SetError(this.txtProfissaoMembro, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                this.ProvedorErro.SetError(this.txtProfissaoMembro, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                this.ProvedorErro.SetError(this.txtProfissaoMembro, ex.Message);
            }

            return isValido;
        }

        /// <summary>
        /// The CPF reaches the manager without mask literals because of the TextMaskFormat set in
        /// the designer; an empty mask gives an empty string.
        /// </summary>
        private Boolean ValidarTextBoxCpf()
        {
            this.ProvedorErro.SetError(this.mtxtCpf, string.Empty);

            bool isValido = false;

            try
            {
                _gerenciador.AtribuirCpf(this.mtxtCpf.Text.Trim());
                isValido = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                this.mtxtCpf.Text = string.Empty;
                this.ProvedorErro.SetError(this.mtxtCpf, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                this.ProvedorErro.SetError(this.mtxtCpf, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                this.ProvedorErro.SetError(this.mtxtCpf, ex.Message);
            }

            return isValido;
        }

        /// <summary>
        /// When the cargo combo has disabled and emptied this field, an empty string is handed
        /// over.
        /// </summary>
        private Boolean ValidarTextBoxCargoFuncao()
        {
            this.ProvedorErro.SetError(this.txtCargoFuncao, string.Empty);

            bool isValido = false;

            try
            {
                this._gerenciador.AtribuirDescricaoCargoFuncaoExercida(this.txtCargoFuncao.Text.Trim());
                isValido = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                this.txtCargoFuncao.Text = string.Empty;
                this.ProvedorErro.SetError(this.txtCargoFuncao, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                this.ProvedorErro.SetError(this.txtCargoFuncao, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                this.ProvedorErro.SetError(this.txtCargoFuncao, ex.Message);
            }

            return isValido;
        }

        /// <summary>
        /// With no selection, a blank ComboEspelho passes code 0, so the manager decides whether 0
        /// is accepted. A ValorInvalidoExcecao clears the combo's selection instead of emptying any
        /// text.
        /// </summary>
        private Boolean ValidarComboOrgaoAdministrativo()
        {
            this.ProvedorErro.SetError(this.cmbOrgaoAdministrativo, string.Empty);

            bool isValido = false;
            ComboEspelho comboEspelho = new ComboEspelho();

            try
            {
                if (this.cmbOrgaoAdministrativo.SelectedItem != null)
                {
                    comboEspelho = (ComboEspelho)this.cmbOrgaoAdministrativo.SelectedItem;
                }
                this._gerenciador.AtribuirCodTipoOrgaoAdministracao(comboEspelho.Numero);
                isValido = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                this.cmbOrgaoAdministrativo.SelectedIndex = -1;
                this.ProvedorErro.SetError(this.cmbOrgaoAdministrativo, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                this.ProvedorErro.SetError(this.cmbOrgaoAdministrativo, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                this.ProvedorErro.SetError(this.cmbOrgaoAdministrativo, ex.Message);
            }

            return isValido;
        }

        /// <summary>
        /// Same combo pattern for the elected-by code, with code 0 when nothing is selected.
        /// </summary>
        private Boolean ValidarComboEleitoPelo()
        {
            this.ProvedorErro.SetError(this.cmbEleitoPelo, string.Empty);

            bool isValido = false;
            ComboEspelho comboEspelho = new ComboEspelho();

            try
            {
                if (this.cmbEleitoPelo.SelectedItem != null)
                {
                    comboEspelho = (ComboEspelho)this.cmbEleitoPelo.SelectedItem;
                }
                this._gerenciador.AtribuirCodEleitoPeloControlador(comboEspelho.Numero);
                isValido = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                this.cmbEleitoPelo.SelectedIndex = -1;
                this.ProvedorErro.SetError(this.cmbEleitoPelo, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                this.ProvedorErro.SetError(this.cmbEleitoPelo, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                this.ProvedorErro.SetError(this.cmbEleitoPelo, ex.Message);
            }

            return isValido;
        }

        /// <summary>
        /// Same combo pattern for the cargo code. Clearing the selection here also fires the cargo
        /// handler, which disables and empties the free-text cargo field.
        /// </summary>
        private Boolean ValidarComboCargo()
        {
            this.ProvedorErro.SetError(this.cmbCargoEletivo, string.Empty);

            bool isValido = false;
            ComboEspelho comboEspelho = new ComboEspelho();

            try
            {
                if (this.cmbCargoEletivo.SelectedItem != null)
                {
                    comboEspelho = (ComboEspelho)this.cmbCargoEletivo.SelectedItem;
                }
                this._gerenciador.AtribuirCodTipoOrgaoFuncaoExercida(comboEspelho.Numero);
                isValido = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                this.cmbCargoEletivo.SelectedIndex = -1;
                this.ProvedorErro.SetError(this.cmbCargoEletivo, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                this.ProvedorErro.SetError(this.cmbCargoEletivo, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                this.ProvedorErro.SetError(this.cmbCargoEletivo, ex.Message);
            }

            return isValido;
        }

        /// <summary>
        /// The box's own Validar check runs first, and its exceptions go to the same catch blocks;
        /// only after it passes is the trimmed masked text handed to the manager. Unlike the plain
        /// text validators, a ValorInvalidoExcecao leaves the entered date in place so it can be
        /// corrected.
        /// </summary>
        private Boolean ValidarTextBoxDataEleicao()
        {
            this.ProvedorErro.SetError(this.mtxtDataEleicao, string.Empty);

            bool isValido = false;

            try
            {
                this.mtxtDataEleicao.Validar(true, false);
                this._gerenciador.AtribuirDataEleicao(this.mtxtDataEleicao.Text.Trim());
                isValido = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                this.ProvedorErro.SetError(this.mtxtDataEleicao, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                this.ProvedorErro.SetError(this.mtxtDataEleicao, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                this.ProvedorErro.SetError(this.mtxtDataEleicao, ex.Message);
            }

            return isValido;
        }

        /// <summary>
        /// Same sequence as for the election date: the control's check first, then the manager.
        /// </summary>
        private Boolean ValidarTextBoxDataPosse()
        {
            this.ProvedorErro.SetError(this.mtxtDataPosse, string.Empty);

            bool isValido = false;

            try
            {
                this.mtxtDataPosse.Validar(true, false);
                this._gerenciador.AtribuirDataPosse(this.mtxtDataPosse.Text.Trim());
                isValido = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                this.ProvedorErro.SetError(this.mtxtDataPosse, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                this.ProvedorErro.SetError(this.mtxtDataPosse, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                this.ProvedorErro.SetError(this.mtxtDataPosse, ex.Message);
            }

            return isValido;
        }

        /// <summary>
        /// The term is free text of up to 100 characters in the designer, and the manager decides
        /// what it accepts.
        /// </summary>
        private Boolean ValidarTextBoxPrazoMandato()
        {
            this.ProvedorErro.SetError(this.txtPrazoMandato, string.Empty);

            bool isValido = false;

            try
            {
                this._gerenciador.AtribuirPrazoMandato(this.txtPrazoMandato.Text.Trim());
                isValido = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                this.txtPrazoMandato.Text = string.Empty;
                this.ProvedorErro.SetError(this.txtPrazoMandato, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                this.ProvedorErro.SetError(this.txtPrazoMandato, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                this.ProvedorErro.SetError(this.txtPrazoMandato, ex.Message);
            }

            return isValido;
        }

        /// <summary>
        /// The other-positions text allows up to 1000 characters in the designer; a longer value
        /// can still come back from the manager as TamanhoInvalidoExcecao.
        /// </summary>
        private Boolean ValidarTextBoxOutrosCargos()
        {
            this.ProvedorErro.SetError(this.txtOutrosCargos, string.Empty);

            bool isValido = false;

            try
            {
                this._gerenciador.AtribuirDescricaoOutroCargoFuncaoExercida(this.txtOutrosCargos.Text.Trim());
                isValido = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                this.txtOutrosCargos.Text = string.Empty;
                this.ProvedorErro.SetError(this.txtOutrosCargos, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                this.ProvedorErro.SetError(this.txtOutrosCargos, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                this.ProvedorErro.SetError(this.txtOutrosCargos, ex.Message);
            }

            return isValido;
        }

        /// <summary>
        /// The curriculum box allows up to 4000 characters in the designer; a rejection keeps or
        /// empties the text by the same exception rules as the other fields.
        /// </summary>
        private Boolean ValidarTextBoxCurriculo()
        {
            this.ProvedorErro.SetError(this.txtCurriculo, string.Empty);

            bool isValido = false;

            try
            {
                this._gerenciador.AtribuirDescricaoCv(this.txtCurriculo.Text.Trim());
                isValido = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                this.txtCurriculo.Text = string.Empty;
                this.ProvedorErro.SetError(this.txtCurriculo, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                this.ProvedorErro.SetError(this.txtCurriculo, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                this.ProvedorErro.SetError(this.txtCurriculo, ex.Message);
            }

            return isValido;
        }

        /// <summary>
        /// Turns the manager's organ-type domain entries into combo items, pairing
        /// DescricaoOpcaoDominio as the text with Dominio.CodigoOpcao as the code. A null result
        /// gives an empty list. The direct cast requires a List&lt;DetalheDominio&gt;; any other
        /// IList type throws InvalidCastException.
        /// </summary>
        private List<ComboEspelho> RetornaTipoOrgao()
        {
            List<DetalheDominio> lstTipos = null;
            List<ComboEspelho> lstTipoOrgao = new List<ComboEspelho>();

            lstTipos = (List<DetalheDominio>)this._gerenciador.ListarTipoOrgao();

            if (lstTipos != null)
            {
                foreach (DetalheDominio orgao in lstTipos)
                {
                    lstTipoOrgao.Add(new ComboEspelho(orgao.DescricaoOpcaoDominio, orgao.Dominio.CodigoOpcao));
                }
            }

            return lstTipoOrgao;
        }

        /// <summary>
        /// Refills the organ combo. DisplayMember and ValueMember name ComboEspelho's properties,
        /// so renaming those properties breaks the display. The catch only rethrows, which leaves
        /// the error to OnFormLoad.
        /// </summary>
        private void PopulaTipoOrgao()
        {
            try
            {
                this.cmbOrgaoAdministrativo.Items.Clear();

                List<ComboEspelho> lstTipoOrgao = this.RetornaTipoOrgao();

                foreach (ComboEspelho combo in lstTipoOrgao)
                {
                    this.cmbOrgaoAdministrativo.Items.Add(combo);
                }

                this.cmbOrgaoAdministrativo.DisplayMember = "Descricao";
                this.cmbOrgaoAdministrativo.ValueMember = "Numero";

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same mapping as RetornaTipoOrgao, but for the cargos listed under the given organ code.
        /// </summary>
        private List<ComboEspelho> RetornaTipoCargo(int codTipoOrgao)
        {
            List<DetalheDominio> lstTipos = null;
            List<ComboEspelho> lstTipoCargo = new List<ComboEspelho>(); 

            lstTipos = (List<DetalheDominio>)this._gerenciador.ListarCargoOcupado(codTipoOrgao);

            if (lstTipos != null)
            {
                foreach (DetalheDominio cargo in lstTipos)
                {
                    lstTipoCargo.Add(new ComboEspelho(cargo.DescricaoOpcaoDominio, cargo.Dominio.CodigoOpcao));
                }
            }

            return lstTipoCargo;
        }

        /// <summary>
        /// Replaces the cargo items with those of one organ. It is called by the organ combo
        /// handler and, once per entry, by AtualizaGrid, so after a grid rebuild the combo holds
        /// the cargos of the last entry's organ.
        /// </summary>
        private void PopulaTipoCargo(int codTipoOrgao)
        {
            try
            {
                this.cmbCargoEletivo.Items.Clear();
                int cmbCargoSelecionado = 0;

                if (this.cmbCargoEletivo.SelectedItem != null)
                {
                    cmbCargoSelecionado = this.cmbCargoEletivo.SelectedIndex;
                }

                List<ComboEspelho> lstTipoCargo = this.RetornaTipoCargo(codTipoOrgao);

                foreach (ComboEspelho combo in lstTipoCargo)
                {
                    this.cmbCargoEletivo.Items.Add(combo);
                }

                if (cmbCargoSelecionado != 0 && this.cmbCargoEletivo.Items.Count > cmbCargoSelecionado)
                {
                    this.cmbCargoEletivo.SelectedIndex = cmbCargoSelecionado;
                }

                this.cmbCargoEletivo.DisplayMember = "Descricao";
                this.cmbCargoEletivo.ValueMember = "Numero";
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same mapping for the elected-by options, which don't depend on any other selection.
        /// </summary>
        private List<ComboEspelho> RetornaFoiEleitoControlador()
        {
            List<DetalheDominio> lstTipos = null;
            List<ComboEspelho> lstFoiEleitoControlador = new List<ComboEspelho>(); 

            lstTipos = (List<DetalheDominio>)this._gerenciador.ListarEleitoPeloControlador();
            
            if (lstTipos != null)
            {
                foreach (DetalheDominio eleito in lstTipos)
                {
                    lstFoiEleitoControlador.Add(new ComboEspelho(eleito.DescricaoOpcaoDominio, eleito.Dominio.CodigoOpcao));
                }
            }

            return lstFoiEleitoControlador;
        }

        /// <summary>
        /// Filled once at load, since its items, unlike the cargo list, don't change with other
        /// selections.
        /// </summary>
        private void PopulaFoiEleitoControlador()
        {
            try
            {
                this.cmbEleitoPelo.Items.Clear();

                List<ComboEspelho> lstFoiEleitoControlador = this.RetornaFoiEleitoControlador();

                foreach (ComboEspelho combo in lstFoiEleitoControlador)
                {
                    this.cmbEleitoPelo.Items.Add(combo);
                }

                this.cmbEleitoPelo.DisplayMember = "Descricao";
                this.cmbEleitoPelo.ValueMember = "Numero";
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the first item whose Numero equals the code. When none matches, it returns a new
        /// blank ComboEspelho (empty text, code 0), which is not one of the combo's items. Every
        /// item is cast to ComboEspelho, so the combo must contain only that type.
        /// </summary>
        private ComboEspelho RetornaItemEspelho(int numero, ComboBox combo)
        {
            ComboEspelho retorno = new ComboEspelho();

            if (combo.Items != null)
            {
                foreach (ComboEspelho itemEspelho in combo.Items) 
                {
                    if (itemEspelho.Numero == numero)
                    {
                        retorno = itemEspelho;
                        break;
                    }
                }
            }

            return retorno;
        }

        /// <summary>
        /// Clears every editor control and the manager's person data. Resetting the cargo combo
        /// fires its handler, which disables and empties the free-text cargo field. Resetting the
        /// organ combo leaves the cargo items loaded. _linhaSelecionada is not changed, so callers
        /// set it themselves.
        /// </summary>
        private void LimpaCampos()
        {
            this.cmbCargoEletivo.SelectedIndex = -1;
            this.cmbEleitoPelo.SelectedIndex = -1;
            this.cmbOrgaoAdministrativo.SelectedIndex = -1;
            this.mtxtCpf.Text = string.Empty;
            this.mtxtDataEleicao.Text = string.Empty;
            this.mtxtDataPosse.Text = string.Empty;
            this.mtxtIdadeMembro.Text = string.Empty;
            this.txtCargoFuncao.Text = string.Empty;
            this.txtNomeAuditor.Text = string.Empty;
            this.txtOutrosCargos.Text = string.Empty;
            this.txtPrazoMandato.Text = string.Empty;
            this.txtCurriculo.Text = string.Empty;
            this.txtProfissaoMembro.Text = string.Empty;
            this._gerenciador.LimparPessoaMembro();
        }

        /// <summary>
        /// True for the -1 marker set by the include button, by a deletion that empties the list,
        /// by Salvar and at load.
        /// </summary>
        private Boolean IsNewItem()
        {
            return (this._linhaSelecionada == -1);
        }

        /// <summary>
        /// Runs all thirteen field validators, cargo first, so that the manager holds every editor
        /// value. It then builds a fresh entity from the manager's getters. The entity carries the
        /// current document but no Numero; the grid save handler copies that in when it replaces an
        /// existing entry.
        /// </summary>
        private AdministradorMembroConselhoFiscal RetornaEntidadeValidada()
        {
            AdministradorMembroConselhoFiscal retorno = null;
            bool isValido1 = true, isValido2 = true, isValido3 = true, isValido4 = true, isValido5 = true;
            bool isValido6 = true, isValido7 = true, isValido8 = true, isValido9 = true, isValido10  = true;
            bool isValido11 = true, isValido12 = true, isValido13 = true;

            isValido3 = this.ValidarComboCargo();
            isValido1 = this.ValidarComboOrgaoAdministrativo();
            isValido2 = this.ValidarComboEleitoPelo();
            isValido4 = this.ValidarTextBoxCargoFuncao();
            isValido5 = this.ValidarTextBoxCpf();
            isValido6 = this.ValidarTextBoxDataEleicao();
            isValido7 = this.ValidarTextBoxDataPosse();
            isValido8 = this.ValidarTextBoxIdadeMembro();
            isValido9 = this.ValidarTextBoxNomeAuditor();
            isValido10 = this.ValidarTextBoxCurriculo();
            isValido11 = this.ValidarTextBoxOutrosCargos();
            isValido12 = this.ValidarTextBoxPrazoMandato();
            isValido13 = this.ValidarTextBoxProfissaoMembro();

            retorno = new AdministradorMembroConselhoFiscal();
            retorno.Documento = _documento;
            retorno.CodTipoOrgaoFuncaoExercida = this._gerenciador.RetornarCodTipoOrgaoFuncaoExercida();
            retorno.CodTipoOrgaoAdministracao = this._gerenciador.RetornarCodTipoOrgaoAdministracao();
            retorno.CodEleitoPeloControlador = this._gerenciador.RetornarCodEleitoPeloControlador();
            
            // AtualizaGrid shows a date equal to DateTime.MinValue as empty, so the manager's
            // unset dates stay blank in the grid.
            retorno.DataEleicao = this._gerenciador.RetornarDataEleicaoDt();
            retorno.DataPosse = this._gerenciador.RetornarDataPosseDt();
            retorno.DescricaoCargoFuncaoExercida = this._gerenciador.RetornarDescricaoCargoFuncaoExercida();
            retorno.DescricaoOutroCargoFuncaoExercida = this._gerenciador.RetornarDescricaoOutroCargoFuncaoExercida();
            retorno.DescricaoCv = this._gerenciador.RetornarDescricaoCv();
            retorno.DescricaoProfissao = this._gerenciador.RetornarDescricaoProfissao();
            retorno.Idade = this._gerenciador.RetornarIdade();
            retorno.PessoaMembro = this._gerenciador.RetornarPessoaMembro();
            retorno.PrazoMandato = this._gerenciador.RetonarPrazoMandato();
            
            // Set once the entity is built; Salvar and the save button read it afterwards.
            this._isFormValido = true;

            return retorno;
        }

        /// <summary>
        /// Reverse lookup from a code to its display text in the combo's current items. It returns
        /// an empty string when the code is absent, for example a cargo that isn't listed under the
        /// combo's current organ.
        /// </summary>
        private string RetornaDescricaoDoEspelho(int numero, ComboBox cmb)
        {
            string retorno = string.Empty;

            foreach (ComboEspelho comboEspelho in cmb.Items)
            {
                if (comboEspelho.Numero == numero)
                {
                    retorno = comboEspelho.Descricao;
                    break;
                }
            }

            return retorno;
        }

        /// <summary>
        /// Rebuilds the grid rows from the list; a null list leaves the grid untouched. An empty
        /// list still replaces the data source, which removes old rows.
        /// </summary>
        private void AtualizaGrid()
        {
            BindingList<GridEspelho> lstAdministrador = null;
            if (this._lstAdministrador != null)
            {
                lstAdministrador = new BindingList<GridEspelho>();

                foreach (AdministradorMembroConselhoFiscal administrador in this._lstAdministrador)
                {
                    // The cargo items depend on the organ, so they are reloaded for each entry
                    // before its cargo description is looked up below.
                    this.PopulaTipoCargo(administrador.CodTipoOrgaoAdministracao);

                    string dataEleicao = string.Empty;
                    string dataPosse = string.Empty;

                    if (administrador.DataEleicao != DateTime.MinValue)
                    {
                        dataEleicao = Funcoes.FormatarDataDDMMAAAA(administrador.DataEleicao);
                    }

                    if (administrador.DataPosse != DateTime.MinValue)
                    {
                        dataPosse = Funcoes.FormatarDataDDMMAAAA(administrador.DataPosse);
                    }


                    // The arguments are positional and must follow the GridEspelho constructor
                    // order. DescricaoCargoFuncaoExercida fills the DescricaoOutrosCargosEletivos
                    // column, headed by lblCargoFuncao, and DescricaoOutroCargoFuncaoExercida
                    // fills DescricaoOutrosCargosFuncoes.
                    lstAdministrador.Add(new GridEspelho(
                                                          administrador.PessoaMembro.NomePessoa,
                                                          Funcoes.FormataCpfCnpj(administrador.PessoaMembro.IdentificacaoPessoa),
                                                          this.RetornaDescricaoDoEspelho(administrador.CodTipoOrgaoAdministracao, this.cmbOrgaoAdministrativo),
                                                          administrador.Idade.ToString(),
                                                          administrador.DescricaoProfissao,
                                                          this.RetornaDescricaoDoEspelho(administrador.CodTipoOrgaoFuncaoExercida, this.cmbCargoEletivo),
                                                          administrador.DescricaoCargoFuncaoExercida,
                                                          dataEleicao,
                                                          dataPosse,
                                                          administrador.PrazoMandato,
                                                          this.RetornaDescricaoDoEspelho(administrador.CodEleitoPeloControlador, this.cmbEleitoPelo),
                                                          administrador.DescricaoOutroCargoFuncaoExercida,
                                                          administrador.DescricaoCv
                                                       )
                                       );
                }

                // Assigning a new BindingList makes the grid show exactly the rows built above.
                this.gvAdministrador.DataGridDataSource = lstAdministrador;
            }
        }

        /// <summary>
        /// The dictionary keys must equal GridEspelho property names. The headers copy the label
        /// texts, so this method must run after ConfiguraControles has translated them.
        /// EstaCarregando is true during the setup and false afterwards.
        /// </summary>
        private void ConfiguraGrid()
        {
            Dictionary<string, bool> visibilidadeColunas = new Dictionary<string, bool>();
            Dictionary<string, string> nomeColunas = new Dictionary<string, string>();
            string colunaNomeMembro, colunaCpfMembro, colunaCargoAdministracao;

            gvAdministrador.EstaCarregando = true;
            
            colunaNomeMembro = this.lblNomeMembro.Text;
            colunaCpfMembro = this.lblCpfMembro.Text;
            colunaCargoAdministracao = this.lblOrgaoAdministracao.Text;

            visibilidadeColunas.Add("DescricaoNomeMembro", true);
            visibilidadeColunas.Add("DescricaoCpf", true);
            visibilidadeColunas.Add("DescricaoIdade", true);
            visibilidadeColunas.Add("DescricaoProfissao", true);
            visibilidadeColunas.Add("DescricaoTipoOrgao", true);
            visibilidadeColunas.Add("DescricaoCargoEletivo", true);
            visibilidadeColunas.Add("DescricaoOutrosCargosEletivos", true);
            visibilidadeColunas.Add("DescricaoDataEleicao", true);
            visibilidadeColunas.Add("DescricaoDataPosse", true);
            visibilidadeColunas.Add("DescricaoPrazoMandato", true);
            visibilidadeColunas.Add("DescricaoFoiEleitoPeloControlador", true);
            visibilidadeColunas.Add("DescricaoOutrosCargosFuncoes", true);
            visibilidadeColunas.Add("DescricaoCurriculo", true);
            
            nomeColunas.Add("DescricaoNomeMembro", colunaNomeMembro);
            nomeColunas.Add("DescricaoCpf", colunaCpfMembro);
            nomeColunas.Add("DescricaoIdade", this.lblIdadeMembro.Text);
            nomeColunas.Add("DescricaoProfissao", this.lblProfissaoMembro.Text);
            nomeColunas.Add("DescricaoTipoOrgao", colunaCargoAdministracao);
            nomeColunas.Add("DescricaoCargoEletivo", this.lblCargoEletivoOcupado.Text);
            nomeColunas.Add("DescricaoOutrosCargosEletivos", this.lblCargoFuncao.Text);
            nomeColunas.Add("DescricaoDataEleicao", this.lblDataEleicao.Text);
            nomeColunas.Add("DescricaoDataPosse", this.lblDataPosse.Text);
            nomeColunas.Add("DescricaoPrazoMandato", this.lblPrazoMandato.Text);
            nomeColunas.Add("DescricaoFoiEleitoPeloControlador", this.lblEleitoPeloControlador.Text);
            nomeColunas.Add("DescricaoOutrosCargosFuncoes", this.lblOutrosCargosFuncoesExercidas.Text);
            // The curriculum field has no label, so its header comes from the group box text.
            nomeColunas.Add("DescricaoCurriculo", this.grpCv.Text);

            // An empty binding list is set when there is no source yet, so that the GridEspelho
            // columns exist before their visibility, names and alignment are changed; the
            // "DescricaoIdade" indexer below needs that column.
            if(this.gvAdministrador.DataGridDataSource == null) this.gvAdministrador.DataGridDataSource = new BindingList<GridEspelho>();

            this.gvAdministrador.AjustarVisibilidadeColunas(visibilidadeColunas);
            this.gvAdministrador.NomearColunas(nomeColunas);

            this.gvAdministrador.DataGridView.Columns["DescricaoIdade"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            gvAdministrador.EstaCarregando = false;
        }

        /// <summary>
        /// Parses in Idioma.Cultura. TryParse leaves DateTime.MinValue on failure, so empty or
        /// unparsable text returns an empty string, and a parsed date is re-rendered through
        /// FormatarMascaraData for the date mask.
        /// </summary>
        private string ConfiguraData(string data)
        {
            DateTime dataTemp;
            DateTime.TryParse(data, Idioma.Cultura, System.Globalization.DateTimeStyles.AdjustToUniversal, out dataTemp);

            if (dataTemp == DateTime.MinValue)
            {
                data = string.Empty;
            }
            else
            {
                data = Funcoes.FormatarMascaraData(dataTemp.ToString(Idioma.Cultura), Idioma.Cultura);
            }

            return data;
        }

        /// <summary>
        /// Loads the entries for the document's NumeroSequencialDocumento and replaces the
        /// in-memory list with them; a null result keeps the current list. It runs at load and
        /// again after each persist in Salvar.
        /// </summary>
        private void PopulaCampos()
        {
            List<AdministradorMembroConselhoFiscal> lstAdministrador = null;
            lstAdministrador = (List<AdministradorMembroConselhoFiscal>)this._gerenciador.Listar(this._documento.NumeroSequencialDocumento);
            
            if (lstAdministrador != null)
            {
                this._lstAdministrador = lstAdministrador;
            }
        }

        /// <summary>
        /// Casts MdiParent to FormularioMdi, so the form must be opened as an MDI child of that
        /// type. The grid events are wired here in code, not in the designer. The manager is
        /// created before the HouveAlteracao setter, which needs it, and SetTagsControles runs
        /// after the document is read.
        /// </summary>
        private void PopulaObjetos()
        {
            this._documento = ((FormularioMdi)this.MdiParent).DocumentoSelecionado;
            this.gvAdministrador.BotaoSalvarClick += OnGridAdministradorBotaoSalvarClick;
            this.gvAdministrador.BotaoIncluirClick += OnGridAdministradorBotaoIncluirClick;
            this.gvAdministrador.BotaoExcluirClick += OnGridAdministradorBotaoExcluirClick;
            this.gvAdministrador.DataGridRowSelected += OnGridAdministradorDataGridRowSelected;

            this._lstAdministrador = new List<AdministradorMembroConselhoFiscal>();
            this._gerenciador = new AdministradorMembroConselhoFiscalGerenciador(this._documento);
            this.HouveAlteracao = false;
            this.SetTagsControles();

            this._linhaSelecionada = -1;
        }

        /// <summary>
        /// The free-text cargo field starts disabled until a cargo code enables it. After the
        /// resources are loaded, each control's text comes from RetornarResource, keyed by
        /// RetornarTagCampo built from the document type, the MDI group and frame orders and the
        /// control's Tag. Labels and the button also get the full literal as a tooltip; group boxes
        /// get only their text.
        /// </summary>
        private void ConfiguraControles()
        {
            TituloGrupoQuadroCampo titulo = null;
            int codigoTipoDocumento = 0;
            int codigoVersaoLiteral = 0;
            int codigoNomeVersaoGrupoQuadroCampo = 0;

            txtCargoFuncao.Enabled = false;

            string[] tag = lblOutrosCargosFuncoesExercidas.Tag.ToString().Split('_');

            codigoTipoDocumento = this._documento.CodigoTipoDocumento;
            codigoVersaoLiteral = this._documento.VersaoLiteral.NumeroVersaoLiteral;
            codigoNomeVersaoGrupoQuadroCampo = this._documento.NumeroVersaoGrupoQuadroCampo;
            // Stored as text in the tag holder before the resources for the same version are
            // listed.
            this._tagsControles.CodigoGrupoQuadroCampo = codigoNomeVersaoGrupoQuadroCampo.ToString();
            this.ListarResources(codigoTipoDocumento, codigoVersaoLiteral, codigoNomeVersaoGrupoQuadroCampo);

            titulo = new TituloGrupoQuadroCampo();
            // If RetornarResource returns null, reading TituloLiteral throws, and OnFormLoad
            // reports the error and stops the remaining setup.
            titulo = this.RetornarResource(Funcoes.RetornarTagCampo(this._documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), grpAdministrador.Tag.ToString()));
            this.grpAdministrador.Text = titulo.TituloLiteral.DescricaoLiteral;

            titulo = new TituloGrupoQuadroCampo();
            titulo = this.RetornarResource(Funcoes.RetornarTagCampo(this._documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), grpCargoAdministracao.Tag.ToString()));
            this.grpCargoAdministracao.Text = titulo.TituloLiteral.DescricaoLiteral;

            titulo = new TituloGrupoQuadroCampo();
            titulo = this.RetornarResource(Funcoes.RetornarTagCampo(this._documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), grpCv.Tag.ToString()));
            this.grpCv.Text = titulo.TituloLiteral.DescricaoLiteral;

            titulo = new TituloGrupoQuadroCampo();
            titulo = this.RetornarResource(Funcoes.RetornarTagCampo(this._documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblCargoEletivoOcupado.Tag.ToString()));
            this.lblCargoEletivoOcupado.Text = titulo.TituloLiteral.DescricaoLiteral;
            this.ControleToolTip.SetToolTip(this.lblCargoEletivoOcupado, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = this.RetornarResource(Funcoes.RetornarTagCampo(this._documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblCargoFuncao.Tag.ToString()));
            this.lblCargoFuncao.Text = titulo.TituloLiteral.DescricaoLiteral;
            this.ControleToolTip.SetToolTip(this.lblCargoFuncao, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = this.RetornarResource(Funcoes.RetornarTagCampo(this._documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblCpfMembro.Tag.ToString()));
            this.lblCpfMembro.Text = titulo.TituloLiteral.DescricaoLiteral;
            this.ControleToolTip.SetToolTip(this.lblCpfMembro, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = this.RetornarResource(Funcoes.RetornarTagCampo(this._documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDataEleicao.Tag.ToString()));
            this.lblDataEleicao.Text = titulo.TituloLiteral.DescricaoLiteral;
            this.ControleToolTip.SetToolTip(this.lblDataEleicao, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = this.RetornarResource(Funcoes.RetornarTagCampo(this._documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDataPosse.Tag.ToString()));
            this.lblDataPosse.Text = titulo.TituloLiteral.DescricaoLiteral;
            this.ControleToolTip.SetToolTip(this.lblDataPosse, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = this.RetornarResource(Funcoes.RetornarTagCampo(this._documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblEleitoPeloControlador.Tag.ToString()));
            this.lblEleitoPeloControlador.Text = titulo.TituloLiteral.DescricaoLiteral;
            this.ControleToolTip.SetToolTip(this.lblEleitoPeloControlador, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = this.RetornarResource(Funcoes.RetornarTagCampo(this._documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), bttSalvar.Tag.ToString()));
            this.bttSalvar.Text = titulo.TituloLiteral.DescricaoLiteral;
            this.ControleToolTip.SetToolTip(this.bttSalvar, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = this.RetornarResource(Funcoes.RetornarTagCampo(this._documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblIdadeMembro.Tag.ToString()));
            this.lblIdadeMembro.Text = titulo.TituloLiteral.DescricaoLiteral;
            this.ControleToolTip.SetToolTip(this.lblIdadeMembro, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = this.RetornarResource(Funcoes.RetornarTagCampo(this._documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblNomeMembro.Tag.ToString()));
            this.lblNomeMembro.Text = titulo.TituloLiteral.DescricaoLiteral;
            this.ControleToolTip.SetToolTip(this.lblNomeMembro, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = this.RetornarResource(Funcoes.RetornarTagCampo(this._documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblOrgaoAdministracao.Tag.ToString()));
            this.lblOrgaoAdministracao.Text = titulo.TituloLiteral.DescricaoLiteral;
            this.ControleToolTip.SetToolTip(this.lblOrgaoAdministracao, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = this.RetornarResource(Funcoes.RetornarTagCampo(this._documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblOutrosCargosFuncoesExercidas.Tag.ToString()));
            this.lblOutrosCargosFuncoesExercidas.Text = titulo.TituloLiteral.DescricaoLiteral;
            this.ControleToolTip.SetToolTip(this.lblOutrosCargosFuncoesExercidas, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = this.RetornarResource(Funcoes.RetornarTagCampo(this._documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblPrazoMandato.Tag.ToString()));
            this.lblPrazoMandato.Text = titulo.TituloLiteral.DescricaoLiteral;
            this.ControleToolTip.SetToolTip(this.lblPrazoMandato, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = this.RetornarResource(Funcoes.RetornarTagCampo(this._documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblProfissaoMembro.Tag.ToString()));
            this.lblProfissaoMembro.Text = titulo.TituloLiteral.DescricaoLiteral;
            this.ControleToolTip.SetToolTip(this.lblProfissaoMembro, titulo.TituloLiteral.DescricaoCompletaLiteral);
        }

        #endregion

        #region Salvar

        /// <summary>
        /// Also used by the save button. On an error it shows a message and rethrows, so a caller
        /// can stop its own success path.
        /// </summary>
        public void Salvar()
        {
            try
            {
                // Unless the list was emptied, the editor is first committed through the grid save
                // handler. That adds a new entry when _linhaSelecionada is -1 and otherwise
                // replaces the loaded one.
                if (!this._isListFoiLimpa) OnGridAdministradorBotaoSalvarClick(this.gvAdministrador, EventArgs.Empty);

                // Persists when the editor was accepted, or when the list was emptied so the
                // deletions still reach the store. The list is then reloaded from the store (in the list query's order,
                // by management body) and the grid rebuilt from it, so that each grid row stays the list item of its index;
                // the editor holds no item of the new list until the selected row is loaded into it again.
                if (this._isFormValido || this._isListFoiLimpa)
                {
                    this._gerenciador.Salvar(this._lstAdministrador, this._documento.NumeroSequencialDocumento);
                    this.HouveAlteracao = false;
                    this.PopulaCampos();
                    this._linhaSelecionada = -1;
                    this.AtualizaGrid();
                    // Records on FormularioMdi whether this save went ahead; the else branch
                    // clears it when nothing was persisted.
                    FormularioMdi._exibirMensagem = true;
                }
                else
                {
                    FormularioMdi._exibirMensagem = false;
                }
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(this.MdiParent, "Erro", ex.Message, ex);
                throw;
            }
        }

        #endregion 

        #region Excluir
        
        public void Excluir()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        
        #endregion

        #region Limpar
        
        /// <summary>
        /// Clears only the editor: the list, the grid and _linhaSelecionada keep their values.
        /// </summary>
        public void Limpar()
        {
            this.LimpaCampos();
        }
        
        #endregion

        #region Validar
        
        /// <summary>
        /// Form.Validate raises Validating and Validated for the focused control, which here
        /// re-runs that field's validation when its text differs from the manager's value.
        /// </summary>
        public void Validar()
        {
            this.Validate();
        }

        #endregion

        #region Classes internas

        #region ComboEspelho

        /// <summary>
        /// The item type held by the three combos: display text plus domain code. The default
        /// instance has empty text and code 0, which validators and lookups use when nothing is
        /// selected or found.
        /// </summary>
        private class ComboEspelho
        {
            #region Campos

            private string _descricao;
            private int _numero;

            #endregion

            #region Contrutores
            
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

            #endregion

            #region Propriedades
            
            public string Descricao
            {
                get { return _descricao; }
                set { _descricao = value; }
            }

            public int Numero
            {
                get { return _numero; }
                set { _numero = value; }
            }

            #endregion
        }

        #endregion ComboEspelho

        #region GridEspelho

        /// <summary>
        /// One grid row of display strings. Its property names are the column keys in
        /// ConfiguraGrid, so renaming a property needs the matching key change there.
        /// </summary>
        private class GridEspelho
        {
            #region Campos
            
            private string _descricaoNomeMembro;
            private string _descricaoCpf;
            private string _descricaoIdade;
            private string _descricaoProfissao;
            private string _descricaoTipoOrgao;
            private string _descricaoCargoEletivo;
            private string _descricaoOutrosCargosEletivos;
            private string _descricaoDataEleicao;
            private string _descricaoDataPosse;
            private string _descricaoPrazoMandato;
            private string _descricaoFoiEleitoPeloControlador;
            private string _descricaoOutrosCargosFuncoes;
            private string _descricaoCurriculo;
            
            #endregion

            #region Construtores
            
            /// <summary>
            /// The parameter order differs from the property order: the organ description comes
            /// third and the age fourth, matching the call in AtualizaGrid.
            /// </summary>
            public GridEspelho(string descricaoNomeMembro, string descricaoCpf, string descricaoTipoOrgao, string descricaoIdade, string descricaoProfissao, 
                               string descricaoCargoEletivo, string descricaoOutrosCargosEletivos, string descricaoDataEleicao, string descricaoDataPosse, 
                               string descricaoPrazoMandato, string descricaoFoiEleitoPeloControlador, string descricaoOutrosCargosFuncoes, string descricaoCurriculo
                              )
            {
                this.DescricaoNomeMembro = descricaoNomeMembro;
                this.DescricaoCpf = descricaoCpf;
                this.DescricaoTipoOrgao = descricaoTipoOrgao;
                this.DescricaoIdade = descricaoIdade;
                this.DescricaoProfissao = descricaoProfissao;
                this.DescricaoCargoEletivo = descricaoCargoEletivo;
                this.DescricaoOutrosCargosEletivos = descricaoOutrosCargosEletivos;
                this.DescricaoDataEleicao = descricaoDataEleicao;
                this.DescricaoDataPosse = descricaoDataPosse;
                this.DescricaoPrazoMandato = descricaoPrazoMandato;
                this.DescricaoFoiEleitoPeloControlador = descricaoFoiEleitoPeloControlador;
                this.DescricaoOutrosCargosFuncoes = descricaoOutrosCargosFuncoes;
                this.DescricaoCurriculo = descricaoCurriculo;
            }

            #endregion

            #region Propriedades
            
            public string DescricaoNomeMembro
            {
                get { return _descricaoNomeMembro; }
                set { _descricaoNomeMembro = value; }
            }

            public string DescricaoCpf
            {
                get { return _descricaoCpf; }
                set { _descricaoCpf = value; }
            }

            public string DescricaoIdade
            {
                get { return _descricaoIdade; }
                set { _descricaoIdade = value; }
            }

            public string DescricaoProfissao
            {
                get { return _descricaoProfissao; }
                set { _descricaoProfissao = value; }
            }

            public string DescricaoTipoOrgao
            {
                get { return _descricaoTipoOrgao; }
                set { _descricaoTipoOrgao = value; }
            }

            public string DescricaoCargoEletivo
            {
                get { return _descricaoCargoEletivo; }
                set { _descricaoCargoEletivo = value; }
            }

            public string DescricaoOutrosCargosEletivos
            {
                get { return _descricaoOutrosCargosEletivos; }
                set { _descricaoOutrosCargosEletivos = value; }
            }

            public string DescricaoDataEleicao
            {
                get { return _descricaoDataEleicao; }
                set { _descricaoDataEleicao = value; }
            }

            public string DescricaoDataPosse
            {
                get { return _descricaoDataPosse; }
                set { _descricaoDataPosse = value; }
            }

            public string DescricaoPrazoMandato
            {
                get { return _descricaoPrazoMandato; }
                set { _descricaoPrazoMandato = value; }
            }

            public string DescricaoFoiEleitoPeloControlador
            {
                get { return _descricaoFoiEleitoPeloControlador; }
                set { _descricaoFoiEleitoPeloControlador = value; }
            }

            public string DescricaoOutrosCargosFuncoes
            {
                get { return _descricaoOutrosCargosFuncoes; }
                set { _descricaoOutrosCargosFuncoes = value; }
            }

            public string DescricaoCurriculo
            {
                get { return _descricaoCurriculo; }
                set { _descricaoCurriculo = value; }
            }
            #endregion
        }

        #endregion GridEspelho


        /// <summary>
        /// Turns field validation on only once the form is visible. When entries were loaded, it
        /// then validates the two dates of the entry in the editor so their error icons show right
        /// away.
        /// </summary>
        private void FormularioCargoFuncao_Shown(object sender, EventArgs e)
        {
            this._validacaoLigada = true;

            if (_lstAdministrador.Count > 0)
            {
                this.OnTextBoxDataEleicaoLeave(this.mtxtDataEleicao, EventArgs.Empty);
                this.OnTextBoxDataPosseLeave(this.mtxtDataPosse, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Set when a deletion empties the list. It is cleared when a grid save adds an entry and
        /// after the save button reports success.
        /// </summary>
        private bool _isListFoiLimpa = false;
        /// <summary>
        /// Off until Shown, so the Leave handlers ignore focus changes during loading.
        /// </summary>
        private bool _validacaoLigada = false;
        /// <summary>
        /// True while a grid save is running, which forces the row handler to reload the same
        /// index.
        /// </summary>
        private bool _salvandoGrid = false;

        /// <summary>
        /// Feeds the name box's autocomplete with the natural persons listed by the manager.
        /// IndexAutoComplete 2 and columns 0, 1 and 3 refer to positions in that source, and the
        /// header row is hidden.
        /// </summary>
        private void CarregarListaMembros()
        {
            this.txtNomeAuditor.DataSourceAutoComplete = this._gerenciador.ListarPessoas(TipoPessoa.Fisica);
            this.txtNomeAuditor.IndexAutoComplete = 2;
            this.txtNomeAuditor.ColunasAutoComplete = new int[3] { 0, 1, 3 };
            this.txtNomeAuditor.ExibeCabecalhoAutoComplete = false;
        }

        /// <summary>
        /// The sender is the chosen Pessoa, not the text box. Only the name and CPF boxes are
        /// filled; the manager receives them when those fields are next validated on Leave or
        /// Validated. A failed cast shows its message on the name box.
        /// </summary>
        private void txtNomeAuditor_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            try
            {
                Pessoa pessoa = (Pessoa)sender;

                this.txtNomeAuditor.Text = pessoa.NomePessoa;
                this.mtxtCpf.Text = pessoa.IdentificacaoPessoa;
            }
            catch (Exception ex)
            {
                this.ProvedorErro.SetError(this.txtNomeAuditor, ex.Message);
            }
        }

     
        #endregion
    }
}
