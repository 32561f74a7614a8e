/*
 * Edits the list of committee members attached to the document selected in the MDI parent, with a
 * grid of all members and a set of fields for the current one. OnFormLoad builds the document and
 * its manager, translates every label, binds the grid and shows the first member. When a field
 * loses focus, its value is handed to the manager's current member through an Atribuir call, and
 * any failure is shown as an error mark beside the control. The grid's save button builds a
 * MembroComite from those stored values and either appends it or replaces the selected row. Salvar
 * then sends the whole list to the manager for storage. The _controleTela flag separates values
 * filled in by code ('I') from user edits ('A'), and field validation stays off until the form has
 * been shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioMembrosNovo : FormularioBase, Interface.IFormulario
    {
        #region Propriedades

        /// <summary>
        /// Built by PopulaObjetos from the MDI parent's selected document plus values fetched by a
        /// DocumentoGerenciador. Its CodigoTipoDocumento keys every label lookup in
        /// ConfiguraControles, and its ProtocoloEntrega is passed to
        /// DesabilitarCamposDocumentoEntregue after every repopulation.
        /// </summary>
        private Documento _documento;
        /// <summary>
        /// Owns both ListaMembrosComite and the member currently being typed in. The validators
        /// write fields into it through Atribuir* calls, and RetornaEntidadeValidada reads them
        /// back through Retornar*. It is only created in PopulaObjetos, so any handler that can
        /// fire before OnFormLoad has to allow for it being null.
        /// </summary>
        private MembroComiteNovoGerenciador _gerenciador;
        private BindingList<GridEspelho> ListaMembroComiteEspelho;
        /// <summary>
        /// Index into ListaMembrosComite of the member shown in the fields, or -1 when no row is
        /// being edited. Row selection, cell click, the include and exclude buttons and the grid
        /// save all change it, and PopulaCampos does nothing while it is -1.
        /// </summary>
        private int _linhaSelecionada;
        /// <summary>
        /// Kept on the manager rather than in a field of the form, so the flag and the list it
        /// describes stay together. OnBttSalvarClick refuses to save while it is false, and the
        /// grid save, the exclude button and Salvar are the places that change it.
        /// </summary>
        public bool HouveAlteracao { get { return _gerenciador.HouveAlteracao; } set { _gerenciador.HouveAlteracao = value; } }

        /// <summary>
        /// Set when excluding leaves the list empty. It lets Salvar persist an empty list even
        /// though no member went through validation, and it lets Salvar skip the commit step unless
        /// a name or CPF has been typed. OnBttSalvarClick resets it after a reported success.
        /// </summary>
        private bool _isListFoiLimpa = false;
        /// <summary>
        /// Stays false until the Shown event fires, so focus moving between controls while
        /// OnFormLoad fills them does not run any validator or put error marks on an empty form.
        /// </summary>
        private bool _validacaoLigada = false;

        /// <summary>
        /// Written only by RetornaEntidadeValidada. The grid save reads it to decide whether a new
        /// member is appended, Salvar reads it to decide whether the list is persisted, and
        /// OnBttSalvarClick reads it to decide whether the success message is shown.
        /// </summary>
        private bool _isFormValido;

        /// <summary>
        /// True makes the grid save append a new member; false makes it overwrite the member at
        /// _linhaSelecionada. PopulaCampos clears it, and the include button and exclusion of the
        /// last member set it.
        /// </summary>
        private bool _isNewItem = true;
        /// <summary>
        /// Created in the constructor so that it already exists when PopulaObjetos passes it to the
        /// manager through SetTags. Its CodigoGrupoQuadroCampo is assigned later, in
        /// ConfiguraControles, after that SetTags call.
        /// </summary>
        private TagsControlesMembroComite _tagsControles;

        /// <summary>
        /// 'I' while code fills the controls (during load, row selection and exclusion), 'A' while
        /// the user is editing. The committee-type combo handler reads it to skip the confirmation
        /// prompt and to leave the experience text untouched when the change came from code.
        /// </summary>
        private char _controleTela;

        //flag para indicar que os campos estão sendo limpos, evitando a pergunta de confirmação
        private bool _limpar = false;
        #endregion

        #region Componente

        /// <summary>
        /// The order of the calls matters. PopulaObjetos must run first because ConfiguraControles
        /// reads _documento and the combo fillers call _gerenciador. ConfiguraControles must run
        /// before ConfiguraGrid, which copies the already translated label texts into the column
        /// headers.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            // Any failure during loading is reported in an error dialog rather than propagated, so
            // the form can end up only partly filled.
            try
            {
                // Marks the whole load as filling by code, so SelectedIndexChanged events raised
                // while the combos are bound and set do not prompt the user or clear the
                // experience text.
                _controleTela = 'I';

                //desabilita da tela inicial campos
                txtDescricaoOutroCargoOcupado.Enabled = false;
                // Both description boxes start disabled; the combo handlers enable them only when
                // the matching combo selects the Outros option.
                txtOutroComite.Enabled = false;

                PopulaObjetos();

                _gerenciador.CarregamentoInicial = false;

                // Fills the combos and translates the labels; it needs both _documento and
                // _gerenciador from PopulaObjetos.
                ConfiguraControles();
                // At this point _linhaSelecionada is still -1 from PopulaObjetos, so this call
                // leaves the fields empty.
                PopulaCampos();
                CarregarListaMembros();
                // Binds one display row per member before ConfiguraGrid names and shows the
                // columns.
                AtualizaGrid();
                ConfiguraGrid();

                // When there are members, calls the row-selected handler directly with synthetic
                // arguments for row 0, so the first member's data appear in the fields. This
                // relies on AtualizaGrid having just bound one grid row per member, which puts row
                // 0 in place.
                if (_gerenciador.ListaMembrosComite.Count > 0)
                    OnGridMembrosComiteDataGridRowSelected(gvMembrosComite, new DataGridViewRowStateChangedEventArgs(gvMembrosComite.DataGridView.Rows[0], DataGridViewElementStates.Selected));

                // Called with the delivery protocol that PopulaObjetos fetched, and only after the
                // fields hold their values.
                DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);

                // From here on, changes to the committee combo are treated as user edits.
                _controleTela = 'A';
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent,"Erro", ex.Message, ex);
            }
        }

        /// <summary>
        /// Clears old error marks first, then refuses to go on when nothing has changed, showing
        /// the translated NAO_EXISTEM_DADOS_A_SEREM_SALVOS text instead. The flags read afterwards
        /// (_isFormValido, _isListFoiLimpa) are the ones Salvar has just left behind.
        /// </summary>
        private void OnBttSalvarClick(object sender, EventArgs e)
        {
            RetirarErros();
            if (!HouveAlteracao)
            {
                ExibirMensagens.Informacao(MdiParent, "", LiteralTraduzida("NAO_EXISTEM_DADOS_A_SEREM_SALVOS").DescricaoCompletaLiteral);
                return;
            }
            // The status-strip controls are switched on and the progress bar is stepped three
            // times around Salvar. The catch switches them off again, so the strip does not stay
            // active after a failure.
            try
            {
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                // Commits the fields through the grid-save path and then persists the list,
                // setting _isFormValido on the way.
                Salvar();

                // The success message is shown only when the member was accepted or the list was
                // emptied by exclusions.
                if (_isFormValido || _isListFoiLimpa)
                {
                    // Reset here so that a later save does not again treat the list as emptied
                    // unless another exclusion empties it.
                    _isListFoiLimpa = false;
                    HouveAlteracao = false;

                    // The message joins the form's Text with the translated SALVO_SUCESSO literal.
                    ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                }

                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
            catch (Exception ex)
            {
                // ex.Message is used as a literal key for LiteralTraduzida, so exceptions whose
                // message is a literal key are shown translated. Salvar already shows its own
                // error dialog before it rethrows into this catch.
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
            // Runs again after saving, so the error marks placed by validation during Salvar are
            // removed from the form.
            RetirarErros();
        }

        /// <summary>
        /// Enables the free-text description only when the selected cargo's option code equals
        /// TipoCargoComiteMembro.Outros. Any other choice, or no choice at all, disables the box
        /// and clears the text.
        /// </summary>
        private void OnComboCargoSelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedItem is null whenever SelectedIndex is -1, as after LimpaCampos or
                // PopulaTipoCargo, and that case falls into the clearing branch.
                if (cmbCargo.SelectedItem != null && ((DetalheDominio)cmbCargo.SelectedItem).Dominio.CodigoOpcao == (int)TipoCargoComiteMembro.Outros)
                {
                    txtDescricaoOutroCargoOcupado.Enabled = true;
                }
                else
                {
                    //limpa descriçao
                    txtDescricaoOutroCargoOcupado.Enabled = false;
                    txtDescricaoOutroCargoOcupado.Text = string.Empty;
                    // Clears the value already stored in the manager as well, so a description
                    // typed for Outros is not carried into the next MembroComite that
                    // RetornaEntidadeValidada builds from the manager.
                    _gerenciador.AtribuirDescricaoOutroCargoOcupado(string.Empty);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Keeps the other-committee description and the experience text in step with the committee
        /// type. It runs in two modes chosen by _controleTela: a quiet mode while code fills the
        /// form, and a user-edit mode that may ask before discarding text.
        /// </summary>
        private void OnComboDiretoriaConselhoComiteSelectedIndexChanged(object sender, EventArgs e)
        {
            // Code-driven change: no prompt, and the experience text that PopulaCampos loaded is
            // left as it is. Only the other-committee box is enabled, or disabled and cleared. A
            // null selection leaves that box unchanged.
            if (_controleTela == 'I')
            {
                if (cmbDiretoriaConselhoComite.SelectedItem != null && ((DetalheDominio)cmbDiretoriaConselhoComite.SelectedItem).Dominio.CodigoOpcao == (int)TipComite.Outros)
                {
                    txtOutroComite.Enabled = true;
                    txtExperienciaProfissional.Enabled = true;
                }
                else if (cmbDiretoriaConselhoComite.SelectedItem != null)
                {
                    txtOutroComite.Enabled = false;
                    txtOutroComite.Text = string.Empty;
                }
                // In quiet mode the experience box is enabled whatever was selected.
                txtExperienciaProfissional.Enabled = true;
                return;
            }

            // User-edit path for the Outros option. Example: a member with experience text is
            // shown and the user picks Outros; the question appears; on Yes the experience text is
            // emptied and the other-committee box is enabled.
            if (cmbDiretoriaConselhoComite.SelectedItem != null && ((DetalheDominio)cmbDiretoriaConselhoComite.SelectedItem).Dominio.CodigoOpcao == (int)TipComite.Outros)
            {
                // _limpar suppresses the question while the include button is clearing the fields.
                if (!string.IsNullOrEmpty(txtExperienciaProfissional.Text) && _limpar == false)
                {
                    //esta seleção irá limpar o campo experiência profissional.
                    if (ExibirMensagens.PerguntaSimNao(this, "",
                                                       "Esta alteração irá apagar o campo Experiência Profissional/Declaração de Eventuais Condenações\r\n" +
                                                       "Deseja continuar?", false) == DialogResult.No)
                    {
                        // On No, the combo is set back by calling SelectecionarItemCombo with the
                        // value 1, and the experience text is kept.
                        SelecionarItemCombo(cmbDiretoriaConselhoComite, 1);
                        return;
                    }
                }

                // Only the Outros option enables the other-committee description.
                txtOutroComite.Enabled = true;

                txtExperienciaProfissional.Text = string.Empty;
                txtExperienciaProfissional.Enabled = true;
                txtExperienciaProfissional.Text = string.Empty;
            }
            else if (cmbDiretoriaConselhoComite.SelectedItem != null)
            {
                // User-edit path for any other option: it asks the same question under the same
                // conditions, then empties the experience text and disables and clears the
                // other-committee description. With no item selected neither branch runs.
                if (!string.IsNullOrEmpty(txtExperienciaProfissional.Text) && _limpar == false)
                {
                    //esta seleção irá limpar o campo experiência profissional.
                    if (ExibirMensagens.PerguntaSimNao(this, "",
                                                       "Esta alteração irá apagar o campo Experiência Profissional/Declaração de Eventuais Condenações\r\n" +
                                                       "Deseja continuar?", false) == DialogResult.No)
                    {
                        // Same handling of No as in the Outros branch: the value 1 is passed to
                        // SelecionarItemCombo and the handler returns before anything is cleared.
                        SelecionarItemCombo(cmbDiretoriaConselhoComite, 1);
                        return;
                    }
                }
                txtExperienciaProfissional.Enabled = true;
                txtExperienciaProfissional.Text = string.Empty;
                txtOutroComite.Enabled = false;
                txtOutroComite.Text = string.Empty;
            }
        }

        /// <summary>
        /// Turning validation on only here means every Leave handler stays silent during the load
        /// sequence.
        /// </summary>
        private void FormularioMembros_Shown(object sender, EventArgs e)
        {
            _validacaoLigada = true;
        }

        private void grpParticipante_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The control raises this event with the chosen Pessoa as the sender, not with itself. The
        /// name and CPF from that Pessoa are copied into the boxes. If the sender is not a Pessoa,
        /// the cast fails and the exception text is shown as an error mark on the name box.
        /// </summary>
        private void txtNomeAuditor_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            try
            {
                Pessoa pessoa = (Pessoa)sender;
                txtNomeAuditor.Text = pessoa.NomePessoa;
                mtxtCpf.Text = pessoa.IdentificacaoPessoa;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtNomeAuditor, ex.Message);
            }
        }

        #endregion

        #region Método

        /// <summary>
        /// InitializeComponent creates the controls and wires their event handlers. The tags object
        /// is created right after it, before any load code can pass it to the manager.
        /// </summary>
        public FormularioMembrosNovo()
        {
            InitializeComponent();
            _tagsControles = new TagsControlesMembroComite();
        }

        /// <summary>
        /// Fills both combos, loads the resources for the document's type, literal version and
        /// group-quadro version, and then replaces the placeholder text of each label with its
        /// translated title. Every lookup reads the control's Tag through ToString, so each control
        /// used here needs a non-null Tag, or a NullReferenceException is thrown.
        /// </summary>
        private void ConfiguraControles()
        {
            TituloGrupoQuadroCampo titulo = null;

            int codigoTipoDocumento = 0;
            int codigoVersao = 0;
            int codigoGrupoQuadro = 0;

            // Binding the combos here raises their SelectedIndexChanged events while _controleTela
            // is still 'I'.
            PopulaTipoComite();
            PopulaTipoCargo();
            codigoTipoDocumento = _documento.CodigoTipoDocumento;
            codigoVersao = _documento.VersaoLiteral.NumeroVersaoLiteral;
            codigoGrupoQuadro = _documento.NumeroVersaoGrupoQuadroCampo;
            // The group-quadro version number is stored in the tags object as a string.
            _tagsControles.CodigoGrupoQuadroCampo = codigoGrupoQuadro.ToString();
            // Must come before the RetornarResource calls below, which read from the resources
            // loaded here.
            ListarResources(codigoTipoDocumento, codigoVersao, codigoGrupoQuadro);

            titulo = new TituloGrupoQuadroCampo();
            // Each block uses the same pattern. The field tag is built from the document type, the
            // group and quadro order currently selected in the MDI tree, and the control's Tag,
            // for example "1" for lblNomeMembro. The title's short text becomes the caption and
            // its full text the tooltip.
            titulo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblCargoFuncao.Tag.ToString()));
            lblCargoFuncao.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblCargoFuncao, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblNomeMembro.Tag.ToString()));
            lblNomeMembro.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblNomeMembro, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblCpfMembro.Tag.ToString()));
            lblCpfMembro.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblCpfMembro, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblIdadeMembro.Tag.ToString()));
            lblIdadeMembro.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblIdadeMembro, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblProfissaoMembro.Tag.ToString()));
            lblProfissaoMembro.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblProfissaoMembro, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblTipoComite.Tag.ToString()));
            lblTipoComite.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblTipoComite, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            // The save button's caption and tooltip come from the same resources, through its Tag
            // "7".
            titulo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), bttSalvar.Tag.ToString()));
            bttSalvar.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(bttSalvar, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDescricaoOutrosComites.Tag.ToString()));
            lblDescricaoOutrosComites.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDescricaoOutrosComites, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblCargoOcupado.Tag.ToString()));
            lblCargoOcupado.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblCargoOcupado, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblOutrosCargos.Tag.ToString()));
            lblOutrosCargos.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblOutrosCargos, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDataEleicao.Tag.ToString()));
            lblDataEleicao.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDataEleicao, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDataPosse.Tag.ToString()));
            lblDataPosse.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDataPosse, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblPrazoMandato.Tag.ToString()));
            lblPrazoMandato.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblPrazoMandato, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblOutrosCargos.Tag.ToString()));
            lblOutrosCargos.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblOutrosCargos, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            // The curriculum group box is translated the same way, through its Tag "17", so its
            // frame title also comes from the resources.
            titulo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), grpCv.Tag.ToString()));
            grpCv.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(grpCv, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblNumeroMandato.Tag.ToString()));
            lblNumeroMandato.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblNumeroMandato, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblPercentualParticipacao.Tag.ToString()));
            lblPercentualParticipacao.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblPercentualParticipacao, titulo.TituloLiteral.DescricaoCompletaLiteral);
        }

        /// <summary>
        /// Builds the working document and the manager. It runs only from OnFormLoad and assumes
        /// the form is an MDI child of a FormularioMdi; with another parent, or none, the casts
        /// below throw.
        /// </summary>
        private void PopulaObjetos()
        {
            _documento = new Documento();
            _documento.NumeroSequencialDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
            // Only the sequence number and the company registration number are copied from the
            // selected document. The remaining fields are fetched by DocumentoGerenciador or
            // copied further down.
            _documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio = ((FormularioMdi)MdiParent).DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio;

            DocumentoGerenciador gerenciadorDoc = new DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);

            // Type, literal version and group-quadro version drive the resource lookups in
            // ConfiguraControles; the delivery protocol drives DesabilitarCamposDocumentoEntregue.
            _documento.CodigoTipoDocumento = gerenciadorDoc.RetornarTipoDocumento();
            _documento.VersaoLiteral.NumeroVersaoLiteral = gerenciadorDoc.RetornarNumeroVersaoLiteral();
            _documento.NumeroVersaoGrupoQuadroCampo = gerenciadorDoc.RetornarNumeroVersaoGrupoQuadroCampo();
            _documento.ProtocoloEntrega = gerenciadorDoc.RetornarNumeroProtocoloEntrega();
            _documento.DataReferenciaDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.DataReferenciaDocumento;

            // The grid's own button and selection events are subscribed in code here. Running this
            // method a second time would attach each handler again.
            gvMembrosComite.BotaoSalvarClick += OnGridMembrosComiteBotaoSalvarClick;
            gvMembrosComite.BotaoIncluirClick += OnGridMembrosComiteBotaoIncluirClick;
            gvMembrosComite.BotaoExcluirClick += OnGridMembrosComiteBotaoExcluirClick;
            gvMembrosComite.DataGridCellClick += OnGridMembrosComiteDataGridCellClick;
            gvMembrosComite.DataGridRowSelected += OnGridMembrosComiteDataGridRowSelected;
            // Created only after _documento is complete, since the manager receives the document
            // in its constructor.
            _gerenciador = new MembroComiteNovoGerenciador(_documento);

            _gerenciador.SetTags(_tagsControles);
            // Goes through the property into the manager, so it has to come after the manager is
            // created.
            HouveAlteracao = false;
            // No row is selected yet; OnFormLoad selects row 0 later when the list is not empty.
            _linhaSelecionada = -1;
        }

        /// <summary>
        /// Monta a tela com os dados da lista (sem ser em grid)
        /// </summary>
        private void PopulaCampos()
        {
            // Errors such as an index beyond the list are caught and shown in a dialog, with the
            // fields left half filled.
            try
            {
                // With -1, meaning a new entry, the fields are left as they are.
                if (_linhaSelecionada > -1)
                {
                    // Switches the grid save to replacing this row instead of appending.
                    IsNewItem = false;
                    MembroComite membro = _gerenciador.ListaMembrosComite[_linhaSelecionada];

                    mtxtCpf.Text = membro.PessoaMembro.IdentificacaoPessoa;
                    // Dates go through ConfiguraData, so an unset DateTime.MinValue appears as an
                    // empty box rather than year 1.
                    mtxtDataEleicao.Text = ConfiguraData(membro.DataEleicao.ToString());
                    mtxtDataPosse.Text = ConfiguraData(membro.DataPosse.ToString());
                    mtxtDataNascimento.Text = ConfiguraData(membro.DataNascimento.ToString());
                    txtDescricaoOutroCargoOcupado.Text = membro.DescricaoCargo;
                    txtNomeAuditor.Text = membro.PessoaMembro.NomePessoa;
                    txtOutroComite.Text = membro.DescricaoOutroComite;
                    txtOutrosCargosFuncoesExercidasNoEmissor.Text = membro.DescricaoOutroCargo;
                    txtPrazoMandato.Text = membro.PrazoMandato;
                    txtProfissaoMembro.Text = membro.DescricaoProfissao;
                    // Experience text is fetched from the manager by document sequence number and
                    // member number, not read from the member object.
                    txtExperienciaProfissional.Text = _gerenciador.RetonarExperienciaProfissional(membro.Documento.NumeroSequencialDocumento, membro.Numero);
                    mtxtNumeroMandato.Text = membro.QteMandatosConsecutivos.ToString();
                    mtxtPercParticipacaoReuniao.Text = membro.PercParticipacaoReunioes.ToString();


                    // A code of zero or less clears the selection; setting SelectedIndex to -1
                    // raises SelectedIndexChanged with a null item.
                    if (membro.CodTipoComite <= 0)
                    {
                        cmbDiretoriaConselhoComite.SelectedIndex = -1;
                    }
                    else
                    {
                        // Combos are set after the text boxes, so their change handlers see the
                        // texts already loaded. The mode used depends on the _controleTela value
                        // set by the caller.
                        SelecionarItemCombo(cmbDiretoriaConselhoComite, membro.CodTipoComite);
                    }
                    if (membro.CodTipoCargo <= 0)
                    {
                        cmbCargo.SelectedIndex = -1;
                    }
                    else
                    {
                        SelecionarItemCombo(cmbCargo, membro.CodTipoCargo);
                    }
                }
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, "Erro",ex.Message, ex);
            }
        }

        /// <summary>
        /// Rebuilds the whole display list from ListaMembrosComite on every call and binds the new
        /// list to the grid, so every change to the list must be followed by this call to appear.
        /// When the list is null the grid keeps its old source.
        /// </summary>
        private void AtualizaGrid()
        {
            BindingList<GridEspelho> espelhoListaMensagemHtml = new BindingList<GridEspelho>();

            if (_gerenciador.ListaMembrosComite != null)
            {
                ListaMembroComiteEspelho = new BindingList<GridEspelho>();
                ListaMembroComiteEspelho.ListChanged += ListaMembroComiteEspelho_ListChanged;
                // These temporaries are reset after every row, so a date from one member never
                // appears in the next member's empty date column.
                string dataFormatada = string.Empty;
                string dataFormatadaDtPosse = string.Empty;
                string dataFormatadaDtNasc = string.Empty;

                foreach (MembroComite item in _gerenciador.ListaMembrosComite)
                {
                    // DateTime.MinValue marks an unset date and is shown as an empty cell.
                    if (item.DataEleicao != DateTime.MinValue)
                    {
                        dataFormatada = Funcoes.FormatarDataDDMMAAAA(item.DataEleicao);
                    }
                    if (item.DataPosse != DateTime.MinValue)
                    {
                        dataFormatadaDtPosse = Funcoes.FormatarDataDDMMAAAA(item.DataPosse);
                    }
                    if (item.DataNascimento != DateTime.MinValue)
                    {
                        dataFormatadaDtNasc = Funcoes.FormatarDataDDMMAAAA(item.DataNascimento);
                    }

                    // Arguments must follow the GridEspelho constructor order: birth date is the
                    // sixth argument, election date the ninth and tenure date the tenth. Committee
                    // and cargo codes are turned into descriptions by the manager, and the CPF is
                    // formatted for display.
                    espelhoListaMensagemHtml.Add(new GridEspelho(item.PessoaMembro.NomePessoa,
                            item.DescricaoProfissao, _gerenciador.SelecionarDescricao(item.CodTipoComite,
                            TipoDominio.TipoComite), _gerenciador.SelecionarDescricao(item.CodTipoCargo,
                            TipoDominio.Cargo),
                            Funcoes.FormataCpfCnpj(item.PessoaMembro.IdentificacaoPessoa), dataFormatadaDtNasc, item.DescricaoOutroComite
                            , item.DescricaoCargo, dataFormatada, dataFormatadaDtPosse, item.PrazoMandato, item.DescricaoOutroCargo, item.QteMandatosConsecutivos.ToString(), item.PercParticipacaoReunioes.ToString()));
                    dataFormatada = string.Empty;
                    dataFormatadaDtPosse = string.Empty;
                    dataFormatadaDtNasc = string.Empty;
                }
                // The grid's source is replaced by the new list.
                gvMembrosComite.DataGridDataSource = espelhoListaMensagemHtml;
            }
        }

        /// <summary>
        /// Column keys are GridEspelho property names, and headers are copied from the already
        /// translated label texts. For that reason this must run after ConfiguraControles, and
        /// renaming a GridEspelho property requires the same change in both dictionaries here.
        /// </summary>
        private void ConfiguraGrid()
        {
            Dictionary<string, bool> visivel = new Dictionary<string, bool>();
            Dictionary<string, string> colunas = new Dictionary<string, string>();
            string membro = lblNomeMembro.Text;
            string profissao = lblProfissaoMembro.Text;
            string tipoComite = lblTipoComite.Text;
            string tipoCargo = lblCargoOcupado.Text;

            // EstaCarregando is true while the columns are adjusted and set back to false at the
            // end.
            gvMembrosComite.EstaCarregando = true;

            visivel.Add("DescricaoNomeMembro", true);
            visivel.Add("DescricaoProfissaoMembro", true);
            visivel.Add("DescricaoTipoComite", true);
            visivel.Add("DescricaoCargoOcupado", true);
            visivel.Add("CpfMembro", true);
            visivel.Add("DescricaoDataNascimentoMembro", true);
            visivel.Add("DescricaoOutrosTipoComite", true);
            visivel.Add("DescricaoOutrosCargosOcupados", true);
            visivel.Add("DataEleicao", true);
            visivel.Add("DataPosse", true);
            visivel.Add("PrazoMandato", true);
            visivel.Add("OutrosCargosFuncoesExercidas", true);
            visivel.Add("QteMandatosConsecutivosMembros", true);
            visivel.Add("PercParticipacaoReunioesMembros", true);
            
            colunas.Add("DescricaoNomeMembro", membro);
            colunas.Add("DescricaoProfissaoMembro", profissao);
            colunas.Add("DescricaoTipoComite", tipoComite);
            colunas.Add("DescricaoCargoOcupado", tipoCargo);
            colunas.Add("CpfMembro", lblCpfMembro.Text);
            // The birth-date column takes its header from lblIdadeMembro, the label placed above
            // the birth-date box.
            colunas.Add("DescricaoDataNascimentoMembro", lblIdadeMembro.Text);
            colunas.Add("DescricaoOutrosTipoComite", lblDescricaoOutrosComites.Text);
            colunas.Add("DescricaoOutrosCargosOcupados", lblCargoFuncao.Text);
            colunas.Add("DataEleicao", lblDataEleicao.Text);
            colunas.Add("DataPosse", lblDataPosse.Text);
            colunas.Add("PrazoMandato", lblPrazoMandato.Text);
            colunas.Add("OutrosCargosFuncoesExercidas", lblOutrosCargos.Text);
            colunas.Add("QteMandatosConsecutivosMembros", lblNumeroMandato.Text);
            colunas.Add("PercParticipacaoReunioesMembros", lblPercentualParticipacao.Text);

            // Binds an empty list when AtualizaGrid left the grid without a source, before the
            // columns are adjusted.
            if (gvMembrosComite.DataGridDataSource == null)
                gvMembrosComite.DataGridDataSource = new BindingList<GridEspelho>();

            gvMembrosComite.AjustarVisibilidadeColunas(visivel);
            gvMembrosComite.NomearColunas(colunas);
            gvMembrosComite.EstaCarregando = false;
        }

        /// <summary>
        /// Only resets the controls; callers are responsible for _linhaSelecionada and IsNewItem.
        /// Setting the combos to -1 raises their change handlers: the cargo handler also clears the
        /// stored other-cargo description, while the committee handler does nothing for a null
        /// selection.
        /// </summary>
        private void LimpaCampos()
        {
            cmbCargo.SelectedIndex = -1;
            cmbDiretoriaConselhoComite.SelectedIndex = -1;
            mtxtCpf.Text = string.Empty;
            mtxtDataEleicao.Text = string.Empty;
            mtxtDataPosse.Text = string.Empty;
            mtxtDataNascimento.Text = string.Empty;
            txtDescricaoOutroCargoOcupado.Text = string.Empty;
            txtNomeAuditor.Text = string.Empty;
            txtOutroComite.Text = string.Empty;
            txtOutrosCargosFuncoesExercidasNoEmissor.Text = string.Empty;
            txtPrazoMandato.Text = string.Empty;
            txtProfissaoMembro.Text = string.Empty;
            txtExperienciaProfissional.Text = string.Empty;
            mtxtNumeroMandato.Text = string.Empty;
            mtxtPercParticipacaoReuniao.Text = string.Empty;
        }

        /// <summary>
        /// Feeds the name box's autocomplete with natural persons from the manager. Picking an
        /// entry raises AutoCompleteSelecionado, which fills both name and CPF.
        /// </summary>
        private void CarregarListaMembros()
        {
            //Carrega o autocomplete do nome do auditor
            txtNomeAuditor.DataSourceAutoComplete = _gerenciador.ListarPessoas(TipoPessoa.Fisica);
            txtNomeAuditor.IndexAutoComplete = 2;
            // A one-element int array, so its single entry is 0.
            txtNomeAuditor.ColunasAutoComplete = new int[1];
            txtNomeAuditor.ExibeCabecalhoAutoComplete = false;
        }

        /// <summary>
        /// Parses the string with Idioma.Cultura and reformats it as masked-box text. Unparsable
        /// text and the year-1 value of an unset date both leave intermedDT at DateTime.MinValue
        /// and give back an empty string.
        /// </summary>
        private string ConfiguraData(string data)
        {
            DateTime intermedDT;

            // The result of TryParse is not checked; a failed parse leaves MinValue, which the
            // next test turns into an empty string.
            DateTime.TryParse(data, Idioma.Cultura, DateTimeStyles.AdjustToUniversal, out intermedDT);
            if (intermedDT == DateTime.MinValue)
            {
                return  data = string.Empty;
            }
            
           return data =
            Funcoes.FormatarMascaraData(intermedDT.ToString(Idioma.Cultura), Idioma.Cultura);
            
        }
        #endregion

        #region Valida

        /// <summary>
        /// Alterar para lista ou para banco, depende do Gerenciador.
        /// Atributo UNIDIRECIONAL - "_isNewItem" serve para verificar se será inserido ou alterado algo na lista(reponsável pela view para manupulação do botão incluir).
        /// </summary>

        private bool IsNewItem
        {
            // Read by the grid save; PopulaCampos sets it to false, the include button sets it to
            // true.
            get { return _isNewItem; }
            set { _isNewItem = value; }
        }

        /// <summary>
        /// Runs every field validator, then builds a new MembroComite from the values stored in the
        /// manager rather than from the controls. A field that failed validation therefore keeps
        /// whatever the manager held before.
        /// </summary>
        private MembroComite RetornaEntidadeValidada()
        {
            MembroComite membro = null;

            bool cargoValido = true;
            bool diretoriaConselhoComiteValido = true;
            bool descricaoOutroCargoOcupadoValida = true;
            bool cpfValido = true;
            bool dataEleicaoValida = true;
            bool dataPosseValida = true;
            bool dataNascimentoValida = true;
            bool nomeAuditorValido = true;
            bool outroComiteValido = true;
            bool outrosCargosFuncoesExercidasValido = true;
            bool prazoMandatoValido = true;
            bool profissaoMembroValida = true;
            bool experienciaProfissionalValida = true;
            bool numeroMandatosValido = true;
            bool percentualPartReunioesValido = true;

            // All validators run, without stopping at the first failure, so every bad field gets
            // its error mark in one pass.
            cargoValido = ValidarComboCargo();
            diretoriaConselhoComiteValido = ValidarComboDiretoriaConselhoComite();
            descricaoOutroCargoOcupadoValida = ValidartxtDescricaoOutroCargoOcupado();
            cpfValido = ValidarTextBoxCpf();
            dataEleicaoValida = ValidarTextBoxDataEleicao();
            dataPosseValida = ValidarTextBoxDataPosse();
            dataNascimentoValida = ValidarTextBoxDataNascimento();
            nomeAuditorValido = ValidarTextBoxNomeAuditor();
            outroComiteValido = ValidarTextBoxOutroComite();
            outrosCargosFuncoesExercidasValido = ValidartxtOutrosCargosFuncoesExercidasNoEmissor();
            prazoMandatoValido = ValidarTextBoxPrazoMandato();
            profissaoMembroValida = ValidarTextBoxProfissaoMembro();
            experienciaProfissionalValida = ValidartxtExperienciaProfissional();
            numeroMandatosValido = ValidarTextBoxNumeroMandatos();
            percentualPartReunioesValido = ValidarTextBoxPercentualPartReunioes();

            // Every property of the new member is read back from the manager; Numero is left unset
            // and the grid save copies it from the row being replaced.
            membro = new MembroComite();
            membro.Documento = _documento;
            membro.CodTipoCargo = _gerenciador.RetornarTipoCargo();
            membro.CodTipoComite = _gerenciador.RetornarTipoComite();
            membro.DataEleicao = _gerenciador.RetornarDataEleicaoDt();
            membro.DataPosse = _gerenciador.RetornarDataPosseDt();
            membro.DescricaoCargo = _gerenciador.RetornarDescricaoOutroCargoOcupado();
            membro.DescricaoOutroCargo = _gerenciador.RetornarDescricaoOutroCargoFuncaoExercidaNoEmissor();
            membro.DescricaoOutroComite = _gerenciador.RetornarDescricaoOutroComite();
            membro.DescricaoProfissao = _gerenciador.RetornarDescricaoProfissao();
            membro.DataNascimento = _gerenciador.RetornarDataNascimentoDt();
            membro.PessoaMembro = _gerenciador.RetornarPessoaMembro();
            membro.PrazoMandato = _gerenciador.RetonarPrazoMandato();
            membro.ExperienciaProfissional = _gerenciador.RetornarDescricaoExperienciaProfissional();
            membro.QteMandatosConsecutivos = _gerenciador.RetornarNumeroMandatos();
            membro.PercParticipacaoReunioes = _gerenciador.RetornarPercentualPartReunioes();

            if (cargoValido || diretoriaConselhoComiteValido || descricaoOutroCargoOcupadoValida || cpfValido ||
                dataEleicaoValida || dataPosseValida || dataNascimentoValida || nomeAuditorValido ||
                outroComiteValido || outrosCargosFuncoesExercidasValido || prazoMandatoValido ||
                profissaoMembroValida || experienciaProfissionalValida || numeroMandatosValido ||
                percentualPartReunioesValido)
                _isFormValido = true;
            else
                _isFormValido = false;

            // A member is always returned whatever the validation results were; callers decide
            // through _isFormValido and the name and CPF check.
            return membro;
        }

        /// <summary>
        /// Método usado para obter a descrição de um combo e passá-la para um objeto.
        /// </summary>
        /// <param name="numero">Número da opção do tipo de domínio</param>
        /// <param name="cmb">Combo para selecionar a descrição da opção.</param>
        /// <returns>Descrição do tipo de dominio selecionado</returns>
        private string RetornaDescricaoDoDominio(int numero, ComboBox cmb)
        {
            string retorno = string.Empty;
            foreach (object item in cmb.Items)
            {
                if (((DetalheDominio)item).Dominio.CodigoOpcao == numero)
                {
                    retorno = ((DetalheDominio)item).DescricaoOpcaoDominio;
                    break;
                }
            }
            return retorno;
        }

        /// <summary>
        /// Carrega o combo de tipos de comitê.
        /// </summary>
        private void PopulaTipoComite()
        {
            // Binding a non-empty list makes a ComboBox select its first item, so the selection is
            // set back to -1 to start empty.
            cmbDiretoriaConselhoComite.DataSource = _gerenciador.ListarTipoComite();
            cmbDiretoriaConselhoComite.DisplayMember = "DescricaoOpcaoDominio";
            cmbDiretoriaConselhoComite.SelectedIndex = -1;
        }

        /// <summary>
        /// Carrega o combo de cargos ocupados.
        /// </summary>
        private void PopulaTipoCargo()
        {
            // Same binding as the committee combo: the cargo domain list, shown by
            // DescricaoOpcaoDominio, with the selection cleared.
            cmbCargo.DataSource = _gerenciador.ListarCargoOcupado();
            cmbCargo.DisplayMember = "DescricaoOpcaoDominio";
            cmbCargo.SelectedIndex = -1;
        }

        /// <summary>
        /// Retorna o item do combo correspondente ao número da opção do domínio.
        /// </summary>
        private DetalheDominio RetornaItemEspelho(int numero, ComboBox combo)
        {
            DetalheDominio itemEncontrado = new DetalheDominio();
            if (combo.Items != null)
            {
                foreach (object item in combo.Items)
                {
                    if (((DetalheDominio)item).Dominio.CodigoOpcao == numero)
                    {
                        itemEncontrado = (DetalheDominio)item;
                        break;
                    }
                }
            }
            return itemEncontrado;
        }

        /// <summary>
        /// Verifica se o valor do combo não é nulo (SelectedIndex = -1) e passa o valor para o objeto.
        /// </summary>
        private bool ValidarComboDiretoriaConselhoComite()
        {
            //define o provedor do comboBox
            ProvedorErro.SetError(cmbDiretoriaConselhoComite, string.Empty);
            // Returns true only when the manager accepted the option code. With nothing selected,
            // the code of a freshly constructed DetalheDominio is passed on, and the manager
            // decides whether that empty choice is accepted.
            bool retorno = false;

            DetalheDominio detDominio = new DetalheDominio();
            try
            {
                if (cmbDiretoriaConselhoComite.SelectedItem != null)
                {
                    detDominio = (DetalheDominio)cmbDiretoriaConselhoComite.SelectedItem;
                }
                _gerenciador.AtribuirTipoComite(detDominio.Dominio.CodigoOpcao);
                retorno = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                // An invalid value also clears the selection, which raises SelectedIndexChanged
                // with a null item.
                cmbDiretoriaConselhoComite.SelectedIndex = -1;
                // Exception messages of these two types are literal keys and are translated; any
                // other exception's message is shown as raised.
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
            return retorno;
        }

        /// <summary>
        /// Verifica se o valor do combo não é nulo (SelectedIndex = -1) e passa o valor para o objeto.
        /// </summary>
        private bool ValidarComboCargo()
        {
            //define o provedor do comboBox
            ProvedorErro.SetError(cmbCargo, string.Empty);

            // Same contract as the committee check: true only when AtribuirTipoCargo does not
            // throw.
            bool retorno = false;
            DetalheDominio detDominio = new DetalheDominio();
            try
            {
                if (cmbCargo.SelectedItem != null)
                {
                    detDominio = (DetalheDominio)cmbCargo.SelectedItem;
                }
                _gerenciador.AtribuirTipoCargo(detDominio.Dominio.CodigoOpcao);
                retorno = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                // Clearing the selection here runs the cargo change handler, which also disables
                // and empties the other-cargo description.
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
            return retorno;
        }

        /// <summary>
        /// Validar o textbox datatime TextBoxDataEleicao. 
        /// </summary>
        private bool ValidarTextBoxDataEleicao()
        {
            //Define o Provedor do TextBox
            ProvedorErro.SetError(mtxtDataEleicao, string.Empty);

            // The control's own Validar check runs before the text reaches the manager, so the
            // manager only sees text that the control accepted.
            bool retorno = false;
            try
            {
                mtxtDataEleicao.Validar(true, false);
                // The trimmed masked text is stored; the manager turns it into the date returned
                // by RetornarDataEleicaoDt.
                _gerenciador.AtribuirDataEleicao(mtxtDataEleicao.Text.Trim());
                retorno = true;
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
            return retorno;
        }

        /// <summary>
        /// Validar o textbox datatime TextBoxDataPosse. 
        /// </summary>
        private bool ValidarTextBoxDataPosse()
        {
            //Define o Provedor do TextBox
            ProvedorErro.SetError(mtxtDataPosse, string.Empty);

            // Same order as the election date: the control check first, then AtribuirDataPosse.
            bool retorno = false;
            try
            {
                mtxtDataPosse.Validar(true, false);
                _gerenciador.AtribuirDataPosse(mtxtDataPosse.Text.Trim());
                retorno = true;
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
            return retorno;
        }

        /// <summary>
        /// Validar o textbox datatime TxtDataNascimento. 
        /// </summary>
        private bool ValidarTextBoxDataNascimento()
        {
            //Define o Provedor do TextBox
            ProvedorErro.SetError(mtxtDataNascimento, string.Empty);

            // Here the order is reversed: the manager stores the text first and the control check,
            // with arguments false and false, runs afterwards. A failure in that check still marks
            // the box but leaves the value already stored.
            bool retorno = false;
            try
            {
                _gerenciador.AtribuirDataNascimento(mtxtDataNascimento.Text.Trim());
                mtxtDataNascimento.Validar(false, false);
                
                retorno = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtDataNascimento, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtDataNascimento, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtDataNascimento, ex.Message);
            }
            return retorno;
        }

        /// <summary>
        /// Valida o textbox mascarado da quantidade de mandatos.
        /// </summary>
        private bool ValidarTextBoxNumeroMandatos()
        {
            //Define o Provedor do TextBox
            ProvedorErro.SetError(mtxtNumeroMandato, string.Empty);

            // A rejected number also empties the box, so the Validated comparison that follows
            // sees empty text.
            bool retorno = false;
            try
            {
                _gerenciador.AtribuirNumeroMandatos(mtxtNumeroMandato.Text.Trim());
                retorno = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                mtxtNumeroMandato.Text = string.Empty;
                ProvedorErro.SetError(mtxtNumeroMandato, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtNumeroMandato, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtNumeroMandato, ex.Message);
            }
            return retorno;
        }

        /// <summary>
        /// Valida o textbox TextBoxValor.
        /// </summary>
        private bool ValidarTextBoxPercentualPartReunioes()
        {
            //Define o Provedor do TextBox
            ProvedorErro.SetError(mtxtPercParticipacaoReuniao, string.Empty);

            // Same pattern for the percentage box, whose design limits are two decimal places and
            // six characters.
            bool retorno = false;
            try
            {
                _gerenciador.AtribuirPercentualPartReunioes(mtxtPercParticipacaoReuniao.Text.Trim());
                retorno = true;
            }
            catch (ValorInvalidoExcecao ex)
            {
                mtxtPercParticipacaoReuniao.Text = string.Empty;
                ProvedorErro.SetError(mtxtPercParticipacaoReuniao, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtPercParticipacaoReuniao, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtPercParticipacaoReuniao, ex.Message);
            }
            return retorno;
        }

        /// <summary>
        /// Clears the marks on the fifteen input controls that the validators can mark. It runs
        /// before a save, after a save, and before every row display.
        /// </summary>
        private void RetirarErros()
        {
            ProvedorErro.SetError(txtNomeAuditor, string.Empty);
            ProvedorErro.SetError(mtxtCpf, string.Empty);
            ProvedorErro.SetError(mtxtDataNascimento, string.Empty);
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
            ProvedorErro.SetError(mtxtNumeroMandato, string.Empty);
            ProvedorErro.SetError(mtxtPercParticipacaoReuniao, string.Empty);
        }






        /// <summary>
        /// Valida o textbox nome do auditor.
        /// </summary>
        private bool ValidarTextBoxNomeAuditor()
        {
            //Define o Provedor do TextBox
            ProvedorErro.SetError(txtNomeAuditor, string.Empty);

            // Name and CPF are stored separately. The grid save treats a member whose name and CPF
            // are both empty as nothing to commit.
            bool retorno = false;
            try
            {
                 _gerenciador.AtribuirNome(txtNomeAuditor.Text.Trim());
                retorno = true;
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
            return retorno;
        }

        /// <summary>
        /// Valida o textbox profissão do membro.
        /// </summary>
        private bool ValidarTextBoxProfissaoMembro()
        {
            //Define o Provedor do TextBox
            ProvedorErro.SetError(txtProfissaoMembro, string.Empty);

            // A ValorInvalidoExcecao empties the box as well as marking it; a
            // TamanhoInvalidoExcecao only marks it.
            bool retorno = false;
            try
            {
                _gerenciador.AtribuirProfissao(txtProfissaoMembro.Text.Trim());
                retorno = true;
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
            return retorno;
        }

        /// <summary>
        /// Valida o textbox mascarado do Cpf.
        /// </summary>
        private bool ValidarTextBoxCpf()
        {
            //Define o Provedor do TextBox
            ProvedorErro.SetError(mtxtCpf, string.Empty);

            // The CPF box keeps only the digits in Text (prompt and literals excluded), so the
            // manager receives an unformatted CPF.
            bool retorno = false;
            try
            {
                _gerenciador.AtribuirCpf(mtxtCpf.Text.Trim());
                retorno = true;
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
            return retorno;
        }

        /// <summary>
        /// Valida o textbox descrição do outro cargo ocupado.
        /// </summary>
        private bool ValidartxtDescricaoOutroCargoOcupado()
        {
            //Define o Provedor do TextBox
            ProvedorErro.SetError(txtDescricaoOutroCargoOcupado, string.Empty);

            // Also called with an empty string by the cargo change handler whenever the option is
            // not Outros.
            bool retorno = false;
            try
            {
                _gerenciador.AtribuirDescricaoOutroCargoOcupado(txtDescricaoOutroCargoOcupado.Text.Trim());
                retorno = true;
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
            return retorno;
        }

        /// <summary>
        /// Valida o textbox outro comite.
        /// </summary>
        private bool ValidarTextBoxOutroComite()
        {
            //Define o Provedor do TextBox
            ProvedorErro.SetError(txtOutroComite, string.Empty);

            // The other-committee description is stored even while its box is disabled; the
            // committee handler empties the text before that can matter.
            bool retorno = false;
            try
            {
                _gerenciador.AtribuirDescricaoOutroComite(txtOutroComite.Text.Trim());
                retorno = true;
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
            return retorno;
        }

        /// <summary>
        /// Valida o textbox prazo do mandato.
        /// </summary>
        private bool ValidarTextBoxPrazoMandato()
        {
            //Define o Provedor do TextBox
            ProvedorErro.SetError(txtPrazoMandato, string.Empty);

            // Free text, limited to 100 characters in InitializeComponent.
            bool retorno = false;
            try
            {
                _gerenciador.AtribuirPrazoMandato(txtPrazoMandato.Text.Trim());
                retorno = true;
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
            return retorno;
        }

        /// <summary>
        /// Valida o textbox outros cargos.
        /// </summary>
        private bool ValidartxtOutrosCargosFuncoesExercidasNoEmissor()
        {
            //Define o Provedor do TextBox
            ProvedorErro.SetError(txtOutrosCargosFuncoesExercidasNoEmissor, string.Empty);

            // Free text of up to 1000 characters.
            bool retorno = false;
            try
            {
                _gerenciador.AtribuirDescricaoOutroCargoFuncaoExercidaNoEmissor(txtOutrosCargosFuncoesExercidasNoEmissor.Text.Trim());
                retorno = true;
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
            return retorno;
        }

        /// <summary>
        /// Valida o textbox experiência profissional.
        /// </summary>
        private bool ValidartxtExperienciaProfissional()
        {
            //Define o Provedor do TextBox
            ProvedorErro.SetError(txtExperienciaProfissional, string.Empty);

            // Experience text of up to 4000 characters; the committee handler empties it when the
            // committee type changes in user-edit mode.
            bool retorno = false;
            try
            {
                _gerenciador.AtribuirDescricaoExperienciaProfissional(txtExperienciaProfissional.Text.Trim());
                retorno = true;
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
            return retorno;
        }

        #endregion

        #region Eventos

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
            }
        }

        /// <summary>
        /// Each Leave handler validates only after Shown has turned validation on; the validators
        /// push the value into the manager or mark the control.
        /// </summary>
        private void OnTextBoxNomeAuditorLeave(object sender, EventArgs e)
        {
            if (_validacaoLigada) ValidarTextBoxNomeAuditor();
        }

        private void OnTextBoxProfissaoMembroLeave(object sender, EventArgs e)
        {
            if (_validacaoLigada) ValidarTextBoxProfissaoMembro();
        }

        private void OnTextBoxCpfLeave(object sender, EventArgs e)
        {
            if (_validacaoLigada) ValidarTextBoxCpf();
        }

        private void OntxtDescricaoOutroCargoOcupadoLeave(object sender, EventArgs e)
        {
            if (_validacaoLigada) ValidartxtDescricaoOutroCargoOcupado();
        }

        private void OnComboDiretoriaConselhoComiteLeave(object sender, EventArgs e)
        {
            if (_validacaoLigada) ValidarComboDiretoriaConselhoComite();
        }

        private void OnComboCargoLeave(object sender, EventArgs e)
        {
            if (_validacaoLigada) ValidarComboCargo();
        }

        private void OnTextBoxDataEleicaoLeave(object sender, EventArgs e)
        {
            // Same gate as the other Leave handlers.
            if (_validacaoLigada)
            {
                ValidarTextBoxDataEleicao();
            }
        }

        private void OnTextBoxDataPosseLeave(object sender, EventArgs e)
        {
            if (_validacaoLigada) ValidarTextBoxDataPosse();
        }

        private void OnTextBoxPrazoMandatoLeave(object sender, EventArgs e)
        {
            if (_validacaoLigada) ValidarTextBoxPrazoMandato();
        }

        private void OntxtOutrosCargosFuncoesExercidasNoEmissorLeave(object sender, EventArgs e)
        {
            if (_validacaoLigada) ValidartxtOutrosCargosFuncoesExercidasNoEmissor();
        }

        private void OntxtExperienciaProfissionalLeave(object sender, EventArgs e)
        {
            if (_validacaoLigada) ValidartxtExperienciaProfissional();
        }

        private void OnTextBoxOutroComiteLeave(object sender, EventArgs e)
        {
            if (_validacaoLigada) ValidarTextBoxOutroComite();
        }

        private void OnTextBoxNumeroMandatosLeave(object sender, EventArgs e)
        {
            if (_validacaoLigada) ValidarTextBoxNumeroMandatos();
        }

        private void OnTextBoxPercentualPartReunioesLeave(object sender, EventArgs e)
        {
            if (_validacaoLigada) ValidarTextBoxPercentualPartReunioes();
        }

        private void OnTextBoxDataNascimentoLeave(object sender, EventArgs e)
        {
            if (_validacaoLigada) ValidarTextBoxDataNascimento();
        }

        /// <summary>
        /// Leave has already validated by the time Validated fires. Validation is run again only
        /// when the text still differs from the value stored in the manager. RetornarPessoaMembro
        /// must not return null here.
        /// </summary>
        private void OnTextBoxNomeAuditorValidated(object sender, EventArgs e)
        {
            if (txtNomeAuditor.Text != _gerenciador.RetornarPessoaMembro().NomePessoa)
            {
                OnTextBoxNomeAuditorLeave(sender, e);
            }
        }

        /// <summary>
        /// Compares against the stored profession so the validator is not run again for an
        /// unchanged value.
        /// </summary>
        private void OnTextBoxProfissaoMembroValidated(object sender, EventArgs e)
        {
            if (txtProfissaoMembro.Text != _gerenciador.RetornarDescricaoProfissao())
            {
                OnTextBoxProfissaoMembroLeave(sender, e);
            }
        }

        /// <summary>
        /// mtxtCpf.Text holds only digits, the same form that was stored, so an accepted CPF
        /// compares equal and is not validated again.
        /// </summary>
        private void OnTextBoxCpfValidated(object sender, EventArgs e)
        {
            if (mtxtCpf.Text != _gerenciador.RetornarPessoaMembro().IdentificacaoPessoa)
            {
                OnTextBoxCpfLeave(sender, e);
            }
        }

        /// <summary>
        /// Same comparison for the other-cargo description.
        /// </summary>
        private void OntxtDescricaoOutroCargoOcupadoValidated(object sender, EventArgs e)
        {
            if (txtDescricaoOutroCargoOcupado.Text != _gerenciador.RetornarDescricaoOutroCargoOcupado())
            {
                OntxtDescricaoOutroCargoOcupadoLeave(sender, e);
            }
        }

        private void OnComboDiretoriaConselhoComiteValidated(object sender, EventArgs e)
        {
            // Guards against the manager not existing yet and against an empty selection, then
            // compares option codes instead of texts.
            if (_gerenciador != null && cmbDiretoriaConselhoComite.SelectedItem != null && ((DetalheDominio)cmbDiretoriaConselhoComite.SelectedItem).Dominio.CodigoOpcao != _gerenciador.RetornarTipoComite())
            {
                OnComboDiretoriaConselhoComiteLeave(sender, e);
            }
        }

        private void OnComboCargoValidated(object sender, EventArgs e)
        {
            // Same guard and code comparison for the cargo combo.
            if (_gerenciador != null && cmbCargo.SelectedItem != null && ((DetalheDominio)cmbCargo.SelectedItem).Dominio.CodigoOpcao != _gerenciador.RetornarTipoCargo())
            {
                OnComboCargoLeave(sender, e);
            }
        }

        private void OnTextBoxDataEleicaoValidated(object sender, EventArgs e)
        {
            // Compares the masked text with the manager's string form of the election date.
            if (mtxtDataEleicao.Text != _gerenciador.RetornarDataEleicao())
            {
                OnTextBoxDataEleicaoLeave(sender, e);
            }
        }

        private void OnTextBoxDataPosseValidated(object sender, EventArgs e)
        {
            // Same comparison for the tenure date.
            if (mtxtDataPosse.Text != _gerenciador.RetornarDataPosse())
            {
                OnTextBoxDataPosseLeave(sender, e);
            }
        }

        private void OnTextBoxPrazoMandatoValidated(object sender, EventArgs e)
        {
            // Same comparison for the mandate term text.
            if (txtPrazoMandato.Text != _gerenciador.RetonarPrazoMandato())
            {
                OnTextBoxPrazoMandatoLeave(sender, e);
            }
        }

        private void OntxtOutrosCargosFuncoesExercidasNoEmissorValidated(object sender, EventArgs e)
        {
            // Same comparison for the other-roles text.
            if (txtOutrosCargosFuncoesExercidasNoEmissor.Text != _gerenciador.RetornarDescricaoOutroCargoFuncaoExercidaNoEmissor())
            {
                OntxtOutrosCargosFuncoesExercidasNoEmissorLeave(sender, e);
            }
        }

        private void OntxtExperienciaProfissionalValidated(object sender, EventArgs e)
        {
            // Same comparison for the experience text.
            if (txtExperienciaProfissional.Text != _gerenciador.RetornarDescricaoExperienciaProfissional())
            {
                OntxtExperienciaProfissionalLeave(sender, e);
            }
        }

        private void OnTextBoxOutroComiteValidated(object sender, EventArgs e)
        {
            // Same comparison for the other-committee text.
            if (txtOutroComite.Text != _gerenciador.RetornarDescricaoOutroComite())
            {
                OnTextBoxOutroComiteLeave(sender, e);
            }
        }

        private void OnTextBoxDataNascimentoValidated(object sender, EventArgs e)
        {
            // Same comparison for the birth date, against the manager's string form.
            if (mtxtDataNascimento.Text != _gerenciador.RetornarDataNascimento())
            {
                OnTextBoxDataNascimentoLeave(sender, e);
            }
        }

        private void OnTextBoxNumeroMandatosValidated(object sender, EventArgs e)
        {
            // The stored number is compared through ToString. Example: an empty box against a
            // stored 0 compares "" with "0", so validation runs again.
            if (mtxtNumeroMandato.Text != _gerenciador.RetornarNumeroMandatos().ToString())
            {
                OnTextBoxNumeroMandatosLeave(sender, e);
            }
        }

        private void OnTextBoxPercentualPartReunioesValidated(object sender, EventArgs e)
        {
            // The stored percentage is compared through ToString, so the check is skipped only
            // when that formatting matches the box text exactly; otherwise validation runs again.
            if (mtxtPercParticipacaoReuniao.Text !=
                _gerenciador.RetornarPercentualPartReunioes().ToString())
            {
                OnTextBoxPercentualPartReunioesLeave(sender, e);
            }
        }

        /// <summary>
        /// Commits the fields to the list: a valid new entry is appended, an edited row is
        /// overwritten, and afterwards the manager starts a new current member and the form is
        /// marked as changed.
        /// </summary>
        private void OnGridMembrosComiteBotaoSalvarClick(object sender, EventArgs e)
        {
            MembroComite membro = null;

            membro = RetornaEntidadeValidada();

            // A form with neither name nor CPF is treated as empty and left out of the list, with
            // no change flag set.
            if (string.IsNullOrEmpty(membro.PessoaMembro.NomePessoa) && string.IsNullOrEmpty(membro.PessoaMembro.IdentificacaoPessoa))
            {
                return;
            }

            if (membro != null)
            {
                if (IsNewItem && _isFormValido)
                {
                    _gerenciador.ListaMembrosComite.Add(membro);
                    // The new member becomes the selected row. Example: with 2 members, the new
                    // one lands at index 2, which equals Count - 1.
                    _linhaSelecionada = _gerenciador.ListaMembrosComite.Count - 1;

                    AtualizaGrid();
                    // Switching to edit mode makes a second click replace this member instead of
                    // adding a duplicate.
                    IsNewItem = false;
                }
                else
                {
                    // Reached when editing an existing row, or when a new entry did not pass.
                    if (_linhaSelecionada != -1)
                    {
                        // The existing Numero is kept so the replaced member keeps its identity in
                        // the list.
                        membro.Numero = _gerenciador.ListaMembrosComite[_linhaSelecionada].Numero;
                        _gerenciador.ListaMembrosComite[_linhaSelecionada] = membro;
                        AtualizaGrid();
                    }
                    else
                    {
                        // With no row to replace, the include handler clears the fields and
                        // switches back to new-entry mode.
                        OnGridMembrosComiteBotaoIncluirClick(gvMembrosComite, null);
                    }
                }

                if (_linhaSelecionada != -1)
                {
                    // Marks the affected row in the grid, after AtualizaGrid has rebuilt it.
                    gvMembrosComite.SelecionarItem(_linhaSelecionada);
                }

                // Resets the manager's current member so the next Atribuir calls start from an
                // empty member.
                _gerenciador.NovoMembroComite();
                HouveAlteracao = true;
            }
        }

        /// <summary>
        /// _limpar stays true only while LimpaCampos runs, so clearing the combos never asks about
        /// the experience text. The row index is reset first, so nothing is overwritten on the next
        /// save.
        /// </summary>
        private void OnGridMembrosComiteBotaoIncluirClick(object sender, EventArgs e)
        {
            _limpar = true;
            _linhaSelecionada = -1;
            LimpaCampos();
            IsNewItem = true;
            _limpar = false;
        }

        /// <summary>
        /// Removes the selected member and shows a neighbouring one. _controleTela is 'I' for the
        /// whole operation so the combo resets do not prompt. With _linhaSelecionada at -1 the
        /// RemoveAt call throws ArgumentOutOfRangeException.
        /// </summary>
        private void OnGridMembrosComiteBotaoExcluirClick(object sender, EventArgs e)
        {
            _controleTela = 'I';
            _gerenciador.ListaMembrosComite.RemoveAt(_linhaSelecionada);

            LimpaCampos();
            bttSalvar.Enabled = true;

            HouveAlteracao = true;

            // Emptying the list arms _isListFoiLimpa so that Salvar persists the empty list, and
            // switches the form to new-entry mode.
            if (_gerenciador.ListaMembrosComite.Count == 0)
            {
                _isListFoiLimpa = true;
                IsNewItem = true;
                _linhaSelecionada = -1;
            }

            // Shows the member above the removed one. Example: removing index 3 from 5 members
            // leaves 4; 4 > 2 and 3 > 0, so index 2 is shown. Removing index 0 uses the grid's own
            // selected row instead.
            if (_gerenciador.ListaMembrosComite.Count > _linhaSelecionada - 1 && _linhaSelecionada > 0)
            {
                //ordena o selecionando o item da iteração de cima
                OnGridMembrosComiteDataGridCellClick(gvMembrosComite, new DataGridViewCellEventArgs(0, _linhaSelecionada - 1));
            }
            else
            {
                // When the list became empty, _linhaSelecionada is -1 and the grid's reported row
                // is used instead.
                OnGridMembrosComiteDataGridCellClick(gvMembrosComite, new DataGridViewCellEventArgs(0, gvMembrosComite.LinhaSelecionada));
            }
            _controleTela = 'A';
        }

        /// <summary>
        /// Evento correspondente ao selecionar uma linha do grid e já repassar para as variáveis correspondente, isto é para o outro grid e para os campos e etc.. que são baseados no grid selecionado
        /// Atenção é usado no Grid Usuários, Composição da Auditoria, Membros do Comitê
        /// </summary>
        private void OnGridMembrosComiteDataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Switching to 'I' lets PopulaCampos set the combos without prompting and without
            // clearing the loaded experience text; 'A' is restored at the end.
            _controleTela = 'I';
            RetirarErros();
            _linhaSelecionada = e.Row.Index;
            PopulaCampos();

            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
            _controleTela = 'A';
        }

        /// <summary>
        /// Evento correspondente ao clique em uma célula do grid e já repassar para as variáveis correspondente, isto é para o outro grid e para os campos e etc.. que são baseados no grid selecionado
        /// </summary>
        private void OnGridMembrosComiteDataGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Unlike row selection, this handler leaves _controleTela as it is, so combo changes
            // made by PopulaCampos go through whichever mode is current, and outside exclusion
            // that is the user-edit mode.
            RetirarErros();
            _linhaSelecionada = e.RowIndex;
            PopulaCampos();
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }
        #endregion

        #region Implementação IFormulario

        /// <summary>
        /// Unless the list was just emptied by removals and no name or CPF was typed, the form is
        /// first committed through the
        /// same path as the grid's save button. That call sets _isFormValido, which decides whether
        /// anything is persisted.
        /// </summary>
        public void Salvar()
        {
            try
            {
                // Example: after deleting every member with both name and CPF empty, the commit is
                // skipped and only the empty list is persisted.
                if (!_isListFoiLimpa || !string.IsNullOrEmpty(txtNomeAuditor.Text.Trim()) || !string.IsNullOrEmpty(mtxtCpf.Text.Trim()))
                    OnGridMembrosComiteBotaoSalvarClick(gvMembrosComite, EventArgs.Empty);

                if (_isFormValido || _isListFoiLimpa)
                {
                    // The whole list is handed to the manager together with the document's
                    // sequence number.
                    _gerenciador.Salvar(_gerenciador.ListaMembrosComite, _documento.NumeroSequencialDocumento);
                    HouveAlteracao = false;
                    //Popula campos novamente para preencher os campos com os valores em branco passados pela propriedade
                    PopulaCampos();
                    // The static flag on FormularioMdi is set to true after persisting and to
                    // false when nothing was persisted.
                    FormularioMdi._exibirMensagem = true;
                }
                else
                {
                    FormularioMdi._exibirMensagem = false;
                }
            }
            catch (Exception ex)
            {
                // Shows the error and rethrows it, so the caller's own catch also runs.
                ExibirMensagens.Erro(MdiParent,"Erro", ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Neste formulário não é utilizado (somente na tela que retorna uma lista para lista depois),
        /// pois o botão excluir já é habilitado ao selecionar uma linha e a partir dele todas as exclusões são retiradas.
        /// Caso seja utilizado este método IFormulario retornará uma exceção.
        /// </summary>
        public void Excluir()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Limpar()
        {
            // Clears only the controls; the selected row and the new-entry flag are left as they
            // were.
            LimpaCampos();
        }

        public void Validar()
        {
            // Form.Validate validates the control that currently has focus, which raises its
            // Validated handler and, through it, the field validator.
            Validate();
        }
        #endregion

        #region Misc

        /// <summary>
        /// Display-only row for the grid: every value is an already formatted string, so nothing in
        /// it is read back into the members. Its property names are the column keys used in
        /// ConfiguraGrid.
        /// </summary>
        private class GridEspelho
        {
            /// <summary>
            /// The parameter order (name, profession, committee, cargo, CPF, birth date, other
            /// committee, other cargo, election, tenure, term, other roles, mandates, percentage)
            /// must match the call in AtualizaGrid.
            /// </summary>
            public GridEspelho(string descricaoNomeMembro, string descricaoProfissaoMembro,
                string descricaoTipoComite, string descricaoCargoOcupado,
                string cpfMembro, string descricaoDataNascimentoMembro, string descricaoOutrosTipoComite,
                string descricaoOutrosCargosOcupados, string dataEleicao, string dataPosse, string prazoMandato,
                string outrosCargosFuncoesExercidas, string QteMandatosConsecutivosMembros, string PercParticipacaoReunioesMembros)
            {
                DescricaoNomeMembro = descricaoNomeMembro;
                DescricaoProfissaoMembro = descricaoProfissaoMembro;
                DescricaoTipoComite = descricaoTipoComite;
                DescricaoCargoOcupado = descricaoCargoOcupado;

                CpfMembro = cpfMembro;
                DescricaoDataNascimentoMembro = descricaoDataNascimentoMembro;

                DescricaoOutrosTipoComite = descricaoOutrosTipoComite;
                DescricaoOutrosCargosOcupados = descricaoOutrosCargosOcupados;
                DataEleicao = dataEleicao;
                DataPosse = dataPosse;
                PrazoMandato = prazoMandato;
                OutrosCargosFuncoesExercidas = outrosCargosFuncoesExercidas;
                // this. is needed on these two lines because the parameters have the same names as
                // the properties.
                this.QteMandatosConsecutivosMembros = QteMandatosConsecutivosMembros;
                this.PercParticipacaoReunioesMembros = PercParticipacaoReunioesMembros;

            }

            private string _descricaoNomeMembro;
            private string _descricaoProfissaoMembro;
            private string _descricaoTipoComite;
            private string _descricaoCargoOcupado;

            private string _cpfMembro;
            private string _descricaoDataNascimentoMembro;
            private string _descricaoOutrosTipoComite;
            private string _descricaoOutrosCargosOcupados;
            private string _dataEleicao;
            private string _dataPosse;
            private string _prazoMandato;
            private string _outrosCargosFuncoesExercidas;
            private string _QteMandatosConsecutivosMembros;
            private string _PercParticipacaoReunioesMembros;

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
            public string DescricaoDataNascimentoMembro
            {
                get { return _descricaoDataNascimentoMembro; }
                set { _descricaoDataNascimentoMembro = value; }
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
            public string QteMandatosConsecutivosMembros
            {
                get { return _QteMandatosConsecutivosMembros; }
                set { _QteMandatosConsecutivosMembros = value; }
            }
            public string PercParticipacaoReunioesMembros
            {
                get { return _PercParticipacaoReunioesMembros; }
                set { _PercParticipacaoReunioesMembros = value; }
            }
        }


        private class ColunaGrid : DataGridViewColumn
        {
            public ColunaGrid()
            {
            }

            public ColunaGrid(string columnName, string headerText)
            {
                Name = columnName;
                HeaderText = headerText;
            }
        }

        #endregion
    }
}
