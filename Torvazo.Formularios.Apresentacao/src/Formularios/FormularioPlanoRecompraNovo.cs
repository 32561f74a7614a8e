using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;

////Informacao do plano de recompra e acoes do plano de recompra
namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Tela de Plano de Recompra
    /// </summary>
    public partial class FormularioPlanoRecompraNovo : FormularioBase, IFormulario
    {
        /// <summary>
        /// Documento fixo
        /// </summary>
        private Documento _documento;
        
        /// <summary>
        /// Gerenciador de Plano de Recompra
        /// </summary>
        private PlanoRecompraGerenciador _gerenciador;

        /// <summary>
        /// Entidade de Plano de recompra para tela
        /// </summary>
        private HistoricoPlanoRecompraEspelho _entidadePlano;

        /// <summary>
        /// Entidade de Acoes de plano de recompra para tela
        /// </summary>
        private HistoricoPlanoRecompraClasseEspecieAcaoEspelho _entidadeAcoes;

        /// <summary>
        /// Passes straight through to the manager's flag, so setting it here and setting
        /// _gerenciador.HouveAlteracao do the same thing. Salvar only calls the manager when it is
        /// true. The grid save and delete handlers set it, and Load and ConfiguracoesIniciais reset
        /// it to false once the controls are filled.
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                return _gerenciador.HouveAlteracao;
            }
            set
            {
                _gerenciador.HouveAlteracao = value;
            }
        }

        /// <summary>
        /// Lista de entidades de plano de recompra para tela
        /// </summary>
        BindingList<HistoricoPlanoRecompraEspelho> _historicosEspelho;

        #region Gerenciador - Variáveis

        /// <summary>
        /// True quando registro em edição plano
        /// </summary>
        private bool _registroEmEdicaoPlano = false;

        /// <summary>
        /// True quando registro em edição ações
        /// </summary>
        private bool _registroEmEdicaoAcoes = false;

        /// <summary>
        /// Caso possua erros, não salvar
        /// </summary>
        private bool _possuiErros = false;

        /// <summary>
        /// Linha selecionada pelo usuário do plano
        /// </summary>
        private int _linhaSelecionadaPlano = -1;

        /// <summary>
        /// Linha selecionada pelo usuário da ações
        /// </summary>
        private int _linhaSelecionadaAcoes = -1;

        /// <summary>
        /// Conta retornos de eventos leaves
        /// </summary>
        private int _count = 0;

        /// <summary>
        /// Click no botão de salvar no grid de ações
        /// </summary>
        private bool _clickBotaoAcoes = false;

        #endregion

        /// <summary>
        /// Contrutor da tela Plano de Recompra.
        /// </summary>
        public FormularioPlanoRecompraNovo()
        {
            // Handlers that touch _gerenciador depend on Load having run InicializarObjetos first,
            // because the field is null until then.
            InitializeComponent();
        }

        /// <summary>
        /// Evento carregamento da tela
        /// </summary>
        /// <param name="sender">objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void FormularioPlanoRecompraNovo_Load(object sender, EventArgs e)
        {
            // Both grids are flagged as loading for the whole of setup. ConfigurarApresentacao and
            // the CarregarDadosGrid methods raise and clear the same flags themselves, and Shown
            // clears them again.
            dtgPlanoRecompra.EstaCarregando = true;
            dtgAcoesAdquiridas.EstaCarregando = true;
            // Must run first: it creates _gerenciador and _documento and fills _historicosEspelho,
            // and every later step reads these.
            InicializarObjetos();
            // While combos and text boxes are being filled, their Leave and SelectedIndexChanged
            // handlers see this flag and return before writing anything into the manager.
            _gerenciador.CarregamentoInicial = true;
            // ConfigurarApresentacao clears CarregamentoInicial at its end, which is why the flag
            // is raised again below.
            ConfigurarApresentacao();
            VisualisarGridAcoes();
            // Filling the controls can mark the data as changed; resetting the flag here means
            // opening the form without editing reports no change.
            _gerenciador.HouveAlteracao = false;
            // Raised again after ConfigurarApresentacao cleared it. It stays true until
            // mtxtDataDeliberacao_Leave has counted three calls, or until a grid row selection
            // runs GridSelecionarLinhaPlano or GridSelecionarLinhaAcoes, which clear it at their
            // end. Until then, the field handlers ignore edits.
            _gerenciador.CarregamentoInicial = true;
            // Starts the countdown kept in mtxtDataDeliberacao_Leave from zero at the end of Load.
            _count = 0;
            // Called last, after every control has its value, with the document's delivery
            // protocol. Both row-selection handlers call it again after they refill the fields.
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }

        private void VisualisarGridAcoes()
        {
            if (_historicosEspelho.Count > 0 && _linhaSelecionadaPlano != -1 )
            {
            }
            else
            {
            }
        }

        /// <summary>
        /// Builds a new manager from the document chosen in the MDI parent, so the form must be an
        /// MDI child of FormularioMdi or the cast fails. bttSalvar calls this again after saving,
        /// which replaces the manager and reloads the plan list from it.
        /// </summary>
        private void InicializarObjetos()
        {
            // The selected document's sequence number identifies which document's plans the
            // manager loads and saves.
            long identificadorDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
            _gerenciador = new PlanoRecompraGerenciador(identificadorDocumento);
            _documento = _gerenciador.Documento;
            // The new manager starts in loading mode, so handlers fired before setup finishes do
            // not write into it.
            _gerenciador.CarregamentoInicial = true;
            // The list returned here is the one both grids bind to and the one every grid
            // operation edits; the manager's own entities are not used for display.
            _historicosEspelho = TraduzirEntidadeEspelho(_gerenciador.ListarPlanosRecompra());
        }

        /// <summary>
        /// Builds a new list with one Espelho per stored plan and, inside each, one Espelho per
        /// share row. Dates, quantities, percentages and amounts become formatted strings, and
        /// codes get their descriptions from the manager. The input entities are only read.
        /// RetornarParaEntidadePadrao performs the reverse conversion.
        /// </summary>
        private BindingList<HistoricoPlanoRecompraEspelho> TraduzirEntidadeEspelho(BindingList<HistoricoPlanoRecompra> historico)
        {
            BindingList<HistoricoPlanoRecompraEspelho> historicosEspelho = new BindingList<HistoricoPlanoRecompraEspelho>();

            HistoricoPlanoRecompraEspelho historicoPlanoEspelho = null;
            HistoricoPlanoRecompraClasseEspecieAcaoEspelho historicoAcaoEspelho = null;

            foreach (HistoricoPlanoRecompra historicoPlano in historico)
            {
                // Each plan gets its own new share list, so share rows added later to one plan
                // never appear under another plan.
                historicoPlanoEspelho = new HistoricoPlanoRecompraEspelho();
                historicoPlanoEspelho.HistoricosPlanosRecompraClasseEspecieAcao = new BindingList<HistoricoPlanoRecompraClasseEspecieAcaoEspelho>();

                historicoPlanoEspelho.NumeroIdentificacaoPlanoRecompra = historicoPlano.NumeroIdentificacaoPlanoRecompra;
                // Dates are stored as text produced by Funcoes.FormatarDataDDMMAAAA;
                // ApresentarTelaPlano and RetornarParaEntidadePadrao parse them back with
                // Convert.ToDateTime.
                historicoPlanoEspelho.DataDeliberacao = Funcoes.FormatarDataDDMMAAAA(historicoPlano.DataDeliberacao);
                historicoPlanoEspelho.DataInicialPeriodoRecompraAprovado = Funcoes.FormatarDataDDMMAAAA(historicoPlano.DataInicialPeriodoRecompraAprovado);
                historicoPlanoEspelho.DataFinalPeriodoRecompraAprovado = Funcoes.FormatarDataDDMMAAAA(historicoPlano.DataFinalPeriodoRecompraAprovado);
                // The custom format uses the current culture; for example, 1234567.5 becomes
                // "1,234,567.50" with comma grouping or "1.234.567,50" with dot grouping.
                // ApresentarTelaPlano reads it back with Convert.ToDecimal under the same culture.
                historicoPlanoEspelho.ReservaLucrosParaRecompraAprovado =  historicoPlano.ReservaLucrosParaRecompraAprovado.ToString("#,##0.00");
                historicoPlanoEspelho.CaracteristicasImportantesAprovado = historicoPlano.CaracteristicasImportantesAprovado;

                foreach (HistoricoPlanoRecompraClasseEspecieAcao historicoAcao in historicoPlano.HistoricosPlanosRecompraClasseEspecieAcao)
                {
                    historicoAcaoEspelho = new HistoricoPlanoRecompraClasseEspecieAcaoEspelho();
                    // The share row carries only a bare HistoricoPlanoRecompra holding its parent
                    // plan's number, which is enough to link the row to its plan.
                    historicoAcaoEspelho.HistoricoPlanoRecompra = new HistoricoPlanoRecompra();
                    historicoAcaoEspelho.HistoricoPlanoRecompra.NumeroIdentificacaoPlanoRecompra = historicoPlano.NumeroIdentificacaoPlanoRecompra;

                    historicoAcaoEspelho.NumeroIdentificacaoPlanoRecompraClasseEspecieAcao = historicoAcao.NumeroIdentificacaoPlanoRecompraClasseEspecieAcao;
                    historicoAcaoEspelho.CodigoEspecieAcaoAdquirida = historicoAcao.CodigoEspecieAcaoAdquirida;
                    // The descriptions are looked up by code through the manager, so the grid
                    // shows text instead of the hidden code columns.
                    historicoAcaoEspelho.DescricaoEspecieAcaoAdquirida = _gerenciador.SelecionarEspecieAcoes(historicoAcao.CodigoEspecieAcaoAdquirida);
                    historicoAcaoEspelho.CodigoClasseAcaoAdquirida = historicoAcao.CodigoClasseAcaoAdquirida;

                    // The class description is filled only when the species code is not 1; with
                    // species 1 it is left unset, and the grid shows nothing in that column.
                    if (historicoAcaoEspelho.CodigoEspecieAcaoAdquirida != 1)
                    {
                        historicoAcaoEspelho.DescricaoClasseAcaoAdquirida = _gerenciador.SelecionarClasseAcoes(historicoAcao.CodigoClasseAcaoAdquirida);
                    }

                    // Quantities get group separators and no decimals, so 1500000 shows as
                    // "1,500,000" with comma grouping. Percentages keep six decimals, so 12.5
                    // shows as "12.500000", which matches the six-decimal percent boxes.
                    historicoAcaoEspelho.QuantidadeAcoesPrevista = historicoAcao.QuantidadeAcoesPrevista.ToString("#,##0");
                    historicoAcaoEspelho.PercentualAcoesCirculacaoPrevista = historicoAcao.PercentualAcoesCirculacaoPrevista.ToString("#,##0.000000");
                    historicoAcaoEspelho.QuantidadeAcoesAdquirida = historicoAcao.QuantidadeAcoesAdquirida .ToString("#,##0");
                    historicoAcaoEspelho.PrecoMedioPonderadoAdquirida = historicoAcao.PrecoMedioPonderadoAdquirida.ToString("#,##0.00");
                    historicoAcaoEspelho.CodigoEscalaCotacao = historicoAcao.CodigoEscalaCotacao;
                    // The quote factor code is kept next to its description; ApresentarTelaAcoes
                    // uses the code to select the matching cboFatorCotacao item.
                    historicoAcaoEspelho.DescricaoEscalaCotacao = _gerenciador.SelecionarFatorCotacao(historicoAcao.CodigoEscalaCotacao);
                    historicoAcaoEspelho.PercentualAcoesCirculacaoAdquirida = historicoAcao.PercentualAcoesCirculacaoAdquirida.ToString("#,##0.000000");

                    // Rows are added in the order the manager returned them, so grid row index and
                    // list index stay the same, and the grid handlers rely on that.
                    historicoPlanoEspelho.HistoricosPlanosRecompraClasseEspecieAcao.Add(historicoAcaoEspelho);
                }

                historicosEspelho.Add(historicoPlanoEspelho);
            }

            return historicosEspelho;
        }

        /// <summary>
        /// Configura todo o layout da tela
        /// </summary>
        private void ConfigurarApresentacao()
        {
            // The order below matters. Label literals are translated before the grids copy label
            // texts into column headers. Combos are filled before any share row is shown, because
            // showing a row selects combo items by code. The plan grid is loaded before the share
            // grid, because the share grid needs _linhaSelecionadaPlano.
            _gerenciador.CarregamentoInicial = true;
            dtgPlanoRecompra.EstaCarregando = true;
            dtgAcoesAdquiridas.EstaCarregando = true;
            // Must come before ConfigurarGridPlano and ConfigurarGridAcoes, which read the label
            // texts as column headers.
            ConfiguraLiteriasTela();
            ConfigurarLabelsEscalas();
            // ApresentarTelaAcoes searches these combos' items by code, so they must be filled
            // before CarregarDadosGridAcoes shows its first row.
            CarregarDadosCombosDominios();
            
            // When at least one plan exists, this shows plan 0 and sets _linhaSelecionadaPlano to
            // 0; CarregarDadosGridAcoes below depends on that.
            CarregarDadosGridPlano();
            // Column settings are applied after binding, because they address columns of the bound
            // grid by name and by index.
            ConfigurarGridPlano();

            CarregarDadosGridAcoes();
            ConfigurarGridAcoes();

            // Puts the combos on their first item only when no share row was shown.
            ConfiguracoesIniciais();
            
            string protocoloEntrega = _documento.ProtocoloEntrega;

            // The manager is told which rows the grids have selected, as every row change in this
            // form does.
            _gerenciador.AtribuirIndexPlano(dtgPlanoRecompra.LinhaSelecionada);
            _gerenciador.AtribuirIndexAcoes(dtgAcoesAdquiridas.LinhaSelecionada);

            // The loading flags are cleared only after the indices are passed on, so the grids and
            // handlers stay quiet for the whole of setup.
            dtgPlanoRecompra.EstaCarregando = false;
            dtgAcoesAdquiridas.EstaCarregando = false;
            _gerenciador.CarregamentoInicial = false;
        }

        /// <summary>
        /// With no share row on screen, the three combos go to index 0 and the class combo is
        /// disabled, just as a species other than Preferencial disables it in ApresentarTelaAcoes.
        /// The change flag is reset in every case.
        /// </summary>
        private void ConfiguracoesIniciais()
        {
            if (_linhaSelecionadaAcoes == -1)
            {
                // For cboFatorCotacao, index 0 is the last item ListarFatorCotacao returned,
                // because that list is reversed before binding; for the class combo, index 0 is
                // the blank entry.
                cboFatorCotacao.SelectedIndex = 0;
                cboEspecieAcoesAdquiridas.SelectedIndex = 0;
                cboClasseAcoesAdquiridas.SelectedIndex = 0;
                cboClasseAcoesAdquiridas.Enabled = false;
            }
            HouveAlteracao = false;
        }

        /// <summary>
        /// Carregar combos de domínio
        /// </summary>
        private void CarregarDadosCombosDominios()
        {
            // A blank entry with code 0 and an empty description, inserted first in the class
            // combo so that "no class" can be chosen. ObterValorComboCodigoDominioTela reads it as
            // 0, the same value it returns when nothing is selected.
            DetalheDominio vazio = new DetalheDominio();
            vazio.DescricaoOpcaoDominio = string.Empty;
            vazio.Dominio = new Dominio();
            vazio.Dominio.CodigoOpcao = 0;

            cboFatorCotacao.Items.Clear();

            // The factor list is copied and then rebuilt back to front, so the combo lists the
            // factors in reverse order; [A, B, C] shows as C, B, A, and SelectedIndex 0 picks C.
            BindingList<DetalheDominio> fatorCotacaoUnidade = _gerenciador.ListarFatorCotacao();
            List<DetalheDominio> detalhe = new List<DetalheDominio>();
            detalhe.AddRange(fatorCotacaoUnidade);
            fatorCotacaoUnidade = new BindingList<DetalheDominio>();

            for (int i = (detalhe.Count - 1); i >= 0; i--)
            {
                fatorCotacaoUnidade.Add(detalhe[i]);
            }

            // With DataSource set and no ValueMember, SelectedValue is the DetalheDominio item
            // itself, and the species handlers rely on that when they cast SelectedValue.
            cboFatorCotacao.DataSource = fatorCotacaoUnidade;
            cboFatorCotacao.DisplayMember = "DescricaoOpcaoDominio";

            cboEspecieAcoesAdquiridas.Items.Clear();
            // The species combo is bound to the manager's list as returned, with no blank entry,
            // so index 0 is a real species.
            cboEspecieAcoesAdquiridas.DataSource = _gerenciador.ListarEspecieAcoes();
            cboEspecieAcoesAdquiridas.DisplayMember = "DescricaoOpcaoDominio";

            // The class combo is filled through Items instead of DataSource, so its handlers read
            // SelectedItem, and setting SelectedIndex to -1 clears it.
            cboClasseAcoesAdquiridas.Items.Clear();
            cboClasseAcoesAdquiridas.Items.Insert(0, vazio);

            foreach (DetalheDominio dominio in _gerenciador.ListarClasseAcoes())
            {
                // Each class domain follows the blank entry, so the index of a class in the combo
                // is one more than its position in ListarClasseAcoes.
                cboClasseAcoesAdquiridas.Items.Add(dominio);
            }

            cboClasseAcoesAdquiridas.DisplayMember = "DescricaoOpcaoDominio";
        }

        /// <summary>
        /// Configura as labels com suas respectivas escalas
        /// </summary>
        private void ConfigurarLabelsEscalas()
        {
            string moeda = _gerenciador.RecuperarMoeda();

            // Only the acquired quantity label and the reserve label get their scale text from the
            // document; the forecast quantity label keeps the text set in InitializeComponent.
            lblEscalaQuantidadeAcoesAdquiridas.Text = EscalaQuantidade(_documento.NumeroSequencialDocumento);
            lblEscalaReservaLucros.Text = EscalaMoeda(_documento.NumeroSequencialDocumento); 
        }

        /// <summary>
        /// Configura os literais da tela
        /// </summary>
        private void ConfiguraLiteriasTela()
        {
            // Loads the translated resources for this document's type, literal version, group
            // version and configured language, then applies them to each control listed. Controls
            // not listed, such as the "(%)" labels and the scale labels, keep the text they
            // already have.
            GrupoQuadroCampoGerenciador grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();

            IList<TituloGrupoQuadroCampo> resources = grupoQuadroCampoGerenciador.ListarResources(_documento.CodigoTipoDocumento,
                   (int)_documento.VersaoLiteral.NumeroVersaoLiteral, _documento.NumeroVersaoGrupoQuadroCampo, Idioma.IdiomaConfigurado);

            AtualizarLiteral(gpbPlanoRecompra, false, resources, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblDataDeliberacao, false, resources, _documento.CodigoTipoDocumento);
            AtualizarLiteral(gpbPeriodoRecompra, false, resources, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblQuantidadeAcoesAdquiridas, false, resources, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblEspecieAcoesAdquiridas, false, resources, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblClasseAcaoAdquiridas, false, resources, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblCaracteristica, false, resources, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblReservasLucrosParaRecompensa, false, resources, _documento.CodigoTipoDocumento); 
            AtualizarLiteral(gpbAcoesAdquiridas, false, resources, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblDataFinal, false, resources, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblDataInicial, false, resources, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblPrecoMedioPonderado, false, resources, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblFatorCotacao, false, resources, _documento.CodigoTipoDocumento);
            
            AtualizarLiteral(bttSalvar, false, resources, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblPorcentagemAcoesCirculacaoAdquiridas, false, resources, _documento.CodigoTipoDocumento);

            AtualizarLiteral(gbpPrevistas, false, resources, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblQuantidadeAcoesPrevistas, false, resources, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblPorcentagemAcoesCirculacaoPrevistas, false, resources, _documento.CodigoTipoDocumento);
            
            AtualizarLiteral(gbpAdquiridas, false, resources, _documento.CodigoTipoDocumento);
        }

        /// <summary>
        /// Clears the plan fields first and then the share fields; each half also resets the
        /// manager's row index and the error state.
        /// </summary>
        private void LimparControles()
        {
            LimparControlesPlano();
            LimparControlesAcoes();
        }

        private void LimparControlesPlano()
        {
            // An empty string on a masked date box shows the empty mask, which ObterValorDataTela
            // reads as no date.
            mtxtDataDeliberacao.Text = string.Empty;
            mtxtDataInicialPeriodo.Text = string.Empty;
            mtxtDataFinalPeriodo.Text = string.Empty;
            mtxtReservaLucros.Text = string.Empty;
            txtCaracteristica.Text = string.Empty;

            // Index -1 tells the manager that no plan row is selected.
            _gerenciador.AtribuirIndexPlano(-1);
            // Leftover error icons from the previous row are removed so they do not carry over to
            // the next one.
            _possuiErros = false;
            ProvedorErro.Clear();
        }

        private void LimparControlesAcoes()
        {
            // For the class combo, index 0 is the blank entry, and for the factor combo it is the
            // last factor returned by the manager.
            cboEspecieAcoesAdquiridas.SelectedIndex = 0;
            cboClasseAcoesAdquiridas.SelectedIndex = 0;
            // Emptied numeric boxes get their default "0" or "0,00" back from RetonarValor the
            // next time their Leave handler runs outside loading mode.
            mtxtQuantidadeAcoesAdquiridas.Text = string.Empty;
            mtxtPrecoMedioPonderadoAdquiridas.Text = string.Empty;
            cboFatorCotacao.SelectedIndex = 0;
            mtxtPercentualAcoesCirculacaoAdquiridas.Text = string.Empty;
            mtxtQuantidadeAcoesPrevistas.Text = string.Empty;
            mtxtPercentualAcoesCirculacaoPrevistas.Text = string.Empty;

            // Index -1 tells the manager that no share row is selected.
            _gerenciador.AtribuirIndexAcoes(-1);
            _possuiErros = false;
            ProvedorErro.Clear();
        }

        /// <summary>
        /// Configura o grid de plano de recompra
        /// </summary>
        private void ConfigurarGridPlano()
        {
            // Keys are Espelho property names and values are header texts taken from the
            // translated labels. The plan number column gets an empty header and is hidden below.
            Dictionary<string, string> nomeCabecalho = new Dictionary<string, string>();
            nomeCabecalho.Add("NumeroIdentificacaoPlanoRecompra", string.Empty);
            nomeCabecalho.Add("DataDeliberacao", lblDataDeliberacao.Text.ToString());
            nomeCabecalho.Add("DataInicialPeriodoRecompraAprovado", lblDataInicial.Text.ToString());
            nomeCabecalho.Add("DataFinalPeriodoRecompraAprovado", lblDataFinal.Text.ToString());
            nomeCabecalho.Add("ReservaLucrosParaRecompraAprovado", lblReservasLucrosParaRecompensa.Text.ToString());
            nomeCabecalho.Add("CaracteristicasImportantesAprovado", lblCaracteristica.Text.ToString());

            dtgPlanoRecompra.NomearColunas(nomeCabecalho);

            Dictionary<string, bool> colunasVisiveis = new Dictionary<string, bool>();
            colunasVisiveis.Add("NumeroIdentificacaoPlanoRecompra", false);
            colunasVisiveis.Add("DataDeliberacao", true);
            colunasVisiveis.Add("DataInicialPeriodoRecompraAprovado", true);
            colunasVisiveis.Add("DataFinalPeriodoRecompraAprovado", true);
            colunasVisiveis.Add("ReservaLucrosParaRecompraAprovado", true);
            colunasVisiveis.Add("CaracteristicasImportantesAprovado", true);

            // Index 4 is ReservaLucrosParaRecompraAprovado only if the grid's columns follow the
            // order of the keys above; reordering the Espelho's properties changes which column is
            // right-aligned.
            dtgPlanoRecompra.DataGridView.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            
            dtgPlanoRecompra.AjustarVisibilidadeColunas(colunasVisiveis);
        }

        /// <summary>
        /// Carrega os dados para o grid de plano de recompra
        /// </summary>
        private void CarregarDadosGridPlano()
        {
            // The grid is flagged as loading while its source is replaced and the first row is
            // shown.
            dtgPlanoRecompra.EstaCarregando = true;
            
            // The grid is bound to the same list object that the save and delete methods edit, so
            // their changes show after a rebind.
            dtgPlanoRecompra.DataGridDataSource = _historicosEspelho;

            if (_historicosEspelho.Count > 0)
            {
                // Shows plan 0 in the fields, makes it _entidadePlano and sets
                // _linhaSelecionadaPlano to 0.
                ApresentarLinhaGridPlano(0);
            }
            else
            {
                // With no plans, _entidadePlano becomes a blank Espelho so that
                // CarregarDadosGridAcoes has an object whose share list it can assign.
                _historicosEspelho = new BindingList<HistoricoPlanoRecompraEspelho>();
                _entidadePlano = new HistoricoPlanoRecompraEspelho();
            }
            
            dtgPlanoRecompra.EstaCarregando = false;
        }

        /// <summary>
        /// Apresenta a linha do grid de plano
        /// </summary>
        /// <param name="indice">Indice da linha do grid a ser apresentada</param>
        private void ApresentarLinhaGridPlano(int indice)
        {
            // Shows the plan at indice and makes _entidadePlano refer to that same list entry, so
            // later changes through _entidadePlano also change the list. A negative indice or an
            // empty list gives a blank Espelho instead. The upper bound is not checked here, so
            // callers pass an index inside the list.
            if (_historicosEspelho.Count > 0 && indice >= 0)
            {
                ProvedorErro.Clear();
                // The object is shown on screen before it becomes the working entity, and errors
                // from the previous row are cleared first.
                ApresentarTelaPlano(_historicosEspelho[indice]);
                _entidadePlano = _historicosEspelho[indice];
            }
            else
            {
                _entidadePlano = new HistoricoPlanoRecompraEspelho();
            }

            // Set in every case, so -1 passed in means no plan is selected, and the share grid
            // methods read it that way.
            _linhaSelecionadaPlano = indice;
        }

        /// <summary>
        /// Empty date strings leave the date box as it was, so callers clear the plan fields first;
        /// GridSelecionarLinhaPlano calls LimparControlesPlano for that reason.
        /// </summary>
        private void ApresentarTelaPlano(HistoricoPlanoRecompraEspelho entidade)
        {
            if (!string.IsNullOrEmpty(entidade.DataDeliberacao))
            {
                // The stored text is parsed with Convert.ToDateTime under the current culture and
                // redrawn as dd/MM/yyyy; MinValue and MaxValue come out blank.
                FormatarValorDateTimeTela(Convert.ToDateTime(entidade.DataDeliberacao), mtxtDataDeliberacao);
            }

            if(!string.IsNullOrEmpty(entidade.DataInicialPeriodoRecompraAprovado))
            {
                FormatarValorDateTimeTela(Convert.ToDateTime(entidade.DataInicialPeriodoRecompraAprovado), mtxtDataInicialPeriodo);

            }

            if(!string.IsNullOrEmpty(entidade.DataFinalPeriodoRecompraAprovado))
            {
                FormatarValorDateTimeTela(Convert.ToDateTime(entidade.DataFinalPeriodoRecompraAprovado), mtxtDataFinalPeriodo);
            }

            // The reserve text is parsed back to a decimal and redrawn with two decimals in
            // Idioma.Cultura, so "1,234.50" and "1.234,50" both end up in the box's own format,
            // provided each parses under the current culture.
            FormatarValorDecimalTela(Convert.ToDecimal(entidade.ReservaLucrosParaRecompraAprovado), mtxtReservaLucros);
            FormatarValorStringTela(entidade.CaracteristicasImportantesAprovado, txtCaracteristica);
        }

        /// <summary>
        /// Configura o grid de ações de plano de recompra
        /// </summary>
        private void ConfigurarGridAcoes()
        {
            // Both quantity labels hold the same text, so " previstas" and " adquiridas" are
            // appended to tell the two quantity columns apart. Code columns and the parent plan
            // reference get empty headers and are hidden below.
            Dictionary<string, string> nomeCabecalho = new Dictionary<string, string>();
            nomeCabecalho.Add("HistoricoPlanoRecompra", string.Empty);
            nomeCabecalho.Add("NumeroIdentificacaoPlanoRecompraClasseEspecieAcao", string.Empty);
            nomeCabecalho.Add("CodigoEspecieAcaoAdquirida", string.Empty);
            nomeCabecalho.Add("DescricaoEspecieAcaoAdquirida", lblEspecieAcoesAdquiridas.Text.ToString());
            nomeCabecalho.Add("CodigoClasseAcaoAdquirida", string.Empty);
            nomeCabecalho.Add("DescricaoClasseAcaoAdquirida", lblClasseAcaoAdquiridas.Text.ToString());
            nomeCabecalho.Add("QuantidadeAcoesPrevista", lblQuantidadeAcoesPrevistas.Text.ToString() + " previstas");
            nomeCabecalho.Add("PercentualAcoesCirculacaoPrevista", lblPorcentagemAcoesCirculacaoPrevistas.Text.ToString());
            nomeCabecalho.Add("QuantidadeAcoesAdquirida", lblQuantidadeAcoesAdquiridas.Text.ToString() + " adquiridas");
            nomeCabecalho.Add("PrecoMedioPonderadoAdquirida", lblPrecoMedioPonderado.Text.ToString());
            nomeCabecalho.Add("CodigoEscalaCotacao", string.Empty);
            nomeCabecalho.Add("DescricaoEscalaCotacao", lblFatorCotacao.Text.ToString());
            nomeCabecalho.Add("PercentualAcoesCirculacaoAdquirida", lblPorcentagemAcoesCirculacaoAdquiridas.Text.ToString());

            dtgAcoesAdquiridas.NomearColunas(nomeCabecalho);

            Dictionary<string, bool> colunasVisiveis = new Dictionary<string, bool>();
            colunasVisiveis.Add("HistoricoPlanoRecompra", false);
            colunasVisiveis.Add("NumeroIdentificacaoPlanoRecompraClasseEspecieAcao", false);
            colunasVisiveis.Add("CodigoEspecieAcaoAdquirida", false);
            colunasVisiveis.Add("DescricaoEspecieAcaoAdquirida", true);
            colunasVisiveis.Add("CodigoClasseAcaoAdquirida", false);
            colunasVisiveis.Add("DescricaoClasseAcaoAdquirida", true);
            colunasVisiveis.Add("QuantidadeAcoesPrevista", true);
            colunasVisiveis.Add("PercentualAcoesCirculacaoPrevista", true);
            colunasVisiveis.Add("QuantidadeAcoesAdquirida", true);
            colunasVisiveis.Add("PrecoMedioPonderadoAdquirida", true);
            colunasVisiveis.Add("CodigoEscalaCotacao", false);
            colunasVisiveis.Add("DescricaoEscalaCotacao", true);
            colunasVisiveis.Add("PercentualAcoesCirculacaoAdquirida", true);

            // In the key order above, indices 6, 7, 8, 9 and 12 are the forecast quantity,
            // forecast percentage, acquired quantity, weighted price and acquired percentage. The
            // indices hold only while the grid's columns follow that order.
            dtgAcoesAdquiridas.DataGridView.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dtgAcoesAdquiridas.DataGridView.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dtgAcoesAdquiridas.DataGridView.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dtgAcoesAdquiridas.DataGridView.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dtgAcoesAdquiridas.DataGridView.Columns[12].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            dtgAcoesAdquiridas.AjustarVisibilidadeColunas(colunasVisiveis);
        }

        /// <summary>
        /// Carrega os dados do grid de ações de plano de recompra
        /// </summary>
        private void CarregarDadosGridAcoes()
        {
            // Binds the share grid to the selected plan's own share list, so rows added to that
            // list appear in the grid. With no plan selected, the grid gets an empty list.
            dtgAcoesAdquiridas.EstaCarregando = true;

            // _linhaSelecionadaPlano is used directly as an index into _historicosEspelho, so it
            // must be -1 or a valid row.
            if (_linhaSelecionadaPlano != -1 && _historicosEspelho.Count > 0)
            {
                _entidadePlano = _historicosEspelho[_linhaSelecionadaPlano];
                // A null entry is replaced by a blank Espelho, so the binding below still has an
                // object to read from.
                if (_entidadePlano == null)
                {
                    _entidadePlano = new HistoricoPlanoRecompraEspelho();
                }
                // The grid gets the BindingList stored inside the plan object, not a copy, so
                // GridSalvarItemTelaAcoes can add to it and the grid follows.
                dtgAcoesAdquiridas.DataGridDataSource = _entidadePlano.HistoricosPlanosRecompraClasseEspecieAcao;
                if (_historicosEspelho.Count > 0 && _historicosEspelho[_linhaSelecionadaPlano].HistoricosPlanosRecompraClasseEspecieAcao.Count > 0)
                {
                    // Fills the share fields from the first row, which also sets
                    // _linhaSelecionadaAcoes to 0.
                    ApresentarLinhaGridAcoes(0);
                }
            }
            else
            {
                // With no plan selected, the current working plan gets a fresh empty share list;
                // _entidadePlano must not be null here, and Load and GridNovoRegistroPlano make
                // sure it is not.
                _entidadePlano.HistoricosPlanosRecompraClasseEspecieAcao = new BindingList<HistoricoPlanoRecompraClasseEspecieAcaoEspelho>();
                dtgAcoesAdquiridas.DataGridDataSource = _entidadePlano.HistoricosPlanosRecompraClasseEspecieAcao;

                // Headers and column visibility are applied again after the grid gets its new
                // source.
                ConfigurarGridAcoes();
            }

            dtgAcoesAdquiridas.EstaCarregando = false;
        }

        /// <summary>
        /// Apresenta a linha do grid de ações
        /// </summary>
        /// <param name="indice">Indice da linha do grid a ser apresentada</param>
        private void ApresentarLinhaGridAcoes(int indice)
        {
            // The guard checks only that plans exist and that indice is not negative. An indice
            // past the end of the share list falls back to 0; for example, 3 rows and indice 5
            // show row 0 and store 0.
            if (_historicosEspelho.Count > 0 && indice >= 0)
            {
                ProvedorErro.Clear();

                if (_entidadePlano.HistoricosPlanosRecompraClasseEspecieAcao.Count <= indice)
                {
                    indice = 0;
                }

                // The share fields are filled from the row in _entidadePlano's list.
                ApresentarTelaAcoes(_entidadePlano.HistoricosPlanosRecompraClasseEspecieAcao[indice]);
                // Writes the entry from the selected plan in _historicosEspelho into the same slot
                // of _entidadePlano's list; when _entidadePlano is that same plan object, the list
                // does not change.
                _entidadePlano.HistoricosPlanosRecompraClasseEspecieAcao[indice] = _historicosEspelho[_linhaSelecionadaPlano].HistoricosPlanosRecompraClasseEspecieAcao[indice];
            }
            
            // Stores the index that was actually shown, possibly set back to 0, and
            // GridSelecionarLinhaAcoes reads it back from here.
            _linhaSelecionadaAcoes = indice;
        }

        private void ApresentarTelaAcoes(HistoricoPlanoRecompraClasseEspecieAcaoEspelho entidade)
        {
            // Species is selected before class, so the class combo's Enabled state is settled
            // before the class item is chosen.
            SelecionarItemComboDominio(entidade.CodigoEspecieAcaoAdquirida, cboEspecieAcoesAdquiridas);
            try
            {
                // If no species item matched, SelectedItem is null and the exception is swallowed,
                // leaving the class combo's Enabled state as it was.
                if (((Entidades.DetalheDominio)(cboEspecieAcoesAdquiridas.SelectedItem)).Dominio.CodigoOpcao == (int)CodigoEspecieAcao.Preferencial)
                {
                    cboClasseAcoesAdquiridas.Enabled = true;
                }
                else
                {
                    cboClasseAcoesAdquiridas.Enabled = false;
                }
            }
            catch (Exception) {}

            // The class is selected even when its combo is disabled, so the stored code stays
            // visible.
            SelecionarItemComboDominio(entidade.CodigoClasseAcaoAdquirida, cboClasseAcoesAdquiridas);
            // Quantities are already formatted strings and are copied as they are, while
            // percentages and the price are parsed and redrawn with six and two decimals.
            mtxtQuantidadeAcoesPrevistas.Text = entidade.QuantidadeAcoesPrevista;
            FormatarValorDecimalTelaPercentual(Convert.ToDecimal(entidade.PercentualAcoesCirculacaoPrevista), mtxtPercentualAcoesCirculacaoPrevistas);
            mtxtQuantidadeAcoesAdquiridas.Text = entidade.QuantidadeAcoesAdquirida;
            FormatarValorDecimalTela(Convert.ToDecimal(entidade.PrecoMedioPonderadoAdquirida), mtxtPrecoMedioPonderadoAdquiridas);
            // Selecting the factor fires cboFatorCotacao_SelectedIndexChanged, which has no
            // loading check and passes the code to the manager.
            SelecionarItemComboDominio(entidade.CodigoEscalaCotacao, cboFatorCotacao);
            FormatarValorDecimalTelaPercentual(Convert.ToDecimal(entidade.PercentualAcoesCirculacaoAdquirida), mtxtPercentualAcoesCirculacaoAdquiridas);
        }

        /// <summary>
        /// Formata o valor para apresentação na tela.
        /// </summary>
        /// <param name="valor">Valor númerico para ser formatado.</param>
        /// <param name="textBox">Nome do campo na tela que deverá ser apresentado este formato</param>
        private void FormatarValorDateTimeTela(DateTime valor, TextBoxBase textBox)
        {
            // MinValue is the "no date" value that ObterValorDataTela returns for an empty box, so
            // it and MaxValue are shown blank.
            if (valor == DateTime.MinValue || valor == DateTime.MaxValue)
            {
                textBox.Text = string.Empty;
            }
            else
            {
                // dd/MM/yyyy fills the 00/00/0000 mask of the date boxes; with Idioma.Cultura the
                // '/' becomes that culture's date separator.
                textBox.Text = valor.ToString("dd/MM/yyyy", Idioma.Cultura);
            }
        }

        /// <summary>
        /// Formata o valor para apresentação na tela.
        /// </summary>
        /// <param name="valor">Valor númerico para ser formatado.</param>
        /// <param name="textBox">Nome do campo na tela que deverá ser apresentado este formato</param>
        private void FormatarValorDecimalTela(decimal valor, TextBoxPadrao textBox)
        {
            // Amounts such as the reserve and the weighted price are shown with two decimals.
            int numeroCasasDecimais = 2;

            FormatarValorDecimalTela(valor, numeroCasasDecimais, textBox);
        }

        private void FormatarValorDecimalTelaPercentual(decimal valor, TextBoxPadrao textBox)
        {
            // Six decimals match the CasasDecimais setting of both percentage boxes.
            int numeroCasasDecimais = 6;
            FormatarValorDecimalTela(valor, numeroCasasDecimais, textBox);
        }

        /// <summary>
        /// Formata o valor para apresentação na tela.
        /// </summary>
        /// <param name="valor">Valor númerico para ser formatado.</param>
        /// <param name="numeroCasasDecimais">Número de casas decimais utilizadas na apresentação.</param>
        /// <param name="textBox">Nome do campo na tela que deverá ser apresentado este formato</param>
        private void FormatarValorDecimalTela(decimal valor, int numeroCasasDecimais, TextBoxPadrao textBox)
        {
            string formato;

            // "N" plus the count gives group separators and that many decimals, so 1234.5 with 2
            // shows as "1,234.50" or "1.234,50" depending on Idioma.Cultura. A count of zero or
            // less uses N0, which rounds to a whole number.
            if (numeroCasasDecimais > 0)
            {
                formato = "N" + numeroCasasDecimais;
            }
            else
            {
                formato = "N0";
            }

            textBox.Text = valor.ToString(formato, Idioma.Cultura);
        }

        private void FormatarValorStringTela(string valor, TextBoxPadrao textBox)
        {
            textBox.Text = valor;
        }

        /// <summary>
        /// Seleciona determindo item de uma combo de acordo com o código passado.
        /// </summary>
        /// <param name="codigoOpcao">Código da opção que deverá ser selecionada.</param>
        /// <param name="combo">Nome da combo na tela</param>
        private void SelecionarItemComboDominio(int codigoOpcao, ComboBoxPadrao combo)
        {
            // Scans the items in order and selects the first whose CodigoOpcao equals the code.
            // With no match the index becomes -1, which clears the selection. Every item is cast
            // to DetalheDominio, so every item in the combo must be one. Setting SelectedIndex
            // fires the combo's SelectedIndexChanged handler.
            DetalheDominio detalheDominio;
            int itemSelecionado = -1;

            for (int indice = 0; indice < combo.Items.Count; indice++)
            {
                detalheDominio = (DetalheDominio)combo.Items[indice];

                if (detalheDominio.Dominio.CodigoOpcao == codigoOpcao)
                {
                    itemSelecionado = indice;
                    break;
                }
            }

            combo.SelectedIndex = itemSelecionado;
        }

        /// <summary>
        /// Formata o valor para apresentação na tela.
        /// </summary>
        /// <param name="valor">Valor númerico para ser formatado.</param>
        /// <param name="textBox">Nome do campo na tela que deverá ser apresentado este formato</param>
        private void FormatarValorLongTela(long valor, TextBoxBase textBox)
        {
            // Formats with grouping and then removes '.', so with a culture that groups with '.',
            // 1234567 becomes "1.234.567" and then "1234567"; group separators other than '.' are
            // kept.
            textBox.Text = valor.ToString("N0", Idioma.Cultura).Replace(".", "");
        }

        #region Eventos Tela - Plano

        /// <summary>
        /// Evento que ocorre quando o campo Data de Deliberacao perde o foco
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void mtxtDataDeliberacao_Leave(object sender, EventArgs e)
        {
            // Counts every call, including calls made from the Validated handler. The third call
            // clears CarregamentoInicial, so after Load the first two calls are ignored by the
            // check below and later ones reach the manager, unless a row selection cleared the
            // flag earlier.
            _count++;
            if (_count == 3)
            {
                _gerenciador.CarregamentoInicial = false;
            }
            MaskedTextBoxData textBox = (MaskedTextBoxData)sender;
            // The old error is removed first, so a value that now passes shows no icon.
            ProvedorErro.SetError(textBox, string.Empty);

            try
            {
                if (_gerenciador.CarregamentoInicial)
                    return;

                // Any exception from the control's own check lands in the catches below, so the
                // manager only receives text that passed it.
                textBox.Validar(true, false);

                string dataDeliberacao = textBox.Text.Trim();

                // The trimmed text is handed over as a string, and the manager does the parsing.
                _gerenciador.AtribuirDataDeliberacao(dataDeliberacao);

                if (!_possuiErros) _possuiErros = false;

            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                // Typed validation exceptions carry a literal key as their message, and that key
                // is translated before it is shown.
                ProvedorErro.SetError(textBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(textBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (Exception excecao)
            {
                // Any other exception's message is shown untranslated; every failure marks the
                // form as having errors.
                ProvedorErro.SetError(textBox, excecao.Message);
                _possuiErros = true;
            }
        }

        /// <summary>
        /// Evento que ocorre após a validação do objeto Data de Deliberacao.
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void mtxtDataDeliberacao_Validated(object sender, EventArgs e)
        {
            // Runs after WinForms validation and calls Leave only when the box differs from the
            // manager's date.
            MaskedTextBoxData textBox = (MaskedTextBoxData)sender;

            // Caso o campo esteja com o mesmo valor da entidade, não valida para evitar repetição de códigos
            if (textBox.Text != _gerenciador.RetornarDataDeliberacao().ToString("dd/MM/yyyy"))
            {
                // Because the boxes use IncludePromptAndLiterals, an empty box reads "__/__/____",
                // which never equals a formatted date, so an empty box reruns Leave each time.
                mtxtDataDeliberacao_Leave(sender, e);
            }
        }

        /// <summary>
        /// Evento que ocorre quando o campo Inicio do Periodo para Recompra do Plano perde o foco
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void mtxtDataInicialPeriodo_Leave(object sender, EventArgs e)
        {
            // Follows the same steps as the deliberation date handler, except that it does not
            // count calls toward ending loading mode.
            MaskedTextBoxData textBox = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(textBox, string.Empty);

            try
            {
                if (_gerenciador.CarregamentoInicial)
                    return;

                // Checked by the control before the value reaches the manager; a failure goes to
                // the catches below.
                textBox.Validar(true, false);

                string dataInicial = textBox.Text.Trim();
                string dataDeliberacao = mtxtDataDeliberacao.Text.Trim();

                // The manager receives the start date as text and does the parsing and the checks.
                _gerenciador.AtribuirDataInicioPeriodoRecompra(dataInicial);

                if (!_possuiErros) _possuiErros = false;
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(textBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(textBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(textBox, excecao.Message);
                _possuiErros = true;
            }
        }

        /// <summary>
        /// Evento que ocorre após a validação do objeto campo Inicio do Periodo para Recompra do Plano.
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void mtxtDataInicialPeriodo_Validated(object sender, EventArgs e)
        {
            MaskedTextBoxData textBox = (MaskedTextBoxData)sender;

            // Caso o campo esteja com o mesmo valor da entidade, não valida para evitar repetição de códigos
            if (textBox.Text != _gerenciador.RetornarDataInicioPeriodoRecompra().ToString("dd/MM/yyyy"))
            {
                mtxtDataInicialPeriodo_Leave(sender, e);
            }
        }

        /// <summary>
        /// Evento que ocorre quando o campo Fim do Periodo para Recompra do Plano perde o foco
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void mtxtDataFinalPeriodo_Leave(object sender, EventArgs e)
        {
            // Same flow for the end date; it does not count calls toward ending loading mode
            // either.
            MaskedTextBoxData textBox = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(textBox, string.Empty);

            try
            {
                if (_gerenciador.CarregamentoInicial)
                    return;

                textBox.Validar(true, false);

                string dataFinal = textBox.Text.Trim();
                string dataInicial = mtxtDataInicialPeriodo.Text.Trim();

                // The manager receives the end date as text; any exception it raises is shown on
                // this box.
                _gerenciador.AtribuirDataFimPeriodoRecompra(dataFinal);

                if (!_possuiErros) _possuiErros = false;
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(textBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(textBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(textBox, excecao.Message);
                _possuiErros = true;
            }
        }

        /// <summary>
        /// Evento que ocorre após a validação do objeto campo Fim do Periodo para Recompra do Plano.
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void mtxtDataFinalPeriodo_Validated(object sender, EventArgs e)
        {
            MaskedTextBoxData textBox = (MaskedTextBoxData)sender;

            // Caso o campo esteja com o mesmo valor da entidade, não valida para evitar repetição de códigos
            if (textBox.Text != _gerenciador.RetornarDataFimPeriodoRecompra().ToString("dd/MM/yyyy"))
            {
                mtxtDataFinalPeriodo_Leave(sender, e);
            }
        }

        /// <summary>
        /// Evento que ocorre quando o campo Reserva de Lucros aprovado perde o foco
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void mtxtReservaLucros_Leave(object sender, EventArgs e)
        {
            // Stores the reserve in the manager and checks it against the acquired quantity, then
            // puts a default "0" into a blank or zero box.
            TextBoxValor textBox = (TextBoxValor)sender;
            ProvedorErro.SetError(textBox, string.Empty);

            try
            {
                if (_gerenciador.CarregamentoInicial)
                    return;

                string valor = textBox.Text.Trim();
                long quantidade;
                // long.TryParse without styles accepts no group separators, so "1.500" or "1,500"
                // in the quantity box gives 0 here, just like empty text.
                if (!long.TryParse(mtxtQuantidadeAcoesAdquiridas.Text, out quantidade))
                {
                    quantidade = 0;
                }

                // The value is stored before it is checked, so the manager keeps it even when the
                // check throws.
                _gerenciador.AtribuirReservaLucros(valor);
                // The reserve is checked against the acquired quantity, so changing the quantity
                // can make a reserve valid or invalid.
                _gerenciador.ValidarReservasLucros(valor, quantidade, true);

                if (!_possuiErros) _possuiErros = false;
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(textBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(textBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(textBox, excecao.Message);
                _possuiErros = true;
            }

            // Skipped when the early return was taken. Otherwise, blank or zero text such as "" or
            // "0" is replaced with "0".
            textBox.Text = RetonarValor(textBox.Text, "0");
        }

        /// <summary>
        /// Evento que ocorre após a validação do objeto campo Reserva de Lucros aprovado.
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void mtxtReservaLucros_Validated(object sender, EventArgs e)
        {
            // The manager's value uses the default ToString with no grouping, so a box showing
            // group separators differs from it and reruns Leave.
            TextBoxValor textBox = (TextBoxValor)sender;

            // Caso o campo esteja com o mesmo valor da entidade, não valida para evitar repetição de códigos
            if (textBox.Text != _gerenciador.RetornarReservaLucros().ToString())
            {
                mtxtReservaLucros_Leave(sender, e);
            }
        }

        /// <summary>
        /// Evento que ocorre quando o campo Caracteristicas Importantes aprovado perde o foco
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void txtCaracteristica_Leave(object sender, EventArgs e)
        {
            // The text is stored as it is apart from trimming; length limits come from the box's
            // MaxLength and from the manager's checks.
            TextBoxPadrao textBox = (TextBoxPadrao)sender;
            ProvedorErro.SetError(textBox, string.Empty);

            try
            {
                if (_gerenciador.CarregamentoInicial)
                    return;

                string valor = textBox.Text.Trim();
                // Only stored, with no cross-field check; any exception from the manager appears
                // on this box.
                _gerenciador.AtribuirCaracteristicasImportantes(valor);

                if (!_possuiErros) _possuiErros = false;
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(textBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(textBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(textBox, excecao.Message);
                _possuiErros = true;
            }

        }

        /// <summary>
        /// Evento que ocorre após a validação do objeto campo Caracteristicas Importantes aprovado.
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void txtCaracteristica_Validated(object sender, EventArgs e)
        {
            // Compares the raw box text with the stored text, so any change, including added
            // spaces, reruns Leave.
            TextBoxPadrao textBox = (TextBoxPadrao)sender;

            // Caso o campo esteja com o mesmo valor da entidade, não valida para evitar repetição de códigos
            if (textBox.Text != _gerenciador.RetornarCaracteristica().ToString())
            {
                txtCaracteristica_Leave(sender, e);
            }
        }

        #endregion

        #region Eventos Tela - Ações

        /// <summary>
        /// Evento que ocorre quando o combo de Especie de Acoes perde o foco
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void cboEspecieAcoesAdquiridas_Leave(object sender, EventArgs e)
        {
            // Errors on both the species and class combos are cleared, because the class rule
            // depends on the species and is checked again later.
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(combo, string.Empty);
            ProvedorErro.SetError(cboClasseAcoesAdquiridas, string.Empty);

            try
            {
                if (_gerenciador.CarregamentoInicial)
                    return;

                string codigoEspecieAcaoAdquirida;

                if (cboEspecieAcoesAdquiridas.SelectedIndex >= 0)
                {
                    // SelectedValue is the DetalheDominio itself, because the combo is bound with
                    // no ValueMember.
                    codigoEspecieAcaoAdquirida = ((DetalheDominio)cboEspecieAcoesAdquiridas.SelectedValue).Dominio.CodigoOpcao.ToString();
                }
                else
                {
                    codigoEspecieAcaoAdquirida = string.Empty;
                }
                
                long quantidade;

                // Text with group separators or letters becomes 0, which the manager receives as
                // no quantity.
                if (!long.TryParse(mtxtQuantidadeAcoesAdquiridas.Text, out quantidade))
                {
                    quantidade = 0;
                }

                _gerenciador.AtribuirEspecieAcoes(codigoEspecieAcaoAdquirida);
                // Stores the species and then checks it against the acquired quantity; a failure
                // skips the enable and disable step below.
                _gerenciador.ValidarEspecieAcoes(codigoEspecieAcaoAdquirida, quantidade, true);
                
                // Only code "2" enables the class combo. Any other species disables it and clears
                // its selection, which fires cboClasseAcoesAdquiridas_SelectedIndexChanged with an
                // empty class code.
                if (codigoEspecieAcaoAdquirida == "2")
                {
                    cboClasseAcoesAdquiridas.Enabled = true;
                }
                else
                {
                    cboClasseAcoesAdquiridas.Enabled = false;
                    cboClasseAcoesAdquiridas.SelectedIndex = -1;
                }

                if (!_possuiErros) _possuiErros = false;
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(combo, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(combo, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(combo, excecao.Message);
                _possuiErros = true;
            }
        }

        /// <summary>
        /// Repeats the Leave logic so that choosing from the list stores and checks the species at
        /// once, without waiting for focus to move.
        /// </summary>
        private void cboEspecieAcoesAdquiridas_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(combo, string.Empty);
            ProvedorErro.SetError(cboClasseAcoesAdquiridas, string.Empty);

            try
            {
                if (_gerenciador.CarregamentoInicial)
                    return;

                string codigoEspecieAcaoAdquirida;

                if (cboEspecieAcoesAdquiridas.SelectedIndex >= 0)
                {
                    codigoEspecieAcaoAdquirida = ((DetalheDominio)cboEspecieAcoesAdquiridas.SelectedValue).Dominio.CodigoOpcao.ToString();
                }
                else
                {
                    codigoEspecieAcaoAdquirida = string.Empty;
                }

                long quantidade;

                if (!long.TryParse(mtxtQuantidadeAcoesAdquiridas.Text, out quantidade))
                {
                    quantidade = 0;
                }

                _gerenciador.AtribuirEspecieAcoes(codigoEspecieAcaoAdquirida);
                _gerenciador.ValidarEspecieAcoes(codigoEspecieAcaoAdquirida, quantidade, true);

                if (codigoEspecieAcaoAdquirida == "2")
                {
                    cboClasseAcoesAdquiridas.Enabled = true;
                }
                else
                {
                    cboClasseAcoesAdquiridas.Enabled = false;
                    cboClasseAcoesAdquiridas.SelectedIndex = -1;
                }

                if (!_possuiErros) _possuiErros = false;
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(combo, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(combo, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(combo, excecao.Message);
                _possuiErros = true;
            }
        }

        /// <summary>
        /// Evento que ocorre após a valoração do objeto campo Especie de Acoes aprovado.
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void cboEspecieAcoesAdquiridas_Validated(object sender, EventArgs e)
        {
            // Runs only when an item is selected and has text, and compares its code with the
            // manager's species code as strings.
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;
            // Caso o campo esteja com o mesmo valor da entidade, não valida para evitar repetição de códigos
            if (combo.SelectedIndex > -1 && !string.IsNullOrEmpty(combo.Text))
            {
                if (((DetalheDominio)cboEspecieAcoesAdquiridas.SelectedItem).Dominio.CodigoOpcao.ToString() != _gerenciador.RetornarCodigoEspecieAcoes().ToString())
                {
                    cboEspecieAcoesAdquiridas_Leave(sender, e);
                }
            }
        }

        /// <summary>
        /// Evento que ocorre quando o combo de Classe de Acoes perde o foco
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void cboClasseAcoesAdquiridas_Leave(object sender, EventArgs e)
        {
            // Reads both combos and the acquired quantity, because the class is checked against
            // the species and the quantity together.
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(combo, string.Empty);

            try
            {
                if (_gerenciador.CarregamentoInicial)
                    return;

                string codigoEspecieAcaoAdquirida;

                if (cboEspecieAcoesAdquiridas.SelectedIndex >= 0)
                {
                    // The species code is read as the same string form the species handlers send.
                    codigoEspecieAcaoAdquirida = ((DetalheDominio)cboEspecieAcoesAdquiridas.SelectedValue).Dominio.CodigoOpcao.ToString();
                }
                else
                {
                    codigoEspecieAcaoAdquirida = string.Empty;
                }

                string codigoClasseAcaoAprovado;

                // A null SelectedItem counts as no class and sends an empty code.
                if (cboClasseAcoesAdquiridas.SelectedIndex >= 0 && cboClasseAcoesAdquiridas.SelectedItem!=null)
                {
                    codigoClasseAcaoAprovado = ((DetalheDominio)cboClasseAcoesAdquiridas.SelectedItem).Dominio.CodigoOpcao.ToString();
                }
                else
                {
                    codigoClasseAcaoAprovado = string.Empty;
                }

                long quantidade;

                if (!long.TryParse(mtxtQuantidadeAcoesAdquiridas.Text, out quantidade))
                {
                    quantidade = 0;
                }

                // The class is stored first and then checked together with the species and the
                // quantity.
                _gerenciador.AtribuirClasseAcoes(codigoClasseAcaoAprovado);
                _gerenciador.ValidarClasseAcoes(codigoClasseAcaoAprovado, codigoEspecieAcaoAdquirida, quantidade, true);

                if (!_possuiErros) _possuiErros = false;
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(combo, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(combo, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(combo, excecao.Message);
                _possuiErros = true;
            }
        }

        /// <summary>
        /// Repeats the Leave logic so that picking a class, or the species handler clearing it,
        /// stores and checks the class at once.
        /// </summary>
        private void cboClasseAcoesAdquiridas_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(combo, string.Empty);

            try
            {
                if (_gerenciador.CarregamentoInicial)
                    return;

                string codigoEspecieAcaoAdquirida;

                if (cboEspecieAcoesAdquiridas.SelectedIndex >= 0)
                {
                    codigoEspecieAcaoAdquirida = ((DetalheDominio)cboEspecieAcoesAdquiridas.SelectedValue).Dominio.CodigoOpcao.ToString();
                }
                else
                {
                    codigoEspecieAcaoAdquirida = string.Empty;
                }

                string codigoClasseAcaoAprovado;

                if (cboClasseAcoesAdquiridas.SelectedIndex >= 0 && cboClasseAcoesAdquiridas.SelectedItem != null)
                {
                    codigoClasseAcaoAprovado = ((DetalheDominio)cboClasseAcoesAdquiridas.SelectedItem).Dominio.CodigoOpcao.ToString();
                }
                else
                {
                    codigoClasseAcaoAprovado = string.Empty;
                }

                long quantidade;

                if (!long.TryParse(mtxtQuantidadeAcoesAdquiridas.Text, out quantidade))
                {
                    quantidade = 0;
                }

                _gerenciador.AtribuirClasseAcoes(codigoClasseAcaoAprovado);
                _gerenciador.ValidarClasseAcoes(codigoClasseAcaoAprovado, codigoEspecieAcaoAdquirida, quantidade, true);

                if (!_possuiErros) _possuiErros = false;
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(combo, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(combo, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(combo, excecao.Message);
                _possuiErros = true;
            }
        }

        /// <summary>
        /// Evento que ocorre após a valoração do objeto campo Classe de Acoes aprovado.
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void cboClasseAcoesAdquiridas_Validated(object sender, EventArgs e)
        {
            // The blank entry has empty text, so choosing it does not trigger this comparison.
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;
            // Caso o campo esteja com o mesmo valor da entidade, não valida para evitar repetição de códigos
            if (combo.SelectedIndex>-1 && !string.IsNullOrEmpty(combo.Text))
            {
                if (((DetalheDominio)cboClasseAcoesAdquiridas.SelectedItem).Dominio.CodigoOpcao.ToString() != _gerenciador.RetornarCodigoClasseAcoes().ToString())
                {
                    cboClasseAcoesAdquiridas_Leave(sender, e);
                }
            }
        }

        /// <summary>
        /// Evento que ocorre quando o campo Quantidade de Ações Previstas perde o foco
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void mtxtQuantidadeAcoesPrevistas_Leave(object sender, EventArgs e)
        {
            // Stores the forecast quantity with no cross-field check, then defaults a blank or
            // zero box to "0".
            TextBoxNumerico textBox = (TextBoxNumerico)sender;
            ProvedorErro.SetError(textBox, string.Empty);

            try
            {
                if (_gerenciador.CarregamentoInicial)
                    return;

                // Sent as typed; any group separators in the text are left for the manager to
                // handle.
                _gerenciador.AtribuirQuantidadeAcoesPrevistas(textBox.Text.ToString());
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(textBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(textBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(textBox, excecao.Message);
                _possuiErros = true;
            }

            textBox.Text = RetonarValor(textBox.Text, "0");
        }

        /// <summary>
        /// Evento que ocorre após a validação do objeto campo Quantidade de Ações Previstas aprovado.
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void mtxtQuantidadeAcoesPrevistas_Validated(object sender, EventArgs e)
        {
             
            // The manager's value is compared through its default ToString, so a grouped display
            // differs from it and reruns Leave.
            TextBoxNumerico textBox = (TextBoxNumerico)sender;      

            // Caso o campo esteja com o mesmo valor da entidade, não valida para evitar repetição de códigos
            if (textBox.Text != _gerenciador.RetornarQuantidadeAcoesPrevistas().ToString())
            {
                mtxtQuantidadeAcoesPrevistas_Leave(sender, e);
            }

        }

        /// <summary>
        /// Evento que ocorre quando o campo Percentual de Acoes Previstas perde o foco
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void mtxtPercentualAcoesCirculacaoPrevistas_Leave(object sender, EventArgs e)
        {
            // The forecast percentage is checked against the forecast quantity, not the acquired
            // one.
            TextBoxValor textBox = (TextBoxValor)sender;
            ProvedorErro.SetError(textBox, string.Empty);
            
            try
            {
                if (_gerenciador.CarregamentoInicial)
                    return;

                string percentual = textBox.Text.Trim();
                long quantidade;

                // Text that fails to parse, including grouped text, counts as a quantity of 0.
                if (!long.TryParse(mtxtQuantidadeAcoesPrevistas.Text, out quantidade))
                {
                    quantidade = 0;
                }

                _gerenciador.AtribuirPercentualAcoesPrevistas(percentual);
                // The forecast percentage uses the same check that the acquired percentage uses.
                _gerenciador.ValidarPercentualAcoesCirculacao(percentual, quantidade, true);

                if (!_possuiErros) _possuiErros = false;
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(textBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(textBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(textBox, excecao.Message);
                _possuiErros = true;
            }

            // RetonarValor removes ',', '.' and '%' before comparing, so "0,000000" becomes
            // "0000000", which is not "0", and stays as it is; only an empty box becomes "0,00".
            textBox.Text = RetonarValor(textBox.Text, "0,00");
        }

        /// <summary>
        /// Evento que ocorre após a validação do objeto campo Percentual de Acoes Previstas aprovado.
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void mtxtPercentualAcoesCirculacaoPrevistas_Validated(object sender, EventArgs e)
        {
            // Compared with the manager's value as plain text; any difference reruns Leave.
            TextBoxValor textBox = (TextBoxValor)sender;

            // Caso o campo esteja com o mesmo valor da entidade, não valida para evitar repetição de códigos
            if (textBox.Text != _gerenciador.RetornarPercentualAcoesPrevistas().ToString())
            {
                mtxtPercentualAcoesCirculacaoPrevistas_Leave(sender, e);
            }
        }

        /// <summary>
        /// Evento que ocorre quando o campo Quantidade de Ações Adquiridas perde o foco
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void mtxtQuantidadeAcoesAdquiridas_Leave(object sender, EventArgs e)
        {
            // Errors are cleared on every field whose requirement depends on the acquired
            // quantity, because this handler marks them again from the manager's result.
            TextBoxNumerico textBox = (TextBoxNumerico)sender;
            ProvedorErro.SetError(textBox, string.Empty);
            ProvedorErro.SetError(mtxtReservaLucros, string.Empty);
            ProvedorErro.SetError(cboEspecieAcoesAdquiridas, string.Empty);
            ProvedorErro.SetError(cboClasseAcoesAdquiridas, string.Empty);
            ProvedorErro.SetError(mtxtPrecoMedioPonderadoAdquiridas, string.Empty);
            ProvedorErro.SetError(cboFatorCotacao, string.Empty);
            ProvedorErro.SetError(mtxtPercentualAcoesCirculacaoAdquiridas, string.Empty);

            try
            {
                if (_gerenciador.CarregamentoInicial)
                    return;

                // Empty stays empty when no species is selected, and the manager reads it as
                // missing.
                string codigoEspecieAcaoAdquirida = string.Empty;
                if (cboEspecieAcoesAdquiridas.SelectedIndex >= 0)
                {
                    codigoEspecieAcaoAdquirida = ((DetalheDominio)cboEspecieAcoesAdquiridas.SelectedValue).Dominio.CodigoOpcao.ToString();
                }

                string classesCodigoClasseAcoesAdquiridas = string.Empty;
                // The class code is taken from SelectedItem, because this combo is filled through
                // Items; a cleared combo gives an empty code.
                if (cboClasseAcoesAdquiridas.SelectedIndex >= 0 && cboClasseAcoesAdquiridas.SelectedItem != null)
                {
                    classesCodigoClasseAcoesAdquiridas = ((DetalheDominio)cboClasseAcoesAdquiridas.SelectedItem).Dominio.CodigoOpcao.ToString();
                }

                string quantidade = textBox.Text.Trim();
                _gerenciador.AtribuirQuantidadeAcoes(quantidade);
                // The manager returns a string of digit flags covering the other fields. A
                // non-zero digit marks a field that must be filled for this quantity.
                string resultadoValidacoes = _gerenciador.ValidarQuantidadeAcoes(quantidade, mtxtReservaLucros.Text.Trim(), codigoEspecieAcaoAdquirida, classesCodigoClasseAcoesAdquiridas, mtxtPrecoMedioPonderadoAdquiridas.Text.Trim(), mtxtPercentualAcoesCirculacaoAdquiridas.Text.Trim());

                if (!_possuiErros) _possuiErros = false;

                // The whole string is parsed as a number, so a result of all zeros skips the
                // checks. For example, "10010" marks the reserve at position 0 and the price at
                // position 3. Position 2 is not checked here, and a non-zero result must have at
                // least five digits.
                if (int.Parse(resultadoValidacoes.ToString()) != 0)
                {
                    if (resultadoValidacoes.Substring(0, 1) != "0")
                    {
                        ProvedorErro.SetError(mtxtReservaLucros, LiteralTraduzida("CAMPO_NAO_PREENCHIDO").DescricaoLiteral);
                        _possuiErros = true;
                    }

                    if (resultadoValidacoes.Substring(1, 1) != "0")
                    {
                        ProvedorErro.SetError(cboEspecieAcoesAdquiridas, LiteralTraduzida("CAMPO_NAO_PREENCHIDO").DescricaoLiteral);
                        _possuiErros = true;
                    }
                    // Position 3 marks the weighted price as required for the quantity entered.
                    if (resultadoValidacoes.Substring(3, 1) != "0")
                    {
                        ProvedorErro.SetError(mtxtPrecoMedioPonderadoAdquiridas, LiteralTraduzida("CAMPO_NAO_PREENCHIDO").DescricaoLiteral);
                        _possuiErros = true;
                    }
                    // Position 4 marks the acquired percentage as required.
                    if (resultadoValidacoes.Substring(4, 1) != "0")
                    {
                        ProvedorErro.SetError(mtxtPercentualAcoesCirculacaoAdquiridas, LiteralTraduzida("CAMPO_NAO_PREENCHIDO").DescricaoLiteral);
                        _possuiErros = true;
                    }
                }
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(textBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(textBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(textBox, excecao.Message);
                _possuiErros = true;
            }

            // Skipped on the early return; otherwise a blank or zero quantity goes back to "0".
            textBox.Text = RetonarValor(textBox.Text, "0");
        }

        /// <summary>
        /// Evento que ocorre após a validação do objeto campo Quantidade de Ações Adquiridas aprovado.
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void mtxtQuantidadeAcoesAdquiridas_Validated(object sender, EventArgs e)
        {
            TextBoxNumerico textBox = (TextBoxNumerico)sender;

            // Caso o campo esteja com o mesmo valor da entidade, não valida para evitar repetição de códigos
            if (textBox.Text != _gerenciador.RetornarQuantidadeAcoes().ToString())
            {
                mtxtQuantidadeAcoesAdquiridas_Leave(sender, e);
            }
        }

        /// <summary>
        /// Evento que ocorre quando o campo Preco Medio Ponderado aprovado perde o foco
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void mtxtPrecoMedioPonderadoAdquiridas_Leave(object sender, EventArgs e)
        {
            // The weighted price is stored and then checked against the acquired quantity.
            TextBoxValor textBox = (TextBoxValor)sender;
            ProvedorErro.SetError(textBox, string.Empty);
            
            try
            {
                if (_gerenciador.CarregamentoInicial)
                    return;

                string preco = textBox.Text.Trim();
                long quantidade;

                if (!long.TryParse(mtxtQuantidadeAcoesAdquiridas.Text, out quantidade))
                {
                    quantidade = 0;
                }

                // Stored before the check, so a failing price is still kept by the manager.
                _gerenciador.AtribuirPrecoPonderado(preco);
                _gerenciador.ValidarPrecoPonderado(preco, quantidade, true);

                if (!_possuiErros) _possuiErros = false;
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(textBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(textBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(textBox, excecao.Message);
                _possuiErros = true;
            }

            // A blank or zero price becomes "0,00"; "0,00" itself strips to "000" and is kept as
            // it is.
            textBox.Text = RetonarValor(textBox.Text, "0,00");
        }

        /// <summary>
        /// Evento que ocorre após a validação do objeto campo Preco Medio Ponderado aprovado.
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void mtxtPrecoMedioPonderadoAdquiridas_Validated(object sender, EventArgs e)
        {
            // The box shows grouped two-decimal text while the manager's value uses the default
            // ToString, so a difference reruns Leave.
            TextBoxValor textBox = (TextBoxValor)sender;

            // Caso o campo esteja com o mesmo valor da entidade, não valida para evitar repetição de códigos
            if (textBox.Text != _gerenciador.RetornarPrecoMedioPonderado().ToString())
            {
                mtxtPrecoMedioPonderadoAdquiridas_Leave(sender, e);
            }
        }

        /// <summary>
        /// Evento que ocorre quando o campo Fator Cotacao aprovado perde o foco
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void cboFatorCotacao_Leave(object sender, EventArgs e)
        {
            // Unlike the other handlers, this one has no loading check and does not set
            // _possuiErros; failures show only as an error icon. A null SelectedItem ends up in
            // the general catch.
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(combo, string.Empty);

            try
            {
                DetalheDominio detalheDominio = new DetalheDominio();
                detalheDominio = (DetalheDominio)cboFatorCotacao.SelectedItem;

                // The manager receives the integer code of the selected factor.
                _gerenciador.AtribuirCodigoFatorCotacao(detalheDominio.Dominio.CodigoOpcao);
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(combo, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(combo, excecao.Message);
            }
        }


        /// <summary>
        /// Has no CarregamentoInicial check, so selections made while loading, in
        /// ConfiguracoesIniciais, LimparControlesAcoes or ApresentarTelaAcoes, also pass their code
        /// to the manager.
        /// </summary>
        private void cboFatorCotacao_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(combo, string.Empty);

            try
            {
                DetalheDominio detalheDominio = new DetalheDominio();
                detalheDominio = (DetalheDominio)cboFatorCotacao.SelectedItem;

                _gerenciador.AtribuirCodigoFatorCotacao(detalheDominio.Dominio.CodigoOpcao);
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(combo, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(combo, excecao.Message);
            }
        }

        /// <summary>
        /// Evento que ocorre após a valoração do objeto campo Fator Cotacao aprovado.
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void cboFatorCotacao_Validated(object sender, EventArgs e)
        {
            // Runs Leave only when the selected code differs from the manager's code.
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;

            // Caso o campo esteja com o mesmo valor da entidade, não valida para evitar repetição de códigos
            if (combo.SelectedIndex > -1 && !string.IsNullOrEmpty(combo.Text))
            {
                if (((DetalheDominio)cboFatorCotacao.SelectedItem).Dominio.CodigoOpcao.ToString() != _gerenciador.RetornarCodigoFatorCotacao().ToString())
                {
                    cboFatorCotacao_Leave(sender, e);
                }
            }
        }

        /// <summary>
        /// Evento que ocorre quando o campo Percentual de Acoes em Circulacao aprovado perde o foco
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void mtxtPercentualAcoesCirculacaoAdquiridas_Leave(object sender, EventArgs e)
        {
            // The acquired percentage is checked against the acquired quantity.
            TextBoxValor textBox = (TextBoxValor)sender;
            ProvedorErro.SetError(textBox, string.Empty);

            try
            {
                if (_gerenciador.CarregamentoInicial)
                    return;

                string percentual = textBox.Text.Trim();
                long quantidade;

                // Text with group separators fails to parse and counts as 0.
                if (!long.TryParse(mtxtQuantidadeAcoesAdquiridas.Text, out quantidade))
                {
                    quantidade = 0;
                }

                // Stored before it is checked; a failure shows on this box.
                _gerenciador.AtribuirPercentualAcoesCirculacao(percentual);
                _gerenciador.ValidarPercentualAcoesCirculacao(percentual, quantidade, true);

                if (!_possuiErros) _possuiErros = false;
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(textBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(textBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _possuiErros = true;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(textBox, excecao.Message);
                _possuiErros = true;
            }

            // An empty box becomes "0,00"; six-decimal text of zero stays as it is, because it
            // does not strip down to a single "0".
            textBox.Text = RetonarValor(textBox.Text, "0,00");
        }

        /// <summary>
        /// Evento que ocorre após a validação do objeto campo Percentual de Acoes em Circulacao aprovado.
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void mtxtPercentualAcoesCirculacaoAdquiridas_Validated(object sender, EventArgs e)
        {   
            // Compared with the manager's value as plain text; any difference reruns Leave.
            TextBoxValor textBox = (TextBoxValor)sender;

            // Caso o campo esteja com o mesmo valor da entidade, não valida para evitar repetição de códigos
            if (textBox.Text != _gerenciador.RetornarPercentualAcoesCirculacao().ToString())
            {
                mtxtPercentualAcoesCirculacaoAdquiridas_Leave(sender, e);
            }
        }

        /// <summary>
        /// Removes ',', '.' and '%', and returns the default only when nothing is left or exactly
        /// "0" is left. For example, "" and "0%" give the default, "0,00" stays "0,00", and "1.500"
        /// stays "1.500". Any other text is returned unchanged.
        /// </summary>
        private string RetonarValor(string valorAtual, string valorPadrao) 
        {
            string valorTratado = valorAtual;
            valorTratado = valorTratado.Replace(",", string.Empty);
            valorTratado = valorTratado.Replace(".", string.Empty);
            valorTratado = valorTratado.Replace("%", string.Empty);

            if (string.IsNullOrEmpty(valorTratado) || valorTratado == "0")
            {
                valorAtual = valorPadrao;
            }

            return valorAtual;
        }

        #endregion
        
        /// <summary>
        /// Evento que ocorre quando o botão de excluir do grid de plano de recompra é pressionado.
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void dtgPlanoRecompra_BotaoExcluirClick(object sender, EventArgs e)
        {
            // The plan grid's own delete button has already run when this is called.
            GridExcluirItemPlano();
        }

        /// <summary>
        /// Picks the row before the one the grid reports in LinhaAlteracao, or row 0. For example,
        /// 3 gives row 2, and both 1 and 0 give row 0; only values of -1 or less give a negative
        /// index, which clears the form.
        /// </summary>
        private void GridExcluirItemPlano()
        {
            if (_historicosEspelho.Count > 0)
            {
                int i = dtgPlanoRecompra.LinhaAlteracao - 1 == -1 ? 0 : dtgPlanoRecompra.LinhaAlteracao - 1;
                if (i >= 0)
                {
                    ApresentarLinhaGridPlano(i);
                    
                }
                else
                {
                    // Reached only when LinhaAlteracao is -1 or less.
                    Limpar();
                }
                
            }
            else
            {
                Limpar();
            }
            VisualisarGridAcoes();
            
            // The manager gets the list as it is after the grid's deletion.
            _gerenciador.AtribuirListaHistorico(RetornarParaEntidadePadrao(_historicosEspelho));

            // The share grid is reloaded for the plan that is now shown.
            CarregarDadosGridAcoes();
            _gerenciador.AtribuirIndexPlano(dtgPlanoRecompra.LinhaSelecionada);

            // The change flag is raised only when the grid reports a deleted object.
            if (dtgPlanoRecompra.ObjetoExcluido != null)
                HouveAlteracao = true;

            _possuiErros = false;
            _registroEmEdicaoPlano = false;
        }

        /// <summary>
        /// Evento que ocorre quando o botão de incluir do grid de plano de recompra é pressionado.
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void dtgPlanoRecompra_BotaoIncluirClick(object sender, EventArgs e)
        {
            GridNovoRegistroPlano();
        }

        /// <summary>
        /// Inseri um novo registro no grid
        /// </summary>
        private void GridNovoRegistroPlano()
        {
            // A fresh plan with an empty share list becomes the working entity, so the share grid
            // shows nothing until the plan is saved.
            _entidadePlano = new HistoricoPlanoRecompraEspelho();
            _entidadePlano.HistoricosPlanosRecompraClasseEspecieAcao = new BindingList<HistoricoPlanoRecompraClasseEspecieAcaoEspelho>();
            _entidadeAcoes = new HistoricoPlanoRecompraClasseEspecieAcaoEspelho();
            LimparControlesPlano();
            LimparControlesAcoes();

            // Focus moves to the first plan field for the user to start typing.
            mtxtDataDeliberacao.Focus();
            _registroEmEdicaoPlano = true;

            // All indices go to -1, so the next save appends a new plan instead of replacing the
            // selected one.
            _gerenciador.AtribuirIndexPlano(-1);
            _gerenciador.AtribuirIndexAcoes(-1);

            _linhaSelecionadaPlano = -1;
            _linhaSelecionadaAcoes = -1;

            // With _linhaSelecionadaPlano at -1, this binds the share grid to the new plan's empty
            // list.
            CarregarDadosGridAcoes();
            VisualisarGridAcoes();
        }

         /// <summary>
        /// Evento que ocorre quando o botão de salvar do grid de plano de recompra é pressionado.
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void dtgPlanoRecompra_BotaoSalvarClick(object sender, EventArgs e)
        {
            GridSalvarItemTelaPlano();
        }

        /// <summary>
        /// Returns false when all three dates are empty. Otherwise it replaces the plan that has
        /// the same number or appends a new one, selects it and pushes the list to the manager.
        /// GridSalvarItemTelaAcoes uses the return value to decide whether it can go on.
        /// </summary>
        private bool GridSalvarItemTelaPlano()
        {  
            // Mask slashes and prompt underscores are removed before testing. A plan needs at
            // least one date, and the three Leave calls mark the empty fields before the message
            // appears.
            if (String.IsNullOrEmpty(mtxtDataDeliberacao.Text.Replace("/", "").Replace("_", "")) && 
                String.IsNullOrEmpty(mtxtDataInicialPeriodo.Text.Replace("/", "").Replace("_", "")) && 
                String.IsNullOrEmpty(mtxtDataFinalPeriodo.Text.Replace("/", "").Replace("_", "")))
            {
                mtxtDataDeliberacao_Leave(mtxtDataDeliberacao, null);
                mtxtDataInicialPeriodo_Leave(mtxtDataInicialPeriodo, null);
                mtxtDataFinalPeriodo_Leave(mtxtDataFinalPeriodo, null);

                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida("FAVOR_PREENCHER_PELO_MENOS_UM_CAMPO").DescricaoLiteral, new Exception());
                return false;
            }

            int protocoloEntrega = 0;
            int index = -1;
            bool sucesso = false;
            int numeroMaximoAtual = 0;
            
            // Reads the fields into a new Espelho, which has no share list yet.
            _entidadePlano = ObterEntidadeTelaPlano();
            // Buscar numero atual
            if (dtgPlanoRecompra.LinhaSelecionada >= 0)
            {
                // The selected row's plan number is reused, so the loop below finds that row and
                // the save replaces it.
                protocoloEntrega = _historicosEspelho[dtgPlanoRecompra.LinhaSelecionada].NumeroIdentificacaoPlanoRecompra;
                _entidadePlano.NumeroIdentificacaoPlanoRecompra = protocoloEntrega;
            }

            // One pass finds the position of the matching plan number and the highest number in
            // use. For example, with numbers 1, 2 and 5 and no row selected, the new plan gets 6.
            for (int i = 0; i < _historicosEspelho.Count; i++)
            {
                HistoricoPlanoRecompraEspelho item = _historicosEspelho[i];

                if (item.NumeroIdentificacaoPlanoRecompra == _entidadePlano.NumeroIdentificacaoPlanoRecompra)
                {
                    protocoloEntrega = item.NumeroIdentificacaoPlanoRecompra;
                    index = i;
                    sucesso = true;
                }

                if (item.NumeroIdentificacaoPlanoRecompra > numeroMaximoAtual)
                    numeroMaximoAtual = item.NumeroIdentificacaoPlanoRecompra;
            }

            // Configurar numero editado
            if (protocoloEntrega <= 0)
            {
                protocoloEntrega = numeroMaximoAtual + 1;
            }

            // The first plan in an empty list is numbered 1.
            if (_historicosEspelho.Count <= 0)
            {
                protocoloEntrega = 1;
            }

            _entidadePlano.NumeroIdentificacaoPlanoRecompra = protocoloEntrega;
            // Atualiza o item caso encontre por protocolo ja cadastrado, caso contrario adiciona o novo
            if (_historicosEspelho.Count > 0 && index >= 0)
            {
                // The form holds no share rows, so on update the existing share list is moved onto
                // the new object before it replaces the old one.
                _entidadePlano.HistoricosPlanosRecompraClasseEspecieAcao = _historicosEspelho[index].HistoricosPlanosRecompraClasseEspecieAcao;
                _historicosEspelho[index] = _entidadePlano;

            }
            else
            {
                _historicosEspelho.Add(_entidadePlano);
            }
            
            // Rebinding makes the grid show the replaced or added object.
            dtgPlanoRecompra.DataGridDataSource = _historicosEspelho;

            // Shows and selects the updated row, or the last row when a plan was appended, and
            // keeps _linhaSelecionadaPlano on it for the share grid.
            if (index >= 0)
            {
                this.ApresentarLinhaGridPlano(index);
                dtgPlanoRecompra.SelecionarItem(index);
                _linhaSelecionadaPlano = index;
            }
            else
            {
                this.ApresentarLinhaGridPlano(_historicosEspelho.Count - 1);
                dtgPlanoRecompra.SelecionarItem(_historicosEspelho.Count - 1);
                _linhaSelecionadaPlano = _historicosEspelho.Count - 1;
            }

            VisualisarGridAcoes();
            // The manager gets the whole list converted back to entities after each plan save.
            _gerenciador.AtribuirListaHistorico(RetornarParaEntidadePadrao(_historicosEspelho));
            HouveAlteracao = true;
            _registroEmEdicaoPlano = false;
            return true;
        }

        /// <summary>
        /// Captura as informações colocadas pelo usuário na tela de plano
        /// </summary>
        /// <returns>Entidade preenchida</returns>
        private HistoricoPlanoRecompraEspelho ObterEntidadeTelaPlano()
        {
            // Empty date boxes give MinValue, which is then formatted as text like any other date.
            HistoricoPlanoRecompraEspelho entidade = new HistoricoPlanoRecompraEspelho();

            entidade.DataDeliberacao = Funcoes.FormatarDataDDMMAAAA(ObterValorDataTela(mtxtDataDeliberacao));
            entidade.DataInicialPeriodoRecompraAprovado = Funcoes.FormatarDataDDMMAAAA(ObterValorDataTela(mtxtDataInicialPeriodo));
            entidade.DataFinalPeriodoRecompraAprovado = Funcoes.FormatarDataDDMMAAAA(ObterValorDataTela(mtxtDataFinalPeriodo));
            // Parses the box with ObterValorDecimalTela and formats it with grouping and two
            // decimals.
            entidade.ReservaLucrosParaRecompraAprovado = ObterValorDecimalTela(mtxtReservaLucros).ToString("#,#0.00");
            entidade.CaracteristicasImportantesAprovado = ObterValorTextoTela(txtCaracteristica);


            return entidade;
        }

        /// <summary>
        /// Ober o valor da tela e converte para data
        /// </summary>
        /// <param name="textBox">Nome do campo na tela</param>
        /// <returns>Valor do campo da tela</returns>
        private DateTime ObterValorDataTela(TextBoxBase textBox)
        {
            // An empty box or the bare mask gives MinValue. Partly filled text such as
            // "12/05/____" passes this test, so DateTime.Parse raises FormatException to the
            // caller.
            DateTime valor = DateTime.MinValue;

            if (textBox != null && !String.IsNullOrEmpty(textBox.Text.Trim()) && textBox.Text.Trim() != "__/__/____")
            {
                valor = DateTime.Parse( textBox.Text, Idioma.Cultura);
            }

            return valor;
        }

        /// <summary>
        /// Ober o valor da tela e converte para decimal
        /// </summary>
        /// <param name="textBox">Nome do campo na tela</param>
        /// <returns>Valor do campo da tela</returns>
        private decimal ObterValorDecimalTela(TextBoxPadrao textBox)
        {
            // With a culture that groups with '.' and uses ',' for decimals, "1.234,56" gives
            // 1234.56. No sign is allowed, so "-5,00" gives 0.
            decimal valor = 0;

            if (textBox != null && !String.IsNullOrEmpty(textBox.Text.Trim()))
            {
                // This style allows digits, group separators and a decimal separator. Whatever
                // TryParse rejects comes back as 0.
                decimal.TryParse(textBox.Text, System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowThousands, Idioma.Cultura, out valor);
            }

            return valor;
        }

        /// <summary>
        /// Ober o valor de texto da tela
        /// </summary>
        /// <param name="textBox">Nome do campo na tela</param>
        /// <returns>Valor do campo da tela</returns>
        private string ObterValorTextoTela(TextBoxPadrao textBox)
        {
            // Text that is only whitespace gives an empty string; otherwise the text is returned
            // untrimmed.
            string valor = string.Empty;

            if (textBox != null && !String.IsNullOrEmpty(textBox.Text.Trim()))
            {
                 valor = textBox.Text;
            }

            return valor;
        }

        /// <summary>
        /// Builds an entity tied to the current document with every code and amount at zero, every
        /// text empty and every date at MinValue.
        /// </summary>
        private Entidades.PlanoRecompraAcoes ObterNovaEntidade()
        {
            Entidades.PlanoRecompraAcoes entidade = new PlanoRecompraAcoes();

            entidade.NumeroSequencialDocumento= _documento.NumeroSequencialDocumento;
            entidade.DataDeliberacao = DateTime.MinValue;
            entidade.CodigoEspecieAcaoAprovado = 0;
            entidade.DescricaoEspecieAcaoAprovado = string.Empty;
            entidade.CodigoClasseAcaoAprovado = 0;
            entidade.DescricaoClasseAcaoAprovado = string.Empty;
            entidade.QuantidadeAcoesAprovado = 0;
            entidade.PercentualAcoesCirculacaoAprovado = 0;
            entidade.DataInicialPeriodoRecompraAprovado = DateTime.MinValue;
            entidade.DataFinalPeriodoRecompraAprovado = DateTime.MinValue;
            entidade.ReservaLucrosParaRecompraAprovado = 0;
            entidade.CaracteristicasImportantesAprovado = string.Empty;
            entidade.CodigoEspecieAcaoAdquirida = 0;
            entidade.DescricaoEspecieAcaoAdquirida = string.Empty;
            entidade.CodigoClasseAcaoAdquirida = 0;
            entidade.DescricaoClasseAcaoAdquirida = string.Empty;
            entidade.QuantidadeAcoesAdquirida = 0;
            entidade.PrecoMedioPonderadoAdquirida = 0;
            entidade.PercentualAcoesCirculacaoAdquirida = 0;

            return entidade;
        }

        /// <summary>
        /// Evento que ocorre quando uma linha do grid de plano de recompra é selecionada.
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void dtgPlanoRecompra_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // The grid's row index becomes the selected plan; the share fields are then refreshed
            // for it.
            GridSelecionarLinhaPlano(e.Row.Index);
            // _clickBotaoAcoes is true only while GridSalvarItemTelaAcoes saves a plan first. In
            // that window the share fields keep what the user typed, because that method reads
            // them right afterwards.
            if (!_clickBotaoAcoes)
            {
                LimparControlesAcoes();
                CarregarDadosGridAcoes();
            }
            
            // Headers and column visibility are applied again after the share grid may have been
            // rebound.
            ConfigurarGridAcoes();
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }

        /// <summary>
        /// Configurar itens da grid de plano de recompra
        /// </summary>
        /// <param name="linha">Linha do grid selecionada</param>
        private void GridSelecionarLinhaPlano(int linha)
        {
            // Loading mode stops field handlers from writing to the manager while the fields are
            // cleared and filled. Clearing it at the end also ends the suppression left over from
            // Load.
            _gerenciador.CarregamentoInicial = true;
            _linhaSelecionadaPlano = linha;

            if (linha >= 0 && _historicosEspelho.Count > 0)
            {
                // Fields are cleared first because ApresentarTelaPlano leaves a date box untouched
                // when the stored date is empty.
                LimparControlesPlano();
                this.ApresentarLinhaGridPlano(linha);
            }
            else
            {

            }
            // The manager receives the grid's index even when it is negative.
            _gerenciador.AtribuirIndexPlano(linha);
            _gerenciador.CarregamentoInicial = false;
        }

        /// <summary>
        /// Evento que ocorre quando o botão de excluir do grid de ações de plano de recompra é pressionado.
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void dtgAcoesAdquiridas_BotaoExcluirClick(object sender, EventArgs e)
        {
            GridExcluirItemAcoes();
        }

        /// <summary>
        /// Uses _linhaSelecionadaPlano directly as a list index, so a plan must be selected. Picks
        /// the row before LinhaAlteracao, or row 0, in the same way as the plan grid's delete.
        /// </summary>
        private void GridExcluirItemAcoes()
        {
            if (_historicosEspelho[_linhaSelecionadaPlano].HistoricosPlanosRecompraClasseEspecieAcao.Count > 0)
            {
                int i = dtgAcoesAdquiridas.LinhaAlteracao - 1 == -1 ? 0 : dtgAcoesAdquiridas.LinhaAlteracao - 1;
                if (i >= 0)
                {
                    ApresentarLinhaGridAcoes(i);
                }
            }
            else
            {
                LimparControlesAcoes();
            }

            // The manager gets the list as it is after the deletion, and then the share grid's
            // selected index.
            _gerenciador.AtribuirListaHistorico(RetornarParaEntidadePadrao(_historicosEspelho));

            _gerenciador.AtribuirIndexAcoes(dtgAcoesAdquiridas.LinhaSelecionada);
            if (dtgAcoesAdquiridas.ObjetoExcluido != null)
                HouveAlteracao = true;
            _possuiErros = false;
            _registroEmEdicaoAcoes = false;
        }

        /// <summary>
        /// Evento que ocorre quando o botão de incluir do grid de ações de plano de recompra é pressionado.
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void dtgAcoesAdquiridas_BotaoIncluirClick(object sender, EventArgs e)
        {
            GridNovoRegistroAcoes();
        }

        /// <summary>
        /// Inseri um novo registro no grid
        /// </summary>
        private void GridNovoRegistroAcoes()
        {
            // A blank share row becomes the working entity and the index goes to -1, so the next
            // save appends a row to the selected plan.
            _entidadeAcoes = new HistoricoPlanoRecompraClasseEspecieAcaoEspelho();
            LimparControlesAcoes();

            // Focus goes to the species combo, whose choice decides whether a class is needed.
            cboEspecieAcoesAdquiridas.Focus();
            _registroEmEdicaoAcoes = true;

            _gerenciador.AtribuirIndexAcoes(-1);
            _linhaSelecionadaAcoes = -1;
        }

        /// <summary>
        /// Evento que ocorre quando o botão de salvar do grid de ações de plano de recompra é pressionado.
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void dtgAcoesAdquiridas_BotaoSalvarClick(object sender, EventArgs e)
        {
            GridSalvarItemTelaAcoes();
            
        }

        /// <summary>
        /// Saves the share fields into the selected plan's share list, replacing the row with the
        /// same number or appending a new one. If no plan is selected, the plan fields are saved
        /// first, and the method stops when that save fails.
        /// </summary>
        private void GridSalvarItemTelaAcoes()
        {
            if (_linhaSelecionadaPlano == -1)
            {
                // The flag stops the row-selection handler from clearing the share fields while
                // the plan is being saved.
                _clickBotaoAcoes = true;
                if (!GridSalvarItemTelaPlano())
                {
                    _clickBotaoAcoes = false;
                    return;
                }
            }


            int protocoloEntrega = 0;
            int index = -1;
            bool sucesso = false;
            int numeroMaximoAtual = 0;

            // ObterEntidadeTelaAcoes takes the plan number from _entidadePlano, which after a plan
            // save is the plan that was just saved.
            _entidadeAcoes = ObterEntidadeTelaAcoes();
            // Buscar numero atual
            if (dtgAcoesAdquiridas.LinhaSelecionada >= 0)
            {
                // The selected grid row's number is reused, so the loop below finds that row and
                // the save replaces it.
                protocoloEntrega = _historicosEspelho[_linhaSelecionadaPlano].HistoricosPlanosRecompraClasseEspecieAcao[dtgAcoesAdquiridas.LinhaSelecionada].NumeroIdentificacaoPlanoRecompraClasseEspecieAcao;
                _entidadeAcoes.NumeroIdentificacaoPlanoRecompraClasseEspecieAcao = protocoloEntrega;
            }
            // A missing share list is created so that the count and Add calls below have a list to
            // work on.
            if (_historicosEspelho[_linhaSelecionadaPlano].HistoricosPlanosRecompraClasseEspecieAcao == null)
            {
                _historicosEspelho[_linhaSelecionadaPlano].HistoricosPlanosRecompraClasseEspecieAcao = new BindingList<HistoricoPlanoRecompraClasseEspecieAcaoEspelho>();
            }
            // Same numbering as for plans: for example, rows numbered 1, 2 and 3 with no row
            // selected give the new row number 4.
            for (int i = 0; i < _historicosEspelho[_linhaSelecionadaPlano].HistoricosPlanosRecompraClasseEspecieAcao.Count; i++)
            {
                HistoricoPlanoRecompraClasseEspecieAcaoEspelho item = _historicosEspelho[_linhaSelecionadaPlano].HistoricosPlanosRecompraClasseEspecieAcao[i];

                if (item.NumeroIdentificacaoPlanoRecompraClasseEspecieAcao == _entidadeAcoes.NumeroIdentificacaoPlanoRecompraClasseEspecieAcao)
                {
                    protocoloEntrega = item.NumeroIdentificacaoPlanoRecompraClasseEspecieAcao;
                    index = i;
                    sucesso = true;
                }

                if (item.NumeroIdentificacaoPlanoRecompraClasseEspecieAcao > numeroMaximoAtual)
                    numeroMaximoAtual = item.NumeroIdentificacaoPlanoRecompraClasseEspecieAcao;
            }

            // Configurar numero editado
            if (protocoloEntrega <= 0)
            {
                protocoloEntrega = numeroMaximoAtual + 1;
            }

            // The first share row of a plan is numbered 1.
            if (_historicosEspelho[_linhaSelecionadaPlano].HistoricosPlanosRecompraClasseEspecieAcao.Count <= 0)
            {
                protocoloEntrega = 1;
            }

            _entidadeAcoes.NumeroIdentificacaoPlanoRecompraClasseEspecieAcao = protocoloEntrega;

            // Atualiza o item caso encontre por protocolo ja cadastrado, caso contrario adiciona o novo
            if (_historicosEspelho[_linhaSelecionadaPlano].HistoricosPlanosRecompraClasseEspecieAcao.Count > 0 && index >= 0)
            {
                // Replaces the row in place; _entidadePlano is pointed at the plan that owns it.
                _historicosEspelho[_linhaSelecionadaPlano].HistoricosPlanosRecompraClasseEspecieAcao[index] = _entidadeAcoes;
                _entidadePlano = _historicosEspelho[_linhaSelecionadaPlano];
            }
            else
            {
                _historicosEspelho[_linhaSelecionadaPlano].HistoricosPlanosRecompraClasseEspecieAcao.Add(_entidadeAcoes);
                _entidadePlano = _historicosEspelho[_linhaSelecionadaPlano];
            }


            // Shows and selects the updated row, or the last row when one was appended.
            if (index >= 0)
            {
                this.ApresentarLinhaGridAcoes(index);
                dtgAcoesAdquiridas.SelecionarItem(index);
                _linhaSelecionadaAcoes = index;
            }
            else
            {
                this.ApresentarLinhaGridAcoes(_historicosEspelho[_linhaSelecionadaPlano].HistoricosPlanosRecompraClasseEspecieAcao.Count - 1);
                dtgAcoesAdquiridas.SelecionarItem(_historicosEspelho[_linhaSelecionadaPlano].HistoricosPlanosRecompraClasseEspecieAcao.Count - 1);
                _linhaSelecionadaAcoes = _historicosEspelho[_linhaSelecionadaPlano].HistoricosPlanosRecompraClasseEspecieAcao.Count - 1;
            }
            // Rebinding makes the grid show the changed list.
            this.dtgAcoesAdquiridas.DataGridDataSource = _entidadePlano.HistoricosPlanosRecompraClasseEspecieAcao;

            // The manager gets the whole list converted back to entities after each share save.
            _gerenciador.AtribuirListaHistorico(RetornarParaEntidadePadrao(_historicosEspelho));

            HouveAlteracao = true;
            _registroEmEdicaoAcoes = false;
            // Cleared at the end, so later row selections clear the share fields again.
            _clickBotaoAcoes = false;
        }

        /// <summary>
        /// Captura as informações colocadas pelo usuário na tela de ações
        /// </summary>
        /// <returns>Entidade preenchida</returns>
        private HistoricoPlanoRecompraClasseEspecieAcaoEspelho ObterEntidadeTelaAcoes()
        {

            HistoricoPlanoRecompraClasseEspecieAcaoEspelho entidade = new HistoricoPlanoRecompraClasseEspecieAcaoEspelho();

            // Writes through entidade.HistoricoPlanoRecompra.Documento, so a new Espelho must
            // already hold both objects.
            entidade.HistoricoPlanoRecompra.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
            entidade.HistoricoPlanoRecompra.NumeroIdentificacaoPlanoRecompra = _entidadePlano.NumeroIdentificacaoPlanoRecompra;
            entidade.CodigoEspecieAcaoAdquirida = ObterValorComboCodigoDominioTela(cboEspecieAcoesAdquiridas);
            entidade.DescricaoEspecieAcaoAdquirida = ObterValorComboDescricaoDominioTela(cboEspecieAcoesAdquiridas);
            entidade.CodigoClasseAcaoAdquirida = ObterValorComboCodigoDominioTela(cboClasseAcoesAdquiridas);

            // The class description is filled only when the species code is not 1, as in
            // TraduzirEntidadeEspelho.
            if (entidade.CodigoEspecieAcaoAdquirida != 1)
            {
                entidade.DescricaoClasseAcaoAdquirida = ObterValorComboDescricaoDominioTela(cboClasseAcoesAdquiridas);
            }

            // The quantity is parsed and then formatted with grouping. RetornarParaEntidadePadrao
            // removes '.' before long.Parse, so the round trip needs '.' to be the current
            // culture's group separator.
            entidade.QuantidadeAcoesPrevista = ObterValorLongTela(mtxtQuantidadeAcoesPrevistas).ToString("#,##0");
            entidade.PercentualAcoesCirculacaoPrevista = ObterValorDecimalTela(mtxtPercentualAcoesCirculacaoPrevistas).ToString("#,##0.000000");
            entidade.QuantidadeAcoesAdquirida = ObterValorLongTela(mtxtQuantidadeAcoesAdquiridas).ToString("#,##0");
            entidade.PrecoMedioPonderadoAdquirida = ObterValorDecimalTela(mtxtPrecoMedioPonderadoAdquiridas).ToString("#,##0.00");
            entidade.CodigoEscalaCotacao = ObterValorComboCodigoDominioTela(cboFatorCotacao);
            entidade.DescricaoEscalaCotacao = ObterValorComboDescricaoDominioTela(cboFatorCotacao);
            entidade.PercentualAcoesCirculacaoAdquirida = ObterValorDecimalTela(mtxtPercentualAcoesCirculacaoAdquiridas).ToString("#,##0.000000");

            return entidade;

        }

        /// <summary>
        /// Ober o código do item selecionado na combo
        /// </summary>
        /// <param name="combo">Nome do campo na tela</param>
        /// <returns>Valor do campo da tela</returns>
        private int ObterValorComboCodigoDominioTela(ComboBoxPadrao combo)
        {
            // Returns 0 when nothing is selected, the same value the blank class entry carries.
            int valor = 0;

            if (combo != null && combo.SelectedIndex >= 0)
            {
                valor = ((DetalheDominio)combo.SelectedItem).Dominio.CodigoOpcao;
            }

            return valor;
        }

        /// <summary>
        /// Ober a descrição do item selecionado na combo
        /// </summary>
        /// <param name="combo">Nome do campo na tela</param>
        /// <returns>Valor do campo da tela</returns>
        private string ObterValorComboDescricaoDominioTela(ComboBoxPadrao combo)
        {
            // Returns an empty string when nothing is selected, so the Espelho gets no
            // description.
            string valor = string.Empty;

            if (combo != null && combo.SelectedIndex >= 0)
            {
                valor = ((DetalheDominio)combo.SelectedItem).DescricaoOpcaoDominio;
            }

            return valor;
        }


        /// <summary>
        /// Ober o valor da tela e converte para long
        /// </summary>
        /// <param name="textBox">Nome do campo na tela</param>
        /// <returns>Valor do campo da tela</returns>
        private long ObterValorLongTela(TextBoxPadrao textBox)
        {
            // With a culture that groups with '.', "1.500" gives 1500, while "12,5" fails and
            // gives 0.
            long valor = 0;

            if (textBox != null && !String.IsNullOrEmpty(textBox.Text.Trim()))
            {
                // NumberStyles.Integer allows surrounding spaces and a leading sign; group
                // separators are also allowed. Rejected text comes back as 0.
                long.TryParse(textBox.Text, System.Globalization.NumberStyles.Integer | System.Globalization.NumberStyles.AllowThousands, Idioma.Cultura, out valor);
            }

            return valor;
        }

        /// <summary>
        /// Evento que ocorre quando uma linha do grid de ações de plano de recompra é selecionada.
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void dtgAcoesAdquiridas_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // The share row is refreshed first, and field locking is applied after it.
            GridSelecionarLinhaAcoes(e.Row.Index);
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }

        /// <summary>
        /// Configurar itens da grid de ações de plano de recompra
        /// </summary>
        /// <param name="linha">Linha do grid selecionada</param>
        private void GridSelecionarLinhaAcoes(int linha)
        {
            // With no plan selected, only the row index is stored and the manager's indices stay
            // as they were.
            _gerenciador.CarregamentoInicial = true;
            _linhaSelecionadaAcoes = linha;

            if (_linhaSelecionadaPlano != -1)
            {
                if (linha >= 0 && _historicosEspelho.Count > 0 && _historicosEspelho[_linhaSelecionadaPlano].HistoricosPlanosRecompraClasseEspecieAcao.Count > 0)
                {

                    LimparControlesAcoes();
                    ApresentarLinhaGridAcoes(linha);
                    // Uses the index ApresentarLinhaGridAcoes actually settled on, such as 0 when
                    // the requested row was out of range.
                    linha = _linhaSelecionadaAcoes;
                }

                _gerenciador.AtribuirIndexPlano(_linhaSelecionadaPlano);
                _gerenciador.AtribuirIndexAcoes(linha);
            }

            _gerenciador.CarregamentoInicial = false;

        }

        /// <summary>
        /// Evento que ocorre quando o botão de Salvar da tela Plano de Recompra é pressionado.
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Argumento de evento.</param>
        private void bttSalvar_Click(object sender, EventArgs e)
        {
            // Pushes the current list to the manager, raises the change flag so Salvar calls the
            // manager, then rebuilds the manager and the grids from stored data. Any exception
            // shows its message as a translated literal key.
            try
            {
                ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                 // Converting here means edits made since the last grid save or delete are also
                 // sent.
                 _gerenciador.AtribuirListaHistorico(RetornarParaEntidadePadrao(_historicosEspelho));
                 _gerenciador.HouveAlteracao = true;
                Salvar();
                // After saving, a new manager reloads the stored plans and replaces the Espelho
                // list, so the grids show what was saved.
                InicializarObjetos();
                CarregarDadosGridPlano();
                CarregarDadosGridAcoes();

                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
            catch (Exception erro)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(erro.Message).DescricaoLiteral, erro);
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
        }

        /// <summary>
        /// Reverses TraduzirEntidadeEspelho. Display strings are parsed back to dates and numbers
        /// under the current culture, and descriptions are looked up again from the codes instead
        /// of taken from the display text.
        /// </summary>
        private List<Entidades.HistoricoPlanoRecompra> RetornarParaEntidadePadrao(BindingList<HistoricoPlanoRecompraEspelho> entidadeEspelho)
        {
            List<HistoricoPlanoRecompra> historico = new List<HistoricoPlanoRecompra>();
            HistoricoPlanoRecompra historicoPlanoRecompra = null;
            HistoricoPlanoRecompraClasseEspecieAcao historicoAcao = null;

            foreach (HistoricoPlanoRecompraEspelho historicoEspelho in entidadeEspelho)
            {
                historicoPlanoRecompra = new HistoricoPlanoRecompra();
                historicoPlanoRecompra.NumeroIdentificacaoPlanoRecompra = historicoEspelho.NumeroIdentificacaoPlanoRecompra;

                // Empty date strings leave the entity's date at whatever its constructor set.
                if (!string.IsNullOrEmpty(historicoEspelho.DataDeliberacao))
                {
                    historicoPlanoRecompra.DataDeliberacao = Convert.ToDateTime(historicoEspelho.DataDeliberacao);
                }

                if (!string.IsNullOrEmpty(historicoEspelho.DataInicialPeriodoRecompraAprovado))
                {
                    historicoPlanoRecompra.DataInicialPeriodoRecompraAprovado = Convert.ToDateTime(historicoEspelho.DataInicialPeriodoRecompraAprovado);
                }

                if (!string.IsNullOrEmpty(historicoEspelho.DataFinalPeriodoRecompraAprovado))
                {
                    historicoPlanoRecompra.DataFinalPeriodoRecompraAprovado = Convert.ToDateTime(historicoEspelho.DataFinalPeriodoRecompraAprovado);
                }

                // Parsed with the current culture, so it reads the text TraduzirEntidadeEspelho or
                // ObterEntidadeTelaPlano formatted under that same culture.
                historicoPlanoRecompra.ReservaLucrosParaRecompraAprovado =  Convert.ToDecimal(historicoEspelho.ReservaLucrosParaRecompraAprovado);
                historicoPlanoRecompra.CaracteristicasImportantesAprovado = historicoEspelho.CaracteristicasImportantesAprovado;

                // A plan with no share list gets an empty list, and it is stored back on the
                // Espelho itself.
                if (historicoEspelho.HistoricosPlanosRecompraClasseEspecieAcao == null)
                {
                    historicoEspelho.HistoricosPlanosRecompraClasseEspecieAcao = new BindingList<HistoricoPlanoRecompraClasseEspecieAcaoEspelho>();
                }

                foreach (HistoricoPlanoRecompraClasseEspecieAcaoEspelho historicoAcaoEspelho in historicoEspelho.HistoricosPlanosRecompraClasseEspecieAcao)
                {
                    historicoAcao = new HistoricoPlanoRecompraClasseEspecieAcao();
                    // Writes through historicoAcao.HistoricoPlanoRecompra, so a new entity must
                    // already hold that object.
                    historicoAcao.HistoricoPlanoRecompra.NumeroIdentificacaoPlanoRecompra = historicoEspelho.NumeroIdentificacaoPlanoRecompra;
                    historicoAcao.NumeroIdentificacaoPlanoRecompraClasseEspecieAcao = historicoAcaoEspelho.NumeroIdentificacaoPlanoRecompraClasseEspecieAcao;
                    historicoAcao.CodigoEspecieAcaoAdquirida = historicoAcaoEspelho.CodigoEspecieAcaoAdquirida;
                    historicoAcao.DescricaoEspecieAcaoAdquirida = _gerenciador.SelecionarEspecieAcoes(historicoAcaoEspelho.CodigoEspecieAcaoAdquirida);
                    historicoAcao.CodigoClasseAcaoAdquirida = historicoAcaoEspelho.CodigoClasseAcaoAdquirida;

                    if (historicoAcao.CodigoEspecieAcaoAdquirida != 1)
                    {
                        historicoAcao.DescricaoClasseAcaoAdquirida = _gerenciador.SelecionarClasseAcoes(historicoAcaoEspelho.CodigoClasseAcaoAdquirida);
                    }

                    // Removes '.' before parsing, so "1.500.000" gives 1500000; text grouped with
                    // another character does not parse and throws.
                    historicoAcao.QuantidadeAcoesPrevista = long.Parse(historicoAcaoEspelho.QuantidadeAcoesPrevista.Replace(".", ""));
                    historicoAcao.PercentualAcoesCirculacaoPrevista = Convert.ToDecimal(historicoAcaoEspelho.PercentualAcoesCirculacaoPrevista);
                    historicoAcao.QuantidadeAcoesAdquirida = long.Parse(historicoAcaoEspelho.QuantidadeAcoesAdquirida.Replace(".", ""));
                    historicoAcao.PrecoMedioPonderadoAdquirida = Convert.ToDecimal(historicoAcaoEspelho.PrecoMedioPonderadoAdquirida);
                    historicoAcao.CodigoEscalaCotacao = historicoAcaoEspelho.CodigoEscalaCotacao;
                    historicoAcao.DescricaoEscalaCotacao = _gerenciador.SelecionarFatorCotacao(historicoAcaoEspelho.CodigoEscalaCotacao);
                    historicoAcao.PercentualAcoesCirculacaoAdquirida = Convert.ToDecimal(historicoAcaoEspelho.PercentualAcoesCirculacaoAdquirida);

                    // Adds to the plan entity's own share list, which must already exist on a new
                    // HistoricoPlanoRecompra.
                    historicoPlanoRecompra.HistoricosPlanosRecompraClasseEspecieAcao.Add(historicoAcao);
                }

                historico.Add(historicoPlanoRecompra);
            }
            return historico;
        }


        /// <summary>
        /// Once the form is visible, both grids leave loading mode, whatever state setup left them
        /// in.
        /// </summary>
        private void FormularioPlanoRecompraNovo_Shown(object sender, EventArgs e)
        {
            dtgPlanoRecompra.EstaCarregando = false;  
            dtgAcoesAdquiridas.EstaCarregando = false;
        }

        #region IFormulario Members

        /// <summary>
        /// Salva os dados na tela
        /// </summary>
        public void Salvar()
        {
            // Does nothing when no change is flagged. Otherwise it saves through the manager and
            // rebinds both grids to the current list.
            if (HouveAlteracao)
            {
                _gerenciador.Salvar();
                CarregarDadosGridPlano();
                CarregarDadosGridAcoes();
            }
        }

        public void Excluir()
        {
        }

        /// <summary>
        /// Limpa os campos das telas
        /// </summary>
        public void Limpar()
        {
            // Clears every field and the manager's indices, then the error state.
            LimparControles();

            _possuiErros = false;
            ProvedorErro.Clear();
        }

        /// <summary>
        /// Valida campos
        /// </summary>
        public void Validar()
        {
            // Runs only when plans exist. The form's Validate raises validation for the control
            // losing focus, so its Validated handler can push an edit that has not reached the
            // manager yet.
            if (_historicosEspelho.Count>0)
            {
                this.Validate();
            }
        }

        #endregion
    }
}
