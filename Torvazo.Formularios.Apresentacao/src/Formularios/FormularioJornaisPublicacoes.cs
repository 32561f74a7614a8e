/*
 * Edits the list of newspaper publications for the document selected in the MDI parent, where each
 * entry holds an exercise period, a publication type, a newspaper, a state (UF) and a publication
 * date. Load builds the Documento and the JornaisPublicacoesGerenciador, loads the exercise
 * periods, fills the combos and autocomplete sources, and then mirrors the manager's rows into
 * grid rows. Each field's Leave handler pushes its value into the manager and reports problems
 * through ProvedorErro. The grid's save button re-runs those handlers, then adds or replaces a
 * grid row, and bttSalvar persists through the manager and rebuilds the grid. _validarOnLeave
 * stays false from Load until Shown, and _linhaSelecionada is the row index shared by the form's
 * mirror list and the manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Negocios;
namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioJornaisPublicacoes : FormularioBase, IFormulario
    {
        /// <summary>
        /// Built in CarregarObjetos. Every later step reads its sequence number, type code, literal
        /// versions or delivery protocol, so it must be set first.
        /// </summary>
        private Documento _documento;
        private JornaisPublicacoesGerenciador _jornaisPublicacoesGerenciador;
        /// <summary>
        /// State chosen through autocomplete or resolved by VerificaEstado. txtUF_Leave compares
        /// its SiglaEstado with the box text to decide whether the state must be looked up again.
        /// </summary>
        private Estado _estadoSelecionado;
        private ExercicioSocial _exercicioSelecionado;

        /// <summary>
        /// Set by the Leave handlers and read through HouveAlteracao. bttSalvar_Click does nothing
        /// while it is false and resets it only after a successful save.
        /// </summary>
        private bool _houveAlteracao = false;
        private bool _estaCarregando = false;
        /// <summary>
        /// While false, every Leave and SelectedIndexChanged handler returns at once, so values set
        /// by code during Load are neither sent to the manager nor flagged. Shown turns it on.
        /// </summary>
        bool _validarOnLeave = true;
        /// <summary>
        /// One entry per exercise row, in the order the manager lists them. The exercise combo
        /// holds these same objects, so combo positions match list positions.
        /// </summary>
        List<ExSoEspelho> _exsoEspelhoList = new List<ExSoEspelho>();
        /// <summary>
        /// Index of the row being edited in both the grid list and the manager. A value of -1 means
        /// a new entry that is not yet in the grid.
        /// </summary>
        int _linhaSelecionada = -1;

        JornalGerenciador _jornalGerenciador = null;
        EstadoGerenciador _estadoGerenciador = null;
        Estado _estado = null;

        /// <summary>
        /// Data source of the grid. The same index is passed to this list and to the manager, so
        /// both must stay in the same order.
        /// </summary>
        BindingList<JornaisPublicacoesEspelho> _jornaisPublicacoesEspelhoList = new BindingList<JornaisPublicacoesEspelho>();

        /// <summary>
        /// Newspaper being edited. CarregarLinha replaces it with the selected row's newspaper,
        /// txtJornal_Leave replaces it with the validated one, and txtUF_Leave sets its state.
        /// </summary>
        Jornal _jornal = new Jornal();
        List<JornaisPublicacoes> jornaisLista = new List<JornaisPublicacoes>();

        public FormularioJornaisPublicacoes()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters here. CarregarObjetos creates _documento and the manager that every
        /// later call uses. The exercise list must exist before the combo and the grid read it.
        /// CarregarGrid runs last because it fills the edit fields from the first row.
        /// </summary>
        private void FormularioJornaisPublicacoes_Load(object sender, EventArgs e)
        {
            _houveAlteracao = false;
            _estaCarregando = true;
            // CarregarLinha calls cboExercicioSocial_Leave and changes the combo index, so
            // validation stays off here until Shown.
            _validarOnLeave = false;
            this.dgvJornaisPublicacoes.EstaCarregando = true;
            CarregarObjetos();
            CarregarExSoEspelho();
            CarregarComboExerciciosSociais();
            CarregarComboTipoPublicacao();
            PopulaCampos();
            CarregarGrid();
            _estaCarregando = false;

            // Replaces the placeholder label texts from the designer with the literals for this
            // document type.
            ConfigurarControles();

            // Overrides the designer's limit of 50 so only a two-letter sigla can be typed.
            txtUF.MaxLength = 2;
            // Runs with the delivery protocol read in CarregarObjetos. The row-selection handler
            // runs it again after loading each row.
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }

        /// <summary>
        /// Every label's Tag, set in the designer as "1" to "6", is combined with the document type
        /// and the MDI tree's current group and quadro order by Funcoes.RetornarTagCampo into a key
        /// for RetornarResource. The literal's short text becomes the caption, and its full text
        /// becomes the tooltip. The save button gets only a caption.
        /// </summary>
        private void ConfigurarControles()
        {
            GrupoQuadroCampoGerenciador _grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();
            TituloGrupoQuadroCampo _titulo = null;

            int _codigoTipoDocumento = 0;
            int _numeroVersaoLiteral = 0;
            int _numeroVersaoGrupoQuadroCampo = 0;

            string[] tag = lblExercicioSocial.Tag.ToString().Split('_');
            _codigoTipoDocumento = _documento.CodigoTipoDocumento;
            _numeroVersaoLiteral = _documento.VersaoLiteral.NumeroVersaoLiteral;
            _numeroVersaoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;

            // Must run before the RetornarResource lookups below, which read the resources it
            // loads for this document type and its versions.
            ListarResources(_codigoTipoDocumento, _numeroVersaoLiteral, _numeroVersaoGrupoQuadroCampo);
            _titulo = new TituloGrupoQuadroCampo();
            _titulo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblExercicioSocial.Tag.ToString()));
            lblExercicioSocial.Text = _titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblExercicioSocial, _titulo.TituloLiteral.DescricaoCompletaLiteral);

            _titulo = new TituloGrupoQuadroCampo();
            _titulo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDataPublicacao.Tag.ToString()));
            lblDataPublicacao.Text = _titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDataPublicacao, _titulo.TituloLiteral.DescricaoCompletaLiteral);

            _titulo = new TituloGrupoQuadroCampo();
            _titulo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblJornal.Tag.ToString()));
            lblJornal.Text = _titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblJornal, _titulo.TituloLiteral.DescricaoCompletaLiteral);

            _titulo = new TituloGrupoQuadroCampo();
            _titulo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblTipoPublicacao.Tag.ToString()));
            lblTipoPublicacao.Text = _titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblTipoPublicacao, _titulo.TituloLiteral.DescricaoCompletaLiteral);

            _titulo = new TituloGrupoQuadroCampo();
            _titulo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblUF.Tag.ToString()));
            lblUF.Text = _titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblUF, _titulo.TituloLiteral.DescricaoCompletaLiteral);

            _titulo = new TituloGrupoQuadroCampo();
            _titulo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), bttSalvar.Tag.ToString()));
            bttSalvar.Text = _titulo.TituloLiteral.DescricaoLiteral;
        }

        /// <summary>
        /// Appends one mirror row per publication returned by the manager, so callers must empty
        /// the list first, as Salvar does. The period text comes from RetornarPeriodo, so
        /// _exsoEspelhoList must already be loaded.
        /// </summary>
        private void CarregarGrid()
        {
            foreach (var item in _jornaisPublicacoesGerenciador.Listar())
            {
                JornaisPublicacoesEspelho _jornaispublicacoesespelho = new JornaisPublicacoesEspelho();
            
                _jornaispublicacoesespelho.DataPublicacao = ConfiguraData(item.DataPublicacao.ToShortDateString());
                _jornaispublicacoesespelho.NomeJornal = item.Jornal.NomeJornal;
                _jornaispublicacoesespelho.Periodo = RetornarPeriodo(item.DatasExerciciosSociais.NumeroExercicioSocial);
                _jornaispublicacoesespelho.TipoPublicacao = item.TipoPublicacao.DescricaoOpcaoDominio;
                _jornaispublicacoesespelho.Uf = item.Jornal.Estado.SiglaEstado;
                _jornaispublicacoesespelho.JornaisPublicacoes = item;
                _jornaisPublicacoesEspelhoList.Add(_jornaispublicacoesespelho);
            }
            dgvJornaisPublicacoes.DataGridDataSource = _jornaisPublicacoesEspelhoList;

            // Keys are property names of JornaisPublicacoesEspelho. The entity column
            // JornaisPublicacoes is hidden because it is only kept so the row can be edited.
            Dictionary<string, bool> _propriedades = new Dictionary<string, bool>();
            Dictionary<string, string> _titulos = new Dictionary<string, string>();
            string _periodoColuna = LiteralTraduzida("D01G13Q04C01S00").DescricaoLiteral;
            string _tipoPublicacaoColuna = LiteralTraduzida("TIPOPUBLICACAO_GRID").DescricaoLiteral;
            string _dataPublicacaoColuna = LiteralTraduzida("DATAPUBLICACAO_GRID").DescricaoLiteral;
            string _nomeJornalColuna = LiteralTraduzida("JORNAL_GRID").DescricaoLiteral;
            string _ufColuna = LiteralTraduzida("UF_GRID").DescricaoLiteral;
            _propriedades.Add("DataPublicacao", true);
            _titulos.Add("DataPublicacao", _dataPublicacaoColuna);
            _propriedades.Add("Periodo", true);
            _titulos.Add("Periodo", _periodoColuna);
            _propriedades.Add("TipoPublicacao", true);
            _titulos.Add("TipoPublicacao", _tipoPublicacaoColuna);
            _propriedades.Add("NomeJornal", true);
            _titulos.Add("NomeJornal", _nomeJornalColuna);
            _propriedades.Add("Uf", true);
            _titulos.Add("Uf", _ufColuna);
            _propriedades.Add("JornaisPublicacoes", false);
            dgvJornaisPublicacoes.AjustarVisibilidadeColunas(_propriedades);
            dgvJornaisPublicacoes.NomearColunas(_titulos);
            // Starts with the first row selected when there is one. Otherwise the form opens in
            // new-entry mode.
            if (_jornaisPublicacoesEspelhoList.Count > 0)
            {
                _linhaSelecionada = 0;
            }
            else
            {
                _linhaSelecionada = -1;
            }
            _jornaisPublicacoesGerenciador.CarregarLista();

            // Fills the edit fields from row 0, or clears them when the grid is empty.
            CarregarLinha();
        }

        /// <summary>
        /// Same first-row choice as CarregarGrid, but it only informs the manager and does not
        /// reload the fields.
        /// </summary>
        private void SelecionarPrimeiraLinha()
        {
            if (_jornaisPublicacoesEspelhoList.Count > 0)
            {
                _linhaSelecionada = 0;
            }
            else
            {
                _linhaSelecionada = -1;
            }
            _jornaisPublicacoesGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
        }

        /// <summary>
        /// Parses the text with Idioma.Cultura and turns it back into masked date text. A failed
        /// TryParse leaves DateTime.MinValue, which yields an empty string, so unreadable or empty
        /// input shows as a blank cell.
        /// </summary>
        private string ConfiguraData(string data)
        {
            DateTime dataConvertida;
            DateTime.TryParse(data, Idioma.Cultura, DateTimeStyles.AdjustToUniversal,out dataConvertida);
            if (dataConvertida == DateTime.MinValue)
            {
                data = string.Empty;
            }
            else
            {
                data = Torvazo.Formularios.Utilidades.Funcoes.FormatarMascaraData(dataConvertida.ToString(Idioma.Cultura), Idioma.Cultura);
            }
            return data;
        }

        /// <summary>
        /// Linear search for the first exercise with that number. If no entry matches, it returns
        /// an empty string, so the period cell is left blank.
        /// </summary>
        private string RetornarPeriodo(int numeroExercicioSocial)
        {
            string _periodoRetornar = "";
            foreach (var _exSo in _exsoEspelhoList)
            {
                if (numeroExercicioSocial == _exSo.NumeroExercicioSocial)
                {
                    _periodoRetornar = _exSo.Periodo;
                    break;
                }
            }
            return _periodoRetornar;
        }

        /// <summary>
        /// Adds one ExSoEspelho per exercise row. For exercise number 1 it adds a blank one with no
        /// period or data, which keeps list positions aligned with the rows. CarregarLinha relies
        /// on this when it selects index NumeroExercicioSocial - 1.
        /// </summary>
        private void CarregarExSoEspelho()
        {
            ExSoEspelho _exsoespelho;
            var _datas = new DatasExerciciosSociaisGerenciador(Convert.ToInt32(_documento.NumeroSequencialDocumento));
            foreach (var _data in _datas.Listar())
            {
                _exsoespelho = new ExSoEspelho();
                if (_data.NumeroExercicioSocial != 1)
                {
                    _exsoespelho = new ExSoEspelho();
                    _exsoespelho.NumeroExercicioSocial = _data.NumeroExercicioSocial;
                    // The period shown is the exercise's end date, formatted as DDMMAAAA and then
                    // passed through ConfiguraData for display.
                    _exsoespelho.Periodo = ConfiguraData(Funcoes.FormatarDataDDMMAAAA(_data.DtFimExercicio));
                    _exsoespelho.DatasExerciciosSociais = _data;
                }
                this._exsoEspelhoList.Add(_exsoespelho);
            }
        }

        private void PopulaCampos()
        {
            PopulaListaTextBoxCustomizadoJornal();
            PopulaListaTextBoxCustomizadoUf();
        }

        /// <summary>
        /// Puts a blank option with code 0 at index 0, ahead of the manager's publication types.
        /// SelecionarItemCombo falls back to that index when a code is missing or unknown.
        /// </summary>
        private void CarregarComboTipoPublicacao()
        {
            List<DetalheDominio> _listaDetalheDominio = new List<DetalheDominio>();
            DetalheDominio _detalhe = new DetalheDominio();
            _detalhe.DescricaoOpcaoDominio = string.Empty;
            _detalhe.Dominio.CodigoOpcao = 0;
            _listaDetalheDominio.Add(_detalhe);
            _listaDetalheDominio.AddRange(_jornaisPublicacoesGerenciador.ListarDominioTipoPublicacao());
            cmbTipoPublicacaoUltimoExercicio.DataSource = _listaDetalheDominio;
            cmbTipoPublicacaoUltimoExercicio.DisplayMember = "DescricaoOpcaoDominio";
            cmbTipoPublicacaoUltimoExercicio.Enabled = true;
        }

        /// <summary>
        /// Casts MdiParent to FormularioMdi, so the form only works as a child of that window. Each
        /// property is read through a DocumentoGerenciador tied to the selected document's sequence
        /// number.
        /// </summary>
        private void CarregarObjetos()
        {
            _documento = new Documento();
            _documento.NumeroSequencialDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
            var _documentoGerenciador = new DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);
            _documento.CodigoTipoDocumento = _documentoGerenciador.RetornarTipoDocumento();
            _documento.VersaoLiteral.NumeroVersaoLiteral = _documentoGerenciador.RetornarNumeroVersaoLiteral();
            _documento.NumeroVersaoGrupoQuadroCampo = _documentoGerenciador.RetornarNumeroVersaoGrupoQuadroCampo();
            _documento.DataReferenciaDocumento = _documentoGerenciador.RetornarDataReferencia();
            _documento.ProtocoloEntrega = _documentoGerenciador.RetornarNumeroProtocoloEntrega();

            _jornaisPublicacoesGerenciador = new JornaisPublicacoesGerenciador(Convert.ToInt32(_documento.NumeroSequencialDocumento));
        }

        /// <summary>
        /// Items are the ExSoEspelho objects themselves, shown by Periodo. SelectedIndex -1 leaves
        /// no exercise chosen until a row is loaded.
        /// </summary>
        private void CarregarComboExerciciosSociais()
        {
            try
            {
                cboExercicioSocial.Items.Clear();
                foreach (ExSoEspelho _exso in this._exsoEspelhoList)
                {
                    cboExercicioSocial.Items.Add(_exso);
                }
                cboExercicioSocial.DisplayMember = "Periodo";
                cboExercicioSocial.ValueMember = "NumeroExercicioSocial";
                cboExercicioSocial.SelectedIndex = -1;
            }
            catch (Exception e)
            {
                // The exception message is used as a literal key, so the error dialog shows its
                // translated text.
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(e.Message).DescricaoLiteral, e);
            }
        }


        /// <summary>
        /// Loads every newspaper into txtJornal's autocomplete. The selection handler is attached
        /// here in code rather than in the designer, so each run of this method adds another
        /// subscription.
        /// </summary>
        private void PopulaListaTextBoxCustomizadoJornal()
        {
            List<Jornal> _jornais;
            try
            {
                _jornalGerenciador = new JornalGerenciador();
                _jornais = _jornalGerenciador.ListaJornalDominioOutros();
                txtJornal.DataSourceAutoComplete = _jornais;
                txtJornal.IndexAutoComplete = 3;
                txtJornal.ColunasAutoComplete = new int[] { 0, 1, 2, 4, 5, 6, 7};
                txtJornal.AutoCompleteSelecionado += new EventHandler(txtJornal_AutoCompleteSelecionado);
                txtJornal.ExibeCabecalhoAutoComplete = false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The autocomplete passes the chosen Jornal as sender. Only its name is copied; the entity
        /// itself is resolved by name later in txtJornal_Leave.
        /// </summary>
        void txtJornal_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            txtJornal.Text = ((Jornal)sender).NomeJornal;
        }


        private void PopulaListaTextBoxCustomizadoUf()
        {
            List<Estado> _estados;
            try
            {
                _estadoGerenciador = new EstadoGerenciador();
                // The 31 is the same country code that VerificaEstado gives to a state typed by
                // hand.
                _estados = _estadoGerenciador.ListaEstadoDominioOutros(31, 1);
                txtUF.DataSourceAutoComplete = _estados;
                txtUF.IndexAutoComplete = 1;
                txtUF.ColunasAutoComplete = new int[] {0, 2, 3, 4, 5};
                // txtUF already has txtUF_AutoCompleteSelecionado wired in the designer, so both
                // handlers run on a selection. Both set the sigla, but only the designer's handler
                // records _estadoSelecionado and clears the other-state name.
                txtUF.AutoCompleteSelecionado += new EventHandler(txtCustomizadoSiglaUf_AutoCompleteSelecionado);
                txtUF.ExibeCabecalhoAutoComplete = false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        void txtCustomizadoSiglaUf_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            txtUF.Text = ((Estado)sender).SiglaEstado;
        }

        /// <summary>
        /// Runs all field validations first, then removes the manager's row at the current index.
        /// Afterwards it takes the grid's current row as the new selection and reloads the fields
        /// from it.
        /// </summary>
        void dgvJornaisPublicacoes_BotaoExcluirClick(object sender, EventArgs e)
        {
            VerificarCampos();
            _jornaisPublicacoesGerenciador.RemoverNaLista(_linhaSelecionada);
            _linhaSelecionada = dgvJornaisPublicacoes.LinhaSelecionada;
            CarregarLinha();
        }

        /// <summary>
        /// Switching to -1 clears the fields and tells the manager that the next save is a new
        /// entry.
        /// </summary>
        void dgvJornaisPublicacoes_BotaoIncluirClick(object sender, EventArgs e)
        {
            _linhaSelecionada = -1;
            CarregarLinha();
        }

        /// <summary>
        /// Checks are done in order: re-run every Leave handler, then require a newspaper, a UF and
        /// a date. Any error icon left on the five fields then stops the save silently, since the
        /// icon already explains it. Last, the entry is rejected as a duplicate when the manager
        /// reports an identical record; otherwise it is added to the manager and mirrored into the
        /// grid.
        /// </summary>
        void dgvJornaisPublicacoes_BotaoSalvarClick(object sender, EventArgs e)
        {
            VerificarCampos();

            if (string.IsNullOrEmpty(this.txtJornal.Text))
            {
                ExibirMensagens.Exclamacao(MdiParent, "", LiteralTraduzida("JORNAL_OBRIGATORIO").DescricaoCompletaLiteral);
                return;
            }
            else if (string.IsNullOrEmpty(this.txtUF.Text))
            {
                ExibirMensagens.Exclamacao(MdiParent, "", LiteralTraduzida("UF_OBRIGATORIO").DescricaoCompletaLiteral);
                return;
            }
            else
            {
                // Strips the mask characters so an untouched mask counts as empty. For example,
                // "__/__/____" becomes "", while "12/03/2020" becomes "12032020".
                string dataConvertida = mtxtDataPublicacao.Text.Replace("/", "").Replace("_", "").Trim();
                if (String.IsNullOrEmpty(dataConvertida))
                {
                    ExibirMensagens.Exclamacao(MdiParent, "", LiteralTraduzida("DATA_OBRIGATORIA").DescricaoCompletaLiteral);
                    return;
                }
                else if (!string.IsNullOrEmpty(ProvedorErro.GetError(mtxtDataPublicacao)) || !string.IsNullOrEmpty(ProvedorErro.GetError(txtJornal))
                    || !string.IsNullOrEmpty(ProvedorErro.GetError(txtUF)) || !string.IsNullOrEmpty(ProvedorErro.GetError(cboExercicioSocial))
                    || !string.IsNullOrEmpty(ProvedorErro.GetError(cmbTipoPublicacaoUltimoExercicio)))
                {
                    return;
                }
                else if (!_jornaisPublicacoesGerenciador.VerificaExistenciaRegistro())
                {
                    _jornaisPublicacoesGerenciador.AdicionarNaLista();
                    AdicionarListaGrid();
                }
                else
                {
                    ExibirMensagens.Exclamacao(MdiParent, "", LiteralTraduzida("JA_EXISTE_REGISTRO_CADASTRADO_COM_ESSAS_INFORMACOES").DescricaoCompletaLiteral);
                }
            }
        }

        /// <summary>
        /// Calls each Leave handler directly, so values typed without leaving the field still reach
        /// the manager and the error icons match the current text. All of them are no-ops while
        /// _validarOnLeave is false.
        /// </summary>
        private void VerificarCampos()
        {
            cmbTipoPublicacaoUltimoExercicio_Leave(cmbTipoPublicacaoUltimoExercicio, EventArgs.Empty);
            mtxtDataPublicacao_Leave(mtxtDataPublicacao, EventArgs.Empty);
            txtJornal_Leave(txtJornal, EventArgs.Empty);
            txtUF_Leave(txtUF, EventArgs.Empty);
            cboExercicioSocial_Leave(cboExercicioSocial, EventArgs.Empty);
        }

        /// <summary>
        /// Builds the grid row from the entity the manager has just filled. An existing row is
        /// replaced in place. A new row is appended, and its index (Count - 1, so 2 for a third
        /// row) is selected in the grid. The grid's resulting selection is then passed back to the
        /// manager.
        /// </summary>
        private void AdicionarListaGrid()
        {
            var _espelho = new JornaisPublicacoesEspelho();
            var _jornalPublicacoes = new JornaisPublicacoes();
            _jornalPublicacoes = this._jornaisPublicacoesGerenciador.RetornarJornaisPublicacoesPreenchida();
            _espelho.DataPublicacao = ConfiguraData(Funcoes.FormatarDataDDMMAAAA(_jornalPublicacoes.DataPublicacao));
            _espelho.Periodo = RetornarPeriodo(this._jornaisPublicacoesGerenciador.RetornarNumeroExercicioSocial());
            _espelho.TipoPublicacao = this._jornaisPublicacoesGerenciador.RetornarCodigoTipoPublicacao().DescricaoOpcaoDominio;
            _espelho.JornaisPublicacoes = _jornalPublicacoes;
            _espelho.NomeJornal = this._jornaisPublicacoesGerenciador.RetornarJornaisPublicacoesPreenchida().Jornal.NomeJornal;
            _espelho.Uf = this._jornaisPublicacoesGerenciador.RetornarJornaisPublicacoesPreenchida().Jornal.Estado.SiglaEstado;
            if (_linhaSelecionada > -1)
            {
                _jornaisPublicacoesEspelhoList[_linhaSelecionada] = _espelho;
            }
            else
            {
                _jornaisPublicacoesEspelhoList.Add(_espelho);
                _linhaSelecionada = _jornaisPublicacoesEspelhoList.Count - 1;
                dgvJornaisPublicacoes.SelecionarItem(_linhaSelecionada);
            }
            _linhaSelecionada = dgvJornaisPublicacoes.LinhaSelecionada;
            _jornaisPublicacoesGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
        }

        /// <summary>
        /// For an existing row, the manager is told the index first, so
        /// RetornarJornaisPublicacoesPreenchida returns that row's entity. The text fields are
        /// filled from the mirror row, and the combos from the stored entity.
        /// </summary>
        private void CarregarLinha()
        {
            if (_linhaSelecionada > -1)
            {
                _jornaisPublicacoesGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
                _jornal = _jornaisPublicacoesGerenciador.RetornarJornaisPublicacoesPreenchida().Jornal;
                JornaisPublicacoesEspelho _espelho = new JornaisPublicacoesEspelho();
                _espelho = this._jornaisPublicacoesEspelhoList[_linhaSelecionada];
                this.txtJornal.Text = _espelho.NomeJornal;
                this.txtUF.Text = _espelho.Uf;
                SelecionarItemCombo(cmbTipoPublicacaoUltimoExercicio, _espelho.JornaisPublicacoes.TipoPublicacao.Dominio.CodigoOpcao);
                // Converts the exercise number to a combo position, so exercise 3 selects index 2.
                // This also raises SelectedIndexChanged, which sends the exercise to the manager
                // when validation is on.
                this.cboExercicioSocial.SelectedIndex = _espelho.JornaisPublicacoes.DatasExerciciosSociais.NumeroExercicioSocial - 1;
                cboExercicioSocial_Leave(cboExercicioSocial, EventArgs.Empty);
                this.mtxtDataPublicacao.Text = _espelho.DataPublicacao;
            }
            else
            {
                // New-entry mode: clears every field and the cached state and newspaper, and tells
                // the manager that no row is selected.
                var _espelho = new JornaisPublicacoesEspelho();
                this.mtxtDataPublicacao.Text = "";
                this.txtJornal.Text = "";
                this.txtUF.Text = "";
                this.cboExercicioSocial.SelectedIndex = -1;
                this.cmbTipoPublicacaoUltimoExercicio.SelectedIndex = -1;
                _estado = new Estado();
                _jornal = new Jornal();
                _jornaisPublicacoesGerenciador.AtribuirLinhaSelecionada(-1);
            }
        }

        /// <summary>
        /// Selects the item whose Dominio.CodigoOpcao equals the code. Codes below 1, codes that
        /// are not found, and any exception while selecting all fall back to index 0, the blank
        /// option. For example, code 2 selects the publication type with code 2, and code 0 selects
        /// the blank option.
        /// </summary>
        private void SelecionarItemCombo(ComboBoxPadrao combo, int codigoOpcao)
        {
            var _lista = new List<DetalheDominio>();
            for (int _i = 0; _i < combo.Items.Count; _i++)
            {
                _lista.Add((DetalheDominio)combo.Items[_i]);
            }
            try
            {
                if (codigoOpcao < 1)
                {
                    combo.SelectedIndex = 0;
                }
                else
                {
                    DetalheDominio _detalheDominio = _lista.Find(d => d.Dominio.CodigoOpcao == codigoOpcao);
                    if (_detalheDominio == null)
                    {
                        combo.SelectedIndex = 0;
                    }
                    else
                    {
                        combo.SelectedItem = _detalheDominio;
                    }
                }
            }
            catch (Exception)
            {
                combo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// A missing selection is turned into a CAMPO_OBRIGATORIO error. The ValorInvalidoExcecao
        /// branch clears the combo and shows the translated message. Unlike SelectedIndexChanged,
        /// it does not change _houveAlteracao.
        /// </summary>
        private void cboExercicioSocial_Leave(object sender, EventArgs e)
        {
            if (!_validarOnLeave) return;
            
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(combo, string.Empty);

            try
            {
                if (combo.SelectedItem != null)
                {
                    _jornaisPublicacoesGerenciador.AtribuirNumeroExercicioSocial(((ExSoEspelho)combo.SelectedItem).DatasExerciciosSociais);
                }
                else
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
            }
            catch (ValorInvalidoExcecao valorInvalidoExcecao)
            {
                combo.SelectedIndex = -1;
                ProvedorErro.SetError(combo, LiteralTraduzida(valorInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao tamanhoInvalidoExcecao)
            {
                ProvedorErro.SetError(combo, LiteralTraduzida(tamanhoInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(combo, ex.Message);
            }
        }

        /// <summary>
        /// Sends the selected DetalheDominio, which may be the blank code-0 option or null, to the
        /// manager for validation. A ValorInvalidoExcecao clears the combo. A successful assignment
        /// marks the form as changed even if the value is the same.
        /// </summary>
        private void cmbTipoPublicacaoUltimoExercicio_Leave(object sender, EventArgs e)
        {
            if (!_validarOnLeave) return;
        
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(combo, string.Empty);
            try
            {

                _jornaisPublicacoesGerenciador.AtribuirCodigoTipoPublicacao((DetalheDominio)combo.SelectedItem);
                _houveAlteracao = true;
            }
            catch (ValorInvalidoExcecao valorInvalidoExcecao)
            {
                combo.SelectedIndex = -1;
                ProvedorErro.SetError(combo, LiteralTraduzida(valorInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao tamanhoInvalidoExcecao)
            {
                ProvedorErro.SetError(combo, LiteralTraduzida(tamanhoInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(combo, ex.Message);
            }
        }

        /// <summary>
        /// An empty name skips validation and passes the newspaper with an empty name to the
        /// manager. A non-empty name is resolved by ValidarNomeJornal inside a GerenciadorGenerico
        /// scope.
        /// </summary>
        private void txtJornal_Leave(object sender, EventArgs e)
        {
            if (!_validarOnLeave) return;
            
            TextBoxCustomizado txt = (TextBoxCustomizado)sender;
           
             
            ProvedorErro.SetError(txt, string.Empty);
            try
            {
                _jornal.NomeJornal = txt.Text;
                _jornalGerenciador = new JornalGerenciador();
             
                if(!string.IsNullOrEmpty(_jornal.NomeJornal))
                {
                    Jornal _novoJornal = null;
                    using (new GerenciadorGenerico(true))
                    {
                        _novoJornal = _jornalGerenciador.ValidarNomeJornal(_jornal.NomeJornal, true);
                    }
                    // A result flagged for the auxiliary table with code 0 is not yet registered.
                    // The user is asked whether to insert it, and answering No leaves an error on
                    // the field and sends nothing to the manager.
                    if (_novoJornal.IndicadorUtilizacaoTabelaAuxiliarJornal && _novoJornal.CodigoJornal == 0)
                    {
                        DialogResult _result = ExibirMensagens.PerguntaSimNao(this, "Informação", LiteralTraduzida("MSG_CERTEZA_INSERIR_JORNAL").DescricaoLiteral, false);
                        if (_result == DialogResult.No)
                        {
                            ProvedorErro.SetError(txt, LiteralTraduzida("MSG_CERTEZA_INSERIR_JORNAL").DescricaoLiteral);
                            return;
                        }
                    }
                     _jornal = _novoJornal;
                }
                _jornaisPublicacoesGerenciador.AtribuirJornal(_jornal);
                _houveAlteracao = true;
            }
            catch (ValorInvalidoExcecao valorInvalidoExcecao)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(valorInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao tamanhoInvalidoExcecao)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(tamanhoInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, ex.Message);
            }
        }
       
        /// <summary>
        /// Returns true without checking while validation is off. Otherwise it returns true only if
        /// the manager accepts the state; on any exception it shows the error on txtUF and returns
        /// false.
        /// </summary>
        private bool ValidarUF( Estado uf)
        {
            if (!_validarOnLeave) return true;
            
            ProvedorErro.SetError(txtUF, string.Empty);
            bool valorValido = false;
            try
            {
                _jornaisPublicacoesGerenciador.AtribuirEstado(uf);
                valorValido = true;
            }
            catch (ValorInvalidoExcecao valorInvalidoExcecao)
            {
                ProvedorErro.SetError(txtUF, LiteralTraduzida(valorInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao tamanhoInvalidoExcecao)
            {
                ProvedorErro.SetError(txtUF, LiteralTraduzida(tamanhoInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtUF, ex.Message);
            }
            return valorValido;
        }

        /// <summary>
        /// When the text no longer matches the recorded state, the state is resolved again through
        /// VerificaEstado into a scratch entity and checked with ValidarUF. The recorded state is
        /// then attached to the current newspaper and sent to the manager.
        /// </summary>
        private void txtUF_Leave(object sender, EventArgs e)
        {
            if (!_validarOnLeave) return;
            
            if (_estadoSelecionado == null || _estadoSelecionado.SiglaEstado != txtUF.Text)
            {
                JornaisPublicacoes _jornais = new JornaisPublicacoes();
                VerificaEstado(ref _jornais);
                ValidarUF(_jornais.Jornal.Estado);
            }

            TextBoxCustomizado txtCustSiglaUf = (TextBoxCustomizado)sender;
            ProvedorErro.SetError(txtCustSiglaUf, string.Empty);
            try
            {
                _estadoGerenciador = new EstadoGerenciador();
                _jornal.Estado = _estadoSelecionado;
                _jornaisPublicacoesGerenciador.AtribuirJornal(_jornal);
                _jornaisPublicacoesGerenciador.AtribuirEstado(_estadoSelecionado);
                _houveAlteracao = true;
            }
            catch (ValorInvalidoExcecao valorInvalidoExcecao)
            {
                ProvedorErro.SetError(txtCustSiglaUf, LiteralTraduzida(valorInvalidoExcecao.Message).DescricaoLiteral);
                return;
            }
            catch (TamanhoInvalidoExcecao tamanhoInvalidoExcecao)
            {
                ProvedorErro.SetError(txtCustSiglaUf, LiteralTraduzida(tamanhoInvalidoExcecao.Message).DescricaoLiteral);
                return;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtCustSiglaUf, ex.Message);
            }
        }

        /// <summary>
        /// The control's own Validar check runs before the raw masked text is sent to the manager.
        /// Here even an unexpected exception message is looked up as a literal key.
        /// </summary>
        private void mtxtDataPublicacao_Leave(object sender, EventArgs e)
        {
            if (!_validarOnLeave) return;
           
            MaskedTextBoxData mtxt = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(mtxt, string.Empty);
            try
            {
                mtxt.Validar(true,false);

                _jornaisPublicacoesGerenciador.AtribuirDataPublicacao(mtxt.Text);
                _houveAlteracao = true;
            }
            catch (ValorInvalidoExcecao valorInvalidoExcecao)
            {
                ProvedorErro.SetError(mtxt, LiteralTraduzida(valorInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao tamanhoInvalidoExcecao)
            {
                ProvedorErro.SetError(mtxt, LiteralTraduzida(tamanhoInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxt, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Resolves the typed sigla into _estado through EstadoGerenciador. It returns false only
        /// for ValorInvalidoExcecao and TamanhoInvalidoExcecao; any other exception shows its
        /// message and still returns true.
        /// </summary>
        private bool ValidarSiglaEstado(TextBoxCustomizado txtCustSiglaUf)
        {
            bool valido = true;
            try
            {
                _estadoGerenciador = new EstadoGerenciador();
                _estado = _estadoGerenciador.AtribuirSiglaEstado(txtUF.Text, false);
            }
            catch (ValorInvalidoExcecao valorInvalidoExcecao)
            {
                ProvedorErro.SetError(txtCustSiglaUf, LiteralTraduzida(valorInvalidoExcecao.Message).DescricaoLiteral);
                valido = false;
            }
            catch (TamanhoInvalidoExcecao tamanhoInvalidoExcecao)
            {
                ProvedorErro.SetError(txtCustSiglaUf, LiteralTraduzida(tamanhoInvalidoExcecao.Message).DescricaoLiteral);
                valido = false;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtCustSiglaUf, ex.Message);
            }
            return valido;
        }

        /// <summary>
        /// After the manager persists, the mirror list is replaced before CarregarGrid runs,
        /// because CarregarGrid appends rows. The grid then reflects the stored data and the first
        /// row is reselected.
        /// </summary>
        public void Salvar()
        {
            try
            {
                _jornaisPublicacoesGerenciador.Salvar();
                _jornaisPublicacoesEspelhoList = new BindingList<JornaisPublicacoesEspelho>();
                CarregarGrid();
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Excluir()
        {

        }

        /// <summary>
        /// Puts the form into new-entry mode, like CarregarLinha with -1, and also removes every
        /// error icon.
        /// </summary>
        public void Limpar()
        {
            _linhaSelecionada = -1;
            _jornaisPublicacoesGerenciador.AtribuirLinhaSelecionada(-1);

            ProvedorErro.Clear();
     
            txtJornal.Text = string.Empty;
            txtUF.Text = string.Empty;
            cmbTipoPublicacaoUltimoExercicio.SelectedIndex = -1;
            cboExercicioSocial.SelectedIndex = -1;
            mtxtDataPublicacao.Text = string.Empty;
        }

        public void Validar()
        {

        }

        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
        }

        /// <summary>
        /// Does nothing when nothing has changed. The status strip is enabled and the progress bar
        /// stepped three times around the save. The strip is disabled again on both success and
        /// failure. _houveAlteracao is reset only after Salvar returns, so a failed save keeps the
        /// changes pending.
        /// </summary>
        private void bttSalvar_Click(object sender, EventArgs e)
        {
            if (!this.HouveAlteracao)
                return;

            bool houveErro = false;

            try
            {
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);

                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                this.Salvar();
                _houveAlteracao = false;

                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);

                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
            catch (Exception ex)
            {
                houveErro = true;
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
        }

        /// <summary>
        /// Runs after Load has finished and the form is on screen. From here on, field events
        /// validate and update the manager.
        /// </summary>
        private void FormularioJornaisPublicacoes_Shown(object sender, EventArgs e)
        {
            this.dgvJornaisPublicacoes.EstaCarregando = false;
            _validarOnLeave = true;
        }

        /// <summary>
        /// Records the chosen Estado, so txtUF_Leave can skip the lookup while the sigla still
        /// matches. Any name typed for a state outside the list is cleared.
        /// </summary>
        private void txtUF_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            this.txtOutroUf.Text = string.Empty;
            txtUF.Text = ((Estado)sender).SiglaEstado;
            this._estadoSelecionado = (Estado)sender;
        }

        /// <summary>
        /// Reopens the other-state panel when a name was typed earlier and the recorded state has a
        /// nonzero code.
        /// </summary>
        private void txtUF_Enter(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtOutroUf.Text.Trim()) && _estadoSelecionado.CodigoEstado != 0)
            {
                pnlOutroEstado.Visible = true;
                txtOutroUf.Enabled = true;
            }
        }


        /// <summary>
        /// Resolves the typed sigla against the autocomplete list, ignoring case. A sigla that is
        /// not found becomes a state typed by hand: sigla from the text, name from txtOutroUf,
        /// auxiliary flag true, country 31. Either result becomes _estadoSelecionado and marks the
        /// form as changed. If the sigla matches the recorded state, that state is reused.
        /// </summary>
        private void VerificaEstado(ref JornaisPublicacoes jornais)
        {
            Estado estado = null;
            if (_estadoSelecionado == null || _estadoSelecionado.SiglaEstado != txtUF.Text)
            {
                var _result = (List<Estado>)this.txtUF.DataSourceAutoComplete;
                if (_result != null) estado = _result.Find(p => p.SiglaEstado.ToUpper().Equals(txtUF.Text.ToUpper()));
                if (estado == null)
                {
                    jornais.Jornal.Estado.SiglaEstado = txtUF.Text;
                    jornais.Jornal.Estado.NomeEstado = this.txtOutroUf.Text;
                    jornais.Jornal.Estado.IndicadorUtilizacaoTabelaAuxiliar = true;
                    jornais.Jornal.Estado.Pais.CodigoPais = 31;
                }
                else
                {
                    jornais.Jornal.Estado = estado;
                }
                _estadoSelecionado = jornais.Jornal.Estado;
                _houveAlteracao = true;
            }
            else
            {
                jornais.Jornal.Estado = this._estadoSelecionado;
                jornais.Jornal.Estado.IndicadorUtilizacaoTabelaAuxiliar = _estadoSelecionado.IndicadorUtilizacaoTabelaAuxiliar;
            }

            // A state typed by hand (auxiliary, code 0, non-blank sigla) with no name yet opens
            // the panel and moves focus to the name box. For example, a sigla that is not in the
            // list opens the panel when the name box is empty.
            if (_estadoSelecionado.IndicadorUtilizacaoTabelaAuxiliar && _estadoSelecionado.CodigoEstado == 0
                && !string.IsNullOrEmpty(_estadoSelecionado.SiglaEstado.Trim()) && string.IsNullOrEmpty(this.txtOutroUf.Text.Trim()))
            {
                pnlOutroEstado.Visible = true;
                this.txtOutroUf.Enabled = true;
                this.txtOutroUf.Focus();

            }
            else if (_estadoSelecionado.IndicadorUtilizacaoTabelaAuxiliar && _estadoSelecionado.CodigoEstado == 0 && !string.IsNullOrEmpty(this.txtOutroUf.Text.Trim())
                && !txtUF.Focused && !txtOutroUf.Focused)
            {
                jornais.Jornal.Estado.NomeEstado = this.txtOutroUf.Text;
                this.txtOutroUf.Enabled = false;
                this.pnlOutroEstado.Visible = false;
            }
        }

        /// <summary>
        /// Keeps focus in the name box while it is blank and the recorded state has a nonzero code.
        /// Otherwise it hides the panel, stores the name on the recorded state, and re-runs
        /// txtUF_Leave. Because the sigla now matches, txtUF_Leave skips the lookup and sends the
        /// named state straight to the manager.
        /// </summary>
        private void txtOutroUf_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtOutroUf.Text.Trim()) && _estadoSelecionado.CodigoEstado != 0)
            {
                txtOutroUf.Focus();
            }
            else
            {
                pnlOutroEstado.Visible = false;
                txtOutroUf.Enabled = false;
                _estadoSelecionado.NomeEstado = this.txtOutroUf.Text;
                txtUF_Leave(this.txtUF, EventArgs.Empty);
            }
        }

        private void dgvJornaisPublicacoes_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Reloads only when the grid's row differs from the stored index. Selections made by
            // code, such as in AdicionarListaGrid, have already set that index, so the fields are
            // not reloaded over the user's input.
            if (!(_linhaSelecionada == dgvJornaisPublicacoes.LinhaSelecionada))
            {
                _linhaSelecionada = dgvJornaisPublicacoes.LinhaSelecionada;
                CarregarLinha();
                DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);

        }
        }

        /// <summary>
        /// Same check as cboExercicioSocial_Leave, but it copies the manager's HouveAlteracao into
        /// _houveAlteracao. This can turn a pending change back to false.
        /// </summary>
        private void cboExercicioSocial_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_validarOnLeave) return;

            ComboBoxPadrao combo = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(combo, string.Empty);

            try
            {
                if (combo.SelectedItem != null)
                {
                    _jornaisPublicacoesGerenciador.AtribuirNumeroExercicioSocial(((ExSoEspelho)combo.SelectedItem).DatasExerciciosSociais);
                }
                else
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
                _houveAlteracao = _jornaisPublicacoesGerenciador.HouveAlteracao;
            }
            catch (ValorInvalidoExcecao valorInvalidoExcecao)
            {
                combo.SelectedIndex = -1;
                ProvedorErro.SetError(combo, LiteralTraduzida(valorInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao tamanhoInvalidoExcecao)
            {
                ProvedorErro.SetError(combo, LiteralTraduzida(tamanhoInvalidoExcecao.Message ).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(combo, ex.Message);
            }
        }
    }
}
