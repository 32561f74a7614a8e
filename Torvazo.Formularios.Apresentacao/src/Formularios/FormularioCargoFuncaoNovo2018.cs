/*
 * Editor for the administrator and fiscal council entries of the document selected in the MDI
 * parent. It has an upper editor backed by an AdministradorMembroConselhoFiscalNovoGerenciador, a
 * grid over the in-memory list _lstAdministrador, and a second editor and grid for each entry's
 * convictions. On Load it takes the document, wires the grid buttons, translates the labels, fills
 * the combos from domain lists, loads the saved entries and shows the grid's selected one. Field
 * values flow from controls into the manager through Leave and Validated handlers, which only
 * validate once Shown turns _validacaoLigada on. The grid's save button reads the manager back
 * into an entity and appends or replaces it in the list; the form's Save button persists the whole
 * list and reloads it.
 */
namespace Torvazo.Formularios.Apresentacao.Formularios
{
    #region Using

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using Torvazo.Formularios.Apresentacao.Controles;
    using Torvazo.Formularios.Entidades;
    using Torvazo.Formularios.Excecoes;
    using Torvazo.Formularios.Gerenciador;
    using Torvazo.Formularios.Utilidades;
    using Torvazo.Formularios.Apresentacao.Interface;

    #endregion

    public partial class FormularioCargoFuncaoNovo2018 : FormularioBase, IFormulario
    {
        #region Variaveis Globais

        /// <summary>
        ///  Indica se a lista de administradores foi esvaziada
        /// </summary>
        private bool _isListFoiLimpa = false;

        /// <summary>
        /// Documento atual
        /// </summary>
        private Documento _documento;

        /// <summary>
        /// Gerenciador utilizado para processamento das informações
        /// </summary>
        private AdministradorMembroConselhoFiscalNovoGerenciador _gerenciador;

        /// <summary>
        /// Lista de Administradores contidos no banco de dados
        /// </summary>
        private List<AdministradorMembroConselhoFiscal> _lstAdministrador;

        /// <summary>
        ///     Lista de Condenacoes
        /// </summary>
        private List<Condenacao> _lstCondenacoes;

        /// <summary>
        /// Armazena a linha selecionada da grid
        /// </summary>
        private int _linhaSelecionada;
        /// <summary>
        /// Index of the conviction row loaded into the conviction editor, or -1 when none is. The
        /// conviction grid's row handler sets it, and both include buttons reset it. The conviction
        /// delete button treats -1 as 0 when the list still has items, so the first conviction is
        /// removed.
        /// </summary>
        private int _linhaSelecionadaCondenacao;

        /// <summary>
        /// Indica se o formulario é valido
        /// </summary>
        private bool _isFormValido;

        /// <summary>
        ///     Indica se a validação dos campos está ligada
        /// </summary>
        private bool _validacaoLigada = false;

        /// <summary>
        /// Carries the group/quadro/field version code for this form. ConfiguraControles writes the
        /// document's NumeroVersaoGrupoQuadroCampo into it as text during Load.
        /// </summary>
        private TagsControlesAdministradorMembroConselhoFiscal _tagsControles;

        /// <summary>
        /// True only while the grid save button runs. OnGridAdministradorDataGridRowSelected then
        /// clears and refills the editor even when the saved row is already the current index, so
        /// the editor shows what was stored in the list.
        /// </summary>
        private bool _salvandoGrid = false;

        #endregion

        #region Propriedades

        /// <summary>
        /// Indica que algo no formulario foi alterado
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                // The flag lives in the manager, so this property needs _gerenciador to exist.
                // PopulaObjetos creates the manager before it first sets the flag; reading it
                // earlier would dereference a null manager.
                return _gerenciador.HouveAlteracao;
            }
            set
            {
                // The setter stores the flag in the manager and also enables the form's Save
                // button exactly while there are unsaved changes. For example, a grid save or
                // delete sets it true, and a successful form save sets it false and disables the
                // button.
                _gerenciador.HouveAlteracao = value;
                bttSalvar.Enabled = value;                
            }
        }

        #endregion

        #region [Métodos e Funções]

        /// <summary>
        /// Popula as Tag dos controles do formulario com a respectiva chave dos 
        /// literais para a tag de controle da Tree View
        /// </summary>
        private void SetTagsControles()
        {
            // Reads the literal resources for the document's type, its literal version and its
            // group/quadro/field version in the configured language. The same list is passed to
            // every AtualizarLiteral call below, so it is read only once.
            GrupoQuadroCampoGerenciador gerenciadorGrupoQuadroCampo = new GrupoQuadroCampoGerenciador();
            IList<TituloGrupoQuadroCampo> retorno = gerenciadorGrupoQuadroCampo.ListarResources(_documento.CodigoTipoDocumento, _documento.VersaoLiteral.NumeroVersaoLiteral, _documento.NumeroVersaoGrupoQuadroCampo, Idioma.IdiomaConfigurado);
            // These tags replace the values set in the designer. ConfiguraControles later joins
            // them into resource lookup keys, so they must be set before it runs. PopulaObjetos
            // calls this method during Load ahead of ConfiguraControles.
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
            lblNumeroMandato.Tag = "13";
            lblPercentualParticipacao.Tag = "14";
            // Each control listed here is refreshed using the tag just set on it. The conviction
            // labels, the conviction group box and all input controls are not passed and keep
            // their designer text.
            AtualizarLiteral(grpAdministrador, true, retorno, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblNomeMembro, true, retorno, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblCpfMembro, true, retorno, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblIdadeMembro, true, retorno, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblProfissaoMembro, true, retorno, _documento.CodigoTipoDocumento);
            AtualizarLiteral(grpCargoAdministracao, true, retorno, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblOrgaoAdministracao, true, retorno, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblCargoEletivoOcupado, true, retorno, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblCargoFuncao, true, retorno, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblDataEleicao, true, retorno, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblDataPosse, true, retorno, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblPrazoMandato, true, retorno, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblEleitoPeloControlador, true, retorno, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblOutrosCargosFuncoesExercidas, true, retorno, _documento.CodigoTipoDocumento);
            AtualizarLiteral(grpCv, true, retorno, _documento.CodigoTipoDocumento);
            AtualizarLiteral(bttSalvar, true, retorno, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblNumeroMandato, true, retorno, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblPercentualParticipacao, true, retorno, _documento.CodigoTipoDocumento);
        }   

        #endregion

        #region Construtores

        public FormularioCargoFuncaoNovo2018()
        {
            // InitializeComponent must run first because it creates every control the class
            // touches. The document, manager and lists are only set in PopulaObjetos on Load, so
            // handlers that read _gerenciador depend on Load having run.
            InitializeComponent();
            // The tag helper is created here so that ConfiguraControles can store the version code
            // in it during Load.
            _tagsControles = new TagsControlesAdministradorMembroConselhoFiscal();
        }

        #endregion


        #region Eventos

        private void OnFormLoad(object sender, EventArgs e)
        {
            try
            {
                // PopulaObjetos must come first. It reads the document from the MDI parent, wires
                // the grid events and creates the manager and lists that every later step uses.
                PopulaObjetos();
                // Clears the manager's initial-load flag before the controls are configured and
                // the saved entries are loaded into the editor.
                _gerenciador.CarregamentoInicial = false;
                // ConfiguraControles sets the translated label texts. ConfiguraGrid later reuses
                // those texts as column headers, so it must run after this call.
                ConfiguraControles();
                // Loads the document's saved entries into _lstAdministrador. If the manager
                // returns null, the empty list from PopulaObjetos is kept.
                PopulaCampos();
                // The body and elected-by combos are filled before AtualizaGrid because the grid
                // rows take their descriptions from the combos' items. A code with no matching
                // item shows as an empty cell.
                PopulaTipoOrgao();
                PopulaFoiEleitoControlador();
                PopulaTipoCondenacao();
                CarregarListaMembros();
                // ConfiguraGrid binds an empty source if the grid has none, then sets column
                // visibility and headers. AtualizaGrid then binds the real rows.
                ConfiguraGrid();
                AtualizaGrid();
                ConfigurarGridCondenacoes();
                AtualizaGridCondenacao();
                // With at least one entry, the row handler is invoked for the grid's current row
                // so the editor shows it. _linhaSelecionada is still -1 from PopulaObjetos, so the
                // handler's index check passes and the editor is filled.
                if (_lstAdministrador.Count > 0)
                {
                    OnGridAdministradorDataGridRowSelected(gvAdministrador, new DataGridViewRowStateChangedEventArgs(gvAdministrador.DataGridView.Rows[gvAdministrador.LinhaSelecionada], DataGridViewElementStates.Selected));
                    // Only the first entry's conviction list decides whether the conviction editor
                    // is loaded from the conviction grid's selected row here.
                    if (_lstAdministrador[0].lstCondenacao != null)
                    {
                        if (_lstAdministrador[0].lstCondenacao.Count > 0)
                        {
                            gridCondenacoesDataGridRowSelected(gridCondenacoes, new DataGridViewRowStateChangedEventArgs(gridCondenacoes.DataGridView.Rows[gridCondenacoes.LinhaSelecionada], DataGridViewElementStates.Selected));
                        }
                    }
                }
                // Runs after everything is filled and passes the document's delivery protocol to
                // DesabilitarCamposDocumentoEntregue.
                DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
            }
            catch (Exception ex)
            {
                // A failure anywhere in the load sequence is shown with the exception's own
                // message, not a translated literal. The form stays open with whatever had been
                // loaded before the failure.
                ExibirMensagens.Erro(MdiParent, "Erro", ex.Message, ex);
            }
        }

        private void OnBttSalvarClick(object sender, EventArgs e)
        {
            // With no pending change nothing is saved, and the full text of an informational
            // literal is shown instead.
            if (!HouveAlteracao)
            {
                ExibirMensagens.Informacao(MdiParent, "", LiteralTraduzida("NAO_EXISTEM_DADOS_A_SEREM_SALVOS").DescricaoCompletaLiteral);
            }
            else
            {
                // The status strip controls are turned on and the progress bar is stepped once
                // before Salvar and twice after it. Both casts require the MDI parent to be a
                // FormularioMdi.
                try
                {
                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                    // Salvar commits the editor into the list. When the save is accepted, it also
                    // persists and reloads the list and leaves _linhaSelecionada at -1.
                    Salvar();
                    // The save counts as done when the entity was built or the last entry had been
                    // deleted. The cleared-list flag is reset so the next save commits the editor
                    // again.
                    if (_isFormValido || _isListFoiLimpa)
                    {
                        _isListFoiLimpa = false;
                        // Salvar reset _linhaSelecionada to -1, so loading the grid's selected row
                        // always passes the handler's index check and refills the editor from the
                        // reloaded list.
                        if (gvAdministrador.LinhaSelecionada >=0)
                        {
                        OnGridAdministradorDataGridRowSelected(gvAdministrador, new DataGridViewRowStateChangedEventArgs(gvAdministrador.DataGridView.Rows[gvAdministrador.LinhaSelecionada], DataGridViewElementStates.Selected));
                        }
                        // Clearing the flag also disables the Save button through the
                        // HouveAlteracao setter.
                        HouveAlteracao = false;
                        // The success message joins the form's Text with the translated
                        // saved-successfully literal.
                        ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                    }
                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                }
                catch (Exception ex)
                {
                    // The exception message is looked up as a literal key before it is shown. An
                    // exception rethrown by Salvar reaches this point after Salvar has already
                    // shown its own error message.
                    ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                }

            }
        }
        #endregion
       
        #region Controle de Eventos dos Controles


        private void OnTextBoxNomeAuditorLeave(object sender, EventArgs e)
        {
            // Every Leave handler below pushes its control's value into the manager only once
            // _validacaoLigada is true, which FormularioCargoFuncao_Shown sets. During Load,
            // programmatic calls to these handlers do nothing.
            if (_validacaoLigada)
                ValidarTextBoxNomeAuditor();
        }

        private void OnTextBoxProfissaoMembroLeave(object sender, EventArgs e)
        {
            // Same gate as above; when open, the profession text is validated and stored.
            if (_validacaoLigada)       
                ValidarTextBoxProfissaoMembro();       
        }


        private void OnTextBoxCpfLeave(object sender, EventArgs e)
        {
            // The CPF box excludes prompt and literal characters from its text, so only the digits
            // typed are trimmed and passed on.
            if (_validacaoLigada)
                ValidarTextBoxCpf();
        }

        private void OnTextBoxOutrosCargosLeave(object sender, EventArgs e)
        {
            // Pushes the other-offices text, which the designer limits to 1000 characters.
            if (_validacaoLigada)
                ValidarTextBoxOutrosCargos();
        }


        private void OnComboOrgaoAdministrativoLeave(object sender, EventArgs e)
        {
            // The combo Leave handlers validate the current selection. With nothing selected, the
            // validator sends code 0 to the manager.
            if (_validacaoLigada)
                ValidarComboOrgaoAdministrativo();
        }

        private void OnComboCargoEletivoLeave(object sender, EventArgs e)
        {
            // Also called by the row handler right after it clears the office combo, so a reset
            // office reaches the manager once validation is on.
            if (_validacaoLigada)
                ValidarComboCargo();
        }

        private void OnComboEleitoPeloLeave(object sender, EventArgs e)
        {
            if (_validacaoLigada)
                ValidarComboEleitoPelo();
        }


        private void OnTextBoxDataEleicaoLeave(object sender, EventArgs e)
        {
            // The date boxes are checked against their own mask before the manager sees them; see
            // ValidarTextBoxDataEleicao.
            if (_validacaoLigada)
                ValidarTextBoxDataEleicao();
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

        private void OnTextBoxNumeroMandatosLeave(object sender, EventArgs e)
        {
            // Pushes the consecutive-term count text, limited to 3 characters by the designer.
            if (_validacaoLigada)
                ValidarTextBoxNumeroMandatos();
        }

        private void OnTextBoxPercentualPartReunioesLeave(object sender, EventArgs e)
        {
            // The percentage box starts disabled in the designer. The body combo enables it for
            // any body code other than 1.
            if (_validacaoLigada)
                ValidarTextBoxPercentualPartReunioes();
        }

        private void OnTextBoxCargoFuncaoLeave(object sender, EventArgs e)
        {
            if (_validacaoLigada)     
                ValidarTextBoxCargoFuncao();
        }

        private void OnTextBoxDataNascimentoLeave(object sender, EventArgs e)
        {
            // The birth date reaches the manager before the box's own check; see
            // ValidarTextBoxDataNascimento.
            if (_validacaoLigada)
                ValidarTextBoxDataNascimento();
        }


        private void OnTextBoxCurriculoLeave(object sender, EventArgs e)
        {
            // Curriculum Leave handler, also reached through OnTextBoxCurriculoValidated below.
            if (_validacaoLigada)
                ValidarTextBoxCurriculo();    
        }

        private void OnTextBoxNomeAuditorValidated(object sender, EventArgs e)
        {
            // The Validated handlers re-run the matching Leave handler only when the control's
            // text differs from the manager's stored value. Leaving a field unchanged therefore
            // neither revalidates it nor resets its error mark. This one compares with the name of
            // the manager's member person.
            if (txtNomeAuditor.Text != _gerenciador.RetornarPessoaMembro().NomePessoa)
            {
                OnTextBoxNomeAuditorLeave(sender, e);
            }
        }

        private void OnTextBoxProfissaoMembroValidated(object sender, EventArgs e)
        {
            // Compares the profession box with the manager's stored profession description.
            if (txtProfissaoMembro.Text != _gerenciador.RetornarDescricaoProfissao())
            {
                OnTextBoxProfissaoMembroLeave(sender, e);
            }
        }

        private void OnTextBoxCpfValidated(object sender, EventArgs e)
        {
            // Compares the digits-only CPF text with the identification of the manager's member
            // person.
            if (mtxtCpf.Text != _gerenciador.RetornarPessoaMembro().IdentificacaoPessoa)
            {
                OnTextBoxCpfLeave(sender, e);
            }
        }

        private void OnTextBoxCargoFuncaoValidated(object sender, EventArgs e)
        {
            // Textual comparison with a description held by the manager; any difference triggers
            // the Leave handler.
            if (txtCargoFuncao.Text != _gerenciador.RetornarDescricaoOutroCargoFuncaoExercida())
            {
                OnTextBoxCargoFuncaoLeave(sender, e);
            }
        }

        private void OnComboOrgaoAdministrativoValidated(object sender, EventArgs e)
        {
            // The combo Validated handlers guard against a missing manager and an empty selection,
            // then compare the selected item's code with the manager's code. For example,
            // selecting code 2 while the manager holds 1 re-runs the validator.
            if (_gerenciador != null && cmbOrgaoAdministrativo.SelectedItem != null)
            {
                if ((cmbOrgaoAdministrativo.SelectedItem as ComboEspelho).Numero != _gerenciador.RetornarCodTipoOrgaoAdministracao())
                {
                    OnComboOrgaoAdministrativoLeave(sender, e);
                }
            }
        }

        private void OnComboEleitoPeloValidated(object sender, EventArgs e)
        {
            if (_gerenciador != null && cmbEleitoPelo.SelectedItem != null)
            {
                // Same check against the manager's elected-by-controller code.
                if ((cmbEleitoPelo.SelectedItem as ComboEspelho).Numero != _gerenciador.RetornarCodEleitoPeloControlador())
                {
                    OnComboEleitoPeloLeave(sender, e);
                }
            }
            
        }

        private void OnComboCargoEletivoValidated(object sender, EventArgs e)
        {
            if (_gerenciador != null && cmbCargoEletivo.SelectedItem != null)
            {
                // Same check against the manager's stored office code.
                if ((cmbCargoEletivo.SelectedItem as ComboEspelho).Numero != _gerenciador.RetornarCodTipoOrgaoFuncaoExercida())
                {
                    OnComboCargoEletivoLeave(sender, e);
                }
            }
           
        }

        private void OnTextBoxDataEleicaoValidated(object sender, EventArgs e)
        {
            // The comparison is textual: the box holds masked text and the manager returns a
            // string, so any formatting difference counts as a change and triggers validation.
            if (mtxtDataEleicao.Text != _gerenciador.RetornarDataEleicao())
            {
                OnTextBoxDataEleicaoLeave(sender, e);
            }
        }

        private void OnTextBoxDataNascimentoValidated(object sender, EventArgs e)
        {
            // Same textual comparison for the birth date.
            if (mtxtDataNascimento.Text != _gerenciador.RetornarDataNascimento())
            {
                OnTextBoxDataNascimentoLeave(sender, e);
            }
        }

        private void OnTextBoxDataPosseValidated(object sender, EventArgs e)
        {
            // Same textual comparison for the possession date.
            if (mtxtDataPosse.Text != _gerenciador.RetornarDataPosse())
            {
                OnTextBoxDataPosseLeave(sender, e);
            }
        }

        private void OnTextBoxPrazoMandatoValidated(object sender, EventArgs e)
        {
            // Compares the term text with the manager's stored term.
            if (txtPrazoMandato.Text != _gerenciador.RetonarPrazoMandato())
            {
                OnTextBoxPrazoMandatoLeave(sender, e);
            }
        }

        private void OnTextBoxNumeroMandatosValidated(object sender, EventArgs e)
        {
            // The stored count is compared through ToString(). For example, a stored 3 equals box
            // text "3" and skips revalidation, while "03" would revalidate.
            if (mtxtNumeroMandato.Text != _gerenciador.RetornarNumeroMandatos().ToString())
            {
                OnTextBoxNumeroMandatosLeave(sender, e);
            }
        }

        private void OnTextBoxPercentualPartReunioesValidated(object sender, EventArgs e)
        {
            // Same textual comparison for the percentage, against the stored value's ToString().
            if (mtxtPercParticipacaoReuniao.Text != _gerenciador.RetornarPercentualPartReunioes().ToString())
            {
                OnTextBoxPercentualPartReunioesLeave(sender, e);
            }
        }

        private void OnTextBoxOutrosCargosValidated(object sender, EventArgs e)
        {
            // Textual comparison with a description held by the manager; any difference triggers
            // the Leave handler.
            if (txtOutrosCargos.Text != _gerenciador.RetornarDescricaoCargoFuncaoExercida())
            {
                OnTextBoxOutrosCargosLeave(sender, e);
            }
        }

        private void OnTextBoxCurriculoValidated(object sender, EventArgs e)
        {
            // Compares the curriculum text with the manager's stored curriculum.
            if (txtCurriculo.Text != _gerenciador.RetornarDescricaoCv())
            {
                OnTextBoxCurriculoLeave(sender, e);
            }
        }
        #endregion

        #region Trato dos Controles

        /// <summary>
        /// Trata o campo CargoEletivo de acordo com a seleção do combo
        /// </summary>
        private void OnComboCargoSelectedIndexChanged(object sender, EventArgs e)
        {
            // Only codes 19, 29 and 39 open the free-text description box. Any other code, or no
            // selection, disables the box and clears its text. For example, code 29 enables it;
            // switching to code 20 empties and disables it. The cleared text is not pushed to the
            // manager here.
            if (cmbCargoEletivo.SelectedItem != null && ((cmbCargoEletivo.SelectedItem as ComboEspelho).Numero == 19 || (cmbCargoEletivo.SelectedItem as ComboEspelho).Numero == 29 || (cmbCargoEletivo.SelectedItem as ComboEspelho).Numero == 39))
            {
                txtCargoFuncao.Enabled = true;
            }
            else
            {
                txtCargoFuncao.Enabled = false;
                txtCargoFuncao.Text = string.Empty;
            }
        }

        /// <summary>
        /// Trata o campo OrgaoAdministrativo de acordo com  a seleção 
        /// </summary>
        private void OnComboOrgaoAdministrativoSelectedIndexChanged(object sender, EventArgs e)
        {
            // With nothing selected, as after SelectedIndex = -1, the office list and the
            // percentage box are left as they were.
            if (cmbOrgaoAdministrativo.SelectedItem != null)
            {
                // The office combo depends on the body. Its items are replaced with the offices
                // listed for the selected body code, so any earlier office selection is dropped.
                cmbCargoEletivo.Items.Clear();
                PopulaTipoCargo((cmbOrgaoAdministrativo.SelectedItem as ComboEspelho).Numero);
                // Body code 1 fixes the meeting-participation percentage at "0.00" and stores that
                // value in the manager, so entries for that body keep a zero percentage. Any other
                // code re-enables the box without changing its text.
                if ((cmbOrgaoAdministrativo.SelectedItem as ComboEspelho).Numero == 1)
                {
                    mtxtPercParticipacaoReuniao.Enabled = false;
                    mtxtPercParticipacaoReuniao.Text = "0.00";
                    _gerenciador.AtribuirPercentualPartReunioes("0.00");
                }
                else
                {
                    mtxtPercParticipacaoReuniao.Enabled = true;
                }
            }
        }

        #endregion
        #region Controle de Eventos dos Botões da Grid

        private void OnGridAdministradorBotaoSalvarClick(object sender, EventArgs e)
        {
            // Raising _salvandoGrid lets the row reload at the end run even when the saved row is
            // already the current one.
            _salvandoGrid = true;
            AdministradorMembroConselhoFiscal item = null;

            // RetornaEntidadeValidada runs every field validator, which pushes the controls into
            // the manager. It then builds the entity from the manager's values.
            item = RetornaEntidadeValidada();

            // An entry with neither a name nor a CPF is neither added to nor updated in the list.
            if (string.IsNullOrEmpty(item.PessoaMembro.NomePessoa) && string.IsNullOrEmpty(item.PessoaMembro.IdentificacaoPessoa))
            {
                return;
            }
                      

            if (item != null)
            {
                // For group/quadro/field versions above 2, the entity's conviction list is read
                // from the manager again.
                if (item.Documento.NumeroVersaoGrupoQuadroCampo > 2)
                {
                    item.lstCondenacao = _gerenciador.RetornarCondenacao();
                }
                
                    // IsNewItem is true when no row is loaded (index -1), which is the state after
                    // the include button.
                    if (IsNewItem())
                    {
                        // New entries go to the end of the list, and the new last index becomes
                        // the selected row. The list is no longer empty, so Salvar commits the
                        // editor again.
                        _lstAdministrador.Add(item);
                        _isListFoiLimpa = false;
                        _linhaSelecionada = _lstAdministrador.Count - 1;
                    }
                    else
                    {
                        // An edited entry keeps the Numero of the entry it replaces, so the
                        // replacement carries the same number in the list.
                        item.Numero = _lstAdministrador[_linhaSelecionada].Numero;
                        if (item.Documento.NumeroVersaoGrupoQuadroCampo > 2)
                        {
                            // When local convictions exist, they are pushed into the manager first
                            // and read back. The replaced entry then carries the list shown in the
                            // conviction grid.
                            if (_lstCondenacoes.Count > 0)
                            {
                                _gerenciador.AtribuirListaCondenacao(_lstCondenacoes);
                                item.lstCondenacao = _gerenciador.RetornarCondenacao();
                            }
                        }

                        // Replaces the entry in place, so its position in the grid does not
                        // change.
                        _lstAdministrador[_linhaSelecionada] = item;
                    }
                    // AtualizaGrid rebuilds every row from _lstAdministrador, then the saved row
                    // is selected by index. For example, after appending to a list of 3, row 3 is
                    // selected.
                    AtualizaGrid();
                   
                    gvAdministrador.SelecionarItem(_linhaSelecionada);
                    // Marks an unsaved change, which also enables the form's Save button.
                    HouveAlteracao = true;

                    if (_lstAdministrador.Count > 0)
                    {
                        // Reloads the editor from the selected row. _salvandoGrid is still true,
                        // so the handler clears and refills every field even for the same index.
                        OnGridAdministradorDataGridRowSelected(gvAdministrador, new DataGridViewRowStateChangedEventArgs(gvAdministrador.DataGridView.Rows[gvAdministrador.LinhaSelecionada], DataGridViewElementStates.Selected));
                    }
                    // After the reload, the manager's member person is cleared; the editor fields
                    // keep the text just loaded.
                    _gerenciador.LimparPessoaMembro();
                }
            _salvandoGrid = false;
        }
        #endregion

        private void OnGridAdministradorBotaoIncluirClick(object sender, EventArgs e)
        {
            // Starts a new entry by clearing the editor, the conviction list and the manager's
            // member person. Both row indices are then set to -1, so the next grid save appends
            // rather than replaces.
            LimpaCampos();
            _linhaSelecionada = -1;
            _linhaSelecionadaCondenacao = -1;
        }

        private void OnGridAdministradorBotaoExcluirClick(object sender, EventArgs e)
        {
            // Nothing happens when no row is loaded into the editor (-1).
            if (_linhaSelecionada < 0)
                return;
            // Only the in-memory list changes here. The database is written when the form is
            // saved.
            _lstAdministrador.RemoveAt(_linhaSelecionada);
            LimpaCampos();
            bttSalvar.Enabled = true;
            HouveAlteracao = true;
            // Deleting the last entry sets _isListFoiLimpa. Salvar then persists the empty list
            // without first committing the cleared editor as a new entry.
            if (_lstAdministrador.Count == 0)
            {
                _isListFoiLimpa = true;
                _linhaSelecionada = -1;
            }

            // When the deleted index was above 0, the row before it is loaded. For example,
            // deleting index 2 of 4 leaves 3 entries and loads index 1. Deleting index 0, or the
            // only entry, goes to the else branch.
            if (_lstAdministrador.Count > _linhaSelecionada - 1 && _linhaSelecionada > 0)
            {
                OnGridAdministradorDataGridRowSelected(gvAdministrador, new DataGridViewRowStateChangedEventArgs(gvAdministrador.DataGridView.Rows[_linhaSelecionada - 1], DataGridViewElementStates.Selected));
            }
            else
            {
                // Without a selected grid row, the editor is simply cleared again.
                if (gvAdministrador.LinhaSelecionada >= 0)
                {
                    // The fields were cleared, so the grid's row loads even where it has the deleted row's index.
                    _linhaSelecionada = -1;
                    OnGridAdministradorDataGridRowSelected(gvAdministrador, new DataGridViewRowStateChangedEventArgs(gvAdministrador.DataGridView.Rows[gvAdministrador.LinhaSelecionada], DataGridViewElementStates.Selected));
                }
                else
                {
                    LimpaCampos();
                }
            }
        }

        private void OnGridAdministradorDataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            try
            {
                // The editor is rebuilt only when a different row is chosen or a grid save forces
                // it. Reselecting the current row otherwise leaves unsaved edits in place.
                if (_linhaSelecionada != e.Row.Index || _salvandoGrid)
                {
                    // Clearing the office combo and running its Leave handler pushes code 0 into
                    // the manager once validation is on. Its error mark is then removed so the
                    // reset does not show as an error.
                    cmbCargoEletivo.SelectedIndex = -1;
                    OnComboCargoEletivoLeave(cmbCargoEletivo, EventArgs.Empty);
                    ProvedorErro.SetError(cmbCargoEletivo, string.Empty);
                    cmbEleitoPelo.SelectedIndex = -1;
                    cmbOrgaoAdministrativo.SelectedIndex = -1;
                    mtxtCpf.Text = string.Empty;
                    mtxtDataEleicao.Text = string.Empty;
                    mtxtDataPosse.Text = string.Empty;
                    mtxtDataNascimento.Text = string.Empty;
                    txtCargoFuncao.Text = string.Empty;
                    txtNomeAuditor.Text = string.Empty;
                    txtOutrosCargos.Text = string.Empty;
                    txtPrazoMandato.Text = string.Empty;
                    txtCurriculo.Text = string.Empty;
                    txtProfissaoMembro.Text = string.Empty;
                    mtxtNumeroMandato.Text = string.Empty;
                    mtxtPercParticipacaoReuniao.Text = string.Empty;
                    cbmCondenacao.SelectedIndex = -1;
                    txtDscCondenacao.Text = string.Empty;
                    // Setting the conviction list to null makes ConfigurarGridCondenacoes bind a
                    // new empty source, so the previous entry's convictions disappear.
                    _lstCondenacoes = null;
                    ConfigurarGridCondenacoes();
                    // The index is stored before the entry is read, so later handlers see the new
                    // row.
                    _linhaSelecionada = e.Row.Index;
                if (_linhaSelecionada != -1){
                    // A row index beyond _lstAdministrador leaves the editor empty.
                    if(_lstAdministrador != null && _lstAdministrador.Count > _linhaSelecionada)
                    {
                   
                    // The manager is loaded from the entry first. The text fields below are read
                    // from the manager, while the combos use the entry's codes directly.
                    _gerenciador.CopiarEntidade2018(_lstAdministrador[_linhaSelecionada]);
                    // The body combo must be set before the office combo. Selecting the body fires
                    // its SelectedIndexChanged handler, which refills the office combo with that
                    // body's offices; only then can the office code be found.
                    cmbOrgaoAdministrativo.SelectedItem = RetornaItemEspelho(_lstAdministrador[_linhaSelecionada].CodTipoOrgaoAdministracao, cmbOrgaoAdministrativo);
                    cmbCargoEletivo.SelectedItem = RetornaItemEspelho(_lstAdministrador[_linhaSelecionada].CodTipoOrgaoFuncaoExercida, cmbCargoEletivo);
                    cmbEleitoPelo.SelectedItem = RetornaItemEspelho(_lstAdministrador[_linhaSelecionada].CodEleitoPeloControlador, cmbEleitoPelo);
                    mtxtCpf.Text = _gerenciador.RetornarPessoaMembro().IdentificacaoPessoa;
                    // Dates go through ConfiguraData, which turns an unparseable or minimum date
                    // into an empty box.
                    mtxtDataEleicao.Text = ConfiguraData(_gerenciador.RetornarDataEleicao());
                    mtxtDataPosse.Text = ConfiguraData(_gerenciador.RetornarDataPosse());
                    txtCargoFuncao.Text = _gerenciador.RetornarDescricaoCargoFuncaoExercida();
                    txtNomeAuditor.Text = _gerenciador.RetornarPessoaMembro().NomePessoa;
                    txtOutrosCargos.Text = _gerenciador.RetornarDescricaoOutroCargoFuncaoExercida();
                    txtPrazoMandato.Text = _gerenciador.RetonarPrazoMandato();
                    txtProfissaoMembro.Text = _gerenciador.RetornarDescricaoProfissao();
                    txtCurriculo.Text = _gerenciador.RetornarDescricaoCv();
                    mtxtDataNascimento.Text = ConfiguraData(_gerenciador.RetornarDataNascimento());
                    // Numbers are shown through ToString(), so a stored 0 appears as "0" rather
                    // than an empty box.
                    mtxtNumeroMandato.Text = _gerenciador.RetornarNumeroMandatos().ToString();
                    mtxtPercParticipacaoReuniao.Text = _gerenciador.RetornarPercentualPartReunioes().ToString();
                    // Reads the entry's convictions from the manager and rebuilds the conviction
                    // grid, which also loads its selected conviction into the conviction editor.
                    _lstCondenacoes = _gerenciador.RetornarCondenacao();
                    AtualizaGridCondenacao();
                    // The three date boxes are revalidated for the loaded entry when validation is
                    // on, so their error marks match its dates.
                    OnTextBoxDataEleicaoLeave(mtxtDataEleicao, EventArgs.Empty);
                    OnTextBoxDataPosseLeave(mtxtDataPosse, EventArgs.Empty);
                    OnTextBoxDataNascimentoLeave(mtxtDataNascimento, EventArgs.Empty);
                }
                }
                }
                // Runs for every row event, including those where the editor was not rebuilt.
                DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, "Erro", ex.Message, ex);
            }
        }
        #region Validação Controles
        private bool ValidarTextBoxNomeAuditor()
        {
            // The field validators share one pattern: clear the error mark, pass the trimmed text
            // to the manager's setter, and return true if it did not throw. ValorInvalidoExcecao
            // empties the field and shows its message translated as a literal key.
            // TamanhoInvalidoExcecao keeps the text and shows the translated message. Any other
            // exception shows its raw message.
            ProvedorErro.SetError(txtNomeAuditor, string.Empty);
            bool isValido = false;
            try
            {
                _gerenciador.AtribuirNome(txtNomeAuditor.Text.Trim());
                isValido = true;
            }
            catch (ValorInvalidoExcecao exc)
            {
                txtNomeAuditor.Text = string.Empty;
                ProvedorErro.SetError(txtNomeAuditor, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao exc)
            {
                ProvedorErro.SetError(txtNomeAuditor, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception e)
            {
                ProvedorErro.SetError(txtNomeAuditor, e.Message);
            }
            return isValido;
        }

        private bool ValidarTextBoxProfissaoMembro()
        {
            // Profession follows the shared pattern; the designer limits the box to 100
            // characters.
            ProvedorErro.SetError(txtProfissaoMembro, string.Empty);
            bool isValido = false;
            try
            {
                _gerenciador.AtribuirProfissao(txtProfissaoMembro.Text.Trim());
                isValido = true;
            }
            catch (ValorInvalidoExcecao exc)
            {
                txtProfissaoMembro.Text = string.Empty;
                ProvedorErro.SetError(txtProfissaoMembro, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao exc)
            {
                ProvedorErro.SetError(txtProfissaoMembro, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception e)
            {
                ProvedorErro.SetError(txtProfissaoMembro, e.Message);
            }
            return isValido;
        }

        private bool ValidarTextBoxCpf()
        {
            // CPF follows the shared pattern. An invalid value empties the masked box, while a
            // length error keeps the digits.
            ProvedorErro.SetError(mtxtCpf, string.Empty);
            bool isValido = false;
            try
            {
                _gerenciador.AtribuirCpf(mtxtCpf.Text.Trim());
                isValido = true;
            }
            catch (ValorInvalidoExcecao exc)
            {
                mtxtCpf.Text = string.Empty;
                ProvedorErro.SetError(mtxtCpf, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao exc)
            {
                ProvedorErro.SetError(mtxtCpf, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception e)
            {
                ProvedorErro.SetError(mtxtCpf, e.Message);
            }
            return isValido;

        }

        private bool ValidarTextBoxPercentualPartReunioes()
        {
            // Percentage follows the shared pattern. Body code 1 bypasses this method and stores
            // "0.00" directly.
            ProvedorErro.SetError(mtxtPercParticipacaoReuniao, string.Empty);
            bool isValido = false;
            try
            {
                _gerenciador.AtribuirPercentualPartReunioes(mtxtPercParticipacaoReuniao.Text.Trim());
                isValido = true;
            }
            catch (ValorInvalidoExcecao exc)
            {
                mtxtPercParticipacaoReuniao.Text = string.Empty;
                ProvedorErro.SetError(mtxtPercParticipacaoReuniao, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao exc)
            {
                ProvedorErro.SetError(mtxtPercParticipacaoReuniao, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception e)
            {
                ProvedorErro.SetError(mtxtPercParticipacaoReuniao, e.Message);
            }
            return isValido;
        }

        private bool ValidarTextBoxCargoFuncao()
        {
            // Validates the free-text description box, which is only enabled for office codes 19,
            // 29 and 39.
            ProvedorErro.SetError(txtCargoFuncao, string.Empty);
            bool isValido = false;
            try
            {
                _gerenciador.AtribuirDescricaoCargoFuncaoExercida(txtCargoFuncao.Text.Trim());
                isValido = true;
            }
            catch (ValorInvalidoExcecao exc)
            {
                txtCargoFuncao.Text = string.Empty;
                ProvedorErro.SetError(txtCargoFuncao, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao exc)
            {
                ProvedorErro.SetError(txtCargoFuncao, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception e)
            {
                ProvedorErro.SetError(txtCargoFuncao, e.Message);
            }
            return isValido;
        }

        private bool ValidarComboOrgaoAdministrativo()
        {
            // The blank ComboEspelho is used for no selection, so an empty combo sends code 0 to
            // the manager's setter. An invalid code resets the selection to -1 instead of emptying
            // text.
            ProvedorErro.SetError(cmbOrgaoAdministrativo, string.Empty);
            bool isValido = false;
            ComboEspelho item = new ComboEspelho();
            try
            {
                if (cmbOrgaoAdministrativo.SelectedItem != null)
                {
                    item = (ComboEspelho)cmbOrgaoAdministrativo.SelectedItem;
                }
                _gerenciador.AtribuirCodTipoOrgaoAdministracao(item.Numero);
                isValido = true;
            }
            catch (ValorInvalidoExcecao exc)
            {
                cmbOrgaoAdministrativo.SelectedIndex = -1;
                ProvedorErro.SetError(cmbOrgaoAdministrativo, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao exc)
            {
                ProvedorErro.SetError(cmbOrgaoAdministrativo, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception e)
            {
                ProvedorErro.SetError(cmbOrgaoAdministrativo, e.Message);
            }
            return isValido;
        }

        private bool ValidarComboEleitoPelo()
        {
            // Same combo pattern for the elected-by-controller choice.
            ProvedorErro.SetError(cmbEleitoPelo, string.Empty);
            bool isValido = false;
            ComboEspelho item = new ComboEspelho();
            try
            {
                if (cmbEleitoPelo.SelectedItem != null)
                {
                    item = (ComboEspelho)cmbEleitoPelo.SelectedItem;
                }
                _gerenciador.AtribuirCodEleitoPeloControlador(item.Numero);
                isValido = true;
            }
            catch (ValorInvalidoExcecao exc)
            {
                cmbEleitoPelo.SelectedIndex = -1;
                ProvedorErro.SetError(cmbEleitoPelo, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao exc)
            {
                ProvedorErro.SetError(cmbEleitoPelo, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception e)
            {
                ProvedorErro.SetError(cmbEleitoPelo, e.Message);
            }
            return isValido;
        }

        private bool ValidarEventualCondenacao()
        {
            // Valid only when the conviction grid is bound and has at least one row; otherwise the
            // grid is marked with a message asking for one.
            ProvedorErro.SetError(this.gridCondenacoes, null);
            bool isValido = false;
            try
            {
              if(gridCondenacoes.DataGridDataSource!=null && this.gridCondenacoes.DataGridView.RowCount > 0 ){
                    isValido=true;
              }
              else
              {
                this.ProvedorErro.SetError(this.gridCondenacoes, "Necessário Informar ao menos uma Condenação.");
              }
            }
            catch (Exception e)
            {
                // If reading the grid throws, the grid is unbound and the trimmed error text is
                // shown on it.
                gridCondenacoes.DataGridDataSource = null;
                this.ProvedorErro.SetError(this.gridCondenacoes, e.Message.ToString().Trim());
            }

            return isValido;
        }

        private bool ValidarComboCondenacao()
        {
            // Checks only that a conviction type is selected; it does not touch the manager.
            this.ProvedorErro.SetError(this.cbmCondenacao, string.Empty);
            bool isValido = false;
            if( this.cbmCondenacao.SelectedIndex > -1 ){
                isValido = true;
            }
            else
            {
               this.ProvedorErro.SetError(this.cbmCondenacao, "Selecionar um tipo condenação.");
            }
            return isValido;
        }

        private bool ValidarTextBoxDsCondenacao()
        {
            ProvedorErro.SetError(this.txtDscCondenacao, string.Empty);
            bool isValido = false;
            // With no type selected, the description is not required. With a type selected, the
            // description must be non-blank and the selected item's text must differ from "N/A";
            // otherwise the description box is marked.
            if (cbmCondenacao.SelectedIndex > -1)
            {
                if (cbmCondenacao.SelectedItem.ToString() != "N/A" && txtDscCondenacao.Text.Trim() != string.Empty)
                {
                    isValido = true;
                }
                else
                {
                  this.ProvedorErro.SetError(this.txtDscCondenacao, "Campo não pode ser branco");
                }
            }
            else
            {
                isValido = true;
            }
            return isValido;
        }

        private bool ValidarComboCargo()
        {
            // Same combo pattern for the office. An office outside the manager's rules resets the
            // selection to -1.
            ProvedorErro.SetError(cmbCargoEletivo, string.Empty);
            bool isValido = false;
            ComboEspelho item = new ComboEspelho();
            try
            {
                if (cmbCargoEletivo.SelectedItem != null)
                {
                    item = (ComboEspelho)cmbCargoEletivo.SelectedItem;
                }
                _gerenciador.AtribuirCodTipoOrgaoFuncaoExercida(item.Numero);
                isValido = true;
            }
            catch (ValorInvalidoExcecao exc)
            {
                cmbCargoEletivo.SelectedIndex = -1;
                ProvedorErro.SetError(cmbCargoEletivo, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao exc)
            {
                ProvedorErro.SetError(cmbCargoEletivo, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception e)
            {
                ProvedorErro.SetError(cmbCargoEletivo, e.Message);
            }
            return isValido;
        }

        private bool ValidarTextBoxDataEleicao()
        {
            ProvedorErro.SetError(mtxtDataEleicao, string.Empty);
            bool isValido = false;
            try
            {
                // The masked box's own Validar runs before the manager setter, so if Validar
                // throws, the manager is not updated. Unlike the text validators, an invalid date
                // keeps its text.
                mtxtDataEleicao.Validar(true,false);
                _gerenciador.AtribuirDataEleicao(mtxtDataEleicao.Text.Trim());
                isValido = true;
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(mtxtDataEleicao, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao exc)
            {
                ProvedorErro.SetError(mtxtDataEleicao, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception e)
            {
                ProvedorErro.SetError(mtxtDataEleicao, e.Message);
            }
            return isValido;
        }       

        private bool ValidarTextBoxDataNascimento()
        {
            ProvedorErro.SetError(mtxtDataNascimento, string.Empty);
            bool isValido = false;
            try
            {
                // Here the manager setter runs before the box's Validar(false, false), the reverse
                // of the election and possession dates. The manager therefore receives the text
                // even if the box check fails afterwards.
                _gerenciador.AtribuirDataNascimento(mtxtDataNascimento.Text.Trim());
                mtxtDataNascimento.Validar(false, false);
                isValido = true;
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(mtxtDataNascimento, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao exc)
            {
                ProvedorErro.SetError(mtxtDataNascimento, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception e)
            {
                ProvedorErro.SetError(mtxtDataNascimento, e.Message);
            }
            return isValido;
        }

        private bool ValidarTextBoxDataPosse()
        {
            ProvedorErro.SetError(mtxtDataPosse, string.Empty);
            bool isValido = false;
            try
            {
                // Same order as the election date: the box check comes first, then the manager
                // setter.
                mtxtDataPosse.Validar(true,false);
                _gerenciador.AtribuirDataPosse(mtxtDataPosse.Text.Trim());
                isValido = true;
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(mtxtDataPosse, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao exc)
            {
                ProvedorErro.SetError(mtxtDataPosse, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception e)
            {
                ProvedorErro.SetError(mtxtDataPosse, e.Message);
            }
            return isValido;
        }         

        private bool ValidarTextBoxPrazoMandato()
        {
            ProvedorErro.SetError(txtPrazoMandato, string.Empty);
            bool isValido = false;
            try
            {
                // The term text follows the shared pattern; the designer limits it to 100
                // characters.
                _gerenciador.AtribuirPrazoMandato(txtPrazoMandato.Text.Trim());
                isValido = true;
            }
            catch (ValorInvalidoExcecao exc)
            {
                txtPrazoMandato.Text = string.Empty;
                ProvedorErro.SetError(txtPrazoMandato, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao exc)
            {
                ProvedorErro.SetError(txtPrazoMandato, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception e)
            {
                ProvedorErro.SetError(txtPrazoMandato, e.Message);
            }
            return isValido;
        }

        private bool ValidarTextBoxNumeroMandatos()
        {
            ProvedorErro.SetError(mtxtNumeroMandato, string.Empty);
            bool isValido = false;
            try
            {
                // The count goes to the manager as text, so parsing and range checks happen in its
                // setter.
                _gerenciador.AtribuirNumeroMandatos(mtxtNumeroMandato.Text.Trim());
                isValido = true;
            }
            catch (ValorInvalidoExcecao exc)
            {
                mtxtNumeroMandato.Text = string.Empty;
                ProvedorErro.SetError(mtxtNumeroMandato, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao exc)
            {
                ProvedorErro.SetError(mtxtNumeroMandato, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception e)
            {
                ProvedorErro.SetError(mtxtNumeroMandato, e.Message);
            }
            return isValido;
        }

        private bool ValidarTextBoxOutrosCargos()
        {
            ProvedorErro.SetError(txtOutrosCargos, string.Empty);
            bool isValido = false;
            try
            {
                // The other-offices text follows the shared pattern; the designer limits it to
                // 1000 characters.
                _gerenciador.AtribuirDescricaoOutroCargoFuncaoExercida(txtOutrosCargos.Text.Trim());
                isValido = true;
            }
            catch (ValorInvalidoExcecao exc)
            {
                txtOutrosCargos.Text = string.Empty;
                ProvedorErro.SetError(txtOutrosCargos, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao exc)
            {
                ProvedorErro.SetError(txtOutrosCargos, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception e)
            {
                ProvedorErro.SetError(txtOutrosCargos, e.Message);
            }
            return isValido;
        }

        private bool ValidarTextBoxCurriculo()
        {
            ProvedorErro.SetError(txtCurriculo, string.Empty);
            bool isValido = false;
            try
            {
                // The curriculum follows the shared pattern; the designer limits it to 4000
                // characters.
                _gerenciador.AtribuirDescricaoCv(txtCurriculo.Text.Trim());
                isValido = true;
            }
            catch (ValorInvalidoExcecao exc)
            {
                txtCurriculo.Text = string.Empty;
                ProvedorErro.SetError(txtCurriculo, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao exc)
            {
                ProvedorErro.SetError(txtCurriculo, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception e)
            {
                ProvedorErro.SetError(txtCurriculo, e.Message);
            }
            return isValido;
        }
        #endregion
        #region Popia Controles

        private List<ComboEspelho> RetornaTipoOrgao()
        {
            List<DetalheDominio> lst = null;
            List<ComboEspelho> retorno = new List<ComboEspelho>();
            // Maps the body-type domain entries to combo items holding the description and option
            // code. A null list gives an empty result. The cast requires the manager to return a
            // List.
            lst = (List<DetalheDominio>)_gerenciador.ListarTipoOrgao();
            if (lst != null)
            {
                foreach (DetalheDominio item in lst)
                {
                    retorno.Add(new ComboEspelho(item.DescricaoOpcaoDominio, item.Dominio.CodigoOpcao));
                }
            }
            return retorno;
        }

        private void PopulaTipoOrgao()
        {
            try
            {
                // Refills the body combo. DisplayMember and ValueMember name ComboEspelho's
                // properties, so renaming those properties breaks the display.
                cmbOrgaoAdministrativo.Items.Clear();
                List<ComboEspelho> lista = RetornaTipoOrgao();
                foreach (ComboEspelho item in lista)
                {
                    cmbOrgaoAdministrativo.Items.Add(item);
                }
                cmbOrgaoAdministrativo.DisplayMember = "Descricao";
                cmbOrgaoAdministrativo.ValueMember = "Numero";
            }
            catch (Exception)
            {
                // The catch rethrows the exception unchanged, so the error reaches OnFormLoad's
                // handler.
                throw;
            }
        }

        private List<ComboEspelho> RetornaTipoCargo(int codTipoOrgao)
        {
            List<DetalheDominio> lst = null;
            List<ComboEspelho> retorno = new List<ComboEspelho>();
            // Asks the manager for the offices allowed for the given body code; a null result
            // gives an empty list.
            lst = (List<DetalheDominio>)_gerenciador.ListarCargoOcupado(codTipoOrgao);
            if (lst != null)
            {
                foreach (DetalheDominio item in lst)
                {
                    retorno.Add(new ComboEspelho(item.DescricaoOpcaoDominio, item.Dominio.CodigoOpcao));
                }
            }
            return retorno;
        }

        private void PopulaTipoCargo(int codTipoOrgao)
        {
            try
            {
                // Replaces the office combo's items with the offices of the given body.
                // AtualizaGrid also calls this for every entry so it can look up office
                // descriptions.
                cmbCargoEletivo.Items.Clear();
                int numero = 0;
                if (cmbCargoEletivo.SelectedItem != null)
                {
                    numero = cmbCargoEletivo.SelectedIndex;
                }
                List<ComboEspelho> lista = RetornaTipoCargo(codTipoOrgao);
                foreach (ComboEspelho item in lista)
                {
                    cmbCargoEletivo.Items.Add(item);
                }
                if (numero != 0 && cmbCargoEletivo.Items.Count > numero)
                {
                    cmbCargoEletivo.SelectedIndex = numero;
                }
                cmbCargoEletivo.DisplayMember = "Descricao";
                cmbCargoEletivo.ValueMember = "Numero";
            }
            catch (Exception)
            {
                throw;
            }

        }

        private List<ComboEspelho> RetornaFoiEleitoControlador()
        {
            List<DetalheDominio> lst = null;
            List<ComboEspelho> retorno = new List<ComboEspelho>();
            // Same mapping for the elected-by-controller options.
            lst = (List<DetalheDominio>)_gerenciador.ListarEleitoPeloControlador();
            if (lst != null)
            {
                foreach (DetalheDominio item in lst)
                {
                    retorno.Add(new ComboEspelho(item.DescricaoOpcaoDominio, item.Dominio.CodigoOpcao));
                }
            }
            return retorno;
        }

        private void PopulaFoiEleitoControlador()
        {
            try
            {
                // Refills the elected-by combo in the order the manager returns.
                cmbEleitoPelo.Items.Clear();
                List<ComboEspelho> lista = RetornaFoiEleitoControlador();
                foreach (ComboEspelho item in lista)
                {
                    cmbEleitoPelo.Items.Add(item);

                }
                cmbEleitoPelo.DisplayMember = "Descricao";
                cmbEleitoPelo.ValueMember = "Numero";
            }
            catch (Exception)
            {
                throw;
            }
        }

        private ComboEspelho RetornaItemEspelho(int numero, ComboBox combo)
        {
            // Finds the combo item with the given code by linear search. With no match, it returns
            // a new blank item (code 0, empty description) rather than null. Every item must be a
            // ComboEspelho, or the cast throws.
            ComboEspelho item = new ComboEspelho();
            if (combo.Items != null)
            {
                foreach (object obj in combo.Items)
                {
                    if (((ComboEspelho)obj).Numero == numero)
                    {
                        item = (ComboEspelho)obj;
                        break;
                    }
                }
            }
            return item;
        }

        private void PopulaTipoCondenacao()
        {
            try
            {
                // Refills the conviction type combo, in ascending code order.
                cbmCondenacao.Items.Clear();
                List<ComboEspelho> lista = RetornaTipoCondenacao();
                foreach (ComboEspelho item in lista)
                {
                    cbmCondenacao.Items.Add(item);

                }
                cbmCondenacao.DisplayMember = "Descricao";
                cbmCondenacao.ValueMember = "Numero";
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void RetirarErros()
        {
            // Clears error marks on the listed controls only. The CPF, date, number, percentage
            // and body controls keep any mark they have.
            ProvedorErro.SetError(cmbCargoEletivo, string.Empty);
            ProvedorErro.SetError(cmbEleitoPelo, string.Empty);
            ProvedorErro.SetError(cbmCondenacao, string.Empty);
            ProvedorErro.SetError(txtCargoFuncao, string.Empty);
            ProvedorErro.SetError(txtCurriculo, string.Empty);
            ProvedorErro.SetError(txtDscCondenacao, string.Empty);
            ProvedorErro.SetError(txtNomeAuditor, string.Empty);
            ProvedorErro.SetError(txtOutrosCargos, string.Empty);
            ProvedorErro.SetError(txtPrazoMandato, string.Empty);
            ProvedorErro.SetError(txtProfissaoMembro, string.Empty);
            ProvedorErro.SetError(gridCondenacoes, string.Empty);
            ProvedorErro.SetError(gvAdministrador, string.Empty);
        }

        #endregion
        #region Métodos

        private List<ComboEspelho> RetornaTipoCondenacao()
        {
            List<DetalheDominio> lst = null;
            List<ComboEspelho> retorno = new List<ComboEspelho>();
            lst = _gerenciador.ListarTipoCondenacao();
            if (lst != null)
            {
                foreach (DetalheDominio item in lst)
                {
                    retorno.Add(new ComboEspelho(item.DescricaoOpcaoDominio, item.Dominio.CodigoOpcao));
                }
            }

            // Items are sorted by code; for example, codes 3, 1, 2 come out as 1, 2, 3. The other
            // combos keep the manager's order.
            var result = retorno.OrderBy(p => p.Numero).ToList();

            return result;
        }


        private void LimpaCampos()
        {
            // Resets every editor field, leaving the percentage at "0.00" rather than empty. The
            // row indices are not touched, so callers that begin a new entry set them to -1
            // themselves.
            cmbCargoEletivo.SelectedIndex = -1;
            cmbEleitoPelo.SelectedIndex = -1;
            cmbOrgaoAdministrativo.SelectedIndex = -1;
            mtxtCpf.Text = string.Empty;
            mtxtDataEleicao.Text = string.Empty;
            mtxtDataPosse.Text = string.Empty;
            mtxtDataNascimento.Text = string.Empty;
            txtCargoFuncao.Text = string.Empty;
            txtNomeAuditor.Text = string.Empty;
            txtOutrosCargos.Text = string.Empty;
            txtPrazoMandato.Text = string.Empty;
            txtCurriculo.Text = string.Empty;
            txtProfissaoMembro.Text = string.Empty;
            mtxtNumeroMandato.Text = string.Empty;
            mtxtPercParticipacaoReuniao.Text = "0.00";
            cbmCondenacao.SelectedIndex = -1;
            txtDscCondenacao.Text = string.Empty;
            // Unbinds the conviction grid and starts a new empty local conviction list.
            gridCondenacoes.DataGridDataSource = null;
            _lstCondenacoes = new List<Condenacao>();
            // Also clears the manager's member person, so a later grid save starts from an empty
            // member.
            _gerenciador.LimparPessoaMembro();
        }
        #endregion Métodos

        private bool IsNewItem()
        {
            // -1 marks an entry that is not yet in _lstAdministrador; the grid save appends it
            // instead of replacing by index.
            return (_linhaSelecionada == -1);
        }

        /// <summary>
        ///     Cria uma entidade e já dispara as validações para cada campo da tela.
        /// </summary>
        private AdministradorMembroConselhoFiscal RetornaEntidadeValidada()
        {
            AdministradorMembroConselhoFiscal novaEntidade = null;
            var validouCamposDialogo = true; 
            var validouCargoEletivo = true;
            var validouEleitoPelo = true;
            var validouOutroCargo = true;
            var validouCpf = true;
            var validouDataEleicao = true;
            var validouDataPosse = true;
            var validouNomeAuditor = true;
            var validouCurriculo = true;
            var validouOutrosCargos = true;
            var validouPrazoMandato = true;
            var validouProfissao = true;
            var validouDataPonderabilidade = true;
            var validouNumeroMandatos = true;
            var validouPercentualPartReuniao = true;
            var validouCondenacao = true;
            var validouCombCondenacao = true;
            var validouDsCondenacao = true;

            //Valida os 'Dialogos'.
            validouCargoEletivo = ValidarComboCargo();
            // Every validator runs even after an earlier one fails, so all error marks appear at
            // once. Each validator that succeeds has stored its field in the manager before the
            // entity is read back below.
            validouCamposDialogo = ValidarComboOrgaoAdministrativo();
            validouEleitoPelo = ValidarComboEleitoPelo();
            validouOutroCargo = ValidarTextBoxCargoFuncao();
            validouCpf = ValidarTextBoxCpf();
            validouDataEleicao = ValidarTextBoxDataEleicao();
            validouDataPosse = ValidarTextBoxDataPosse();
            validouNomeAuditor = ValidarTextBoxNomeAuditor();
            validouCurriculo = ValidarTextBoxCurriculo();
            validouOutrosCargos = ValidarTextBoxOutrosCargos();
            validouPrazoMandato = ValidarTextBoxPrazoMandato();
            validouProfissao = ValidarTextBoxProfissaoMembro();
            validouDataPonderabilidade = ValidarTextBoxDataNascimento();
            validouNumeroMandatos = ValidarTextBoxNumeroMandatos();
            validouPercentualPartReuniao = ValidarTextBoxPercentualPartReunioes();
            // The three conviction checks only set error marks; none of them writes to the
            // manager.
            validouCondenacao = ValidarEventualCondenacao();
            validouCombCondenacao = ValidarComboCondenacao();
            validouDsCondenacao = ValidarTextBoxDsCondenacao();

            // The entity is assembled from the manager, not from the controls. A field whose
            // validator failed holds whatever the manager kept before.
            novaEntidade = new AdministradorMembroConselhoFiscal();

            novaEntidade.Documento = _documento;
            novaEntidade.CodTipoOrgaoFuncaoExercida = _gerenciador.RetornarCodTipoOrgaoFuncaoExercida();
            novaEntidade.CodTipoOrgaoAdministracao = _gerenciador.RetornarCodTipoOrgaoAdministracao();
            novaEntidade.CodEleitoPeloControlador = _gerenciador.RetornarCodEleitoPeloControlador();
            novaEntidade.DataEleicao = _gerenciador.RetornarDataEleicaoDt();
            novaEntidade.DataPosse = _gerenciador.RetornarDataPosseDt();
            novaEntidade.DescricaoCargoFuncaoExercida = _gerenciador.RetornarDescricaoCargoFuncaoExercida();
            novaEntidade.DescricaoOutroCargoFuncaoExercida = _gerenciador.RetornarDescricaoOutroCargoFuncaoExercida();
            novaEntidade.DescricaoCv = _gerenciador.RetornarDescricaoCv();
            novaEntidade.DescricaoProfissao = _gerenciador.RetornarDescricaoProfissao();
            // Age is read from the manager; the form itself only edits the birth date.
            novaEntidade.Idade = _gerenciador.RetornarIdade();
            novaEntidade.PessoaMembro = _gerenciador.RetornarPessoaMembro();
            novaEntidade.PrazoMandato = _gerenciador.RetonarPrazoMandato();
            novaEntidade.DataNascimento = _gerenciador.RetornarDataNascimentoDt();
            novaEntidade.QteMandatosConsecutivos = _gerenciador.RetornarNumeroMandatos();
            novaEntidade.PercParticipacaoReunioes = _gerenciador.RetornarPercentualPartReunioes();
            novaEntidade.lstCondenacao = _gerenciador.RetornarCondenacao();

            // Set to true once the entity is built. Salvar, OnBttSalvarClick and the conviction
            // save read it afterwards.
            _isFormValido = true;


            return novaEntidade;
        }

        /// <summary>
        /// Retorna a descrição de uma item na combo de acordo com o numero passado no parametro
        /// </summary>
        /// <param name="numero">Numero do item na combo</param>
        /// <param name="cmb">ComboBox que contem o item</param>
        /// <returns>Retorna descrição do item</returns>
        private string RetornaDescricaoDoEspelho(int numero, ComboBox cmb)
        {
            // Returns the description of the item with the given code, or an empty string when
            // none matches. Items are read with as, so each must be a ComboEspelho.
            string retorno = string.Empty;
            foreach (object item in cmb.Items)
            {
                if ((item as ComboEspelho).Numero == numero)
                {
                    retorno = (item as ComboEspelho).Descricao;
                    break;
                }
            }

            return retorno;
        }

        private void AtualizaGrid()
        {
            BindingList<GridEspelho> lstGrid = null;

            // With _lstAdministrador null, the grid keeps its current source.
            if (_lstAdministrador != null)
            {
                lstGrid = new BindingList<GridEspelho>();
                foreach (AdministradorMembroConselhoFiscal item in _lstAdministrador)
                {
                    // The office combo is refilled with this entry's body offices so the office
                    // description can be found. After the loop, it holds the offices of the last
                    // entry's body.
                    PopulaTipoCargo(item.CodTipoOrgaoAdministracao);
                    string dataEleicao = string.Empty;
                    string dataPosse = string.Empty;
                    string dataNasc = string.Empty;
                    // A minimum DateTime means no date and shows as an empty cell; other dates are
                    // formatted day/month/year.
                    if (item.DataEleicao != DateTime.MinValue)
                    {
                        dataEleicao = Funcoes.FormatarDataDDMMAAAA(item.DataEleicao);
                    }
                    if (item.DataPosse != DateTime.MinValue)
                    {
                        dataPosse = Funcoes.FormatarDataDDMMAAAA(item.DataPosse);
                    }
                    if (item.DataNascimento != DateTime.MinValue)
                    {
                        dataNasc = Funcoes.FormatarDataDDMMAAAA(item.DataNascimento);
                    }

                    // Arguments follow the constructor's order, where the body description comes
                    // before the birth date. The CPF is formatted for display only.
                    lstGrid.Add(new GridEspelho(item.PessoaMembro.NomePessoa,
                        Funcoes.FormataCpfCnpj(item.PessoaMembro.IdentificacaoPessoa), 
                        RetornaDescricaoDoEspelho(item.CodTipoOrgaoAdministracao, cmbOrgaoAdministrativo),
                        dataNasc, 
                        item.DescricaoProfissao, 
                        RetornaDescricaoDoEspelho(item.CodTipoOrgaoFuncaoExercida, cmbCargoEletivo),
                        item.DescricaoCargoFuncaoExercida,
                        dataEleicao,
                        dataPosse,
                        item.PrazoMandato,
                        RetornaDescricaoDoEspelho(item.CodEleitoPeloControlador, cmbEleitoPelo),
                        item.QteMandatosConsecutivos.ToString(),
                        item.PercParticipacaoReunioes.ToString(),
                        item.DescricaoOutroCargoFuncaoExercida,
                        item.DescricaoCv
                        )
                    );
                }
                // Binding a new list replaces every row, so the grid always mirrors
                // _lstAdministrador after this call.
                gvAdministrador.DataGridDataSource = lstGrid;
             }
        }

        private void ConfiguraGrid()
        {
            // The dictionary keys must match GridEspelho's property names, since they address the
            // grid's columns.
            Dictionary<string, bool> visibilidade = new Dictionary<string, bool>();
            Dictionary<string, string> nomes = new Dictionary<string, string>();
            // Headers are copied from the labels' current text, so this must run after
            // ConfiguraControles has translated them.
            string descricaoNomeMembro = lblNomeMembro.Text;
            string descricaoCpf = lblCpfMembro.Text;
            string descricaoTipoOrgao = lblOrgaoAdministracao.Text;

            // EstaCarregando is raised around the column setup and lowered at the end.
            gvAdministrador.EstaCarregando = true;
            visibilidade.Add("DescricaoNomeMembro", true);
            visibilidade.Add("DescricaoCpf", true);
            visibilidade.Add("DescricaoDataNascimento", true);
            visibilidade.Add("DescricaoProfissao", true);
            visibilidade.Add("DescricaoTipoOrgao", true);
            visibilidade.Add("DescricaoCargoEletivo", true);
            visibilidade.Add("DescricaoOutrosCargosEletivos", true);
            visibilidade.Add("DescricaoDataEleicao", true);
            visibilidade.Add("DescricaoDataPosse", true);
            visibilidade.Add("DescricaoPrazoMandato", true);
            visibilidade.Add("DescricaoNumMandatosConsecutivos", true);
            visibilidade.Add("DescricaoPercParticipacaoReunioes", true);
            visibilidade.Add("DescricaoFoiEleitoPeloControlador", true);
            visibilidade.Add("DescricaoOutrosCargosFuncoes", true);
            visibilidade.Add("DescricaoCurriculo", true);

            nomes.Add("DescricaoNomeMembro", descricaoNomeMembro);
            nomes.Add("DescricaoCpf", descricaoCpf);
            // The birth-date column is headed with the age label's text.
            nomes.Add("DescricaoDataNascimento", lblIdadeMembro.Text);
            nomes.Add("DescricaoProfissao", lblProfissaoMembro.Text);
            nomes.Add("DescricaoTipoOrgao", descricaoTipoOrgao);
            nomes.Add("DescricaoCargoEletivo", lblCargoEletivoOcupado.Text);
            nomes.Add("DescricaoOutrosCargosEletivos", lblCargoFuncao.Text);
            nomes.Add("DescricaoDataEleicao", lblDataEleicao.Text);
            nomes.Add("DescricaoDataPosse", lblDataPosse.Text);
            nomes.Add("DescricaoPrazoMandato", lblPrazoMandato.Text);
            nomes.Add("DescricaoNumMandatosConsecutivos", lblNumeroMandato.Text);
            nomes.Add("DescricaoPercParticipacaoReunioes", lblPercentualParticipacao.Text);
            nomes.Add("DescricaoFoiEleitoPeloControlador", lblEleitoPeloControlador.Text);
            nomes.Add("DescricaoOutrosCargosFuncoes", lblOutrosCargosFuncoesExercidas.Text);
            // The curriculum column takes its header from the curriculum group box's text.
            nomes.Add("DescricaoCurriculo", grpCv.Text);

            // An empty source is bound when none exists, so the columns exist before their
            // visibility and names are set.
            if (gvAdministrador.DataGridDataSource == null)
                gvAdministrador.DataGridDataSource = new BindingList<GridEspelho>();
            gvAdministrador.AjustarVisibilidadeColunas(visibilidade);
            gvAdministrador.NomearColunas(nomes);
            gvAdministrador.EstaCarregando = false;
        }


        private void ConfigurarGridCondenacoes()
        {
            Dictionary<string, bool> visibilidade = new Dictionary<string, bool>();
            Dictionary<string, string> nomes = new Dictionary<string, string>();
            string TipoCondenacao = lblTipoCondenacao.Text;
            string ColunaTipoCondenacao = lblTipoCondenacao.Text;
            string ColunaDescCondenacao = lblDescricaoCondenacao.Text;
            this.gridCondenacoes.EstaCarregando = true;
            // The raw type-code column is hidden. Only the type description and the conviction
            // description are shown, with headers taken from the conviction labels.
            visibilidade.Add("TipoCondenacao", false);
            visibilidade.Add("DescricaoTipoCondenacao", true);
            visibilidade.Add("DescricaoCondenacao", true);

            nomes.Add("TipoCondenacao", TipoCondenacao);
            nomes.Add("DescricaoTipoCondenacao", ColunaTipoCondenacao);
            nomes.Add("DescricaoCondenacao", ColunaDescCondenacao);
            // A new empty source is bound when the grid has none or the local list is null, which
            // clears rows left from a previous entry.
            if (gridCondenacoes.DataGridDataSource == null || _lstCondenacoes == null){
                gridCondenacoes.DataGridDataSource = new BindingList<GridEspelhoCondenacao>();
              }
            this.gridCondenacoes.AjustarVisibilidadeColunas(visibilidade);
            this.gridCondenacoes.NomearColunas(nomes);
            this.gridCondenacoes.EstaCarregando = false;
        }

        private string ConfiguraData(string data)
        {
            DateTime dt;
            // Parses with Idioma.Cultura. A failed parse leaves dt at DateTime.MinValue, as does
            // the minimum date itself, and both give an empty string. Any other date is rendered
            // in that culture and passed through FormatarMascaraData for the masked box.
            DateTime.TryParse(data, Idioma.Cultura, DateTimeStyles.AdjustToUniversal, out dt);
            if (dt == DateTime.MinValue)
            {
                data = string.Empty;
            }
            else
            {

                data = Funcoes.FormatarMascaraData(dt.ToString(Idioma.Cultura), Idioma.Cultura);
            }
            return data;
        }

        /// <summary>
        /// Carrega todos os administradores cadastrado ao docunmento anual
        /// </summary>
        private void PopulaCampos()
        {
            List<AdministradorMembroConselhoFiscal> lista = null;
            // Loads the document's saved entries by its sequential number. A null result keeps the
            // current list. The cast requires the manager to return a List.
            lista = (List<AdministradorMembroConselhoFiscal>)_gerenciador.Listar(_documento.NumeroSequencialDocumento);

            if (lista != null)
            {
                _lstAdministrador = lista;
            }
        }

        private void PopulaObjetos()
        {
            // Requires the MDI parent to be a FormularioMdi. Its selected document drives every
            // lookup and the save.
            _documento = ((FormularioMdi)MdiParent).DocumentoSelecionado;
            // Grid events are wired here, once per Load, rather than in the designer.
            this.gvAdministrador.BotaoSalvarClick += new EventHandler(OnGridAdministradorBotaoSalvarClick);
            this.gvAdministrador.BotaoIncluirClick += new EventHandler(OnGridAdministradorBotaoIncluirClick);
            this.gvAdministrador.BotaoExcluirClick += new EventHandler(OnGridAdministradorBotaoExcluirClick);
            this.gvAdministrador.DataGridRowSelected += new DataGridViewRowStateChangedEventHandler(OnGridAdministradorDataGridRowSelected);
            this.gridCondenacoes.BotaoSalvarClick += new EventHandler(this.gridCondenacoesBotaoSalvarClick);
            this.gridCondenacoes.BotaoIncluirClick += new EventHandler(this.gridCondenacoesBotaoIncluirClick);
            this.gridCondenacoes.BotaoExcluirClick += new EventHandler(this.gridCondenacoesBotaoExcluirClick);
            this.gridCondenacoes.DataGridRowSelected += new DataGridViewRowStateChangedEventHandler(this.gridCondenacoesDataGridRowSelected);
            // Fresh empty lists ensure that code reading them sees no null even before
            // PopulaCampos loads anything.
            _lstAdministrador = new List<AdministradorMembroConselhoFiscal>();
            _lstCondenacoes = new List<Condenacao>();
            // The manager is created before HouveAlteracao is set, since that property reads and
            // writes the manager.
            _gerenciador = new AdministradorMembroConselhoFiscalNovoGerenciador(_documento);
            HouveAlteracao = false;
            // Tags are set here so that ConfiguraControles, which runs next in OnFormLoad, can
            // build its lookup keys from them.
            SetTagsControles();
            // Both indices start at -1, meaning nothing is loaded into either editor.
            _linhaSelecionada = -1;
            _linhaSelecionadaCondenacao = -1;
        }

        private void ConfiguraControles()
        {
            TituloGrupoQuadroCampo resource = null;

            int codigoDocumento = 0;

            int numeroVersaoLiterais = 0;

            int numeroVersaoGrupoQuadro = 0;

            // The description box starts disabled; OnComboCargoSelectedIndexChanged enables it for
            // codes 19, 29 and 39.
            txtCargoFuncao.Enabled = false;
            string[] resources = lblOutrosCargosFuncoesExercidas.Tag.ToString().Split('_');
            // The document's type, literal version and group/quadro/field version select the
            // resource set that ListarResources loads and RetornarResource reads from.
            codigoDocumento = _documento.CodigoTipoDocumento;
            numeroVersaoLiterais = _documento.VersaoLiteral.NumeroVersaoLiteral;
            numeroVersaoGrupoQuadro = _documento.NumeroVersaoGrupoQuadroCampo;
            _tagsControles.CodigoGrupoQuadroCampo = numeroVersaoGrupoQuadro.ToString();
            ListarResources(codigoDocumento, numeroVersaoLiterais, numeroVersaoGrupoQuadro);

            resource = new TituloGrupoQuadroCampo();
            // Each lookup key joins the document type, the MDI tree view's current group and
            // quadro order, and the control's tag from SetTagsControles. Group boxes only get the
            // short literal as text.
            resource = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), grpAdministrador.Tag.ToString()));
            grpAdministrador.Text = resource.TituloLiteral.DescricaoLiteral;

            resource = new TituloGrupoQuadroCampo();
            resource = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), grpCargoAdministracao.Tag.ToString()));
            grpCargoAdministracao.Text = resource.TituloLiteral.DescricaoLiteral;

            resource = new TituloGrupoQuadroCampo();
            resource = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), grpCv.Tag.ToString()));
            grpCv.Text = resource.TituloLiteral.DescricaoLiteral;

            resource = new TituloGrupoQuadroCampo();
            // Labels get the short literal as text and the full literal as tooltip.
            resource = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblCargoEletivoOcupado.Tag.ToString()));
            lblCargoEletivoOcupado.Text = resource.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblCargoEletivoOcupado, resource.TituloLiteral.DescricaoCompletaLiteral);

            resource = new TituloGrupoQuadroCampo();
            resource = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblCargoFuncao.Tag.ToString()));
            lblCargoFuncao.Text = resource.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblCargoFuncao, resource.TituloLiteral.DescricaoCompletaLiteral);

            resource = new TituloGrupoQuadroCampo();
            resource = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblCpfMembro.Tag.ToString()));
            lblCpfMembro.Text = resource.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblCpfMembro, resource.TituloLiteral.DescricaoCompletaLiteral);

            resource = new TituloGrupoQuadroCampo();
            resource = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDataEleicao.Tag.ToString()));
            lblDataEleicao.Text = resource.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDataEleicao, resource.TituloLiteral.DescricaoCompletaLiteral);

            resource = new TituloGrupoQuadroCampo();
            resource = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDataPosse.Tag.ToString()));
            lblDataPosse.Text = resource.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDataPosse, resource.TituloLiteral.DescricaoCompletaLiteral);

            resource = new TituloGrupoQuadroCampo();
            resource = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblEleitoPeloControlador.Tag.ToString()));
            lblEleitoPeloControlador.Text = resource.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblEleitoPeloControlador, resource.TituloLiteral.DescricaoCompletaLiteral);

            resource = new TituloGrupoQuadroCampo();
            // The Save button's text and tooltip also come from the resources.
            resource = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), bttSalvar.Tag.ToString()));
            bttSalvar.Text = resource.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(bttSalvar, resource.TituloLiteral.DescricaoCompletaLiteral);

            resource = new TituloGrupoQuadroCampo();
            resource = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblIdadeMembro.Tag.ToString()));
            lblIdadeMembro.Text = resource.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblIdadeMembro, resource.TituloLiteral.DescricaoCompletaLiteral);

            resource = new TituloGrupoQuadroCampo();
            resource = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblNomeMembro.Tag.ToString()));
            lblNomeMembro.Text = resource.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblNomeMembro, resource.TituloLiteral.DescricaoCompletaLiteral);

            resource = new TituloGrupoQuadroCampo();
            resource = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblOrgaoAdministracao.Tag.ToString()));
            lblOrgaoAdministracao.Text = resource.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblOrgaoAdministracao, resource.TituloLiteral.DescricaoCompletaLiteral);

            resource = new TituloGrupoQuadroCampo();
            resource = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblOutrosCargosFuncoesExercidas.Tag.ToString()));
            lblOutrosCargosFuncoesExercidas.Text = resource.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblOutrosCargosFuncoesExercidas, resource.TituloLiteral.DescricaoCompletaLiteral);

            resource = new TituloGrupoQuadroCampo();
            resource = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblPrazoMandato.Tag.ToString()));
            lblPrazoMandato.Text = resource.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblPrazoMandato, resource.TituloLiteral.DescricaoCompletaLiteral);

            resource = new TituloGrupoQuadroCampo();
            resource = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblProfissaoMembro.Tag.ToString()));
            lblProfissaoMembro.Text = resource.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblProfissaoMembro, resource.TituloLiteral.DescricaoCompletaLiteral);

            resource = new TituloGrupoQuadroCampo();
            resource = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblNumeroMandato.Tag.ToString()));
            lblNumeroMandato.Text = resource.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblNumeroMandato, resource.TituloLiteral.DescricaoCompletaLiteral);

            resource = new TituloGrupoQuadroCampo();
            resource = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblPercentualParticipacao.Tag.ToString()));
            lblPercentualParticipacao.Text = resource.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblPercentualParticipacao, resource.TituloLiteral.DescricaoCompletaLiteral);
        }

        /// <summary>
        /// salva a informações da tela na base do banco.
        /// </summary>
        public void Salvar()
        {
            try
            {
                // Unless deletions emptied the list, the editor is first committed into the list
                // through the grid save, which also sets _isFormValido.
                if (!_isListFoiLimpa)
                    OnGridAdministradorBotaoSalvarClick(gvAdministrador, EventArgs.Empty);

                if (_isFormValido || _isListFoiLimpa)
                {
                    // Persists the whole list for the document, then reloads it from the database
                    // so the list matches what was saved (in the list query's order, by management body), and
                    // rebuilds the grid from it; the editor holds no item of the new list until the selected row is
                    // loaded into it again.
                    _gerenciador.Salvar(_lstAdministrador, _documento.NumeroSequencialDocumento);
                    HouveAlteracao = false;
                    PopulaCampos();
                    _linhaSelecionada = -1;
                    AtualizaGrid();
                    // Sets the MDI parent's shared _exibirMensagem flag true after an accepted
                    // save, and false otherwise.
                    FormularioMdi._exibirMensagem = true;
                }
                else
                {
                    FormularioMdi._exibirMensagem = false;
                }
            }
            catch (Exception ex)
            {
                // The error is shown here and rethrown, so callers such as OnBttSalvarClick also
                // receive it.
                ExibirMensagens.Erro(MdiParent, "Erro", ex.Message, ex);
                throw;
            }

        }
        /// <summary>
        /// Exclusão não suportada por este formulário.
        /// </summary>
        public void Excluir()
        {
            // Entries are deleted through the grid's delete button; this member always throws.
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// Limpa todos os combos, grids e dadosTable Administradores.
        /// </summary>
        public void Limpar()
        {
            // Clears the editor only; the list and grid are unchanged.
            LimpaCampos();
        }
        /// <summary>
        /// Valida a tela.
        /// </summary>
        public void Validar()
        {
            // Form.Validate raises Validating and Validated on the control losing focus, which
            // reaches the Validated handlers above.
            Validate();
        }

        private void FormularioCargoFuncao_Shown(object sender, EventArgs e)
        {
            // Validation is turned on only once the form is shown, so the field handlers invoked
            // during Load neither pushed anything nor marked errors.
            _validacaoLigada = true;
            // The loaded entry's election and possession dates are checked now, since their Leave
            // calls during Load were skipped.
            if (_lstAdministrador.Count > 0)
            {
                OnTextBoxDataEleicaoLeave(mtxtDataEleicao, EventArgs.Empty);
                OnTextBoxDataPosseLeave(mtxtDataPosse, EventArgs.Empty);

            }
        }

        private void CarregarListaMembros()
        {
            // The name box autocompletes from natural persons listed by the manager, with
            // IndexAutoComplete 2, columns 0, 1 and 3 shown, and no header.
            txtNomeAuditor.DataSourceAutoComplete = _gerenciador.ListarPessoas(TipoPessoa.Fisica);
            txtNomeAuditor.IndexAutoComplete = 2;
            txtNomeAuditor.ColunasAutoComplete = new int[] { 0, 1, 3 };
            txtNomeAuditor.ExibeCabecalhoAutoComplete = false;
        }

        private void txtNomeAuditor_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            try
            {
                // The sender is the chosen Pessoa, not the text box. A sender of another type
                // makes the cast throw, and the message is shown on the name box.
                Pessoa lstMembro = (Pessoa)sender;
                // These assignments only fill the controls. The values reach the manager through
                // the field handlers or the next grid save.
                txtNomeAuditor.Text = lstMembro.NomePessoa;
                mtxtCpf.Text = lstMembro.IdentificacaoPessoa;
                mtxtDataNascimento.Text = ConfiguraData(lstMembro.DataNascimento.ToString());
                txtProfissaoMembro.Text = lstMembro.Profissao;
                txtCurriculo.Text = lstMembro.ExperienciaProfissional;
                // The person's convictions replace the local list, and the grid is rebuilt from
                // them.
                _lstCondenacoes = lstMembro.ListaCondenacao;
                AtualizaGridCondenacao();

            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtNomeAuditor, ex.Message);
            }
        }

        /// <summary>
        /// Monta o gridview de Condenação.
        /// </summary>
        private void gridCondenacoesBotaoSalvarClick(object sender, EventArgs e)
        {
            // Builds and validates the whole entity first, which pushes every editor field into
            // the manager and sets _isFormValido.
            AdministradorMembroConselhoFiscal item = RetornaEntidadeValidada();

            if (this._isFormValido)
            {
                // A conviction is added only when a type is selected. The description is passed as
                // typed, without trimming.
                if (this.cbmCondenacao.SelectedIndex > -1)
                {
                    // The manager receives the description, the type code and the type description
                    // of the selected item.
                    _gerenciador.AtribuirCondenacao(this.txtDscCondenacao.Text, ((ComboEspelho)this.cbmCondenacao.SelectedItem).Numero, ((ComboEspelho)this.cbmCondenacao.SelectedItem).Descricao);
                    // Adding a conviction counts as a change to be saved, as deleting one does.
                    HouveAlteracao = true;
                    // The local list is replaced by the entity's conviction list, and the grid is
                    // rebuilt from it.
                    _lstCondenacoes = item.lstCondenacao;
                    AtualizaGridCondenacao();
                    // Clears the marks on the type combo, the conviction grid and the description
                    // after a successful add.
                    ProvedorErro.SetError(this.cbmCondenacao, string.Empty);
                    ProvedorErro.SetError(this.gridCondenacoes, string.Empty);
                    ProvedorErro.SetError(this.txtDscCondenacao, string.Empty);

                }

            }
        }

        private void gridCondenacoesDataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            try
            {
                // Clears the conviction editor and its marks before loading the chosen conviction.
                this.ProvedorErro.SetError(this.txtDscCondenacao, string.Empty);
                this.ProvedorErro.SetError(this.cbmCondenacao, string.Empty);
                this.ProvedorErro.SetError(this.gridCondenacoes, string.Empty);
                cbmCondenacao.SelectedIndex = -1;
                txtDscCondenacao.Text = string.Empty;
                // Stores the event row's index before it is checked against the list.
                _linhaSelecionadaCondenacao = e.Row.Index;
                if (_linhaSelecionadaCondenacao != -1)
                {
                    if (_lstCondenacoes != null && _lstCondenacoes.Count > _linhaSelecionadaCondenacao)
                    {
                        // The list is indexed by the grid's LinhaSelecionada, while the range
                        // check above uses the event row's index.
                        this.cbmCondenacao.SelectedItem = RetornaItemEspelho(_lstCondenacoes[gridCondenacoes.LinhaSelecionada].TipoCondenacao, this.cbmCondenacao);
                        this.txtDscCondenacao.Text = _lstCondenacoes[gridCondenacoes.LinhaSelecionada].DescricaoCondenacao;
                        // A conviction whose type code is not 4 must have a description; one with
                        // an empty description gets an error mark.
                        if (_lstCondenacoes[gridCondenacoes.LinhaSelecionada].TipoCondenacao != 4 && this.txtDscCondenacao.Text == string.Empty)
                          this.ProvedorErro.SetError(this.txtDscCondenacao, "Campo não pode ser Branco");
                    }
                    else
                    {
                        // A row outside the local list marks the grid instead of loading anything.
                        this.ProvedorErro.SetError(this.gridCondenacoes, "Necessário selecionar pelo menos uma Condenação.");
                    }
                }
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, "Erro", ex.Message, ex);
            }
        }

        private void gridCondenacoesBotaoIncluirClick(object sender, EventArgs e)
        {
            // Starts a new conviction by clearing its editor and setting the index to -1.
            this.cbmCondenacao.SelectedIndex = -1;
            txtDscCondenacao.Text = string.Empty;
            this._linhaSelecionadaCondenacao = -1;
        }

        private void gridCondenacoesBotaoExcluirClick(object sender, EventArgs e)
        {
            // With convictions present and none selected, the first one is removed.
            if (this._lstCondenacoes.Count > 0 && this._linhaSelecionadaCondenacao == -1)
                this._linhaSelecionadaCondenacao = 0;
            _lstCondenacoes.RemoveAt(this._linhaSelecionadaCondenacao);
            // Removing a conviction counts as an unsaved change.
            HouveAlteracao = true;
            if (_lstCondenacoes.Count == 0)
            {
                _linhaSelecionadaCondenacao = -1;
            }
            
            // While convictions remain, the editor is refilled from the grid's selected row. With
            // none left, the row handler runs for that row, clears the editor and marks the grid.
            // With no selected row, the editor is just cleared.
            if(gridCondenacoes.LinhaSelecionada >= 0){
                if (_lstCondenacoes.Count > 0)
                {
                    if (_linhaSelecionadaCondenacao != -1)
                    {
                        cbmCondenacao.SelectedItem = RetornaItemEspelho(_lstCondenacoes[gridCondenacoes.LinhaSelecionada].TipoCondenacao, this.cbmCondenacao);
                        txtDscCondenacao.Text = _lstCondenacoes[gridCondenacoes.LinhaSelecionada].DescricaoCondenacao;
                    }
                }
                else
                { 
                 gridCondenacoesDataGridRowSelected(gridCondenacoes, new DataGridViewRowStateChangedEventArgs(gridCondenacoes.DataGridView.Rows[gridCondenacoes.LinhaSelecionada], DataGridViewElementStates.Selected));
                }
            }
            else{
                     cbmCondenacao.SelectedIndex = -1;
                     txtDscCondenacao.Text = string.Empty;
                }
        }

        private void AtualizaGridCondenacao()
        {
            BindingList<GridEspelhoCondenacao> lstGrid = null;
            // With no convictions, an empty source is bound, so no previous rows remain visible.
            if (_lstCondenacoes != null && _lstCondenacoes.Count > 0)
            {
                // Each row carries the type code as text, the type description and the conviction
                // description.
                lstGrid = new BindingList<GridEspelhoCondenacao>();
                foreach (Condenacao item in _lstCondenacoes)
                {

                    lstGrid.Add(new GridEspelhoCondenacao(item.TipoCondenacao.ToString(), item.DescTipoCondenacao, item.DescricaoCondenacao));
                }
                this.gridCondenacoes.DataGridDataSource = lstGrid;
                // After binding, the row handler runs for the grid's selected row, so the
                // conviction editor shows that conviction.
                gridCondenacoesDataGridRowSelected(gridCondenacoes, new DataGridViewRowStateChangedEventArgs(gridCondenacoes.DataGridView.Rows[gridCondenacoes.LinhaSelecionada], DataGridViewElementStates.Selected));
            }
            else
            {
                // Binds an empty source so the grid's columns stay in place with no rows.
                this.gridCondenacoes.DataGridDataSource = new BindingList<GridEspelhoCondenacao>();
            }
        }

        #region Classes Espelho

        /// <summary>
        /// Item exibido nas combos do formulário
        /// </summary>
        private class ComboEspelho
        {
            /// <summary>
            /// Each item pairs a display description with a domain option code. The parameterless
            /// constructor gives the blank item (empty text, code 0) that the validators and
            /// RetornaItemEspelho use for no selection.
            /// </summary>
            private string _descricao;
            private int _numero;

            /// <summary>
            /// Descricao and Numero are named by the combos' DisplayMember and ValueMember strings.
            /// </summary>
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

            public ComboEspelho()
            {
                Descricao = string.Empty;
                Numero = 0;
            }

            public ComboEspelho(string descricao, int numero)
            {
                Descricao = descricao;
                Numero = numero;
            }
        }

        /// <summary>
        /// Linha exibida na grid de administradores
        /// </summary>
        private class GridEspelho
        {
            /// <summary>
            /// Every value is a preformatted string. Each property name is a column key in
            /// ConfiguraGrid.
            /// </summary>
            private string _descricaoNomeMembro;
            private string _descricaoCpf;
            private string _descricaoDataNascimento;
            private string _descricaoProfissao;
            private string _descricaoTipoOrgao;
            private string _descricaoCargoEletivo;
            private string _descricaoOutrosCargosEletivos;
            private string _descricaoDataEleicao;
            private string _descricaoDataPosse;
            private string _descricaoPrazoMandato;
            private string _descricaoFoiEleitoPeloControlador;
            private string _descricaoNumMandatosConsecutivos;
            private string _descricaoPercParticipacaoReunioes;
            private string _descricaoOutrosCargosFuncoes;
            private string _descricaoCurriculo;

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

            public string DescricaoDataNascimento
            {
                get { return _descricaoDataNascimento; }
                set { _descricaoDataNascimento = value; }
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

            public string DescricaoNumMandatosConsecutivos
            {
                get { return _descricaoNumMandatosConsecutivos; }
                set { _descricaoNumMandatosConsecutivos = value; }
            }

            public string DescricaoPercParticipacaoReunioes
            {
                get { return _descricaoPercParticipacaoReunioes; }
                set { _descricaoPercParticipacaoReunioes = value; }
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

            /// <summary>
            /// Parameter order differs from property order: the body description is third and the
            /// birth date fourth. AtualizaGrid passes its arguments in this order.
            /// </summary>
            public GridEspelho(string descricaoNomeMembro, string descricaoCpf, string descricaoTipoOrgao, string descricaoDataNascimento, string descricaoProfissao, string descricaoCargoEletivo, string descricaoOutrosCargosEletivos, string descricaoDataEleicao, string descricaoDataPosse, string descricaoPrazoMandato, string descricaoFoiEleitoPeloControlador, string descricaoNumMandatosConsecutivos, string descricaoPercParticipacaoReunioes, string descricaoOutrosCargosFuncoes, string descricaoCurriculo)
            {
                DescricaoNomeMembro = descricaoNomeMembro;
                DescricaoCpf = descricaoCpf;
                DescricaoTipoOrgao = descricaoTipoOrgao;
                DescricaoDataNascimento = descricaoDataNascimento;
                DescricaoProfissao = descricaoProfissao;
                DescricaoCargoEletivo = descricaoCargoEletivo;
                DescricaoOutrosCargosEletivos = descricaoOutrosCargosEletivos;
                DescricaoDataEleicao = descricaoDataEleicao;
                DescricaoDataPosse = descricaoDataPosse;
                DescricaoPrazoMandato = descricaoPrazoMandato;
                DescricaoFoiEleitoPeloControlador = descricaoFoiEleitoPeloControlador;
                DescricaoNumMandatosConsecutivos = descricaoNumMandatosConsecutivos;
                DescricaoPercParticipacaoReunioes = descricaoPercParticipacaoReunioes;
                DescricaoOutrosCargosFuncoes = descricaoOutrosCargosFuncoes;
                DescricaoCurriculo = descricaoCurriculo;
            }
        }

        /// <summary>
        /// Linha exibida na grid de condenações
        /// </summary>
        private class GridEspelhoCondenacao
        {
            /// <summary>
            /// Fields start as empty strings. The property names are the column keys used in
            /// ConfigurarGridCondenacoes.
            /// </summary>
            private string _tipoCondenacao = string.Empty;
            private string _descricaoTipoCondenacao = string.Empty;
            private string _descricaoCondenacao = string.Empty;

            public string TipoCondenacao
            {
                get { return _tipoCondenacao; }
                set { _tipoCondenacao = value; }
            }

            public string DescricaoTipoCondenacao
            {
                get { return _descricaoTipoCondenacao; }
                set { _descricaoTipoCondenacao = value; }
            }

            public string DescricaoCondenacao
            {
                get { return _descricaoCondenacao; }
                set { _descricaoCondenacao = value; }
            }

            /// <summary>
            /// The type code arrives as text, because AtualizaGridCondenacao converts it with
            /// ToString.
            /// </summary>
            public GridEspelhoCondenacao(string tipoCondenacao, string descricaoTipoCondenacao, string descricaoCondenacao)
            {
                TipoCondenacao = tipoCondenacao;
                DescricaoTipoCondenacao = descricaoTipoCondenacao;
                DescricaoCondenacao = descricaoCondenacao;
            }
        }

        #endregion
    }
}
