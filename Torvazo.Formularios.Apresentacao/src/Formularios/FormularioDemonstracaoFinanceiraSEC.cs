/*
 * Loads, edits and saves the financial-statement rows of one securitizer security inside the
 * document that the MDI parent has open. Load pulls the document and the selected security from
 * the parent, or uses a security assigned beforehand when MontagemRelatorio is true. It then
 * builds the managers keyed by the document's sequence number, fills the read-only header boxes
 * and loads the rows into the editable grid. Shown ends the loading phase, and only after that can
 * HouveAlteracao become true. Saving reads the rows back from the grid and passes them, with the
 * period number, to a manager; Start runs the same load sequence without the Load event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using System.Collections;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioDemonstracaoFinanceiraSEC : FormularioBase, IFormulario
    {
        /// <summary>
        /// Document returned by the MDI parent in PopularObjetos; its ProtocoloEntrega decides
        /// whether the form is read-only.
        /// </summary>
        Documento _documento = null;
        private ValorMobiliarioSecuritizadora _valorMobiliarioSecuritizadora = null;

        FormularioSecuritizadoraGerenciador _formularioSecuritizadoraGerenciador = null;
        InfoFinaDfinSecAuxiliarGerenciador _InfoFinaDfinSecAuxiliarGerenciador = null;
        ValorMobiliarioSecuritizadoraGerenciador _valorMobiliarioSecuritizadoraGerenciador = null;

        /// <summary>
        /// Starts as BalancoPatrimonial but may be set to 99 by the caller; PopularGrid overwrites
        /// it with the type of the first loaded row.
        /// </summary>
        int _codigoTipoDemonstracaoFinanceira = (int)TipoDemonstracaoFinanceira.BalancoPatrimonial;
        int _codigoTipoInformacaoFinanceira = (int)TipoInformacaoFinanceira.Consolidado;

        /// <summary>
        /// Period key used both to list the rows and to save them, so it must be set before Load.
        /// </summary>
        int _numeroIdentificacaoPeriodo = 0;

        bool _popular = false;
        /// <summary>
        /// True from the start of Load until Shown; while true, the HouveAlteracao setter ignores
        /// attempts to set true.
        /// </summary>
        private bool _carregando;
        bool _houveAlteracao = false;

        int codigoTipoDemonstracaoFinanceiraExclusao = 0;

        bool _exibirMsgAvisoDireto = false;
        bool _exibirMsgAvisoIndireto = false;

        bool _isReport = false;

        /// <summary>
        /// Rows loaded from the manager and bound to the grid by PopularGrid.
        /// </summary>
        List<InfoFinaDfinSecAuxiliar> InfoFinaDfinSecAuxiliarOld = null;
        /// <summary>
        /// Rows read back from the grid at save time.
        /// </summary>
        List<InfoFinaDfinSecAuxiliar> InfoFinaDfinSecAuxiliarNew = null;
        List<InfoFinaDfinSecAuxiliar> InfoFinaDfinSecAuxiliarSave = null;
        int codigoTipoEmpresa = 0;
        int _numeroIdentificadorValorMobiliario = 0;

        bool _montagemRelatorio = false;

        public int CodigoTipoDemonstracaoFinanceira
        {
            get { return _codigoTipoDemonstracaoFinanceira; }
            set { _codigoTipoDemonstracaoFinanceira = value; }
        }
        public int CodigoTipoInformacaoFinanceira
        {
            get { return _codigoTipoInformacaoFinanceira; }
            set { _codigoTipoInformacaoFinanceira = value; }
        }
        public int NumeroIdentificacaoPeriodo
        {
            get { return _numeroIdentificacaoPeriodo; }
            set { _numeroIdentificacaoPeriodo = value; }
        }
        /// <summary>
        /// When true, PopularObjetos does not read the security from the MDI parent, so
        /// ValorMobiliarioSecuritizadora must be assigned before Load or Start.
        /// </summary>
        public bool MontagemRelatorio
        {
            get
            {
                return _montagemRelatorio;
            }
            set
            {
                _montagemRelatorio = value;
            }
        }

        /// <summary>
        /// Security whose rows are shown; its NumeroIdentificacaoValorMobiliario keys the row
        /// manager and its fields fill the header boxes.
        /// </summary>
        public ValorMobiliarioSecuritizadora ValorMobiliarioSecuritizadora
        {
            get { return _valorMobiliarioSecuritizadora; }
            set { _valorMobiliarioSecuritizadora = value; }
        }

        public GridViewEditavelSecuritizadora DataGridDemonstracaoFinanceira
        {
            get { return gdvDemonstracaoFinanceira; }
            set { gdvDemonstracaoFinanceira = value; }
        }

        public FormularioDemonstracaoFinanceiraSEC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the current grid rows and saves them for the current period; on failure it shows
        /// the error and rethrows, so the caller's handler also runs.
        /// </summary>
        public void Salvar()
        {
            try
            {
                InfoFinaDfinSecAuxiliarNew = gdvDemonstracaoFinanceira.ObterDadosGrid();

                SalvarValoresPlanoConta(InfoFinaDfinSecAuxiliarNew, _numeroIdentificacaoPeriodo);
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, "Erro", ex.Message, ex);
                throw;
            }

        }

        /// <summary>
        /// Uses a new manager built with its parameterless constructor, not the one created in
        /// PopularObjetos.
        /// </summary>
        public void SalvarValoresPlanoConta(List<InfoFinaDfinSecAuxiliar> informacoes, int numeroIdentificacaoPeriodo)
        {
            try
            {
                InfoFinaDfinSecAuxiliarGerenciador infoFinanceiraGerenciador = new InfoFinaDfinSecAuxiliarGerenciador();
                infoFinanceiraGerenciador.SalvarValoresPlanoConta(informacoes, numeroIdentificacaoPeriodo);
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, "Erro", ex.Message, ex);
                throw;
            }

        }
        public void Excluir()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Limpar()
        {

        }

        public void Validar()
        {
            this.Validate();
        }

        /// <summary>
        /// Change flag for the form itself; the click and closing handlers also consult the grid's
        /// own flag.
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                return _houveAlteracao;
            }
            set
            {
                // Equivalent to "not loading, or value is false". While loading, setting true is
                // ignored and setting false is applied; after Shown, any value is applied.
                if (!_carregando || (_carregando && !value))
                {
                    _houveAlteracao = value;
                }
            }
        }

        #region Eventos


        /// <summary>
        /// Order matters: PopularObjetos must run first, because every later step reads _documento,
        /// the security or the managers it sets.
        /// </summary>
        private void FormularioDemonstracaoFinanceiraSEC_Load(object sender, EventArgs e)
        {
            _carregando = true;

            PopularObjetos();

            // A non-empty delivery protocol hands the protocol to the grid and disables saving.
            if (!String.IsNullOrEmpty(_documento.ProtocoloEntrega))
            {
                gdvDemonstracaoFinanceira.AtribuirProtocolo(_documento.ProtocoloEntrega);
                btnSalvar.Enabled = false;
            }

            _numeroIdentificadorValorMobiliario = _valorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario;
            codigoTipoEmpresa = _formularioSecuritizadoraGerenciador.RetornarTipoEmpresa();

            ConfigurarApresentacao();
            txtValorMobiliario.Text = _valorMobiliarioSecuritizadoraGerenciador.RetornarDescricaoValorMobiliarioSecuritizadora(_valorMobiliarioSecuritizadora.CodigoTipoValorMobiliario, true);
            txtRegimeFiduciario.Text = _valorMobiliarioSecuritizadoraGerenciador.RetornarDescricaoRegimeFiduciario(_valorMobiliarioSecuritizadora.IndicadorInstituicaoRegimeFiduciario, false);
            txtEmissaoSerie.Text = _valorMobiliarioSecuritizadoraGerenciador.MontarTextoSerieEmissao(_valorMobiliarioSecuritizadora);

            // The quantity scale is applied before the rows are bound and the currency scale
            // after, and this handler keeps that order.
            gdvDemonstracaoFinanceira.AtribuirEscalaQuantidade(EscalaQuantidade(_documento));
            PopularGrid();

            gdvDemonstracaoFinanceira.AtribuirEscalaMoeda(EscalaMoeda(_documento));

            _popular = true;

            // Clears the grid's change flag so that filling it during load does not count as an
            // edit.
            gdvDemonstracaoFinanceira.AtribuirHouveAlteracao(false);
        }

        private void PopularObjetos()
        {
            _documento = new Documento();
            // The Documento built on the previous line is replaced at once by the one returned
            // from the MDI parent.
            _documento = ((FormularioMdi)(this.MdiParent)).ConversorDocumento();

            _valorMobiliarioSecuritizadoraGerenciador = new ValorMobiliarioSecuritizadoraGerenciador();
    
            //Se não for montagem do Relatorio recuperar do Menu, senão ele é Atribuido diretamente na classe.
            if (!MontagemRelatorio)
            {
                _valorMobiliarioSecuritizadora = ((FormularioMdi)(this.MdiParent)).ValorMobiliarioSecuritizadoraSelecionado;
            }
            

            gdvDemonstracaoFinanceira.AtribuirDocumento(_documento);

            _formularioSecuritizadoraGerenciador = new FormularioSecuritizadoraGerenciador(_documento.NumeroSequencialDocumento);
            // Throws if the security is still null, which happens when MontagemRelatorio is true
            // and nothing was assigned.
            _InfoFinaDfinSecAuxiliarGerenciador = new InfoFinaDfinSecAuxiliarGerenciador(_documento.NumeroSequencialDocumento,  _valorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario, false);
            _valorMobiliarioSecuritizadoraGerenciador = new ValorMobiliarioSecuritizadoraGerenciador(_documento.NumeroSequencialDocumento);
        }

        /// <summary>
        /// Replaces the designer captions with translated literals.
        /// </summary>
        private void ConfigurarApresentacao()
        { 
            lblValorMobiliario.Text = LiteralTraduzida("TITULO_TELA_VALOR_MOBILIARIO").DescricaoLiteral;
            lblEmissaoSerie.Text = LiteralTraduzida("TITULO_TELA_EMISSAO_SERIE").DescricaoLiteral;
            lblRegimeFiduciario.Text = LiteralTraduzida("TITULO_TELA_REGIME_FIDUCIARIO").DescricaoLiteral;
            btnSalvar.Text = LiteralTraduzida("SALVAR").DescricaoLiteral;
        }

        /// <summary>
        /// Walks the control tree depth first and updates every control whose Tag is not null or
        /// empty, such as the labels tagged "1_1" to "1_3".
        /// </summary>
        private void AtualizarTodasLiterais(Control controle, bool toolTip, IList<TituloGrupoQuadroCampo> lista)
        {
            if (controle.Tag != null)
            {
                if (!String.IsNullOrEmpty(controle.Tag.ToString()))
                {
                    AtualizarLiteral(controle, toolTip, lista);
                }
            }
            if (controle.Controls.Count > 0)
            {
                foreach (Control newControl in controle.Controls)
                {
                    AtualizarTodasLiterais(newControl, toolTip, lista);
                }
            }
        }

        /// <summary>
        /// Builds a resource key from the document type, the MDI parent's current group and panel
        /// orders and the control's Tag, then takes the caption and, if requested, the tooltip from
        /// the matching entry in lista.
        /// </summary>
        private void AtualizarLiteral(Control controle, bool toolTip, IList<TituloGrupoQuadroCampo> lista)
        {
            GrupoQuadroCampoGerenciador grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();
            TituloGrupoQuadroCampo novoTitulo = new TituloGrupoQuadroCampo();

            if (controle.Tag != null)
            {
                novoTitulo = grupoQuadroCampoGerenciador.SelecionaResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), controle.Tag.ToString()), lista);
                controle.Text = novoTitulo.TituloLiteral.DescricaoLiteral;

                if (toolTip)
                {
                    ControleToolTip.SetToolTip(controle, novoTitulo.TituloLiteral.DescricaoCompletaLiteral);
                }
            }
        }

        /// <summary>
        /// Lists the rows for the company type, document type, statement type, information type and
        /// period, then binds them to the grid.
        /// </summary>
        private void PopularGrid()
        {
            InfoFinaDfinSecAuxiliarOld = new List<InfoFinaDfinSecAuxiliar>();

            InfoFinaDfinSecAuxiliarOld.AddRange(_InfoFinaDfinSecAuxiliarGerenciador.Listar(_formularioSecuritizadoraGerenciador.RetornarTipoEmpresa(),
                                                                                               _documento.CodigoTipoDocumento,
                                                                                               CodigoTipoDemonstracaoFinanceira,
                                                                                               CodigoTipoInformacaoFinanceira,
                                                                                               NumeroIdentificacaoPeriodo));

            bool montarGridDemonstracoes = false;

            // Code 99 is handled as a special request: the first listing is used only to find the
            // real statement type, and the rows are listed again with it.
            if (CodigoTipoDemonstracaoFinanceira == 99)
                montarGridDemonstracoes = true;

            if(InfoFinaDfinSecAuxiliarOld != null && InfoFinaDfinSecAuxiliarOld.Count > 0)
            {
                // Example: the caller sets 99 and the first row's plan version carries type 3; the
                // property becomes 3 and the second Listar uses 3. Without 99, the property is
                // still overwritten, but the first list is kept.
                CodigoTipoDemonstracaoFinanceira = Convert.ToInt32(InfoFinaDfinSecAuxiliarOld[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira);

                if (montarGridDemonstracoes)
                {
                    InfoFinaDfinSecAuxiliarOld = new List<InfoFinaDfinSecAuxiliar>();

                    InfoFinaDfinSecAuxiliarOld.AddRange(_InfoFinaDfinSecAuxiliarGerenciador.Listar(_formularioSecuritizadoraGerenciador.RetornarTipoEmpresa(),
                                                                                               _documento.CodigoTipoDocumento,
                                                                                               CodigoTipoDemonstracaoFinanceira,
                                                                                               CodigoTipoInformacaoFinanceira,
                                                                                               NumeroIdentificacaoPeriodo));
                }
            }



            // The fixed-account adjustment runs only while the document has no delivery protocol;
            // the list is passed by ref and may be replaced.
            if (String.IsNullOrEmpty(_documento.ProtocoloEntrega))
            {
                _InfoFinaDfinSecAuxiliarGerenciador.AjustarValoresContasFixas(ref InfoFinaDfinSecAuxiliarOld);
            }
            
            gdvDemonstracaoFinanceira.AtribuirDadosGrid(InfoFinaDfinSecAuxiliarOld);

            // An empty result hides the grid and the save button and shows a message, except under
            // code 99, where the empty grid stays visible.
            if ((InfoFinaDfinSecAuxiliarOld == null || InfoFinaDfinSecAuxiliarOld.Count == 0) && (CodigoTipoDemonstracaoFinanceira != 99))
            {
                gdvDemonstracaoFinanceira.Visible = false;
                btnSalvar.Visible = false;
                ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("INFORMACAO").DescricaoLiteral, LiteralTraduzida("NAO_HA_REGISTROS").DescricaoLiteral);
            }

        }
        /// <summary>
        /// Runs the Load handler directly; Shown does not run here, so _carregando stays true
        /// afterwards.
        /// </summary>
        public void Start()
        {
            _isReport = true;
            FormularioDemonstracaoFinanceiraSEC_Load(this, EventArgs.Empty);
            _isReport = false;
        }

        /// <summary>
        /// Reads the rows from the grid and binds the same list back to it; the designer adds this
        /// button hidden.
        /// </summary>
        private void buttonPadrao1_Click(object sender, EventArgs e)
        {
            List<InfoFinaDfinSecAuxiliar> listita = gdvDemonstracaoFinanceira.ObterDadosGrid();

            gdvDemonstracaoFinanceira.AtribuirDadosGrid(listita);
        }


        /// <summary>
        /// Saving happens only if the form flag or the grid's change flag is set; otherwise an
        /// information message is shown.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            if (!HouveAlteracao)
            {
                HouveAlteracao = gdvDemonstracaoFinanceira.RetornarHouveAlteracao();
            }

            if (!HouveAlteracao)
            {
                ExibirMensagens.Informacao(MdiParent, "", LiteralTraduzida("NAO_EXISTEM_DADOS_A_SEREM_SALVOS").DescricaoCompletaLiteral);
            }
            else
            {
                // The status-strip progress bar is reset and advanced once before the save, once
                // after it and once after the success message.
                try
                {
                    ((FormularioMdi)(this.MdiParent)).toolStripProgressBar.Value = 0;
                    ((FormularioMdi)(this.MdiParent)).HabilitarDesabilitarControlesStatusStrip(true);

                    ((FormularioMdi)(this.MdiParent)).toolStripProgressBar.PerformStep();
                    Salvar();

                    ((FormularioMdi)(this.MdiParent)).toolStripProgressBar.PerformStep();
                    ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);

                    ((FormularioMdi)(this.MdiParent)).toolStripProgressBar.PerformStep();
                    ((FormularioMdi)(this.MdiParent)).HabilitarDesabilitarControlesStatusStrip(false);

                    // After a successful save, both the form flag and the grid flag are cleared,
                    // so a second click without edits shows the nothing-to-save message.
                    HouveAlteracao = false;

                    gdvDemonstracaoFinanceira.AtribuirHouveAlteracao(HouveAlteracao);
                }
                catch (Exception ex)
                {
                    // The exception message is used as the key for the translated literal, and the
                    // status-strip controls are turned back off.
                    ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                    ((FormularioMdi)(this.MdiParent)).HabilitarDesabilitarControlesStatusStrip(false);
                }
            }
        }

        /// <summary>
        /// Ends the loading phase, collapses the grid and clears both change flags set during load.
        /// </summary>
        private void FormularioDemonstracaoFinanceiraSEC_Shown(object sender, EventArgs e)
        {
            _carregando = false;
            gdvDemonstracaoFinanceira.Contrair();

            _houveAlteracao = false;
            gdvDemonstracaoFinanceira.AtribuirHouveAlteracao(false);
        }

        /// <summary>
        /// Even with changes, a prompt appears only for DemonstracaoResultado; other types close
        /// without asking, and nothing here saves the data.
        /// </summary>
        private void FormularioDemonstracaoFinanceiraSEC_FormClosing(object sender, FormClosingEventArgs e)
        {
            _exibirMsgAvisoDireto = false;
            _exibirMsgAvisoIndireto = false;

            if (!HouveAlteracao)
            {
                HouveAlteracao = gdvDemonstracaoFinanceira.RetornarHouveAlteracao();
            }

            if (HouveAlteracao)
            {
                if (CodigoTipoDemonstracaoFinanceira == (int)TipoDemonstracaoFinanceira.DemonstracaoResultado)
                {
                    // Any answer other than Yes cancels the close and leaves the form open.
                    if (ExibirMensagens.PerguntaSimNao(MdiParent, "", LiteralTraduzida("CONFIRMA_LUCRO_POR_ACAO").DescricaoCompletaLiteral, false) != DialogResult.Yes)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }
        #endregion
    }
}
