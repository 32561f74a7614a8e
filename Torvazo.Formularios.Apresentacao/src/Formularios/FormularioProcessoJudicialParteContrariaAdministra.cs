/*
 * Edits, inside a Windows Forms MDI child, the list of court-case records that a manager object
 * holds for the document selected in the parent window. Load builds the document and the manager,
 * fills five lookup combos that each start with a blank entry, copies the manager's records into a
 * grid-bound list of display rows, and shows the first row. Each field's Leave handler writes that
 * field into the manager's current record unless _adicionaRegistro is set, and Validated repeats
 * Leave only when the control and the manager disagree. The grid's save button pushes every field
 * through PreencheObjeto, checks for a duplicate, then inserts or replaces a display row.
 * btnSalvar asks the manager to persist the whole list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using MetroFramework.Controls;
using Convert=System.Convert;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioProcessoJudicialParteContrariaAdministra : FormularioBase, Torvazo.Formularios.Apresentacao.Interface.IFormulario
    {
        /// <summary>
        /// Holds the selected document's number, type, literal and field-group versions, currency,
        /// scale and delivery protocol. PopularObjetos fills it at Load, and ConfigurarControles,
        /// the delete, save and row handlers and the protocol-based field lock read it afterwards.
        /// </summary>
        private Documento _documento;
        /// <summary>
        /// Source of the document metadata copied into _documento. It is built in PopularObjetos
        /// from the document number and this form.
        /// </summary>
        private DocumentoGerenciador _documentoGerenciador;
        /// <summary>
        /// Holds the records and the current record that every field handler writes to. It stays
        /// null until PopularObjetos runs at Load, so no handler in this class may run before Load.
        /// </summary>
        private ProcessoJudicialParteContrariaAdministradorGerenciador _processoJudicialParteContrariaAdministradorGerenciador = null;
        /// <summary>
        /// Display rows bound to the grid, one per manager record and in the same order. Indexes
        /// into this list are passed to the manager as record indexes
        /// (AtribuirIndexProcessoJudicial, SelecionarProcessoJudicial, IncluirItem,
        /// ValidaRegistro), so the list and the manager's records have to stay aligned position by
        /// position.
        /// </summary>
        private BindingList<ProcessoJudicialParteContrariaAdministradorEspelho> _bindingListProcessoJudicialParteContrariaAdministradorEspelho = new BindingList<ProcessoJudicialParteContrariaAdministradorEspelho>();
        /// <summary>
        /// Index of the row whose values are in the fields. A value of -1 means no row, which is
        /// the state after the include button clears the fields for a new entry.
        /// </summary>
        private int _linhaSelecionada = -1;
        /// <summary>
        /// Row that was selected when the include button cleared the selection. The row-selected
        /// handler goes back to it when the grid then reports no selection.
        /// </summary>
        private int _linhaSelecionadaAntesIncluir = -1;
        /// <summary>
        /// While true, the Leave and SelectedIndexChanged handlers skip writing to the manager.
        /// Only the include handler sets it, and only around LimpaCampos, so that clearing the
        /// combos does not zero the codes of the record that was being shown.
        /// </summary>
        private bool _adicionaRegistro = false;
        /// <summary>
        /// Set by btnSalvar_Click before Salvar so that Salvar sends AlterarAntesFechar false to
        /// the manager. No code in this class sets it back to false, so after the first button save
        /// every later Salvar call takes the same branch.
        /// </summary>
        private bool _isBotaoSalvar = false;

        #region Construtores


        /// <summary>
        /// Only builds the designer controls. All data work waits for Load, because it needs
        /// MdiParent, which is not available inside the constructor.
        /// </summary>
        public FormularioProcessoJudicialParteContrariaAdministra()
        {
            InitializeComponent();
        }
        #endregion 

        #region Eventos de Tela



        /// <summary>
        /// The order of calls matters. The manager must exist before the combos are filled, the
        /// combos must be filled before a row is shown, and the grid must be loaded before
        /// ConfigurarControles enables the save button. The change flag is cleared last, so values
        /// filled in here do not count as user edits.
        /// </summary>
        private void FormularioProcessoJudicialParteContrariaAdministrador_Load(object sender, EventArgs e)
        {
            // Stays true until the Shown handler clears it, which covers the grid load and the
            // first row selection below.
            dtgProcessosJudiciaisParteContrariaAdministrador.EstaCarregando = true;

            // Must run first. It creates _documento and the manager, and every later call in this
            // method uses them.
            PopularObjetos();

            // First-access mode is on only from here to the end of this method, while the combos
            // and fields are being filled.
            _processoJudicialParteContrariaAdministradorGerenciador.AtribuirPrimeiroAcesso(true);

            // Unlike first-access mode, this flag stays true after Load and is cleared in the
            // Shown handler.
            _processoJudicialParteContrariaAdministradorGerenciador.CarregamentoInicial = true;

            // Each combo gets its items, then a blank at index 0. A row can only be shown after
            // this, because showing a row looks up each stored code among these items.
            PopulaComboEspecieProcesso();
            PopulaComboParteProcessoJudicial();
            PopulaComboParteContrariaProcessoJudicial();
            PopulaComboTipoProcesso();
            PopulaComboChancePerda();

            // Fills the display list from the manager, then binds it and sets up the columns.
            CarregarGrid();

            // Runs after CarregarGrid because it enables btnSalvar according to how many rows the
            // list holds.
            ConfigurarControles();

            // With an empty list nothing is selected. The grid's selection then stays at -1 and
            // the fields keep their cleared state.
            if(_bindingListProcessoJudicialParteContrariaAdministradorEspelho.Count > 0)
            {
                dtgProcessosJudiciaisParteContrariaAdministrador.SelecionarItem(0);
            }
            if(dtgProcessosJudiciaisParteContrariaAdministrador.LinhaSelecionada > -1)
            {
                // Fills the fields from the selected row and makes that row the manager's selected
                // record.
                ApresentarProcessoSelecionado(dtgProcessosJudiciaisParteContrariaAdministrador.LinhaSelecionada);
            }
            // Mirrors the grid's selection: 0 when rows exist, -1 otherwise.
            _linhaSelecionada = dtgProcessosJudiciaisParteContrariaAdministrador.LinhaSelecionada;

            cboEspecieProcesso.Focus();

            // Ends the first-access window opened at the start of Load.
            _processoJudicialParteContrariaAdministradorGerenciador.AtribuirPrimeiroAcesso(false);
            // Setting combo selections and text above can mark the manager as changed. Clearing
            // the flag here means HouveAlteracao, and therefore btnSalvar_Click, reacts only to
            // later edits.
            _processoJudicialParteContrariaAdministradorGerenciador.HouveAlteracao = false;
            // Runs last so that the fields are locked or unlocked from the document's delivery
            // protocol number after all values are already shown.
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }

        /// <summary>
        /// Builds _documento from the MDI parent's selected document and the document manager's
        /// lookups, then creates the case-record manager for the same document number. It is called
        /// only from Load.
        /// </summary>
        private void PopularObjetos()
        {
            _documento = new Documento();

            // MdiParent is cast to FormularioMdi, so this form works only as an MDI child of that
            // window. Any other parent, or none, makes this line throw.
            _documento.NumeroSequencialDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;

            _documentoGerenciador = new DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);

            _documento.CodigoTipoDocumento = _documentoGerenciador.RetornarTipoDocumento();

            _documento.VersaoLiteral.NumeroVersaoLiteral = _documentoGerenciador.RetornarNumeroVersaoLiteral();

            _documento.NumeroVersaoGrupoQuadroCampo = _documentoGerenciador.RetornarNumeroVersaoGrupoQuadroCampo();

            _documento.DataReferenciaDocumento = _documentoGerenciador.RetornarDataReferencia();

            _documento.CodigoMoeda = _documentoGerenciador.RetornarCodigoMoeda();

            _documento.CodigoEscalaMoeda = _documentoGerenciador.RetornarEscalaMoeda();
            
            _documento.ProtocoloEntrega = _documentoGerenciador.RetornarNumeroProtocoloEntrega();

            // Created last, and only from the document number. The lookups above are not passed to
            // it.
            _processoJudicialParteContrariaAdministradorGerenciador = new ProcessoJudicialParteContrariaAdministradorGerenciador(_documento.NumeroSequencialDocumento);
        }

        /// <summary>
        /// Domain items are added in the order the manager returns them, then an empty string is
        /// inserted at index 0. Domain item i therefore ends up at index i + 1. Every handler
        /// treats index 0 or -1 as "no option chosen" and writes code 0. The catch rethrows
        /// unchanged, so a lookup failure stops Load.
        /// </summary>
        private void PopulaComboChancePerda()
        {
            try
            {
                IList<DetalheDominio> detalheDominio = _processoJudicialParteContrariaAdministradorGerenciador.ListarChancesPerda();

                for (int i = 0; i < detalheDominio.Count; i++)
                {
                    cmbChancePerda.Items.Add(detalheDominio[i]);
                }

                // The handlers do not read SelectedValue. They cast SelectedItem to DetalheDominio
                // and read Dominio.CodigoOpcao directly.
                cmbChancePerda.DisplayMember = "DescricaoOpcaoDominio";
                cmbChancePerda.ValueMember = "CodigoOpcao";
                // The blank is a plain string, not a DetalheDominio. This is why every handler
                // checks for index 0 before casting SelectedItem, and why the Selecionar helpers
                // skip items whose ToString is empty.
                cmbChancePerda.Items.Insert(0, string.Empty);
            }
            catch (Exception)
            {

                throw;
            }

        }

        /// <summary>
        /// Same pattern as the chance-of-loss combo, filled from ListarEspeciesProcesso with the
        /// blank at index 0.
        /// </summary>
        private void PopulaComboEspecieProcesso()
        {
            try
            {
                IList<DetalheDominio> detalheDominio = _processoJudicialParteContrariaAdministradorGerenciador.ListarEspeciesProcesso();

                for (int i = 0; i < detalheDominio.Count; i++)
                {
                    cboEspecieProcesso.Items.Add(detalheDominio[i]);
                }

                cboEspecieProcesso.DisplayMember = "DescricaoOpcaoDominio";
                cboEspecieProcesso.ValueMember = "CodigoOpcao";
                cboEspecieProcesso.Items.Insert(0, string.Empty);
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Same pattern, filled from ListarPartesProcessoJudicial with the blank at index 0.
        /// </summary>
        private void PopulaComboParteProcessoJudicial()
        {
            try
            {
                IList<DetalheDominio> detalheDominio = _processoJudicialParteContrariaAdministradorGerenciador.ListarPartesProcessoJudicial();

                for (int i = 0; i < detalheDominio.Count; i++)
                {
                    cboParteProcessoJudicial.Items.Add(detalheDominio[i]);
                }

                cboParteProcessoJudicial.DisplayMember = "DescricaoOpcaoDominio";
                cboParteProcessoJudicial.ValueMember = "CodigoOpcao";
                cboParteProcessoJudicial.Items.Insert(0, string.Empty);
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Same pattern, filled from ListarPartesContrariaProcessoJudicial with the blank at index
        /// 0.
        /// </summary>
        private void PopulaComboParteContrariaProcessoJudicial()
        {
            try
            {
                IList<DetalheDominio> detalheDominio = _processoJudicialParteContrariaAdministradorGerenciador.ListarPartesContrariaProcessoJudicial();

                for (int i = 0; i < detalheDominio.Count; i++)
                {
                    cboParteContrariaProcessoJudicial.Items.Add(detalheDominio[i]);
                }

                cboParteContrariaProcessoJudicial.DisplayMember = "DescricaoOpcaoDominio";
                cboParteContrariaProcessoJudicial.ValueMember = "CodigoOpcao";
                cboParteContrariaProcessoJudicial.Items.Insert(0, string.Empty);
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Same pattern, filled from ListarTiposProcesso with the blank at index 0.
        /// </summary>
        private void PopulaComboTipoProcesso()
        {
            try
            {
                IList<DetalheDominio> detalheDominio = _processoJudicialParteContrariaAdministradorGerenciador.ListarTiposProcesso();

                for (int i = 0; i < detalheDominio.Count; i++)
                {
                    cboTipoProcesso.Items.Add(detalheDominio[i]);
                }

                cboTipoProcesso.DisplayMember = "DescricaoOpcaoDominio";
                cboTipoProcesso.ValueMember = "CodigoOpcao";
                cboTipoProcesso.Items.Insert(0, string.Empty);
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Replaces the designer placeholder texts with resource titles. ListarResources loads the
        /// titles for the document type and versions. Then, for each label, a tag is built from the
        /// document type, the parent tree view's current group and frame order, and the label's
        /// designer Tag. The returned title gives the label text and its tooltip.
        /// </summary>
        private void ConfigurarControles()
        {
            var grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();

            TituloGrupoQuadroCampo titulo = null;

            int codigoTipoDocumento = 0;
            int numeroVersaoLiteral = 0;
            int numeroVersaoGrupoQuadroCampo = 0;

            codigoTipoDocumento = _documento.CodigoTipoDocumento;
            numeroVersaoLiteral = _documento.VersaoLiteral.NumeroVersaoLiteral;
            numeroVersaoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;

            // Must run before any RetornarResource call below, since those look up the titles
            // loaded here.
            ListarResources(codigoTipoDocumento, numeroVersaoLiteral, numeroVersaoGrupoQuadroCampo);

            titulo = new TituloGrupoQuadroCampo();

            // The fourth part of the tag is the label's designer Tag, "10" for this label.
            // Changing a Tag in the designer therefore changes which title appears, and a Tag
            // missing from the resources leaves RetornarResource to decide the outcome.
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblEspecieProcesso.Tag.ToString()));
            lblEspecieProcesso.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblEspecieProcesso, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblParteProcessoJudicial.Tag.ToString()));
            lblParteProcessoJudicial.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblParteProcessoJudicial, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblParteContrariaProcessoJudicial.Tag.ToString()));
            lblParteContrariaProcessoJudicial.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblParteContrariaProcessoJudicial, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblTipoProcesso.Tag.ToString()));
            lblTipoProcesso.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblTipoProcesso, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblJuizoInstancia.Tag.ToString()));
            lblJuizoInstancia.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblJuizoInstancia, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDataInstauracao.Tag.ToString()));
            lblDataInstauracao.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDataInstauracao, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblPartesProcesso.Tag.ToString()));
            lblPartesProcesso.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblPartesProcesso, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblValoresEnvolvidos.Tag.ToString()));
            lblValoresEnvolvidos.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblValoresEnvolvidos, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblPrincipaisFatos.Tag.ToString()));
            lblPrincipaisFatos.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblPrincipaisFatos, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblChancePerda.Tag.ToString()));
            lblChancePerda.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblChancePerda, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblaAnaliseImpacto.Tag.ToString()));
            lblaAnaliseImpacto.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblaAnaliseImpacto, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblValorProvisionado.Tag.ToString()));
            lblValorProvisionado.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblValorProvisionado, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new TituloGrupoQuadroCampo();
            // The save button gets its text from the resource with designer Tag "9", but no
            // tooltip.
            titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), btnSalvar.Tag.ToString()));
            btnSalvar.Text = titulo.TituloLiteral.DescricaoLiteral;

            // The red currency label's placeholder text is replaced by the scale text that
            // EscalaMoeda returns for this document number.
            lblMoeda.Text = EscalaMoeda(_documento.NumeroSequencialDocumento);
            
            // The save button starts enabled only when at least one row exists. The grid save
            // handler applies the same rule again after each save.
            if(_bindingListProcessoJudicialParteContrariaAdministradorEspelho.Count > 0)
            {
                btnSalvar.Enabled = true;
            }
            else
            {
                btnSalvar.Enabled = false;
            }
        }

        /// <summary>
        /// Fills the list first and binds it second, so the grid's columns are created from the
        /// properties of a list that already holds its rows.
        /// </summary>
        private void CarregarGrid()
        {
            CarregarEntidadesEspelho();
            ConfiguraGrid();
        }

        /// <summary>
        /// A null result from RetornarLista leaves the display list empty. Otherwise each record
        /// becomes one display row in the same order. Rows are appended without clearing, so this
        /// is meant to run once per Load.
        /// </summary>
        private void CarregarEntidadesEspelho()
        {
            IList<ProcessoJudicialParteContrariaAdministrador> processoJudicialParteContrariaAdministradorColecao = _processoJudicialParteContrariaAdministradorGerenciador.RetornarLista();

            if(processoJudicialParteContrariaAdministradorColecao != null)
            {
                ProcessoJudicialParteContrariaAdministradorEspelho processoJudicialParteContrariaAdministradorEspelho = null;

                foreach(ProcessoJudicialParteContrariaAdministrador processoJudicialParteContrariaAdministrador in processoJudicialParteContrariaAdministradorColecao)
                {
                    processoJudicialParteContrariaAdministradorEspelho = PreparaEntidadeEspelho(processoJudicialParteContrariaAdministrador);

                    _bindingListProcessoJudicialParteContrariaAdministradorEspelho.Add(processoJudicialParteContrariaAdministradorEspelho);
                }
            }
        }

        /// <summary>
        /// Builds one grid row from a record. Lookup codes get their descriptions from the manager,
        /// long texts get a shortened copy for display, and the provisioned value becomes a
        /// formatted string. The untouched full texts and codes stay on the row, so the fields can
        /// be refilled from it without going back to the manager.
        /// </summary>
        private ProcessoJudicialParteContrariaAdministradorEspelho PreparaEntidadeEspelho(ProcessoJudicialParteContrariaAdministrador processoJudicialParteContrariaAdministrador)
        {
            ProcessoJudicialParteContrariaAdministradorEspelho processoJudicialParteContrariaAdministradorEspelho = new ProcessoJudicialParteContrariaAdministradorEspelho();

            processoJudicialParteContrariaAdministradorEspelho.NumeroIdentificacaoProcessoParteContraria = processoJudicialParteContrariaAdministrador.NumeroIdentificacaoProcessoParteContraria;

            processoJudicialParteContrariaAdministradorEspelho.CodigoEspecieProcesso = processoJudicialParteContrariaAdministrador.CodigoEspecieProcesso;

            processoJudicialParteContrariaAdministradorEspelho.DescricaoEspecieProcesso = processoJudicialParteContrariaAdministrador.DescricaoEspecieProcesso;

            // Code 0 means no option was chosen and gives an empty description. Any other code is
            // looked up through the manager, replacing the description copied from the record on
            // the line above.
            if (processoJudicialParteContrariaAdministradorEspelho.CodigoEspecieProcesso == 0)
            {
                processoJudicialParteContrariaAdministradorEspelho.DescricaoEspecieProcesso = string.Empty;
            }
            else
            {
                processoJudicialParteContrariaAdministradorEspelho.DescricaoEspecieProcesso = _processoJudicialParteContrariaAdministradorGerenciador.SelecionarEspecieProcesso(Convert.ToInt32(processoJudicialParteContrariaAdministradorEspelho.CodigoEspecieProcesso, Idioma.Cultura));
            }

            processoJudicialParteContrariaAdministradorEspelho.CodigoParteProcessoJudicial = processoJudicialParteContrariaAdministrador.CodigoParteProcessoJudicial;

            processoJudicialParteContrariaAdministradorEspelho.DescricaoParteProcessoJudicial = processoJudicialParteContrariaAdministrador.DescricaoParteProcessoJudicial;

            if (processoJudicialParteContrariaAdministradorEspelho.CodigoParteProcessoJudicial == 0)
            {
                processoJudicialParteContrariaAdministradorEspelho.DescricaoParteProcessoJudicial = string.Empty;
            }
            else
            {
                processoJudicialParteContrariaAdministradorEspelho.DescricaoParteProcessoJudicial = _processoJudicialParteContrariaAdministradorGerenciador.SelecionarParteProcessoJudicial(Convert.ToInt32(processoJudicialParteContrariaAdministradorEspelho.CodigoParteProcessoJudicial, Idioma.Cultura));
            }

            processoJudicialParteContrariaAdministradorEspelho.CodigoParteContrariaProcessoJudicial = processoJudicialParteContrariaAdministrador.CodigoParteContrariaProcessoJudicial;
            
            processoJudicialParteContrariaAdministradorEspelho.DescricaoParteContrariaProcessoJudicial = processoJudicialParteContrariaAdministrador.DescricaoParteContrariaProcessoJudicial;

            if (processoJudicialParteContrariaAdministradorEspelho.CodigoParteContrariaProcessoJudicial == 0)
            {
                processoJudicialParteContrariaAdministradorEspelho.DescricaoParteContrariaProcessoJudicial = string.Empty;
            }
            else
            {
                processoJudicialParteContrariaAdministradorEspelho.DescricaoParteContrariaProcessoJudicial = _processoJudicialParteContrariaAdministradorGerenciador.SelecionarParteContrariaProcessoJudicial(Convert.ToInt32(processoJudicialParteContrariaAdministradorEspelho.CodigoParteContrariaProcessoJudicial, Idioma.Cultura));
            }

            processoJudicialParteContrariaAdministradorEspelho.CodigoTipoProcesso = processoJudicialParteContrariaAdministrador.CodigoTipoProcesso;
            
            processoJudicialParteContrariaAdministradorEspelho.DescricaoTipoProcesso = processoJudicialParteContrariaAdministrador.DescricaoTipoProcesso;

            if (processoJudicialParteContrariaAdministradorEspelho.CodigoTipoProcesso == 0)
            {
                processoJudicialParteContrariaAdministradorEspelho.DescricaoTipoProcesso = string.Empty;
            }
            else
            {
                processoJudicialParteContrariaAdministradorEspelho.DescricaoTipoProcesso = _processoJudicialParteContrariaAdministradorGerenciador.SelecionarTipoProcesso(Convert.ToInt32(processoJudicialParteContrariaAdministradorEspelho.CodigoTipoProcesso, Idioma.Cultura));
            }

            processoJudicialParteContrariaAdministradorEspelho.TextoIdentificacaoJuizoInstancia = processoJudicialParteContrariaAdministrador.TextoIdentificacaoJuizoInstancia;

            // The shortened copy starts as the full text and is cut only when the text is longer
            // than 20 characters. For example, a 25-character text is shown as its first 20
            // characters plus "...", 23 in all. Length is read directly, so the record's text must
            // not be null.
            processoJudicialParteContrariaAdministradorEspelho.TextoIdentificacaoJuizoInstanciaTruncado = processoJudicialParteContrariaAdministrador.TextoIdentificacaoJuizoInstancia;

            if (processoJudicialParteContrariaAdministrador.TextoIdentificacaoJuizoInstancia.Length > 20)
            {
                processoJudicialParteContrariaAdministradorEspelho.TextoIdentificacaoJuizoInstanciaTruncado = processoJudicialParteContrariaAdministrador.TextoIdentificacaoJuizoInstancia.Substring(0, 20) + "...";
            }

            processoJudicialParteContrariaAdministradorEspelho.DataInstauracaoProcessoParteContraria = processoJudicialParteContrariaAdministrador.DataInstauracaoProcessoParteContraria;
            
            processoJudicialParteContrariaAdministradorEspelho.TextoParteProcesso = processoJudicialParteContrariaAdministrador.TextoParteProcesso;
            
            processoJudicialParteContrariaAdministradorEspelho.TextoParteProcessoTruncado = processoJudicialParteContrariaAdministrador.TextoParteProcesso;

            // Same 20-character rule for the parties text. The full text stays in
            // TextoParteProcesso, which is hidden in the grid and used to refill the field.
            if (processoJudicialParteContrariaAdministrador.TextoParteProcesso.Length > 20)
            {
                processoJudicialParteContrariaAdministradorEspelho.TextoParteProcessoTruncado = processoJudicialParteContrariaAdministrador.TextoParteProcesso.Substring(0, 20) + "...";
            }

            processoJudicialParteContrariaAdministradorEspelho.ValorBemDireitoEnvolvido = processoJudicialParteContrariaAdministrador.ValorBemDireitoEnvolvido;

            processoJudicialParteContrariaAdministradorEspelho.ValorBemDireitoEnvolvidoTruncado = processoJudicialParteContrariaAdministrador.ValorBemDireitoEnvolvido;

            // This field uses a 40-character limit instead of 20. A 50-character text is shown as
            // 40 characters plus "...".
            if (processoJudicialParteContrariaAdministrador.ValorBemDireitoEnvolvido.Length > 40)
            {
                processoJudicialParteContrariaAdministradorEspelho.ValorBemDireitoEnvolvidoTruncado = processoJudicialParteContrariaAdministrador.ValorBemDireitoEnvolvido.Substring(0, 40) + "...";
            }
            
            processoJudicialParteContrariaAdministradorEspelho.DescricaoPrincipalFato = processoJudicialParteContrariaAdministrador.DescricaoPrincipalFato;

            processoJudicialParteContrariaAdministradorEspelho.DescricaoPrincipalFatoTruncado = processoJudicialParteContrariaAdministrador.DescricaoPrincipalFato;

            if (processoJudicialParteContrariaAdministrador.DescricaoPrincipalFato.Length > 20)
            {
                processoJudicialParteContrariaAdministradorEspelho.DescricaoPrincipalFatoTruncado = processoJudicialParteContrariaAdministrador.DescricaoPrincipalFato.Substring(0, 20) + "...";
            }

            processoJudicialParteContrariaAdministradorEspelho.CodigoChancePerda = processoJudicialParteContrariaAdministrador.CodigoChancePerda;

            processoJudicialParteContrariaAdministradorEspelho.DescricaoChancePerda = processoJudicialParteContrariaAdministrador.DescricaoChancePerda;

            // Chance of loss follows a different rule from the other lookups. The manager is asked
            // only when the record has no description and a non-zero code, so a description
            // already on the record is kept as is.
            if ((string.IsNullOrEmpty(processoJudicialParteContrariaAdministradorEspelho.DescricaoChancePerda)) && (processoJudicialParteContrariaAdministradorEspelho.CodigoChancePerda != 0))
            {
                processoJudicialParteContrariaAdministradorEspelho.DescricaoChancePerda = _processoJudicialParteContrariaAdministradorGerenciador.SelecionarChancePerda(Convert.ToInt32(processoJudicialParteContrariaAdministradorEspelho.CodigoChancePerda, Idioma.Cultura));
            }

            processoJudicialParteContrariaAdministradorEspelho.DescricaoAnaliseImpactoPerda = processoJudicialParteContrariaAdministrador.DescricaoAnaliseImpactoPerda;
            
            processoJudicialParteContrariaAdministradorEspelho.DescricaoAnaliseImpactoPerdaTruncado = processoJudicialParteContrariaAdministrador.DescricaoAnaliseImpactoPerda;

            if (processoJudicialParteContrariaAdministrador.DescricaoAnaliseImpactoPerda.Length > 20)
            {
                processoJudicialParteContrariaAdministradorEspelho.DescricaoAnaliseImpactoPerdaTruncado = processoJudicialParteContrariaAdministrador.DescricaoAnaliseImpactoPerda.Substring(0, 20) + "...";
            }

            // The value is kept as text in "#,##0.00" form under the current culture, for example
            // 1234.5 as "1,234.50" or "1.234,50". This string is what goes back into the value box
            // when the row is shown.
            processoJudicialParteContrariaAdministradorEspelho.ValorProvisionado = processoJudicialParteContrariaAdministrador.ValorProvisionado.ToString("#,##0.00");

            return processoJudicialParteContrariaAdministradorEspelho;
        }

        /// <summary>
        /// Binds the display list to the grid and builds two maps keyed by property name: one for
        /// visibility and one for captions. Codes, the identifier, full texts and the action type
        /// are hidden with blank captions. Descriptions, the date, the shortened texts and the
        /// value are shown with translated captions. The keys must match the display row's property
        /// names exactly.
        /// </summary>
        private void ConfiguraGrid()
        {
            // Binding happens before the column setup below, since Columns[22] and the naming
            // calls work on the columns that this binding produces.
            dtgProcessosJudiciaisParteContrariaAdministrador.DataGridDataSource = _bindingListProcessoJudicialParteContrariaAdministradorEspelho;

            Dictionary<string, bool> dicionario = new Dictionary<string, bool>();
            Dictionary<string, string> dicionarioCapCol = new Dictionary<string, string>();

            dicionario.Add("NumeroIdentificacaoProcessoParteContraria", false);
            dicionarioCapCol.Add("NumeroIdentificacaoProcessoParteContraria", "");

            dicionario.Add("CodigoEspecieProcesso", false);
            dicionarioCapCol.Add("CodigoEspecieProcesso", "");

            dicionario.Add("DescricaoEspecieProcesso", true);
            dicionarioCapCol.Add("DescricaoEspecieProcesso", LiteralTraduzida("D02G05Q04C10S00").DescricaoLiteral);

            dicionario.Add("CodigoParteProcessoJudicial", false);
            dicionarioCapCol.Add("CodigoParteProcessoJudicial", "");

            dicionario.Add("DescricaoParteProcessoJudicial", true);
            dicionarioCapCol.Add("DescricaoParteProcessoJudicial", LiteralTraduzida("D02G05Q04C11S00").DescricaoLiteral);

            dicionario.Add("CodigoParteContrariaProcessoJudicial", false);
            dicionarioCapCol.Add("CodigoParteContrariaProcessoJudicial", "");
            
            dicionario.Add("DescricaoParteContrariaProcessoJudicial", true);
            dicionarioCapCol.Add("DescricaoParteContrariaProcessoJudicial", LiteralTraduzida("D02G05Q04C12S00").DescricaoLiteral);

            dicionario.Add("CodigoTipoProcesso", false);
            dicionarioCapCol.Add("CodigoTipoProcesso", "");

            dicionario.Add("DescricaoTipoProcesso", true);
            dicionarioCapCol.Add("DescricaoTipoProcesso", LiteralTraduzida("D02G05Q04C13S00").DescricaoLiteral);
            
            dicionario.Add("DataInstauracaoProcessoParteContraria", true);
            dicionarioCapCol.Add("DataInstauracaoProcessoParteContraria", LiteralTraduzida("D02G05Q04C01S00").DescricaoLiteral);
            
            dicionario.Add("TextoIdentificacaoJuizoInstancia", false);
            dicionarioCapCol.Add("TextoIdentificacaoJuizoInstancia", "");

            dicionario.Add("TextoIdentificacaoJuizoInstanciaTruncado", true);
            dicionarioCapCol.Add("TextoIdentificacaoJuizoInstanciaTruncado", LiteralTraduzida("D02G05Q04C02S00").DescricaoLiteral);

            dicionario.Add("TextoParteProcesso", false);
            dicionarioCapCol.Add("TextoParteProcesso", "");

            dicionario.Add("TextoParteProcessoTruncado", true);
            dicionarioCapCol.Add("TextoParteProcessoTruncado", LiteralTraduzida("D02G05Q04C03S00").DescricaoLiteral);
            
            dicionario.Add("ValorBemDireitoEnvolvido", false);
            dicionarioCapCol.Add("ValorBemDireitoEnvolvido", "");

            dicionario.Add("ValorBemDireitoEnvolvidoTruncado", true);
            dicionarioCapCol.Add("ValorBemDireitoEnvolvidoTruncado", LiteralTraduzida("D02G05Q04C04S00").DescricaoLiteral);
            
            dicionario.Add("DescricaoPrincipalFato", false);
            dicionarioCapCol.Add("DescricaoPrincipalFato", "");

            dicionario.Add("DescricaoPrincipalFatoTruncado", true);
            dicionarioCapCol.Add("DescricaoPrincipalFatoTruncado", LiteralTraduzida("D02G05Q04C05S00").DescricaoLiteral);

            dicionario.Add("CodigoChancePerda", false);
            dicionarioCapCol.Add("CodigoChancePerda", "");

            dicionario.Add("DescricaoChancePerda", true);
            dicionarioCapCol.Add("DescricaoChancePerda", LiteralTraduzida("D02G05Q04C06S00").DescricaoLiteral);

            dicionario.Add("DescricaoAnaliseImpactoPerda", false);
            dicionarioCapCol.Add("DescricaoAnaliseImpactoPerda", "");
            
            dicionario.Add("DescricaoAnaliseImpactoPerdaTruncado", true);
            dicionarioCapCol.Add("DescricaoAnaliseImpactoPerdaTruncado", LiteralTraduzida("D02G05Q04C07S00").DescricaoLiteral);
            
            dicionario.Add("ValorProvisionado", true);
            dicionarioCapCol.Add("ValorProvisionado", LiteralTraduzida("D02G05Q04C08S00").DescricaoLiteral);

            dicionario.Add("TipoAcaoRealizada", false);
            dicionarioCapCol.Add("TipoAcaoRealizada", "");

            // Index 22 is the 23rd column. In the key lists above, the 23rd key is
            // ValorProvisionado, the formatted money text, so right alignment applies to it only
            // while the columns follow that order.
            dtgProcessosJudiciaisParteContrariaAdministrador.DataGridView.Columns[22].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dtgProcessosJudiciaisParteContrariaAdministrador.NomearColunas(dicionarioCapCol);
            dtgProcessosJudiciaisParteContrariaAdministrador.AjustarVisibilidadeColunas(dicionario);
            // All three grid buttons are turned on, which wires the include, delete and save
            // handlers of this form to the grid.
            dtgProcessosJudiciaisParteContrariaAdministrador.AjustarVisibilidadeBotoes(true, true, true);
        }

        /// <summary>
        /// Setting SelectedIndex to -1 on a combo raises SelectedIndexChanged. Unless
        /// _adicionaRegistro is true, that writes code 0 into the manager's current record. Setting
        /// Text does not raise Leave, so the text values in the manager are not touched here. The
        /// value box is left empty, not "0,00".
        /// </summary>
        private void LimpaCampos()
        {
            cboEspecieProcesso.SelectedIndex = -1;
            cboParteProcessoJudicial.SelectedIndex = -1;
            cboParteContrariaProcessoJudicial.SelectedIndex = -1;
            cboTipoProcesso.SelectedIndex = -1;
            txtJuizoInstancia.Text = string.Empty;
            mtxtDataInstauracao.Text = string.Empty;
            txtParteProcesso.Text = string.Empty;
            txtValoresEnvolvidos.Text = string.Empty;
            txtPrincipaisFatos.Text = string.Empty;
            cmbChancePerda.SelectedIndex = -1;
            txtAnaliseImpacto.Text = string.Empty;
            mtxtValorProvisionado.Text = string.Empty; 
        }

        /// <summary>
        /// Keeps the manager's species code in step with the combo. A real item (index above 0) is
        /// written only when its code differs from the stored one. For example, picking an item
        /// with code 7 while the manager holds 2 calls AtribuirCodigoEspecieProcesso(7); if the
        /// manager already holds 7, nothing is written. Index 0 or -1 writes 0.
        /// </summary>
        private void cboEspecieProcesso_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao cbo = (ComboBoxPadrao)sender;

            // The error is cleared first, so a correct choice removes the icon left by an earlier
            // rejected one.
            ProvedorErro.SetError(cbo, string.Empty);
            
            try
            {
                if (_adicionaRegistro == false)
                {
                    if (((cbo.SelectedIndex != -1) && (cbo.SelectedIndex != 0)) && (cbo.SelectedItem != null))
                    {
                        // Both codes are compared as strings. Only the conversion below turns the
                        // chosen code into a long.
                        if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() != _processoJudicialParteContrariaAdministradorGerenciador.RetornarCodigoEspecieProcesso().ToString())
                        {
                            _processoJudicialParteContrariaAdministradorGerenciador.AtribuirCodigoEspecieProcesso(Convert.ToInt64(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString(), Idioma.Cultura));
                        }
                    }
                    else
                    {
                        _processoJudicialParteContrariaAdministradorGerenciador.AtribuirCodigoEspecieProcesso(0);
                    }
                }
            }
            catch (ValorInvalidoExcecao invalidoExcecao)
            {
                // The manager's validation exception carries a literal key as its message, which
                // is translated before it is shown. Any other exception shows its raw message.
                ProvedorErro.SetError(cbo, LiteralTraduzida(invalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(cbo, excecao.Message);
            }
        }

        /// <summary>
        /// Same body as SelectedIndexChanged. It runs when focus leaves the combo, and
        /// PreencheObjeto calls it directly with a null EventArgs, so the current selection reaches
        /// the manager even if the index never changed.
        /// </summary>
        private void cboEspecieProcesso_Leave(object sender, EventArgs e)
        {
            ComboBoxPadrao cbo = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(cbo, string.Empty);
            
            try
            {
                if (_adicionaRegistro == false)
                {
                    if (((cbo.SelectedIndex != -1) && (cbo.SelectedIndex != 0)) && (cbo.SelectedItem != null))
                    {
                        if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() != _processoJudicialParteContrariaAdministradorGerenciador.RetornarCodigoEspecieProcesso().ToString())
                        {
                            _processoJudicialParteContrariaAdministradorGerenciador.AtribuirCodigoEspecieProcesso(Convert.ToInt64(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString(), Idioma.Cultura));
                        }
                    }
                    else
                    {
                        _processoJudicialParteContrariaAdministradorGerenciador.AtribuirCodigoEspecieProcesso(0);
                    }
                }
            }
            catch (ValorInvalidoExcecao invalidoExcecao)
            {
                ProvedorErro.SetError(cbo, LiteralTraduzida(invalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(cbo, excecao.Message);
            }
        }

        /// <summary>
        /// Repeats Leave only for a non-blank selection that differs from the manager's code. The
        /// blank at index 0 has empty Text and is skipped, so a cleared combo is not written again
        /// here.
        /// </summary>
        private void cboEspecieProcesso_Validated(object sender, EventArgs e)
        {
            ComboBoxPadrao cbo = (ComboBoxPadrao)sender;

            if ((cbo.SelectedIndex > -1) && (!string.IsNullOrEmpty(cbo.Text)))
            {
                if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() != _processoJudicialParteContrariaAdministradorGerenciador.RetornarCodigoEspecieProcesso().ToString())
                {
                    cboEspecieProcesso_Leave(sender, e);
                }
            }
        }

        /// <summary>
        /// Same logic as the species combo, for the party code: a real item writes its code when it
        /// differs, and index 0 or -1 writes 0.
        /// </summary>
        private void cboParteProcessoJudicial_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao cbo = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(cbo, string.Empty);
            
            try
            {
                if (_adicionaRegistro == false)
                {
                    if (((cbo.SelectedIndex != -1) && (cbo.SelectedIndex != 0)) && (cbo.SelectedItem != null))
                    {
                        if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() != _processoJudicialParteContrariaAdministradorGerenciador.RetornarCodigoParteProcessoJudicial().ToString())
                        {
                            _processoJudicialParteContrariaAdministradorGerenciador.AtribuirCodigoParteProcessoJudicial(Convert.ToInt64(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString(), Idioma.Cultura));
                        }
                    }
                    else
                    {
                        _processoJudicialParteContrariaAdministradorGerenciador.AtribuirCodigoParteProcessoJudicial(0);
                    }
                }
            }
            catch (ValorInvalidoExcecao invalidoExcecao)
            {
                ProvedorErro.SetError(cbo, LiteralTraduzida(invalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(cbo, excecao.Message);
            }
        }

        /// <summary>
        /// Leave copy of the party logic, also called by PreencheObjeto with a null EventArgs.
        /// </summary>
        private void cboParteProcessoJudicial_Leave(object sender, EventArgs e)
        {
            ComboBoxPadrao cbo = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(cbo, string.Empty);
            
            try
            {
                if (_adicionaRegistro == false)
                {
                    if (((cbo.SelectedIndex != -1) && (cbo.SelectedIndex != 0)) && (cbo.SelectedItem != null))
                    {
                        if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() != _processoJudicialParteContrariaAdministradorGerenciador.RetornarCodigoParteProcessoJudicial().ToString())
                        {
                            _processoJudicialParteContrariaAdministradorGerenciador.AtribuirCodigoParteProcessoJudicial(Convert.ToInt64(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString(), Idioma.Cultura));
                        }
                    }
                    else
                    {
                        _processoJudicialParteContrariaAdministradorGerenciador.AtribuirCodigoParteProcessoJudicial(0);
                    }
                }
            }
            catch (ValorInvalidoExcecao invalidoExcecao)
            {
                ProvedorErro.SetError(cbo, LiteralTraduzida(invalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(cbo, excecao.Message);
            }
        }

        /// <summary>
        /// Repeats Leave only when a non-blank choice differs from the manager's party code.
        /// </summary>
        private void cboParteProcessoJudicial_Validated(object sender, EventArgs e)
        {
            ComboBoxPadrao cbo = (ComboBoxPadrao)sender;

            if ((cbo.SelectedIndex > -1) && (!string.IsNullOrEmpty(cbo.Text)))
            {
                if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() != _processoJudicialParteContrariaAdministradorGerenciador.RetornarCodigoParteProcessoJudicial().ToString())
                {
                    cboParteProcessoJudicial_Leave(sender, e);
                }
            }
        }

        /// <summary>
        /// Same logic for the opposing-party code, with the same blank and no-selection handling as
        /// the other combos.
        /// </summary>
        private void cboParteContrariaProcessoJudicial_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao cbo = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(cbo, string.Empty);
            
            try
            {
                if (_adicionaRegistro == false)
                {
                    if (((cbo.SelectedIndex != -1) && (cbo.SelectedIndex != 0)) && (cbo.SelectedItem != null))
                    {
                        if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() != _processoJudicialParteContrariaAdministradorGerenciador.RetornarCodigoParteContrariaProcessoJudicial().ToString())
                        {
                            _processoJudicialParteContrariaAdministradorGerenciador.AtribuirCodigoParteContrariaProcessoJudicial(Convert.ToInt64(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString(), Idioma.Cultura));
                        }
                    }
                    else
                    {
                        _processoJudicialParteContrariaAdministradorGerenciador.AtribuirCodigoParteContrariaProcessoJudicial(0);
                    }
                }
            }
            catch (ValorInvalidoExcecao invalidoExcecao)
            {
                ProvedorErro.SetError(cbo, LiteralTraduzida(invalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(cbo, excecao.Message);
            }
        }

        /// <summary>
        /// Leave copy for the opposing party, also called by PreencheObjeto.
        /// </summary>
        private void cboParteContrariaProcessoJudicial_Leave(object sender, EventArgs e)
        {
            ComboBoxPadrao cbo = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(cbo, string.Empty);
            
            try
            {
                if (_adicionaRegistro == false)
                {
                    if (((cbo.SelectedIndex != -1) && (cbo.SelectedIndex != 0)) && (cbo.SelectedItem != null))
                    {
                        if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() != _processoJudicialParteContrariaAdministradorGerenciador.RetornarCodigoParteContrariaProcessoJudicial().ToString())
                        {
                            _processoJudicialParteContrariaAdministradorGerenciador.AtribuirCodigoParteContrariaProcessoJudicial(Convert.ToInt64(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString(), Idioma.Cultura));
                        }
                    }
                    else
                    {
                        _processoJudicialParteContrariaAdministradorGerenciador.AtribuirCodigoParteContrariaProcessoJudicial(0);
                    }
                }
            }
            catch (ValorInvalidoExcecao invalidoExcecao)
            {
                ProvedorErro.SetError(cbo, LiteralTraduzida(invalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(cbo, excecao.Message);
            }
        }

        /// <summary>
        /// Repeats Leave only when a non-blank choice differs from the manager's opposing-party
        /// code.
        /// </summary>
        private void cboParteContrariaProcessoJudicial_Validated(object sender, EventArgs e)
        {
            ComboBoxPadrao cbo = (ComboBoxPadrao)sender;

            if ((cbo.SelectedIndex > -1) && (!string.IsNullOrEmpty(cbo.Text)))
            {
                if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() != _processoJudicialParteContrariaAdministradorGerenciador.RetornarCodigoParteContrariaProcessoJudicial().ToString())
                {
                    cboParteContrariaProcessoJudicial_Leave(sender, e);
                }
            }
        }

        /// <summary>
        /// Same logic for the case-type code.
        /// </summary>
        private void cboTipoProcesso_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao cbo = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(cbo, string.Empty);
            
            try
            {
                if (_adicionaRegistro == false)
                {
                    if (((cbo.SelectedIndex != -1) && (cbo.SelectedIndex != 0)) && (cbo.SelectedItem != null))
                    {
                        if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() != _processoJudicialParteContrariaAdministradorGerenciador.RetornarCodigoTipoProcesso().ToString())
                        {
                            _processoJudicialParteContrariaAdministradorGerenciador.AtribuirCodigoTipoProcesso(Convert.ToInt64(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString(), Idioma.Cultura));
                        }
                    }
                    else
                    {
                        _processoJudicialParteContrariaAdministradorGerenciador.AtribuirCodigoTipoProcesso(0);
                    }
                }
            }
            catch (ValorInvalidoExcecao invalidoExcecao)
            {
                ProvedorErro.SetError(cbo, LiteralTraduzida(invalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(cbo, excecao.Message);
            }
        }

        /// <summary>
        /// Leave copy for the case type, also called by PreencheObjeto.
        /// </summary>
        private void cboTipoProcesso_Leave(object sender, EventArgs e)
        {
            ComboBoxPadrao cbo = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(cbo, string.Empty);
            
            try
            {
                if (_adicionaRegistro == false)
                {
                    if (((cbo.SelectedIndex != -1) && (cbo.SelectedIndex != 0)) && (cbo.SelectedItem != null))
                    {
                        if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() != _processoJudicialParteContrariaAdministradorGerenciador.RetornarCodigoTipoProcesso().ToString())
                        {
                            _processoJudicialParteContrariaAdministradorGerenciador.AtribuirCodigoTipoProcesso(Convert.ToInt64(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString(), Idioma.Cultura));
                        }
                    }
                    else
                    {
                        _processoJudicialParteContrariaAdministradorGerenciador.AtribuirCodigoTipoProcesso(0);
                    }
                }
            }
            catch (ValorInvalidoExcecao invalidoExcecao)
            {
                ProvedorErro.SetError(cbo, LiteralTraduzida(invalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(cbo, excecao.Message);
            }
        }

        /// <summary>
        /// Repeats Leave only when a non-blank choice differs from the manager's case-type code.
        /// </summary>
        private void cboTipoProcesso_Validated(object sender, EventArgs e)
        {
            ComboBoxPadrao cbo = (ComboBoxPadrao)sender;

            if ((cbo.SelectedIndex > -1) && (!string.IsNullOrEmpty(cbo.Text)))
            {
                if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() != _processoJudicialParteContrariaAdministradorGerenciador.RetornarCodigoTipoProcesso().ToString())
                {
                    cboTipoProcesso_Leave(sender, e);
                }
            }
        }

        /// <summary>
        /// Text fields have no comparison step. The whole text, including an empty one, is handed
        /// to the manager each time the field is left, unless a new entry is being cleared. The
        /// manager's setter decides what is invalid and reports it through ValorInvalidoExcecao.
        /// </summary>
        private void txtJuizoInstancia_Leave(object sender, EventArgs e)
        {
            TextBoxPadrao txt = (TextBoxPadrao)sender;

            ProvedorErro.SetError(txt, string.Empty);

            try
            {
                if (_adicionaRegistro == false)
                {
                    _processoJudicialParteContrariaAdministradorGerenciador.AtribuirTextoIdentificacaoJuizoInstancia((txtJuizoInstancia.Text));
                }
            }
            catch (ValorInvalidoExcecao invalidoExcecao)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(invalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(txt, excecao.Message);
            }
        }

        /// <summary>
        /// Compares the box with the value the manager holds and repeats Leave only when they
        /// differ, for example when a rejected value left the manager with the old text.
        /// </summary>
        private void txtJuizoInstancia_Validated(object sender, EventArgs e)
        {
            TextBoxPadrao txt = (TextBoxPadrao)sender;

            if (txtJuizoInstancia.Text != _processoJudicialParteContrariaAdministradorGerenciador.RetornarTextoIdentificacaoJuizoInstancia())
            {
                txtJuizoInstancia_Leave(sender, e);
            }
        }

        /// <summary>
        /// The masked box validates itself first. If Validar throws, the manager is not written and
        /// the error icon shows the translated message. Length errors are caught and translated in
        /// the same way as invalid values.
        /// </summary>
        private void mtxtDataInstauracao_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData mtxtData = (MaskedTextBoxData)sender;

            ProvedorErro.SetError(mtxtData, string.Empty);
            
            try
            {
                if (_adicionaRegistro == false)
                {
                    mtxtData.Validar(true, false);
                    _processoJudicialParteContrariaAdministradorGerenciador.AtribuirDataInstauracaoProcessoParteContraria(mtxtData.Text);
                }
            }
            catch (ValorInvalidoExcecao invalidoExcecao)
            {
                ProvedorErro.SetError(mtxtData, LiteralTraduzida(invalidoExcecao.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao inalidoExcecao)
            {
                ProvedorErro.SetError(mtxtData, LiteralTraduzida(inalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(mtxtData, excecao.Message);
            }
        }

        /// <summary>
        /// The manager's date is formatted as dd/MM/yyyy (a 5 March 2020 date gives "05/03/2020")
        /// to match the box's 00/00/0000 mask before the texts are compared.
        /// </summary>
        private void mtxtDataInstauracao_Validated(object sender, EventArgs e)
        {
            MaskedTextBoxData mtxtData = (MaskedTextBoxData)sender;

            if (mtxtDataInstauracao.Text != _processoJudicialParteContrariaAdministradorGerenciador.RetornarDataInstauracaoProcesso().ToString("dd/MM/yyyy"))
            {
                mtxtDataInstauracao_Leave(sender, e);
            }
        }

        /// <summary>
        /// Sends the whole parties text to the manager, with the same error handling as the other
        /// text fields.
        /// </summary>
        private void txtParteProcesso_Leave(object sender, EventArgs e)
        {
            TextBoxPadrao txt = (TextBoxPadrao)sender;

            ProvedorErro.SetError(txt, string.Empty);

            try
            {
                if (_adicionaRegistro == false)
                {
                    _processoJudicialParteContrariaAdministradorGerenciador.AtribuirTextoParteProcesso((txtParteProcesso.Text));
                }
            }
            catch (ValorInvalidoExcecao invalidoExcecao)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(invalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(txt, excecao.Message);
            }
        }

        /// <summary>
        /// Repeats Leave only when the box and the manager's parties text differ.
        /// </summary>
        private void txtParteProcesso_Validated(object sender, EventArgs e)
        {
            TextBoxPadrao txt = (TextBoxPadrao)sender;

            if (txtParteProcesso.Text != _processoJudicialParteContrariaAdministradorGerenciador.RetornarTextoParteProcesso())
            {
                txtParteProcesso_Leave(sender, e);
            }
        }

        /// <summary>
        /// Sends the whole goods-and-rights text to the manager. This is the field whose grid copy
        /// is cut at 40 characters.
        /// </summary>
        private void txtValoresEnvolvidos_Leave(object sender, EventArgs e)
        {
            TextBoxPadrao txt = (TextBoxPadrao)sender;

            ProvedorErro.SetError(txt, string.Empty);

            try
            {
                if (_adicionaRegistro == false)
                {
                    _processoJudicialParteContrariaAdministradorGerenciador.AtribuirValorBemDireitoEnvolvido((txtValoresEnvolvidos.Text));
                }
            }
            catch (ValorInvalidoExcecao invalidoExcecao)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(invalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(txt, excecao.Message);
            }
        }

        /// <summary>
        /// Repeats Leave only when the box and the manager's stored text differ.
        /// </summary>
        private void txtValoresEnvolvidos_Validated(object sender, EventArgs e)
        {
            TextBoxPadrao txt = (TextBoxPadrao)sender;

            if (txtValoresEnvolvidos.Text != _processoJudicialParteContrariaAdministradorGerenciador.RetornarValorBemDireitoEnvolvido())
            {
                txtValoresEnvolvidos_Leave(sender, e);
            }
        }

        /// <summary>
        /// Sends the whole main-facts text to the manager.
        /// </summary>
        private void txtPrincipaisFatos_Leave(object sender, EventArgs e)
        {
            TextBoxPadrao txt = (TextBoxPadrao)sender;

            ProvedorErro.SetError(txt, string.Empty);

            try
            {
                if (_adicionaRegistro == false)
                {
                    _processoJudicialParteContrariaAdministradorGerenciador.AtribuirDescricaoPrincipalFato((txtPrincipaisFatos.Text));
                }
            }
            catch (ValorInvalidoExcecao invalidoExcecao)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(invalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(txt, excecao.Message);
            }
        }

        /// <summary>
        /// Repeats Leave only when the box and the manager's main-facts text differ.
        /// </summary>
        private void txtPrincipaisFatos_Validated(object sender, EventArgs e)
        {
            TextBoxPadrao txt = (TextBoxPadrao)sender;

            if (txtPrincipaisFatos.Text != _processoJudicialParteContrariaAdministradorGerenciador.RetornarDescricaoPrincipalFato())
            {
                txtPrincipaisFatos_Leave(sender, e);
            }
        }

        /// <summary>
        /// Same combo logic for the chance-of-loss code: a real item writes its code when it
        /// differs, and index 0 or -1 writes 0.
        /// </summary>
        private void cmbChancePerda_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao cbo = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(cbo, string.Empty);
            
            try
            {
                if (_adicionaRegistro == false)
                {
                    if (((cbo.SelectedIndex != -1) && (cbo.SelectedIndex != 0)) && (cbo.SelectedItem != null))
                    {
                        if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() != _processoJudicialParteContrariaAdministradorGerenciador.RetornarCodigoChancePerda().ToString())
                        {
                            _processoJudicialParteContrariaAdministradorGerenciador.AtribuirCodigoChancePerda(Convert.ToInt64(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString(), Idioma.Cultura));
                        }
                    }
                    else
                    {
                        _processoJudicialParteContrariaAdministradorGerenciador.AtribuirCodigoChancePerda(0);
                    }
                }
            }
            catch (ValorInvalidoExcecao invalidoExcecao)
            {
                ProvedorErro.SetError(cbo, LiteralTraduzida(invalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(cbo, excecao.Message);
            }
        }

        /// <summary>
        /// Leave copy for chance of loss, also called by PreencheObjeto.
        /// </summary>
        private void cmbChancePerda_Leave(object sender, EventArgs e)
        {
            ComboBoxPadrao cbo = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(cbo, string.Empty);
            
            try
            {
                if (_adicionaRegistro == false)
                {
                    if (((cbo.SelectedIndex != -1) && (cbo.SelectedIndex != 0)) && (cbo.SelectedItem != null))
                    {
                        if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() != _processoJudicialParteContrariaAdministradorGerenciador.RetornarCodigoChancePerda().ToString())
                        {
                            _processoJudicialParteContrariaAdministradorGerenciador.AtribuirCodigoChancePerda(Convert.ToInt64(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString(), Idioma.Cultura));
                        }
                    }
                    else
                    {
                        _processoJudicialParteContrariaAdministradorGerenciador.AtribuirCodigoChancePerda(0);
                    }
                }
            }
            catch (ValorInvalidoExcecao invalidoExcecao)
            {
                ProvedorErro.SetError(cbo, LiteralTraduzida(invalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(cbo, excecao.Message);
            }
        }

        /// <summary>
        /// Repeats Leave only when a non-blank choice differs from the manager's chance-of-loss
        /// code.
        /// </summary>
        private void cmbChancePerda_Validated(object sender, EventArgs e)
        {
            ComboBoxPadrao cbo = (ComboBoxPadrao)sender;

            if ((cbo.SelectedIndex > -1) && (!string.IsNullOrEmpty(cbo.Text)))
            {
                if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() != _processoJudicialParteContrariaAdministradorGerenciador.RetornarCodigoChancePerda().ToString())
                {
                    cmbChancePerda_Leave(sender, e);
                }
            }
        }

        /// <summary>
        /// Sends the whole impact-analysis text to the manager.
        /// </summary>
        private void txtAnaliseImpacto_Leave(object sender, EventArgs e)
        {
            TextBoxPadrao txt = (TextBoxPadrao)sender;

            ProvedorErro.SetError(txt, string.Empty);

            try
            {
                if (_adicionaRegistro == false)
                {
                    _processoJudicialParteContrariaAdministradorGerenciador.AtribuirDescricaoAnaliseImpactoPerda((txtAnaliseImpacto.Text));
                }
            }
            catch (ValorInvalidoExcecao invalidoExcecao)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(invalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(txt, excecao.Message);
            }
        }

        private void txtAnaliseImpacto_Validated(object sender, EventArgs e)
        {
            TextBoxPadrao txt = (TextBoxPadrao)sender;

            if (txtAnaliseImpacto.Text != _processoJudicialParteContrariaAdministradorGerenciador.RetornarDescricaoPrincipalFato())
            {
                txtAnaliseImpacto_Leave(sender, e);
            }
        }

        /// <summary>
        /// An empty box is set to "0" before parsing, so clearing the field stores zero rather than
        /// failing. The text is parsed with Idioma.Cultura. A parse failure is not one of the two
        /// named exceptions, so it lands in the last catch and shows its raw message.
        /// </summary>
        private void mtxtValorProvisionado_Leave(object sender, EventArgs e)
        {
            TextBoxValor mtxtVal = (TextBoxValor)sender;

            ProvedorErro.SetError(mtxtVal, string.Empty);
            
            try
            {
                if (_adicionaRegistro == false)
                {
                    if (string.IsNullOrEmpty(mtxtVal.Text))
                    {
                        mtxtVal.Text = "0";
                    }

                    _processoJudicialParteContrariaAdministradorGerenciador.AtribuirValorProvisionado(Decimal.Parse(mtxtVal.Text, Idioma.Cultura));
                }
            }
            catch (ValorInvalidoExcecao invalidoExcecao)
            {
                ProvedorErro.SetError(mtxtVal, LiteralTraduzida(invalidoExcecao.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao inalidoExcecao)
            {
                ProvedorErro.SetError(mtxtVal, LiteralTraduzida(inalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(mtxtVal, excecao.Message);
            }
        }

        /// <summary>
        /// An empty box counts as 0. The parsed value is compared with the manager's value, and
        /// Leave is repeated only when they differ. This parse has no culture argument, unlike the
        /// one in Leave.
        /// </summary>
        private void mtxtValorProvisionado_Validated(object sender, EventArgs e)
        {
            TextBoxValor mtxtVal = (TextBoxValor)sender;

            decimal valorProvisionado = 0;

            if (!string.IsNullOrEmpty(mtxtVal.Text))
            {
                valorProvisionado = Decimal.Parse(mtxtVal.Text);
            }

            if (valorProvisionado != _processoJudicialParteContrariaAdministradorGerenciador.RetornarValorProvisionado())
            {
                mtxtValorProvisionado_Leave(sender, e);
            }
        }

        /// <summary>
        /// Ends the load window opened at the start of Load, after the form has first been
        /// displayed.
        /// </summary>
        private void FormularioProcessoJudicialParteContrariaAdministrador_Shown(object sender, EventArgs e)
        {
            _processoJudicialParteContrariaAdministradorGerenciador.CarregamentoInicial = false;

            dtgProcessosJudiciaisParteContrariaAdministrador.EstaCarregando = false;
        }

        #endregion

        #region Eventos do Grid

        /// <summary>
        /// Fills the fields from _linhaSelecionada, falling back to row 0 when nothing is selected
        /// but rows exist. The manager's index is set before the fields are changed. The combo
        /// selections below therefore raise SelectedIndexChanged while that record is current, and
        /// write its codes again.
        /// </summary>
        private void PreehcherCampos()
        {
            if (_linhaSelecionada == -1)
            {
                if (_bindingListProcessoJudicialParteContrariaAdministradorEspelho.Count > 0)
                {
                    _linhaSelecionada = 0;
                }
            }

            if (_linhaSelecionada > -1)
            {
                _processoJudicialParteContrariaAdministradorGerenciador.AtribuirIndexProcessoJudicial(_linhaSelecionada);
                
                // Clears first so that a value missing from this row, such as an unset date or an
                // unmatched code, does not keep the previous row's value.
                LimpaCampos();

                SelecionarComboEspecieProcesso(_bindingListProcessoJudicialParteContrariaAdministradorEspelho[_linhaSelecionada].CodigoEspecieProcesso);

                SelecionarComboParteProcessoJudicial(_bindingListProcessoJudicialParteContrariaAdministradorEspelho[_linhaSelecionada].CodigoParteProcessoJudicial);

                SelecionarComboParteContrariaProcessoJudicial(_bindingListProcessoJudicialParteContrariaAdministradorEspelho[_linhaSelecionada].CodigoParteContrariaProcessoJudicial);

                SelecionarComboTipoProcesso(_bindingListProcessoJudicialParteContrariaAdministradorEspelho[_linhaSelecionada].CodigoTipoProcesso);

                txtJuizoInstancia.Text = _bindingListProcessoJudicialParteContrariaAdministradorEspelho[_linhaSelecionada].TextoIdentificacaoJuizoInstancia;

                // DateTime.MinValue marks a record with no date. The box then stays empty from
                // LimpaCampos instead of showing 01/01/0001.
                if (_bindingListProcessoJudicialParteContrariaAdministradorEspelho[_linhaSelecionada].DataInstauracaoProcessoParteContraria != DateTime.MinValue)
                {
                    mtxtDataInstauracao.Text = _bindingListProcessoJudicialParteContrariaAdministradorEspelho[_linhaSelecionada].DataInstauracaoProcessoParteContraria.ToString("dd/MM/yyyy");
                }

                txtParteProcesso.Text = _bindingListProcessoJudicialParteContrariaAdministradorEspelho[_linhaSelecionada].TextoParteProcesso;
                
                txtValoresEnvolvidos.Text = _bindingListProcessoJudicialParteContrariaAdministradorEspelho[_linhaSelecionada].ValorBemDireitoEnvolvido;
                
                txtPrincipaisFatos.Text = _bindingListProcessoJudicialParteContrariaAdministradorEspelho[_linhaSelecionada].DescricaoPrincipalFato;
                
                SelecionarComboChancePerda(_bindingListProcessoJudicialParteContrariaAdministradorEspelho[_linhaSelecionada].CodigoChancePerda);
                
                txtAnaliseImpacto.Text = _bindingListProcessoJudicialParteContrariaAdministradorEspelho[_linhaSelecionada].DescricaoAnaliseImpactoPerda;
                
                // The display row's value is already a formatted string, so ToString just passes
                // it through.
                mtxtValorProvisionado.Text = _bindingListProcessoJudicialParteContrariaAdministradorEspelho[_linhaSelecionada].ValorProvisionado.ToString();

                // Runs after filling, so no icon from the previous row's rejected values stays on
                // a field.
                RetiraImagemErro();
            }
        }

        /// <summary>
        /// Clears the error icon on each of the twelve editable fields. This is used before
        /// include, delete and save, and after a row is shown.
        /// </summary>
        private void RetiraImagemErro()
        {
            ProvedorErro.SetError(cboEspecieProcesso, string.Empty);
            ProvedorErro.SetError(cboParteProcessoJudicial, string.Empty);
            ProvedorErro.SetError(cboParteContrariaProcessoJudicial, string.Empty);
            ProvedorErro.SetError(cboTipoProcesso, string.Empty);
            ProvedorErro.SetError(txtJuizoInstancia, string.Empty);
            ProvedorErro.SetError(mtxtDataInstauracao, string.Empty);
            ProvedorErro.SetError(txtParteProcesso, string.Empty);
            ProvedorErro.SetError(txtValoresEnvolvidos, string.Empty);
            ProvedorErro.SetError(txtPrincipaisFatos, string.Empty);
            ProvedorErro.SetError(cmbChancePerda, string.Empty);
            ProvedorErro.SetError(txtAnaliseImpacto, string.Empty);
            ProvedorErro.SetError(mtxtValorProvisionado, string.Empty);
        }


        /// <summary>
        /// For a non-zero code, scans the items in order, skips the blank entry, and selects the
        /// first item with a matching CodigoOpcao. When no item matches, the selection stays where
        /// it was, which is -1 after LimpaCampos. The cast is reached only for items whose ToString
        /// is non-empty.
        /// </summary>
        private void SelecionarComboChancePerda(long codigoChancePerda)
        {
            if (codigoChancePerda != 0)
            {
                for(int i=0;i<cmbChancePerda.Items.Count;i++)
                {
                    if (!string.IsNullOrEmpty(cmbChancePerda.Items[i].ToString()))
                    {
                        DetalheDominio detalheDominio = (DetalheDominio)cmbChancePerda.Items[i];

                        if (detalheDominio.Dominio.CodigoOpcao == codigoChancePerda)
                        {
                            cmbChancePerda.SelectedItem = detalheDominio;
                            break;
                        }
                    }
                }
            }
            else
            {
                cmbChancePerda.SelectedItem = 0;
            }
        }

        /// <summary>
        /// Same scan for the species combo: the first item whose code matches is selected and the
        /// loop stops.
        /// </summary>
        private void SelecionarComboEspecieProcesso(long codigoEspecieProcesso)
        {
            if (codigoEspecieProcesso != 0)
            {
                for(int i=0;i<cboEspecieProcesso.Items.Count;i++)
                {
                    if (!string.IsNullOrEmpty(cboEspecieProcesso.Items[i].ToString()))
                    {
                        DetalheDominio detalheDominio = (DetalheDominio)cboEspecieProcesso.Items[i];

                        if (detalheDominio.Dominio.CodigoOpcao == codigoEspecieProcesso)
                        {
                            cboEspecieProcesso.SelectedItem = detalheDominio;
                            break;
                        }
                    }
                }
            }
            else
            {
                cboEspecieProcesso.SelectedItem = 0;
            }
        }

        /// <summary>
        /// Same scan for the party combo.
        /// </summary>
        private void SelecionarComboParteProcessoJudicial(long codigoParteProcessoJudicial)
        {
            if (codigoParteProcessoJudicial != 0)
            {
                for(int i=0;i<cboParteProcessoJudicial.Items.Count;i++)
                {
                    if (!string.IsNullOrEmpty(cboParteProcessoJudicial.Items[i].ToString()))
                    {
                        DetalheDominio detalheDominio = (DetalheDominio)cboParteProcessoJudicial.Items[i];

                        if (detalheDominio.Dominio.CodigoOpcao == codigoParteProcessoJudicial)
                        {
                            cboParteProcessoJudicial.SelectedItem = detalheDominio;
                            break;
                        }
                    }
                }
            }
            else
            {
                cboParteProcessoJudicial.SelectedItem = 0;
            }
        }

        /// <summary>
        /// Same scan for the opposing-party combo.
        /// </summary>
        private void SelecionarComboParteContrariaProcessoJudicial(long codigoParteContrariaProcessoJudicial)
        {
            if (codigoParteContrariaProcessoJudicial != 0)
            {
                for(int i = 0;i < cboParteContrariaProcessoJudicial.Items.Count;i++)
                {
                    if (!string.IsNullOrEmpty(cboParteContrariaProcessoJudicial.Items[i].ToString()))
                    {
                        DetalheDominio detalheDominio = (DetalheDominio)cboParteContrariaProcessoJudicial.Items[i];

                        if (detalheDominio.Dominio.CodigoOpcao == codigoParteContrariaProcessoJudicial)
                        {
                            cboParteContrariaProcessoJudicial.SelectedItem = detalheDominio;
                            break;
                        }
                    }
                }
            }
            else
            {
                cboParteContrariaProcessoJudicial.SelectedItem = 0;
            }
        }

        /// <summary>
        /// Same scan for the case-type combo.
        /// </summary>
        private void SelecionarComboTipoProcesso(long codigoTipoProcesso)
        {
            if (codigoTipoProcesso != 0)
            {
                for(int i=0;i<cboTipoProcesso.Items.Count;i++)
                {
                    if (!string.IsNullOrEmpty(cboTipoProcesso.Items[i].ToString()))
                    {
                        DetalheDominio detalheDominio = (DetalheDominio)cboTipoProcesso.Items[i];

                        if (detalheDominio.Dominio.CodigoOpcao == codigoTipoProcesso)
                        {
                            cboTipoProcesso.SelectedItem = detalheDominio;
                            break;
                        }
                    }
                }
            }
            else
            {
                cboTipoProcesso.SelectedItem = 0;
            }
        }

        /// <summary>
        /// Prepares the fields for a new entry. The current row is remembered so the row-selected
        /// handler can return to it, both indexes are set to -1, and the manager is told there is
        /// no current record. _adicionaRegistro is true only while the fields are cleared, so
        /// clearing does not overwrite the previous record, and edits typed afterwards reach the
        /// manager again.
        /// </summary>
        private void dtgProcessosJudiciaisParteContrariaAdministrador_BotaoIncluirClick(object sender, EventArgs e)
        {
            try
            {
                RetiraImagemErro();

                _adicionaRegistro = true;

                LimpaCampos();

                // Keeps an earlier remembered row when none is selected, so pressing include twice
                // does not lose it.
                if (_linhaSelecionada != -1)
                {
                    _linhaSelecionadaAntesIncluir = _linhaSelecionada;
                }

                _linhaSelecionada = -1;

                _processoJudicialParteContrariaAdministradorGerenciador.AtribuirIndexProcessoJudicial(_linhaSelecionada);

                _adicionaRegistro = false;

                _processoJudicialParteContrariaAdministradorGerenciador.AlterarAntesFechar = false;
            }
            catch (Exception excecao)
            {
                // The error is shown to the user and then rethrown, so the failure still reaches
                // the grid control that raised the event.
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, excecao.Message, excecao);
                throw;
            }
        }

        /// <summary>
        /// Deletes the manager's record at the selected row, using row 0 when none is selected,
        /// then selects row 0 again if rows remain and shows it. The document number is given to
        /// the manager before the delete.
        /// </summary>
        private void dtgProcessosJudiciaisParteContrariaAdministrador_BotaoExcluirClick(object sender, EventArgs e)
        {
            try
            {
                if (_linhaSelecionada == -1)
                {
                    _linhaSelecionada = 0;
                }

                RetiraImagemErro();

                _processoJudicialParteContrariaAdministradorGerenciador.AtribuirIndexProcessoJudicial(_linhaSelecionada);

                _processoJudicialParteContrariaAdministradorGerenciador.AtribuirNumeroSequencialDocumento(_documento.NumeroSequencialDocumento);

                _processoJudicialParteContrariaAdministradorGerenciador.ExcluirItemProcessoJudicial();

                // After the delete, the first row is selected and shown when rows remain.
                // Otherwise the fields keep what they had, and _linhaSelecionada becomes the
                // grid's -1.
                if(_bindingListProcessoJudicialParteContrariaAdministradorEspelho.Count > 0)
                {
                    dtgProcessosJudiciaisParteContrariaAdministrador.SelecionarItem(0);
                }
                if(dtgProcessosJudiciaisParteContrariaAdministrador.LinhaSelecionada > -1)
                {
                    ApresentarProcessoSelecionado(dtgProcessosJudiciaisParteContrariaAdministrador.LinhaSelecionada);
                }
                _linhaSelecionada = dtgProcessosJudiciaisParteContrariaAdministrador.LinhaSelecionada;

                _processoJudicialParteContrariaAdministradorGerenciador.AlterarAntesFechar = false;
            }
            catch (Exception excecao)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, excecao.Message, excecao);
                throw;
            }
        }

        /// <summary>
        /// Fills every field from the display row at indice and then makes it the manager's
        /// selected record. Unlike PreehcherCampos, it neither sets the manager's index before
        /// filling nor clears error icons. Load and the delete handler call it for row 0.
        /// </summary>
        private void ApresentarProcessoSelecionado(int indice)
        {
            LimpaCampos();

            SelecionarComboEspecieProcesso(_bindingListProcessoJudicialParteContrariaAdministradorEspelho[indice].CodigoEspecieProcesso);

            SelecionarComboParteProcessoJudicial(_bindingListProcessoJudicialParteContrariaAdministradorEspelho[indice].CodigoParteProcessoJudicial);

            SelecionarComboParteContrariaProcessoJudicial(_bindingListProcessoJudicialParteContrariaAdministradorEspelho[indice].CodigoParteContrariaProcessoJudicial);

            SelecionarComboTipoProcesso(_bindingListProcessoJudicialParteContrariaAdministradorEspelho[indice].CodigoTipoProcesso);

            txtJuizoInstancia.Text = _bindingListProcessoJudicialParteContrariaAdministradorEspelho[indice].TextoIdentificacaoJuizoInstancia;

            // An unset date (MinValue) leaves the box empty.
            if (_bindingListProcessoJudicialParteContrariaAdministradorEspelho[indice].DataInstauracaoProcessoParteContraria != DateTime.MinValue)
            {
                mtxtDataInstauracao.Text = _bindingListProcessoJudicialParteContrariaAdministradorEspelho[indice].DataInstauracaoProcessoParteContraria.ToString("dd/MM/yyyy");
            }

            txtParteProcesso.Text = _bindingListProcessoJudicialParteContrariaAdministradorEspelho[indice].TextoParteProcesso;

            txtValoresEnvolvidos.Text = _bindingListProcessoJudicialParteContrariaAdministradorEspelho[indice].ValorBemDireitoEnvolvido;

            txtPrincipaisFatos.Text = _bindingListProcessoJudicialParteContrariaAdministradorEspelho[indice].DescricaoPrincipalFato;

            SelecionarComboChancePerda(_bindingListProcessoJudicialParteContrariaAdministradorEspelho[indice].CodigoChancePerda);

            txtAnaliseImpacto.Text = _bindingListProcessoJudicialParteContrariaAdministradorEspelho[indice].DescricaoAnaliseImpactoPerda;

            mtxtValorProvisionado.Text = _bindingListProcessoJudicialParteContrariaAdministradorEspelho[indice].ValorProvisionado.ToString();

            // Called after the fields are filled, so the record is chosen in the manager only once
            // the screen shows it.
            _processoJudicialParteContrariaAdministradorGerenciador.SelecionarProcessoJudicial(indice);
        }

        /// <summary>
        /// Validates the focused control, rejects a completely empty entry, then updates the row
        /// the grid reports or appends a new one. Duplicates are refused through ValidaRegistro
        /// before anything changes in the display list. Both paths end with IncluirItem,
        /// reselecting the row and re-evaluating the save button.
        /// </summary>
        private void dtgProcessosJudiciaisParteContrariaAdministrador_BotaoSalvarClick(object sender, EventArgs e)
        {
            try
            {
                RetiraImagemErro();

                // Form validation raises Validated on the control that had focus, so its last edit
                // reaches the manager before the fields are checked.
                Validar();

                // The message appears only when every condition holds: all five combos at index 0
                // or -1, the five texts empty, the date box empty once slashes and spaces are
                // removed, the analysis empty, and the value empty or zero. Any single filled
                // field lets the save go on.
                if (cboEspecieProcesso.SelectedIndex == 0 || cboEspecieProcesso.SelectedIndex == -1)
                    if (cboParteProcessoJudicial.SelectedIndex == 0 || cboParteProcessoJudicial.SelectedIndex == -1)
                        if (cboParteContrariaProcessoJudicial.SelectedIndex == 0 || cboParteContrariaProcessoJudicial.SelectedIndex == -1)
                            if (cboTipoProcesso.SelectedIndex == 0 || cboTipoProcesso.SelectedIndex == -1)
                                if (string.IsNullOrEmpty(txtJuizoInstancia.Text)
                                    && string.IsNullOrEmpty(mtxtDataInstauracao.Text.Replace("/", "").Trim())
                                    && string.IsNullOrEmpty(txtParteProcesso.Text)
                                    && string.IsNullOrEmpty(txtValoresEnvolvidos.Text)
                                    && string.IsNullOrEmpty(txtPrincipaisFatos.Text))
                                    if (cmbChancePerda.SelectedIndex == 0 || cmbChancePerda.SelectedIndex == -1)
                                        if (string.IsNullOrEmpty(txtAnaliseImpacto.Text)
                                            && (string.IsNullOrEmpty(mtxtValorProvisionado.Text) || decimal.Parse(mtxtValorProvisionado.Text) == 0))
                                        {
                                            ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida("FAVOR_PREENCHER_PELO_MENOS_UM_CAMPO").DescricaoLiteral, new Exception());

                                            // Returns before the manager or the display list is
                                            // touched.
                                            return;
                                        }


                _processoJudicialParteContrariaAdministradorGerenciador.AtribuirNumeroSequencialDocumento(_documento.NumeroSequencialDocumento);

                // A grid row counts as existing when the grid reports a pending change or a
                // selection. LinhaAlteracao wins when both are set.
                if ((dtgProcessosJudiciaisParteContrariaAdministrador.LinhaAlteracao > -1) || (dtgProcessosJudiciaisParteContrariaAdministrador.LinhaSelecionada > -1))
                {
                    if (dtgProcessosJudiciaisParteContrariaAdministrador.LinhaAlteracao > -1)
                    {
                        _linhaSelecionada = dtgProcessosJudiciaisParteContrariaAdministrador.LinhaAlteracao;
                    }
                    else
                    {
                        _linhaSelecionada = dtgProcessosJudiciaisParteContrariaAdministrador.LinhaSelecionada;
                    }

                    // The update runs only while the list has rows. PreencheObjeto copies every
                    // field into the manager first, because the duplicate check and
                    // RetornarEntidadePreenchida both read the manager's current record.
                    if (_bindingListProcessoJudicialParteContrariaAdministradorEspelho.Count > 0)
                    {
                        PreencheObjeto();

                        // The current row index is passed to ValidaRegistro, and a true result is
                        // reported as an existing record with the same species, parties, type and
                        // date.
                        if (_processoJudicialParteContrariaAdministradorGerenciador.ValidaRegistro(_linhaSelecionada))
                        {
                            ExibirMensagens.Erro(MdiParent, "Erro", LiteralTraduzida("JA_EXISTE_UM_REGISTRO_INSERIDO_COM_MESMA_ESPECIE_PARTE_PARTE_CONTRARIA_TIPO_DATA_INSTAURACAO").DescricaoLiteral, new Exception());

                            return;
                        }

                        ProcessoJudicialParteContrariaAdministrador processoJudicialParteContrariaAdministrador = _processoJudicialParteContrariaAdministradorGerenciador.RetornarEntidadePreenchida();

                        _processoJudicialParteContrariaAdministradorGerenciador.AtribuirTipoAcaoRealizada(TipoAcaoRealizada.Atualizacao);

                        // The database identifier comes from the display row being replaced, so an
                        // update keeps the record's identity.
                        _processoJudicialParteContrariaAdministradorGerenciador.AtribuirNumeroIdentificacaoProcessoParteContraria(_bindingListProcessoJudicialParteContrariaAdministradorEspelho[_linhaSelecionada].NumeroIdentificacaoProcessoParteContraria);

                        // Replaces the grid row in place, which recomputes descriptions and
                        // shortened texts from the updated record.
                        _bindingListProcessoJudicialParteContrariaAdministradorEspelho[_linhaSelecionada] = PreparaEntidadeEspelho(processoJudicialParteContrariaAdministrador);
                    }
                }
                else
                {
                    PreencheObjeto();

                    // -2 is passed for a row that is not in the list yet. The same
                    // true-means-duplicate rule applies.
                    if (_processoJudicialParteContrariaAdministradorGerenciador.ValidaRegistro(-2))
                    {
                        ExibirMensagens.Erro(MdiParent, "Erro", LiteralTraduzida("JA_EXISTE_UM_REGISTRO_INSERIDO_COM_MESMA_ESPECIE_PARTE_PARTE_CONTRARIA_TIPO_DATA_INSTAURACAO").DescricaoLiteral, new Exception());

                        return;
                    }

                    ProcessoJudicialParteContrariaAdministrador processoJudicialParteContrariaAdministrador = _processoJudicialParteContrariaAdministradorGerenciador.RetornarEntidadePreenchida();

                    _processoJudicialParteContrariaAdministradorGerenciador.AtribuirTipoAcaoRealizada(TipoAcaoRealizada.Insercao);

                    _bindingListProcessoJudicialParteContrariaAdministradorEspelho.Add(PreparaEntidadeEspelho(processoJudicialParteContrariaAdministrador));

                    // The new row is last, so with three rows before the append it gets index 3.
                    _linhaSelecionada = _bindingListProcessoJudicialParteContrariaAdministradorEspelho.Count - 1;
                }

                // Both the update and insert paths hand the manager the row index of the record
                // just saved to the list.
                _processoJudicialParteContrariaAdministradorGerenciador.IncluirItem(_linhaSelecionada);

                _processoJudicialParteContrariaAdministradorGerenciador.AlterarAntesFechar = false;

                // Selecting the row moves the grid to the row just written, which may raise the
                // row-selected handler.
                dtgProcessosJudiciaisParteContrariaAdministrador.SelecionarItem(_linhaSelecionada);

                if(_bindingListProcessoJudicialParteContrariaAdministradorEspelho.Count > 0)
                {
                    btnSalvar.Enabled = true;
                }
                else
                {
                    btnSalvar.Enabled = false;
                }
            }
            catch (Exception excecao)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, excecao.Message, excecao);
                throw;
            }
        }

        /// <summary>
        /// Calls the twelve Leave handlers in screen order with a null EventArgs. This copies each
        /// field into the manager's current record even when a control never lost focus. Each
        /// handler catches its own errors and only sets an icon, so one bad field neither stops the
        /// others nor the save that called this.
        /// </summary>
        private void PreencheObjeto()
        {
            cboEspecieProcesso_Leave(cboEspecieProcesso, null);
            cboParteProcessoJudicial_Leave(cboParteProcessoJudicial, null);
            cboParteContrariaProcessoJudicial_Leave(cboParteContrariaProcessoJudicial, null);
            cboTipoProcesso_Leave(cboTipoProcesso, null);
            txtJuizoInstancia_Leave(txtJuizoInstancia, null);
            mtxtDataInstauracao_Leave(mtxtDataInstauracao, null);
            txtParteProcesso_Leave(txtParteProcesso, null);
            txtValoresEnvolvidos_Leave(txtValoresEnvolvidos, null);
            txtPrincipaisFatos_Leave(txtPrincipaisFatos, null);
            cmbChancePerda_Leave(cmbChancePerda, null);
            txtAnaliseImpacto_Leave(txtAnaliseImpacto, null);
            mtxtValorProvisionado_Leave(mtxtValorProvisionado, null);
        }

        #endregion

        #region Botoes

        /// <summary>
        /// Does nothing when the manager reports no change. Otherwise it saves through Salvar and
        /// shows a success message built from the form's text. Errors are translated by treating
        /// their message as a literal key and are only shown, not rethrown, unlike the grid
        /// handlers.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                if (HouveAlteracao)
                {
                    // Makes Salvar tell the manager that this save came from the button.
                    _isBotaoSalvar = true;
                    Salvar();
                    // The ids the save gave the new rows are read back into the grid's list, which a row click copies to the manager.
                    for (int i = 0; i < _bindingListProcessoJudicialParteContrariaAdministradorEspelho.Count; i++)
                        _bindingListProcessoJudicialParteContrariaAdministradorEspelho[i].NumeroIdentificacaoProcessoParteContraria = _processoJudicialParteContrariaAdministradorGerenciador.RetornarLista()[i].NumeroIdentificacaoProcessoParteContraria;
                    ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                }
            }
            catch (Exception erro)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(erro.Message).DescricaoLiteral, erro);
            }
        }


        #endregion

        #region Membros principais

        /// <summary>
        /// Public save member of the form. It sets AlterarAntesFechar on the manager to true unless
        /// btnSalvar_Click has set _isBotaoSalvar, then delegates the save to the manager. The
        /// catch rethrows unchanged.
        /// </summary>
        public void Salvar()
        {
            try
            {
                if (_isBotaoSalvar == false)
                {
                    _processoJudicialParteContrariaAdministradorGerenciador.AlterarAntesFechar = true;
                }
                else
                {
                    _processoJudicialParteContrariaAdministradorGerenciador.AlterarAntesFechar = false;
                }

                _processoJudicialParteContrariaAdministradorGerenciador.Salvar();
            }
            catch
            {
                throw;
            }
        }

        public void Excluir()
        {

        }

        public void Limpar()
        {

        }

        /// <summary>
        /// Form validation raises Validating and Validated on the control that has focus, which
        /// runs that field's Validated handler before the caller continues.
        /// </summary>
        public void Validar()
        {
            Validate();
        }

        #endregion

        /// <summary>
        /// Reads the manager's change flag. Load sets it to false at its end, and btnSalvar_Click
        /// saves only while it is true.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _processoJudicialParteContrariaAdministradorGerenciador.HouveAlteracao; }
        }

        /// <summary>
        /// Points the manager at the row the grid reports. When the grid reports -1, it returns to
        /// the row remembered by the include handler, clamped to the last index (for example, 4
        /// with three rows becomes 2), or stops with -1 when nothing was remembered. It then marks
        /// the record for update with its identifier, fills the fields and reapplies the protocol
        /// lock.
        /// </summary>
        private void dtgProcessosJudiciaisParteContrariaAdministrador_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Runs before the -1 handling below, so the manager briefly holds -1 when the grid has
            // no selection.
            _processoJudicialParteContrariaAdministradorGerenciador.AtribuirIndexProcessoJudicial(dtgProcessosJudiciaisParteContrariaAdministrador.LinhaSelecionada);

            if(dtgProcessosJudiciaisParteContrariaAdministrador.LinhaSelecionada == -1)
            {
                // Deletes can shrink the list after a row was remembered, so the index is clamped
                // to keep it inside the list.
                if (_linhaSelecionadaAntesIncluir >= _bindingListProcessoJudicialParteContrariaAdministradorEspelho.Count)
                {
                    _linhaSelecionadaAntesIncluir = _bindingListProcessoJudicialParteContrariaAdministradorEspelho.Count - 1;
                }
                if (_linhaSelecionadaAntesIncluir == -1)
                {
                    _linhaSelecionada = -1;
                    return;
                }
                dtgProcessosJudiciaisParteContrariaAdministrador.SelecionarItem(_linhaSelecionadaAntesIncluir);
                _linhaSelecionada = _linhaSelecionadaAntesIncluir;
            }
            else
            {
                _linhaSelecionada = dtgProcessosJudiciaisParteContrariaAdministrador.LinhaSelecionada;
            }

            _processoJudicialParteContrariaAdministradorGerenciador.AtribuirNumeroSequencialDocumento(_documento.NumeroSequencialDocumento);

            ProcessoJudicialParteContrariaAdministrador processoJudicialParteContrariaAdministrador = _processoJudicialParteContrariaAdministradorGerenciador.RetornarEntidadePreenchida();

            _processoJudicialParteContrariaAdministradorGerenciador.AtribuirTipoAcaoRealizada(TipoAcaoRealizada.Atualizacao);

            // The identifier comes from the display row, which is why btnSalvar_Click copies the
            // identifiers from a save back into the list before a later row selection reads them.
            _processoJudicialParteContrariaAdministradorGerenciador.AtribuirNumeroIdentificacaoProcessoParteContraria(_bindingListProcessoJudicialParteContrariaAdministradorEspelho[_linhaSelecionada].NumeroIdentificacaoProcessoParteContraria);

            PreehcherCampos();

            // Reapplied after each row is shown, so filling the fields cannot leave a delivered
            // document editable.
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }


    }
}
