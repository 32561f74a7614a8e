/*
 * Edits, for one document, a two-level in-memory list: administration remuneration headers held by
 * a manager, each owning a list of per-body remuneration entries. Load builds the manager from the
 * MDI parent's document number, fills the combos and binds each grid to mirror objects built from
 * the current lists. Selecting a row copies an entity into the fields. The grid buttons create,
 * replace or remove entities in memory through NovoItem, SalvarOffLine and Excluir, and each of
 * these sets HouveAlteracao. These methods share the current header and body, the two new-item
 * flags and the recorded row per area, and bttSalvar then hands the header list to the manager to
 * persist.
 */
namespace Torvazo.Formularios.Apresentacao.Formularios
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Torvazo.Formularios.Entidades;
    using Torvazo.Formularios.Apresentacao.Controles;
    using Torvazo.Formularios.Apresentacao.Interface;
    using Torvazo.Formularios.Gerenciador;
    using Torvazo.Formularios.Excecoes;

    /// <summary>
    /// The upper grid holds one header per fiscal year with its total; the lower grid holds the
    /// bodies of the selected header. Edits stay in memory until bttSalvar writes them through the
    /// manager.
    /// </summary>
    public class FormularioRemuneracaoReconhecidaAdministradores : FormularioBase, IFormulario
    {
        #region Declarações
        /// <summary>
        /// Taken from the MDI parent at Load and then swapped for the manager's instance. Its
        /// document number, type code, literal versions and ProtocoloEntrega feed the manager, the
        /// translations, the scale text and DesabilitarCamposDocumentoEntregue.
        /// </summary>
        private Documento _documento;
        /// <summary>
        /// Created once in Load. It owns the header list behind Lista and the change flag behind
        /// HouveAlteracao, so neither of those members may be read before Load runs.
        /// </summary>
        private RemuneracaoReconhecidaAdministradoresGerenciador _gerenciador;

        /// <summary>
        /// The header shown in the upper fields. It begins as an empty entity and is replaced by a
        /// grid row or a new entity. It is briefly null when a row index is loaded from an empty
        /// list, after which CarregarCampos puts a new header in its place.
        /// </summary>
        private RemuneracaoReconhecidaAdministradores _entidadeAtual = new RemuneracaoReconhecidaAdministradores();
        /// <summary>
        /// The body shown in the lower fields. SalvarOffLine(Orgao) writes the field values into
        /// it, and Excluir(Orgao) removes it from ListaOrgao by reference.
        /// </summary>
        private RemuneracaoReconhecidaOrgao _entidadeOrgaoAtual = new RemuneracaoReconhecidaOrgao();

        /// <summary>
        /// Both flags start true, so the form opens in new-item mode for headers and bodies.
        /// </summary>
        private bool _novoItem = true;
        /// <summary>
        /// Read through NovoItem(AreaForm.Orgao). While true, a body save creates a new entity and
        /// appends it to ListaOrgao; while false, the save overwrites the body at the recorded body
        /// row.
        /// </summary>
        private bool _novoItemOrgao = true;
        private bool _validarOnLeave = false;

        /// <summary>
        /// Last selected grid row per area, with -1 meaning none. It is the index used when an
        /// edited item is written back.
        /// </summary>
        private Dictionary<AreaForm, int> _linhaSelecionada;

        /// <summary>
        /// Warning entries, one exception per control, filled by TratarErrorOnLeave for
        /// TipodeExcecao.Aviso or any type other than Erro.
        /// </summary>
        private Dictionary<Control, Exception> _alertas = new Dictionary<Control, Exception>();
        /// <summary>
        /// Blocking entries, one exception per control. TratarErrorOnLeave adds them for
        /// TipodeExcecao.Erro and removes them when it gets a null exception; their count is all
        /// that VerificarErros reports.
        /// </summary>
        private Dictionary<Control, Exception> _erros = new Dictionary<Control, Exception>();

        /// <summary>
        /// In methods with an if/else-if chain, All takes only the first branch, so it acts as
        /// Administrador there.
        /// </summary>
        public enum AreaForm : int
        {
            /// <summary>
            /// Limpar and NovoItem pass All to LimparCampos, and Validar passes it to
            /// VerificarErros, which ignores the area.
            /// </summary>
            All = 0,
            Administrador = 1,
            Orgao = 2
        }
        #endregion

        #region Construtor
        /// <summary>
        /// Builds the designer controls, subscribes to the shared language-change event and creates
        /// the empty row map; no data is read until the Load event.
        /// </summary>
        public FormularioRemuneracaoReconhecidaAdministradores()
        {
            InitializeComponent();
            // The handler reruns ConfigurarApresentacao, so labels and scale texts follow a
            // language switch while the form is open.
            LiteralGerenciador.IdiomaAlterado += new LiteralGerenciador.AlteracaoIdioma(LiteralGerenciador_IdiomaAlterado);

            // Starts empty, so LinhaSelecionada returns -1 for both areas until a selection or a
            // new item is recorded.
            _linhaSelecionada = new Dictionary<AreaForm, int>();
        }
        #endregion

        #region Properties

        private Documento Documento
        {
            get
            {
                return _documento;
            }
            set
            {
                _documento = value;
            }
        }

        private RemuneracaoReconhecidaAdministradoresGerenciador Gerenciador
        {
            get
            {
                return _gerenciador;
            }
            set
            {
                _gerenciador = value;
            }
        }

        private RemuneracaoReconhecidaAdministradores EntidadeAtual
        {
            get
            {
                return _entidadeAtual;
            }
            set
            {
                _entidadeAtual = value;
            }
        }

        private RemuneracaoReconhecidaOrgao EntidadeOrgaoAtual
        {
            get
            {
                return _entidadeOrgaoAtual;
            }
            set
            {
                _entidadeOrgaoAtual = value;
            }
        }

        /// <summary>
        /// Backed by the manager, so Gerenciador must be set, which happens in Load, before any
        /// read.
        /// </summary>
        private BindingList<RemuneracaoReconhecidaAdministradores> Lista
        {
            get
            {
                return this.Gerenciador.ListaEntidade;
            }
            set
            {
                this.Gerenciador.ListaEntidade = value;
            }
        }

        /// <summary>
        /// Not a separate list: it reads and writes the body list of EntidadeAtual. Whenever
        /// EntidadeAtual is replaced, the body grid, Excluir and SalvarOffLine all work on the new
        /// header's bodies.
        /// </summary>
        private List<RemuneracaoReconhecidaOrgao> ListaOrgao
        {
            get
            {
                return EntidadeAtual.RemuneracaoReconhecidaOrgao;
            }
            set
            {
                EntidadeAtual.RemuneracaoReconhecidaOrgao = value;
            }
        }

        private Dictionary<Control, Exception> Alertas
        {
            get
            {
                return _alertas;
            }
            set
            {
                _alertas = value;
            }
        }

        private Dictionary<Control, Exception> Erros
        {
            get
            {
                return _erros;
            }
            set
            {
                _erros = value;
            }
        }

        /// <summary>
        /// Only Erros counts. Entries in Alertas mark controls but never block a grid save.
        /// </summary>
        private Boolean PossuiErros { get { return Erros.Count > 0; } }
        #endregion

        #region IFormulario Members

        /// <summary>
        /// Persists through the manager and is also the IFormulario entry point. It does no
        /// validation of its own and leaves error reporting to the caller, as bttSalvar_Click
        /// shows.
        /// </summary>
        public void Salvar()
        {
            try
            {
                this.Gerenciador.ListaEntidade = Lista;
                // If this throws, the next line is skipped and bttSalvar stays enabled.
                this.Gerenciador.Salvar();
                // After a successful save the button stays disabled until the next edit sets
                // HouveAlteracao.
                bttSalvar.Enabled = false;
            }
            catch (Exception)
            {
                // Rethrows with the original stack so bttSalvar_Click can show the message.
                throw;
            }
        }

        public void Excluir()
        {
        }

        /// <summary>
        /// Clears the fields of both areas and reloads the body grid from the current header; the
        /// contents of the header and body lists are not changed.
        /// </summary>
        public void Limpar()
        {
            LimparCampos(AreaForm.All);
        }

        public void Validar()
        {
            VerificarErros(AreaForm.All);
        }

        /// <summary>
        /// Reads and writes the manager's flag. Using it before Load creates the manager throws
        /// NullReferenceException.
        /// </summary>
        public Boolean HouveAlteracao
        {
            get { return this.Gerenciador.HouveAlteracao; }
            // Keeps the save button in step with the manager's change flag.
            set
            {
                this.Gerenciador.HouveAlteracao = value;
                bttSalvar.Enabled = value;
            }
        }
        #endregion
        #region Eventos

        #region Forms
        /// <summary>
        /// Delegates all setup to CarregarFormularioEventoLoad.
        /// </summary>
        protected void FormularioRemuneracaoReconhecidaAdministradores_Load(object sender, System.EventArgs e)
        {
            CarregarFormularioEventoLoad();
        }

        protected void FormularioRemuneracaoReconhecidaAdministradores_Paint(object sender, PaintEventArgs e)
        {
            // Repaints and key releases both refresh the enabled state of the body group and the
            // save button.
            VerificarSeHouveAlteracaoOffLine();
        }

        /// <summary>
        /// KeyUp reaches the form for keys typed in child controls only because
        /// ConfiguracoesIniciais sets KeyPreview.
        /// </summary>
        protected void FormularioRemuneracaoReconhecidaAdministradores_KeyUp(object sender, KeyEventArgs e)
        {
            VerificarSeHouveAlteracaoOffLine();
        }

        /// <summary>
        /// Runs once, after Load, when the form is first displayed.
        /// </summary>
        private void FormularioRemuneracaoReconhecidaAdministradores_Shown(object sender, EventArgs e)
        {
            _validarOnLeave = true;
        }
        #endregion

        #region Grid da Administração
        /// <summary>
        /// Starts a new header. NovoItem replaces EntidadeAtual, resets the body flag and clears
        /// both areas before the row is forgotten.
        /// </summary>
        private void grdAdministrador_BotaoIncluirClick(object sender, EventArgs e)
        {
            NovoItem(AreaForm.Administrador, true);
            // Recording -1 means no row is selected, so the next grid save appends a new header
            // rather than replacing one.
            LinhaSelecionada(AreaForm.Administrador, -1);
        }

        /// <summary>
        /// Removes the header held in EntidadeAtual, both through the manager and from Lista.
        /// </summary>
        private void grdAdministrador_BotaoExcluirClick(object sender, EventArgs e)
        {
            Excluir(AreaForm.Administrador);
        }
        /// <summary>
        /// Writes the header fields into memory only; bttSalvar persists them later.
        /// </summary>
        private void grdAdministrador_BotaoSalvarClick(object sender, EventArgs e)
        {
            SalvarOffLine(AreaForm.Administrador);
        }

        /// <summary>
        /// Fields are loaded before the row is recorded. The grid's row index is what
        /// CarregarCampos uses to pick Lista[index].
        /// </summary>
        private void grdAdministrador_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            CarregarCampos(AreaForm.Administrador, this.grdAdministrador.LinhaSelecionada);
            LinhaSelecionada(AreaForm.Administrador, this.grdAdministrador.LinhaSelecionada);
        }

        /// <summary>
        /// Works like row selection and then applies DesabilitarCamposDocumentoEntregue again with
        /// the document's ProtocoloEntrega.
        /// </summary>
        private void grdAdministrador_DataGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // e.RowIndex is -1 for a click on the column header. CarregarCampos then only clears
            // fields, and -1 is recorded as no selected row.
            CarregarCampos(AreaForm.Administrador, e.RowIndex);
            LinhaSelecionada(AreaForm.Administrador, e.RowIndex);
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }
        #endregion

        #region Grid do Comitê/Orgão
        /// <summary>
        /// Starts a blank body for the current header; EntidadeAtual and its list stay as they are.
        /// </summary>
        private void grdOrgao_BotaoIncluirClick(object sender, EventArgs e)
        {
            NovoItem(AreaForm.Orgao, true);
            // Same for bodies: the next body save appends.
            LinhaSelecionada(AreaForm.Orgao, -1);
        }

        /// <summary>
        /// Removes the current body from the header's list in memory.
        /// </summary>
        private void grdOrgao_BotaoExcluirClick(object sender, EventArgs e)
        {
            Excluir(AreaForm.Orgao);
        }
        /// <summary>
        /// Copies the body fields into the current body or a new one. This happens only when no
        /// error is recorded and the chosen administration body has a Dominio.
        /// </summary>
        private void grdOrgao_BotaoSalvarClick(object sender, EventArgs e)
        {
            SalvarOffLine(AreaForm.Orgao);
        }

        /// <summary>
        /// Loads the selected body. The index picks from ListaOrgao, which is the current header's
        /// own list.
        /// </summary>
        private void grdOrgao_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            CarregarCampos(AreaForm.Orgao, this.grdOrgao.LinhaSelecionada);
            LinhaSelecionada(AreaForm.Orgao, this.grdOrgao.LinhaSelecionada);
        }

        /// <summary>
        /// Works like body row selection, with the document lock applied again afterwards.
        /// </summary>
        private void grdOrgao_DataGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            CarregarCampos(AreaForm.Orgao, e.RowIndex);
            LinhaSelecionada(AreaForm.Orgao, e.RowIndex);
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }
        #endregion

        #region Geral
        void Lista_ListChanged(object sender, ListChangedEventArgs e)
        {
        }
        #endregion
        /// <summary>
        /// Persists the document. It checks HouveAlteracao, advances a progress bar three times
        /// around Salvar, shows a success message and reloads the header grid.
        /// </summary>
        private void bttSalvar_Click(object sender, EventArgs e)
        {
            // With no recorded edit the click does nothing.
            if (!HouveAlteracao) return;
            // Everything inside casts MdiParent to FormularioMdi, so the form must be an MDI child
            // of that type. Any exception, whether from Salvar or from the casts, is shown by the
            // catch.
            try
            {
                VerificarErros(AreaForm.Administrador);
                ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                // Persists through the manager; the earlier SalvarOffLine calls changed only the
                // in-memory lists.
                Salvar();
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                // The success text joins the form caption with a translated literal.
                ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                // Rebuilds the header grid from Lista after saving.
                CarregarGrid(AreaForm.Administrador);
            }
            catch (Exception ex)
            {
                // ex.Message is likewise treated as a literal key. The status strip is switched
                // off again so the progress controls do not stay on after a failure.
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
        }

        #endregion

        #region Métodos

        #region Métodos para apresentação
        /// <summary>
        /// Reloads the translated literals and the currency scale texts.
        /// </summary>
        private void LiteralGerenciador_IdiomaAlterado()
        {
            ConfigurarApresentacao();
        }

        /// <summary>
        /// The order of the steps below matters, because each step reads what an earlier one set.
        /// </summary>
        private void CarregarFormularioEventoLoad()
        {
            // Read once, so the MDI parent must already have a selected document when Load runs.
            _documento = ((FormularioMdi)this.MdiParent).DocumentoSelecionado;
            // Kept disabled until a new header is started or an existing one is loaded; both paths
            // enable it.
            mtxtValTotRemuAdmExer.Enabled = false;

            // The document from the MDI parent is used only for its number. It is then replaced by
            // the manager's Documento, so all later reads use the manager's instance.
            _gerenciador = new RemuneracaoReconhecidaAdministradoresGerenciador(_documento.NumeroSequencialDocumento);
            _documento = _gerenciador.Documento;

            // Set before CarregarGrid makes the first Listar call on this manager.
            _gerenciador.CarregamentoInicial = true;
            // Combos must be filled before CarregarGrid, because loading a selected header looks
            // up its exercise in cboNumExSo.Items.
            ConfiguracoesIniciais();
            CarregarGrid(AreaForm.Administrador);
            // Headers are taken from the label texts, so this must run after
            // ConfigurarApresentacao has translated the labels. A later language change
            // retranslates only the labels; grid headers keep their old text until ConfigurarGrid
            // runs again.
            ConfigurarGrid(AreaForm.Administrador);
            ConfigurarGrid(AreaForm.Orgao);
            // Runs after the loading steps so it acts on the enabled state they leave, which can
            // include mtxtValTotRemuAdmExer being enabled.
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }

        /// <summary>
        /// KeyPreview lets the form's KeyUp handler refresh enabled states while the user types in
        /// fields. Literals are translated before the combos are filled.
        /// </summary>
        private void ConfiguracoesIniciais()
        {
            this.KeyPreview = true;
            bttSalvar.Enabled = false;
            ConfigurarApresentacao();
            CarregarCombos();
        }

        private void ConfigurarApresentacao()
        {
            ConfigurarLiterais();
        }

        /// <summary>
        /// Fetches the titles for the document's type code, literal version,
        /// NumeroVersaoGrupoQuadroCampo and the configured language. It then applies them to every
        /// tagged control and refreshes the scale texts.
        /// </summary>
        private void ConfigurarLiterais()
        {
            GrupoQuadroCampoGerenciador grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();
            IList<TituloGrupoQuadroCampo> oTituloGrupoQuadroCampo = grupoQuadroCampoGerenciador.ListarResources
                (_documento.CodigoTipoDocumento, (int)_documento.VersaoLiteral.NumeroVersaoLiteral, _documento.NumeroVersaoGrupoQuadroCampo, Idioma.IdiomaConfigurado);
            ConfigurarLiterais(this, oTituloGrupoQuadroCampo);

            ConfigurarScalas();
        }

        /// <summary>
        /// Passes the title list down unchanged; AtualizarLiteral gets each tagged control together
        /// with the document type code.
        /// </summary>
        private void ConfigurarLiterais(Control control, IList<TituloGrupoQuadroCampo> listTituloGrupoQuadroCampo)
        {
            // Depth-first walk over every nested control. Only controls with a non-null Tag are
            // translated, but the children of every control are visited.
            foreach (Control c in control.Controls)
            {
                if (c.Tag != null)
                {
                    AtualizarLiteral(c, true, listTituloGrupoQuadroCampo, Documento.CodigoTipoDocumento);
                }
                ConfigurarLiterais(c, listTituloGrupoQuadroCampo);
            }
        }

        private void ConfigurarScalas()
        {
            // One scale text is shared by both scale labels and the caption of grpRemuneracoes.
            string escala = EscalaMoeda(_documento.NumeroSequencialDocumento);
            lblEscalaMoeda1.Text = escala;
            lblEscalaMoeda2.Text = escala;
            grpRemuneracoes.Text = escala;
        }

        /// <summary>
        /// Fills the exercise combo by binding and the administration body combo by adding items.
        /// CarregarCampos and SalvarOffLine cast these items to DatasExerciciosSociais and
        /// DetalheDominio, so the element types must stay the same.
        /// </summary>
        private void CarregarCombos()
        {
            List<DetalheDominio> dadosDominio;
            // The exercise list is read before the manager is disposed; the combo keeps only that
            // list.
            using (DatasExerciciosSociaisGerenciador gerenciador = new DatasExerciciosSociaisGerenciador(Convert.ToInt32(_documento.NumeroSequencialDocumento)))
            {
                // These bound items are the ones CarregarCampos matches by NumeroExercicioSocial.
                this.cboNumExSo.DataSource = gerenciador.Listar();
                this.cboNumExSo.DisplayMember = "DtFimExercicio";
                this.cboNumExSo.ValueMember = "NumeroExercicioSocial";
                // Enabled only when at least one exercise exists.
                this.cboNumExSo.Enabled = (this.cboNumExSo.Items.Count > 0);
            }

            try
            {
                // Clearing first keeps a second call from duplicating entries.
                this.cboOrgaoAdministracao.Items.Clear();
                // Needs the manager, so this can only run after Load has created it.
                dadosDominio = this.Gerenciador.ListarOrgaoAdministracao();
                for (int i = 0; i < dadosDominio.Count; i++)
                {
                    this.cboOrgaoAdministracao.Items.Add(dadosDominio[i]);
                }
                cboOrgaoAdministracao.DisplayMember = "DescricaoOpcaoDominio";
                cboOrgaoAdministracao.ValueMember = "CodigoOpcao";
                // Index 0 is a blank DetalheDominio with the domain items after it. Count includes
                // the blank, so the combo is enabled even when the domain list is empty.
                this.cboOrgaoAdministracao.Items.Insert(0, new DetalheDominio());
                this.cboOrgaoAdministracao.Enabled = this.cboOrgaoAdministracao.Items.Count > 0;
            }
            catch (Exception)
            {
                // Rethrows unchanged, so a failure here stops the rest of the Load sequence.
                throw;
            }
        }

        /// <summary>
        /// Names the columns from the translated label texts, hides every other column and
        /// right-aligns the number columns, for one grid per call.
        /// </summary>
        private void ConfigurarGrid(AreaForm areaForm)
        {
            if (AreaForm.Administrador == areaForm)
            {
                Dictionary<string, string> dicionarioCabecalho = new Dictionary<string, string>();
                RemuneracaoReconhecidaAdministradoresEspelho item = new RemuneracaoReconhecidaAdministradoresEspelho();

                // Keys are property names of the header mirror; the values are whatever the labels
                // show at this moment.
                dicionarioCabecalho.Add("DataExercicioFormatada", lblExercicioSocial.Text);
                dicionarioCabecalho.Add("ValorTotalRemuneracaoAdministradorExercicioFormatado", lblValTotRemuAdmExer.Text);

                this.grdAdministrador.NomearColunas(dicionarioCabecalho);

                Dictionary<string, bool> listaVisibilidadeColunas = new Dictionary<string, bool>();
                // DataPropertyName comes from the bound mirror type, so the grid must already be
                // bound; in Load, CarregarGrid(Administrador) runs before this.
                foreach (DataGridViewColumn item2 in this.grdAdministrador.DataGridView.Columns)
                {
                    // Every column whose property name is not a key of the header dictionary is
                    // hidden. A new mirror property shows in the grid only after it is added here.
                    if (!dicionarioCabecalho.ContainsKey(item2.DataPropertyName))
                    {
                        listaVisibilidadeColunas.Add(item2.DataPropertyName, false);
                    }
                }
                this.grdAdministrador.AjustarVisibilidadeColunas(listaVisibilidadeColunas);

                // Columns are looked up by property name. If a name stops matching a mirror
                // property, the indexer returns null and this line throws.
                this.grdAdministrador.DataGridView.Columns["ValorTotalRemuneracaoAdministradorExercicioFormatado"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;


            }
            else if (AreaForm.Orgao == areaForm)
            {
                // CarregarGrid(Orgao) calls back into ConfigurarGrid(Orgao). The recursion stops
                // because the data source is set before that call, so this check is false the
                // second time.
                if (this.grdOrgao.DataGridDataSource == null)
                {
                    CarregarGrid(AreaForm.Orgao);
                }
                // Body column headers use the same rule as the header grid: mirror property name
                // mapped to label text.
                Dictionary<string, string> dicionarioCabecalho = new Dictionary<string, string>();
                RemuneracaoReconhecidaOrgaoEspelho item = new RemuneracaoReconhecidaOrgaoEspelho(_documento.NumeroSequencialDocumento);

                dicionarioCabecalho.Add("OrgaoAdministrador", lblOrgaoAdministracao.Text);
                dicionarioCabecalho.Add("QuantidadeMembrosFormatado", lblQuantidadeMembros.Text);
                dicionarioCabecalho.Add("ValorTotalRemuneracaoFormatado", lblValorTotalRemuneracaoOrgao.Text);

                //----SALARIO------//
                dicionarioCabecalho.Add("ValorFixoSalarioFormatado", lblRemuneracaoFixaAnual_SalarioOuProLabore.Text);
                dicionarioCabecalho.Add("ValorFixoBeneficiosFormatado", lblRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.Text);
                dicionarioCabecalho.Add("ValorFixoParticipacoesComitesFormatado", lblRemuneracaoFixaAnual_ParticipacaoEmComites.Text);
                dicionarioCabecalho.Add("ValorFixoOutrosFormatado", lblRemuneracaoFixaAnual_Outros.Text);
                dicionarioCabecalho.Add("DescricaoOutrasRemuneracoesFixas", lblRemuneracaoFixaAnual_DescricaoOutros.Text);

                //---VARIAVEL---//
                dicionarioCabecalho.Add("ValorVariavelBonusFormatado", lblRemuneracaoVariavel_Bonus.Text);
                dicionarioCabecalho.Add("ValorVariavelParticipacaoResultadosFormatado", lblRemuneracaoVariavel_ParticipacaoResultado.Text);
                dicionarioCabecalho.Add("ValorVariavelParticipacoesReunioesFormatado", lblRemuneracaoVariavel_ParticipacaoReuniao.Text);
                dicionarioCabecalho.Add("ValorVariavelComissoesFormatado", lblRemuneracaoVariavel_Comissao.Text);
                dicionarioCabecalho.Add("ValorVariavelOutrosFormatado", lblRemuneracaoVariavel_Outros.Text);
                dicionarioCabecalho.Add("DescricaoOutrasRemuneracoesVariaveis", lblRemuneracaoVariavel_DescricaoOutros.Text);

                //----OUTROS BENEFICIOS E REMUNERACOES-------//
                dicionarioCabecalho.Add("ValorBeneficiosPosEmpregoFormatado", lblOutrosBeneficios_PosEmprego.Text);
                dicionarioCabecalho.Add("ValorBeneficiosCessacaoCargoFormatado", lblOutrosBeneficios_CessacaoCargo.Text);
                dicionarioCabecalho.Add("ValorBeneficiosBaseadaAcoesFormatado", lblOutrosBeneficios_BaseadaEmAcoes.Text);

                //--------OBSERVAÇÃO---------------//
                dicionarioCabecalho.Add("Observacao", lblObservacao.Text);


                this.grdOrgao.NomearColunas(dicionarioCabecalho);

                Dictionary<string, bool> listaVisibilidadeColunas = new Dictionary<string, bool>();
                // Same hiding rule as the header grid.
                foreach (DataGridViewColumn item2 in this.grdOrgao.DataGridView.Columns)
                {
                    if (!dicionarioCabecalho.ContainsKey(item2.DataPropertyName))
                    {
                        listaVisibilidadeColunas.Add(item2.DataPropertyName, false);
                    }
                }

                this.grdOrgao.AjustarVisibilidadeColunas(listaVisibilidadeColunas);

                // Only count and amount columns are aligned; the description and observation
                // columns keep the default alignment.
                this.grdOrgao.DataGridView.Columns["QuantidadeMembrosFormatado"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.grdOrgao.DataGridView.Columns["ValorTotalRemuneracaoFormatado"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.grdOrgao.DataGridView.Columns["ValorFixoSalarioFormatado"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.grdOrgao.DataGridView.Columns["ValorFixoBeneficiosFormatado"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.grdOrgao.DataGridView.Columns["ValorFixoParticipacoesComitesFormatado"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.grdOrgao.DataGridView.Columns["ValorFixoOutrosFormatado"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.grdOrgao.DataGridView.Columns["ValorVariavelBonusFormatado"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.grdOrgao.DataGridView.Columns["ValorVariavelParticipacaoResultadosFormatado"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.grdOrgao.DataGridView.Columns["ValorVariavelParticipacoesReunioesFormatado"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.grdOrgao.DataGridView.Columns["ValorVariavelComissoesFormatado"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.grdOrgao.DataGridView.Columns["ValorVariavelOutrosFormatado"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.grdOrgao.DataGridView.Columns["ValorBeneficiosPosEmpregoFormatado"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.grdOrgao.DataGridView.Columns["ValorBeneficiosCessacaoCargoFormatado"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.grdOrgao.DataGridView.Columns["ValorBeneficiosBaseadaAcoesFormatado"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }


        }
        #endregion

        #region Métodos Auxiliares
        /// <summary>
        /// AreaForm.All matches neither branch and returns false.
        /// </summary>
        private bool NovoItem(AreaForm areaForm)
        {
            bool ret = false;
            if (AreaForm.Administrador == areaForm)
            {
                ret = _novoItem;
            }
            else if (AreaForm.Orgao == areaForm)
            {
                ret = _novoItemOrgao;
            }
            return ret;
        }

        /// <summary>
        /// Setting true starts a fresh entity and clears fields. Setting false only changes the
        /// flag, which CarregarCampos does when it loads an existing entity.
        /// </summary>
        private void NovoItem(AreaForm areaForm, bool value)
        {
            if (AreaForm.Administrador == areaForm)
            {
                _novoItem = value;

                if (value)
                {
                    this.mtxtValTotRemuAdmExer.Enabled = true;
                    // Replacing EntidadeAtual also switches ListaOrgao to the new header's bodies,
                    // which LimparCampos then loads into the body grid.
                    EntidadeAtual = new RemuneracaoReconhecidaAdministradores();
                    // A new header always starts with a new body as well, so a body save
                    // afterwards appends instead of overwriting.
                    NovoItem(AreaForm.Orgao, true);
                    LimparCampos(AreaForm.All);

                    // Disables the body group, because the header flag is now true.
                    VerificarSeHouveAlteracaoOffLine();
                }
            }
            else if (AreaForm.Orgao == areaForm)
            {
                _novoItemOrgao = value;
                if (value)
                {
                    // Replaced before LimparCampos, so both the field clearing and the next save
                    // use a blank body.
                    EntidadeOrgaoAtual = new RemuneracaoReconhecidaOrgao();
                    LimparCampos(AreaForm.Orgao);

                    // Refreshes enabled states. The header flag is unchanged here, so the body
                    // group keeps its state.
                    VerificarSeHouveAlteracaoOffLine();
                }
            }
        }

        private int LinhaSelecionada(AreaForm areaForm)
        {
            // -1 when nothing has been recorded for that area.
            return (_linhaSelecionada.ContainsKey(areaForm)) ? _linhaSelecionada[areaForm] : -1;
        }

        /// <summary>
        /// Adds or overwrites with no range check, so -1 or any other index is stored exactly as
        /// given.
        /// </summary>
        private void LinhaSelecionada(AreaForm areaForm, int value)
        {
            if (!_linhaSelecionada.ContainsKey(areaForm))
            {
                _linhaSelecionada.Add(areaForm, value);
            }
            else
            {
                _linhaSelecionada[areaForm] = value;
            }
        }
        #endregion

        #region Métodos para carregamento/edição

        /// <summary>
        /// Rebuilds one grid's mirror list from the current entity list. When the grid then reports
        /// a selected row, it reloads that entity into the fields.
        /// </summary>
        private void CarregarGrid(AreaForm areaForm)
        {
            // With AreaForm.All only this first branch runs. The body grid is refreshed from here
            // through CarregarCampos when a header row is selected.
            if (AreaForm.All == areaForm || AreaForm.Administrador == areaForm)
            {
                // Loaded from the manager only when no list exists yet. Later calls reuse the
                // in-memory list, with its unsaved edits.
                if (Lista == null) Lista = this.Gerenciador.Listar();

                // The grid binds to one mirror object per entity, built in list order, so grid row
                // i always stands for Lista[i]. Every place that indexes Lista with a grid row
                // relies on this.
                BindingList<RemuneracaoReconhecidaAdministradoresEspelho> listaEspelho = new BindingList<RemuneracaoReconhecidaAdministradoresEspelho>();

                RemuneracaoReconhecidaAdministradoresEspelho item;
                // A new mirror list is built on every call, so the grid shows Lista as it is now,
                // including unsaved changes.
                foreach (RemuneracaoReconhecidaAdministradores parametroAtual in Lista)
                {
                    item = new RemuneracaoReconhecidaAdministradoresEspelho(parametroAtual);
                    listaEspelho.Add(item);
                }

                this.grdAdministrador.DataGridDataSource = listaEspelho;
                Lista.ListChanged += new ListChangedEventHandler(Lista_ListChanged);

                // Read from the grid after the rebind, so it is -1 when the grid reports no row.
                LinhaSelecionada(AreaForm.Administrador, this.grdAdministrador.LinhaSelecionada);
                if (this.grdAdministrador.LinhaSelecionada > -1)
                {
                    // The header is taken from the grid's row before its fields and bodies are
                    // loaded.
                    EntidadeAtual = Lista[this.grdAdministrador.LinhaSelecionada];
                    CarregarCampos(AreaForm.Administrador);
                }

            }
            else if (AreaForm.All == areaForm || AreaForm.Orgao == areaForm)
            {
                if (ListaOrgao == null) ListaOrgao = EntidadeAtual.RemuneracaoReconhecidaOrgao;
                BindingList<RemuneracaoReconhecidaOrgaoEspelho> listaEspelho = new BindingList<RemuneracaoReconhecidaOrgaoEspelho>();

                RemuneracaoReconhecidaOrgaoEspelho item;
                // Reads the current header's bodies; once EntidadeAtual changes, this shows
                // another header's list.
                foreach (RemuneracaoReconhecidaOrgao parametroAtual in ListaOrgao)
                {
                    item = new RemuneracaoReconhecidaOrgaoEspelho(parametroAtual);
                    listaEspelho.Add(item);
                }

                this.grdOrgao.DataGridDataSource = listaEspelho;
                Lista.ListChanged += new ListChangedEventHandler(Lista_ListChanged);
                LinhaSelecionada(AreaForm.Orgao, this.grdOrgao.LinhaSelecionada);
                if (this.grdOrgao.LinhaSelecionada > -1)
                {
                    // Row i stands for ListaOrgao[i], because the body mirrors are built in list
                    // order just as the header mirrors are.
                    EntidadeOrgaoAtual = ListaOrgao[this.grdOrgao.LinhaSelecionada];
                    CarregarCampos(AreaForm.Orgao);
                }
                ConfigurarGrid(AreaForm.Orgao);

            }
        }

        /// <summary>
        /// Loads the entity at a grid row into the fields, or clears the fields when the row is
        /// negative.
        /// </summary>
        private void CarregarCampos(AreaForm areaForm, int itemLista)
        {

            if (AreaForm.All == areaForm || AreaForm.Administrador == areaForm)
            {
                if (itemLista > -1)
                {
                    // An empty list yields null, which CarregarCampos turns into new-item mode
                    // instead of indexing an empty list.
                    EntidadeAtual = (Lista.Count == 0) ? null : Lista[itemLista];
                    CarregarCampos(AreaForm.Administrador);
                    // Rebuilds the body grid for the header just chosen.
                    CarregarGrid(AreaForm.Orgao);
                }
                else
                {
                    LimparCampos(AreaForm.Administrador);
                }
            }
            else if (AreaForm.All == areaForm || AreaForm.Orgao == areaForm)
            {
                if (itemLista > -1)
                {
                    // Applies the same empty-list guard to bodies, using the current header's
                    // list.
                    EntidadeOrgaoAtual = (ListaOrgao.Count == 0) ? null : ListaOrgao[itemLista];
                    CarregarCampos(AreaForm.Orgao);
                }
                else
                {
                    LimparCampos(AreaForm.Orgao);
                }
            }

        }

        /// <summary>
        /// Copies the current entity into the fields, or starts a new item when it is null; both
        /// paths end by refreshing enabled states.
        /// </summary>
        private void CarregarCampos(AreaForm areaForm)
        {
            if (AreaForm.All == areaForm || AreaForm.Administrador == areaForm)
            {

                if (EntidadeAtual != null)
                {
                    // Leaves new-item mode so the next grid save replaces this row instead of
                    // appending one.
                    NovoItem(AreaForm.Administrador, false);
                    int i = -1;
                    // Linear search for the header's exercise. If nothing matches, the loop ends
                    // without a break and i is the last index (3 items, no match → 2). With an
                    // empty combo i stays -1, and SelectedIndex = -1 clears the selection.
                    foreach (DatasExerciciosSociais item in cboNumExSo.Items)
                    {
                        i = i + 1;
                        if (item.NumeroExercicioSocial == this.EntidadeAtual.DatasExerciciosSociais.NumeroExercicioSocial)
                        {
                            break;
                        }
                    }
                    this.mtxtValTotRemuAdmExer.Enabled = true;
                    cboNumExSo.SelectedIndex = i;
                    // ToString uses the current culture, so the box gets the same decimal
                    // separator that Convert.ToDecimal reads back in SalvarOffLine.
                    mtxtValTotRemuAdmExer.Text = EntidadeAtual.ValorTotalRemuneracaoAdministradorExercicio.ToString();

                    // Shows the bodies of this header.
                    CarregarGrid(AreaForm.Orgao);

                }
                else
                {
                    NovoItem(AreaForm.Administrador, true);
                }
            }
            else if (AreaForm.All == areaForm || AreaForm.Orgao == areaForm)
            {
                if (EntidadeOrgaoAtual != null)
                {
                    // Also clears the ProvedorErro marks before the stored values are shown.
                    LimparCampos(AreaForm.Orgao);
                    NovoItem(AreaForm.Orgao, false);

                    // The stored code is converted to int for the lookup SelecionarItemCombo does
                    // in the combo.
                    SelecionarItemCombo(cboOrgaoAdministracao, Convert.ToInt32(EntidadeOrgaoAtual.CodigoOrgaoAdministrador));
                    // Values are shown with plain ToString, not with the "0.00" format
                    // LimparCampos uses, so they keep the entity's own digits.
                    mtxtQuantidadeMembros.Text = EntidadeOrgaoAtual.QuantidadeMembros.ToString();
                    mtxtValorTotalRemuneracaoOrgao.Text = EntidadeOrgaoAtual.ValorTotalRemuneracao.ToString();
                    mtxtRemuneracaoFixaAnual_SalarioOuProLabore.Text = EntidadeOrgaoAtual.ValorFixoSalario.ToString();
                    mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.Text = EntidadeOrgaoAtual.ValorFixoBeneficios.ToString();
                    mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.Text = EntidadeOrgaoAtual.ValorFixoParticipacoesComites.ToString();
                    mtxtRemuneracaoFixaAnual_Outros.Text = EntidadeOrgaoAtual.ValorFixoOutros.ToString();
                    // The description, like Observacao below, must be non-null, since ToString is
                    // called on it.
                    txtRemuneracaoFixaAnual_DescricaoOutros.Text = EntidadeOrgaoAtual.DescricaoOutrasRemuneracoesFixas.ToString();
                    mtxtRemuneracaoVariavel_Bonus.Text = EntidadeOrgaoAtual.ValorVariavelBonus.ToString();
                    mtxtRemuneracaoVariavel_ParticipacaoResultado.Text = EntidadeOrgaoAtual.ValorVariavelParticipacaoResultados.ToString();
                    mtxtRemuneracaoVariavel_ParticipacaoReuniao.Text = EntidadeOrgaoAtual.ValorVariavelParticipacoesReunioes.ToString();
                    mtxtRemuneracaoVariavel_Comissao.Text = EntidadeOrgaoAtual.ValorVariavelComissoes.ToString();
                    mtxtRemuneracaoVariavel_Outros.Text = EntidadeOrgaoAtual.ValorVariavelOutros.ToString();
                    txtRemuneracaoVariavel_DescricaoOutros.Text = EntidadeOrgaoAtual.DescricaoOutrasRemuneracoesVariaveis.ToString();
                    mtxtOutrosBeneficios_PosEmprego.Text = EntidadeOrgaoAtual.ValorBeneficiosPosEmprego.ToString();
                    mtxtOutrosBeneficios_CessacaoCargo.Text = EntidadeOrgaoAtual.ValorBeneficiosCessacaoCargo.ToString();
                    mtxtOutrosBeneficios_BaseadaEmAcoes.Text = EntidadeOrgaoAtual.ValorBeneficiosBaseadaAcoes.ToString();
                    txtObservacao.Text = EntidadeOrgaoAtual.Observacao.ToString();


                }
                else
                {
                    NovoItem(AreaForm.Orgao, true);
                }
            }
            // Runs after either branch so the body group and the save button follow the new-item
            // flag just set.
            HabilitarDesabilitarControles(this);
        }

        /// <summary>
        /// Acts only when passed the form itself; any other control is ignored.
        /// </summary>
        private void HabilitarDesabilitarControles(Control controlParent)
        {
            if (controlParent == this)
            {
                // The body group stays disabled while the header is in new-item mode. A new body
                // copies the header's NumeroIdentificacao and exercise number in SalvarOffLine, so
                // the header must already be in the grid.
                grpRemuneracaoPorOrgao.Enabled = !NovoItem(AreaForm.Administrador);

                // Brings the save button in line with the manager's change flag after every load
                // or edit.
                bttSalvar.Enabled = HouveAlteracao;
            }
        }

        #endregion

        #region Métodos de gerenciamento das listas

        /// <summary>
        /// Each branch removes the current entity, reloads the row the grid reports and marks the
        /// form as changed.
        /// </summary>
        public void Excluir(AreaForm areaForm)
        {
            if (AreaForm.Administrador == areaForm)
            {
                // The manager is told about the removal before the entity leaves Lista; both steps
                // use the same EntidadeAtual reference.
                this.Gerenciador.ExcluirItemLista(EntidadeAtual);
                Lista.Remove(EntidadeAtual);
                // Reloads whatever row the grid now reports as selected; with no row selected this
                // clears the header fields.
                CarregarCampos(AreaForm.Administrador, this.grdAdministrador.LinhaSelecionada);
                LinhaSelecionada(AreaForm.Administrador, this.grdAdministrador.LinhaSelecionada);
                // An empty list leaves nothing to show, so the form drops into new-item mode and
                // forgets the row.
                if (Lista.Count == 0)
                {
                    NovoItem(AreaForm.Administrador, true);
                    LinhaSelecionada(AreaForm.Administrador, -1);
                }

                // Goes through the property setter, which also enables bttSalvar.
                HouveAlteracao = true;
            }
            else if (AreaForm.Orgao == areaForm)
            {
                // Bodies are removed only from the current header's list, with no manager call.
                // The removal stays in memory until the filing is saved.
                ListaOrgao.Remove(EntidadeOrgaoAtual);
                CarregarCampos(AreaForm.Orgao, this.grdOrgao.LinhaSelecionada);
                LinhaSelecionada(AreaForm.Orgao, this.grdOrgao.LinhaSelecionada);
                if (ListaOrgao.Count == 0)
                {
                    NovoItem(AreaForm.Orgao, true);
                    LinhaSelecionada(AreaForm.Orgao, -1);
                }

                HouveAlteracao = true;
            }
        }
        /// <summary>
        /// Validates nothing itself: the result reflects only controls already recorded in Erros.
        /// Alerts never block.
        /// </summary>
        private bool VerificarErros(AreaForm areaForm)
        {
            try
            {
                return PossuiErros;
            }
            catch
            {
                return PossuiErros;
            }
        }

        /// <summary>
        /// Resets field texts to zero or empty for the chosen areas without changing the contents
        /// of any list.
        /// </summary>
        private void LimparCampos(AreaForm areaForm)
        {
            // Only the on-screen marks are cleared. Erros and Alertas keep their entries, so
            // PossuiErros is unchanged.
            this.ProvedorErro.Clear();
            // With AreaForm.All both branches run: the body grid is reloaded below and the per-body
            // fields are cleared after it.
            if (AreaForm.All == areaForm || AreaForm.Administrador == areaForm)
            {
                cboNumExSo.ResetText();
                // ToString uses the current culture, so a comma-decimal culture writes "0,00".
                // That matches the designer text and reads back as 0 through Convert.ToDecimal in
                // SalvarOffLine.
                mtxtValTotRemuAdmExer.Text = Convert.ToDecimal(0).ToString("0.00");

                // Reloads the body grid from the current header's list.
                CarregarGrid(AreaForm.Orgao);
            }
            if (AreaForm.All == areaForm || AreaForm.Orgao == areaForm)
            {
                cboOrgaoAdministracao.ResetText();
                // The count is written without decimals, while the designer starts the same box at
                // "0,00"; both parse as zero.
                mtxtQuantidadeMembros.Text = "0";
                mtxtValorTotalRemuneracaoOrgao.Text = Convert.ToDecimal(0).ToString("0.00");

                //---SALARIO----//
                mtxtRemuneracaoFixaAnual_SalarioOuProLabore.Text = Convert.ToDecimal(0).ToString("0.00");
                mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.Text = Convert.ToDecimal(0).ToString("0.00");
                mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.Text = Convert.ToDecimal(0).ToString("0.00");
                mtxtRemuneracaoFixaAnual_Outros.Text = Convert.ToDecimal(0).ToString("0.00");
                txtRemuneracaoFixaAnual_DescricaoOutros.Text = string.Empty;

                //----VARIAVEL----//
                mtxtRemuneracaoVariavel_Bonus.Text = Convert.ToDecimal(0).ToString("0.00");
                mtxtRemuneracaoVariavel_ParticipacaoResultado.Text = Convert.ToDecimal(0).ToString("0.00");
                mtxtRemuneracaoVariavel_ParticipacaoReuniao.Text = Convert.ToDecimal(0).ToString("0.00");
                mtxtRemuneracaoVariavel_Comissao.Text = Convert.ToDecimal(0).ToString("0.00");
                mtxtRemuneracaoVariavel_Outros.Text = Convert.ToDecimal(0).ToString("0.00");
                txtRemuneracaoVariavel_DescricaoOutros.Text = string.Empty;

                //OUTROS-BENEFÍCIOS-E-REMUNERAÇÕES---//
                mtxtOutrosBeneficios_PosEmprego.Text = Convert.ToDecimal(0).ToString("0.00");
                mtxtOutrosBeneficios_CessacaoCargo.Text = Convert.ToDecimal(0).ToString("0.00");
                mtxtOutrosBeneficios_BaseadaEmAcoes.Text = Convert.ToDecimal(0).ToString("0.00");

                //--------OBSERVAÇÃO-----------//
                txtObservacao.Text = string.Empty;
            }
        }

        /// <summary>
        /// Moves field values into the current entity. New entities are appended and selected;
        /// existing ones overwrite the recorded row. The grid is then rebuilt and HouveAlteracao
        /// set.
        /// </summary>
        private void SalvarOffLine(AreaForm areaForm)
        {
            if (AreaForm.Administrador == areaForm)
            {
                // When an error is recorded, the click does nothing and no message is shown here.
                if (!VerificarErros(AreaForm.Administrador))
                {
                    if (NovoItem(AreaForm.Administrador))
                    {
                        // Copies the document number into the new header's FormularioReferencia;
                        // SalvarOffLine(Orgao) later reads it back for new bodies.
                        EntidadeAtual = new RemuneracaoReconhecidaAdministradores();
                        EntidadeAtual.FormularioReferencia.Documento.NumeroSequencialDocumento = Convert.ToInt32(Documento.NumeroSequencialDocumento);
                    }
                    // The exercise comes straight from the combo's selected item, and the cast
                    // needs that item to be a DatasExerciciosSociais or null.
                    EntidadeAtual.DatasExerciciosSociais = (DatasExerciciosSociais)cboNumExSo.SelectedItem;
                    // Convert.ToDecimal parses with the current culture and throws FormatException
                    // on text it cannot read, such as an empty box.
                    EntidadeAtual.ValorTotalRemuneracaoAdministradorExercicio = Convert.ToDecimal(mtxtValTotRemuAdmExer.Text);

                    EntidadeOrgaoAtual.QuantidadeMembros = Convert.ToDecimal(mtxtQuantidadeMembros.Text);

                    if (NovoItem(AreaForm.Administrador))
                    {
                        Lista.Add(EntidadeAtual);
                        CarregarGrid(AreaForm.Administrador);
                        this.grdAdministrador.SelecionarItem(Lista.Count - 1);
                        // The row-selected handler is raised by hand so the header fields and body
                        // grid reload for the appended row. Lista.Count - 1 is its index because
                        // grid rows follow Lista order.
                        grdAdministrador_DataGridRowSelected(this.grdAdministrador, new DataGridViewRowStateChangedEventArgs(this.grdAdministrador.DataGridView.Rows[Lista.Count - 1], DataGridViewElementStates.Selected));
                        // Reloads the fields from EntidadeAtual and leaves new-item mode, so the
                        // next save replaces this header.
                        CarregarCampos(AreaForm.Administrador);
                    }
                    else
                    {
                        // Needs a recorded row of 0 or more; -1 would make the BindingList indexer
                        // throw ArgumentOutOfRangeException.
                        Lista[LinhaSelecionada(AreaForm.Administrador)] = EntidadeAtual;
                        CarregarGrid(AreaForm.Administrador);
                        VerificarSeHouveAlteracaoOffLine();
                    }
                    // Re-read from the grid because CarregarGrid rebinds it, so the selected row
                    // may have changed.
                    LinhaSelecionada(AreaForm.Administrador, this.grdAdministrador.LinhaSelecionada);
                    // Marks the filing as changed, which also enables bttSalvar. Nothing is
                    // persisted until that button is used.
                    HouveAlteracao = true;
                }
            }
            else if (AreaForm.Orgao == areaForm)
            {
                // All three checks must pass. With no selection, or with a selected item whose
                // Dominio is null, nothing is saved and nothing is reported.
                if (!VerificarErros(AreaForm.Orgao) && cboOrgaoAdministracao.SelectedItem != null && ((DetalheDominio)cboOrgaoAdministracao.SelectedItem).Dominio != null)
                {
                    if (NovoItem(AreaForm.Orgao))
                    {
                        EntidadeOrgaoAtual = new RemuneracaoReconhecidaOrgao();
                        // These three keys are taken from the header only when the body is
                        // created. Changing the header's exercise later does not update bodies
                        // that already exist.
                        EntidadeOrgaoAtual.RemuneracaoReconhecidaAdministradores = EntidadeAtual.NumeroIdentificacao;
                        EntidadeOrgaoAtual.NumeroExercicioSocial = EntidadeAtual.DatasExerciciosSociais.NumeroExercicioSocial;
                        EntidadeOrgaoAtual.NumeroSequencialDocumento = EntidadeAtual.FormularioReferencia.Documento.NumeroSequencialDocumento;

                    }

                    //--------- ORGÃO DE ADMINISTRAÇÃO -----//
                    EntidadeOrgaoAtual.CodigoOrgaoAdministrador = (long)((DetalheDominio)cboOrgaoAdministracao.SelectedItem).Dominio.CodigoOpcao;
                    // Each amount box is parsed with the current culture. A box that cannot be
                    // read throws FormatException after the earlier fields have already been
                    // written into the entity.
                    EntidadeOrgaoAtual.QuantidadeMembros = Convert.ToDecimal(mtxtQuantidadeMembros.Text);
                    EntidadeOrgaoAtual.ValorTotalRemuneracao = Convert.ToDecimal(mtxtValorTotalRemuneracaoOrgao.Text);

                    //--------- REMUNERAÇÃO FIXA ---------//
                    EntidadeOrgaoAtual.ValorFixoSalario = Convert.ToDecimal(mtxtRemuneracaoFixaAnual_SalarioOuProLabore.Text);
                    EntidadeOrgaoAtual.ValorFixoBeneficios = Convert.ToDecimal(mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.Text);
                    EntidadeOrgaoAtual.ValorFixoParticipacoesComites = Convert.ToDecimal(mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.Text);
                    EntidadeOrgaoAtual.ValorFixoOutros = Convert.ToDecimal(mtxtRemuneracaoFixaAnual_Outros.Text);
                    // Convert.ToString passes the text through, so an empty box stores an empty
                    // string.
                    EntidadeOrgaoAtual.DescricaoOutrasRemuneracoesFixas = Convert.ToString(txtRemuneracaoFixaAnual_DescricaoOutros.Text);

                    //--------- REMUNERAÇÃO VARIAVEL -----------//
                    EntidadeOrgaoAtual.ValorVariavelBonus = Convert.ToDecimal(mtxtRemuneracaoVariavel_Bonus.Text);
                    EntidadeOrgaoAtual.ValorVariavelParticipacaoResultados = Convert.ToDecimal(mtxtRemuneracaoVariavel_ParticipacaoResultado.Text);
                    EntidadeOrgaoAtual.ValorVariavelParticipacoesReunioes = Convert.ToDecimal(mtxtRemuneracaoVariavel_ParticipacaoReuniao.Text);
                    EntidadeOrgaoAtual.ValorVariavelComissoes = Convert.ToDecimal(mtxtRemuneracaoVariavel_Comissao.Text);
                    EntidadeOrgaoAtual.ValorVariavelOutros = Convert.ToDecimal(mtxtRemuneracaoVariavel_Outros.Text);
                    EntidadeOrgaoAtual.DescricaoOutrasRemuneracoesVariaveis = Convert.ToString(txtRemuneracaoVariavel_DescricaoOutros.Text);

                    //--------- OUTROS-BEMEFICIOS-E-REMUNERACOES -------//
                    EntidadeOrgaoAtual.ValorBeneficiosPosEmprego = Convert.ToDecimal(mtxtOutrosBeneficios_PosEmprego.Text);
                    EntidadeOrgaoAtual.ValorBeneficiosCessacaoCargo = Convert.ToDecimal(mtxtOutrosBeneficios_CessacaoCargo.Text);
                    EntidadeOrgaoAtual.ValorBeneficiosBaseadaAcoes = Convert.ToDecimal(mtxtOutrosBeneficios_BaseadaEmAcoes.Text);

                    //---------- OBSERVAÇÃO ------------//
                    EntidadeOrgaoAtual.Observacao = Convert.ToString(txtObservacao.Text);

                    // ADICIONAR A LISTA!!
                    if (NovoItem(AreaForm.Orgao))
                    {
                        // Appended to EntidadeAtual's own body list, not to a separate collection.
                        ListaOrgao.Add(EntidadeOrgaoAtual);
                        CarregarGrid(AreaForm.Orgao);
                        this.grdOrgao.SelecionarItem(ListaOrgao.Count - 1);
                        // Raised by hand as for headers, with ListaOrgao.Count - 1 as the new
                        // body's row.
                        grdOrgao_DataGridRowSelected(this.grdOrgao, new DataGridViewRowStateChangedEventArgs(this.grdOrgao.DataGridView.Rows[ListaOrgao.Count - 1], DataGridViewElementStates.Selected));
                        // Leaves body new-item mode, so the next body save overwrites this one.
                        CarregarCampos(AreaForm.Orgao);

                    }
                    else
                    {
                        // Replaces the body at the recorded row; as with headers, this needs a row
                        // index of 0 or more.
                        ListaOrgao[LinhaSelecionada(AreaForm.Orgao)] = EntidadeOrgaoAtual;
                        CarregarGrid(AreaForm.Orgao);
                        VerificarSeHouveAlteracaoOffLine();
                    }

                    // Re-read from the grid after the rebind above.
                    LinhaSelecionada(AreaForm.Orgao, this.grdOrgao.LinhaSelecionada);

                    HouveAlteracao = true;
                }
            }
        }

        /// <summary>
        /// Only refreshes the body group and save button states; it does not compare any data.
        /// </summary>
        private void VerificarSeHouveAlteracaoOffLine()
        {
            HabilitarDesabilitarControles(this);
        }

        /// <summary>
        /// Overload for warnings.
        /// </summary>
        private void TratarErrorOnLeave(Control controle, Exception ex)
        {
            // Defaults to an alert, which marks the control without blocking saves.
            TratarErrorOnLeave(controle, ex, TipodeExcecao.Aviso);
        }

        /// <summary>
        /// The latest exception for a control replaces any earlier one. A null exception clears the
        /// mark and the Erros entry, but leaves any Alertas entry for that control in place.
        /// </summary>
        private void TratarErrorOnLeave(Control controle, Exception ex, TipodeExcecao tipodeExcecao)
        {
            if (ex == null)
            {
                Erros.Remove(controle);
                ProvedorErro.SetError(controle, string.Empty);
            }
            else
            {
                // Any type other than Erro is stored in Alertas.
                if (tipodeExcecao == TipodeExcecao.Erro)
                {
                    if (Erros.ContainsKey(controle))
                        Erros.Remove(controle);
                    // The old entry is removed first because Dictionary.Add throws on a duplicate
                    // key.
                    Erros.Add(controle, ex);
                }
                else
                {
                    if (Alertas.ContainsKey(controle))
                        Alertas.Remove(controle);
                    Alertas.Add(controle, ex);
                }
                // The exception message is used as a literal key and shown in its translated form.
                ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Returns the fallback for null or for a value whose text is empty. NullToDefault(null, 0)
        /// and NullToDefault("", 0) give 0; NullToDefault("x", 0) gives "x".
        /// </summary>
        private object NullToDefault(object valor, object returnValue)
        {
            if (valor == null) return returnValue;
            else if (valor.ToString() == string.Empty) return returnValue;
            else return valor;
        }

        /// <summary>
        /// Same rule with string.Empty as the fallback, so null becomes "".
        /// </summary>
        private object NullToDefault(object valor)
        {
            // Both delegating branches get string.Empty back, because the fallback is returned for
            // exactly these inputs.
            if (valor == null) return NullToDefault(valor, string.Empty);
            else if (valor.ToString() == string.Empty) return NullToDefault(valor, string.Empty);
            else return valor;
        }
        #endregion



        #endregion

        /// <summary>
        /// Its translated text becomes the exercise column header in ConfigurarGrid.
        /// </summary>
        private MetroFramework.Controls.MetroLabel lblExercicioSocial;
        /// <summary>
        /// Holds DatasExerciciosSociais items bound in CarregarCombos, and is enabled only when
        /// that list has items.
        /// </summary>
        private System.Windows.Forms.ComboBox cboNumExSo;
        private MetroFramework.Controls.MetroLabel lblEscalaMoeda1;
        /// <summary>
        /// Header total, enabled when a header is started or loaded and parsed by
        /// SalvarOffLine(Administrador).
        /// </summary>
        private Apresentacao.Controles.TextBoxValor mtxtValTotRemuAdmExer;
        /// <summary>
        /// Its translated text becomes the header total column header.
        /// </summary>
        private MetroFramework.Controls.MetroLabel lblValTotRemuAdmExer;
        /// <summary>
        /// Its enabled state follows HouveAlteracao.
        /// </summary>
        private Apresentacao.Controles.ButtonPadrao bttSalvar;
        /// <summary>
        /// Parent of every body field and of grdOrgao, so disabling it while the header is new
        /// disables all of them.
        /// </summary>
        private GroupBox grpRemuneracaoPorOrgao;
        /// <summary>
        /// Its button and selection events drive the header half of the form.
        /// </summary>
        private Apresentacao.Controles.GridViewCustomizado grdAdministrador;
        /// <summary>
        /// Its caption is replaced by the currency scale text in ConfigurarScalas.
        /// </summary>
        private GroupBox grpRemuneracoes;
        private GroupBox groupBox4;
        private Apresentacao.Controles.TextBoxValor mtxtRemuneracaoVariavel_Comissao;
        private MetroFramework.Controls.MetroLabel lblRemuneracaoVariavel_Comissao;
        private Apresentacao.Controles.TextBoxValor mtxtRemuneracaoVariavel_ParticipacaoReuniao;
        private MetroFramework.Controls.MetroLabel lblRemuneracaoVariavel_ParticipacaoReuniao;
        private Apresentacao.Controles.TextBoxValor mtxtRemuneracaoVariavel_ParticipacaoResultado;
        private MetroFramework.Controls.MetroLabel lblRemuneracaoVariavel_ParticipacaoResultado;
        private Apresentacao.Controles.TextBoxValor mtxtRemuneracaoVariavel_Bonus;
        private MetroFramework.Controls.MetroLabel lblRemuneracaoVariavel_Bonus;
        private GroupBox groupBox2;
        private MetroFramework.Controls.MetroLabel lblRemuneracaoFixaAnual_Outros;
        private Apresentacao.Controles.TextBoxValor mtxtRemuneracaoFixaAnual_ParticipacaoEmComites;
        private MetroFramework.Controls.MetroLabel lblRemuneracaoFixaAnual_ParticipacaoEmComites;
        private Apresentacao.Controles.TextBoxValor mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos;
        private MetroFramework.Controls.MetroLabel lblRemuneracaoFixaAnual_BeneficiosDiretosIndiretos;
        private Apresentacao.Controles.TextBoxValor mtxtRemuneracaoFixaAnual_SalarioOuProLabore;
        private MetroFramework.Controls.MetroLabel lblRemuneracaoFixaAnual_SalarioOuProLabore;
        /// <summary>
        /// Its text is set to the currency scale by ConfigurarScalas.
        /// </summary>
        private MetroFramework.Controls.MetroLabel lblEscalaMoeda2;
        private Apresentacao.Controles.TextBoxValor mtxtValorTotalRemuneracaoOrgao;
        private MetroFramework.Controls.MetroLabel lblValorTotalRemuneracaoOrgao;
        private MetroFramework.Controls.MetroLabel lblQuantidadeMembros;
        private MetroFramework.Controls.MetroLabel lblOrgaoAdministracao;
        /// <summary>
        /// Holds DetalheDominio items with a blank first entry.
        /// </summary>
        private ComboBox cboOrgaoAdministracao;
        private Apresentacao.Controles.TextBoxValor mtxtRemuneracaoVariavel_Outros;
        private MetroFramework.Controls.MetroLabel lblRemuneracaoVariavel_Outros;
        /// <summary>
        /// Bound to mirrors of the current header's bodies.
        /// </summary>
        private Apresentacao.Controles.GridViewCustomizado grdOrgao;
        private Apresentacao.Controles.TextBoxPadrao txtRemuneracaoVariavel_DescricaoOutros;
        private MetroFramework.Controls.MetroLabel lblRemuneracaoVariavel_DescricaoOutros;
        private Apresentacao.Controles.TextBoxPadrao txtRemuneracaoFixaAnual_DescricaoOutros;
        private MetroFramework.Controls.MetroLabel lblRemuneracaoFixaAnual_DescricaoOutros;
        private GroupBox groupBox5;
        private MetroFramework.Controls.MetroLabel lblOutrosBeneficios_PosEmprego;
        private Apresentacao.Controles.TextBoxValor mtxtOutrosBeneficios_PosEmprego;
        private Apresentacao.Controles.TextBoxValor mtxtOutrosBeneficios_CessacaoCargo;
        private MetroFramework.Controls.MetroLabel lblOutrosBeneficios_CessacaoCargo;
        private Apresentacao.Controles.TextBoxValor mtxtOutrosBeneficios_BaseadaEmAcoes;
        private MetroFramework.Controls.MetroLabel lblOutrosBeneficios_BaseadaEmAcoes;
        /// <summary>
        /// Limited to 4000 characters by the designer, like both description boxes.
        /// </summary>
        private Apresentacao.Controles.TextBoxPadrao txtObservacao;
        private MetroFramework.Controls.MetroLabel lblObservacao;
        private Apresentacao.Controles.TextBoxValor mtxtRemuneracaoFixaAnual_Outros;
        /// <summary>
        /// Read by both SalvarOffLine branches; the header branch writes it into the current body.
        /// </summary>
        private Apresentacao.Controles.TextBoxValor mtxtQuantidadeMembros;

        /// <summary>
        /// Stays null in InitializeComponent, so Dispose goes straight to base.Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls with a Tag set here are the ones ConfigurarLiterais passes to AtualizarLiteral.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblExercicioSocial = new MetroFramework.Controls.MetroLabel();
            this.cboNumExSo = new System.Windows.Forms.ComboBox();
            this.lblEscalaMoeda1 = new MetroFramework.Controls.MetroLabel();
            this.mtxtValTotRemuAdmExer = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblValTotRemuAdmExer = new MetroFramework.Controls.MetroLabel();
            this.bttSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.grpRemuneracaoPorOrgao = new System.Windows.Forms.GroupBox();
            this.mtxtQuantidadeMembros = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.txtObservacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblObservacao = new MetroFramework.Controls.MetroLabel();
            this.grdOrgao = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.lblEscalaMoeda2 = new MetroFramework.Controls.MetroLabel();
            this.mtxtValorTotalRemuneracaoOrgao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblValorTotalRemuneracaoOrgao = new MetroFramework.Controls.MetroLabel();
            this.lblQuantidadeMembros = new MetroFramework.Controls.MetroLabel();
            this.cboOrgaoAdministracao = new System.Windows.Forms.ComboBox();
            this.grpRemuneracoes = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.mtxtOutrosBeneficios_CessacaoCargo = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblOutrosBeneficios_CessacaoCargo = new MetroFramework.Controls.MetroLabel();
            this.mtxtOutrosBeneficios_BaseadaEmAcoes = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblOutrosBeneficios_BaseadaEmAcoes = new MetroFramework.Controls.MetroLabel();
            this.mtxtOutrosBeneficios_PosEmprego = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblOutrosBeneficios_PosEmprego = new MetroFramework.Controls.MetroLabel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtRemuneracaoVariavel_DescricaoOutros = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblRemuneracaoVariavel_DescricaoOutros = new MetroFramework.Controls.MetroLabel();
            this.mtxtRemuneracaoVariavel_Outros = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblRemuneracaoVariavel_Outros = new MetroFramework.Controls.MetroLabel();
            this.mtxtRemuneracaoVariavel_Comissao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblRemuneracaoVariavel_Comissao = new MetroFramework.Controls.MetroLabel();
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblRemuneracaoVariavel_ParticipacaoReuniao = new MetroFramework.Controls.MetroLabel();
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblRemuneracaoVariavel_ParticipacaoResultado = new MetroFramework.Controls.MetroLabel();
            this.mtxtRemuneracaoVariavel_Bonus = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblRemuneracaoVariavel_Bonus = new MetroFramework.Controls.MetroLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtRemuneracaoFixaAnual_DescricaoOutros = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblRemuneracaoFixaAnual_DescricaoOutros = new MetroFramework.Controls.MetroLabel();
            this.mtxtRemuneracaoFixaAnual_Outros = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblRemuneracaoFixaAnual_Outros = new MetroFramework.Controls.MetroLabel();
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblRemuneracaoFixaAnual_ParticipacaoEmComites = new MetroFramework.Controls.MetroLabel();
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblRemuneracaoFixaAnual_BeneficiosDiretosIndiretos = new MetroFramework.Controls.MetroLabel();
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblRemuneracaoFixaAnual_SalarioOuProLabore = new MetroFramework.Controls.MetroLabel();
            this.lblOrgaoAdministracao = new MetroFramework.Controls.MetroLabel();
            this.grdAdministrador = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.grpRemuneracaoPorOrgao.SuspendLayout();
            this.grpRemuneracoes.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();

            // lblExercicioSocial
            // 
            this.lblExercicioSocial.AutoSize = true;
            this.lblExercicioSocial.Location = new System.Drawing.Point(11, 5);
            this.lblExercicioSocial.Name = "lblExercicioSocial";
            this.lblExercicioSocial.Size = new System.Drawing.Size(105, 15);
            this.lblExercicioSocial.TabIndex = 163;
            this.lblExercicioSocial.Tag = "1";
            this.lblExercicioSocial.Text = "EXERCICIO_SOCIAL";
            this.lblExercicioSocial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // cboNumExSo
            // 
            this.cboNumExSo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNumExSo.Enabled = false;
            this.cboNumExSo.FormattingEnabled = true;
            this.cboNumExSo.Location = new System.Drawing.Point(9, 21);
            this.cboNumExSo.Name = "cboNumExSo";
            this.cboNumExSo.Size = new System.Drawing.Size(237, 21);
            this.cboNumExSo.TabIndex = 0;
            this.cboNumExSo.Tag = "";

            // lblEscalaMoeda1
            // 
            this.lblEscalaMoeda1.AutoSize = true;
            this.lblEscalaMoeda1.ForeColor = System.Drawing.Color.Red;
            this.lblEscalaMoeda1.Location = new System.Drawing.Point(421, 5);
            this.lblEscalaMoeda1.Name = "lblEscalaMoeda1";
            this.lblEscalaMoeda1.Size = new System.Drawing.Size(121, 15);
            this.lblEscalaMoeda1.TabIndex = 408;
            this.lblEscalaMoeda1.Tag = "";
            this.lblEscalaMoeda1.Text = "(REAIS_MIL) ou (REAIS)";
            this.lblEscalaMoeda1.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // mtxtValTotRemuAdmExer
            // 
            // 
            // 
            // 
            this.mtxtValTotRemuAdmExer.CasasDecimais = 2;
            // 
            // 
            // 
            this.mtxtValTotRemuAdmExer.CustomButton.Image = null;
            this.mtxtValTotRemuAdmExer.CustomButton.Location = new System.Drawing.Point(220, 2);
            this.mtxtValTotRemuAdmExer.CustomButton.Name = "";
            this.mtxtValTotRemuAdmExer.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValTotRemuAdmExer.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtValTotRemuAdmExer.CustomButton.TabIndex = 1;
            this.mtxtValTotRemuAdmExer.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValTotRemuAdmExer.CustomButton.UseSelectable = true;
            this.mtxtValTotRemuAdmExer.CustomButton.Visible = false;
            this.mtxtValTotRemuAdmExer.Lines = new string[] {
        "0,00"};
            this.mtxtValTotRemuAdmExer.Location = new System.Drawing.Point(252, 21);
            this.mtxtValTotRemuAdmExer.MaxLength = 19;
            this.mtxtValTotRemuAdmExer.Name = "mtxtValTotRemuAdmExer";
            this.mtxtValTotRemuAdmExer.PasswordChar = '\0';
            this.mtxtValTotRemuAdmExer.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValTotRemuAdmExer.SelectedText = "";
            this.mtxtValTotRemuAdmExer.SelectionLength = 0;
            this.mtxtValTotRemuAdmExer.SelectionStart = 0;
            this.mtxtValTotRemuAdmExer.ShortcutsEnabled = true;
            this.mtxtValTotRemuAdmExer.Size = new System.Drawing.Size(238, 20);
            this.mtxtValTotRemuAdmExer.TabIndex = 1;
            this.mtxtValTotRemuAdmExer.Text = "0,00";
            this.mtxtValTotRemuAdmExer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValTotRemuAdmExer.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ComAlteracaoAoDigitar;
            this.mtxtValTotRemuAdmExer.UseSelectable = true;
            this.mtxtValTotRemuAdmExer.ValorMaximo = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.mtxtValTotRemuAdmExer.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtValTotRemuAdmExer.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);

            // lblValTotRemuAdmExer
            // 
            this.lblValTotRemuAdmExer.AutoSize = true;
            this.lblValTotRemuAdmExer.Location = new System.Drawing.Point(249, 5);
            this.lblValTotRemuAdmExer.Name = "lblValTotRemuAdmExer";
            this.lblValTotRemuAdmExer.Size = new System.Drawing.Size(365, 15);
            this.lblValTotRemuAdmExer.TabIndex = 406;
            this.lblValTotRemuAdmExer.Tag = "2";
            this.lblValTotRemuAdmExer.Text = "VALOR_TOTAL_REMUNERACAO_DA_ADMINISTRACAO_NO_EXERcício";
            this.lblValTotRemuAdmExer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // bttSalvar
            // 
            this.bttSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.bttSalvar.ForeColor = System.Drawing.Color.White;
            this.bttSalvar.Location = new System.Drawing.Point(829, 842);
            this.bttSalvar.Name = "bttSalvar";
            this.bttSalvar.Size = new System.Drawing.Size(73, 23);
            this.bttSalvar.TabIndex = 6;
            this.bttSalvar.Tag = "8";
            this.bttSalvar.Text = "SALVAR";
            this.bttSalvar.UseCustomBackColor = true;
            this.bttSalvar.UseCustomForeColor = true;
            this.bttSalvar.UseSelectable = true;
            this.bttSalvar.Click += new System.EventHandler(this.bttSalvar_Click);

            // grpRemuneracaoPorOrgao
            // 
            this.grpRemuneracaoPorOrgao.Controls.Add(this.mtxtQuantidadeMembros);
            this.grpRemuneracaoPorOrgao.Controls.Add(this.txtObservacao);
            this.grpRemuneracaoPorOrgao.Controls.Add(this.lblObservacao);
            this.grpRemuneracaoPorOrgao.Controls.Add(this.grdOrgao);
            this.grpRemuneracaoPorOrgao.Controls.Add(this.lblEscalaMoeda2);
            this.grpRemuneracaoPorOrgao.Controls.Add(this.mtxtValorTotalRemuneracaoOrgao);
            this.grpRemuneracaoPorOrgao.Controls.Add(this.lblValorTotalRemuneracaoOrgao);
            this.grpRemuneracaoPorOrgao.Controls.Add(this.lblQuantidadeMembros);
            this.grpRemuneracaoPorOrgao.Controls.Add(this.cboOrgaoAdministracao);
            this.grpRemuneracaoPorOrgao.Controls.Add(this.grpRemuneracoes);
            this.grpRemuneracaoPorOrgao.Controls.Add(this.lblOrgaoAdministracao);
            this.grpRemuneracaoPorOrgao.Location = new System.Drawing.Point(6, 173);
            this.grpRemuneracaoPorOrgao.Name = "grpRemuneracaoPorOrgao";
            this.grpRemuneracaoPorOrgao.Size = new System.Drawing.Size(903, 663);
            this.grpRemuneracaoPorOrgao.TabIndex = 3;
            this.grpRemuneracaoPorOrgao.TabStop = false;
            this.grpRemuneracaoPorOrgao.Tag = "3";
            this.grpRemuneracaoPorOrgao.Text = "REMUNERACAO_POR_ORGAO";
            // 
            // mtxtQuantidadeMembros
            // 
            // 
            // 
            // 
            this.mtxtQuantidadeMembros.CasasDecimais = 2;
            // 
            // 
            // 
            this.mtxtQuantidadeMembros.CustomButton.Image = null;
            this.mtxtQuantidadeMembros.CustomButton.Location = new System.Drawing.Point(124, 2);
            this.mtxtQuantidadeMembros.CustomButton.Name = "";
            this.mtxtQuantidadeMembros.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtQuantidadeMembros.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtQuantidadeMembros.CustomButton.TabIndex = 1;
            this.mtxtQuantidadeMembros.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtQuantidadeMembros.CustomButton.UseSelectable = true;
            this.mtxtQuantidadeMembros.CustomButton.Visible = false;
            this.mtxtQuantidadeMembros.Lines = new string[] {
        "0,00"};
            this.mtxtQuantidadeMembros.Location = new System.Drawing.Point(298, 31);
            this.mtxtQuantidadeMembros.MaxLength = 19;
            this.mtxtQuantidadeMembros.Name = "mtxtQuantidadeMembros";
            this.mtxtQuantidadeMembros.PasswordChar = '\0';
            this.mtxtQuantidadeMembros.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtQuantidadeMembros.SelectedText = "";
            this.mtxtQuantidadeMembros.SelectionLength = 0;
            this.mtxtQuantidadeMembros.SelectionStart = 0;
            this.mtxtQuantidadeMembros.ShortcutsEnabled = true;
            this.mtxtQuantidadeMembros.Size = new System.Drawing.Size(142, 20);
            this.mtxtQuantidadeMembros.TabIndex = 425;
            this.mtxtQuantidadeMembros.Text = "0,00";
            this.mtxtQuantidadeMembros.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtQuantidadeMembros.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ComAlteracaoAoDigitar;
            this.mtxtQuantidadeMembros.UseSelectable = true;
            this.mtxtQuantidadeMembros.ValorMaximo = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.mtxtQuantidadeMembros.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtQuantidadeMembros.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txtObservacao
            // 
            // 
            // 
            // 
            this.txtObservacao.CustomButton.Image = null;
            this.txtObservacao.CustomButton.Location = new System.Drawing.Point(831, 1);
            this.txtObservacao.CustomButton.Name = "";
            this.txtObservacao.CustomButton.Size = new System.Drawing.Size(51, 51);
            this.txtObservacao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtObservacao.CustomButton.TabIndex = 1;
            this.txtObservacao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtObservacao.CustomButton.UseSelectable = true;
            this.txtObservacao.CustomButton.Visible = false;
            this.txtObservacao.Lines = new string[0];
            this.txtObservacao.Location = new System.Drawing.Point(8, 469);
            this.txtObservacao.MaxLength = 4000;
            this.txtObservacao.Multiline = true;
            this.txtObservacao.Name = "txtObservacao";
            this.txtObservacao.PasswordChar = '\0';
            this.txtObservacao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtObservacao.SelectedText = "";
            this.txtObservacao.SelectionLength = 0;
            this.txtObservacao.SelectionStart = 0;
            this.txtObservacao.ShortcutsEnabled = true;
            this.txtObservacao.Size = new System.Drawing.Size(883, 53);
            this.txtObservacao.TabIndex = 4;
            this.txtObservacao.UseSelectable = true;
            this.txtObservacao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtObservacao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblObservacao
            // 
            this.lblObservacao.AutoSize = true;
            this.lblObservacao.Location = new System.Drawing.Point(7, 452);
            this.lblObservacao.Name = "lblObservacao";
            this.lblObservacao.Size = new System.Drawing.Size(81, 15);
            this.lblObservacao.TabIndex = 424;
            this.lblObservacao.Tag = "7";
            this.lblObservacao.Text = "OBSERVACAO";
            this.lblObservacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grdOrgao
            // 
            this.grdOrgao.BackColor = System.Drawing.Color.Transparent;
            this.grdOrgao.DataGridDataSource = null;
            this.grdOrgao.EstaCarregando = false;
            this.grdOrgao.Location = new System.Drawing.Point(6, 530);
            this.grdOrgao.MensagemErro = "CERTEZA_EXCLUIR";
            this.grdOrgao.Name = "grdOrgao";
            this.grdOrgao.Size = new System.Drawing.Size(885, 127);
            this.grdOrgao.TabIndex = 5;
            this.grdOrgao.TituloMensagemErro = "EXCLUIR_ITEM";
            this.grdOrgao.UseSelectable = true;
            this.grdOrgao.BotaoIncluirClick += new System.EventHandler(this.grdOrgao_BotaoIncluirClick);
            this.grdOrgao.BotaoExcluirClick += new System.EventHandler(this.grdOrgao_BotaoExcluirClick);
            this.grdOrgao.BotaoSalvarClick += new System.EventHandler(this.grdOrgao_BotaoSalvarClick);
            this.grdOrgao.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.grdOrgao_DataGridRowSelected);
            this.grdOrgao.DataGridCellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdOrgao_DataGridCellClick);

            // lblEscalaMoeda2
            // 
            this.lblEscalaMoeda2.AutoSize = true;
            this.lblEscalaMoeda2.ForeColor = System.Drawing.Color.Red;
            this.lblEscalaMoeda2.Location = new System.Drawing.Point(652, 16);
            this.lblEscalaMoeda2.Name = "lblEscalaMoeda2";
            this.lblEscalaMoeda2.Size = new System.Drawing.Size(121, 15);
            this.lblEscalaMoeda2.TabIndex = 414;
            this.lblEscalaMoeda2.Tag = "";
            this.lblEscalaMoeda2.Text = "(REAIS_MIL) ou (REAIS)";
            this.lblEscalaMoeda2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // mtxtValorTotalRemuneracaoOrgao
            // 
            // 
            // 
            // 
            this.mtxtValorTotalRemuneracaoOrgao.CasasDecimais = 2;
            // 
            // 
            // 
            this.mtxtValorTotalRemuneracaoOrgao.CustomButton.Image = null;
            this.mtxtValorTotalRemuneracaoOrgao.CustomButton.Location = new System.Drawing.Point(220, 2);
            this.mtxtValorTotalRemuneracaoOrgao.CustomButton.Name = "";
            this.mtxtValorTotalRemuneracaoOrgao.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValorTotalRemuneracaoOrgao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtValorTotalRemuneracaoOrgao.CustomButton.TabIndex = 1;
            this.mtxtValorTotalRemuneracaoOrgao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValorTotalRemuneracaoOrgao.CustomButton.UseSelectable = true;
            this.mtxtValorTotalRemuneracaoOrgao.CustomButton.Visible = false;
            this.mtxtValorTotalRemuneracaoOrgao.Lines = new string[] {
        "0,00"};
            this.mtxtValorTotalRemuneracaoOrgao.Location = new System.Drawing.Point(483, 32);
            this.mtxtValorTotalRemuneracaoOrgao.MaxLength = 19;
            this.mtxtValorTotalRemuneracaoOrgao.Name = "mtxtValorTotalRemuneracaoOrgao";
            this.mtxtValorTotalRemuneracaoOrgao.PasswordChar = '\0';
            this.mtxtValorTotalRemuneracaoOrgao.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValorTotalRemuneracaoOrgao.SelectedText = "";
            this.mtxtValorTotalRemuneracaoOrgao.SelectionLength = 0;
            this.mtxtValorTotalRemuneracaoOrgao.SelectionStart = 0;
            this.mtxtValorTotalRemuneracaoOrgao.ShortcutsEnabled = true;
            this.mtxtValorTotalRemuneracaoOrgao.Size = new System.Drawing.Size(238, 20);
            this.mtxtValorTotalRemuneracaoOrgao.TabIndex = 2;
            this.mtxtValorTotalRemuneracaoOrgao.Text = "0,00";
            this.mtxtValorTotalRemuneracaoOrgao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorTotalRemuneracaoOrgao.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ComAlteracaoAoDigitar;
            this.mtxtValorTotalRemuneracaoOrgao.UseSelectable = true;
            this.mtxtValorTotalRemuneracaoOrgao.ValorMaximo = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.mtxtValorTotalRemuneracaoOrgao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtValorTotalRemuneracaoOrgao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblValorTotalRemuneracaoOrgao
            // 
            this.lblValorTotalRemuneracaoOrgao.AutoSize = true;
            this.lblValorTotalRemuneracaoOrgao.Location = new System.Drawing.Point(480, 16);
            this.lblValorTotalRemuneracaoOrgao.Name = "lblValorTotalRemuneracaoOrgao";
            this.lblValorTotalRemuneracaoOrgao.Size = new System.Drawing.Size(240, 15);
            this.lblValorTotalRemuneracaoOrgao.TabIndex = 412;
            this.lblValorTotalRemuneracaoOrgao.Tag = "3_3";
            this.lblValorTotalRemuneracaoOrgao.Text = "VALOR_TOTAL_REMUNERACAO_DO_ORGAO";
            this.lblValorTotalRemuneracaoOrgao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblQuantidadeMembros
            // 
            this.lblQuantidadeMembros.AutoSize = true;
            this.lblQuantidadeMembros.Location = new System.Drawing.Point(298, 12);
            this.lblQuantidadeMembros.Name = "lblQuantidadeMembros";
            this.lblQuantidadeMembros.Size = new System.Drawing.Size(134, 15);
            this.lblQuantidadeMembros.TabIndex = 411;
            this.lblQuantidadeMembros.Tag = "3_2";
            this.lblQuantidadeMembros.Text = "NÚMERO_DE_MEMBROS";
            this.lblQuantidadeMembros.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboOrgaoAdministracao
            // 
            this.cboOrgaoAdministracao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrgaoAdministracao.Enabled = false;
            this.cboOrgaoAdministracao.FormattingEnabled = true;
            this.cboOrgaoAdministracao.Location = new System.Drawing.Point(9, 32);
            this.cboOrgaoAdministracao.Name = "cboOrgaoAdministracao";
            this.cboOrgaoAdministracao.Size = new System.Drawing.Size(237, 21);
            this.cboOrgaoAdministracao.TabIndex = 0;
            // 
            // grpRemuneracoes
            // 
            this.grpRemuneracoes.Controls.Add(this.groupBox5);
            this.grpRemuneracoes.Controls.Add(this.groupBox4);
            this.grpRemuneracoes.Controls.Add(this.groupBox2);
            this.grpRemuneracoes.Location = new System.Drawing.Point(9, 59);
            this.grpRemuneracoes.Name = "grpRemuneracoes";
            this.grpRemuneracoes.Size = new System.Drawing.Size(888, 385);
            this.grpRemuneracoes.TabIndex = 3;
            this.grpRemuneracoes.TabStop = false;
            this.grpRemuneracoes.Text = "(REAIS_MIL) ou (REAIS)";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.mtxtOutrosBeneficios_CessacaoCargo);
            this.groupBox5.Controls.Add(this.lblOutrosBeneficios_CessacaoCargo);
            this.groupBox5.Controls.Add(this.mtxtOutrosBeneficios_BaseadaEmAcoes);
            this.groupBox5.Controls.Add(this.lblOutrosBeneficios_BaseadaEmAcoes);
            this.groupBox5.Controls.Add(this.mtxtOutrosBeneficios_PosEmprego);
            this.groupBox5.Controls.Add(this.lblOutrosBeneficios_PosEmprego);
            this.groupBox5.Location = new System.Drawing.Point(7, 322);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(881, 58);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Tag = "6";
            this.groupBox5.Text = "OUTROS_BENEFICIOS/REMUNERACOES";
            // 
            // mtxtOutrosBeneficios_CessacaoCargo
            // 
            // 
            // 
            // 
            this.mtxtOutrosBeneficios_CessacaoCargo.CasasDecimais = 2;
            // 
            // 
            // 
            this.mtxtOutrosBeneficios_CessacaoCargo.CustomButton.Image = null;
            this.mtxtOutrosBeneficios_CessacaoCargo.CustomButton.Location = new System.Drawing.Point(195, 2);
            this.mtxtOutrosBeneficios_CessacaoCargo.CustomButton.Name = "";
            this.mtxtOutrosBeneficios_CessacaoCargo.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtOutrosBeneficios_CessacaoCargo.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtOutrosBeneficios_CessacaoCargo.CustomButton.TabIndex = 1;
            this.mtxtOutrosBeneficios_CessacaoCargo.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtOutrosBeneficios_CessacaoCargo.CustomButton.UseSelectable = true;
            this.mtxtOutrosBeneficios_CessacaoCargo.CustomButton.Visible = false;
            this.mtxtOutrosBeneficios_CessacaoCargo.Lines = new string[] {
        "0,00"};
            this.mtxtOutrosBeneficios_CessacaoCargo.Location = new System.Drawing.Point(329, 30);
            this.mtxtOutrosBeneficios_CessacaoCargo.MaxLength = 19;
            this.mtxtOutrosBeneficios_CessacaoCargo.Name = "mtxtOutrosBeneficios_CessacaoCargo";
            this.mtxtOutrosBeneficios_CessacaoCargo.PasswordChar = '\0';
            this.mtxtOutrosBeneficios_CessacaoCargo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtOutrosBeneficios_CessacaoCargo.SelectedText = "";
            this.mtxtOutrosBeneficios_CessacaoCargo.SelectionLength = 0;
            this.mtxtOutrosBeneficios_CessacaoCargo.SelectionStart = 0;
            this.mtxtOutrosBeneficios_CessacaoCargo.ShortcutsEnabled = true;
            this.mtxtOutrosBeneficios_CessacaoCargo.Size = new System.Drawing.Size(213, 20);
            this.mtxtOutrosBeneficios_CessacaoCargo.TabIndex = 1;
            this.mtxtOutrosBeneficios_CessacaoCargo.Text = "0,00";
            this.mtxtOutrosBeneficios_CessacaoCargo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtOutrosBeneficios_CessacaoCargo.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ComAlteracaoAoDigitar;
            this.mtxtOutrosBeneficios_CessacaoCargo.UseSelectable = true;
            this.mtxtOutrosBeneficios_CessacaoCargo.ValorMaximo = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.mtxtOutrosBeneficios_CessacaoCargo.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtOutrosBeneficios_CessacaoCargo.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblOutrosBeneficios_CessacaoCargo
            // 
            this.lblOutrosBeneficios_CessacaoCargo.AutoSize = true;
            this.lblOutrosBeneficios_CessacaoCargo.Location = new System.Drawing.Point(326, 12);
            this.lblOutrosBeneficios_CessacaoCargo.Name = "lblOutrosBeneficios_CessacaoCargo";
            this.lblOutrosBeneficios_CessacaoCargo.Size = new System.Drawing.Size(219, 15);
            this.lblOutrosBeneficios_CessacaoCargo.TabIndex = 432;
            this.lblOutrosBeneficios_CessacaoCargo.Tag = "6_2";
            this.lblOutrosBeneficios_CessacaoCargo.Text = "BENEFICO_PELA_CESSACAO_DO_CARGO";
            this.lblOutrosBeneficios_CessacaoCargo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtOutrosBeneficios_BaseadaEmAcoes
            // 
            // 
            // 
            // 
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.CasasDecimais = 2;
            // 
            // 
            // 
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.CustomButton.Image = null;
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.CustomButton.Location = new System.Drawing.Point(195, 2);
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.CustomButton.Name = "";
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.CustomButton.TabIndex = 1;
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.CustomButton.UseSelectable = true;
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.CustomButton.Visible = false;
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.Lines = new string[] {
        "0,00"};
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.Location = new System.Drawing.Point(660, 30);
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.MaxLength = 19;
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.Name = "mtxtOutrosBeneficios_BaseadaEmAcoes";
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.PasswordChar = '\0';
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.SelectedText = "";
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.SelectionLength = 0;
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.SelectionStart = 0;
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.ShortcutsEnabled = true;
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.Size = new System.Drawing.Size(213, 20);
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.TabIndex = 2;
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.Text = "0,00";
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ComAlteracaoAoDigitar;
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.UseSelectable = true;
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.ValorMaximo = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblOutrosBeneficios_BaseadaEmAcoes
            // 
            this.lblOutrosBeneficios_BaseadaEmAcoes.AutoSize = true;
            this.lblOutrosBeneficios_BaseadaEmAcoes.Location = new System.Drawing.Point(657, 13);
            this.lblOutrosBeneficios_BaseadaEmAcoes.Name = "lblOutrosBeneficios_BaseadaEmAcoes";
            this.lblOutrosBeneficios_BaseadaEmAcoes.Size = new System.Drawing.Size(210, 15);
            this.lblOutrosBeneficios_BaseadaEmAcoes.TabIndex = 428;
            this.lblOutrosBeneficios_BaseadaEmAcoes.Tag = "6_3";
            this.lblOutrosBeneficios_BaseadaEmAcoes.Text = "REMUNERACAO_BASEADA_EM_ACOES";
            this.lblOutrosBeneficios_BaseadaEmAcoes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtOutrosBeneficios_PosEmprego
            // 
            // 
            // 
            // 
            this.mtxtOutrosBeneficios_PosEmprego.CasasDecimais = 2;
            // 
            // 
            // 
            this.mtxtOutrosBeneficios_PosEmprego.CustomButton.Image = null;
            this.mtxtOutrosBeneficios_PosEmprego.CustomButton.Location = new System.Drawing.Point(195, 2);
            this.mtxtOutrosBeneficios_PosEmprego.CustomButton.Name = "";
            this.mtxtOutrosBeneficios_PosEmprego.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtOutrosBeneficios_PosEmprego.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtOutrosBeneficios_PosEmprego.CustomButton.TabIndex = 1;
            this.mtxtOutrosBeneficios_PosEmprego.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtOutrosBeneficios_PosEmprego.CustomButton.UseSelectable = true;
            this.mtxtOutrosBeneficios_PosEmprego.CustomButton.Visible = false;
            this.mtxtOutrosBeneficios_PosEmprego.Lines = new string[] {
        "0,00"};
            this.mtxtOutrosBeneficios_PosEmprego.Location = new System.Drawing.Point(9, 30);
            this.mtxtOutrosBeneficios_PosEmprego.MaxLength = 19;
            this.mtxtOutrosBeneficios_PosEmprego.Name = "mtxtOutrosBeneficios_PosEmprego";
            this.mtxtOutrosBeneficios_PosEmprego.PasswordChar = '\0';
            this.mtxtOutrosBeneficios_PosEmprego.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtOutrosBeneficios_PosEmprego.SelectedText = "";
            this.mtxtOutrosBeneficios_PosEmprego.SelectionLength = 0;
            this.mtxtOutrosBeneficios_PosEmprego.SelectionStart = 0;
            this.mtxtOutrosBeneficios_PosEmprego.ShortcutsEnabled = true;
            this.mtxtOutrosBeneficios_PosEmprego.Size = new System.Drawing.Size(213, 20);
            this.mtxtOutrosBeneficios_PosEmprego.TabIndex = 0;
            this.mtxtOutrosBeneficios_PosEmprego.Text = "0,00";
            this.mtxtOutrosBeneficios_PosEmprego.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtOutrosBeneficios_PosEmprego.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ComAlteracaoAoDigitar;
            this.mtxtOutrosBeneficios_PosEmprego.UseSelectable = true;
            this.mtxtOutrosBeneficios_PosEmprego.ValorMaximo = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.mtxtOutrosBeneficios_PosEmprego.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtOutrosBeneficios_PosEmprego.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblOutrosBeneficios_PosEmprego
            // 
            this.lblOutrosBeneficios_PosEmprego.AutoSize = true;
            this.lblOutrosBeneficios_PosEmprego.Location = new System.Drawing.Point(6, 13);
            this.lblOutrosBeneficios_PosEmprego.Name = "lblOutrosBeneficios_PosEmprego";
            this.lblOutrosBeneficios_PosEmprego.Size = new System.Drawing.Size(148, 15);
            this.lblOutrosBeneficios_PosEmprego.TabIndex = 420;
            this.lblOutrosBeneficios_PosEmprego.Tag = "6_1";
            this.lblOutrosBeneficios_PosEmprego.Text = "BENEFICIO_POS-EMPREGO";
            this.lblOutrosBeneficios_PosEmprego.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtRemuneracaoVariavel_DescricaoOutros);
            this.groupBox4.Controls.Add(this.lblRemuneracaoVariavel_DescricaoOutros);
            this.groupBox4.Controls.Add(this.mtxtRemuneracaoVariavel_Outros);
            this.groupBox4.Controls.Add(this.lblRemuneracaoVariavel_Outros);
            this.groupBox4.Controls.Add(this.mtxtRemuneracaoVariavel_Comissao);
            this.groupBox4.Controls.Add(this.lblRemuneracaoVariavel_Comissao);
            this.groupBox4.Controls.Add(this.mtxtRemuneracaoVariavel_ParticipacaoReuniao);
            this.groupBox4.Controls.Add(this.lblRemuneracaoVariavel_ParticipacaoReuniao);
            this.groupBox4.Controls.Add(this.mtxtRemuneracaoVariavel_ParticipacaoResultado);
            this.groupBox4.Controls.Add(this.lblRemuneracaoVariavel_ParticipacaoResultado);
            this.groupBox4.Controls.Add(this.mtxtRemuneracaoVariavel_Bonus);
            this.groupBox4.Controls.Add(this.lblRemuneracaoVariavel_Bonus);
            this.groupBox4.Location = new System.Drawing.Point(6, 168);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(875, 145);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Tag = "5";
            this.groupBox4.Text = "REMUNERAção_V·RIAVEL";
            // 
            // txtRemuneracaoVariavel_DescricaoOutros
            // 
            // 
            // 
            // 
            this.txtRemuneracaoVariavel_DescricaoOutros.CustomButton.Image = null;
            this.txtRemuneracaoVariavel_DescricaoOutros.CustomButton.Location = new System.Drawing.Point(340, 1);
            this.txtRemuneracaoVariavel_DescricaoOutros.CustomButton.Name = "";
            this.txtRemuneracaoVariavel_DescricaoOutros.CustomButton.Size = new System.Drawing.Size(101, 101);
            this.txtRemuneracaoVariavel_DescricaoOutros.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtRemuneracaoVariavel_DescricaoOutros.CustomButton.TabIndex = 1;
            this.txtRemuneracaoVariavel_DescricaoOutros.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtRemuneracaoVariavel_DescricaoOutros.CustomButton.UseSelectable = true;
            this.txtRemuneracaoVariavel_DescricaoOutros.CustomButton.Visible = false;
            this.txtRemuneracaoVariavel_DescricaoOutros.Lines = new string[0];
            this.txtRemuneracaoVariavel_DescricaoOutros.Location = new System.Drawing.Point(420, 36);
            this.txtRemuneracaoVariavel_DescricaoOutros.MaxLength = 4000;
            this.txtRemuneracaoVariavel_DescricaoOutros.Multiline = true;
            this.txtRemuneracaoVariavel_DescricaoOutros.Name = "txtRemuneracaoVariavel_DescricaoOutros";
            this.txtRemuneracaoVariavel_DescricaoOutros.PasswordChar = '\0';
            this.txtRemuneracaoVariavel_DescricaoOutros.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRemuneracaoVariavel_DescricaoOutros.SelectedText = "";
            this.txtRemuneracaoVariavel_DescricaoOutros.SelectionLength = 0;
            this.txtRemuneracaoVariavel_DescricaoOutros.SelectionStart = 0;
            this.txtRemuneracaoVariavel_DescricaoOutros.ShortcutsEnabled = true;
            this.txtRemuneracaoVariavel_DescricaoOutros.Size = new System.Drawing.Size(442, 103);
            this.txtRemuneracaoVariavel_DescricaoOutros.TabIndex = 5;
            this.txtRemuneracaoVariavel_DescricaoOutros.UseSelectable = true;
            this.txtRemuneracaoVariavel_DescricaoOutros.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtRemuneracaoVariavel_DescricaoOutros.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblRemuneracaoVariavel_DescricaoOutros
            // 
            this.lblRemuneracaoVariavel_DescricaoOutros.AutoSize = true;
            this.lblRemuneracaoVariavel_DescricaoOutros.Location = new System.Drawing.Point(418, 19);
            this.lblRemuneracaoVariavel_DescricaoOutros.Name = "lblRemuneracaoVariavel_DescricaoOutros";
            this.lblRemuneracaoVariavel_DescricaoOutros.Size = new System.Drawing.Size(250, 15);
            this.lblRemuneracaoVariavel_DescricaoOutros.TabIndex = 432;
            this.lblRemuneracaoVariavel_DescricaoOutros.Tag = "5_6";
            this.lblRemuneracaoVariavel_DescricaoOutros.Text = "DESCRIção_OUTRAS_REMUNERAção_V·RIAVEL";
            this.lblRemuneracaoVariavel_DescricaoOutros.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtRemuneracaoVariavel_Outros
            // 
            // 
            // 
            // 
            this.mtxtRemuneracaoVariavel_Outros.CasasDecimais = 2;
            // 
            // 
            // 
            this.mtxtRemuneracaoVariavel_Outros.CustomButton.Image = null;
            this.mtxtRemuneracaoVariavel_Outros.CustomButton.Location = new System.Drawing.Point(150, 2);
            this.mtxtRemuneracaoVariavel_Outros.CustomButton.Name = "";
            this.mtxtRemuneracaoVariavel_Outros.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtRemuneracaoVariavel_Outros.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtRemuneracaoVariavel_Outros.CustomButton.TabIndex = 1;
            this.mtxtRemuneracaoVariavel_Outros.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtRemuneracaoVariavel_Outros.CustomButton.UseSelectable = true;
            this.mtxtRemuneracaoVariavel_Outros.CustomButton.Visible = false;
            this.mtxtRemuneracaoVariavel_Outros.Lines = new string[] {
        "0,00"};
            this.mtxtRemuneracaoVariavel_Outros.Location = new System.Drawing.Point(9, 114);
            this.mtxtRemuneracaoVariavel_Outros.MaxLength = 19;
            this.mtxtRemuneracaoVariavel_Outros.Name = "mtxtRemuneracaoVariavel_Outros";
            this.mtxtRemuneracaoVariavel_Outros.PasswordChar = '\0';
            this.mtxtRemuneracaoVariavel_Outros.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtRemuneracaoVariavel_Outros.SelectedText = "";
            this.mtxtRemuneracaoVariavel_Outros.SelectionLength = 0;
            this.mtxtRemuneracaoVariavel_Outros.SelectionStart = 0;
            this.mtxtRemuneracaoVariavel_Outros.ShortcutsEnabled = true;
            this.mtxtRemuneracaoVariavel_Outros.Size = new System.Drawing.Size(168, 20);
            this.mtxtRemuneracaoVariavel_Outros.TabIndex = 4;
            this.mtxtRemuneracaoVariavel_Outros.Text = "0,00";
            this.mtxtRemuneracaoVariavel_Outros.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtRemuneracaoVariavel_Outros.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ComAlteracaoAoDigitar;
            this.mtxtRemuneracaoVariavel_Outros.UseSelectable = true;
            this.mtxtRemuneracaoVariavel_Outros.ValorMaximo = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.mtxtRemuneracaoVariavel_Outros.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtRemuneracaoVariavel_Outros.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblRemuneracaoVariavel_Outros
            // 
            this.lblRemuneracaoVariavel_Outros.AutoSize = true;
            this.lblRemuneracaoVariavel_Outros.Location = new System.Drawing.Point(6, 98);
            this.lblRemuneracaoVariavel_Outros.Name = "lblRemuneracaoVariavel_Outros";
            this.lblRemuneracaoVariavel_Outros.Size = new System.Drawing.Size(52, 15);
            this.lblRemuneracaoVariavel_Outros.TabIndex = 395;
            this.lblRemuneracaoVariavel_Outros.Tag = "5_5";
            this.lblRemuneracaoVariavel_Outros.Text = "OUTROS";
            this.lblRemuneracaoVariavel_Outros.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtRemuneracaoVariavel_Comissao
            // 
            // 
            // 
            // 
            this.mtxtRemuneracaoVariavel_Comissao.CasasDecimais = 2;
            // 
            // 
            // 
            this.mtxtRemuneracaoVariavel_Comissao.CustomButton.Image = null;
            this.mtxtRemuneracaoVariavel_Comissao.CustomButton.Location = new System.Drawing.Point(150, 2);
            this.mtxtRemuneracaoVariavel_Comissao.CustomButton.Name = "";
            this.mtxtRemuneracaoVariavel_Comissao.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtRemuneracaoVariavel_Comissao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtRemuneracaoVariavel_Comissao.CustomButton.TabIndex = 1;
            this.mtxtRemuneracaoVariavel_Comissao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtRemuneracaoVariavel_Comissao.CustomButton.UseSelectable = true;
            this.mtxtRemuneracaoVariavel_Comissao.CustomButton.Visible = false;
            this.mtxtRemuneracaoVariavel_Comissao.Lines = new string[] {
        "0,00"};
            this.mtxtRemuneracaoVariavel_Comissao.Location = new System.Drawing.Point(218, 75);
            this.mtxtRemuneracaoVariavel_Comissao.MaxLength = 19;
            this.mtxtRemuneracaoVariavel_Comissao.Name = "mtxtRemuneracaoVariavel_Comissao";
            this.mtxtRemuneracaoVariavel_Comissao.PasswordChar = '\0';
            this.mtxtRemuneracaoVariavel_Comissao.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtRemuneracaoVariavel_Comissao.SelectedText = "";
            this.mtxtRemuneracaoVariavel_Comissao.SelectionLength = 0;
            this.mtxtRemuneracaoVariavel_Comissao.SelectionStart = 0;
            this.mtxtRemuneracaoVariavel_Comissao.ShortcutsEnabled = true;
            this.mtxtRemuneracaoVariavel_Comissao.Size = new System.Drawing.Size(168, 20);
            this.mtxtRemuneracaoVariavel_Comissao.TabIndex = 3;
            this.mtxtRemuneracaoVariavel_Comissao.Text = "0,00";
            this.mtxtRemuneracaoVariavel_Comissao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtRemuneracaoVariavel_Comissao.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ComAlteracaoAoDigitar;
            this.mtxtRemuneracaoVariavel_Comissao.UseSelectable = true;
            this.mtxtRemuneracaoVariavel_Comissao.ValorMaximo = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.mtxtRemuneracaoVariavel_Comissao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtRemuneracaoVariavel_Comissao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblRemuneracaoVariavel_Comissao
            // 
            this.lblRemuneracaoVariavel_Comissao.AutoSize = true;
            this.lblRemuneracaoVariavel_Comissao.Location = new System.Drawing.Point(219, 59);
            this.lblRemuneracaoVariavel_Comissao.Name = "lblRemuneracaoVariavel_Comissao";
            this.lblRemuneracaoVariavel_Comissao.Size = new System.Drawing.Size(67, 15);
            this.lblRemuneracaoVariavel_Comissao.TabIndex = 393;
            this.lblRemuneracaoVariavel_Comissao.Tag = "5_4";
            this.lblRemuneracaoVariavel_Comissao.Text = "COMISSÕES";
            this.lblRemuneracaoVariavel_Comissao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtRemuneracaoVariavel_ParticipacaoReuniao
            // 
            // 
            // 
            // 
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.CasasDecimais = 2;
            // 
            // 
            // 
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.CustomButton.Image = null;
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.CustomButton.Location = new System.Drawing.Point(150, 2);
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.CustomButton.Name = "";
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.CustomButton.TabIndex = 1;
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.CustomButton.UseSelectable = true;
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.CustomButton.Visible = false;
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.Lines = new string[] {
        "0,00"};
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.Location = new System.Drawing.Point(9, 75);
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.MaxLength = 19;
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.Name = "mtxtRemuneracaoVariavel_ParticipacaoReuniao";
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.PasswordChar = '\0';
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.SelectedText = "";
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.SelectionLength = 0;
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.SelectionStart = 0;
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.ShortcutsEnabled = true;
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.Size = new System.Drawing.Size(168, 20);
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.TabIndex = 2;
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.Text = "0,00";
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ComAlteracaoAoDigitar;
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.UseSelectable = true;
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.ValorMaximo = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblRemuneracaoVariavel_ParticipacaoReuniao
            // 
            this.lblRemuneracaoVariavel_ParticipacaoReuniao.AutoSize = true;
            this.lblRemuneracaoVariavel_ParticipacaoReuniao.Location = new System.Drawing.Point(6, 59);
            this.lblRemuneracaoVariavel_ParticipacaoReuniao.Name = "lblRemuneracaoVariavel_ParticipacaoReuniao";
            this.lblRemuneracaoVariavel_ParticipacaoReuniao.Size = new System.Drawing.Size(146, 15);
            this.lblRemuneracaoVariavel_ParticipacaoReuniao.TabIndex = 391;
            this.lblRemuneracaoVariavel_ParticipacaoReuniao.Tag = "5_3";
            this.lblRemuneracaoVariavel_ParticipacaoReuniao.Text = "PARTICIPAÇÕES_REUNIÕES";
            this.lblRemuneracaoVariavel_ParticipacaoReuniao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtRemuneracaoVariavel_ParticipacaoResultado
            // 
            // 
            // 
            // 
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.CasasDecimais = 2;
            // 
            // 
            // 
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.CustomButton.Image = null;
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.CustomButton.Location = new System.Drawing.Point(150, 2);
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.CustomButton.Name = "";
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.CustomButton.TabIndex = 1;
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.CustomButton.UseSelectable = true;
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.CustomButton.Visible = false;
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.Lines = new string[] {
        "0,00"};
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.Location = new System.Drawing.Point(218, 36);
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.MaxLength = 19;
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.Name = "mtxtRemuneracaoVariavel_ParticipacaoResultado";
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.PasswordChar = '\0';
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.SelectedText = "";
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.SelectionLength = 0;
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.SelectionStart = 0;
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.ShortcutsEnabled = true;
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.Size = new System.Drawing.Size(168, 20);
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.TabIndex = 1;
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.Text = "0,00";
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ComAlteracaoAoDigitar;
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.UseSelectable = true;
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.ValorMaximo = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblRemuneracaoVariavel_ParticipacaoResultado
            // 
            this.lblRemuneracaoVariavel_ParticipacaoResultado.AutoSize = true;
            this.lblRemuneracaoVariavel_ParticipacaoResultado.Location = new System.Drawing.Point(218, 20);
            this.lblRemuneracaoVariavel_ParticipacaoResultado.Name = "lblRemuneracaoVariavel_ParticipacaoResultado";
            this.lblRemuneracaoVariavel_ParticipacaoResultado.Size = new System.Drawing.Size(155, 15);
            this.lblRemuneracaoVariavel_ParticipacaoResultado.TabIndex = 389;
            this.lblRemuneracaoVariavel_ParticipacaoResultado.Tag = "5_2";
            this.lblRemuneracaoVariavel_ParticipacaoResultado.Text = "PARTICIPAção_RESULTADOS";
            this.lblRemuneracaoVariavel_ParticipacaoResultado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtRemuneracaoVariavel_Bonus
            // 
            // 
            // 
            // 
            this.mtxtRemuneracaoVariavel_Bonus.CasasDecimais = 2;
            // 
            // 
            // 
            this.mtxtRemuneracaoVariavel_Bonus.CustomButton.Image = null;
            this.mtxtRemuneracaoVariavel_Bonus.CustomButton.Location = new System.Drawing.Point(150, 2);
            this.mtxtRemuneracaoVariavel_Bonus.CustomButton.Name = "";
            this.mtxtRemuneracaoVariavel_Bonus.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtRemuneracaoVariavel_Bonus.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtRemuneracaoVariavel_Bonus.CustomButton.TabIndex = 1;
            this.mtxtRemuneracaoVariavel_Bonus.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtRemuneracaoVariavel_Bonus.CustomButton.UseSelectable = true;
            this.mtxtRemuneracaoVariavel_Bonus.CustomButton.Visible = false;
            this.mtxtRemuneracaoVariavel_Bonus.Lines = new string[] {
        "0,00"};
            this.mtxtRemuneracaoVariavel_Bonus.Location = new System.Drawing.Point(9, 36);
            this.mtxtRemuneracaoVariavel_Bonus.MaxLength = 19;
            this.mtxtRemuneracaoVariavel_Bonus.Name = "mtxtRemuneracaoVariavel_Bonus";
            this.mtxtRemuneracaoVariavel_Bonus.PasswordChar = '\0';
            this.mtxtRemuneracaoVariavel_Bonus.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtRemuneracaoVariavel_Bonus.SelectedText = "";
            this.mtxtRemuneracaoVariavel_Bonus.SelectionLength = 0;
            this.mtxtRemuneracaoVariavel_Bonus.SelectionStart = 0;
            this.mtxtRemuneracaoVariavel_Bonus.ShortcutsEnabled = true;
            this.mtxtRemuneracaoVariavel_Bonus.Size = new System.Drawing.Size(168, 20);
            this.mtxtRemuneracaoVariavel_Bonus.TabIndex = 0;
            this.mtxtRemuneracaoVariavel_Bonus.Text = "0,00";
            this.mtxtRemuneracaoVariavel_Bonus.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtRemuneracaoVariavel_Bonus.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ComAlteracaoAoDigitar;
            this.mtxtRemuneracaoVariavel_Bonus.UseSelectable = true;
            this.mtxtRemuneracaoVariavel_Bonus.ValorMaximo = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.mtxtRemuneracaoVariavel_Bonus.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtRemuneracaoVariavel_Bonus.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblRemuneracaoVariavel_Bonus
            // 
            this.lblRemuneracaoVariavel_Bonus.AutoSize = true;
            this.lblRemuneracaoVariavel_Bonus.Location = new System.Drawing.Point(6, 20);
            this.lblRemuneracaoVariavel_Bonus.Name = "lblRemuneracaoVariavel_Bonus";
            this.lblRemuneracaoVariavel_Bonus.Size = new System.Drawing.Size(44, 15);
            this.lblRemuneracaoVariavel_Bonus.TabIndex = 387;
            this.lblRemuneracaoVariavel_Bonus.Tag = "5_1";
            this.lblRemuneracaoVariavel_Bonus.Text = "BÔNUS";
            this.lblRemuneracaoVariavel_Bonus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtRemuneracaoFixaAnual_DescricaoOutros);
            this.groupBox2.Controls.Add(this.lblRemuneracaoFixaAnual_DescricaoOutros);
            this.groupBox2.Controls.Add(this.mtxtRemuneracaoFixaAnual_Outros);
            this.groupBox2.Controls.Add(this.lblRemuneracaoFixaAnual_Outros);
            this.groupBox2.Controls.Add(this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites);
            this.groupBox2.Controls.Add(this.lblRemuneracaoFixaAnual_ParticipacaoEmComites);
            this.groupBox2.Controls.Add(this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos);
            this.groupBox2.Controls.Add(this.lblRemuneracaoFixaAnual_BeneficiosDiretosIndiretos);
            this.groupBox2.Controls.Add(this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore);
            this.groupBox2.Controls.Add(this.lblRemuneracaoFixaAnual_SalarioOuProLabore);
            this.groupBox2.Location = new System.Drawing.Point(7, 19);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(873, 144);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Tag = "4";
            this.groupBox2.Text = "REMUNERAção_FIXA_ANUAL";
            // 
            // txtRemuneracaoFixaAnual_DescricaoOutros
            // 
            // 
            // 
            // 
            this.txtRemuneracaoFixaAnual_DescricaoOutros.CustomButton.Image = null;
            this.txtRemuneracaoFixaAnual_DescricaoOutros.CustomButton.Location = new System.Drawing.Point(340, 1);
            this.txtRemuneracaoFixaAnual_DescricaoOutros.CustomButton.Name = "";
            this.txtRemuneracaoFixaAnual_DescricaoOutros.CustomButton.Size = new System.Drawing.Size(101, 101);
            this.txtRemuneracaoFixaAnual_DescricaoOutros.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtRemuneracaoFixaAnual_DescricaoOutros.CustomButton.TabIndex = 1;
            this.txtRemuneracaoFixaAnual_DescricaoOutros.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtRemuneracaoFixaAnual_DescricaoOutros.CustomButton.UseSelectable = true;
            this.txtRemuneracaoFixaAnual_DescricaoOutros.CustomButton.Visible = false;
            this.txtRemuneracaoFixaAnual_DescricaoOutros.Lines = new string[0];
            this.txtRemuneracaoFixaAnual_DescricaoOutros.Location = new System.Drawing.Point(421, 33);
            this.txtRemuneracaoFixaAnual_DescricaoOutros.MaxLength = 4000;
            this.txtRemuneracaoFixaAnual_DescricaoOutros.Multiline = true;
            this.txtRemuneracaoFixaAnual_DescricaoOutros.Name = "txtRemuneracaoFixaAnual_DescricaoOutros";
            this.txtRemuneracaoFixaAnual_DescricaoOutros.PasswordChar = '\0';
            this.txtRemuneracaoFixaAnual_DescricaoOutros.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRemuneracaoFixaAnual_DescricaoOutros.SelectedText = "";
            this.txtRemuneracaoFixaAnual_DescricaoOutros.SelectionLength = 0;
            this.txtRemuneracaoFixaAnual_DescricaoOutros.SelectionStart = 0;
            this.txtRemuneracaoFixaAnual_DescricaoOutros.ShortcutsEnabled = true;
            this.txtRemuneracaoFixaAnual_DescricaoOutros.Size = new System.Drawing.Size(442, 103);
            this.txtRemuneracaoFixaAnual_DescricaoOutros.TabIndex = 4;
            this.txtRemuneracaoFixaAnual_DescricaoOutros.UseSelectable = true;
            this.txtRemuneracaoFixaAnual_DescricaoOutros.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtRemuneracaoFixaAnual_DescricaoOutros.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblRemuneracaoFixaAnual_DescricaoOutros
            // 
            this.lblRemuneracaoFixaAnual_DescricaoOutros.AutoSize = true;
            this.lblRemuneracaoFixaAnual_DescricaoOutros.Location = new System.Drawing.Point(419, 16);
            this.lblRemuneracaoFixaAnual_DescricaoOutros.Name = "lblRemuneracaoFixaAnual_DescricaoOutros";
            this.lblRemuneracaoFixaAnual_DescricaoOutros.Size = new System.Drawing.Size(267, 15);
            this.lblRemuneracaoFixaAnual_DescricaoOutros.TabIndex = 434;
            this.lblRemuneracaoFixaAnual_DescricaoOutros.Tag = "4_5";
            this.lblRemuneracaoFixaAnual_DescricaoOutros.Text = "DESCRIção_OUTRAS_REMUNERAção_FIXA_ANUAL";
            this.lblRemuneracaoFixaAnual_DescricaoOutros.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtRemuneracaoFixaAnual_Outros
            // 
            // 
            // 
            // 
            this.mtxtRemuneracaoFixaAnual_Outros.CasasDecimais = 2;
            // 
            // 
            // 
            this.mtxtRemuneracaoFixaAnual_Outros.CustomButton.Image = null;
            this.mtxtRemuneracaoFixaAnual_Outros.CustomButton.Location = new System.Drawing.Point(150, 2);
            this.mtxtRemuneracaoFixaAnual_Outros.CustomButton.Name = "";
            this.mtxtRemuneracaoFixaAnual_Outros.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtRemuneracaoFixaAnual_Outros.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtRemuneracaoFixaAnual_Outros.CustomButton.TabIndex = 1;
            this.mtxtRemuneracaoFixaAnual_Outros.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtRemuneracaoFixaAnual_Outros.CustomButton.UseSelectable = true;
            this.mtxtRemuneracaoFixaAnual_Outros.CustomButton.Visible = false;
            this.mtxtRemuneracaoFixaAnual_Outros.Lines = new string[] {
        "0,00"};
            this.mtxtRemuneracaoFixaAnual_Outros.Location = new System.Drawing.Point(218, 79);
            this.mtxtRemuneracaoFixaAnual_Outros.MaxLength = 19;
            this.mtxtRemuneracaoFixaAnual_Outros.Name = "mtxtRemuneracaoFixaAnual_Outros";
            this.mtxtRemuneracaoFixaAnual_Outros.PasswordChar = '\0';
            this.mtxtRemuneracaoFixaAnual_Outros.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtRemuneracaoFixaAnual_Outros.SelectedText = "";
            this.mtxtRemuneracaoFixaAnual_Outros.SelectionLength = 0;
            this.mtxtRemuneracaoFixaAnual_Outros.SelectionStart = 0;
            this.mtxtRemuneracaoFixaAnual_Outros.ShortcutsEnabled = true;
            this.mtxtRemuneracaoFixaAnual_Outros.Size = new System.Drawing.Size(168, 20);
            this.mtxtRemuneracaoFixaAnual_Outros.TabIndex = 3;
            this.mtxtRemuneracaoFixaAnual_Outros.Text = "0,00";
            this.mtxtRemuneracaoFixaAnual_Outros.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtRemuneracaoFixaAnual_Outros.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ComAlteracaoAoDigitar;
            this.mtxtRemuneracaoFixaAnual_Outros.UseSelectable = true;
            this.mtxtRemuneracaoFixaAnual_Outros.ValorMaximo = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.mtxtRemuneracaoFixaAnual_Outros.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtRemuneracaoFixaAnual_Outros.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblRemuneracaoFixaAnual_Outros
            // 
            this.lblRemuneracaoFixaAnual_Outros.AutoSize = true;
            this.lblRemuneracaoFixaAnual_Outros.Location = new System.Drawing.Point(222, 63);
            this.lblRemuneracaoFixaAnual_Outros.Name = "lblRemuneracaoFixaAnual_Outros";
            this.lblRemuneracaoFixaAnual_Outros.Size = new System.Drawing.Size(52, 15);
            this.lblRemuneracaoFixaAnual_Outros.TabIndex = 393;
            this.lblRemuneracaoFixaAnual_Outros.Tag = "4_4";
            this.lblRemuneracaoFixaAnual_Outros.Text = "OUTROS";
            this.lblRemuneracaoFixaAnual_Outros.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtRemuneracaoFixaAnual_ParticipacaoEmComites
            // 
            // 
            // 
            // 
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.CasasDecimais = 2;
            // 
            // 
            // 
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.CustomButton.Image = null;
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.CustomButton.Location = new System.Drawing.Point(150, 2);
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.CustomButton.Name = "";
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.CustomButton.TabIndex = 1;
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.CustomButton.UseSelectable = true;
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.CustomButton.Visible = false;
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.Lines = new string[] {
        "0,00"};
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.Location = new System.Drawing.Point(10, 79);
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.MaxLength = 19;
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.Name = "mtxtRemuneracaoFixaAnual_ParticipacaoEmComites";
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.PasswordChar = '\0';
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.SelectedText = "";
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.SelectionLength = 0;
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.SelectionStart = 0;
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.ShortcutsEnabled = true;
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.Size = new System.Drawing.Size(168, 20);
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.TabIndex = 2;
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.Text = "0,00";
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ComAlteracaoAoDigitar;
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.UseSelectable = true;
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.ValorMaximo = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblRemuneracaoFixaAnual_ParticipacaoEmComites
            // 
            this.lblRemuneracaoFixaAnual_ParticipacaoEmComites.AutoSize = true;
            this.lblRemuneracaoFixaAnual_ParticipacaoEmComites.Location = new System.Drawing.Point(10, 63);
            this.lblRemuneracaoFixaAnual_ParticipacaoEmComites.Name = "lblRemuneracaoFixaAnual_ParticipacaoEmComites";
            this.lblRemuneracaoFixaAnual_ParticipacaoEmComites.Size = new System.Drawing.Size(163, 15);
            this.lblRemuneracaoFixaAnual_ParticipacaoEmComites.TabIndex = 391;
            this.lblRemuneracaoFixaAnual_ParticipacaoEmComites.Tag = "4_3";
            this.lblRemuneracaoFixaAnual_ParticipacaoEmComites.Text = "PARTICIPAÇÕES_EM_COMITÊS";
            this.lblRemuneracaoFixaAnual_ParticipacaoEmComites.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos
            // 
            // 
            // 
            // 
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.CasasDecimais = 2;
            // 
            // 
            // 
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.CustomButton.Image = null;
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.CustomButton.Location = new System.Drawing.Point(150, 2);
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.CustomButton.Name = "";
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.CustomButton.TabIndex = 1;
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.CustomButton.UseSelectable = true;
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.CustomButton.Visible = false;
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.Lines = new string[] {
        "0,00"};
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.Location = new System.Drawing.Point(218, 32);
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.MaxLength = 19;
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.Name = "mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos";
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.PasswordChar = '\0';
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.SelectedText = "";
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.SelectionLength = 0;
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.SelectionStart = 0;
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.ShortcutsEnabled = true;
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.Size = new System.Drawing.Size(168, 20);
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.TabIndex = 1;
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.Text = "0,00";
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ComAlteracaoAoDigitar;
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.UseSelectable = true;
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.ValorMaximo = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblRemuneracaoFixaAnual_BeneficiosDiretosIndiretos
            // 
            this.lblRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.AutoSize = true;
            this.lblRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.Location = new System.Drawing.Point(222, 16);
            this.lblRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.Name = "lblRemuneracaoFixaAnual_BeneficiosDiretosIndiretos";
            this.lblRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.Size = new System.Drawing.Size(196, 15);
            this.lblRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.TabIndex = 389;
            this.lblRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.Tag = "4_2";
            this.lblRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.Text = "BENEFÍCIOS_DIRETOS_E_INDIRETOS";
            this.lblRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtRemuneracaoFixaAnual_SalarioOuProLabore
            // 
            // 
            // 
            // 
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.CasasDecimais = 2;
            // 
            // 
            // 
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.CustomButton.Image = null;
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.CustomButton.Location = new System.Drawing.Point(150, 2);
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.CustomButton.Name = "";
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.CustomButton.TabIndex = 1;
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.CustomButton.UseSelectable = true;
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.CustomButton.Visible = false;
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.Lines = new string[] {
        "0,00"};
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.Location = new System.Drawing.Point(9, 33);
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.MaxLength = 19;
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.Name = "mtxtRemuneracaoFixaAnual_SalarioOuProLabore";
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.PasswordChar = '\0';
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.SelectedText = "";
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.SelectionLength = 0;
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.SelectionStart = 0;
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.ShortcutsEnabled = true;
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.Size = new System.Drawing.Size(168, 20);
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.TabIndex = 0;
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.Text = "0,00";
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ComAlteracaoAoDigitar;
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.UseSelectable = true;
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.ValorMaximo = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblRemuneracaoFixaAnual_SalarioOuProLabore
            // 
            this.lblRemuneracaoFixaAnual_SalarioOuProLabore.AutoSize = true;
            this.lblRemuneracaoFixaAnual_SalarioOuProLabore.Location = new System.Drawing.Point(6, 17);
            this.lblRemuneracaoFixaAnual_SalarioOuProLabore.Name = "lblRemuneracaoFixaAnual_SalarioOuProLabore";
            this.lblRemuneracaoFixaAnual_SalarioOuProLabore.Size = new System.Drawing.Size(147, 15);
            this.lblRemuneracaoFixaAnual_SalarioOuProLabore.TabIndex = 387;
            this.lblRemuneracaoFixaAnual_SalarioOuProLabore.Tag = "4_1";
            this.lblRemuneracaoFixaAnual_SalarioOuProLabore.Text = "SALÁRIO_OU_PRÓ-LABORE";
            this.lblRemuneracaoFixaAnual_SalarioOuProLabore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOrgaoAdministracao
            // 
            this.lblOrgaoAdministracao.AutoSize = true;
            this.lblOrgaoAdministracao.Location = new System.Drawing.Point(6, 16);
            this.lblOrgaoAdministracao.Name = "lblOrgaoAdministracao";
            this.lblOrgaoAdministracao.Size = new System.Drawing.Size(231, 15);
            this.lblOrgaoAdministracao.TabIndex = 409;
            this.lblOrgaoAdministracao.Tag = "3_1";
            this.lblOrgaoAdministracao.Text = "ORGAO_DA_ADMINISTRACAO(COMPLETO)";
            this.lblOrgaoAdministracao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grdAdministrador
            // 
            this.grdAdministrador.AutoScroll = true;
            this.grdAdministrador.BackColor = System.Drawing.Color.Transparent;
            this.grdAdministrador.DataGridDataSource = null;
            this.grdAdministrador.EstaCarregando = false;
            this.grdAdministrador.Location = new System.Drawing.Point(9, 49);
            this.grdAdministrador.MensagemErro = "CERTEZA_EXCLUIR";
            this.grdAdministrador.Name = "grdAdministrador";
            this.grdAdministrador.Size = new System.Drawing.Size(868, 122);
            this.grdAdministrador.TabIndex = 2;
            this.grdAdministrador.TituloMensagemErro = "EXCLUIR_ITEM";
            this.grdAdministrador.UseSelectable = true;
            this.grdAdministrador.BotaoIncluirClick += new System.EventHandler(this.grdAdministrador_BotaoIncluirClick);
            this.grdAdministrador.BotaoExcluirClick += new System.EventHandler(this.grdAdministrador_BotaoExcluirClick);
            this.grdAdministrador.BotaoSalvarClick += new System.EventHandler(this.grdAdministrador_BotaoSalvarClick);
            this.grdAdministrador.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.grdAdministrador_DataGridRowSelected);
            this.grdAdministrador.DataGridCellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdAdministrador_DataGridCellClick);
            // 
            // FormularioRemuneracaoReconhecidaAdministradores
            // 
            this.Caption = "REMUNERACAO_RECONHECIDA_DOS_ADMINISTRADORES";
            this.ClientSize = new System.Drawing.Size(934, 750);
            this.Controls.Add(this.grdAdministrador);
            this.Controls.Add(this.grpRemuneracaoPorOrgao);
            this.Controls.Add(this.bttSalvar);
            this.Controls.Add(this.lblEscalaMoeda1);
            this.Controls.Add(this.mtxtValTotRemuAdmExer);
            this.Controls.Add(this.lblValTotRemuAdmExer);
            this.Controls.Add(this.cboNumExSo);
            this.Controls.Add(this.lblExercicioSocial);
            this.Name = "FormularioRemuneracaoReconhecidaAdministradores";
            this.Load += new System.EventHandler(this.FormularioRemuneracaoReconhecidaAdministradores_Load);
            this.Shown += new System.EventHandler(this.FormularioRemuneracaoReconhecidaAdministradores_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormularioRemuneracaoReconhecidaAdministradores_Paint);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormularioRemuneracaoReconhecidaAdministradores_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.grpRemuneracaoPorOrgao.ResumeLayout(false);
            this.grpRemuneracaoPorOrgao.PerformLayout();
            this.grpRemuneracoes.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
