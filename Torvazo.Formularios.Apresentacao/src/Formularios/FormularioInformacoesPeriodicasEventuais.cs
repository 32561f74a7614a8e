/*
 * Runs an MDI child form that creates a new document of type IPE, a new type, species or version
 * of one, or opens an existing one. On Load it fills the company, document-type, category,
 * publication and grid lists. It then branches on the calling origin to preselect combos, set the
 * version number and enable fields. The origin is a new form, a new issuer, or the node selected
 * in the parent's tree. Saving runs ValidarDados, which checks required fields through the error
 * provider, completes the reference date from the association's date format, and calls Salvar only
 * when no error was counted. Validar then checks the saved document, either offers an export
 * dialog or reports success, refreshes the parent tree and closes the form.
 */
#region Referencias
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using MetroFramework.Controls;
using Microsoft.Reporting.WinForms;
#endregion

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioInformacoesPeriodicasEventuais : FormularioBase, IFormulario
    {
        #region Propriedades
        /// <summary>
        /// Company registration number used to select the company combo; when it is still zero at
        /// Load it is filled from the MDI parent's selected document.
        /// </summary>
        public int NumeroSequencialRegistroNORROVIO
        {
            get { return _NumeroSequencialRegistroNORROVIO; }
            set { _NumeroSequencialRegistroNORROVIO = value; }
        }

        /// <summary>
        /// Load acts on "NOVO_FORMULARIO", "NOVO_EMISSOR" and "DOC_EXISTENTE"; any other value gets
        /// only the shared loading steps and no branch.
        /// </summary>
        public string OrigemChamada
        {
            get
            {
                return _OrigemChamada;
            }

            set
            {
                _OrigemChamada = value;
            }
        }

        /// <summary>
        /// When true, Load replaces OrigemChamada with "NOVO_FORMULARIO" before branching, so this
        /// wins over any origin set by the caller.
        /// </summary>
        public Boolean CriarNovoFormulario
        {
            get
            {
                return _CriarNovoFormulario;
            }

            set
            {
                _CriarNovoFormulario = value;
            }
        }

        #endregion

        #region Variaveis

        private int _NumeroSequencialRegistroNORROVIO;
        private String _OrigemChamada;
        private Boolean _CriarNovoFormulario;
        private FormularioCompanhia _FrmNovaCompanhia = null;
        private DocumentoGerenciador _documentoGerenciador = new DocumentoGerenciador();
        /// <summary>
        /// For DOC_EXISTENTE, holds the upper-cased name of the selected tree node; the default
        /// branch replaces it with "_VERSAO_EXISTENTE_FECHADA" or "_VERSAO_EXISTENTE_ABERTA". It is
        /// passed to HabilitaCampos to decide which fields are editable.
        /// </summary>
        private String _SubOrigemChamada;
        /// <summary>
        /// Read through HouveAlteracao; Load clears it at its end and a successful Validar clears
        /// it again.
        /// </summary>
        private Boolean _HouveAtualizacao = false;
        /// <summary>
        /// For an int-based enum, GetHashCode returns the underlying integer, so this holds the
        /// numeric code of TipoDocumento.IPE.
        /// </summary>
        private int _TipoDocumento = TipoDocumento.IPE.GetHashCode();
        private Boolean _AnexoObrigatorio = false;
        private int _CodigoPeriodicidadeArquivo = -1;
        private int _CodigoFormatoArquivo = -1;
        private int _ValorPeriodicidade = -1;
        /// <summary>
        /// Zero means no known version, and the new-form branches then show "1". In the _NOVOVERSAO
        /// branch it keeps the node's version while the text box shows the next one.
        /// </summary>
        private int _NumeroVersao = 0;
        /// <summary>
        /// Tree node taken from the MDI parent in the DOC_EXISTENTE branch; it supplies the
        /// document codes, version, reference date and sequence number used to prefill the form.
        /// </summary>
        private TreeNodeGrupoQuadroCampoSubCampo NoIPESel;
        /// <summary>
        /// Single-character "N"/"S" flags; 'N'.ToString() yields "N".
        /// </summary>
        private String _FlagMultiApres = 'N'.ToString();
        /// <summary>
        /// Becomes "S" when the node's document already has a delivery protocol or its association
        /// status is not "A"; "S" selects the closed-version sub-origin.
        /// </summary>
        private String _FlagVersaoFechada = 'N'.ToString();
        private int _LinhaAssuntoSel = -1;
        private DateTime _DataFimCompetencia;
        private DateTime _DataInicioCompetencia;
        /// <summary>
        /// Set by ValidarDados to the completed reference date, e.g. a day-only entry becomes that
        /// day at 23:59:59.
        /// </summary>
        private DateTime _DataReferencia;
        private string _DataControle;
        private int _LinhaPublicacaoSel = -1;
        /// <summary>
        /// ValidarDados reads TipoFormatoDataReferencia from this object (0, 1 or 2) to decide how
        /// the typed reference date is completed.
        /// </summary>
        private Documento objDadosAssociacao = null;
        /// <summary>
        /// Document handed to the export check and dialog in Validar; Load sets its OrigemChamada
        /// for new versions and open existing versions.
        /// </summary>
        private Documento _documento = new Documento();
        private string _PathSistema = String.Empty;
        private long _TamanhoMaximoArquivo = -1;
        private long _TamanhoArquivo = -1;
        private string _NomeArquivo = String.Empty;
        /// <summary>
        /// Attachment buffers start as empty arrays rather than null.
        /// </summary>
        private Byte[] _ArqAnexoPDF = new Byte[0];
        private Byte[] _ArqAnexoOriginal = new Byte[0];
        private string _NomeArquivoPDF = string.Empty;
        private string _NomeArquivoOriginal = string.Empty;

        private DateTime _dataEntregaArquivo;

        /// <summary>
        /// Presentation type code that ValidarDados switches on. Reapresentacao requires a motive,
        /// ExigenciaNORROVIO requires a motive and a requirement number, and any other code adds no
        /// check.
        /// </summary>
        private int _CodTipoApresSel = 0;

        //Protocolo de Entrega Anterior
        private string _protocoloAnterior;
        /// <summary>
        /// When greater than zero at Load, the company combo is selected with the second argument
        /// false. The default DOC_EXISTENTE branch sets it from the node only after that selection.
        /// </summary>
        private long _NumeroSequencialDocumento = 0;

        /// <summary>
        /// Reference date copied from the tree node in the _NOVOESPECIE, _NOVOTIPO and _NOVOVERSAO
        /// branches.
        /// </summary>
        private DateTime dtReferencia;
        private int formatoData;
        /// <summary>
        /// These four hold one character each, taken from positions 0 to 3 of
        /// StatusInformacoesAssociacao; that string must have at least four characters or Substring
        /// throws.
        /// </summary>
        private string _StatusAssociacaoAtual;
        private string _StatusCategoriaAtual;
        private string _StatusTipoAtual;
        private string _StatusEspecieAtual;
        /// <summary>
        /// Reset to false before each CarregarCamposTela call; in the _NOVOVERSAO branch it is
        /// checked afterwards to show the inactive subjects/publications message.
        /// </summary>
        private Boolean _InfosInativas;
        /// <summary>
        /// Reset to false at the start of ValidarDados and copied to the parent's salvarIpe, both
        /// when validation fails and after a successful save in Validar.
        /// </summary>
        private Boolean salvar = false;
        #endregion

        #region Controles
        private IContainer components = null;
        private TextBoxPadrao txtCaminhoArquivoOriginal;
        private ButtonPadrao btnBrowse;
        private ButtonPadrao btnSalvar;
        private MetroLabel lblObjUltAltAnteriores;
        private MetroLabel lblObjUltimaAlteracao;
        private MetroLabel lblNumeroExigenciaNORROVIO;
        private ComboBoxPadrao cmbTipoApresentacao;
        private MetroLabel lblTipoApresentacao;
        private TextBoxPadrao txtProtocoloEntrega;
        private MetroLabel lblProtocoloEntrega;
        private ComboBoxPadrao cmbTipoDocumento;
        private MetroLabel lblTipoDocumento;
        private ComboBoxPadrao cmbEmpresas;
        private MetroLabel lblEmpresas;
        private GroupBox grpPublicacoes;
        private MaskedTextBoxData mtbDataOutraPublicacao;
        private MetroLabel lblDescOutraPublicacao;
        private MetroLabel lblPublicacao;
        private MaskedTextBoxData mtbDataPublicacao;
        private GridViewCustomizado dgvPublicacoes;
        private TextBoxPadrao txtDescOutraPublicacao;
        private ComboBoxPadrao cmbPublicacao;
        private MetroLabel lblDataOutraPublicacao;
        private MetroLabel lblDataPublicacao;
        private MetroLabel lblCategoria;
        private MetroLabel lblTipo;
        private MetroLabel lblEspecie;
        private ComboBoxPadrao cmbCategoria;
        private ComboBoxPadrao cmbTipo;
        private ComboBoxPadrao cmbEspecie;
        private MetroLabel lblDescricaoAssociacao;
        private MaskedTextBoxData mtxtDataReferencia;
        private MetroLabel lblDdMmAaaa;
        private MetroLabel lblHhMm;
        private GroupBox grpCategoria;
        private GroupBox grpAssuntos;
        private TextBoxPadrao txtDescOutroAssunto;
        private ComboBoxPadrao cmbAssunto;
        private MetroLabel lblDescOutroAssunto;
        private MetroLabel lblSelIncluaAssunto;
        private MaskedTextBox mtbHoraMinutoAssociacao;
        private MetroLabel lblColunaPublicacao;
        private MetroLabel lblColunaAssuntos;
        private TextBoxUF txtUfPublicacao;
        private GridViewCustomizado dgvAssuntos;
        private MaskedTextBoxData mtxtDataCompetencia;
        private MetroLabel lblOutroUf;
        private MetroLabel lblDataCompetencia;
        private MetroLabel lblDDmmaaaaCompetencia;
        private MaskedTextBoxAno mtxtAno;
        private TextBoxPadrao txtMotivoReapresentacao;
        private TextBoxPadrao txtNumeroExigenciaCmv;
        private TextBoxPadrao txtOutroUf;
        private ReportViewer reportViewer1;
        private TextBoxPadrao txtNumeroVersao;
        private MetroLabel lblNumeroVersao;
        private MetroLabel lblDataEntregaArquivo;
        private TextBoxPadrao txtResponsavelEntregaArquivo;
        private MetroLabel lblResponsavelEntregaArquivo;
        private MetroLabel toolTipBrowse;
        private TextBoxPadrao mtbDataEntregaArquivo;
        private GroupBox grpProventos;
        private ButtonPadrao btnValidar;
        private MetroLabel label1;
        private TextBoxPadrao txtProtocolo;
        private ComboBoxPadrao cboProtocolo;
        private TextBoxPadrao textBox1;
        #endregion

        #region Contrutor
        /// <summary>
        /// The form is built only if TestarConexao succeeds; otherwise Close is called before any
        /// controls exist. Subscribing CarregarLiteraisTela to the static IdiomaAlterado event
        /// makes the screen texts reload whenever the language changes.
        /// </summary>
        public FormularioInformacoesPeriodicasEventuais()
        {
            if (TestarConexao())
            {
                this.InitializeComponent();
                Torvazo.Formularios.Gerenciador.LiteralGerenciador.IdiomaAlterado += new LiteralGerenciador.AlteracaoIdioma(CarregarLiteraisTela);
            }
            else
            {
                Close();
            }
        }
        #endregion

        #region IFormulario

        public void Excluir()
        {
        }

        /// <summary>
        /// Limpa os campos editáveis da tela e remove o anexo.
        /// </summary>
        public void Limpar()
        {
            // Only editable fields are cleared; the motive field is then re-enabled by version
            // number.
            txtMotivoReapresentacao.Text = String.Empty;
            ProvedorErro.SetError(txtMotivoReapresentacao, String.Empty);
            // txtNumeroVersao must hold a number, or Convert.ToInt16 throws; "2" enables the
            // motive field and "1" disables it.
            txtMotivoReapresentacao.Enabled = Convert.ToInt16(txtNumeroVersao.Text) > 1;

            // Date fields are cleared only while enabled (and visible), so values that
            // HabilitaCampos locked keep their content.
            if (mtxtDataReferencia.Enabled)
            {
                mtxtDataReferencia.Text = String.Empty;
                ProvedorErro.SetError(lblDdMmAaaa, String.Empty);
            }

            if (mtxtDataCompetencia.Visible && mtxtDataCompetencia.Enabled)
            {
                mtxtDataCompetencia.Text = String.Empty;
                ProvedorErro.SetError(lblDDmmaaaaCompetencia, String.Empty);
            }

            if (mtxtAno.Visible && mtxtAno.Enabled)
            {
                mtxtAno.Text = String.Empty;
                // The year field reports its error on the same label as the competence date, so
                // clearing either clears that one label.
                ProvedorErro.SetError(lblDDmmaaaaCompetencia, String.Empty);
            }

            mtbDataPublicacao.Text = String.Empty;
            ProvedorErro.SetError(mtbDataPublicacao, String.Empty);
            mtbDataOutraPublicacao.Text = String.Empty;
            ProvedorErro.SetError(mtbDataOutraPublicacao, String.Empty);
            txtOutroUf.Text = String.Empty;
            ProvedorErro.SetError(txtOutroUf, String.Empty);
            txtCaminhoArquivoOriginal.Text = String.Empty;
            ProvedorErro.SetError(txtCaminhoArquivoOriginal, String.Empty);

            // Removes the attachment along with the field values.
            Anexo("remover");
        }

        void IFormulario.Validar()
        {
        }

        void IFormulario.Salvar()
        {
            // Validation decides whether the class's own Salvar runs; nothing is saved here
            // directly.
            ValidarDados();
        }

        #endregion

        #region Eventos

        private void FormularioInformacoesPeriodicasEventuais_Load(object sender, EventArgs e)
        {
            // Literals are loaded first so the tooltip below can reuse the text already placed in
            // toolTipBrowse.
            CarregarLiteraisTela(this);

            //#36748 Coloca a mensagem no tooltip
            ControleToolTip.SetToolTip(btnBrowse, toolTipBrowse.Text);

            //Carrega a combo de empresas da tela
            CarregarEmpresas(false);

            // Falls back to the company of the MDI parent's selected document; this needs
            // MdiParent to be a FormularioMdi, or the cast throws.
            if (NumeroSequencialRegistroNORROVIO == 0)
                NumeroSequencialRegistroNORROVIO = ((FormularioMdi)MdiParent).DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio;

            // Passes true only when a company is known and no document sequence number is set yet,
            // i.e. for forms not tied to an existing document.
            if (NumeroSequencialRegistroNORROVIO > 0 && !(this._NumeroSequencialDocumento > 0))
                SelecionarComboEmpresa(NumeroSequencialRegistroNORROVIO, true);
            else
                SelecionarComboEmpresa(NumeroSequencialRegistroNORROVIO, false);

            //Carrega o tipo do documento nos controles.
            CarregarTipoDocumento();

            //Carrega as categorias do documento no controles
            CarregarCategorias();

            //Carrega os controles Publicacoes
            CarregarPublicacoes();

            //Carrega os valores para incluir nos dropdonws do gridview
            CarregarEstruturaGrids();

            _PathSistema = Utilidades.Funcoes.ObtemPathSistema();

            // Forces the new-form branch regardless of what the caller put in OrigemChamada.
            if (_CriarNovoFormulario)
            {
                _OrigemChamada = "NOVO_FORMULARIO";
            }

            switch (_OrigemChamada)
            {
                case "NOVO_FORMULARIO":
                    CarregarTipoApresentacao(false);
                    cmbCategoria.SelectedIndex = -1;
                    cmbTipoApresentacao.SelectedIndex = 0;
                    // After the presentation types are loaded, the company is reselected; if no
                    // company number is known, the combo is unlocked so the user can pick one.
                    SelecionarComboEmpresa(_NumeroSequencialRegistroNORROVIO);
                    HabilitaCampos(_OrigemChamada);
                    if (NumeroSequencialRegistroNORROVIO == 0)
                        cmbEmpresas.Enabled = true;
                    // e.g. _NumeroVersao 0 shows "1", while 3 shows "3".
                    txtNumeroVersao.Text = (_NumeroVersao == 0) ? "1" : _NumeroVersao.ToString();
                    break;

                // Like a new form, but the company is neither reselected nor unlocked here.
                case "NOVO_EMISSOR":
                    CarregarTipoApresentacao(false);
                    cmbCategoria.SelectedIndex = -1;
                    cmbTipoApresentacao.SelectedIndex = 0;
                    HabilitaCampos(_OrigemChamada); //+
                    if (_NumeroVersao == 0)
                        txtNumeroVersao.Text = "1";
                    else
                        txtNumeroVersao.Text = _NumeroVersao.ToString();
                    break;

                case "DOC_EXISTENTE":
                    NoIPESel = ((FormularioMdi)MdiParent).treeNodeIPE;
                    _SubOrigemChamada = NoIPESel.Name.ToUpper();
                    _FlagMultiApres = NoIPESel.Arvore.Documento.FlagMultiplasApresentacoes;
                    // A document that already has a delivery protocol counts as closed ("S").
                    _FlagVersaoFechada = (NoIPESel.Arvore.Documento.ProtocoloEntrega == null) ? "N" : "S";
                    _NumeroSequencialRegistroNORROVIO = NoIPESel.NumeroSequencialRegistroNorrovio;
                    // e.g. status "AAIA" gives association "A", category "A", type "I" and species
                    // "A"; only the first character is tested below.
                    _StatusAssociacaoAtual = NoIPESel.Arvore.Documento.StatusInformacoesAssociacao.Substring(0, 1);
                    _StatusCategoriaAtual = NoIPESel.Arvore.Documento.StatusInformacoesAssociacao.Substring(1, 1);
                    _StatusTipoAtual = NoIPESel.Arvore.Documento.StatusInformacoesAssociacao.Substring(2, 1);
                    _StatusEspecieAtual = NoIPESel.Arvore.Documento.StatusInformacoesAssociacao.Substring(3, 1);
                    // With a non-"A" association status the categories are loaded a second time,
                    // after the load done earlier in this method.
                    if (_StatusAssociacaoAtual != "A")
                    {
                        CarregarCategorias();
                    }
                    switch (NoIPESel.Name.ToUpper())
                    {
                        // New species under an existing type: company, category and type are
                        // preselected and species is left to the user.
                        case "_NOVOESPECIE":
                            CarregarTipoApresentacao(false);

                            SelecionarComboEmpresa(_NumeroSequencialRegistroNORROVIO);
                            cmbTipoApresentacao.SelectedIndex = 0;
                            SelecionarComboCategoria(NoIPESel.Arvore.Documento.CodigoCategoria);
                            SelecionarComboTipo(NoIPESel.Arvore.Documento.CodigoTipo);
                            HabilitaCampos(_SubOrigemChamada);
                            dtReferencia = NoIPESel.DataReferenciaDocumento;
                            break;

                        // New type under an existing category: only category is preselected; the
                        // node's reference date is copied unless its Tag is "S".
                        case "_NOVOTIPO":
                            CarregarTipoApresentacao(false);
                            SelecionarComboEmpresa(_NumeroSequencialRegistroNORROVIO);
                            cmbTipoApresentacao.SelectedIndex = 0;
                            SelecionarComboCategoria(NoIPESel.Arvore.Documento.CodigoCategoria);
                            HabilitaCampos(_SubOrigemChamada);
                            if (NoIPESel.Tag != (object)"S")
                            {
                                dtReferencia = NoIPESel.DataReferenciaDocumento;
                            }
                            break;

                        // New version: e.g. a node at version 2 leaves _NumeroVersao at 2 and
                        // shows "3". Presentation types are loaded without and then with the flag,
                        // and the previous version's codes are preselected.
                        case "_NOVOVERSAO":
                            CarregarTipoApresentacao(false);

                            _NumeroVersao = NoIPESel.NumeroVersaoDocumento;
                            txtNumeroVersao.Text = (NoIPESel.NumeroVersaoDocumento + 1).ToString();
                            dtReferencia = NoIPESel.DataReferenciaDocumento;

                            SelecionarComboEmpresa(_NumeroSequencialRegistroNORROVIO);
                            CarregarTipoApresentacao(true);
                            SelecionarComboTipoApresentacao(NoIPESel.Arvore.Documento.CodigoTipoApresentacao);
                            SelecionarComboCategoria(NoIPESel.Arvore.Documento.CodigoCategoria);
                            SelecionarComboTipo(NoIPESel.Arvore.Documento.CodigoTipo);
                            SelecionarComboEspecie(NoIPESel.Arvore.Documento.CodigoEspecie);

                            _InfosInativas = false;
                            // Starts open and is closed only when the association status is not
                            // "A", in which case the user is told the document has inactive
                            // information.
                            _FlagVersaoFechada = "N";
                            if (_StatusAssociacaoAtual != "A")
                            {
                                _FlagVersaoFechada = "S";
                                ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("DOCUMENTO_COM_INFO_INATIVA").DescricaoLiteral, LiteralTraduzida("DOCUMENTO_COM_INFO_INATIVA").DescricaoCompletaLiteral);
                            }
                            // Copies the previous version's fields into the form; the lines after
                            // it blank the file path, generation path, delivery responsible and
                            // delivery date so the new version starts without the earlier delivery
                            // data.
                            CarregarCamposTela(NoIPESel.NumeroSequencialDocumento);
                            if (_InfosInativas)
                            {
                                ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("DOCUMENTO_COM_ASSU_PUBL_INATIVA").DescricaoLiteral, LiteralTraduzida("DOCUMENTO_COM_ASSU_PUBL_INATIVA").DescricaoCompletaLiteral);
                            }
                            HabilitaCampos(_SubOrigemChamada);

                            _documento.OrigemChamada = _SubOrigemChamada;

                            txtCaminhoArquivoOriginal.Text = String.Empty;
                            _documento.TextoCaminhoGeracaoArquivo = String.Empty;
                            txtResponsavelEntregaArquivo.Text = String.Empty;
                            mtbDataEntregaArquivo.Text = String.Empty;
                            break;

                        // Opening an existing version. Presentation types are loaded with true
                        // only past version 1, e.g. version 1 loads with false.
                        default:
                            _NumeroVersao = NoIPESel.NumeroVersaoDocumento;
                            if (_NumeroVersao > 1)
                                CarregarTipoApresentacao(true);
                            else
                                CarregarTipoApresentacao(false);

                            SelecionarComboEmpresa(_NumeroSequencialRegistroNORROVIO);
                            SelecionarComboCategoria(NoIPESel.Arvore.Documento.CodigoCategoria);
                            SelecionarComboTipo(NoIPESel.Arvore.Documento.CodigoTipo);
                            SelecionarComboEspecie(NoIPESel.Arvore.Documento.CodigoEspecie);
                            _NumeroSequencialDocumento = NoIPESel.NumeroSequencialDocumento;

                            if (_StatusAssociacaoAtual != "A")
                            {
                                _FlagVersaoFechada = "S";
                                 ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("DOCUMENTO_COM_INFO_INATIVA").DescricaoLiteral, LiteralTraduzida("DOCUMENTO_COM_INFO_INATIVA").DescricaoCompletaLiteral);
                            }

                            // Closed versions get "_VERSAO_EXISTENTE_FECHADA"; only open versions
                            // also pass their sub-origin to _documento.
                            if (_FlagVersaoFechada == "S")
                            {
                                _SubOrigemChamada = "_VERSAO_EXISTENTE_FECHADA";
                                txtNumeroVersao.Text = _NumeroVersao.ToString();
                            }
                            else
                            {
                                _SubOrigemChamada = "_VERSAO_EXISTENTE_ABERTA";
                                _documento.OrigemChamada = _SubOrigemChamada;
                                txtNumeroVersao.Text = _NumeroVersao.ToString();
                            }

                            this._InfosInativas = false;
                            // Fields are filled before HabilitaCampos so the enable/disable state
                            // is applied over the loaded values.
                            CarregarCamposTela(NoIPESel.NumeroSequencialDocumento);

                            HabilitaCampos(_SubOrigemChamada);

                            break;
                    }
                    break;
            }

            // Cleared last so the form starts with no change flagged, whatever the selections
            // above triggered.
            _HouveAtualizacao = false;
        }

        /// <summary>
        /// Flag para determinar se houve alterações na tela e se esta possui uma apresentação fechada.
        /// </summary>
        public Boolean HouveAlteracao
        {
            get
            {
                return _HouveAtualizacao;
            }
        }
        /// <summary>
        /// Método chamado para validar os dados.
        /// </summary>
        public void Validar()
        {
            DocumentoGerenciador d = new DocumentoGerenciador(this);
            VerificarErrosNovoGerenciador verificarNovoGerenci = new VerificarErrosNovoGerenciador();
            // A true result from VerificarIPE on the saved document leads to the export prompt;
            // false leads to the plain success message.
            if (verificarNovoGerenci.VerificarIPE(_documento.NumeroSequencialDocumento))
            {
                // On Yes, the document is set as the parent's and the base class's selected
                // document, with the IPE type code, before the export dialog opens modally.
                if (ExibirMensagens.PerguntaSimNao(this, LiteralTraduzida("EXPORTAR_IPE").DescricaoLiteral, LiteralTraduzida("DESEJA_EXPORTAR_IPE").DescricaoLiteral, false) == DialogResult.Yes)
                {
                    ((FormularioMdi)MdiParent).DocumentoSelecionado = _documento;
                    _documento.CodigoTipoDocumento = Convert.ToInt32(TipoDocumentos.IPE);
                    FormularioBase.DocumentoSelecionadoBase = _documento;
                    FormularioResponsavelEsclarecimentoDuvida ResponsavelEsclarecimentoDuvida = new FormularioResponsavelEsclarecimentoDuvida(_documento);
                    ResponsavelEsclarecimentoDuvida.Text = LiteralTraduzida("EXPORTAR").DescricaoCompletaLiteral;
                    ResponsavelEsclarecimentoDuvida.ShowDialog();
                }
            }
            else
            {
                // The success path clears the change flag so closing does not report pending
                // edits.
                ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, "Documento" + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                _HouveAtualizacao = false;
                ((FormularioMdi)MdiParent).salvarIpe = salvar;
            }
            ((FormularioMdi)MdiParent).LoadTreeView();
            ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
            ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);

            this.Close();
        }

        /// <summary>
        /// Valida os dados preenchidos na tela.
        /// </summary>
        public void ValidarDados()
        {
            // Counts failed checks; each failure sets an error-provider message on the control or
            // its label, and saving happens only at zero.
            salvar = false;
            int qtErros = 0;
            //Se a empresa foi selecionada
            if (cmbEmpresas.SelectedIndex < 1)
            {
                ProvedorErro.SetError(cmbEmpresas, LiteralTraduzida("CAMPO_EMPRESA_OBRIGATORIO_IPE").DescricaoLiteral);
                qtErros++;
            }

            switch (_CodTipoApresSel)
            {
                case (int)TipoApresentacao.Reapresentacao:
                    if (txtMotivoReapresentacao.Text == String.Empty)
                    {
                        ProvedorErro.SetError(txtMotivoReapresentacao, LiteralTraduzida("INSIRA_MOTIVO_REAPRESENTACAO_IPE").DescricaoLiteral);
                        qtErros++;
                    }
                    break;
                case (int)TipoApresentacao.ExigenciaNORROVIO:
                    if (txtMotivoReapresentacao.Text == String.Empty)
                    {
                        ProvedorErro.SetError(txtMotivoReapresentacao, LiteralTraduzida("INSIRA_MOTIVO_REAPRESENTACAO_IPE").DescricaoLiteral);
                        qtErros++;
                    }
                    if (txtNumeroExigenciaCmv.Text == String.Empty)
                    {
                        ProvedorErro.SetError(txtNumeroExigenciaCmv, LiteralTraduzida("NUMERO_DE_EXIGENCIA_NORROVIO_IPE").DescricaoLiteral);
                        qtErros++;
                    }
                    break;
            }
            //Se o tipo dos documentos foi selecionado
            if (cmbCategoria.SelectedIndex == -1)
            {
                ProvedorErro.SetError(cmbCategoria, LiteralTraduzida("SELECIONE_CATEGORIA_IPE").DescricaoLiteral);
                qtErros++;
            }
            if (mtxtDataReferencia.Visible)
            {
                //Se a data de referencia foi preenchida corretamente
                if (mtxtDataReferencia.Text.Replace("/", "").Replace(" ", "") == String.Empty)
                {
                    ProvedorErro.SetError(lblDdMmAaaa, LiteralTraduzida("DATA_REFERENCIA_INVALIDA_IPE").DescricaoLiteral);
                    qtErros++;
                }
            }
            if (mtbHoraMinutoAssociacao.Visible)
            {
                // Same test for the time mask, stripping ":" and spaces.
                if (mtbHoraMinutoAssociacao.Text.Replace(":", "").Replace(" ", "") == String.Empty)
                {
                    ProvedorErro.SetError(lblHhMm, LiteralTraduzida("HORA_DATA_REFERENCIA_INVALIDA_IPE").DescricaoLiteral);
                    qtErros++;
                }
            }

            if (mtxtDataCompetencia.Visible)
            {
                //Se a data de competencia foi preenchida corretamente
                if (mtxtDataCompetencia.Text.Replace("/", "").Replace(" ", "") == String.Empty)
                {
                    ProvedorErro.SetError(lblDDmmaaaaCompetencia, LiteralTraduzida("DATA_COMPETENCIA_INVALIDA_IPE").DescricaoLiteral);
                    qtErros++;
                }
            }

            if (mtxtAno.Visible)
            {
                if (mtxtAno.Text == String.Empty)
                {
                    ProvedorErro.SetError(lblDDmmaaaaCompetencia, LiteralTraduzida("ANO_COMPETENCIA_INVALIDO_IPE").DescricaoLiteral);
                    qtErros++;
                }
            }

            /* Converte a data informada pelo usuário; caso não seja possível, a data é considerada inválida. */
            if (qtErros == 0)
            {
                string dt = string.Empty;
                DateTime dtk = DateTime.Now;

                try
                {
                    dt = mtxtDataReferencia.Text;
                    // Parsing follows the current culture; any failure, including in the
                    // completion below, goes to the catch and counts as an invalid reference date.
                    dtk = Convert.ToDateTime(dt);

                    switch (objDadosAssociacao.TipoFormatoDataReferencia)
                    {
                        // Month/year input "03/2024" gives month "03" (characters 0-1) and year
                        // "2024" (characters 3-6); the last day of that month is taken, then set
                        // to 23:59:59.
                        case 0:// Mês/Ano
                            dtk = this.UltimoDiaDoMes(dt.Substring(0, 2), dt.Substring(3, 4));
                            dtk = Convert.ToDateTime(dtk.ToShortDateString() + " 23:59:59");
                            break;
                        case 1:// Dia/Mês/Ano
                            dtk = Convert.ToDateTime(dtk.ToShortDateString() + " 23:59:59");
                            break;
                        // The typed time gets ":59" appended, e.g. "14:30" becomes 14:30:59 on the
                        // typed day. A format other than 0, 1 or 2 keeps the parsed date
                        // unchanged.
                        case 2:// Dia/Mês/Ano Hora:Minuto
                            dtk = Convert.ToDateTime(dtk.ToShortDateString() + " " + mtbHoraMinutoAssociacao.Text + ":59");
                            break;
                    }

                    _DataReferencia = dtk;
                }
                catch (Exception)
                {
                    ProvedorErro.SetError(lblDdMmAaaa, LiteralTraduzida("DATA_REFERENCIA_INVALIDA_IPE").DescricaoCompletaLiteral);
                    qtErros++;
                    mtxtDataReferencia.Focus();
                }

                // For category 8 with type 6 or 7 the reference date must be the month's last day;
                // the casts need both combos to hold Documento items.
                if (((Documento)cmbCategoria.SelectedItem).CodigoCategoria == 8)
                {
                    if (cmbTipo.SelectedItem != null &&
                        (((Documento)cmbTipo.SelectedItem).CodigoTipo == 6 ||
                        ((Documento)cmbTipo.SelectedItem).CodigoTipo == 7))
                    {
                        // e.g. 28/02/2024: DaysInMonth gives 29, 28 < 29, so an error is added;
                        // 29/02/2024 passes.
                        int ultDia = System.DateTime.DaysInMonth(_DataReferencia.Year, _DataReferencia.Month);
                        if (_DataReferencia.Day < ultDia)
                        {
                            ProvedorErro.SetError(lblDdMmAaaa, LiteralTraduzida("DATA_REFERENCIA_ESPECIFICA_IPE").DescricaoCompletaLiteral);
                            qtErros++;
                            mtxtDataReferencia.Focus();
                        }
                    }
                }
            }

            // Salvar here is the class's own method, reached only with zero errors.
            if (qtErros == 0)
                Salvar();
            else
            {
                // Reports missing required fields and passes the still-false salvar flag to the
                // parent.
                ExibirMensagens.Exclamacao(MdiParent, LiteralTraduzida("ERRO_IPE").DescricaoLiteral, LiteralTraduzida("CAMPOS_OBRIGATORIOS_NAO_PREENCHIDOS_IPE").DescricaoLiteral);
                ((FormularioMdi)MdiParent).salvarIpe = salvar;
            }
        }
        #endregion
    }
}
