/*
 * Edits the committee members recorded for the document selected in the MDI parent, together with
 * each member's list of convictions. OnFormLoad builds the Documento and a
 * MembroComiteNovoGerenciador from the parent, fills the combos and localized captions, then binds
 * the member grid and the conviction grid. Each field's validator pushes the control's text into
 * the gerenciador, which holds the member being edited. The grid's save action rebuilds a
 * MembroComite from those stored values and appends it to ListaMembrosComite or replaces an entry
 * there, and Salvar persists that whole list. The handlers share the selected row index, the
 * new-item flag, the conviction list and the _controleTela mode ('I' while code fills controls,
 * 'A' afterwards).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioMembrosNovo2018 : FormularioBase, Interface.IFormulario
    {
        #region declaração de objetos e propriedades
        /// <summary>
        /// Seta o status Modificado do Form.
        /// </summary>
        public bool HouveAlteracao
        {
            // The dirty flag lives in the gerenciador, not in the form, so anything holding the
            // gerenciador sees the same value. OnBttSalvarClick refuses to save while it is false,
            // and the grid and conviction actions set it to true.
            get { return _gerenciador.HouveAlteracao; }
            set { _gerenciador.HouveAlteracao = value; }
        }
        /// <summary>
        /// Set when the delete action empties ListaMembrosComite. It lets OnBttSalvarClick and
        /// Salvar persist an empty list even though no member form was validated, and it makes
        /// Salvar skip the grid save when name and CPF are blank.
        /// </summary>
        private bool _isListFoiLimpa = false;
        /// <summary>
        /// Built in PopulaObjetos from the parent's selected document. It stays null until Load
        /// runs, so every method that reads it depends on OnFormLoad having run first.
        /// </summary>
        private Entidades.Documento
            _documento;
        /// <summary>
        /// Holds the member currently being edited, written by the Atribuir calls and read by the
        /// Retornar calls, and ListaMembrosComite, whose order matches the member grid's rows.
        /// </summary>
        private MembroComiteNovoGerenciador
            _gerenciador;
        private BindingList<GridEspelho> ListaMembroComiteEspelho;
        /// <summary>
        /// The first is the index into ListaMembrosComite of the member shown in the fields. The
        /// second is the index into _lstCondenacoes of the conviction shown in the conviction
        /// inputs. In both, -1 means no row.
        /// </summary>
        private int
            _linhaSelecionada,
            _linhaSelecionadaCondenacao;
        /// <summary>
        /// Stays false through Load and becomes true in the Shown handler. Until then the Leave
        /// handlers do not validate or raise error icons while OnFormLoad fills controls from code.
        /// </summary>
        private bool _validacaoLigada = false;
        /// <summary>
        /// Holds 'I' while code populates the form and 'A' once the user is in control. The
        /// committee combo handler reads it: in 'I' it sets dependent controls silently, in 'A' it
        /// may ask before erasing the experience text.
        /// </summary>
        private char _controleTela;
        /// <summary>
        /// _isFormValido is written by RetornaEntidadeValidada and read by the save paths.
        /// _isNewItem decides whether the grid save appends or replaces. _limpar is true only
        /// inside the member Incluir action, so clearing the committee combo there does not trigger
        /// the confirmation question.
        /// </summary>
        private bool
            _isFormValido,
            _isNewItem = true,
            _limpar = false;
        /// <summary>
        /// Index of the committee combo after its last accepted change; when the user answers No to
        /// the confirmation, the combo is set back to this index. Because it starts at -1, refusing
        /// the very first change returns the combo to no selection.
        /// </summary>
        private int _indiceComiteAnterior = -1;
        /// <summary>
        /// True only while the committee combo is being put back to its previous index. Setting
        /// SelectedIndex raises SelectedIndexChanged again, and this flag makes that nested call
        /// return at once.
        /// </summary>
        private bool _revertendoComite = false;

        /// <summary>
        /// Created in the constructor and handed to the gerenciador through SetTags in
        /// PopulaObjetos. ConfiguraControles later writes the group/quadro/campo version into its
        /// CodigoGrupoQuadroCampo.
        /// </summary>
        private TagsControlesMembroComite _tagsControles;
        /// <summary>
        /// Lista de condenações do membro selecionado.
        /// </summary>
        private List<Torvazo.Formularios.Entidades.Condenacao> _lstCondenacoes;
        #endregion

        #region constructor
        /// <summary>
        /// Only builds the controls and the tags object. No data is loaded here because everything
        /// else needs MdiParent, which is only read from Load onward.
        /// </summary>
        public FormularioMembrosNovo2018()
        {
            InitializeComponent();
            _tagsControles = new TagsControlesMembroComite();
        }
        #endregion

        #region Inicializar componentes

        /// <summary>
        /// Needs _documento and _gerenciador, so it must run after PopulaObjetos. It fills the four
        /// combos and loads the resource literals for the document's type and versions. For each
        /// captioned control it then builds a key from the document type, the group and quadro
        /// positions held by FormularioMdi, and the control's Tag, and it shows the returned
        /// literal as text with its full description as tooltip. ConfiguraGrid later copies these
        /// label texts into column headers, so this has to run before it.
        /// </summary>
        private void ConfiguraControles()
        {
            
            TituloGrupoQuadroCampo _campo = null;

            int
                codigoTipoDocumento = 0,
                NumeroVersaoLiteral = 0,
                NumeroVersaoGrupoQuadroCampo = 0;

            // Each PopulaX clears the selection after binding, so the combos start empty and
            // PopulaCampos or the user chooses the item.
            PopulaTipoComite();
            PopulaTipoCargo();
            PopulaTipoComiteAuditoria();
            PopulaCondenacao();

            codigoTipoDocumento = _documento.CodigoTipoDocumento;
            NumeroVersaoLiteral = _documento.VersaoLiteral.NumeroVersaoLiteral;
            NumeroVersaoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;
            
            // Stored as a string on the tags object that the gerenciador already received through
            // SetTags.
            _tagsControles.CodigoGrupoQuadroCampo = NumeroVersaoGrupoQuadroCampo.ToString();
            
            // Loads the literals for this document type and version pair. Every RetornarResource
            // call below looks up from what this call loaded, so it has to come first.
            ListarResources(codigoTipoDocumento, NumeroVersaoLiteral, NumeroVersaoGrupoQuadroCampo);
            
            _campo = new TituloGrupoQuadroCampo();
            // The key includes the label's Tag from InitializeComponent, so changing a Tag changes
            // which literal the label shows. The Text set in InitializeComponent is only what
            // appears if this lookup is skipped.
            _campo = RetornarResource(Funcoes.RetornarTagCampo
                (_documento.CodigoTipoDocumento.ToString(),
                Formularios.FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                Formularios.FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblCargoFuncao.Tag.ToString())
                );
            // DescricaoLiteral is the short caption shown on the control, and
            // DescricaoCompletaLiteral becomes the hover tooltip.
            this.lblCargoFuncao.Text = _campo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblCargoFuncao, _campo.TituloLiteral.DescricaoCompletaLiteral);

            _campo = new TituloGrupoQuadroCampo();
            _campo = RetornarResource(Funcoes.RetornarTagCampo
                (_documento.CodigoTipoDocumento.ToString(),
                Formularios.FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                Formularios.FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblNomeMembro.Tag.ToString())
                );
            this.lblNomeMembro.Text = _campo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblNomeMembro, _campo.TituloLiteral.DescricaoCompletaLiteral);

            _campo = new TituloGrupoQuadroCampo();
            _campo = RetornarResource(Funcoes.RetornarTagCampo
                (_documento.CodigoTipoDocumento.ToString(),
                Formularios.FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                Formularios.FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblCpfMembro.Tag.ToString())
                );
            this.lblCpfMembro.Text = _campo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblCpfMembro, _campo.TituloLiteral.DescricaoCompletaLiteral);

            _campo = new TituloGrupoQuadroCampo();
            _campo = RetornarResource(Funcoes.RetornarTagCampo
                (_documento.CodigoTipoDocumento.ToString(),
                Formularios.FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                Formularios.FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblIdadeMembro.Tag.ToString())
                );
            this.lblIdadeMembro.Text = _campo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblIdadeMembro, _campo.TituloLiteral.DescricaoCompletaLiteral);

            _campo = new TituloGrupoQuadroCampo();
            _campo = RetornarResource(Funcoes.RetornarTagCampo
                (_documento.CodigoTipoDocumento.ToString(),
                Formularios.FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                Formularios.FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblProfissaoMembro.Tag.ToString())
                );
            this.lblProfissaoMembro.Text = _campo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblProfissaoMembro, _campo.TituloLiteral.DescricaoCompletaLiteral);

            _campo = new TituloGrupoQuadroCampo();
            _campo = RetornarResource(Funcoes.RetornarTagCampo
                (_documento.CodigoTipoDocumento.ToString(),
                Formularios.FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                Formularios.FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblTipoComite.Tag.ToString())
                );
            this.lblTipoComite.Text = _campo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblTipoComite, _campo.TituloLiteral.DescricaoCompletaLiteral);

            _campo = new TituloGrupoQuadroCampo();
            _campo = RetornarResource(Funcoes.RetornarTagCampo
                (_documento.CodigoTipoDocumento.ToString(),
                Formularios.FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                Formularios.FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                bttSalvar.Tag.ToString())
                );
            // The save button's caption comes from the same resources and replaces the text set in
            // InitializeComponent.
            this.bttSalvar.Text = _campo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(bttSalvar, _campo.TituloLiteral.DescricaoCompletaLiteral);

            _campo = new TituloGrupoQuadroCampo();
            _campo = RetornarResource(Funcoes.RetornarTagCampo
                (_documento.CodigoTipoDocumento.ToString(),
                Formularios.FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                Formularios.FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblDescricaoOutrosComites.Tag.ToString())
                );
            this.lblDescricaoOutrosComites.Text = _campo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDescricaoOutrosComites, _campo.TituloLiteral.DescricaoCompletaLiteral);

            _campo = new TituloGrupoQuadroCampo();
            _campo = RetornarResource(Funcoes.RetornarTagCampo
                (_documento.CodigoTipoDocumento.ToString(),
                Formularios.FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                Formularios.FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblCargoOcupado.Tag.ToString())
                );
            this.lblCargoOcupado.Text = _campo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblCargoOcupado, _campo.TituloLiteral.DescricaoCompletaLiteral);

            _campo = new TituloGrupoQuadroCampo();
            _campo = RetornarResource(Funcoes.RetornarTagCampo
                (_documento.CodigoTipoDocumento.ToString(),
                Formularios.FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                Formularios.FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblOutrosCargos.Tag.ToString())
                );
            this.lblOutrosCargos.Text = _campo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblOutrosCargos, _campo.TituloLiteral.DescricaoCompletaLiteral);


            _campo = new TituloGrupoQuadroCampo();
            _campo = RetornarResource(Funcoes.RetornarTagCampo
                (_documento.CodigoTipoDocumento.ToString(),
                Formularios.FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                Formularios.FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblDataEleicao.Tag.ToString())
                );
            this.lblDataEleicao.Text = _campo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDataEleicao, _campo.TituloLiteral.DescricaoCompletaLiteral);

            _campo = new TituloGrupoQuadroCampo();
            _campo = RetornarResource(Funcoes.RetornarTagCampo
                (_documento.CodigoTipoDocumento.ToString(),
                Formularios.FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                Formularios.FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblDataPosse.Tag.ToString())
                );
            this.lblDataPosse.Text = _campo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDataPosse, _campo.TituloLiteral.DescricaoCompletaLiteral);

            _campo = new TituloGrupoQuadroCampo();
            _campo = RetornarResource(Funcoes.RetornarTagCampo
                (_documento.CodigoTipoDocumento.ToString(),
                Formularios.FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                Formularios.FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblPrazoMandato.Tag.ToString())
                );
            this.lblPrazoMandato.Text = _campo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblPrazoMandato, _campo.TituloLiteral.DescricaoCompletaLiteral);

            _campo = new TituloGrupoQuadroCampo();
            _campo = RetornarResource(Funcoes.RetornarTagCampo
                (_documento.CodigoTipoDocumento.ToString(),
                Formularios.FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                Formularios.FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblOutrosCargos.Tag.ToString())
                );
            this.lblOutrosCargos.Text = _campo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblOutrosCargos, _campo.TituloLiteral.DescricaoCompletaLiteral);

            _campo = new TituloGrupoQuadroCampo();
            _campo = RetornarResource(Funcoes.RetornarTagCampo
                (_documento.CodigoTipoDocumento.ToString(),
                Formularios.FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                Formularios.FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                grpCv.Tag.ToString())
                );
            // The curriculum group box is captioned the same way as the labels, through its own
            // Tag.
            this.grpCv.Text = _campo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(grpCv, _campo.TituloLiteral.DescricaoCompletaLiteral);

            _campo = new TituloGrupoQuadroCampo();
            _campo = RetornarResource(Funcoes.RetornarTagCampo
                (_documento.CodigoTipoDocumento.ToString(),
                Formularios.FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                Formularios.FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblNumeroMandato.Tag.ToString())
                );
            // The mandate-count and meeting-percentage captions set here are also reused by
            // ConfiguraGrid as headers for the matching member grid columns.
            this.lblNumeroMandato.Text = _campo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblNumeroMandato, _campo.TituloLiteral.DescricaoCompletaLiteral);

            _campo = new TituloGrupoQuadroCampo();
            _campo = RetornarResource(Funcoes.RetornarTagCampo
                (_documento.CodigoTipoDocumento.ToString(),
                Formularios.FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                Formularios.FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblPercentualParticipacao.Tag.ToString())
                );
            this.lblPercentualParticipacao.Text = _campo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblPercentualParticipacao, _campo.TituloLiteral.DescricaoCompletaLiteral);

            

        }

        /// <summary>
        /// Instancia o documento e o gerenciador do formulário.
        /// </summary>
        private void PopulaObjetos()
        {
            // The cast to FormularioMdi assumes the form is opened as a child of that MDI window
            // with a document selected. Only the sequential number, the company's registration
            // number and the reference date are copied from the parent's document; the rest comes
            // from DocumentoGerenciador.
            _documento = new Torvazo.Formularios.Entidades.Documento();
            _documento.NumeroSequencialDocumento 
                = ((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
            
            _documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio 
                = ((FormularioMdi)MdiParent).DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio;
            
            #region ObterNumeroVersaolLiteral
            // A DocumentoGerenciador supplies this document's type, literal version,
            // group/quadro/campo version and delivery protocol. ConfiguraControles needs the first
            // three to pick the right literals.
            var gerenciadorDocumentos 
                = new DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);
            
            _documento.CodigoTipoDocumento 
                = gerenciadorDocumentos.RetornarTipoDocumento();
            
            _documento.VersaoLiteral.NumeroVersaoLiteral
                = gerenciadorDocumentos.RetornarNumeroVersaoLiteral();
            
           _documento.NumeroVersaoGrupoQuadroCampo 
               = gerenciadorDocumentos.RetornarNumeroVersaoGrupoQuadroCampo();
            #endregion

            // The delivery protocol is later passed to DesabilitarCamposDocumentoEntregue, after
            // load and after each row selection.
            _documento.ProtocoloEntrega 
                = gerenciadorDocumentos.RetornarNumeroProtocoloEntrega();

            _documento.DataReferenciaDocumento 
                = ((FormularioMdi)MdiParent).DocumentoSelecionado.DataReferenciaDocumento;

            //Adicionando eventos dos botões do grid
            gvMembrosComite.BotaoSalvarClick += new EventHandler(OnGridMembrosComiteBotaoSalvarClick);
            // Grid handlers are attached in code rather than in InitializeComponent. Calling
            // PopulaObjetos a second time would attach each handler twice, and every grid action
            // would then run twice.
            gvMembrosComite.BotaoIncluirClick += new EventHandler(OnGridMembrosComiteBotaoIncluirClick);
            gvMembrosComite.BotaoExcluirClick += new EventHandler(OnGridMembrosComiteBotaoExcluirClick);
            gvMembrosComite.DataGridCellClick += new DataGridViewCellEventHandler(OnGridMembrosComiteDataGridCellClick);
            gvMembrosComite.DataGridRowSelected +=new DataGridViewRowStateChangedEventHandler(OnGridMembrosComiteDataGridRowSelected);

            //Adicionando eventos dos botões do grid Condenação
            gridCondenacao.BotaoSalvarClick += new System.EventHandler(gridCondenacaoBotaoSalvarClick);
            // The conviction grid gets save, include, delete and row-selected handlers. Unlike the
            // member grid, it gets no cell-click handler.
            gridCondenacao.BotaoIncluirClick += new System.EventHandler(gridCondenacaoBotaoIncluirClick);
            gridCondenacao.BotaoExcluirClick += new System.EventHandler(gridCondenacaoBotaoExcluirClick);
            gridCondenacao.DataGridRowSelected += new DataGridViewRowStateChangedEventHandler(gridCondenacaoDataGridRowSelected);

            // Built after _documento is complete, because the gerenciador receives it in its
            // constructor. ListaMembrosComite and the domain lists used by the combos are read
            // from this instance from here on.
            _gerenciador = new MembroComiteNovoGerenciador(_documento);
            _gerenciador.SetTags(_tagsControles);
            
            //Setar o status modificado para false
            HouveAlteracao = false;
            // With -1, PopulaCampos leaves the fields untouched until a member row is chosen.
            _linhaSelecionada = -1;
            _linhaSelecionadaCondenacao = -1;
        }
        #endregion

        #region métodos auxiliares
        /// <summary>
        /// População dos campos do formulario.
        /// </summary>
        private void PopulaCampos()
        {
            // Copies the member at _linhaSelecionada into every control and marks the form as
            // editing an existing item; with -1 nothing happens. Any exception, including an index
            // past the list's end, is shown as an error message instead of propagating.
            try
            {
                if (_linhaSelecionada > -1)
                {
                    IsNewItem = false;
                    MembroComite membroComite = _gerenciador.ListaMembrosComite[_linhaSelecionada];
                    mtxtCpf.Text = membroComite.PessoaMembro.IdentificacaoPessoa;
                    // Dates pass through ConfiguraData, which turns DateTime.MinValue, the value
                    // used here for an unset date, into an empty string. The masked box then shows
                    // blank instead of a placeholder date.
                    mtxtDataEleicao.Text = ConfiguraData(membroComite.DataEleicao.ToString());
                    mtxtDataPosse.Text = ConfiguraData(membroComite.DataPosse.ToString());
                    mtxtDataNascimento.Text = ConfiguraData(membroComite.DataNascimento.ToString());
                    txtDescricaoOutroCargoOcupado.Text = membroComite.DescricaoCargo;
                    txtNomeAuditor.Text = membroComite.PessoaMembro.NomePessoa;
                    txtOutroComite.Text = membroComite.DescricaoOutroComite;
                    txtOutrosCargosFuncoesExercidasNoEmissor.Text = membroComite.DescricaoOutroCargo;
                    txtPrazoMandato.Text = membroComite.PrazoMandato;
                    txtProfissaoMembro.Text = membroComite.DescricaoProfissao;

                    // When the stored experience text is empty, the gerenciador is asked for it by
                    // document number and member Numero. A null value is not equal to
                    // string.Empty, so it takes the else branch.
                    if (membroComite.ExperienciaProfissional == string.Empty)
                    {
                        txtExperienciaProfissional.Text = _gerenciador.RetonarExperienciaProfissional(membroComite.Documento.NumeroSequencialDocumento, membroComite.Numero);
                    }
                    else
                    {
                        txtExperienciaProfissional.Text = membroComite.ExperienciaProfissional;
                    }
                    // Numbers are shown through plain ToString, so an unset count shows as "0"
                    // rather than empty.
                    mtxtNumeroMandato.Text = membroComite.QteMandatosConsecutivos.ToString();
                    mtxtPercParticipacaoReuniao.Text = membroComite.PercParticipacaoReunioes.ToString();

                    // _lstCondenacoes points to the member's own list object, not a copy. Removing
                    // an item through the conviction delete action therefore also removes it from
                    // the member held in ListaMembrosComite.
                    _lstCondenacoes = membroComite.lstCondenacao;
                    if (_lstCondenacoes != null)
                    {
                        // Only a non-empty list is handed to the gerenciador. The grid is rebuilt
                        // even for an empty list, which leaves it with no rows.
                        if (_lstCondenacoes.Count > 0)
                        {
                            _gerenciador.AtribuirListaCondenacao(membroComite.lstCondenacao);
                        }
                        AtualizaGridCondenacao();
                    }
                    // A code of zero or less is treated as unset and clears the combo; otherwise
                    // SelecionarItemCombo selects the item with that code. Each selection raises
                    // that combo's SelectedIndexChanged handler.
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
                    if (membroComite.CodTipoAuditoria > 0)
                    {
                        SelecionarItemCombo(cbmTipoAuditoria, membroComite.CodTipoAuditoria);
                    }
                    else
                    {
                        cbmTipoAuditoria.SelectedIndex = -1;
                    }
                }
            }
            catch (Exception exception)
            {
                ExibirMensagens.Erro(MdiParent,"Erro", exception.Message,exception);
            }
        }

        /// <summary>
        /// Método que atualiza o grid de acordo com o que foi inserido.
        /// </summary>
        private void AtualizaGrid()
        {
            // Rebuilds the member grid from ListaMembrosComite with one GridEspelho per member, in
            // list order, so grid row N always shows list item N. _linhaSelecionada, the save
            // action and the delete action depend on that match. When the list is null, the grid
            // keeps what it had.
            var lstMembroComiteData = new BindingList<GridEspelho>();
            if (_gerenciador.ListaMembrosComite != null)
            {
                ListaMembroComiteEspelho = new BindingList<GridEspelho>();
                ListaMembroComiteEspelho.ListChanged +=new ListChangedEventHandler(ListaMembroComiteEspelho_ListChanged);
                // These three strings are reset to empty after each member. A member with an unset
                // date therefore shows blank rather than the previous member's date.
                string datatoAdd = String.Empty;
                string dataPosse = String.Empty;
                string DtNascimento = String.Empty;

                foreach (MembroComite membroComite in _gerenciador.ListaMembrosComite)
                {
                    // DateTime.MinValue marks an unset date; only set dates are formatted through
                    // Funcoes.FormatarDataDDMMAAAA.
                    if(membroComite.DataEleicao != DateTime.MinValue)
                    {
                        datatoAdd = Funcoes.FormatarDataDDMMAAAA(membroComite.DataEleicao);
                    }
                    if (membroComite.DataPosse != DateTime.MinValue)
                    {
                        dataPosse = Funcoes.FormatarDataDDMMAAAA(membroComite.DataPosse);
                    }
                    if (membroComite.DataNascimento != DateTime.MinValue)
                    {
                        DtNascimento = Funcoes.FormatarDataDDMMAAAA(membroComite.DataNascimento);
                    }
                    // Code fields become display text through SelecionarDescricao with the
                    // matching domain type. The arguments must keep the GridEspelho constructor's
                    // order: name, profession, committee, audit type, cargo, CPF, birth date,
                    // other committee, other cargo, election, investiture, term, other functions,
                    // mandate count, meeting percentage.
                    lstMembroComiteData.Add(new GridEspelho(membroComite.PessoaMembro.NomePessoa,
                                                            membroComite.DescricaoProfissao,
                                                            _gerenciador.SelecionarDescricao(membroComite.CodTipoComite, TipoDominio.MembroComitesNovoDetalheDominioTipoComite),
                                                            _gerenciador.SelecionarDescricao(membroComite.CodTipoAuditoria, TipoDominio.InformacoesAnuaisDetalheDominioTipoComiteAuditoria),
                                                            _gerenciador.SelecionarDescricao(membroComite.CodTipoCargo, TipoDominio.MembroComitesNovoDetalheDominioTipoCargoOcupado),
                                                            Funcoes.FormataCpfCnpj(membroComite.PessoaMembro.IdentificacaoPessoa),
                                                            DtNascimento,
                                                            membroComite.DescricaoOutroComite,
                                                            membroComite.DescricaoCargo,
                                                            datatoAdd,
                                                            dataPosse,
                                                            membroComite.PrazoMandato,
                                                            membroComite.DescricaoOutroCargo,
                                                            membroComite.QteMandatosConsecutivos.ToString(),
                                                            membroComite.PercParticipacaoReunioes.ToString()
                                                            ));
                    datatoAdd = String.Empty;
                    dataPosse = String.Empty;
                    DtNascimento = String.Empty;
                }
                // Assigning a new source replaces every row. The save action reselects
                // _linhaSelecionada after calling this method.
                gvMembrosComite.DataGridDataSource = lstMembroComiteData;
            }

        }

        /// <summary>
        /// Método que atualiza o grid de acordo com o que foi inserido.
        /// </summary>
        private void AtualizaGridCondenacao()
        {
            // Rebuilds the conviction grid from _lstCondenacoes, one row per conviction: the type
            // code as text, the type's description and the free text. A null list leaves the grid
            // as it is.
            BindingList<GridEspelhoCondenacao> lstCondenacao = null;
            
            if (_lstCondenacoes != null)
            {
                lstCondenacao = new BindingList<GridEspelhoCondenacao>();

                foreach (var condenacao in _lstCondenacoes)
                {
                    lstCondenacao.Add(
                        new GridEspelhoCondenacao(
                        condenacao.TipoCondenacao.ToString(),
                        condenacao.DescTipoCondenacao,
                        condenacao.DescricaoCondenacao));
                }
                gridCondenacao.DataGridDataSource = lstCondenacao;
            }
        }

        /// <summary>
        /// Método que configura o grid.
        /// </summary>
        private void ConfiguraGrid()
        {
            // The dictionary keys must match GridEspelho property names exactly, since they select
            // the grid's columns. Headers are copied from the label texts, so ConfiguraControles
            // has to have run first. EstaCarregando is held true while columns are adjusted and
            // released at the end.
            Dictionary<string, bool> visibilidadeColunas = new Dictionary<string, bool>();
            Dictionary<string, string> nomeColunas = new Dictionary<string, string>();

            string lblNomeAuditor = lblNomeMembro.Text;
            string lblProfissaoAuditor = lblProfissaoMembro.Text;
            string lblDiretoriaConselhoComite = lblTipoComite.Text;
            string lblCargoOcupado2 = lblCargoOcupado.Text;
            // lblTipoAuditoria is not localized in ConfiguraControles, so this header keeps the
            // caption set in InitializeComponent.
            string lblTipoAuditorias = lblTipoAuditoria.Text;

            gvMembrosComite.EstaCarregando = true;

            visibilidadeColunas.Add("DescricaoNomeMembro", true);
            visibilidadeColunas.Add("DescricaoProfissaoMembro", true);
            visibilidadeColunas.Add("DescricaoTipoComite", true);
            visibilidadeColunas.Add("DescricaoTipoAuditoria", true);
            visibilidadeColunas.Add("DescricaoCargoOcupado", true);
            visibilidadeColunas.Add("CpfMembro", true);
            visibilidadeColunas.Add("DescricaoDataNascimentoMembro", true);
            visibilidadeColunas.Add("DescricaoOutrosTipoComite", true);
            visibilidadeColunas.Add("DescricaoOutrosCargosOcupados", true);
            visibilidadeColunas.Add("DataEleicao", true);
            visibilidadeColunas.Add("DataPosse", true);
            visibilidadeColunas.Add("PrazoMandato", true);
            visibilidadeColunas.Add("OutrosCargosFuncoesExercidas", true);
            visibilidadeColunas.Add("QteMandatosConsecutivosMembros", true);
            visibilidadeColunas.Add("PercParticipacaoReunioesMembros", true);

            nomeColunas.Add("DescricaoNomeMembro", lblNomeAuditor);
            nomeColunas.Add("DescricaoProfissaoMembro", lblProfissaoAuditor);
            nomeColunas.Add("DescricaoTipoComite", lblDiretoriaConselhoComite);
            nomeColunas.Add("DescricaoTipoAuditoria", lblTipoAuditorias);
            nomeColunas.Add("DescricaoCargoOcupado", lblCargoOcupado2);
            nomeColunas.Add("CpfMembro", lblCpfMembro.Text);
            nomeColunas.Add("DescricaoDataNascimentoMembro", lblIdadeMembro.Text);
            nomeColunas.Add("DescricaoOutrosTipoComite", lblDescricaoOutrosComites.Text);
            nomeColunas.Add("DescricaoOutrosCargosOcupados", lblCargoFuncao.Text);
            nomeColunas.Add("DataEleicao", lblDataEleicao.Text);
            nomeColunas.Add("DataPosse", lblDataPosse.Text);
            nomeColunas.Add("PrazoMandato", lblPrazoMandato.Text);
            nomeColunas.Add("OutrosCargosFuncoesExercidas", lblOutrosCargos.Text);
            nomeColunas.Add("QteMandatosConsecutivosMembros", lblNumeroMandato.Text);
            nomeColunas.Add("PercParticipacaoReunioesMembros", lblPercentualParticipacao.Text);
            

            // An empty BindingList<GridEspelho> gives the grid a typed source with no rows. There
            // are then GridEspelho columns to hide and rename even when no member exists.
            if (gvMembrosComite.DataGridDataSource == null)
                gvMembrosComite.DataGridDataSource = new BindingList<GridEspelho>();

            gvMembrosComite.AjustarVisibilidadeColunas(visibilidadeColunas);
            gvMembrosComite.NomearColunas(nomeColunas);
            gvMembrosComite.EstaCarregando = false;
        }

        /// <summary>
        /// Método que configura o grid.
        /// </summary>
        private void ConfigurarGridCondenacoes()
        {
            // Same scheme for the conviction grid: the type-code column is hidden and the two
            // description columns are shown. Both the hidden column and the type-description
            // column take their header from lblTipoCondenacao.
            Dictionary<string, bool> visibilidadeColunas =
                new Dictionary<string, bool>();
            
            Dictionary<string, string> nomeColunas =
                new Dictionary<string, string>();

            var lblTipoCondenacaoTMP = lblTipoCondenacao.Text;
            var lblDescricaoTipoCondenacao = lblTipoCondenacao.Text;
            var lblDescricaoCondenacaoTMP = lblDescricaoCondenacao.Text;

            gridCondenacao.EstaCarregando = true;

            visibilidadeColunas.Add("TipoCondenacao", false);
            visibilidadeColunas.Add("DescricaoTipoCondenacao", true);
            visibilidadeColunas.Add("DescricaoCondenacao", true);

            nomeColunas.Add("TipoCondenacao", lblTipoCondenacaoTMP);
            nomeColunas.Add("DescricaoTipoCondenacao", lblDescricaoTipoCondenacao);
            nomeColunas.Add("DescricaoCondenacao", lblDescricaoCondenacaoTMP);

            // The grid is reset to an empty typed source when it has none or when no conviction
            // list is loaded; otherwise its rows are kept. This runs on every member row
            // selection, before PopulaCampos reloads the list.
            if ((gridCondenacao.DataGridDataSource == null || _lstCondenacoes == null))
                gridCondenacao.DataGridDataSource = new BindingList<GridEspelhoCondenacao>();

            gridCondenacao.AjustarVisibilidadeColunas(visibilidadeColunas);
            gridCondenacao.NomearColunas(nomeColunas);

            gridCondenacao.EstaCarregando = false;
        }


        /// <summary>
        /// Método que limpa os campos.
        /// </summary>
        private void LimpaCampos()
        {
            // Clears only the controls; ListaMembrosComite, the gerenciador's current values and
            // _lstCondenacoes are left as they are. The conviction grid also loses its source.
            cmbCargo.SelectedIndex = -1;
            cmbDiretoriaConselhoComite.SelectedIndex = -1;
            mtxtCpf.Text = String.Empty;
            mtxtDataEleicao.Text = String.Empty;
            mtxtDataPosse.Text = String.Empty;
            mtxtDataNascimento.Text = String.Empty;
            txtDescricaoOutroCargoOcupado.Text = String.Empty;
            txtNomeAuditor.Text = String.Empty;
            txtOutroComite.Text = String.Empty;
            txtOutrosCargosFuncoesExercidasNoEmissor.Text = String.Empty;
            txtPrazoMandato.Text = String.Empty;
            txtProfissaoMembro.Text = String.Empty;
            txtExperienciaProfissional.Text = String.Empty;
            mtxtNumeroMandato.Text = String.Empty;
            mtxtPercParticipacaoReuniao.Text = String.Empty;
            cbmTipoAuditoria.SelectedIndex = -1;
            // Under Mono a bound combo cleared from any item but its first falls back to the first
            // (its list's position); cleared once more it stays blank and reads as no choice, as on .NET.
            cmbCargo.SelectedIndex = -1;
            cmbDiretoriaConselhoComite.SelectedIndex = -1;
            cbmTipoAuditoria.SelectedIndex = -1;
            gridCondenacao.DataGridDataSource = null;
            

        }

        /// <summary>
        /// The autocomplete list is the gerenciador's natural persons. Picking an entry raises
        /// AutoCompleteSelecionado with the chosen Pessoa as sender, and that handler fills the
        /// other participant fields.
        /// </summary>
        private void CarregarListaMembros()
        {
            //Inserir valores no componente autocomplete
            txtNomeAuditor.DataSourceAutoComplete = _gerenciador.ListarPessoas(TipoPessoa.Fisica);
            txtNomeAuditor.IndexAutoComplete = 2;
            txtNomeAuditor.ColunasAutoComplete = new int[] { 0, 1, 3 };
            txtNomeAuditor.ExibeCabecalhoAutoComplete = false;
        }

        /// <summary>
        /// Turns a date string into the masked-box text. TryParse with Idioma.Cultura leaves
        /// DateTime.MinValue when it fails, and a parsed MinValue also means unset, so both cases
        /// give an empty string. Any other date is reformatted for the mask in that culture.
        /// </summary>
        private string ConfiguraData(string data)
        {
            DateTime dataCompleta;
            DateTime.TryParse(data, Idioma.Cultura, System.Globalization.DateTimeStyles.AdjustToUniversal, out dataCompleta);

            if (dataCompleta == DateTime.MinValue)
            {
                data = string.Empty;
            }
            else
            {
                data = Funcoes.FormatarMascaraData(dataCompleta.ToString(Torvazo.Formularios.Entidades.Idioma.Cultura),
                                                    Torvazo.Formularios.Entidades.Idioma.Cultura);
            }

            return data;
        }

        /// <summary>
        /// Propriedade usada para obter e setar informações do campo no grid se era um novo registro ou não
        /// </summary>
        private bool IsNewItem { get { return _isNewItem; } set { _isNewItem = value; } }

        private void ListaMembroComiteEspelho_ListChanged(object sender, ListChangedEventArgs e)
        {
        }
        #endregion

        #region Validações

        /// <summary>
        /// Método populado durante o salvar usado para validar os campos
        /// </summary>
        private MembroComite RetornaEntidadeValidada()
        {
            // Runs every field validator, each of which stores its value in the gerenciador or
            // shows an error icon. It then builds a new MembroComite from the values the
            // gerenciador holds, not from the controls. The entity is always returned; callers
            // read _isFormValido to decide whether to use it.
            MembroComite entMComite = null;

            bool
                campoTipoCargo = true,
                campoTipoComite = true,
                camposDesc_Outro_Cargo_Ocupado = true,
                campoCPF = true,
                campoDt_Eleicao = true,
                campoDt_Posse = true,
                campoDtNascimento = true,
                campoNomeMembro = true,
                camposDesc_Outro_Comite = true,
                campoDesc_Outro_Cargo_Funcao = true,
                campoDesc_Profissao = true,
                campoDesc_Qual_Prazo_Mandato = true,
                campoDesc_Experiencia = true,
                campoNumMandatos = true,
                campoPrazoMandato = true,
                campoCMBTipoAuditoria = true,
                campoGridCondenacoes = true,
                campoCombocondenacoes = true,
                camptxtCondenacoes = true;


            // Each validator is called on its own line rather than chained with &&, so every field
            // is checked and every failing field gets its error icon in the same pass.
            campoTipoCargo = ValidarComboCargo();
            campoTipoComite = ValidarComboDiretoriaConselhoComite();
            camposDesc_Outro_Cargo_Ocupado = ValidartxtDescricaoOutroCargoOcupado();
            campoCPF = ValidarTextBoxCpf();
            campoDt_Eleicao = ValidarTextBoxDataEleicao();
            campoDt_Posse = ValidarTextBoxDataPosse();
            campoDtNascimento = ValidarTextBoxDataNascimento();
            campoNomeMembro = ValidarTextBoxNomeAuditor();
            camposDesc_Outro_Comite = ValidarTextBoxOutroComite();
            campoDesc_Outro_Cargo_Funcao = ValidartxtOutrosCargosFuncoesExercidasNoEmissor();
            campoDesc_Qual_Prazo_Mandato = ValidarTextBoxPrazoMandato();
            campoDesc_Profissao = ValidarTextBoxProfissaoMembro();
            campoDesc_Experiencia = ValidartxtExperienciaProfissional();
            campoNumMandatos = ValidarTextBoxNumeroMandatos();
            campoPrazoMandato = ValidarTextBoxPercentualPartReunioes();
            campoCMBTipoAuditoria = ValidarComboTipoAuditoria();
            campoGridCondenacoes = ValidargridEventuaisCondenacoes();
            campoCombocondenacoes = ValidarComboCondenacoes();
            camptxtCondenacoes = ValidarTextBoxCondenacoes();

            // Every value below is read back through the gerenciador's Retornar methods rather
            // than from the controls.
            entMComite = new MembroComite();


            // Documento is the form's shared instance, so every member entity built here refers to
            // the same Documento object.
            entMComite.Documento = _documento;
            entMComite.CodTipoCargo = _gerenciador.RetornarTipoCargo();
            entMComite.CodTipoComite = _gerenciador.RetornarTipoComite();
            entMComite.DataEleicao = _gerenciador.RetornarDataEleicaoDt();
            entMComite.DataPosse = _gerenciador.RetornarDataPosseDt();
            entMComite.DescricaoCargo = _gerenciador.RetornarDescricaoOutroCargoOcupado();
            entMComite.DescricaoOutroCargo = _gerenciador.RetornarDescricaoOutroCargoFuncaoExercidaNoEmissor();
            entMComite.DescricaoOutroComite = _gerenciador.RetornarDescricaoOutroComite();
            entMComite.DescricaoProfissao = _gerenciador.RetornarDescricaoProfissao();
            entMComite.DataNascimento = _gerenciador.RetornarDataNascimentoDt();
            entMComite.PessoaMembro = _gerenciador.RetornarPessoaMembro();
            entMComite.PrazoMandato = _gerenciador.RetonarPrazoMandato();
            entMComite.ExperienciaProfissional = _gerenciador.RetornarDescricaoExperienciaProfissional();
            entMComite.QteMandatosConsecutivos = _gerenciador.RetornarNumeroMandatos();
            entMComite.PercParticipacaoReunioes = _gerenciador.RetornarPercentualPartReunioes();
            entMComite.CodTipoAuditoria = _gerenciador.RetornarTipoAuditoria();
            // lstCondenacao comes from the gerenciador's current member, which
            // gridCondenacaoBotaoSalvarClick and AtribuirListaCondenacao fill.
            entMComite.lstCondenacao = _gerenciador.RetornarCondenacao();


            if
                (campoTipoCargo ||
                campoTipoComite ||
                camposDesc_Outro_Cargo_Ocupado ||
                campoCPF ||
                campoDt_Eleicao ||
                campoDt_Posse ||
                campoDtNascimento ||
                campoNomeMembro ||
                camposDesc_Outro_Comite ||
                campoDesc_Outro_Cargo_Funcao ||
                campoDesc_Qual_Prazo_Mandato ||
                campoDesc_Profissao ||
                campoDesc_Experiencia||
                campoNumMandatos ||
                campoPrazoMandato ||
                campoCMBTipoAuditoria||
                campoGridCondenacoes
                )
            {
                _isFormValido = true;
            }
            else
            {
                _isFormValido = false;
            }

            return entMComite;
        }

        /// <summary>
        /// Retorna a descrição de um dominio dada o código.
        /// </summary>
        /// <param name="numero">Codigo de referencia do dominio que deseja</param>
        /// <param name="cmb">Combo na qual serão verificados seus itens</param>
        /// <returns>Retorna uma descrição com base em um número e combo passados como parâmetros</returns>
        private string RetornaDescricaoDoDominio(int numero, ComboBox cmb)
        {
            // Linear scan of the combo's items. Each item is cast to DetalheDominio, and the first
            // one whose code matches gives its description. No match returns an empty string, and
            // a non-DetalheDominio item would throw on the cast.
            string descricao = string.Empty;
            foreach (var item in cmb.Items)
            {
                if (((DetalheDominio)item).Dominio.CodigoOpcao == numero)
                {
                    descricao = ((DetalheDominio)item).DescricaoOpcaoDominio;
                    break;
                }
            }
            return descricao;
        }

        /// <summary>
        /// Popula o combobox cmbDiretoriaConselhoComite
        /// </summary>
        private void PopulaTipoComite()
        {
            // Setting DataSource on a combo selects its first item, and SelectedIndex = -1
            // afterwards leaves the combo empty. That change also raises
            // OnComboDiretoriaConselhoComiteSelectedIndexChanged, which runs in 'I' mode during
            // Load.
            cmbDiretoriaConselhoComite.DataSource = _gerenciador.ListarTipoComite();
            cmbDiretoriaConselhoComite.DisplayMember = "DescricaoOpcaoDominio";
            cmbDiretoriaConselhoComite.SelectedIndex = -1;
        }

        /// <summary>
        /// Popula o combobox cmbCargo
        /// </summary>
        private void PopulaTipoCargo()
        {
            // Clearing the cargo selection raises the cargo handler, which disables and empties
            // the other-cargo description and stores an empty description in the gerenciador.
            cmbCargo.DataSource = _gerenciador.ListarCargoOcupado();
            cmbCargo.DisplayMember = "DescricaoOpcaoDominio";
            cmbCargo.SelectedIndex = -1;
        }

        /// <summary>
        /// Popula o combobox cbmTipoAuditoria
        /// </summary>
        private void PopulaTipoComiteAuditoria()
        {
            // Audit types are sorted by option code before binding, as are convictions; the
            // committee and cargo lists keep the gerenciador's order.
            cbmTipoAuditoria.DataSource = _gerenciador.ListarTipoAuditoria().OrderBy(p => p.Dominio.CodigoOpcao).ToList();
            cbmTipoAuditoria.DisplayMember = "DescricaoOpcaoDominio";
            cbmTipoAuditoria.SelectedIndex = -1;

        }

        /// <summary>
        /// Popula o combobox Condenacao
        /// </summary>
        private void PopulaCondenacao()
        {
            // The conviction combo feeds only the conviction inputs. Its value reaches the
            // gerenciador through AtribuirCondenacao in the conviction save action.
            cmbCondenacao.DataSource = _gerenciador.ListarCondenacao().OrderBy(p => p.Dominio.CodigoOpcao).ToList();
   
            cmbCondenacao.DisplayMember = "DescricaoOpcaoDominio";
            cmbCondenacao.SelectedIndex = -1;
        }

        /// <summary>
        /// Retorna o item da combo que possui o código informado
        /// </summary>
        private DetalheDominio RetornaItemEspelho(int numero, ComboBox combo)
        {
            // Same scan as RetornaDescricaoDoDominio, but it returns the whole item. When nothing
            // matches it returns a new DetalheDominio, never null.
            DetalheDominio detalhe = new DetalheDominio();
            if (combo.Items != null)
            {
                foreach (var item in combo.Items)
                {
                    if (((DetalheDominio)item).Dominio.CodigoOpcao == numero)
                    {
                        detalhe = (DetalheDominio)item;
                        break;
                    }
                }
            }
            return detalhe;
        }

        /// <summary>
        /// Validação do campo Nome do Auditor.
        /// </summary>
        private bool ValidarTextBoxNomeAuditor()
        {
            // Pattern shared by the field validators: clear the icon, store the trimmed text
            // through the gerenciador, return true. ValorInvalidoExcecao empties the control and
            // shows the translated message. TamanhoInvalidoExcecao keeps the text and shows the
            // translated message. Any other exception shows its raw message. Every failure returns
            // false.
            ProvedorErro.SetError(txtNomeAuditor, string.Empty);
            bool retorno = false;
            try
            {

                _gerenciador.AtribuirNome(txtNomeAuditor.Text.Trim());
                retorno = true;
            }
            catch (ValorInvalidoExcecao exce)
            {
                txtNomeAuditor.Text = string.Empty;
                ProvedorErro.SetError(txtNomeAuditor, LiteralTraduzida(exce.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao exce)
            {
                ProvedorErro.SetError(txtNomeAuditor, LiteralTraduzida(exce.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtNomeAuditor, exc.Message);
            }

            return retorno;
        }

        /// <summary>
        /// Método que retira os erros dos campos.
        /// </summary>
        private void RetirarErros()
        {
            // Clears the icon on every input, including the conviction combo, text and grid. It is
            // used before and after saving and when a member row is selected.
            ProvedorErro.SetError(txtNomeAuditor, String.Empty);
            ProvedorErro.SetError(mtxtCpf, String.Empty);
            ProvedorErro.SetError(mtxtDataNascimento, String.Empty);
            ProvedorErro.SetError(txtProfissaoMembro, String.Empty);
            ProvedorErro.SetError(cmbDiretoriaConselhoComite, String.Empty);
            ProvedorErro.SetError(txtOutroComite, String.Empty);
            ProvedorErro.SetError(cmbCargo, String.Empty);
            ProvedorErro.SetError(txtDescricaoOutroCargoOcupado, String.Empty);
            ProvedorErro.SetError(mtxtDataEleicao, String.Empty);
            ProvedorErro.SetError(mtxtDataPosse, String.Empty);
            ProvedorErro.SetError(txtPrazoMandato, String.Empty);
            ProvedorErro.SetError(txtOutrosCargosFuncoesExercidasNoEmissor, String.Empty);
            ProvedorErro.SetError(txtExperienciaProfissional, String.Empty);
            ProvedorErro.SetError(mtxtNumeroMandato, String.Empty);
            ProvedorErro.SetError(mtxtPercParticipacaoReuniao, String.Empty);
            ProvedorErro.SetError(cbmTipoAuditoria, String.Empty);
            ProvedorErro.SetError(cmbCondenacao, string.Empty);
            ProvedorErro.SetError(gridCondenacao, string.Empty);
            ProvedorErro.SetError(txtDscCondenacao, string.Empty);
        }

        /// <summary>
        /// Validação do campo Profissão.
        /// </summary>
        private bool ValidarTextBoxProfissaoMembro()
        {

            // Same pattern as the name. The text is trimmed before storing, so surrounding spaces
            // never reach the gerenciador.
            ProvedorErro.SetError(txtProfissaoMembro, String.Empty);
            bool retorno = false;
            try
            {

                _gerenciador.AtribuirProfissao(txtProfissaoMembro.Text.Trim());
                retorno = true;
            }
            catch (ValorInvalidoExcecao exce)
            {
                txtProfissaoMembro.Text = string.Empty;
                ProvedorErro.SetError(txtProfissaoMembro, LiteralTraduzida(exce.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao exce)
            {
                ProvedorErro.SetError(txtProfissaoMembro, LiteralTraduzida(exce.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtProfissaoMembro, exc.Message);
            }

            return retorno;
        }

        /// <summary>
        /// Validaçao do campo Cpf.
        /// </summary>
        private bool ValidarTextBoxCpf()
        {
            // mtxtCpf is set in InitializeComponent to exclude prompt and literal characters, so
            // Text holds digits only. For example, typing 111.222.333-44 passes "11122233344".
            ProvedorErro.SetError(mtxtCpf, string.Empty);
            bool retorno = false;
            try
            {

                _gerenciador.AtribuirCpf(mtxtCpf.Text.Trim());
                retorno = true;

            }
            catch (ValorInvalidoExcecao exce)
            {
                mtxtCpf.Text = string.Empty;
                ProvedorErro.SetError(mtxtCpf, LiteralTraduzida(exce.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao exce)
            {
                ProvedorErro.SetError(mtxtCpf, LiteralTraduzida(exce.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(mtxtCpf, exc.Message);
            }

            return retorno;
        }

        /// <summary>
        /// Validação do campo descrição outro cargo ocupado.
        /// </summary>
        private bool ValidartxtDescricaoOutroCargoOcupado()
        {
            // The user can only fill this box while the cargo is the Outros option; otherwise the
            // cargo handler has already emptied it and stored an empty description.
            ProvedorErro.SetError(txtDescricaoOutroCargoOcupado, string.Empty);
            bool retorno = false;
            try
            {
                _gerenciador.AtribuirDescricaoOutroCargoOcupado(txtDescricaoOutroCargoOcupado.Text.Trim());
                retorno = true;
            }
            catch (ValorInvalidoExcecao exce)
            {
                txtDescricaoOutroCargoOcupado.Text = string.Empty;
                ProvedorErro.SetError(txtDescricaoOutroCargoOcupado, LiteralTraduzida(exce.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao exce)
            {
                ProvedorErro.SetError(txtDescricaoOutroCargoOcupado, LiteralTraduzida(exce.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtDescricaoOutroCargoOcupado, exc.Message);
            }
            return retorno;
        }

        /// <summary>
        /// Validação Combobox diretoria / Conselho / Comite.
        /// </summary>
        private bool ValidarComboDiretoriaConselhoComite()
        {
            ProvedorErro.SetError(cmbDiretoriaConselhoComite, string.Empty);
            bool retorno = false;

            // With no selection, a fresh DetalheDominio is passed instead, so the gerenciador
            // decides whether "nothing chosen" is acceptable. Any exception from reading its code
            // ends in the general catch.
            DetalheDominio dominio = new DetalheDominio();
            try
            {
                if (cmbDiretoriaConselhoComite.SelectedItem != null)
                {
                    dominio = (DetalheDominio)cmbDiretoriaConselhoComite.SelectedItem;
                }

                _gerenciador.AtribuirTipoComite(dominio.Dominio.CodigoOpcao);

                retorno = true;
            }
            catch (ValorInvalidoExcecao exce)
            {
                // An invalid code clears the selection; TamanhoInvalidoExcecao leaves it in place.
                cmbDiretoriaConselhoComite.SelectedIndex = -1;
                ProvedorErro.SetError(cmbDiretoriaConselhoComite, LiteralTraduzida(exce.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao exce)
            {
                ProvedorErro.SetError(cmbDiretoriaConselhoComite, LiteralTraduzida(exce.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(cmbDiretoriaConselhoComite, exc.Message);
            }
            return retorno;
        }

        /// <summary>
        /// Validação Combobox Cargo
        /// </summary>
        private bool ValidarComboCargo()
        {
            ProvedorErro.SetError(cmbCargo, string.Empty);

            bool retorno = false;

            DetalheDominio dominio = new DetalheDominio();
            try
            {
                if (cmbCargo.SelectedItem != null)
                {
                    dominio = (DetalheDominio)cmbCargo.SelectedItem;
                }

                _gerenciador.AtribuirTipoCargo(dominio.Dominio.CodigoOpcao);

                retorno = true;
            }
            catch (ValorInvalidoExcecao exce)
            {
                cmbCargo.SelectedIndex = -1;
                ProvedorErro.SetError(cmbCargo, LiteralTraduzida(exce.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao exce)
            {

                ProvedorErro.SetError(cmbCargo, LiteralTraduzida(exce.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(cmbCargo, exc.Message);
            }
            return retorno;
        }

        /// <summary>
        /// Validação Combobox ComboTipoAuditoria
        /// </summary>
        private bool ValidarComboTipoAuditoria()
        {
            // The audit combo is disabled unless the committee handler enabled it, but it is
            // validated on every call of RetornaEntidadeValidada all the same.
            ProvedorErro.SetError(cbmTipoAuditoria, string.Empty);
            bool retorno = false;
            DetalheDominio dominio = new DetalheDominio();
            try
            {
                if (cbmTipoAuditoria.SelectedItem != null)
                {
                    dominio = (DetalheDominio)cbmTipoAuditoria.SelectedItem;
                }

                _gerenciador.AtribuirTipoAuditoria(dominio.Dominio.CodigoOpcao);

                retorno = true;
            }
            catch (ValorInvalidoExcecao exce)
            {
                cbmTipoAuditoria.SelectedIndex = -1;
                ProvedorErro.SetError(cbmTipoAuditoria, LiteralTraduzida(exce.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao exce)
            {

                ProvedorErro.SetError(cbmTipoAuditoria, LiteralTraduzida(exce.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(cbmTipoAuditoria, exc.Message);
            }
            return retorno;
        }

        /// <summary>
        /// Validação do campo Data eleição.
        /// </summary>
        private bool ValidarTextBoxDataEleicao()
        {
            ProvedorErro.SetError(mtxtDataEleicao, string.Empty);
            bool retorno = false;
            try
            {
                // The control's own Validar(true) check runs before the value is stored. If it
                // throws, AtribuirDataEleicao is not reached.
                mtxtDataEleicao.Validar(true);

                _gerenciador.AtribuirDataEleicao(mtxtDataEleicao.Text.Trim());
                retorno = true;
            }
            catch (ValorInvalidoExcecao exce)
            {
                ProvedorErro.SetError(mtxtDataEleicao, LiteralTraduzida(exce.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao exce)
            {
                ProvedorErro.SetError(mtxtDataEleicao, LiteralTraduzida(exce.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(mtxtDataEleicao, exc.Message);
            }
            return retorno;
        }

        /// <summary>
        /// Validação do campo Data Posse.
        /// </summary>
        private bool ValidarTextBoxDataPosse()
        {
            ProvedorErro.SetError(mtxtDataPosse, string.Empty);
            bool retorno = false;
            try
            {
                // Same order as the election date: the control's check first, then
                // AtribuirDataPosse.
                mtxtDataPosse.Validar(true);
                _gerenciador.AtribuirDataPosse(mtxtDataPosse.Text.Trim());
                retorno = true;
            }
            catch (ValorInvalidoExcecao exce)
            {
                ProvedorErro.SetError(mtxtDataPosse, LiteralTraduzida(exce.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao exce)
            {
                ProvedorErro.SetError(mtxtDataPosse, LiteralTraduzida(exce.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(mtxtDataPosse, exc.Message);
            }
            return retorno;
        }

        /// <summary>
        /// Validação do campo Data Nascimento.
        /// </summary>
        private bool ValidarTextBoxDataNascimento()
        {
            ProvedorErro.SetError(mtxtDataNascimento, string.Empty);
            bool retorno = false;
            try
            {
                // Here the value is stored first and the control's Validar(false) runs afterwards,
                // the reverse of the election and investiture dates. An exception from Validar
                // still returns false even though the gerenciador already received the date.
                _gerenciador.AtribuirDataNascimento(mtxtDataNascimento.Text.Trim());
                mtxtDataNascimento.Validar(false);
                retorno = true;
            }
            catch (ValorInvalidoExcecao exce)
            {
                ProvedorErro.SetError(mtxtDataNascimento, LiteralTraduzida(exce.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao exce)
            {
                ProvedorErro.SetError(mtxtDataNascimento, LiteralTraduzida(exce.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(mtxtDataNascimento, exc.Message);
            }
            return retorno;
        }

        /// <summary>
        /// Validação do campo Número Mandatos Consecutivos.
        /// </summary>
        private bool ValidarTextBoxNumeroMandatos()
        {
            ProvedorErro.SetError(mtxtNumeroMandato, string.Empty);
            bool retorno = false;
            try
            {
                // The raw text is passed, and the gerenciador parses it into a number. The box
                // accepts at most three characters, per its MaxLength in InitializeComponent.
                _gerenciador.AtribuirNumeroMandatos(mtxtNumeroMandato.Text.Trim());
                retorno = true;
            }
            catch (ValorInvalidoExcecao exce)
            {
                mtxtNumeroMandato.Text = string.Empty;
                ProvedorErro.SetError(mtxtNumeroMandato, LiteralTraduzida(exce.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao exce)
            {
                ProvedorErro.SetError(mtxtNumeroMandato, LiteralTraduzida(exce.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(mtxtNumeroMandato, exc.Message);
            }
            return retorno;
        }

        /// <summary>
        /// Validação do campo Percentual Part. Reuniões.
        /// </summary>
        private bool ValidarTextBoxPercentualPartReunioes()
        {
            ProvedorErro.SetError(mtxtPercParticipacaoReuniao, string.Empty);
            bool retorno = false;
            try
            {
                // TextBoxValor is set up with two decimals and a six-character limit, starting at
                // "0,00". The text is passed as typed, and the gerenciador converts it.
                _gerenciador.AtribuirPercentualPartReunioes(mtxtPercParticipacaoReuniao.Text.Trim());
                retorno = true;
            }
            catch (ValorInvalidoExcecao exce)
            {
                mtxtPercParticipacaoReuniao.Text = String.Empty;
                ProvedorErro.SetError(mtxtPercParticipacaoReuniao, LiteralTraduzida(exce.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao exce)
            {
                ProvedorErro.SetError(mtxtPercParticipacaoReuniao, LiteralTraduzida(exce.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(mtxtPercParticipacaoReuniao, exc.Message);
            }
            return retorno;
        }

        /// <summary>
        /// Validação do campo Prazo Mandato.
        /// </summary>
        private bool ValidarTextBoxPrazoMandato()
        {
            ProvedorErro.SetError(txtPrazoMandato, string.Empty);
            bool retorno = false;
            try
            {
                // The term is free text up to 100 characters and is stored as text, not converted
                // to a date.
                _gerenciador.AtribuirPrazoMandato(txtPrazoMandato.Text.Trim());
                retorno = true;
            }
            catch (ValorInvalidoExcecao exce)
            {
                txtPrazoMandato.Text = String.Empty;
                ProvedorErro.SetError(txtPrazoMandato, LiteralTraduzida(exce.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao exce)
            {
                ProvedorErro.SetError(txtPrazoMandato, LiteralTraduzida(exce.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtPrazoMandato, exc.Message);
            }
            return retorno;
        }

        /// <summary>
        /// Validação do campo Outros Cargos Funções Exercidas Emissor.
        /// </summary>
        private bool ValidartxtOutrosCargosFuncoesExercidasNoEmissor()
        {
            ProvedorErro.SetError(txtOutrosCargosFuncoesExercidasNoEmissor, string.Empty);
            bool retorno = false;
            try
            {
                // A TamanhoInvalidoExcecao keeps the typed text so the user can shorten it, while
                // ValorInvalidoExcecao empties the box.
                _gerenciador.AtribuirDescricaoOutroCargoFuncaoExercidaNoEmissor(txtOutrosCargosFuncoesExercidasNoEmissor.Text.Trim());
                retorno = true;
            }
            catch (ValorInvalidoExcecao exce)
            {
                txtOutrosCargosFuncoesExercidasNoEmissor.Text = string.Empty;
                ProvedorErro.SetError(txtOutrosCargosFuncoesExercidasNoEmissor, LiteralTraduzida(exce.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao exce)
            {
                ProvedorErro.SetError(txtOutrosCargosFuncoesExercidasNoEmissor, LiteralTraduzida(exce.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtOutrosCargosFuncoesExercidasNoEmissor, exc.Message);
            }
            return retorno;
        }

        /// <summary>
        /// Validação do campo Experiência Profissional.
        /// </summary>
        private bool ValidartxtExperienciaProfissional()
        {
            ProvedorErro.SetError(txtExperienciaProfissional, string.Empty);
            bool retorno = false;
            try
            {
               // The box holds up to 4000 characters; the value is trimmed and stored like the
               // other text fields.
               _gerenciador.AtribuirDescricaoExperienciaProfissional(txtExperienciaProfissional.Text.Trim());

                retorno = true;
            }
            catch (ValorInvalidoExcecao exce)
            {
                txtExperienciaProfissional.Text = string.Empty;
                ProvedorErro.SetError(txtExperienciaProfissional, LiteralTraduzida(exce.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao exce)
            {
                ProvedorErro.SetError(txtExperienciaProfissional, LiteralTraduzida(exce.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtExperienciaProfissional, exc.Message);
            }
            return retorno;
        }

        /// <summary>
        /// Passes when the conviction grid has any source, even an empty one, or shows rows; only a
        /// null source with no rows fails. On an exception the source is dropped and the message is
        /// shown on the grid.
        /// </summary>
        private bool ValidargridEventuaisCondenacoes()
        {
            ProvedorErro.SetError(gridCondenacao, null);
            bool retorno = false;

            try
            {
                if ((this.gridCondenacao.DataGridDataSource != null) || (this.gridCondenacao.DataGridView.RowCount > 0))
                {

                    retorno = true;

                }
                else
                {
                    ProvedorErro.SetError(gridCondenacao,
                                          "Necessário Informar ao menos uma Condenação");
                }
            }
            catch (Exception exc)
            {
                gridCondenacao.DataGridDataSource = null;
                ProvedorErro.SetError(gridCondenacao, exc.Message.ToString().Trim());
            }
            return retorno;
        }

        private bool ValidarComboCondenacoes()
        {
            ProvedorErro.SetError(cmbCondenacao, string.Empty);
            bool retorno = false;

            if (cmbCondenacao.SelectedIndex > -1)
            {
                if ((cmbCondenacao.SelectedItem.ToString() != "N/A") && (txtDscCondenacao.Text.Trim() != String.Empty))
                {
                    retorno = true;
                }
                else
                {
                    ProvedorErro.SetError(txtDscCondenacao, "Campo não pode ser branco");
                }
            }
            else
            {
                retorno = true;
            }

            return retorno;            
        }

        private bool ValidarTextBoxCondenacoes()
        {
            ProvedorErro.SetError(txtDscCondenacao, string.Empty);
            bool retorno = false;

            if (cmbCondenacao.SelectedText.ToString() != "")
            {
                if ((cmbCondenacao.SelectedItem.ToString() != "N/A") && (txtDscCondenacao.Text.Trim() != String.Empty))
                {
                    retorno = true;
                }
                else
                {
                    ProvedorErro.SetError(txtDscCondenacao, "Campo não pode ser branco");
                }
            }
            else
            {
                retorno = true;
            }
            return retorno;
        }

        /// <summary>
        /// Validação do campo Outro/Comite.
        /// </summary>
        private bool ValidarTextBoxOutroComite()
        {
            // This box is only enabled when the committee is Outros; otherwise the committee
            // handler empties it.
            ProvedorErro.SetError(txtOutroComite, string.Empty);
            bool retorno = false;
            try
            {
                _gerenciador.AtribuirDescricaoOutroComite(txtOutroComite.Text.Trim());
                retorno = true;
            }
            catch (ValorInvalidoExcecao exce)
            {
                txtOutroComite.Text = String.Empty;
                ProvedorErro.SetError(txtOutroComite, LiteralTraduzida(exce.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao exce)
            {
                ProvedorErro.SetError(txtOutroComite, LiteralTraduzida(exce.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtOutroComite, exc.Message);
            }
            return retorno;
        }

        #endregion

        #region meedod form load

        /// <summary>
        /// The order of steps matters: PopulaObjetos creates _documento and _gerenciador,
        /// ConfiguraControles needs both and sets the captions, and ConfiguraGrid copies those
        /// captions into headers. _controleTela stays 'I' throughout so combo changes made by code
        /// ask nothing, and 'A' is set only at the end. A failure is shown as an error message and
        /// leaves the form partly loaded.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            try
            {
                _controleTela = 'I';
                // Both description boxes start disabled; the cargo and committee handlers enable
                // them only when the Outros option is chosen.
                txtDescricaoOutroCargoOcupado.Enabled = false;
                txtOutroComite.Enabled = false;
                //Instancia o documento e o gerenciador do formulário
                PopulaObjetos();
                _gerenciador.CarregamentoInicial = false;
                //Chamada do método configura controles
                ConfiguraControles();
                //Chamada do método popula campos
                PopulaCampos();
                CarregarListaMembros();

                //Carrega lista de Membros
                AtualizaGrid();
                //Configura o campo do grid.
                ConfiguraGrid();
                ConfigurarGridCondenacoes();
                AtualizaGridCondenacao();

                // When members exist, the first grid row is selected through the same handler used
                // for user selection, so the fields show member 0 on opening.
                if (_gerenciador.ListaMembrosComite.Count > 0)
                {
                    OnGridMembrosComiteDataGridRowSelected(gvMembrosComite,
                    new DataGridViewRowStateChangedEventArgs
                    (gvMembrosComite.DataGridView.Rows[0], DataGridViewElementStates.Selected));
                    // If member 0 has convictions, the conviction row at the grid's
                    // LinhaSelecionada is loaded into the conviction inputs in the same way.
                    if (_gerenciador.ListaMembrosComite[0].lstCondenacao != null)
                    {
                        if (_gerenciador.ListaMembrosComite[0].lstCondenacao.Count > 0)
                        {
                            gridCondenacaoDataGridRowSelected(gridCondenacao,
                                                              new DataGridViewRowStateChangedEventArgs(
                                                                  gridCondenacao.DataGridView.Rows[
                                                                      gridCondenacao.LinhaSelecionada],
                                                                  DataGridViewElementStates.Selected));
                        }
                    }
                }

                // Applied after all controls are filled, with the protocol read in PopulaObjetos.
                // The row-selection handlers call it again, so each reload ends with the same
                // call.
                DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);


                _controleTela = 'A';
            }
            catch (Exception exc)
            {
                ExibirMensagens.Erro(MdiParent, "Erro", exc.Message, exc);
            }
        }

        /// <summary>
        /// Método utilizado para salvar os dados do formulário. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBttSalvarClick(object sender, EventArgs e)
        {
            // Errors from earlier attempts are cleared first. Without pending changes, the user is
            // told there is nothing to save and no progress steps run.
            RetirarErros();
            if (!HouveAlteracao)
            {
                ExibirMensagens.Informacao(MdiParent, "", LiteralTraduzida("NAO_EXISTEM_DADOS_A_SEREM_SALVOS").DescricaoCompletaLiteral);
                return;
            }
            try
            {
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                // Salvar first stores the current fields through the grid save action, which sets
                // _isFormValido. That flag, or an emptied list, decides both the persistence
                // inside Salvar and the success message here.
                Salvar();
                if (_isFormValido || _isListFoiLimpa)
                {
                    _isListFoiLimpa = false;
                    HouveAlteracao = false;
                    ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                }
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
            catch (Exception exc)
            {
                // Salvar shows its own error and rethrows, so this catch also runs and re-enables
                // the status strip controls.
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(exc.Message).DescricaoLiteral, exc);
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
            RetirarErros();
        }

        #endregion

        #region Eventos dos Campos
        /// <summary>
        /// Método utilizado para limpar o campo descricao se a comboData for selecionado a opcao DEMAIS(Cargo Ocupado)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnComboCargoSelectedIndexChanged(object sender, EventArgs e)
        {
            //Caso o cargo selecionado não seja vazio e o valor da propriedade CodigoOpcao seja 9
            //Então é habilitado o campo Descrição para que seja digitado o outro cargo.

            try
            {
                // The other-cargo description is only editable for the Outros option. Any other
                // choice, including no selection, empties both the box and the gerenciador's
                // stored description, so an old value cannot survive into the saved entity.
                if ((cmbCargo.SelectedItem != null) && (((DetalheDominio)cmbCargo.SelectedItem).Dominio.CodigoOpcao == (int)TipoCargoComiteMembro.Outros))
                {
                    txtDescricaoOutroCargoOcupado.Enabled = true;
                }
                else
                {
                    txtDescricaoOutroCargoOcupado.Enabled = false;
                    txtDescricaoOutroCargoOcupado.Text = String.Empty;
                    _gerenciador.AtribuirDescricaoOutroCargoOcupado(String.Empty);
                }
            }
            catch (TamanhoInvalidoExcecao exce)
            {
                ProvedorErro.SetError(txtDescricaoOutroCargoOcupado, exce.Message);
            }

        }


        /// <summary>
        /// Método utilizado para habilitar ou desabilitar o campo descrição
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnComboDiretoriaConselhoComiteSelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns at once while the combo is being reverted, because the revert assignment
            // raises this event again.
            if (_revertendoComite) return;
            // In 'I' mode code is filling the form, so dependent controls are set without
            // questions. Outros enables the other-committee box. Any other item disables and
            // empties that box, resets the audit combo to code 0 and enables it only when the
            // committee code is 1. With no selection, only the experience box's Enabled changes.
            if (_controleTela == 'I')
            {
                //Caso o comitê selecionado não seja vazio e o valor da propriedade CodigoOpcao seja 9
                //Então é habilitado o campo Descrição para que seja digitado o outro comitê.
                if ((cmbDiretoriaConselhoComite.SelectedItem != null)
                    && (((DetalheDominio)cmbDiretoriaConselhoComite.SelectedItem).Dominio.CodigoOpcao == (int)TipComite.Outros))
                {

                    txtOutroComite.Enabled = true;
                    txtExperienciaProfissional.Enabled = true;

                }
                else if (cmbDiretoriaConselhoComite.SelectedItem != null)
                {
                    txtOutroComite.Enabled = false;
                    txtOutroComite.Text = String.Empty;

                    SelecionarItemCombo(cbmTipoAuditoria, 0);
                    cbmTipoAuditoria.Enabled =
                        ((DetalheDominio)cmbDiretoriaConselhoComite.SelectedItem).Dominio.CodigoOpcao == 1 &&
                        cmbDiretoriaConselhoComite.SelectedIndex != -1;
                }
                txtExperienciaProfissional.Enabled = true;
            }
            else
            {
                if ((cmbDiretoriaConselhoComite.SelectedItem != null)
                    && (((DetalheDominio)cmbDiretoriaConselhoComite.SelectedItem).Dominio.CodigoOpcao == (int)TipComite.Outros))
                {
                    // In 'A' mode a change of committee erases the experience text. When that text
                    // is non-empty and the form is not being cleared, the user is asked first.
                    if (!String.IsNullOrEmpty(txtExperienciaProfissional.Text) && !_limpar)
                    {
                        // Answering No reselects the previous item and returns, so the
                        // experience text and the other fields stay as they were.
                        if (ExibirMensagens.PerguntaSimNao(this, "", "Esta alteração irá apagar o campo Experiência Profissional/Declaração de Eventuais Condenações\r\nDeseja continuar?", false) == DialogResult.No)
                        {
                            _revertendoComite = true;
                            cmbDiretoriaConselhoComite.SelectedIndex = _indiceComiteAnterior;
                            _revertendoComite = false;
                            return;
                        }
                    }
                    // Choosing Outros enables the other-committee description and empties the
                    // experience text; the audit combo is left as it was.
                    txtOutroComite.Enabled = true;
                    txtExperienciaProfissional.Text = String.Empty;
                    txtExperienciaProfissional.Enabled = true;

                    txtExperienciaProfissional.Text = String.Empty;
                }
                else if (cmbDiretoriaConselhoComite.SelectedItem != null)
                {
                    // Same question for any committee other than Outros.
                    if (!String.IsNullOrEmpty(txtExperienciaProfissional.Text) && !_limpar)
                    {
                        if (ExibirMensagens.PerguntaSimNao(this, "", "Esta alteração irá apagar o campo Experiência Profissional/Declaração de Eventuais Condenações\r\nDeseja continuar?", false) == DialogResult.No)
                        {
                            _revertendoComite = true;
                            cmbDiretoriaConselhoComite.SelectedIndex = _indiceComiteAnterior;
                            _revertendoComite = false;
                            return;
                        }
                    }
                    // After Yes, or when there was nothing to lose, the experience text is emptied
                    // and the other-committee box is disabled and emptied. The audit combo is
                    // reset and enabled only for committee code 1, as in 'I' mode.
                    txtExperienciaProfissional.Enabled = true;
                    txtExperienciaProfissional.Text = String.Empty;
                    txtOutroComite.Enabled = false;
                    txtOutroComite.Text = String.Empty;
                    
                    SelecionarItemCombo(cbmTipoAuditoria, 0);
                    cbmTipoAuditoria.Enabled = ((DetalheDominio)cmbDiretoriaConselhoComite.SelectedItem).Dominio.CodigoOpcao == 1 &&
                                               cmbDiretoriaConselhoComite.SelectedIndex != -1;
                }
            }
            // Recorded after every handled change, including a move to -1. The No branches return
            // before this line, so the stored index stays the one the combo was reverted to.
            _indiceComiteAnterior = cmbDiretoriaConselhoComite.SelectedIndex;
        }
        #endregion

        #region Groupbox Participante
        /// <summary>
        /// Atribui o tipo de auditoria selecionado.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnComboTipoAuditoriaSelectedIndexChanged(object sender, EventArgs e)
        {

            // The selected audit code is stored in the gerenciador as soon as the selection
            // changes, without waiting for Leave. An invalid code shows the untranslated message.
            try
            {
                // PopulaTipoComiteAuditoria clears the selection (SelectedIndex -1), which raises this event with no item.
                if (cbmTipoAuditoria.SelectedItem != null)
                    _gerenciador.AtribuirTipoAuditoria(((DetalheDominio)cbmTipoAuditoria.SelectedItem).Dominio.CodigoOpcao);
            }
            catch (ValorInvalidoExcecao exce)
            {

                ProvedorErro.SetError(cbmTipoAuditoria, exce.Message);
            }

        }


        /// <summary>
        /// Liga a validação dos campos após a exibição do formulário.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormularioMembros_Shown(object sender, EventArgs e)
        {
            // Shown fires after Load has finished, so from here on leaving a field validates it.
            _validacaoLigada = true;
        }
        #endregion

        private void grpParticipante_Enter(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Preenche os campos com os dados da pessoa selecionada no autocomplete.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNomeAuditor_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            // The autocomplete passes the chosen Pessoa as sender. Name, CPF, birth date,
            // profession and experience are copied into the controls, and _lstCondenacoes is
            // replaced by the person's own convictions, which are shown in the grid. Nothing is
            // stored in the gerenciador here; that happens on Leave or on save. A failed cast or
            // read shows the error on the name box.
            try
            {
                Pessoa pessoa = (Pessoa)sender;
                txtNomeAuditor.Text = pessoa.NomePessoa;
                mtxtCpf.Text = pessoa.IdentificacaoPessoa;
                txtExperienciaProfissional.Text = pessoa.ExperienciaProfissional;
                mtxtDataNascimento.Text = ConfiguraData(pessoa.DataNascimento.ToString());
                txtProfissaoMembro.Text = pessoa.Profissao;
                txtExperienciaProfissional.Text = pessoa.ExperienciaProfissional;
                _lstCondenacoes = pessoa.ListaCondenacao;
                AtualizaGridCondenacao();
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtNomeAuditor, exc.Message);
            }
        }

        #region Eventos para Validar os campos
        /// <summary>
        /// Each Leave handler validates its field only after the form has been shown; during Load
        /// these handlers do nothing.
        /// </summary>
        private void OnTextBoxNomeAuditorLeave(object sender, EventArgs e)
        {
            if (_validacaoLigada)
                ValidarTextBoxNomeAuditor();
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

        private void OnComboTipoAuditoriaLeave(object sender, EventArgs e)
        {
            if (_validacaoLigada)
                ValidarComboTipoAuditoria();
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

        private void OnTextBoxNumeroMandatosLeave(object sender, EventArgs e)
        {
            if (_validacaoLigada)
                ValidarTextBoxNumeroMandatos();
        }

        private void OnTextBoxPercentualPartReunioesLeave(object sender, EventArgs e)
        {
            if (_validacaoLigada)
                ValidarTextBoxPercentualPartReunioes();
        }

        private void OnTextBoxDataNascimentoLeave(object sender, EventArgs e)
        {
            if (_validacaoLigada)
                ValidarTextBoxDataNascimento();
        }
        #endregion

        #region Eventos para Atribuir os campos em Tela para a Entidade Criada

        /// <summary>
        /// WinForms raises Leave before Validated, so after a successful Leave the control and the
        /// gerenciador already agree and this does nothing. It re-runs the Leave handler only when
        /// they still differ, for example after the gerenciador rejected the value.
        /// </summary>
        private void OnTextBoxNomeAuditorValidated(object sender, EventArgs e)
        {
            if (txtNomeAuditor.Text != _gerenciador.RetornarPessoaMembro().NomePessoa)
            {
                OnTextBoxNomeAuditorLeave(sender, e);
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
            // The comparison uses the mask-free Text, the same form the CPF validator passes to
            // AtribuirCpf.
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
        /// The combo versions also do nothing when the gerenciador does not exist yet or nothing is
        /// selected, and they compare option codes instead of text.
        /// </summary>
        private void OnComboDiretoriaConselhoComiteValidated(object sender, EventArgs e)
        {
            if (_gerenciador != null &&
                cmbDiretoriaConselhoComite.SelectedItem != null &&
                ((DetalheDominio) cmbDiretoriaConselhoComite.SelectedItem).Dominio.CodigoOpcao !=
                _gerenciador.RetornarTipoComite())
            {
                OnComboDiretoriaConselhoComiteLeave(sender, e);
            }
        }

        private void OnComboCargoValidated(object sender, EventArgs e)
        {
            if (_gerenciador != null &&
                cmbCargo.SelectedItem != null &&
                ((DetalheDominio) cmbCargo.SelectedItem).Dominio.CodigoOpcao !=
                _gerenciador.RetornarTipoCargo())
            {
                OnComboCargoLeave(sender, e);
            }
        }

        private void OnComboTipoAuditoriaValidated(object sender, EventArgs e)
        {
            if (_gerenciador != null &&
                cbmTipoAuditoria.SelectedItem != null &&
                ((DetalheDominio)cbmTipoAuditoria.SelectedItem).Dominio.CodigoOpcao !=
                _gerenciador.RetornarTipoAuditoria())
            {
                OnComboTipoAuditoriaLeave(sender, e);
            }
        }
       
        private void OnTextBoxDataEleicaoValidated(object sender, EventArgs e)
        {
            // The date is compared as text with the gerenciador's string form of the election
            // date, so any formatting difference counts as a change and runs validation again.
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

        private void OnTextBoxDataNascimentoValidated(object sender, EventArgs e)
        {
            if (mtxtDataNascimento.Text != _gerenciador.RetornarDataNascimento())
            {
                OnTextBoxDataNascimentoLeave(sender, e);
            }
        }

        private void OnTextBoxNumeroMandatosValidated(object sender, EventArgs e)
        {
            // The comparison is textual: a typed "03" against a stored 3 gives "03" != "3", so the
            // field is validated again even though the number is the same.
            if (mtxtNumeroMandato.Text != _gerenciador.RetornarNumeroMandatos().ToString())
            {
                OnTextBoxNumeroMandatosLeave(sender, e);
            }
        }

        private void OnTextBoxPercentualPartReunioesValidated(object sender, EventArgs e)
        {
            // Also textual, using the decimal's default ToString. A value typed with a different
            // number of decimals or a different separator than that output is validated again.
            if (mtxtPercParticipacaoReuniao.Text != _gerenciador.RetornarPercentualPartReunioes().ToString())
            {
                OnTextBoxPercentualPartReunioesLeave(sender, e);
            }
        }
        #endregion

        #region Eventos do grid
        /// <summary>
        /// Método que executa ação do botão salvar no grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnGridMembrosComiteBotaoSalvarClick(object sender, EventArgs e)
        {
            // The grid save: RetornaEntidadeValidada validates every field and builds the entity.
            // If both name and CPF came back empty, nothing was entered, and the handler returns
            // without touching the list or the dirty flag.
            try
            {
                MembroComite entMComite = null;
                entMComite = RetornaEntidadeValidada();

                if (string.IsNullOrEmpty(entMComite.PessoaMembro.NomePessoa) && (string.IsNullOrEmpty(entMComite.PessoaMembro.IdentificacaoPessoa)))
                {
                    return;
                }

                if (entMComite != null)
                {

                    // Convictions are taken from the gerenciador's current member at this point.
                    entMComite.lstCondenacao = _gerenciador.RetornarCondenacao();

                    // A new and valid member is appended and becomes the selected row. An edited
                    // existing member replaces the row at _linhaSelecionada. With no selected row,
                    // the form is cleared as for a new item.
                    if (IsNewItem && _isFormValido)
                    {
                        _gerenciador.ListaMembrosComite.Add(entMComite);
                        _linhaSelecionada = _gerenciador.ListaMembrosComite.Count - 1;
                        AtualizaGrid();
                        IsNewItem = false;
                        _isListFoiLimpa = false;
                    }
                    else if (!IsNewItem)
                    {
                        if (_linhaSelecionada != -1)
                        {
                            // The replacement keeps the stored Numero of the row being edited, so
                            // the member keeps its identity when persisted and when its experience
                            // text is looked up by number.
                            entMComite.Numero = _gerenciador.ListaMembrosComite[_linhaSelecionada].Numero;
                           
                            //Atribuir a listagem para a entidade
                            if (_lstCondenacoes != null && _lstCondenacoes.Count != 0)
                            {
                                // The conviction list shown in the form is pushed into the
                                // gerenciador first, so the entity gets the edited convictions
                                // rather than those read during RetornaEntidadeValidada. An empty
                                // list is not pushed.
                                _gerenciador.AtribuirListaCondenacao(_lstCondenacoes);
                            }

                            entMComite.lstCondenacao = _gerenciador.RetornarCondenacao();

                            _gerenciador.ListaMembrosComite[_linhaSelecionada] = entMComite;
                            AtualizaGrid();
                        }
                        else
                        {
                            // Editing mode without a selected row falls back to the member Incluir
                            // action, which clears the form for a new member.
                            OnGridMembrosComiteBotaoIncluirClick(gvMembrosComite, null);
                        }
                    }

                    if (_linhaSelecionada != -1)
                    {
                        // AtualizaGrid replaced every row, so the edited or appended row is
                        // selected again in the grid.
                        gvMembrosComite.SelecionarItem(_linhaSelecionada);
                    }

                    _gerenciador.NovoMembroComite();

                    HouveAlteracao = true;
                }
                
            }
            catch (Exception ex)
            {
                // The message gets an "ERRO: " prefix and is thrown to the caller. When reached
                // through Salvar, it is caught there, shown, and rethrown to OnBttSalvarClick.
                throw new Exception("ERRO: " + ex.Message);
            }
        }

        /// <summary>
        /// Método que executa ação do botão incluir no grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnGridMembrosComiteBotaoIncluirClick(object sender, EventArgs e)
        {
            // Starts a new member: the conviction grid and list are emptied, the conviction inputs
            // cleared, then the member fields. _limpar is true while LimpaCampos clears the
            // committee combo, so the committee handler does not ask about erasing the experience
            // text.
            gridCondenacao.DataGridDataSource = null;
            _lstCondenacoes = new List<Condenacao>();
            gridCondenacaoBotaoIncluirClick(gridCondenacao,
                new DataGridViewCellEventArgs(0, -1));
            _limpar = true;
            LimpaCampos();
            
            IsNewItem = true;
            _limpar = false;
        }

        /// <summary>
        /// Método que executa ação do botão excluir no grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnGridMembrosComiteBotaoExcluirClick(object sender, EventArgs e)
        {
            // Removes the member at _linhaSelecionada, so a row must be selected. _controleTela is
            // 'I' so the combo clearing and reselection below ask nothing. Afterwards the previous
            // row is shown: with rows 0-3 and row 2 deleted, 3 > 1 and 2 > 0, so row 1 is loaded;
            // deleting row 0 falls to the grid's own current row.
            gridCondenacaoBotaoIncluirClick(gridCondenacao, new DataGridViewCellEventArgs(0, -1));
            _controleTela = 'I';
            _gerenciador.ListaMembrosComite.RemoveAt(_linhaSelecionada);
            LimpaCampos();
            bttSalvar.Enabled = true;
            HouveAlteracao = true;

            // When the last member is removed, the empty list must still be persisted, so
            // _isListFoiLimpa lets Salvar do that without a valid form, and the form returns to
            // new-item mode with no row.
            if (_gerenciador.ListaMembrosComite.Count == 0)
            {
                _isListFoiLimpa = true;
                IsNewItem = true;
                _linhaSelecionada = -1;
            }
            if (_gerenciador.ListaMembrosComite.Count > _linhaSelecionada - 1 && _linhaSelecionada > 0)
            {
                // seleciona o item anterior ao excluído
                OnGridMembrosComiteDataGridCellClick(gvMembrosComite, new DataGridViewCellEventArgs(0, _linhaSelecionada - 1));
            }
            else
            {
                // seleciona o item atualmente selecionado na grid
                OnGridMembrosComiteDataGridCellClick(gvMembrosComite,new DataGridViewCellEventArgs(0, gvMembrosComite.LinhaSelecionada));
            }
            _controleTela = 'A';
        }


        /// <summary>
        /// Método que executa ação da grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnGridMembrosComiteDataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // _controleTela is 'I' while the fields are loaded, so the committee combo is set
            // without prompts. The conviction grid's columns are set up again before PopulaCampos
            // loads the member's convictions. The conviction inputs are cleared afterwards so no
            // conviction is preselected, and the delivered-document call comes last.
            _controleTela = 'I';
            RetirarErros();
            _linhaSelecionada = e.Row.Index;
            ConfigurarGridCondenacoes();
            PopulaCampos();
            _controleTela = 'A';

            gridCondenacaoBotaoIncluirClick(gridCondenacao,new DataGridViewCellEventArgs(0, -1));
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }

        /// <summary>
        /// Método que seleciona a linha do grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnGridMembrosComiteDataGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Same loading as a row selection, but without switching _controleTela or
            // reconfiguring the conviction grid, so it runs in whatever mode the caller set; the
            // delete action calls it under 'I'.
            RetirarErros();
            _linhaSelecionada = e.RowIndex;
            PopulaCampos();
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }

        /// <summary>
        /// Evento que adiciona uma condenação no grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridCondenacaoBotaoSalvarClick(object sender, EventArgs e)
        {
            //Chamada do método para Retorna Entidade Validada.
            MembroComite entMComite = RetornaEntidadeValidada();

            //Verificação para caso o form esteja válido.
            if (_isFormValido)
            {
                //Caso haja uma condenação selecionada na combo, ela é adicionada.
                //Caso contrário é exibido um erro na combo.
                if (cmbCondenacao.SelectedIndex > -1)
                {
                    //Adicionando a condenação selecionada via método AtribuirCondenacao da gerenciadora.
                    _gerenciador.AtribuirCondenacao(txtDscCondenacao.Text,
                                                    ((DetalheDominio)cmbCondenacao.SelectedItem).Dominio.CodigoOpcao,
                                                    ((DetalheDominio)cmbCondenacao.SelectedItem).DescricaoOpcaoDominio);
                    // Adding a conviction counts as a change to be saved, as deleting one does.
                    HouveAlteracao = true;

                    // _lstCondenacoes now points to the lstCondenacao of RetornarComite(), so the
                    // grid and later deletions work on the list the conviction was just added to.
                    // The whole member form must pass validation before a conviction can be added.
                    _lstCondenacoes = _gerenciador.RetornarComite().lstCondenacao;

                    //Atualizando o grid de condenações.
                    AtualizaGridCondenacao();
                    //Limpando os campos da condenação.
                    gridCondenacaoBotaoIncluirClick(gridCondenacao, new DataGridViewCellEventArgs(0, -1));

                    // After a successful add, the errors left on the conviction combo, text and
                    // grid are cleared.
                    ProvedorErro.SetError(cmbCondenacao, string.Empty);

                    ProvedorErro.SetError(gridCondenacao, string.Empty);
                    ProvedorErro.SetError(txtDscCondenacao, string.Empty);
                }
                else
                {
                    // Reached only when the member form is valid but no conviction type is chosen.
                    // An invalid member form shows no message here, only the field icons from
                    // RetornaEntidadeValidada.
                    ProvedorErro.SetError(cmbCondenacao, "Necessário selecionar pelo menos uma Condenação.");
                }
            }
        }

        /// <summary>
        /// Evento que atualiza o conteudo do formulario de acordo com a linha selecionada no grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridCondenacaoDataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Loads the selected conviction into the inputs: errors and inputs are cleared first,
            // then the type is selected by code and the text is copied. A type other than Nenhuma
            // with empty text shows an error on the text box. A row index beyond the list shows
            // errors on the combo and the grid. Failures end in an error message.
            try
            {
                //Ocultando os erros dos campos Condenação e Descrição.
                ProvedorErro.SetError(txtDscCondenacao, string.Empty);
                ProvedorErro.SetError(cmbCondenacao, string.Empty);
                ProvedorErro.SetError(gridCondenacao, string.Empty);
                cmbCondenacao.SelectedIndex = -1;
                txtDscCondenacao.Text = string.Empty;
                //Obtendo a linha do grid que foi selecionada validando com a variável local
                _linhaSelecionadaCondenacao = e.Row.Index;

                if (_linhaSelecionadaCondenacao != -1)
                {
                    if (_lstCondenacoes != null && _lstCondenacoes.Count > _linhaSelecionadaCondenacao)
                    {
                        //Selecionando na combo cmbCondenacao o tipo da condenação da linha selecionada.

                        cmbCondenacao.SelectedItem
                            = RetornaItemEspelho(_lstCondenacoes[gridCondenacao.LinhaSelecionada].TipoCondenacao, cmbCondenacao);

                        //Inserindo a descrição da condenação da linha selecionada.
                        txtDscCondenacao.Text = _lstCondenacoes[gridCondenacao.LinhaSelecionada].DescricaoCondenacao;

                        if ((_lstCondenacoes[gridCondenacao.LinhaSelecionada].TipoCondenacao != (int)EnumCondenacao.Nenhuma) &&
                            (txtDscCondenacao.Text == String.Empty))
                            ProvedorErro.SetError(txtDscCondenacao, "Campo não pode ser Branco");
                    }
                    else
                    {
                        ProvedorErro.SetError(cmbCondenacao, "Necessário selecionar pelo menos uma Condenação.");
                        ProvedorErro.SetError(gridCondenacao, "Necessário selecionar pelo menos uma Condenação.");
                    }
                }
            }
            catch (Exception exc)
            {

                ExibirMensagens.Erro(MdiParent, "Erro", exc.Message, exc);
            }
        }

        /// <summary>
        /// Evento que limpa todos os campos para insersão de um novo dado.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridCondenacaoBotaoIncluirClick(object sender, EventArgs e)
        {
            //Limpando os campos e o item selecionado da combo cmbCondenacao.
            cmbCondenacao.SelectedIndex = -1;
            // Clears the conviction inputs and forgets the selected conviction index, so the next
            // delete falls back to the first conviction.
            txtDscCondenacao.Text = string.Empty;
            _linhaSelecionadaCondenacao = -1;
        }

        /// <summary>
        /// Evento que exclui um data do grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridCondenacaoBotaoExcluirClick(object sender, EventArgs e)
        {
            //Removendo a condenação da linha selecionada no grid.
            if (_lstCondenacoes.Count > 0 && _linhaSelecionadaCondenacao == -1) _linhaSelecionadaCondenacao = 0;
            // With no conviction selected but some present, the first one is removed: a list of 2
            // with index -1 removes index 0 and leaves 1. Because _lstCondenacoes refers to the
            // member's list, the removal reaches that member directly, and HouveAlteracao marks it
            // for saving.
            _lstCondenacoes.RemoveAt(_linhaSelecionadaCondenacao);
            HouveAlteracao = true;
            
            if (_lstCondenacoes.Count == 0)
            {
                _linhaSelecionadaCondenacao = -1;
            }
           
            // After removal, the inputs follow the grid's selected row when it has one and
            // convictions remain; otherwise they are cleared.
            if (gridCondenacao.LinhaSelecionada >= 0)
            {
                if (_lstCondenacoes.Count > 0)
                {
                    if (_linhaSelecionadaCondenacao != -1)
                    {
                        cmbCondenacao.SelectedItem
                            = RetornaItemEspelho(_lstCondenacoes[gridCondenacao.LinhaSelecionada].TipoCondenacao, cmbCondenacao);

                        //Inserindo a descrição da condenação da linha selecionada.
                        txtDscCondenacao.Text = _lstCondenacoes[gridCondenacao.LinhaSelecionada].DescricaoCondenacao;
                    }
                }
                else
                {
                    // With an empty list but a selected grid row, the row handler runs, finds no
                    // conviction at that index, and shows the "select at least one" errors.
                    gridCondenacaoDataGridRowSelected(gridCondenacao,
                        new DataGridViewRowStateChangedEventArgs
                            (gridCondenacao.DataGridView.Rows[gridCondenacao.LinhaSelecionada], DataGridViewElementStates.Selected));
                }
            }
            else
            {
                cmbCondenacao.SelectedIndex = -1;
                txtDscCondenacao.Text = string.Empty;
            }
        }
        #endregion

        #region Métodos IFormulario

        /// <summary>
        /// Método que salva as informações no banco de dados.
        /// </summary>
        public void Salvar()
        {
            try
            {
                #region adicionando ao grid para depois salvar
                // The form's current values are first stored into the member list through the
                // grid's save action, which also sets _isFormValido. When the list was emptied by
                // a delete and no name or CPF was typed, this step is skipped so an empty, blank
                // form is not appended again.
                if(!_isListFoiLimpa || !string.IsNullOrEmpty(txtNomeAuditor.Text.Trim()) || !string.IsNullOrEmpty(mtxtCpf.Text.Trim()))
                    OnGridMembrosComiteBotaoSalvarClick(gvMembrosComite, EventArgs.Empty);
                #endregion

                // The whole list is persisted only when the member form validated or the list was
                // emptied by deletion. The gerenciador gets the full ListaMembrosComite and the
                // document number. Afterwards the dirty flag is reset and the fields are reloaded
                // from the selected row.
                if (_isFormValido || _isListFoiLimpa)
                {
                    
                    _gerenciador.Salvar(_gerenciador.ListaMembrosComite, _documento.NumeroSequencialDocumento);
                    //Setar o status Modificado para falso
                    HouveAlteracao = false;
                    //Chamada do método para preencher os campos de tela.
                    PopulaCampos();

                    // FormularioMdi._exibirMensagem is static, so it is shared with the parent; it
                    // is left false when validation did not pass.
                    FormularioMdi._exibirMensagem = true;//verifica se a mensagem de sucesso deve ser exibida
                }
                else
                {
                    FormularioMdi._exibirMensagem = false;
                }

            }
            catch (Exception exce)
            {
                // The error is shown here and rethrown, so OnBttSalvarClick's catch runs as well
                // and resets the status strip.
                ExibirMensagens.Erro(MdiParent, "Erro", exce.Message, exce);
                throw;
            }
        }
        
        public void Excluir()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The IFormulario clear resets only the controls, not the member list or the gerenciador.
        /// </summary>
        public void Limpar()
        {
            LimpaCampos();
        }

        /// <summary>
        /// Form.Validate validates the control that currently has focus, raising its Validating and
        /// Validated events, so that field's Validated handler may push its value into the
        /// gerenciador.
        /// </summary>
        public void Validar()
        {
            Validate();
        }
        #endregion

        #region Classes Adicionais
        /// <summary>
        /// Classe que simula o objeto usado para popular o grid na parte de visao
        /// </summary>
        private class GridEspelho
        {
            /// <summary>
            /// Display-only copy of a MembroComite for the member grid; every value is a
            /// preformatted string. Property names are the column keys used in ConfiguraGrid, so
            /// renaming one requires the same change there.
            /// </summary>
            private string _descricaoNomeMembro,
                           _descricaoProfissaoMembro,
                           _descricaoTipoComite,
                           _descricaoTipoAuditoria,        
                           _descricaoCargoOcupado,
                           _cpfMembro,
                           _descricaoDataNascimentoMembro,
                           _descricaoOutrosTipoComite,
                           _descricaoOutrosCargosOcupados,
                           _dataEleicao,
                           _dataPosse,
                           _prazoMandato,
                           _outrosCargosFuncoesExercidas,
                           _QteMandatosConsecutivosMembros,
                           _PercParticipacaoReunioesMembros;
            public string DescricaoNomeMembro { get { return _descricaoNomeMembro; } set { _descricaoNomeMembro = value; } }
            public string CpfMembro { get { return _cpfMembro; } set { _cpfMembro = value; } }
            public string DescricaoDataNascimentoMembro { get { return _descricaoDataNascimentoMembro; } set { _descricaoDataNascimentoMembro = value; } }
            public string DescricaoProfissaoMembro {get { return _descricaoProfissaoMembro; } set { _descricaoProfissaoMembro = value; } }
            public string DescricaoTipoComite { get { return _descricaoTipoComite; } set { _descricaoTipoComite = value; } }
            public string DescricaoOutrosTipoComite { get { return _descricaoOutrosTipoComite; } set { _descricaoOutrosTipoComite = value; } }
            public string DescricaoTipoAuditoria { get { return _descricaoTipoAuditoria; } set { _descricaoTipoAuditoria = value; } }
            public string DescricaoCargoOcupado { get { return _descricaoCargoOcupado; } set { _descricaoCargoOcupado = value; } }
            public string DescricaoOutrosCargosOcupados { get { return _descricaoOutrosCargosOcupados; } set { _descricaoOutrosCargosOcupados = value; } }
            public string DataEleicao { get { return _dataEleicao; } set { _dataEleicao = value; } }
            public string DataPosse { get { return _dataPosse; } set { _dataPosse = value; } }
            public string PrazoMandato { get { return _prazoMandato; } set { _prazoMandato = value; } }
            public string OutrosCargosFuncoesExercidas { get { return _outrosCargosFuncoesExercidas; } set { _outrosCargosFuncoesExercidas = value; } }
            public string QteMandatosConsecutivosMembros { get { return _QteMandatosConsecutivosMembros; } set { _QteMandatosConsecutivosMembros = value; } }
            public string PercParticipacaoReunioesMembros { get { return _PercParticipacaoReunioesMembros; } set { _PercParticipacaoReunioesMembros = value; } }

            /// <summary>
            /// The parameter order must match the call in AtualizaGrid. All fifteen parameters are
            /// strings, so a swap still compiles and shows values in the wrong columns.
            /// </summary>
            public GridEspelho(string descricaoNomeMembro, string descricaoProfissaoMembro, string descricaoTipoComite, string descricaoTipoAuditoria, string descricaoCargoOcupado, string cpfMembro, string descricaoDataNascimentoMembro, string descricaoOutrosTipoComite, string descricaoOutrosCargosOcupados, string dataEleicao, string dataPosse, string prazoMandato, string outrosCargosFuncoesExercidas, string QteMandatosConsecutivosMembros, string PercParticipacaoReunioesMembros)
            {
                DescricaoNomeMembro = descricaoNomeMembro;
                DescricaoProfissaoMembro = descricaoProfissaoMembro;
                DescricaoTipoComite = descricaoTipoComite;
                // Writing the field directly has the same effect as the property setter, which
                // only stores the value.
                _descricaoTipoAuditoria = descricaoTipoAuditoria;
                DescricaoCargoOcupado = descricaoCargoOcupado;
                CpfMembro = cpfMembro;
                DescricaoDataNascimentoMembro = descricaoDataNascimentoMembro;
                DescricaoOutrosTipoComite = descricaoOutrosTipoComite;
                DescricaoOutrosCargosOcupados = descricaoOutrosCargosOcupados;
                DataEleicao = dataEleicao;
                DataPosse = dataPosse;
                PrazoMandato = prazoMandato;
                OutrosCargosFuncoesExercidas = outrosCargosFuncoesExercidas;
                this.QteMandatosConsecutivosMembros = QteMandatosConsecutivosMembros;
                this.PercParticipacaoReunioesMembros = PercParticipacaoReunioesMembros;
            }
        }

        /// <summary>
        /// Display-only conviction row. TipoCondenacao holds the type code as text for a column
        /// that ConfigurarGridCondenacoes hides.
        /// </summary>
        private class GridEspelhoCondenacao
        {
            private string _tipoCondenacao = string.Empty;
            private string _descricaoTipoCondenacao = string.Empty;
            private string _descricaoCondenacao = string.Empty;

            public string TipoCondenacao { get { return _tipoCondenacao; } set { _tipoCondenacao = value; } }
            public string DescricaoTipoCondenacao { get { return _descricaoTipoCondenacao; } set { _descricaoTipoCondenacao = value; } }
            public string DescricaoCondenacao { get { return _descricaoCondenacao; } set { _descricaoCondenacao = value; } }

            public GridEspelhoCondenacao(string tipoCondenacao, string descricaoTipoCondenacao, string descricaoCondenacao)
            {
                TipoCondenacao = tipoCondenacao;
                DescricaoTipoCondenacao = descricaoTipoCondenacao;
                DescricaoCondenacao = descricaoCondenacao;
            }
        }

        /// <summary>
        /// Classe que prove informações para a criação de uma nova coluna
        /// </summary>
        private class ColunaGrid : DataGridViewColumn
        {

            public ColunaGrid()
            {

            }
            /// <summary>
            /// Name is the key used to find the column in a grid's column collection; HeaderText is
            /// the caption shown above it.
            /// </summary>
            public ColunaGrid(string columnName, string headerText)
            {
                Name = columnName;
                HeaderText = headerText;
            }
        }
        #endregion
    }
}
