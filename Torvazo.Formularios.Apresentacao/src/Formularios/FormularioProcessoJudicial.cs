/*
 * Lets the user edit the list of judicial-process records that belong to the document selected in
 * the MDI parent. On load it builds the document from the parent, creates a
 * ProcessoJudicialGerenciador for it, fills the four lookup combos, turns each stored record into
 * a ProcessoJudicialEspelho display row in a BindingList shown by the grid, and titles the labels
 * from resources. While the user edits, each control's Leave and Validated handlers push its value
 * into the manager for the record at the manager's current index. The grid's add, delete and apply
 * buttons move that index and keep the display list in step, and btnSalvar asks the manager to
 * persist. The selected row, the manager's index and the _adicionaRegistro flag are shared by all
 * handlers and must agree, or a value lands in the wrong record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

using Torvazo.Formularios.Apresentacao.Interface;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioProcessoJudicial : FormularioBase, IFormulario
    {
        #region __Campos
        /// <summary>
        /// Form-level "something was edited" flag, set by the text Leave handlers, delete and
        /// apply, and cleared after load and after a successful save; btnSalvar_Click does nothing
        /// while it is false.
        /// </summary>
        bool _houveAlteracao;

        /// <summary>
        /// Exposes the form's own flag, which is separate from the manager's HouveAlteracao flag
        /// read by the HouveAlteracao property further down.
        /// </summary>
        public bool HouveAlteracoes
        {
            get { return _houveAlteracao; }
            set { _houveAlteracao = value; }
        }

        /// <summary>
        /// Built in PopularObjetos from the MDI parent's selected document; its type, versions,
        /// currency data and delivery protocol drive resource lookups and the final field lock in
        /// Load.
        /// </summary>
        private Entidades.Documento _documento = null;
        private Gerenciador.DocumentoGerenciador _documentoGerenciador = null;
        /// <summary>
        /// Holds the working records and the "current index" that every Atribuir/Retornar call acts
        /// on, so the index must be set before values are pushed or read.
        /// </summary>
        private Gerenciador.ProcessoJudicialGerenciador _processoJudicialGerenciador = null;
        /// <summary>
        /// Display rows bound to the grid; kept in the same order as the manager's list, which
        /// btnSalvar_Click relies on when it copies ids back by position.
        /// </summary>
        private BindingList<ProcessoJudicialEspelho> _bindingListProcessosJudiciaisEspelho = new BindingList<ProcessoJudicialEspelho>();

        /// <summary>
        /// Row whose values the controls show; -1 means no row, which is also the state used while
        /// a new record is being entered.
        /// </summary>
        private int _linhaSelecionada = -1;
        /// <summary>
        /// Remembers the selection from before "add" so DataGridRowSelected can return to it when
        /// the grid reports no selection.
        /// </summary>
        private int _linhaSelecionadaAntesIncluir = -1;
        /// <summary>
        /// While true, the combo and text handlers skip writing into the manager; set around
        /// LimpaCampos in the add handler because clearing combos raises SelectedIndexChanged,
        /// which would otherwise zero the codes of the record still indexed.
        /// </summary>
        private bool _adicionaRegistro = false;
        /// <summary>
        /// Set by btnSalvar_Click so Salvar can tell the button path from other callers and set
        /// AlterarAntesFechar accordingly.
        /// </summary>
        private bool _isBotaoSalvar = false;
        #endregion

        #region _Construtor
        public FormularioProcessoJudicial()
        {
            InitializeComponent();
        }
        #endregion

        #region _Eventos
        /// <summary>
        /// Order matters: the manager must exist before the combos are filled, the combos must be
        /// filled before rows are shown (selection searches their items), and the grid must be
        /// loaded before ConfigurarControles reads the row count to enable btnSalvar.
        /// </summary>
        private void FormularioProcessoJudicial_Load(object sender, EventArgs e)
        {
            // Tells the grid it is loading; cleared again in the Shown handler.
            dtgProcessosJudiciais.EstaCarregando = true;

            PopularObjetos();

            // Load runs with the manager in first-access and initial-load mode; both are switched
            // off once the controls are filled.
            _processoJudicialGerenciador.AtribuirPrimeiroAcesso(true);
            _processoJudicialGerenciador.CarregamentoInicial = true;

            PopulaComboEspecieProcesso();
            PopulaComboParteProcessoJudicial();
            PopulaComboTipoProcesso();
            PopulaComboChancePerda();

            CarregarGrid();
            ConfigurarControles();

            // With at least one row, row 0 is selected and its values copied into the controls;
            // with an empty list the controls stay blank and the selection stays -1.
            if (_bindingListProcessosJudiciaisEspelho.Count > 0)
            {
                dtgProcessosJudiciais.SelecionarItem(0);
            }
            if (dtgProcessosJudiciais.LinhaSelecionada > -1)
            {
                ApresentarProcessoSelecionado(dtgProcessosJudiciais.LinhaSelecionada);
            }

            _linhaSelecionada = dtgProcessosJudiciais.LinhaSelecionada;
            _processoJudicialGerenciador.CarregamentoInicial = false;
            // PreehcherCampos also points the manager at the selected row and refills the
            // controls, so the manager's index matches the displayed row from here on.
            PreehcherCampos();

            cboEspecieProcesso.Focus();

            _processoJudicialGerenciador.AtribuirPrimeiroAcesso(false);

            // Filling the controls raises combo SelectedIndexChanged handlers that push codes into
            // the manager, so both flags are reset here so loading is not counted as a user edit.
            _processoJudicialGerenciador.HouveAlteracao = false;
            _houveAlteracao = false;

            // The delivery protocol read in PopularObjetos is passed to the base form's routine so
            // fields can be locked for a document already delivered.
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }

        /// <summary>
        /// Requires MdiParent to be a FormularioMdi with a selected document; any other parent
        /// fails the cast or the property read before anything else is built.
        /// </summary>
        private void PopularObjetos()
        {
            _documento = new Entidades.Documento();
            _documento.NumeroSequencialDocumento = ((FormularioMdi)(this.MdiParent)).DocumentoSelecionado.NumeroSequencialDocumento;
            // The document manager gets the sequence number and this form, and every later
            // Retornar call reads from it; the process manager is created last for the same
            // sequence number.
            _documentoGerenciador = new Gerenciador.DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);
            _documento.CodigoTipoDocumento = _documentoGerenciador.RetornarTipoDocumento();
            _documento.VersaoLiteral.NumeroVersaoLiteral = _documentoGerenciador.RetornarNumeroVersaoLiteral();
            _documento.NumeroVersaoGrupoQuadroCampo = _documentoGerenciador.RetornarNumeroVersaoGrupoQuadroCampo();
            _documento.DataReferenciaDocumento = _documentoGerenciador.RetornarDataReferencia();
            _documento.CodigoMoeda = _documentoGerenciador.RetornarCodigoMoeda();
            _documento.CodigoEscalaMoeda = _documentoGerenciador.RetornarEscalaMoeda();
            _documento.ProtocoloEntrega = _documentoGerenciador.RetornarNumeroProtocoloEntrega();

            _processoJudicialGerenciador = new Gerenciador.ProcessoJudicialGerenciador(_documento.NumeroSequencialDocumento);
        }

        /// <summary>
        /// Adds every domain entry, then inserts an empty string at index 0 as the "no choice"
        /// entry; handlers treat index 0 and -1 alike and store code 0 for them. Exceptions are
        /// rethrown unchanged to Load.
        /// </summary>
        private void PopulaComboChancePerda()
        {
            try
            {
                System.Collections.Generic.IList<Entidades.DetalheDominio> listaDetalheDominioCP = _processoJudicialGerenciador.ListarChancesPerda();

                for (int i = 0; i < listaDetalheDominioCP.Count; i++)
                {
                    cmbChancePerda.Items.Add(listaDetalheDominioCP[i]);
                }
                cmbChancePerda.DisplayMember = "DescricaoOpcaoDominio";
                cmbChancePerda.ValueMember = "CodigoOpcao";
                cmbChancePerda.Items.Insert(0, string.Empty);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same pattern as the loss-chance combo: domain entries from the manager, display and
        /// value members set, and a blank entry placed at index 0 so real options start at index 1.
        /// </summary>
        private void PopulaComboEspecieProcesso()
        {
            try
            {
                System.Collections.Generic.IList<Entidades.DetalheDominio> listaDetalheDominioCP = _processoJudicialGerenciador.ListarEspeciesProcesso();

                for (int i = 0; i < listaDetalheDominioCP.Count; i++)
                {
                    cboEspecieProcesso.Items.Add(listaDetalheDominioCP[i]);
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
        /// Fills the party combo the same way; the blank entry at index 0 is inserted after the
        /// domain items, shifting each of them up by one position.
        /// </summary>
        private void PopulaComboParteProcessoJudicial()
        {
            try
            {
                System.Collections.Generic.IList<Entidades.DetalheDominio> listaDetalheDominioCP = _processoJudicialGerenciador.ListarPartesProcessoJudicial();

                for (int i = 0; i < listaDetalheDominioCP.Count; i++)
                {
                    cboParteProcessoJudicial.Items.Add(listaDetalheDominioCP[i]);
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
        /// Fills the process-type combo the same way; its SelectedIndexChanged handler ignores
        /// index 0 because of the blank entry added here.
        /// </summary>
        private void PopulaComboTipoProcesso()
        {
            try
            {
                System.Collections.Generic.IList<Entidades.DetalheDominio> listaDetalheDominioCP = _processoJudicialGerenciador.ListarTiposProcesso();

                for (int i = 0; i < listaDetalheDominioCP.Count; i++)
                {
                    cboTipoProcesso.Items.Add(listaDetalheDominioCP[i]);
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
        /// Titles each label by building a resource key from the document type, the MDI tree's
        /// current group and quadro order, and the label's Tag ("1" to "12"), then setting the text
        /// to the short description and the tooltip to the full one.
        /// </summary>
        private void ConfigurarControles()
        {
            Gerenciador.GrupoQuadroCampoGerenciador grupoGerenciador = new Gerenciador.GrupoQuadroCampoGerenciador();
            Entidades.TituloGrupoQuadroCampo titulo = null;
            int codigoTipoDocumento = 0;
            int numeroVersaoLiteral = 0;
            int numeroGrupoQuadroCampo = 0;
            codigoTipoDocumento = _documento.CodigoTipoDocumento;
            numeroVersaoLiteral = _documento.VersaoLiteral.NumeroVersaoLiteral;
            numeroGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;
            // Resources for this document type and its two version numbers are listed first,
            // before the RetornarResource lookups below.
            ListarResources(codigoTipoDocumento, numeroVersaoLiteral, numeroGrupoQuadroCampo);

            titulo = new Entidades.TituloGrupoQuadroCampo();
            titulo = RetornarResource(Utilidades.Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblEspecieProcesso.Tag.ToString()));
            lblEspecieProcesso.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblEspecieProcesso, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new Entidades.TituloGrupoQuadroCampo();
            titulo = RetornarResource(Utilidades.Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblParteProcessoJudicial.Tag.ToString()));
            lblParteProcessoJudicial.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblParteProcessoJudicial, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new Entidades.TituloGrupoQuadroCampo();
            titulo = RetornarResource(Utilidades.Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblTipoProcesso.Tag.ToString()));
            lblTipoProcesso.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblTipoProcesso, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new Entidades.TituloGrupoQuadroCampo();
            titulo = RetornarResource(Utilidades.Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblJuizoInstancia.Tag.ToString()));
            lblJuizoInstancia.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblJuizoInstancia, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new Entidades.TituloGrupoQuadroCampo();
            titulo = RetornarResource(Utilidades.Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDataInstauracao.Tag.ToString()));
            lblDataInstauracao.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDataInstauracao, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new Entidades.TituloGrupoQuadroCampo();
            titulo = RetornarResource(Utilidades.Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblPartesProcesso.Tag.ToString()));
            lblPartesProcesso.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblPartesProcesso, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new Entidades.TituloGrupoQuadroCampo();
            titulo = RetornarResource(Utilidades.Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblValoresEnvolvidos.Tag.ToString()));
            lblValoresEnvolvidos.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblValoresEnvolvidos, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new Entidades.TituloGrupoQuadroCampo();
            titulo = RetornarResource(Utilidades.Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblPrincipaisFatos.Tag.ToString()));
            lblPrincipaisFatos.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblPrincipaisFatos, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new Entidades.TituloGrupoQuadroCampo();
            titulo = RetornarResource(Utilidades.Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblChancePerda.Tag.ToString()));
            lblChancePerda.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblChancePerda, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new Entidades.TituloGrupoQuadroCampo();
            titulo = RetornarResource(Utilidades.Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblaAnaliseImpacto.Tag.ToString()));
            lblaAnaliseImpacto.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblaAnaliseImpacto, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new Entidades.TituloGrupoQuadroCampo();
            titulo = RetornarResource(Utilidades.Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblValorProvisionado.Tag.ToString()));
            lblValorProvisionado.Text = titulo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblValorProvisionado, titulo.TituloLiteral.DescricaoCompletaLiteral);

            titulo = new Entidades.TituloGrupoQuadroCampo();
            // The save button gets only its caption from the resources, with no tooltip, and the
            // currency label text comes from EscalaMoeda for this document.
            titulo = RetornarResource(Utilidades.Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), btnSalvar.Tag.ToString()));
            btnSalvar.Text = titulo.TituloLiteral.DescricaoLiteral;
            lblMoeda.Text = EscalaMoeda(_documento.NumeroSequencialDocumento);

            // Saving is only offered when there is at least one row; the apply handler updates
            // this again after each row is added or changed.
            if (_bindingListProcessosJudiciaisEspelho.Count > 0)
            {
                btnSalvar.Enabled = true;
            }
            else
            {
                btnSalvar.Enabled = false;
            }
        }

        /// <summary>
        /// Mirror rows must be in the list before ConfiguraGrid binds it and renames its columns.
        /// </summary>
        private void CarregarGrid()
        {
            CarregarEntidadesEspelho();
            ConfiguraGrid();
        }

        /// <summary>
        /// Appends one display row per stored record in the manager's order; a null list leaves the
        /// grid empty rather than failing.
        /// </summary>
        private void CarregarEntidadesEspelho()
        {
            IList<Entidades.ProcessoJudicial> processoJudicialLista = _processoJudicialGerenciador.RetornarLista();
            if (processoJudicialLista != null)
            {
                ProcessoJudicialEspelho processoJudicialEspelho = null;
                foreach (Entidades.ProcessoJudicial processoJudicial in processoJudicialLista)
                {
                    processoJudicialEspelho = PreparaEntidadeEspelho(processoJudicial);
                    _bindingListProcessosJudiciaisEspelho.Add(processoJudicialEspelho);
                }
            }
        }

        /// <summary>
        /// Builds a display row: copies codes and full texts, resolves descriptions for non-zero
        /// codes through the manager, and adds shortened copies for the grid. The text fields must
        /// be non-null, since their Length is read directly.
        /// </summary>
        private ProcessoJudicialEspelho PreparaEntidadeEspelho(Entidades.ProcessoJudicial processoJudicial)
        {
            ProcessoJudicialEspelho processoJudicialEspelho = new ProcessoJudicialEspelho();

            processoJudicialEspelho.NumeroIdentificacaoProcedimentoJudicial = processoJudicial.NumeroIdentificacaoProcedimentoJudicial;

            processoJudicialEspelho.CodigoEspecieProcesso = processoJudicial.CodigoEspecieProcesso;
            processoJudicialEspelho.DescricaoEspecieProcesso = processoJudicial.DescricaoEspecieProcesso;
            // Code 0 means "not chosen", so the description is blanked; otherwise it is looked up
            // again, replacing the stored description. The Int64 code goes through text to int, so
            // a code beyond int range fails with an overflow.
            if (processoJudicialEspelho.CodigoEspecieProcesso == 0)
            {
                processoJudicialEspelho.DescricaoEspecieProcesso = string.Empty;
            }
            else
            {
                processoJudicialEspelho.DescricaoEspecieProcesso = _processoJudicialGerenciador.SelecionarEspecieProcesso(int.Parse(processoJudicialEspelho.CodigoEspecieProcesso.ToString(), Entidades.Idioma.Cultura));
            }

            processoJudicialEspelho.CodigoTipoParteProcessoJudicial = processoJudicial.CodigoTipoParteProcessoJudicial;
            processoJudicialEspelho.DescricaoTipoParteProcessoJudicial = processoJudicial.DescricaoTipoParteProcessoJudicial;
            if (processoJudicialEspelho.CodigoTipoParteProcessoJudicial == 0)
            {
                processoJudicialEspelho.DescricaoTipoParteProcessoJudicial = string.Empty;
            }
            else
            {
                processoJudicialEspelho.DescricaoTipoParteProcessoJudicial = _processoJudicialGerenciador.SelecionarParteProcessoJudicial(int.Parse(processoJudicialEspelho.CodigoTipoParteProcessoJudicial.ToString(), Entidades.Idioma.Cultura));
            }

            processoJudicialEspelho.CodigoTipoProcesso = processoJudicial.CodigoTipoProcesso;
            processoJudicialEspelho.DescricaoTipoProcesso = processoJudicial.DescricaoTipoProcesso;
            if (processoJudicialEspelho.CodigoTipoProcesso == 0)
            {
                processoJudicialEspelho.DescricaoTipoProcesso = string.Empty;
            }
            else
            {
                processoJudicialEspelho.DescricaoTipoProcesso = _processoJudicialGerenciador.SelecionarTipoProcesso(int.Parse(processoJudicialEspelho.CodigoTipoProcesso.ToString(), Entidades.Idioma.Cultura));
            }

            processoJudicialEspelho.TextoIdentificacaoJuizoInstancia = processoJudicial.TextoIdentificacaoJuizoInstancia;
            processoJudicialEspelho.TextoIdentificacaoJuizoInstanciaTruncado = processoJudicial.TextoIdentificacaoJuizoInstancia;
            // Texts over 20 characters are cut for the grid, e.g. a 25-character text becomes its
            // first 20 characters plus "...", 23 in all; the full text stays in the hidden column
            // for refilling the controls.
            if (processoJudicial.TextoIdentificacaoJuizoInstancia.Length > 20)
            {
                processoJudicialEspelho.TextoIdentificacaoJuizoInstanciaTruncado = processoJudicial.TextoIdentificacaoJuizoInstancia.Substring(0, 20) + "...";
            }

            processoJudicialEspelho.DataInstauracaoProcesso = processoJudicial.DataInstauracaoProcesso;

            processoJudicialEspelho.TextoParteProcesso = processoJudicial.TextoParteProcesso;
            processoJudicialEspelho.TextoParteProcessoTruncado = processoJudicial.TextoParteProcesso;
            if (processoJudicial.TextoParteProcesso.Length > 20)
            {
                processoJudicialEspelho.TextoParteProcessoTruncado = processoJudicial.TextoParteProcesso.Substring(0, 20) + "...";
            }

            processoJudicialEspelho.ValorBemDireitoEnvolvido = processoJudicial.ValorBemDireitoEnvolvido;
            processoJudicialEspelho.ValorBemDireitoEnvolvidoTruncado = processoJudicial.ValorBemDireitoEnvolvido;
            // This field allows 40 characters before cutting, twice the limit of the other text
            // columns, so a 45-character value shows as 43.
            if (processoJudicial.ValorBemDireitoEnvolvido.Length > 40)
            {
                processoJudicialEspelho.ValorBemDireitoEnvolvidoTruncado = processoJudicial.ValorBemDireitoEnvolvido.Substring(0, 40) + "...";
            }

            processoJudicialEspelho.DescricaoPrincipalFato = processoJudicial.DescricaoPrincipalFato;
            processoJudicialEspelho.DescricaoPrincipalFatoTruncado = processoJudicial.DescricaoPrincipalFato;
            if (processoJudicial.DescricaoPrincipalFato.Length > 20)
            {
                processoJudicialEspelho.DescricaoPrincipalFatoTruncado = processoJudicial.DescricaoPrincipalFato.Substring(0, 20) + "...";
            }

            processoJudicialEspelho.CodigoChancePerda = processoJudicial.CodigoChancePerda;
            processoJudicialEspelho.DescricaoChancePerda = processoJudicial.DescricaoChancePerda;
            // Unlike the three codes above, the loss-chance description is only looked up when the
            // stored one is empty and the code is non-zero, so an existing description is kept.
            if (string.IsNullOrEmpty(processoJudicialEspelho.DescricaoChancePerda) && processoJudicialEspelho.CodigoChancePerda != 0)
            {
                processoJudicialEspelho.DescricaoChancePerda = _processoJudicialGerenciador.SelecionarChancePerda(int.Parse(processoJudicialEspelho.CodigoChancePerda.ToString(), Entidades.Idioma.Cultura));
            }

            processoJudicialEspelho.DescricaoAnaliseImpactoPerda = processoJudicial.DescricaoAnaliseImpactoPerda;
            processoJudicialEspelho.DescricaoAnaliseImpactoPerdaTruncado = processoJudicial.DescricaoAnaliseImpactoPerda;
            if (processoJudicial.DescricaoAnaliseImpactoPerda.Length > 20)
            {
                processoJudicialEspelho.DescricaoAnaliseImpactoPerdaTruncado = processoJudicial.DescricaoAnaliseImpactoPerda.Substring(0, 20) + "...";
            }

            // Stored as text with thousands grouping and two decimals in the thread's current
            // culture, e.g. 1234567.5 becomes "1,234,567.50" under an English culture;
            // PreehcherCampos later puts this text straight into the value box.
            processoJudicialEspelho.ValorProvisionado = processoJudicial.ValorProvisionado.ToString("#,##0.00");

            return processoJudicialEspelho;
        }

        /// <summary>
        /// Each property name maps to a visibility flag and a title: codes and full texts are
        /// hidden, while descriptions, shortened texts, date and value are shown under translated
        /// titles.
        /// </summary>
        private void ConfiguraGrid()
        {
            dtgProcessosJudiciais.DataGridDataSource = _bindingListProcessosJudiciaisEspelho;

            Dictionary<string, bool> nomeColuna = new Dictionary<string, bool>();
            Dictionary<string, string> nomeTituloColuna = new Dictionary<string, string>();

            nomeColuna.Add("NumeroIdentificacaoProcedimentoJudicial", false);
            nomeTituloColuna.Add("NumeroIdentificacaoProcedimentoJudicial", "");

            nomeColuna.Add("TextoIdentificacaoJuizoInstancia", false);
            nomeTituloColuna.Add("TextoIdentificacaoJuizoInstancia", "");

            nomeColuna.Add("TextoIdentificacaoJuizoInstanciaTruncado", true);
            nomeTituloColuna.Add("TextoIdentificacaoJuizoInstanciaTruncado", LiteralTraduzida("D01G05Q03C01S00").DescricaoLiteral);

            nomeColuna.Add("CodigoEspecieProcesso", false);
            nomeTituloColuna.Add("CodigoEspecieProcesso", "");

            nomeColuna.Add("DescricaoEspecieProcesso", true);
            nomeTituloColuna.Add("DescricaoEspecieProcesso", LiteralTraduzida("D01G05Q03C10S00").DescricaoLiteral);

            nomeColuna.Add("CodigoTipoParteProcessoJudicial", false);
            nomeTituloColuna.Add("CodigoTipoParteProcessoJudicial", "");

            nomeColuna.Add("DescricaoTipoParteProcessoJudicial", true);
            nomeTituloColuna.Add("DescricaoTipoParteProcessoJudicial", LiteralTraduzida("D01G05Q03C11S00").DescricaoLiteral);

            nomeColuna.Add("CodigoTipoProcesso", false);
            nomeTituloColuna.Add("CodigoTipoProcesso", "");

            nomeColuna.Add("DescricaoTipoProcesso", true);
            nomeTituloColuna.Add("DescricaoTipoProcesso", LiteralTraduzida("D01G05Q03C12S00").DescricaoLiteral);

            nomeColuna.Add("DataInstauracaoProcesso", true);
            nomeTituloColuna.Add("DataInstauracaoProcesso", LiteralTraduzida("D01G05Q03C02S00").DescricaoLiteral);

            nomeColuna.Add("TextoParteProcesso", false);
            nomeTituloColuna.Add("TextoParteProcesso", "");

            nomeColuna.Add("TextoParteProcessoTruncado", true);
            nomeTituloColuna.Add("TextoParteProcessoTruncado", LiteralTraduzida("D01G05Q03C03S00").DescricaoLiteral);

            nomeColuna.Add("ValorBemDireitoEnvolvido", false);
            nomeTituloColuna.Add("ValorBemDireitoEnvolvido", "");

            nomeColuna.Add("ValorBemDireitoEnvolvidoTruncado", true);
            nomeTituloColuna.Add("ValorBemDireitoEnvolvidoTruncado", LiteralTraduzida("D01G05Q03C04S00").DescricaoLiteral);

            nomeColuna.Add("DescricaoPrincipalFato", false);
            nomeTituloColuna.Add("DescricaoPrincipalFato", "");

            nomeColuna.Add("DescricaoPrincipalFatoTruncado", true);
            nomeTituloColuna.Add("DescricaoPrincipalFatoTruncado", LiteralTraduzida("D01G05Q03C05S00").DescricaoLiteral);

            nomeColuna.Add("CodigoChancePerda", false);
            nomeTituloColuna.Add("CodigoChancePerda", "");

            nomeColuna.Add("DescricaoChancePerda", true);
            nomeTituloColuna.Add("DescricaoChancePerda", LiteralTraduzida("D01G05Q03C06S00").DescricaoLiteral);

            nomeColuna.Add("DescricaoAnaliseImpactoPerda", false);
            nomeTituloColuna.Add("DescricaoAnaliseImpactoPerda", "");

            nomeColuna.Add("DescricaoAnaliseImpactoPerdaTruncado", true);
            nomeTituloColuna.Add("DescricaoAnaliseImpactoPerdaTruncado", LiteralTraduzida("D01G05Q03C07S00").DescricaoLiteral);

            nomeColuna.Add("ValorProvisionado", true);
            nomeTituloColuna.Add("ValorProvisionado", LiteralTraduzida("D01G05Q03C08S00").DescricaoLiteral);

            nomeColuna.Add("TipoAcaoRealizada", false);
            nomeTituloColuna.Add("TipoAcaoRealizada", "");

            //alinha a cellula para direita. //neste caso a coluna 20 é valorProvisionado
            dtgProcessosJudiciais.DataGridView.Columns[20].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Titles are applied before visibility, then all three grid buttons are made visible.
            dtgProcessosJudiciais.NomearColunas(nomeTituloColuna);
            dtgProcessosJudiciais.AjustarVisibilidadeColunas(nomeColuna);
            dtgProcessosJudiciais.AjustarVisibilidadeBotoes(true, true, true);
        }

        /// <summary>
        /// Clearing the combos raises their SelectedIndexChanged handlers, which store code 0 in
        /// the manager's current record unless _adicionaRegistro is set; setting Text on the other
        /// boxes raises no Leave, so those are not pushed.
        /// </summary>
        private void LimpaCampos()
        {
            cboEspecieProcesso.SelectedIndex = -1;
            cboParteProcessoJudicial.SelectedIndex = -1;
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
        /// Pushes the chosen species code to the manager only when it differs from the current one;
        /// the blank entry, no selection or a null item store 0. A ValorInvalidoExcecao message is
        /// a literal key shown translated, other errors show their raw message on the control.
        /// </summary>
        private void cboEspecieProcesso_SelectedIndexChanged(object sender, EventArgs e)
        {
            Controles.ComboBoxPadrao comboBoxPadrao = (Controles.ComboBoxPadrao)sender;
            // The error mark is cleared first so a now-valid choice removes an earlier mark.
            ProvedorErro.SetError(comboBoxPadrao, string.Empty);

            try
            {
                if (!_adicionaRegistro)
                {
                    if (comboBoxPadrao.SelectedIndex != -1 && comboBoxPadrao.SelectedIndex != 0 && comboBoxPadrao.SelectedItem != null)
                    {
                        if (((Entidades.DetalheDominio)(comboBoxPadrao.SelectedItem)).Dominio.CodigoOpcao.ToString() != _processoJudicialGerenciador.RetornarCodigoEspecieProcesso().ToString())
                        {
                            _processoJudicialGerenciador.AtribuirCodigoEspecieProcesso(long.Parse(((Entidades.DetalheDominio)((comboBoxPadrao).SelectedItem)).Dominio.CodigoOpcao.ToString(), Entidades.Idioma.Cultura));
                        }
                    }
                    else
                    {
                        _processoJudicialGerenciador.AtribuirCodigoEspecieProcesso(0);
                    }
                }
            }
            catch (Excecoes.ValorInvalidoExcecao eValorInvalidoExcecao)
            {
                ProvedorErro.SetError(comboBoxPadrao, LiteralTraduzida(eValorInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(comboBoxPadrao, ex.Message);
            }
        }

        /// <summary>
        /// Same logic as SelectedIndexChanged, run again when focus leaves, and called directly by
        /// PreencheObjeto with null event args, which the handler never reads.
        /// </summary>
        private void cboEspecieProcesso_Leave(object sender, EventArgs e)
        {
            Controles.ComboBoxPadrao comboBoxPadrao = (Controles.ComboBoxPadrao)sender;
            ProvedorErro.SetError(comboBoxPadrao, string.Empty);

            try
            {
                if (!_adicionaRegistro)
                {
                    if (comboBoxPadrao.SelectedIndex != -1 && comboBoxPadrao.SelectedIndex != 0 && comboBoxPadrao.SelectedItem != null)
                    {
                        if (((Entidades.DetalheDominio)(comboBoxPadrao.SelectedItem)).Dominio.CodigoOpcao.ToString() != _processoJudicialGerenciador.RetornarCodigoEspecieProcesso().ToString())
                        {
                            _processoJudicialGerenciador.AtribuirCodigoEspecieProcesso(long.Parse(((Entidades.DetalheDominio)(comboBoxPadrao.SelectedItem)).Dominio.CodigoOpcao.ToString(), Entidades.Idioma.Cultura));
                        }
                    }
                    else
                    {
                        _processoJudicialGerenciador.AtribuirCodigoEspecieProcesso(0);
                    }
                }
            }
            catch (Excecoes.ValorInvalidoExcecao eValorInvalidoExcecao)
            {
                ProvedorErro.SetError(comboBoxPadrao, LiteralTraduzida(eValorInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(comboBoxPadrao, ex.Message);
            }
        }

        /// <summary>
        /// Reruns Leave only when the shown option differs from the manager's code. The empty-text
        /// test keeps the blank entry at index 0 from reaching the DetalheDominio cast, which would
        /// fail on the string.
        /// </summary>
        private void cboEspecieProcesso_Validated(object sender, EventArgs e)
        {
            Controles.ComboBoxPadrao comboBoxPadrao = (Controles.ComboBoxPadrao)sender;
            if (comboBoxPadrao.SelectedIndex > -1 && !string.IsNullOrEmpty(comboBoxPadrao.Text))
            {
                if (((Entidades.DetalheDominio)(comboBoxPadrao.SelectedItem)).Dominio.CodigoOpcao.ToString() != _processoJudicialGerenciador.RetornarCodigoEspecieProcesso().ToString())
                {
                    cboEspecieProcesso_Leave(sender, e);
                }
            }
        }

        /// <summary>
        /// Party-in-process combo: same compare-then-assign rule as the species combo, storing 0
        /// for the blank entry or no selection.
        /// </summary>
        private void cboParteProcessoJudicial_SelectedIndexChanged(object sender, EventArgs e)
        {
            Controles.ComboBoxPadrao comboBoxPadrao = (Controles.ComboBoxPadrao)sender;
            ProvedorErro.SetError(comboBoxPadrao, string.Empty);

            try
            {
                if (!_adicionaRegistro)
                {
                    if (comboBoxPadrao.SelectedIndex != -1 && comboBoxPadrao.SelectedIndex != 0 && comboBoxPadrao.SelectedItem != null)
                    {
                        if (((Entidades.DetalheDominio)(comboBoxPadrao.SelectedItem)).Dominio.CodigoOpcao.ToString() != _processoJudicialGerenciador.RetornarCodigoParteProcessoJudicial().ToString())
                        {
                            _processoJudicialGerenciador.AtribuirCodigoParteProcessoJudicial(long.Parse(((Entidades.DetalheDominio)(comboBoxPadrao.SelectedItem)).Dominio.CodigoOpcao.ToString(), Entidades.Idioma.Cultura));
                        }
                    }
                    else
                    {
                        _processoJudicialGerenciador.AtribuirCodigoParteProcessoJudicial(0);
                    }
                }
            }
            catch (Excecoes.ValorInvalidoExcecao eValorInvalidoExcecao)
            {
                ProvedorErro.SetError(comboBoxPadrao, LiteralTraduzida(eValorInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(comboBoxPadrao, ex.Message);
            }
        }

        /// <summary>
        /// Leave counterpart of the party handler, also called by PreencheObjeto before a row is
        /// applied.
        /// </summary>
        private void cboParteProcessoJudicial_Leave(object sender, EventArgs e)
        {
            Controles.ComboBoxPadrao comboBoxPadrao = (Controles.ComboBoxPadrao)sender;
            ProvedorErro.SetError(comboBoxPadrao, string.Empty);

            try
            {
                if (!_adicionaRegistro)
                {
                    if (comboBoxPadrao.SelectedIndex != -1 && comboBoxPadrao.SelectedIndex != 0 && comboBoxPadrao.SelectedItem != null)
                    {
                        if (((Entidades.DetalheDominio)(comboBoxPadrao.SelectedItem)).Dominio.CodigoOpcao.ToString() != _processoJudicialGerenciador.RetornarCodigoParteProcessoJudicial().ToString())
                        {
                            _processoJudicialGerenciador.AtribuirCodigoParteProcessoJudicial(long.Parse(((Entidades.DetalheDominio)(comboBoxPadrao.SelectedItem)).Dominio.CodigoOpcao.ToString(), Entidades.Idioma.Cultura));
                        }
                    }
                    else
                    {
                        _processoJudicialGerenciador.AtribuirCodigoParteProcessoJudicial(0);
                    }
                }
            }
            catch (Excecoes.ValorInvalidoExcecao eValorInvalidoExcecao)
            {
                ProvedorErro.SetError(comboBoxPadrao, LiteralTraduzida(eValorInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(comboBoxPadrao, ex.Message);
            }
        }

        /// <summary>
        /// Catches a party choice the manager did not take, for example one made while
        /// _adicionaRegistro was set, by rerunning Leave.
        /// </summary>
        private void cboParteProcessoJudicial_Validated(object sender, EventArgs e)
        {
            Controles.ComboBoxPadrao comboBoxPadrao = (Controles.ComboBoxPadrao)sender;
            if (comboBoxPadrao.SelectedIndex > -1 && !string.IsNullOrEmpty(comboBoxPadrao.Text))
            {
                if (((Entidades.DetalheDominio)(comboBoxPadrao.SelectedItem)).Dominio.CodigoOpcao.ToString() != _processoJudicialGerenciador.RetornarCodigoParteProcessoJudicial().ToString())
                {
                    cboParteProcessoJudicial_Leave(sender, e);
                }
            }
        }

        /// <summary>
        /// Process-type combo: stores the selected option's code parsed as long with
        /// Entidades.Idioma.Cultura, or 0 when nothing real is chosen.
        /// </summary>
        private void cboTipoProcesso_SelectedIndexChanged(object sender, EventArgs e)
        {
            Controles.ComboBoxPadrao comboBoxPadrao = (Controles.ComboBoxPadrao)sender;
            ProvedorErro.SetError(comboBoxPadrao, string.Empty);

            try
            {
                if (!_adicionaRegistro)
                {

                    if (comboBoxPadrao.SelectedIndex != -1 && comboBoxPadrao.SelectedIndex != 0 && comboBoxPadrao.SelectedItem != null)
                    {
                        if (((Entidades.DetalheDominio)(comboBoxPadrao.SelectedItem)).Dominio.CodigoOpcao.ToString() != _processoJudicialGerenciador.RetornarCodigoTipoProcesso().ToString())
                        {
                            _processoJudicialGerenciador.AtribuirCodigoTipoProcesso(long.Parse(((Entidades.DetalheDominio)(comboBoxPadrao.SelectedItem)).Dominio.CodigoOpcao.ToString(), Entidades.Idioma.Cultura));
                        }
                    }
                    else
                    {
                        _processoJudicialGerenciador.AtribuirCodigoTipoProcesso(0);
                    }
                }
            }
            catch (Excecoes.ValorInvalidoExcecao eValorInvalidoExcecao)
            {
                ProvedorErro.SetError(comboBoxPadrao, LiteralTraduzida(eValorInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(comboBoxPadrao, ex.Message);
            }
        }

        /// <summary>
        /// Leave counterpart of the type handler; errors from the manager's setter end up as an
        /// error mark on this combo, not as an exception.
        /// </summary>
        private void cboTipoProcesso_Leave(object sender, EventArgs e)
        {
            Controles.ComboBoxPadrao comboBoxPadrao = (Controles.ComboBoxPadrao)sender;
            ProvedorErro.SetError(comboBoxPadrao, string.Empty);

            try
            {
                if (!_adicionaRegistro)
                {

                    if (comboBoxPadrao.SelectedIndex != -1 && comboBoxPadrao.SelectedIndex != 0 && comboBoxPadrao.SelectedItem != null)
                    {
                        if (((Entidades.DetalheDominio)(comboBoxPadrao.SelectedItem)).Dominio.CodigoOpcao.ToString() != _processoJudicialGerenciador.RetornarCodigoTipoProcesso().ToString())
                        {
                            _processoJudicialGerenciador.AtribuirCodigoTipoProcesso(long.Parse(((Entidades.DetalheDominio)(comboBoxPadrao.SelectedItem)).Dominio.CodigoOpcao.ToString(), Entidades.Idioma.Cultura));
                        }
                    }
                    else
                    {
                        _processoJudicialGerenciador.AtribuirCodigoTipoProcesso(0);
                    }
                }
            }
            catch (Excecoes.ValorInvalidoExcecao eValorInvalidoExcecao)
            {
                ProvedorErro.SetError(comboBoxPadrao, LiteralTraduzida(eValorInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(comboBoxPadrao, ex.Message);
            }
        }

        /// <summary>
        /// Reruns Leave only when a real option is shown and its code differs from the manager's,
        /// so an unchanged type does no second write.
        /// </summary>
        private void cboTipoProcesso_Validated(object sender, EventArgs e)
        {
            Controles.ComboBoxPadrao comboBoxPadrao = (Controles.ComboBoxPadrao)sender;
            if (comboBoxPadrao.SelectedIndex > -1 && !string.IsNullOrEmpty(comboBoxPadrao.Text))
            {
                if (((Entidades.DetalheDominio)(comboBoxPadrao.SelectedItem)).Dominio.CodigoOpcao.ToString() != _processoJudicialGerenciador.RetornarCodigoTipoProcesso().ToString())
                {
                    cboTipoProcesso_Leave(sender, e);
                }
            }
        }

        /// <summary>
        /// Stores the text as typed; the edit flag is set even while _adicionaRegistro blocks the
        /// write, but not when the manager's setter throws, since the flag follows it in the try
        /// block.
        /// </summary>
        private void txtJuizoInstancia_Leave(object sender, EventArgs e)
        {
            Controles.TextBoxPadrao textBoxPadrao = (Controles.TextBoxPadrao)sender;
            ProvedorErro.SetError(textBoxPadrao, string.Empty);

            try
            {
                if (!_adicionaRegistro)
                {
                    _processoJudicialGerenciador.AtribuirTextoIdentificacaoJuizoInstancia(textBoxPadrao.Text);
                }
                _houveAlteracao = true;
            }
            catch (Excecoes.ValorInvalidoExcecao eValorInvalidoExcecao)
            {
                ProvedorErro.SetError(textBoxPadrao, LiteralTraduzida(eValorInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(textBoxPadrao, ex.Message);
            }
        }

        /// <summary>
        /// Only reruns Leave when the box and the manager disagree, so tabbing through an unchanged
        /// field writes nothing more.
        /// </summary>
        private void txtJuizoInstancia_Validated(object sender, EventArgs e)
        {
            Controles.TextBoxPadrao textBoxPadrao = (Controles.TextBoxPadrao)sender;
            if (txtJuizoInstancia.Text != _processoJudicialGerenciador.RetornarTextoIdentificacaoJuizoInstancia())
            {
                txtJuizoInstancia_Leave(sender, e);
            }
        }

        /// <summary>
        /// The masked box validates its own content first; a bad date raises ValorInvalidoExcecao
        /// or TamanhoInvalidoExcecao, which become a translated error mark, and the manager then
        /// receives the text, not a DateTime.
        /// </summary>
        private void mtxtDataInstauracao_Leave(object sender, EventArgs e)
        {
            Controles.MaskedTextBoxData maskedTextBoxData = (Controles.MaskedTextBoxData)sender;
            ProvedorErro.SetError(maskedTextBoxData, string.Empty);

            try
            {
                if (!_adicionaRegistro)
                {
                    maskedTextBoxData.Validar(true, false);
                    _processoJudicialGerenciador.AtribuirDataInstauracaoProcesso(maskedTextBoxData.Text);
                }
                _houveAlteracao = true;
            }
            catch (Excecoes.ValorInvalidoExcecao eValorInvalidoExcecao)
            {
                ProvedorErro.SetError(maskedTextBoxData, LiteralTraduzida(eValorInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Excecoes.TamanhoInvalidoExcecao eTamanhoInvalidoExcecao)
            {
                ProvedorErro.SetError(maskedTextBoxData, LiteralTraduzida(eTamanhoInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(maskedTextBoxData, ex.Message);
            }
        }

        /// <summary>
        /// Compares against the manager's date in dd/MM/yyyy, e.g. 5 March 2020 gives "05/03/2020";
        /// any other text in the box reruns Leave.
        /// </summary>
        private void mtxtDataInstauracao_Validated(object sender, EventArgs e)
        {
            Controles.MaskedTextBoxData maskedTextBoxData = (Controles.MaskedTextBoxData)sender;
            if (this.mtxtDataInstauracao.Text != _processoJudicialGerenciador.RetornaDataInstauracaoProcesso().ToString("dd/MM/yyyy"))
            {
                mtxtDataInstauracao_Leave(sender, e);
            }
        }

        /// <summary>
        /// Stores the parties text for the current record and marks the form as edited.
        /// </summary>
        private void txtParteProcesso_Leave(object sender, EventArgs e)
        {
            Controles.TextBoxPadrao textBoxPadrao = (Controles.TextBoxPadrao)sender;
            ProvedorErro.SetError(textBoxPadrao, string.Empty);

            try
            {
                if (!_adicionaRegistro)
                {
                    _processoJudicialGerenciador.AtribuirTextoParteProcesso(textBoxPadrao.Text);
                }
                _houveAlteracao = true;
            }
            catch (Excecoes.ValorInvalidoExcecao eValorInvalidoExcecao)
            {
                ProvedorErro.SetError(textBoxPadrao, LiteralTraduzida(eValorInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(textBoxPadrao, ex.Message);
            }
        }

        private void txtParteProcesso_Validated(object sender, EventArgs e)
        {
            Controles.TextBoxPadrao textBoxPadrao = (Controles.TextBoxPadrao)sender;
            if (txtParteProcesso.Text != _processoJudicialGerenciador.RetornarTextoParteProcesso())
            {
                txtParteProcesso_Leave(sender, e);
            }
        }

        /// <summary>
        /// Stores the free text about assets and rights involved; its length is checked by the
        /// manager, which reports through the ValorInvalidoExcecao branch.
        /// </summary>
        private void txtValoresEnvolvidos_Leave(object sender, EventArgs e)
        {
            Controles.TextBoxPadrao textBoxPadrao = (Controles.TextBoxPadrao)sender;
            ProvedorErro.SetError(textBoxPadrao, string.Empty);

            try
            {
                if (!_adicionaRegistro)
                {
                    _processoJudicialGerenciador.AtribuirValorBemDireitoEnvolvido(textBoxPadrao.Text);
                }
                _houveAlteracao = true;
            }
            catch (Excecoes.ValorInvalidoExcecao eValorInvalidoExcecao)
            {
                ProvedorErro.SetError(textBoxPadrao, LiteralTraduzida(eValorInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(textBoxPadrao, ex.Message);
            }
        }

        private void txtValoresEnvolvidos_Validated(object sender, EventArgs e)
        {
            Controles.TextBoxPadrao textBoxPadrao = (Controles.TextBoxPadrao)sender;
            if (txtValoresEnvolvidos.Text != _processoJudicialGerenciador.RetornarValorBemDireitoEnvolvido())
            {
                txtValoresEnvolvidos_Leave(sender, e);
            }
        }

        /// <summary>
        /// Stores the main-facts text for the current record and marks the form as edited.
        /// </summary>
        private void txtPrincipaisFatos_Leave(object sender, EventArgs e)
        {
            Controles.TextBoxPadrao textBoxPadrao = (Controles.TextBoxPadrao)sender;
            ProvedorErro.SetError(textBoxPadrao, string.Empty);

            try
            {
                if (!_adicionaRegistro)
                {
                    _processoJudicialGerenciador.AtribuirDescricaoPrincipalFato(textBoxPadrao.Text);
                }
                _houveAlteracao = true;
            }
            catch (Excecoes.ValorInvalidoExcecao eValorInvalidoExcecao)
            {
                ProvedorErro.SetError(textBoxPadrao, LiteralTraduzida(eValorInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(textBoxPadrao, ex.Message);
            }
        }

        private void txtPrincipaisFatos_Validated(object sender, EventArgs e)
        {
            Controles.TextBoxPadrao textBoxPadrao = (Controles.TextBoxPadrao)sender;
            if (txtPrincipaisFatos.Text != _processoJudicialGerenciador.RetornarDescricaoPrincipalFato())
            {
                txtPrincipaisFatos_Leave(sender, e);
            }
        }

        /// <summary>
        /// Loss-chance combo: same compare-then-assign rule as the other combos, with 0 for the
        /// blank entry.
        /// </summary>
        private void cmbChancePerda_SelectedIndexChanged(object sender, EventArgs e)
        {
            Controles.ComboBoxPadrao comboBoxPadrao = (Controles.ComboBoxPadrao)sender;
            ProvedorErro.SetError(comboBoxPadrao, string.Empty);

            try
            {
                if (!_adicionaRegistro)
                {

                    if (comboBoxPadrao.SelectedIndex != -1 && comboBoxPadrao.SelectedIndex != 0 && comboBoxPadrao.SelectedItem != null)
                    {
                        if (((Entidades.DetalheDominio)(comboBoxPadrao.SelectedItem)).Dominio.CodigoOpcao.ToString() != _processoJudicialGerenciador.RetornarCodigoChancePerda().ToString())
                        {
                            _processoJudicialGerenciador.AtribuirCodigoChancePerda(long.Parse(((Entidades.DetalheDominio)(comboBoxPadrao.SelectedItem)).Dominio.CodigoOpcao.ToString(), Entidades.Idioma.Cultura));
                        }
                    }
                    else
                    {
                        _processoJudicialGerenciador.AtribuirCodigoChancePerda(0);
                    }
                }
            }
            catch (Excecoes.ValorInvalidoExcecao eValorInvalidoExcecao)
            {
                ProvedorErro.SetError(comboBoxPadrao, LiteralTraduzida(eValorInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(comboBoxPadrao, ex.Message);
            }
        }

        /// <summary>
        /// Leave counterpart of the loss-chance handler, also called directly from PreencheObjeto.
        /// </summary>
        private void cmbChancePerda_Leave(object sender, EventArgs e)
        {
            Controles.ComboBoxPadrao comboBoxPadrao = (Controles.ComboBoxPadrao)sender;
            ProvedorErro.SetError(comboBoxPadrao, string.Empty);

            try
            {
                if (!_adicionaRegistro)
                {

                    if (comboBoxPadrao.SelectedIndex != -1 && comboBoxPadrao.SelectedIndex != 0 && comboBoxPadrao.SelectedItem != null)
                    {
                        if (((Entidades.DetalheDominio)(comboBoxPadrao.SelectedItem)).Dominio.CodigoOpcao.ToString() != _processoJudicialGerenciador.RetornarCodigoChancePerda().ToString())
                        {
                            _processoJudicialGerenciador.AtribuirCodigoChancePerda(long.Parse(((Entidades.DetalheDominio)(comboBoxPadrao.SelectedItem)).Dominio.CodigoOpcao.ToString(), Entidades.Idioma.Cultura));
                        }
                    }
                    else
                    {
                        _processoJudicialGerenciador.AtribuirCodigoChancePerda(0);
                    }
                }
            }
            catch (Excecoes.ValorInvalidoExcecao eValorInvalidoExcecao)
            {
                ProvedorErro.SetError(comboBoxPadrao, LiteralTraduzida(eValorInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(comboBoxPadrao, ex.Message);
            }
        }

        /// <summary>
        /// Reruns Leave only when a real option is shown and its code differs from the manager's.
        /// </summary>
        private void cmbChancePerda_Validated(object sender, EventArgs e)
        {
            Controles.ComboBoxPadrao comboBoxPadrao = (Controles.ComboBoxPadrao)sender;
            if (comboBoxPadrao.SelectedIndex > -1 && !string.IsNullOrEmpty(comboBoxPadrao.Text))
            {
                if (((Entidades.DetalheDominio)(comboBoxPadrao.SelectedItem)).Dominio.CodigoOpcao.ToString() != _processoJudicialGerenciador.RetornarCodigoChancePerda().ToString())
                {
                    cmbChancePerda_Leave(sender, e);
                }
            }
        }

        /// <summary>
        /// Stores the impact-analysis text for the current record and marks the form as edited.
        /// </summary>
        private void txtAnaliseImpacto_Leave(object sender, EventArgs e)
        {
            Controles.TextBoxPadrao textBoxPadrao = (Controles.TextBoxPadrao)sender;
            ProvedorErro.SetError(textBoxPadrao, string.Empty);

            try
            {
                if (!_adicionaRegistro)
                {
                    _processoJudicialGerenciador.AtribuirDescricaoAnaliseImpactoPerda(textBoxPadrao.Text);   
                }
                _houveAlteracao = true;
            }
            catch (Excecoes.ValorInvalidoExcecao eValorInvalidoExcecao)
            {
                ProvedorErro.SetError(textBoxPadrao, LiteralTraduzida(eValorInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(textBoxPadrao, ex.Message);
            }
        }

        private void txtAnaliseImpacto_Validated(object sender, EventArgs e)
        {
            Controles.TextBoxPadrao textBoxPadrao = (Controles.TextBoxPadrao)sender;
            if (txtAnaliseImpacto.Text != _processoJudicialGerenciador.RetornarDescricaoPrincipalFato())
            {
                txtAnaliseImpacto_Leave(sender, e);
            }
        }

        /// <summary>
        /// An empty box is written back as "0" before parsing with Entidades.Idioma.Cultura, so
        /// clearing the field stores zero; text that does not parse ends in the general catch and
        /// shows the parser's message.
        /// </summary>
        private void mtxtValorProvisionado_Leave(object sender, EventArgs e)
        {
            Controles.TextBoxValor textBoxValor = (Controles.TextBoxValor)sender;
            ProvedorErro.SetError(textBoxValor, string.Empty);

            try
            {
                if (!_adicionaRegistro)
                {
                    if (string.IsNullOrEmpty(textBoxValor.Text))
                    {
                        textBoxValor.Text = "0";
                    }

                    _processoJudicialGerenciador.AtribuirValorProvisionado(decimal.Parse(textBoxValor.Text, Entidades.Idioma.Cultura));
                }
                _houveAlteracao = true;
            }
            catch (Excecoes.ValorInvalidoExcecao eValorInvalidoExcecao)
            {
                ProvedorErro.SetError(textBoxValor, LiteralTraduzida(eValorInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Excecoes.TamanhoInvalidoExcecao eTamanhoInvalidoExcecao)
            {
                ProvedorErro.SetError(textBoxValor, LiteralTraduzida(eTamanhoInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(textBoxValor, ex.Message);
            }
        }

        /// <summary>
        /// Empty text counts as 0. Text that does not parse reruns Leave so the parse error is
        /// shown, then stops. Otherwise Leave runs only when the amount differs from the manager's;
        /// with a comma-decimal culture the default "0,00" parses to 0 and matches a stored 0.
        /// </summary>
        private void mtxtValorProvisionado_Validated(object sender, EventArgs e)
        {
            Controles.TextBoxValor textBoxPadrao = (Controles.TextBoxValor)sender;

            decimal valorProvisionado = 0;
            if (!string.IsNullOrEmpty(textBoxPadrao.Text))
            {
                if (!decimal.TryParse(textBoxPadrao.Text, NumberStyles.Number, Entidades.Idioma.Cultura, out valorProvisionado))
                {
                    mtxtValorProvisionado_Leave(sender, e);
                    return;
                }
            }
            if (valorProvisionado != _processoJudicialGerenciador.RetornarValorProvisionado())
            {
                mtxtValorProvisionado_Leave(sender, e);
            }
        }

        /// <summary>
        /// Ends the loading mode started in Load once the form is on screen.
        /// </summary>
        private void FormularioProcessoJudicial_Shown(object sender, EventArgs e)
        {
            _processoJudicialGerenciador.CarregamentoInicial = false;
            dtgProcessosJudiciais.EstaCarregando = false;
        }

        private void dtgProcessosJudiciais_DataGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Picks row 0 when nothing is selected and rows exist, points the manager at that row,
        /// then clears and refills every control from the display row; with an empty list it does
        /// nothing.
        /// </summary>
        private void PreehcherCampos()
        {
            if (_linhaSelecionada == -1)
            {
                if (_bindingListProcessosJudiciaisEspelho.Count > 0)
                {
                    _linhaSelecionada = 0;
                }
            }

            if (_linhaSelecionada > -1)
            {
                _processoJudicialGerenciador.AtribuirIndexProcessoJudicial(_linhaSelecionada);
                // Clearing runs after the index is set, so the combo handlers fired by clearing
                // and re-selecting write into the same record being shown.
                LimpaCampos();
                SelecionarComboEspecieProcesso(_bindingListProcessosJudiciaisEspelho[_linhaSelecionada].CodigoEspecieProcesso);
                SelecionarComboParteProcessoJudicial(_bindingListProcessosJudiciaisEspelho[_linhaSelecionada].CodigoTipoParteProcessoJudicial);
                SelecionarComboTipoProcesso(_bindingListProcessosJudiciaisEspelho[_linhaSelecionada].CodigoTipoProcesso);
                txtJuizoInstancia.Text = _bindingListProcessosJudiciaisEspelho[_linhaSelecionada].TextoIdentificacaoJuizoInstancia;
                // DateTime.MinValue stands for "no date", so the box is left as cleared instead of
                // showing 01/01/0001.
                if (_bindingListProcessosJudiciaisEspelho[_linhaSelecionada].DataInstauracaoProcesso != DateTime.MinValue)
                {
                    mtxtDataInstauracao.Text = _bindingListProcessosJudiciaisEspelho[_linhaSelecionada].DataInstauracaoProcesso.ToString("dd/MM/yyyy");
                }
                txtParteProcesso.Text = _bindingListProcessosJudiciaisEspelho[_linhaSelecionada].TextoParteProcesso;
                txtValoresEnvolvidos.Text = _bindingListProcessosJudiciaisEspelho[_linhaSelecionada].ValorBemDireitoEnvolvido;
                txtPrincipaisFatos.Text = _bindingListProcessosJudiciaisEspelho[_linhaSelecionada].DescricaoPrincipalFato;
                SelecionarComboChancePerda(_bindingListProcessosJudiciaisEspelho[_linhaSelecionada].CodigoChancePerda);
                txtAnaliseImpacto.Text = _bindingListProcessosJudiciaisEspelho[_linhaSelecionada].DescricaoAnaliseImpactoPerda;
                mtxtValorProvisionado.Text = _bindingListProcessosJudiciaisEspelho[_linhaSelecionada].ValorProvisionado.ToString();

                // Re-selecting combos runs their handlers, which may mark errors, so the marks are
                // cleared after all controls are filled.
                RetiraImagemErro();                
            }
        }

        /// <summary>
        /// Clears the error mark on each of the eleven input controls, leaving labels and the grid
        /// alone.
        /// </summary>
        private void RetiraImagemErro()
        {
            ProvedorErro.SetError(cboEspecieProcesso, string.Empty);
            ProvedorErro.SetError(cboParteProcessoJudicial, string.Empty);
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
        /// Walks the combo items, skipping entries whose text is empty such as the blank entry at
        /// index 0, and selects the first whose option code equals the given code; if none matches,
        /// the selection is left as it was.
        /// </summary>
        private void SelecionarComboChancePerda(Int64 codigoChancePerda)
        {
            if (codigoChancePerda != 0)
            {
                for (int i = 0; i < cmbChancePerda.Items.Count; i++)
                {
                    if (!string.IsNullOrEmpty(cmbChancePerda.Items[i].ToString()))
                    {
                        Entidades.DetalheDominio detalheDominio = (Entidades.DetalheDominio)cmbChancePerda.Items[i];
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
        /// Same lookup for the species combo; selecting an item raises SelectedIndexChanged, which
        /// pushes the code to the manager unless _adicionaRegistro is set.
        /// </summary>
        private void SelecionarComboEspecieProcesso(Int64 codigoEspecieProcesso)
        {
            if (codigoEspecieProcesso != 0)
            {
                for (int i = 0; i < cboEspecieProcesso.Items.Count; i++)
                {
                    if (!string.IsNullOrEmpty(cboEspecieProcesso.Items[i].ToString()))
                    {
                        Entidades.DetalheDominio detalheDominio = (Entidades.DetalheDominio)cboEspecieProcesso.Items[i];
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
        /// Same lookup for the party combo; the empty-text check keeps the cast to DetalheDominio
        /// off the blank string entry.
        /// </summary>
        private void SelecionarComboParteProcessoJudicial(Int64 codigoParteProcessoJudicial)
        {
            if (codigoParteProcessoJudicial != 0)
            {
                for (int i = 0; i < cboParteProcessoJudicial.Items.Count; i++)
                {
                    if (!string.IsNullOrEmpty(cboParteProcessoJudicial.Items[i].ToString()))
                    {
                        Entidades.DetalheDominio detalheDominio = (Entidades.DetalheDominio)cboParteProcessoJudicial.Items[i];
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
        /// Same lookup for the type combo, stopping at the first item whose option code matches.
        /// </summary>
        private void SelecionarComboTipoProcesso(Int64 codigoTipoProcesso)
        {
            if (codigoTipoProcesso != 0)
            {
                for (int i = 0; i < cboTipoProcesso.Items.Count; i++)
                {
                    if (!string.IsNullOrEmpty(cboTipoProcesso.Items[i].ToString()))
                    {
                        Entidades.DetalheDominio detalheDominio = (Entidades.DetalheDominio)cboTipoProcesso.Items[i];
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
        /// Prepares an empty form for a new record: the flag is raised around the clear so the
        /// still-indexed record keeps its values, the old selection is remembered, and the
        /// manager's index becomes -1 so later field edits go to a new record.
        /// </summary>
        private void dtgProcessosJudiciais_BotaoIncluirClick(object sender, EventArgs e)
        {
            try
            {
                RetiraImagemErro();

                _adicionaRegistro = true;
                LimpaCampos();

                if (_linhaSelecionada != -1)
                {
                    _linhaSelecionadaAntesIncluir = _linhaSelecionada;
                }
                _linhaSelecionada = -1;
                _processoJudicialGerenciador.AtribuirIndexProcessoJudicial(_linhaSelecionada);
                // Dropped right after the clear so the values typed next are pushed to the
                // manager.
                _adicionaRegistro = false;

                _processoJudicialGerenciador.AlterarAntesFechar = false;
            }
            catch (Exception ex)
            {
                // The error is shown to the user and still rethrown to the grid that raised the
                // event.
                Controles.ExibirMensagens.Erro(this.MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes the manager's record at the selected row (row 0 when none is selected), then
        /// selects row 0 again if rows remain and shows it.
        /// </summary>
        private void dtgProcessosJudiciais_BotaoExcluirClick(object sender, EventArgs e)
        {
            try
            {
                if (_linhaSelecionada == -1)
                {
                    _linhaSelecionada = 0;
                }

                RetiraImagemErro();

                _processoJudicialGerenciador.AtribuirIndexProcessoJudicial(_linhaSelecionada);
                // The document number is set before deleting, as it is before every write to the
                // manager.
                _processoJudicialGerenciador.AtribuirNumeroSequencialDocumento(_documento.NumeroSequencialDocumento);
                _processoJudicialGerenciador.ExcluirItemProcessoJudicial();

                if (_bindingListProcessosJudiciaisEspelho.Count > 0)
                {
                    dtgProcessosJudiciais.SelecionarItem(0);
                }
                if (dtgProcessosJudiciais.LinhaSelecionada > -1)
                {
                    ApresentarProcessoSelecionado(dtgProcessosJudiciais.LinhaSelecionada);
                }

                _linhaSelecionada = dtgProcessosJudiciais.LinhaSelecionada;
                _processoJudicialGerenciador.AlterarAntesFechar = false;
                
                // Marks the form as edited so btnSalvar will persist the delete.
                _houveAlteracao = true;
            }
            catch (Exception ex)
            {
                Controles.ExibirMensagens.Erro(this.MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Copies a display row into the controls like PreehcherCampos, but without setting the
        /// manager's index first; it ends by calling the manager's SelecionarProcessoJudicial for
        /// the same index.
        /// </summary>
        private void ApresentarProcessoSelecionado(int indice)
        {
            LimpaCampos();
            SelecionarComboEspecieProcesso(_bindingListProcessosJudiciaisEspelho[indice].CodigoEspecieProcesso);
            SelecionarComboParteProcessoJudicial(_bindingListProcessosJudiciaisEspelho[indice].CodigoTipoParteProcessoJudicial);
            SelecionarComboTipoProcesso(_bindingListProcessosJudiciaisEspelho[indice].CodigoTipoProcesso);
            txtJuizoInstancia.Text = _bindingListProcessosJudiciaisEspelho[indice].TextoIdentificacaoJuizoInstancia;
            if (_bindingListProcessosJudiciaisEspelho[indice].DataInstauracaoProcesso != DateTime.MinValue)
            {
                mtxtDataInstauracao.Text = _bindingListProcessosJudiciaisEspelho[indice].DataInstauracaoProcesso.ToString("dd/MM/yyyy");
            }
            txtParteProcesso.Text = _bindingListProcessosJudiciaisEspelho[indice].TextoParteProcesso;
            txtValoresEnvolvidos.Text = _bindingListProcessosJudiciaisEspelho[indice].ValorBemDireitoEnvolvido;
            txtPrincipaisFatos.Text = _bindingListProcessosJudiciaisEspelho[indice].DescricaoPrincipalFato;
            SelecionarComboChancePerda(_bindingListProcessosJudiciaisEspelho[indice].CodigoChancePerda);
            txtAnaliseImpacto.Text = _bindingListProcessosJudiciaisEspelho[indice].DescricaoAnaliseImpactoPerda;
            mtxtValorProvisionado.Text = _bindingListProcessosJudiciaisEspelho[indice].ValorProvisionado.ToString();
            _processoJudicialGerenciador.SelecionarProcessoJudicial(indice);
        }

        /// <summary>
        /// Applies the form's values to the grid: validates the focused control, rejects a
        /// completely empty form, then either updates the chosen row or appends a new one, and
        /// finally reselects the row so controls and manager match.
        /// </summary>
        private void dtgProcessosJudiciais_BotaoSalvarClick(object sender, EventArgs e)
        {
            try
            {
                RetiraImagemErro();

                // Validar calls Form.Validate, so the control with focus raises its Validated
                // event and pushes a pending value before the checks below read the controls.
                Validar();
                _houveAlteracao = true;
                // The error is raised only when every test holds: all four combos at blank or
                // none, all texts empty, the date empty once slashes and spaces are removed, and
                // the value empty or zero. Filling any single field lets the row through.
                if (cboEspecieProcesso.SelectedIndex == 0 || cboEspecieProcesso.SelectedIndex == -1)
                    if (cboParteProcessoJudicial.SelectedIndex == 0 || cboParteProcessoJudicial.SelectedIndex == -1)
                        if (cboTipoProcesso.SelectedIndex == 0 || cboTipoProcesso.SelectedIndex == -1)
                            if (string.IsNullOrEmpty(txtJuizoInstancia.Text) && string.IsNullOrEmpty(this.mtxtDataInstauracao.Text.Replace("/", "").Trim()) && string.IsNullOrEmpty(txtParteProcesso.Text) && string.IsNullOrEmpty(txtValoresEnvolvidos.Text) && string.IsNullOrEmpty(txtPrincipaisFatos.Text))
                                if (cmbChancePerda.SelectedIndex == 0 || cmbChancePerda.SelectedIndex == -1)
                                    if (string.IsNullOrEmpty(txtAnaliseImpacto.Text) && (string.IsNullOrEmpty(this.mtxtValorProvisionado.Text) || decimal.Parse(this.mtxtValorProvisionado.Text) == 0))
                                    {
                                        Controles.ExibirMensagens.Erro(this.MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida("FAVOR_PREENCHER_PELO_MENOS_UM_CAMPO").DescricaoLiteral, new Exception());
                                        return;
                                    }

                _processoJudicialGerenciador.AtribuirNumeroSequencialDocumento(_documento.NumeroSequencialDocumento);

                // A row under edit (LinhaAlteracao) wins over the selected row; with neither, the
                // values form a new record.
                if (dtgProcessosJudiciais.LinhaAlteracao > -1 || dtgProcessosJudiciais.LinhaSelecionada > -1)
                {
                    if (dtgProcessosJudiciais.LinhaAlteracao > -1)
                    {
                        _linhaSelecionada = dtgProcessosJudiciais.LinhaAlteracao;
                    }
                    else
                    {
                        _linhaSelecionada = dtgProcessosJudiciais.LinhaSelecionada;
                    }

                    if (_bindingListProcessosJudiciaisEspelho.Count > 0)
                    {
                        // Every Leave handler runs once so the manager holds all current control
                        // values before the duplicate check.
                        PreencheObjeto();

                        // ValidaRegistro is given the row index so that row can be left out of the
                        // comparison; a true result stops the update with the duplicate message.
                        if (_processoJudicialGerenciador.ValidaRegistro(_linhaSelecionada))
                        {
                            Controles.ExibirMensagens.Erro(this.MdiParent, "Erro", LiteralTraduzida("JA_EXISTE_UM_REGISTRO_INSERIDO_COM_MESMA_ESPECIE_PARTE_TIPO_DATA_INSTAURACAO").DescricaoLiteral, new Exception());
                            return;
                        }

                        // The manager's filled entity is marked as an update and given the id held
                        // by the display row, and the display row is rebuilt from it so
                        // descriptions and shortened texts are refreshed.
                        Entidades.ProcessoJudicial processoJudicial = _processoJudicialGerenciador.RetornarEntidadePreenchida();
                        _processoJudicialGerenciador.AtribuirTipoAcaoRealizada(Torvazo.Formularios.Entidades.TipoAcaoRealizada.Atualizar);
                        _processoJudicialGerenciador.AtribuirNumeroIdentificacaoProcedimentoJudicial(_bindingListProcessosJudiciaisEspelho[_linhaSelecionada].NumeroIdentificacaoProcedimentoJudicial);
                        _bindingListProcessosJudiciaisEspelho[_linhaSelecionada] = PreparaEntidadeEspelho(processoJudicial);
                    }
                }
                else
                {
                    PreencheObjeto();

                    // -2 is passed for a record that has no row yet.
                    if (_processoJudicialGerenciador.ValidaRegistro(-2))
                    {
                        Controles.ExibirMensagens.Erro(this.MdiParent, "Erro", LiteralTraduzida("JA_EXISTE_UM_REGISTRO_INSERIDO_COM_MESMA_ESPECIE_PARTE_TIPO_DATA_INSTAURACAO").DescricaoLiteral, new Exception());
                        return;
                    }

                    Entidades.ProcessoJudicial processoJudicial = _processoJudicialGerenciador.RetornarEntidadePreenchida();
                    _processoJudicialGerenciador.AtribuirTipoAcaoRealizada(Torvazo.Formularios.Entidades.TipoAcaoRealizada.Incluir);
                    // The new row goes to the end, so the selection is set to the last index, e.g.
                    // 3 rows before the add gives index 3.
                    _bindingListProcessosJudiciaisEspelho.Add(PreparaEntidadeEspelho(processoJudicial));
                    _linhaSelecionada = _bindingListProcessosJudiciaisEspelho.Count - 1;
                }

                // The manager receives the row index for both the update and the append case.
                _processoJudicialGerenciador.IncluirItem(_linhaSelecionada);

                _processoJudicialGerenciador.AlterarAntesFechar = false;

                //Checa se existe elemento na coleção para habilitar o botão salvar
                if (_bindingListProcessosJudiciaisEspelho.Count > 0)
                {
                    // Reselects the row and runs the row-selected handler directly, with null
                    // args, so the manager index and controls follow the applied row.
                    dtgProcessosJudiciais.SelecionarItem(_linhaSelecionada);
                    this.dtgProcessosJudiciais_DataGridRowSelected(this.dtgProcessosJudiciais, null);
                    this.btnSalvar.Enabled = true;
                }
                else
                {
                    dtgProcessosJudiciais.SelecionarItem(_linhaSelecionada);
                    this.dtgProcessosJudiciais_DataGridRowSelected(this.dtgProcessosJudiciais, null);
                    this.btnSalvar.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Errors are shown but, unlike add and delete, not rethrown.
                Controles.ExibirMensagens.Erro(this.MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, ex.Message, ex);
            }
        }

        /// <summary>
        /// Runs every control's Leave handler in tab order so the manager's current record receives
        /// all field values at once; each handler catches its own errors and marks its control, so
        /// this method does not throw from them.
        /// </summary>
        private void PreencheObjeto()
        {
            cboEspecieProcesso_Leave(cboEspecieProcesso, null);
            cboParteProcessoJudicial_Leave(cboParteProcessoJudicial, null);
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

        /// <summary>
        /// Persists only when the form's own edit flag is set, for example after a text field was
        /// left or a row applied or deleted.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                if (!HouveAlteracoes){
                    return;
                }
                _isBotaoSalvar = true;
                Salvar();
                // The ids the save gave the new rows are read back into the grid's list, which a row click copies to the manager.
                for (int i = 0; i < _bindingListProcessosJudiciaisEspelho.Count; i++)
                    _bindingListProcessosJudiciaisEspelho[i].NumeroIdentificacaoProcedimentoJudicial = _processoJudicialGerenciador.RetornarLista()[i].NumeroIdentificacaoProcedimentoJudicial;

                // The flag is reset only after Salvar and the id copy succeed; a failure keeps it
                // set so the user can try again.
                _houveAlteracao = false;

                Controles.ExibirMensagens.Informacao(this.MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + ' ' + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
            }
            catch (Exception ex)
            {
                // The exception message is treated as a literal key and shown translated.
                Controles.ExibirMensagens.Erro(this.MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
            }
        }

        /// <summary>
        /// Also called from outside btnSalvar_Click as part of IFormulario; AlterarAntesFechar is
        /// true on that path and false when the button started the save. Exceptions reach the
        /// caller.
        /// </summary>
        public void Salvar()
        {
            try
            {
                if (!_isBotaoSalvar)
                {
                    _processoJudicialGerenciador.AlterarAntesFechar = true;
                }
                else
                {
                    _processoJudicialGerenciador.AlterarAntesFechar = false;
                }
                _processoJudicialGerenciador.Salvar();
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
        /// Form.Validate raises validation on the active control so its last edit is pushed through
        /// its Validated handler.
        /// </summary>
        public void Validar()
        {
            this.Validate();
        }

        /// <summary>
        /// Hides the base member and reports the manager's flag, not the form's HouveAlteracoes
        /// field, so the two can disagree.
        /// </summary>
        public new Boolean HouveAlteracao
        {
            get { return _processoJudicialGerenciador.HouveAlteracao; }
        }
        #endregion

        #region _dataGrid

        /// <summary>
        /// Points the manager at the grid's selection; when the grid reports none, as after "add",
        /// it selects the row remembered before the add. It then marks the entity as an update with
        /// the row's id and refills the controls.
        /// </summary>
        private void dtgProcessosJudiciais_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            _processoJudicialGerenciador.AtribuirIndexProcessoJudicial(dtgProcessosJudiciais.LinhaSelecionada);
            if (dtgProcessosJudiciais.LinhaSelecionada == -1)
            {
                dtgProcessosJudiciais.SelecionarItem(_linhaSelecionadaAntesIncluir);
                _linhaSelecionada = _linhaSelecionadaAntesIncluir;
            }
            else
            {
                _linhaSelecionada = dtgProcessosJudiciais.LinhaSelecionada;
            }

            _processoJudicialGerenciador.AtribuirNumeroSequencialDocumento(_documento.NumeroSequencialDocumento);
            Entidades.ProcessoJudicial processoJudicial = _processoJudicialGerenciador.RetornarEntidadePreenchida();
            _processoJudicialGerenciador.AtribuirTipoAcaoRealizada(Torvazo.Formularios.Entidades.TipoAcaoRealizada.Atualizar);
            // The id comes from the display row, which btnSalvar_Click refreshes from the manager
            // after a save so rows added since loading carry their stored ids.
            _processoJudicialGerenciador.AtribuirNumeroIdentificacaoProcedimentoJudicial(_bindingListProcessosJudiciaisEspelho[_linhaSelecionada].NumeroIdentificacaoProcedimentoJudicial);
            PreehcherCampos();
        }
        #endregion
    }
}
