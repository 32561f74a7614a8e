/*
 * A Windows Forms MDI child that shows one financial statement of the current document in an
 * editable grid, lets the user pick the direct or indirect cash-flow method, and saves the grid
 * rows for a period. Load takes the document from the MDI parent, builds two managers keyed by its
 * sequence number, translates captions, fills the grid through PopularGrid and then sets the
 * method radio buttons. Those buttons' CheckedChanged handlers delete the stored rows of the other
 * method, reload the grid and then call the Shown handler. The flags _carregando, _popular and the
 * two _exibirMsgAviso fields control whether change tracking, grid reloads and confirmation
 * prompts happen at each step. Start runs the same Load in report mode, where no deletion takes
 * place.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios.ITR
{
    /// <summary>
    /// <seealso cref="Torvazo.Formularios.Apresentacao.Formularios.FormularioBase"/>
    /// Implementado diversas propriedades do Comportamento da tela
    /// </summary>
    public partial class FormularioDemonstracaoFinanceiraITR : FormularioBase, Interface.IFormulario
    {

        #region Variaveis
        
        /// <summary>
        /// True from the start of Load until the Shown handler runs; while it is true, the
        /// HouveAlteracao setter ignores attempts to set true.
        /// </summary>
        private bool _carregando;
        /// <summary>
        /// Filled by PopularObjetos; Load, PopularGrid and both radio handlers dereference it, so
        /// PopularObjetos must run before any of them.
        /// </summary>
        private  Documento _documento = null;
        /// <summary>
        /// Define o formulario gerenciador.
        /// </summary>
        private FormularioDemonstracaoFinanceiraGerenciador _formularioDemonstracaoFinanceiraGerenciador = null;
        /// <summary>
        /// Keyed by the document's sequence number and used for Listar, Excluir and
        /// AjustarValoresContasFixas; SalvarValoresPlanoConta builds its own parameterless instance
        /// instead.
        /// </summary>
        private InfoFinaDFinGerenciador _InfoFinaDFinGerenciador = null;

        /// <summary>
        /// Callers set this before Load; PopularGrid overwrites it with the type of the first
        /// loaded row, and the radio handlers overwrite it with DFC_MD or DFC_MI.
        /// </summary>
        private Int32 _codigoTipoDemonstracaoFinanceira = 0;
        /// <summary>
        /// Identifica o Tipo de Demonstração Financeira
        /// </summary>
        public Int32 CodigoTipoDemonstracaoFinanceira
        {
            get { return _codigoTipoDemonstracaoFinanceira; }

            set { _codigoTipoDemonstracaoFinanceira = value; }

        }

        private Int32 _codigoTipoInformacaoFinanceira = 0;
        /// <summary>
        /// Identifica o Tipo de Informação Financeira
        /// </summary>
        public Int32 CodigoTipoInformacaoFinanceira
        {
            get { return _codigoTipoInformacaoFinanceira; }

            set { _codigoTipoInformacaoFinanceira = value; }

        }

        /// <summary>
        /// Passed to Listar when the grid is filled and to the save call as the period of the saved
        /// rows.
        /// </summary>
        private Int32 _numeroIdentificacaoPeriodo = 0;
        /// <summary>
        /// Identifica o Período
        /// </summary>
        public Int32 NumeroIdentificacaoPeriodo
        {

            get { return _numeroIdentificacaoPeriodo; }

            set { _numeroIdentificacaoPeriodo = value; }

        }

        /// <summary>
        /// Stays false until the end of Load, so the CheckedChanged events raised when Load sets
        /// the radio buttons do not refill the grid; the handlers also clear it while reverting a
        /// refused switch.
        /// </summary>
        private Boolean _popular = false;
        /// <summary>
        /// The form's own change flag; btnSalvar_Click and FormClosing combine it with the grid's
        /// flag.
        /// </summary>
        private Boolean _houveAlteracao = false;
        /// <summary>
        /// Method type whose stored rows are deleted when the user switches method; it stays 0 when
        /// the method panel is hidden.
        /// </summary>
        private Int32 codigoTipoDemonstracaoFinanceiraExclusao = 0;
        /// <summary>
        /// When true, checking Direto first asks whether to discard the current method's data; Load
        /// arms both flags once a method is selected, and FormClosing clears both.
        /// </summary>
        private Boolean _exibirMsgAvisoDireto = false;
        private Boolean _exibirMsgAvisoIndireto = false;
        /// <summary>
        /// True only for the duration of Start; it suppresses the Excluir calls in the radio
        /// handlers.
        /// </summary>
        private Boolean _isReport = false;

        public GridViewEditavelNovo DataGridDemonstracaoFinanceira
        {
            get { return gdvDemonstracaoFinanceira; }
            set { gdvDemonstracaoFinanceira = value; }
        }
        
        /// <summary>
        /// Rows loaded by PopularGrid and handed to the grid; a non-empty list is the condition for
        /// the radio handlers to delete rows of the other method.
        /// </summary>
        List<Entidades.InfoFinaDFin> InfoFinaDFinOld = null;
        /// <summary>
        /// Rows read back from the grid when saving.
        /// </summary>
        List<Entidades.InfoFinaDFin> InfoFinaDFinNew = null;
        List<Entidades.InfoFinaDFin> InfoFinaDFinSave = null;

        /// <summary>
        /// Read once in Load and passed to Excluir.
        /// </summary>
        private Int32 codigoTipoEmpresa = 0;
        #endregion

        #region Construtor
        /// <summary>
        /// construtor
        /// </summary>
        public FormularioDemonstracaoFinanceiraITR()
        {
            // Only builds the controls and wires their events; data is loaded in the Load handler.
            InitializeComponent();
        }

        #endregion

        #region Métodos da interface IFormulario
        /// <summary>
        /// Método que salva as informações do formulario e plano de conta.
        /// </summary>
        public void Salvar()
        {
            
                // Reads the current grid rows and persists them for the loaded period; errors are
                // shown and rethrown so the caller's catch also runs.
                try
                {
                    InfoFinaDFinNew = gdvDemonstracaoFinanceira.ObterDadosGrid();
                    SalvarValoresPlanoConta(InfoFinaDFinNew, _numeroIdentificacaoPeriodo);
                }
                catch (Exception ex)
                {
                    ExibirMensagens.Erro(this.MdiParent, "Erro", ex.Message, ex);
                    throw;
                }

        }
        /// <summary>
        /// Método que salva as informações do Controle colunar de plano de conta.
        /// </summary>
        public void SalvarValoresPlanoConta(List<InfoFinaDFin> informacoes, int numeroIdentificacaoPeriodo)
        {
            try
            {
                // A new manager built with the parameterless constructor, separate from
                // _InfoFinaDFinGerenciador.
                var gerenciador = new InfoFinaDFinGerenciador();

                gerenciador.SalvarValoresPlanoConta(informacoes,numeroIdentificacaoPeriodo);
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(this.MdiParent, "Erro", ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Método excluir do tipo da interface IFormulario
        /// </summary>
        public void Excluir()
        {
            // Always throws; deletion is not offered by this form.
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Método limpar do tipo da interface IFormulario
        /// </summary>
        public void Limpar()
        {
            
        }


        /// <summary>
        /// Metodo que define o formularioBase como validado
        /// </summary>
        public void Validar()
        {
            // Form.Validate validates the control that currently has focus.
            this.Validate();
        }

        /// <summary>
        /// Propriedade que identifica se houve alguma alteração dos valores da tela do crud
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                return _houveAlteracao;
            }
            set
            {
                // False is always accepted, but true only outside loading: while _carregando is
                // true, setting true leaves the flag as it was.
                if ((_carregando == false) || (value == false))
                {
                    _houveAlteracao = value;
                }
            }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// PopularObjetos comes first because every later step reads _documento or the managers;
        /// the radio buttons are set after PopularGrid, so their handlers see the rows and the type
        /// PopularGrid may have replaced.
        /// </summary>
        private void FormularioDemonstracaoFinanceiraITR_Load(object sender, EventArgs e)
        {
            _carregando = true;
            PopularObjetos();

            // A document with a delivery protocol gets the protocol passed to the grid, and the
            // method choice and Save button disabled.
            if (!string.IsNullOrEmpty(this._documento.ProtocoloEntrega))
            {
                gdvDemonstracaoFinanceira.AtribuirProtocolo(this._documento.ProtocoloEntrega);
                this.gbxFluxoCaixa.Enabled = false;
                this.btnSalvar.Enabled = false;
            }

            codigoTipoEmpresa = _formularioDemonstracaoFinanceiraGerenciador.RetornarTipoEmpresa();

            ConfigurarApresentacao();

            // For QuadroDiversos only the method panel is shown, moved to the top left; the grid
            // and Save stay hidden until a radio handler makes them visible.
            if (CodigoTipoDemonstracaoFinanceira == (int)TipoDemonstracaoFinanceira.QuadroDiversos)
            {
                pnlRbt.Visible = true;
                pnlRbt.Location = new Point(12, 12);
                this.gdvDemonstracaoFinanceira.Visible = false;
                this.btnSalvar.Visible = false;
            }
            else
            {
                pnlRbt.Visible = false;
            }
            // The quantity scale is set before the grid is filled, the currency scale afterwards.
            gdvDemonstracaoFinanceira.AtribuirEscalaQuantidade(EscalaQuantidade(_documento));
            PopularGrid();
            gdvDemonstracaoFinanceira.AtribuirEscalaMoeda(EscalaMoeda(_documento));

            // Setting Checked raises the matching CheckedChanged handler; on a first load both
            // warning flags are still false, so no prompt appears, and _popular is false, so the
            // grid is not filled again.
            if (CodigoTipoDemonstracaoFinanceira == (int)TipoDemonstracaoFinanceira.DFC_MD)
            {
                this.rbtDireto.Checked = true;
                this.rbtIndireto.Checked = false;
            }
            else if (CodigoTipoDemonstracaoFinanceira == (int)TipoDemonstracaoFinanceira.DFC_MI)
            {
                this.rbtDireto.Checked = false;
                this.rbtIndireto.Checked = true;
            }

            // Prompts are armed only when a method is selected, so the first choice on a statement
            // with no method is made without confirmation.
            if (!rbtDireto.Checked && !rbtIndireto.Checked)
            {
                _exibirMsgAvisoDireto = false;
                _exibirMsgAvisoIndireto = false;
            }
            else
            {
                _exibirMsgAvisoDireto = true;
                _exibirMsgAvisoIndireto = true;
            }

            // From here on, user switches refill the grid; the grid's change flag is cleared
            // because the handlers raised above set it to true.
            _popular = true;
            gdvDemonstracaoFinanceira.AtribuirHouveAlteracao(false);
        }
        /// <summary>
        /// Instancia os objetos do Formulario Demonstracao Financeira
        /// </summary>
        private void PopularObjetos()
        {
            // The new Documento is replaced at once by the MDI parent's conversion; the cast
            // requires MdiParent to be a FormularioMdi.
            _documento = new Documento();
            _documento = ((FormularioMdi)MdiParent).ConversorDocumento();
            gdvDemonstracaoFinanceira.AtribuirDocumento(_documento);
            _formularioDemonstracaoFinanceiraGerenciador = new FormularioDemonstracaoFinanceiraGerenciador(this._documento.NumeroSequencialDocumento);
            _InfoFinaDFinGerenciador = new InfoFinaDFinGerenciador(_documento.NumeroSequencialDocumento, false);
        }
        /// <summary>
        /// Configura as literais na tela
        /// </summary>
        private void ConfigurarApresentacao()
        {
            // Each caption is the translation of the key stored in the control's Tag by the
            // designer, so each of these Tags must be set.
            gbxFluxoCaixa.Text = LiteralTraduzida(gbxFluxoCaixa.Tag.ToString()).DescricaoLiteral;
            rbtDireto.Text = LiteralTraduzida(rbtDireto.Tag.ToString()).DescricaoLiteral;
            rbtIndireto.Text = LiteralTraduzida(rbtIndireto.Tag.ToString()).DescricaoLiteral;
            btnSalvar.Text = LiteralTraduzida(btnSalvar.Tag.ToString()).DescricaoLiteral;
        }

        /// <summary>
        /// Atualiza as literais dos controles conforme composição da literal no banco
        /// </summary>
        /// <param name="controle">Controle</param>
        /// <param name="toolTip">T = atualiza o tooltip dos controles; F = não atualiza o tooltip</param>
        /// <param name="lista">Lista de Títulos(provenientes do banco)</param>
        private void AtualizarTodasLiterais(Control controle, Boolean toolTip, IList<TituloGrupoQuadroCampo> lista)
        {
            // Depth-first: a control with a non-empty Tag gets its text replaced, then each child
            // is visited, so nested containers are covered.
            if (controle.Tag != null)
                if (!String.IsNullOrEmpty(controle.Tag.ToString()))
                {
                    AtualizarLiteral(controle, toolTip, lista);
                }

            if (controle.Controls.Count > 0)
            {
                foreach (Control controleInterno in controle.Controls)
                {
                    AtualizarTodasLiterais(controleInterno, toolTip, lista);
                }
            }
        }

        /// <summary>
        /// Atualiza uma literal de um controle conforme composição da literal no banco
        /// </summary>
        /// <param name="controle">Controle</param>
        /// <param name="toolTip">T = atualiza o tooltip do controle; F = não atualiza o tooltip</param>
        /// <param name="lista">Lista de Títulos(provenientes do banco)</param>
        private void AtualizarLiteral(Control controle, Boolean toolTip, IList<TituloGrupoQuadroCampo> lista)
        {
            GrupoQuadroCampoGerenciador gerenciadorLiterais = new GrupoQuadroCampoGerenciador();
            TituloGrupoQuadroCampo titulo = new TituloGrupoQuadroCampo();


            if (controle.Tag != null)
            {
                // The lookup key combines the document type, the group and quadro order held by
                // FormularioMdi, and the control's Tag; SelecionaResource picks the matching title
                // from lista.
                titulo = gerenciadorLiterais.SelecionaResource(Utilidades.Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), controle.Tag.ToString()), lista);

                controle.Text = titulo.TituloLiteral.DescricaoLiteral;
                if (toolTip)
                {
                    // The tooltip receives the full description, while the Text above gets the
                    // short one.
                    ControleToolTip.SetToolTip(controle, titulo.TituloLiteral.DescricaoCompletaLiteral);
                }
            }
        }

        /// <summary>
        /// Raised both when Direto is checked and when it is unchecked; only the checked case
        /// switches method, but the change flag at the end is set in both.
        /// </summary>
        public void rbtDireto_CheckedChanged(object sender, EventArgs e)
        {
            Boolean continuar = true;

            if (rbtDireto.Checked)
            {
                if (_exibirMsgAvisoDireto)
                {
                    if (ExibirMensagens.PerguntaSimNao(this, LiteralTraduzida("INFORMACAO").DescricaoLiteral, LiteralTraduzida("MUDANCA_METODO_IMPLICARA_EXCLUSAO_ATUAL").DescricaoLiteral, false) == System.Windows.Forms.DialogResult.No)
                    {
                        // Re-checking Indireto runs its handler re-entrantly; with its prompt flag
                        // cleared it asks nothing, and with _popular false it skips PopularGrid;
                        // _popular is restored right after.
                        _popular = false;
                        _exibirMsgAvisoIndireto = false;
                        rbtIndireto.Checked = true;
                        _popular = true;

                        continuar = false;

                    }
                }
                else
                {
                    // When neither prompt is armed, both are armed so the next switch in either
                    // direction asks first.
                    if (!_exibirMsgAvisoDireto && !_exibirMsgAvisoIndireto)
                    {
                        _exibirMsgAvisoDireto = true;
                        _exibirMsgAvisoIndireto = true;
                    }
                    _exibirMsgAvisoDireto = true;
                }

                if (continuar)
                {
                    codigoTipoDemonstracaoFinanceiraExclusao = 0;
                    // Report mode also sets the types here, unlike in rbtIndireto_CheckedChanged,
                    // which checks only the panel.
                    if (pnlRbt.Visible || _isReport)
                    {

                        // Example: Direto checked gives type DFC_MD and marks DFC_MI rows for
                        // deletion; Indireto gives the reverse.
                        if (rbtDireto.Checked)
                        {
                            CodigoTipoDemonstracaoFinanceira = (int)TipoDemonstracaoFinanceira.DFC_MD;
                            codigoTipoDemonstracaoFinanceiraExclusao = (int)TipoDemonstracaoFinanceira.DFC_MI;
                            gdvDemonstracaoFinanceira.InverterImagemMetodoBotaoExpandirParaContrair();
                        }
                        else if (rbtIndireto.Checked)
                        {
                            CodigoTipoDemonstracaoFinanceira = (int)TipoDemonstracaoFinanceira.DFC_MI;
                            codigoTipoDemonstracaoFinanceiraExclusao = (int)TipoDemonstracaoFinanceira.DFC_MD;
                            gdvDemonstracaoFinanceira.InverterImagemMetodoBotaoExpandirParaContrair();
                        }
                    }
                    gdvDemonstracaoFinanceira.Visible = true;
                    this.btnSalvar.Visible = true;

                    // Deletes the stored rows of the other method for this document, information
                    // type and company type before PopularGrid reloads them with the new type;
                    // skipped when nothing was loaded or in report mode.
                    if (InfoFinaDFinOld != null && InfoFinaDFinOld.Count > 0 && !_isReport) _InfoFinaDFinGerenciador.Excluir(_documento.NumeroSequencialDocumento, CodigoTipoInformacaoFinanceira, codigoTipoDemonstracaoFinanceiraExclusao, _documento.CodigoTipoDocumento, codigoTipoEmpresa);
                    if (_popular) PopularGrid();

                    // Calls the Shown handler directly to collapse the grid, end the loading phase
                    // and clear the form's change flag.
                    FormularioDemonstracaoFinanceiraITR_Shown(null, null);
                }
            }

            // Runs on every CheckedChanged, including the uncheck of this button; Load clears the
            // flag again afterwards.
            gdvDemonstracaoFinanceira.AtribuirHouveAlteracao(true);
        }
        /// <summary>
        /// Mirrors rbtDireto_CheckedChanged with the roles of the two buttons swapped.
        /// </summary>
        public void rbtIndireto_CheckedChanged(object sender, EventArgs e)
        {
            Boolean continuar = true;

            if (rbtIndireto.Checked)
            {
                if (_exibirMsgAvisoIndireto)
                {
                    if (ExibirMensagens.PerguntaSimNao(this, LiteralTraduzida("INFORMACAO").DescricaoLiteral, LiteralTraduzida("MUDANCA_METODO_IMPLICARA_EXCLUSAO_ATUAL").DescricaoLiteral, false) == System.Windows.Forms.DialogResult.No)
                    {
                        _popular = false;
                        _exibirMsgAvisoDireto = false;
                        rbtDireto.Checked = true;
                        _popular = true;

                        continuar = false;

                    }
                }
                else
                {
                    if (!_exibirMsgAvisoDireto && !_exibirMsgAvisoIndireto)
                    {
                        _exibirMsgAvisoDireto = true;
                        _exibirMsgAvisoIndireto = true;
                    }
                    _exibirMsgAvisoIndireto = true;
                }

                if (continuar)
                {
                    codigoTipoDemonstracaoFinanceiraExclusao = 0;
                    // Only a visible panel sets the types here; in report mode with a hidden panel
                    // the exclusion type stays 0.
                    if (pnlRbt.Visible)
                    {

                        if (rbtDireto.Checked)
                        {
                            CodigoTipoDemonstracaoFinanceira = (int)TipoDemonstracaoFinanceira.DFC_MD;
                            codigoTipoDemonstracaoFinanceiraExclusao = (int)TipoDemonstracaoFinanceira.DFC_MI;
                            gdvDemonstracaoFinanceira.InverterImagemMetodoBotaoExpandirParaContrair();
                        }
                        else if (rbtIndireto.Checked)
                        {
                            CodigoTipoDemonstracaoFinanceira = (int)TipoDemonstracaoFinanceira.DFC_MI;
                            codigoTipoDemonstracaoFinanceiraExclusao = (int)TipoDemonstracaoFinanceira.DFC_MD;
                            gdvDemonstracaoFinanceira.InverterImagemMetodoBotaoExpandirParaContrair();
                        }
                    }
                    gdvDemonstracaoFinanceira.Visible = true;
                    this.btnSalvar.Visible = true;

                    if (InfoFinaDFinOld != null && InfoFinaDFinOld.Count > 0 && !_isReport) _InfoFinaDFinGerenciador.Excluir(_documento.NumeroSequencialDocumento, CodigoTipoInformacaoFinanceira, codigoTipoDemonstracaoFinanceiraExclusao, _documento.CodigoTipoDocumento, codigoTipoEmpresa);
                    if (_popular) PopularGrid();

                    FormularioDemonstracaoFinanceiraITR_Shown(null, null);
                }
            }

            gdvDemonstracaoFinanceira.AtribuirHouveAlteracao(true);
        }

        /// <summary>
        /// Lists rows for the company type, document type, statement type, information type and
        /// period, and hands them to the grid.
        /// </summary>
        private void PopularGrid()
        {
            // A new list on every call, so the grid never receives rows left over from a previous
            // type.
            InfoFinaDFinOld = new List<InfoFinaDFin>();
            InfoFinaDFinOld.AddRange(_InfoFinaDFinGerenciador.Listar(_formularioDemonstracaoFinanceiraGerenciador.RetornarTipoEmpresa(), _documento.CodigoTipoDocumento, CodigoTipoDemonstracaoFinanceira, CodigoTipoInformacaoFinanceira, NumeroIdentificacaoPeriodo));
            Boolean c = false;
            if (CodigoTipoDemonstracaoFinanceira == (int)TipoDemonstracaoFinanceira.QuadroDiversos)
            {
                c = true;
            }
            if (InfoFinaDFinOld != null && InfoFinaDFinOld.Count > 0)
            {
                // Whenever rows exist, the type becomes the one of the first row's plan version;
                // for QuadroDiversos the rows are then listed again with that type. Example:
                // QuadroDiversos with a first row of DFC_MI becomes DFC_MI, and Load then checks
                // Indireto.
                CodigoTipoDemonstracaoFinanceira = Convert.ToInt32(InfoFinaDFinOld[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira);

                if (c)
                {
                    InfoFinaDFinOld = new List<InfoFinaDFin>();
                    InfoFinaDFinOld.AddRange(_InfoFinaDFinGerenciador.Listar(_formularioDemonstracaoFinanceiraGerenciador.RetornarTipoEmpresa(), _documento.CodigoTipoDocumento, CodigoTipoDemonstracaoFinanceira, CodigoTipoInformacaoFinanceira, NumeroIdentificacaoPeriodo));
                }
            }

			if (string.IsNullOrEmpty(_documento.ProtocoloEntrega))
			{
				// Only for documents without a delivery protocol; the list is passed by ref, so
				// the manager may replace it.
				_InfoFinaDFinGerenciador.AjustarValoresContasFixas(ref InfoFinaDFinOld);
			}

            gdvDemonstracaoFinanceira.AtribuirDadosGrid(InfoFinaDFinOld);


            // An empty result hides the panel, grid and Save and informs the user, except for
            // QuadroDiversos, where the panel stays so a method can still be chosen.
            if ((InfoFinaDFinOld == null || InfoFinaDFinOld.Count == 0) && !(CodigoTipoDemonstracaoFinanceira == (int)TipoDemonstracaoFinanceira.QuadroDiversos))
            {
                pnlRbt.Visible = false;
                gdvDemonstracaoFinanceira.Visible = false;
                this.btnSalvar.Visible = false;

                ExibirMensagens.Informacao(this.MdiParent, LiteralTraduzida("INFORMACAO").DescricaoLiteral, LiteralTraduzida("NAO_HA_REGISTROS").DescricaoLiteral);

                
            }
        }

        /// <summary>
        /// Runs Load in report mode; the flag is reset afterwards, so later user switches delete
        /// rows again. MdiParent must be set, as Load needs it.
        /// </summary>
        public void Start()
        {
            _isReport = true;

            FormularioDemonstracaoFinanceiraITR_Load(this, new EventArgs());

            _isReport = false;
        }

        #endregion

        /// <summary>
        /// Reads the grid's rows and assigns them back, refilling the grid with its own values; the
        /// button starts hidden.
        /// </summary>
        private void buttonPadrao1_Click(object sender, EventArgs e)
        {
            List<Entidades.InfoFinaDFin> holders = gdvDemonstracaoFinanceira.ObterDadosGrid();
            gdvDemonstracaoFinanceira.AtribuirDadosGrid(holders);
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // The grid's flag is consulted only when the form's own flag is false; the setter
            // still ignores true while loading.
            if (!HouveAlteracao)
            {
                HouveAlteracao = gdvDemonstracaoFinanceira.RetornarHouveAlteracao();
            }

            if (!HouveAlteracao)
            {
                // Nothing changed on either side, so the save is skipped.
                ExibirMensagens.Informacao(this.MdiParent, String.Empty, LiteralTraduzida("NAO_EXISTEM_DADOS_A_SEREM_SALVOS").DescricaoCompletaLiteral);
                return;
            }
            else
            {
                try
                {
                    ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;

                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);

                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                    // Salvar shows its own error message before rethrowing, so a failure reaches
                    // the catch below as well.
                    Salvar();
                    
                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                    ExibirMensagens.Informacao(this.MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);

                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);

                    // Both flags are cleared after a successful save, so FormClosing no longer
                    // treats the data as changed.
                    HouveAlteracao = false;
                    gdvDemonstracaoFinanceira.AtribuirHouveAlteracao(this.HouveAlteracao);

                }
                catch (Exception ex)
                {
                    // The flags stay set on failure, so a later Save attempt or closing still sees
                    // the pending changes.
                    ExibirMensagens.Erro(this.MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                }
            }
        }

        /// <summary>
        /// Also called by the radio handlers with null arguments; it ends the loading phase,
        /// collapses the grid and clears both change flags.
        /// </summary>
        private void FormularioDemonstracaoFinanceiraITR_Shown(object sender, EventArgs e)
        {
            _carregando = false;
            gdvDemonstracaoFinanceira.Contrair();
            _houveAlteracao = false;
            gdvDemonstracaoFinanceira.AtribuirHouveAlteracao(false);
        }

        /// <summary>
        /// Clears the prompt flags, then checks for pending changes, using the grid's flag when the
        /// form's is false.
        /// </summary>
        private void FormularioDemonstracaoFinanceiraITR_FormClosing(object sender, FormClosingEventArgs e)
        {
            _exibirMsgAvisoDireto = false;
            _exibirMsgAvisoIndireto = false;

            if (!this.HouveAlteracao)
            {
                HouveAlteracao = gdvDemonstracaoFinanceira.RetornarHouveAlteracao();
            }
            if (this.HouveAlteracao)
            {
                // Only the income statement asks for confirmation; any answer other than Yes
                // cancels the close, and other statement types close without asking.
                if (CodigoTipoDemonstracaoFinanceira == (int)TipoDemonstracaoFinanceira.DemonstracaoResultado)
                {
                    if (ExibirMensagens.PerguntaSimNao(this.MdiParent, "", LiteralTraduzida("CONFIRMA_LUCRO_POR_ACAO").DescricaoCompletaLiteral, false) != System.Windows.Forms.DialogResult.Yes)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
               
            }
        }
    }
}
