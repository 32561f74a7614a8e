namespace Torvazo.Formularios.Apresentacao.Formularios
{
    using Torvazo.Formularios.Apresentacao.Controles;
    using Torvazo.Formularios.Apresentacao.Interface;
    using Torvazo.Formularios.Entidades;
    using Torvazo.Formularios.Excecoes;
    using Torvazo.Formularios.Gerenciador;
    using Torvazo.Formularios.Negocios;
    using MetroFramework;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class FormularioPolíticaNegociacaoValoresMobiliarios : FormularioBase, IFormulario
    {
        #region Atributos privados
        private NegociacaoValoresImobiliariosGerenciador _negociacaoValoresImobiliariosGerenciador;                 //Classe de comunicação com a camada de negócio.
        private NegociacaoValoresImobiliarios _negociacaoValoresImobiliarios;                                       //Objeto de negociação.
        private NegociacaoValoresImobiliariosPessoasVinculadas _negociacaoValoresImobiliariosPessoasVinculadas;     //Objeto de um registro do grid.
        private Boolean _loading;                                                                                   //Flag que informa se está carregando para impedir que ocorram ações no evento Validate.
        private Boolean _houveAlteracao;                                                                            //Flag que informa a necessidade de se salvar algo. Quando alterado algum campo.
        private Boolean _inclusao;                                                                                  //Flag que informa e é inclusão ou alteração.
        private Int32? _indiceInclusaoGrid;                                                                         //Gerencia o índice de um novo registro inserido na grid.
        private Boolean _validacaoAtivada;                                                                          //Flag que informa se as validações dos campos estão ativas.
        private Int32 INDICE_CONTROLE_INCLUSAO = 0;                                                                 //Índice de controle para inclusão de um novo documento.
        private Boolean _exibir = true;                                                                             //Flag que informa se a pergunta de exclusão deve ser exibida.
        #endregion

        #region Dados da OT
        /// <summary>
        /// Referência para o documento selecionado no formulário principal.
        /// </summary>
        private Documento documento { get { return ((FormularioMdi)MdiParent).DocumentoSelecionado; } }
        #endregion

        #region Construtor
        public FormularioPolíticaNegociacaoValoresMobiliarios()
        {
            //Inicializa os componentes do formulário.
            InitializeComponent();

            //Sinaliza que a tela está carregando para evitar ações nos eventos de validação.
            _loading = true;

            // On by default. mtxtDataTransacao_Leave turns it off while the date is empty. The
            // date field's own Validated handler does not consult this flag.
            _validacaoAtivada = true;

            // Keeps the literals in step with a change of language while the form is open.
            LiteralGerenciador.IdiomaAlterado += LiteralGerenciador_IdiomaAlterado;
        }
        #endregion

        #region Métodos privados
        /// <summary>
        /// Evento disparado na carga da tela.
        /// Responsável por carregar todos os acessos iniciais.
        /// </summary>
        private void FormularioPolíticaNegociacaoValoresMobiliariosNovo_Load(object sender, EventArgs e)
        {
            // Keeps the deletion question in mtxtDataTransacao_Leave from showing until the user
            // enters the date field while it holds a date (see mtxtDataTransacao_Enter).
            _exibir = false;
            // Set before CarregarTela so grid events raised while the rows are bound are ignored.
            // Cleared in the Shown handler.
            dgvPessoasVinculadas.EstaCarregando = true;
            CarregarTela();

            // Runs after CarregarTela, so it acts on fields that already hold their loaded values.
            DesabilitarCamposDocumentoEntregue(documento.ProtocoloEntrega);
        }

        /// <summary>
        /// Evento disparado ao fim da carga da tela.
        /// </summary>
        private void FormularioPolíticaNegociacaoValoresMobiliariosNovo_Shown(object sender, EventArgs e)
        {
            // Loading ends here rather than at the end of Load, so the Validated and Leave
            // handlers and the grid stay inert until the form is on screen.
            dgvPessoasVinculadas.EstaCarregando = false;
            _loading = false;
            mtxtDataTransacao.Select();
        }

        /// <summary>
        /// Função Responsável por acessar o método responsável por obter os dados da Negociação e carregar dados do formulário.
        /// </summary>
        private void CarregarTela()
        {
            _houveAlteracao = false;

            _negociacaoValoresImobiliariosGerenciador = new NegociacaoValoresImobiliariosGerenciador(documento);

            // Must run before ObtemDadosNegociacao, since it blanks txtOrgaoResp and PopularCampos
            // fills it afterwards. In the other order the loaded value would be wiped.
            VerificaExibicaoCampoOrgaoResponsavel();

            // Must run before ObtemDadosNegociacao, because ConfigurarGrid copies the translated
            // text of lblNomeParteRelacionada into the grid column header.
            ConfigurarApresentacao();

            ObtemDadosNegociacao();

            PopularCamposGridSelecionado();

            //Limpar indice de inclusão
            _indiceInclusaoGrid = -1;

            // Also makes the first row current, so a grid save right after loading edits that row
            // instead of adding one.
            if (_negociacaoValoresImobiliariosGerenciador.ListaGridCorrente.Count > 0)
            {
                _negociacaoValoresImobiliariosPessoasVinculadas = _negociacaoValoresImobiliariosGerenciador.ListaGridCorrente[0];
                SelecionarItemGrid(_negociacaoValoresImobiliariosPessoasVinculadas);
            }
        }

        /// <summary>
        /// Verifica se a OT pertence a Exercicio Social menor que 2017
        /// e oculta o campo Orgão Responsável, caso verdade, caso contrario, exibe o campo.
        /// </summary>
        private void VerificaExibicaoCampoOrgaoResponsavel()
        {
            DatasExerciciosSociaisGerenciador dataExercicio = new DatasExerciciosSociaisGerenciador(Convert.ToInt32(documento.NumeroSequencialDocumento));
            dataExercicio.ListarDatas();

            // For a last fiscal year starting before 2017 the field is hidden. A hidden field is
            // left out of CamposTelaVazios and never marks a change, and saving then sends its
            // empty text.
            if (dataExercicio.RetornarDataInicioExSoUltimo().Year < 2017)
            {
                lblOrgaoResp.Visible = false;
                txtOrgaoResp.Visible = false;
                txtOrgaoResp.Text = "";
            }
            else
            {
                lblOrgaoResp.Visible = true;
                txtOrgaoResp.Visible = true;
                txtOrgaoResp.Text = "";
            }
        }

        /// <summary>
        /// Função Responsável por carregar os campos da grid ao selecionar um item
        /// </summary>
        private void PopularCamposGridSelecionado()
        {
				if (_negociacaoValoresImobiliariosGerenciador.ListaGridCorrente.Count != 0)
				{
					txtCargoFuncoes.Text = _negociacaoValoresImobiliariosGerenciador.ListaGridCorrente[0].CargoFuncaoPessoaVinculada;
				}
				else
				{
					_indiceInclusaoGrid = -1;
				}
        }

        /// <summary>
        /// Função Responsável por obter os dados da Negociação de valores mobiliários.
        /// </summary>
        private void ObtemDadosNegociacao()
        {
            ConfigurarGrid();

            _negociacaoValoresImobiliarios = _negociacaoValoresImobiliariosGerenciador.ObterPrimeiroRegistro(true);

            if (_negociacaoValoresImobiliarios != null)
            {
                PopularCampos(_negociacaoValoresImobiliarios);
                // _inclusao tells SalvarInformacoes whether to insert a new policy or update the
                // loaded one.
                _inclusao = false;

                // Without a list, the empty BindingList set by ConfigurarGrid stays bound.
                if (_negociacaoValoresImobiliarios.LsNegociacaoValoresImobiliariosPessoasVinculadas != null)
                {
                    ObterGrid();
                }
            }
            else
            {
                _indiceInclusaoGrid = -1;
                LimparCamposTela();
                _inclusao = true;
            }
        }

        /// <summary>
        /// Método que limpa os campos da tela de política de negociação.
        /// </summary>
        private void LimparCamposTela()
        {
            mtxtDataTransacao.Text = string.Empty;
            txtCargoFuncoes.Text = string.Empty;
            txtRelacao.Text = string.Empty;
            txtPrincipaisCaracteristicas.Text = string.Empty;
            txtOrgaoResp.Text = string.Empty;
        }

        /// <summary>
        /// Função responsável por obter os dados do grid de Negociação de valores Mobiliários.
        /// </summary>
        private void ObterGrid()
        {
            IList<NegociacaoValoresImobiliariosPessoasVinculadas> iLista = _negociacaoValoresImobiliariosGerenciador.ListaGridCorrente;
            // The BindingList wraps the manager's list rather than copying it. ObterGrid is called
            // again after every grid change to rebind.
            BindingList<NegociacaoValoresImobiliariosPessoasVinculadas> lsNegociacao
                = new BindingList<NegociacaoValoresImobiliariosPessoasVinculadas>(iLista);
            dgvPessoasVinculadas.DataGridDataSource = lsNegociacao;
        }

        /// <summary>
        /// Método responsável por popular os campos da página com o objeto informado.
        /// </summary>
        /// <param name="_negociacaoValoresImobiliarios">Objeto de negociação.</param> 
        private void PopularCampos(NegociacaoValoresImobiliarios _negociacaoValoresImobiliarios)
        {
            // Formatted to fit the 00/00/0000 mask of the date field.
            mtxtDataTransacao.Text = _negociacaoValoresImobiliarios.DataAceitacaoPolitica.ToString("dd/MM/yyyy");
            txtPrincipaisCaracteristicas.Text = _negociacaoValoresImobiliarios.PrincipaisCaracteristicas;
            txtRelacao.Text = _negociacaoValoresImobiliarios.PeriodoVedacaoDescricaoProcedimentos;
            txtOrgaoResp.Text = _negociacaoValoresImobiliarios.OrgaoResponsavelPelaAprovacao;
        }

        /// <summary>
        /// Método responsável por configurar o grid da página.
        /// </summary>
        private void ConfigurarGrid()
        {
            // Starts from an empty source so rows from an earlier load never show while the
            // columns are set up.
            dgvPessoasVinculadas.DataGridDataSource = new BindingList<NegociacaoValoresImobiliariosPessoasVinculadas>();

            Dictionary<string, bool> dic = new Dictionary<string, bool>();
            Dictionary<string, string> dicNomes = new Dictionary<string, string>();

            // Only the role text is shown. The row number, document and policy number stay hidden.
            dic.Add("NumeroCargoFuncaoPessoaVinculada", false);
            dic.Add("Documento", false);
            dic.Add("NumeroIdentificadorNegociacaoValoresImobiliarios", false);
            dic.Add("CargoFuncaoPessoaVinculada", true);

            dicNomes.Add("CargoFuncaoPessoaVinculada", lblNomeParteRelacionada.Text);

            dgvPessoasVinculadas.AjustarVisibilidadeColunas(dic);
            dgvPessoasVinculadas.NomearColunas(dicNomes);
        }

        /// <summary>
        /// Popula os campos para a edição no grid
        /// </summary>
        private void PopularCamposGrid(NegociacaoValoresImobiliariosPessoasVinculadas _negociacaoValoresImobiliariosPessoasVinculadas)
        {
            txtCargoFuncoes.Text = _negociacaoValoresImobiliariosPessoasVinculadas.CargoFuncaoPessoaVinculada;
        }

        /// <summary>
        /// Selects pv in the grid by its position in the manager's list and makes it the current
        /// row.
        /// </summary>
        private void SelecionarItemGrid(NegociacaoValoresImobiliariosPessoasVinculadas pv)
        {
            Int32 indice = _negociacaoValoresImobiliariosGerenciador.ObterIndiceElementoGrid(pv);
            dgvPessoasVinculadas.SelecionarItem(indice);

            _negociacaoValoresImobiliariosPessoasVinculadas = pv;
        }

        /// <summary>
        /// Limpa os campos de edição do grid
        /// </summary>
        private void LimparCamposInputGrid()
        {
            txtCargoFuncoes.Text = string.Empty;
        }
           
        /// <summary>
        /// Método que obtém um POCO de NegociacaoValoresImobiliariosPessoasVinculadas dos dados da tela.
        /// </summary>
        /// <returns>NegociacaoValoresImobiliariosPessoasVinculadas</returns>
        private NegociacaoValoresImobiliariosPessoasVinculadas ObterNegociacaoValoresImobiliariosPessoasVinculadasTela()
        {
            NegociacaoValoresImobiliariosPessoasVinculadas nvypv = new NegociacaoValoresImobiliariosPessoasVinculadas();

            nvypv.Documento = documento;

            if (_negociacaoValoresImobiliarios != null)
                nvypv.NumeroIdentificadorNegociacaoValoresImobiliarios = _negociacaoValoresImobiliarios.NumeroIdentificadorNegociacaoValoresImobiliarios;
            else
                nvypv.NumeroIdentificadorNegociacaoValoresImobiliarios = obterIndiceControleDocumento();

            if (_negociacaoValoresImobiliariosPessoasVinculadas != null)
                nvypv.NumeroCargoFuncaoPessoaVinculada = _negociacaoValoresImobiliariosPessoasVinculadas.NumeroCargoFuncaoPessoaVinculada;
            else
                nvypv.NumeroCargoFuncaoPessoaVinculada = obterIndiceControleGrid().Value;

            nvypv.CargoFuncaoPessoaVinculada = txtCargoFuncoes.Text;

            return nvypv;
        }

        /// <summary>
        /// Método que obtém um POCO de NegociacaoValoresImobiliarios dos dados da tela.
        /// </summary>
        /// <returns>NegociacaoValoresImobiliarios</returns>
        private NegociacaoValoresImobiliarios ObterNegociacaoValoresImobiliariosTela()
        {
            NegociacaoValoresImobiliarios nvi = new NegociacaoValoresImobiliarios();

            // Converts with the current culture. Salvar calls mtxtDataTransacao.Validar right
            // before building this object.
            nvi.DataAceitacaoPolitica = Convert.ToDateTime(this.mtxtDataTransacao.Text);
            nvi.Documento = documento;
            nvi.PeriodoVedacaoDescricaoProcedimentos = txtRelacao.Text;
            nvi.PrincipaisCaracteristicas = txtPrincipaisCaracteristicas.Text;
            // The policy carries the manager's current grid list, so grid changes are sent
            // together with it.
            nvi.LsNegociacaoValoresImobiliariosPessoasVinculadas = _negociacaoValoresImobiliariosGerenciador.ListaGridCorrente;
            nvi.OrgaoResponsavelPelaAprovacao = txtOrgaoResp.Text;

            return nvi;
        }

        private Int32? obterIndiceControleGrid()
        {
            // Lowers the stored counter by one and returns the new value. After CarregarTela sets
            // it to -1, three rows added one after another get -2, -3 and -4, so rows added in one
            // session never share a number and always stay below zero.
            return _indiceInclusaoGrid = _indiceInclusaoGrid - 1;
        }

        private Int32 obterIndiceControleDocumento()
        {
            return INDICE_CONTROLE_INCLUSAO;
        }
        #endregion

        #region Validação
        /// <summary>
        /// Valida a data de aceitação de política informada pelo usuário.
        /// </summary>
        private void ValidarDataAceitacaoPolitica()
        {
            // Cleared first so an error from an earlier entry does not stay after a valid one. A
            // ValorInvalidoExcecao carries a literal key and is shown translated, while any other
            // exception shows its message as is.
            ProvedorErro.SetError(mtxtDataTransacao, string.Empty);
            try
            {
                _negociacaoValoresImobiliariosGerenciador.ValidarData(mtxtDataTransacao.Text);
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(mtxtDataTransacao, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(mtxtDataTransacao, exc.Message);
            }
        }

        /// <summary>
        /// Valida a principal característica informada pelo usuário.
        /// </summary>
        private void ValidarPrincipaisCaracteristicas()
        {
            ProvedorErro.SetError(txtPrincipaisCaracteristicas, string.Empty);
            try
            {
                _negociacaoValoresImobiliariosGerenciador.ValidarCamposText(txtPrincipaisCaracteristicas.Text);
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(txtPrincipaisCaracteristicas, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtPrincipaisCaracteristicas, exc.Message);
            }
        }

        /// <summary>
        /// Valida o período de vedação e descrição de proceimentos informado pelo usuário.
        /// </summary>
        private void ValidarPeriodoVedacaoDescricaoProcedimentos()
        {
            ProvedorErro.SetError(txtRelacao, string.Empty);
            try
            {
                _negociacaoValoresImobiliariosGerenciador.ValidarCamposText(txtRelacao.Text);
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(txtRelacao, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtRelacao, exc.Message);
            }
        }

        /// <summary>
        /// Valida a relação das pessoas vinculadas informada pelo usuário.
        /// </summary>
        private void ValidarCargoFuncoes()
        {
            ProvedorErro.SetError(txtCargoFuncoes, string.Empty);
            try
            {
                _negociacaoValoresImobiliariosGerenciador.ValidarCamposText(txtCargoFuncoes.Text);
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(txtCargoFuncoes, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtCargoFuncoes, exc.Message);
            }
        }

        /// <summary>
        /// Valida o grid.
        /// </summary>
        private void ValidarGrid()
        {
            ProvedorErro.SetError(dgvPessoasVinculadas, string.Empty);
            try
            {
                _negociacaoValoresImobiliariosGerenciador.ValidarGrid();
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(dgvPessoasVinculadas, LiteralTraduzida(exc.Message).DescricaoLiteral);
                // Rethrown so bttSalvar_Click stops before saving and shows the error.
                throw exc;
            }
        }
        #endregion

        #region Alterações
        /// <summary>
        /// Verifica se houve alteração na Data de aceitação de política.
        /// </summary>
        private void AlteracaoDataAceitacaoPolitica()
        {
            if (!_loading)
            {
                DateTime data;
                // When the text does not parse, data stays DateTime.MinValue. An incomplete entry
                // such as "12/  /" against a loaded date of 15/03/2020 therefore counts as a
                // change.
                DateTime.TryParse(mtxtDataTransacao.Text, out data);

                if (_negociacaoValoresImobiliarios == null || data != _negociacaoValoresImobiliarios.DataAceitacaoPolitica)
                {
                    _houveAlteracao = true;
                }
            }
        }

        /// <summary>
        /// Verifica se ouve alteração na Principal característica da negociação.
        /// </summary>
        private void AlteracaoPrincipaisCaracteristicas()
        {
            if (_negociacaoValoresImobiliarios == null || txtPrincipaisCaracteristicas.Text != _negociacaoValoresImobiliarios.PrincipaisCaracteristicas)
            {
                _houveAlteracao = true;
            }
        }

        /// <summary>
        /// Verifica se ouve alteração no período de vedação e descrição dos processedimentos da negociação.
        /// </summary>
        private void AlteracaoPeriodoVedacaoDescricaoProcedimentos()
        {
            if (_negociacaoValoresImobiliarios == null || txtRelacao.Text != _negociacaoValoresImobiliarios.PeriodoVedacaoDescricaoProcedimentos)
            {
                _houveAlteracao = true;
            }
        }

        private void ValidarOrgaoResponsavelAprovacao()
        {
            ProvedorErro.SetError(txtOrgaoResp, string.Empty);
            try
            {
                _negociacaoValoresImobiliariosGerenciador.ValidarCamposText(txtOrgaoResp.Text);
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(txtOrgaoResp, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtOrgaoResp, exc.Message);
            }
        }

        private void AlteracaoOrgaoResponsavelAprovacao()
        {
            // A hidden field never marks a change.
            if (txtOrgaoResp.Visible)
            {
                if (_negociacaoValoresImobiliarios == null || txtOrgaoResp.Text != _negociacaoValoresImobiliarios.OrgaoResponsavelPelaAprovacao)
                {
                    _houveAlteracao = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// Valida se os campos do grid estão vazios
        /// </summary>
        /// <returns></returns>
        private bool CamposTelaVazios()
        {
            // Empty means no grid rows and every visible field blank. The date mask leaves "  /
            // /" when nothing is typed, and removing the slashes and trimming turns that into an
            // empty string. A hidden txtOrgaoResp is ignored.
            return _negociacaoValoresImobiliariosGerenciador.ListaGridCorrente.Count == 0 && mtxtDataTransacao.Text.Replace("/", "").Trim() == string.Empty && txtPrincipaisCaracteristicas.Text == string.Empty && txtRelacao.Text == string.Empty && (!txtOrgaoResp.Visible || txtOrgaoResp.Text == string.Empty);
        }

        private void ValidacaoSwitch(bool ativo)
        {
            if (ativo)
            {
                _validacaoAtivada = true;
            }
            else
            {
                if (txtOrgaoResp.Visible)
                    ProvedorErro.SetError(txtOrgaoResp, string.Empty);

                ProvedorErro.SetError(txtCargoFuncoes, string.Empty);
                ProvedorErro.SetError(txtPrincipaisCaracteristicas, string.Empty);
                ProvedorErro.SetError(txtRelacao, string.Empty);

                _validacaoAtivada = false;
            }
        }

        #region Interface IFomulario
        /// <summary>
        /// Aplica as configurações de multilinguagem.
        /// </summary>
        private void ConfigurarApresentacao()
        {
            GrupoQuadroCampoGerenciador gerenModelo = new GrupoQuadroCampoGerenciador();
            IList<TituloGrupoQuadroCampo> lstRetorno = gerenModelo.ListarResources(documento.CodigoTipoDocumento, (Int32)this.documento.VersaoLiteral.NumeroVersaoLiteral, documento.NumeroVersaoGrupoQuadroCampo, Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado);

            AtualizarLiteral(lblDataAceitacao, true, lstRetorno, documento.CodigoTipoDocumento);
            AtualizarLiteral(grpPessoaVinculadas, true, lstRetorno, documento.CodigoTipoDocumento);
            AtualizarLiteral(lblNomeParteRelacionada, true, lstRetorno, documento.CodigoTipoDocumento);
            AtualizarLiteral(grpPoliticaNegociacao, true, lstRetorno, documento.CodigoTipoDocumento);
            AtualizarLiteral(lblPrincipaisCaracteristicas, true, lstRetorno, documento.CodigoTipoDocumento);
            AtualizarLiteral(lblVedacao, true, lstRetorno, documento.CodigoTipoDocumento);
            AtualizarLiteral(lblOrgaoResp, true, lstRetorno, documento.CodigoTipoDocumento);
            AtualizarLiteral(bttSalvar, true, lstRetorno, documento.CodigoTipoDocumento);
        }
        #endregion

        #region Eventos Grid
        /// <summary>
        /// Evento de alteração de seleção do grid.
        /// </summary>
        private void dgvPessoasVinculadas_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // The selected grid row index is used directly as an index into ListaGridCorrente, so
            // the grid must keep the list's order.
            _negociacaoValoresImobiliariosPessoasVinculadas = _negociacaoValoresImobiliariosGerenciador.ListaGridCorrente[dgvPessoasVinculadas.LinhaSelecionada];
            PopularCamposGrid(_negociacaoValoresImobiliariosPessoasVinculadas);
            // Selecting a row refills the input field, so the delivered-document rule is applied
            // again afterwards.
            DesabilitarCamposDocumentoEntregue(documento.ProtocoloEntrega);
        }
        #endregion

        #region Eventos Validated
        /// <summary>
        /// Evento de validação do campo TxtCargoFuncoes
        /// </summary>
        private void txtCargoFuncoes_Validated(object sender, EventArgs e)
        {
            if (!_loading && _validacaoAtivada)
            {
                ValidarCargoFuncoes();
            }
        }

        /// <summary>
        /// Evento de validação do campo txtPrincipaisCaracteristicas.
        /// </summary>
        private void txtPrincipaisCaracteristicas_Validated(object sender, EventArgs e)
        {
            if (!_loading && _validacaoAtivada)
            {
                ValidarPrincipaisCaracteristicas();
                AlteracaoPrincipaisCaracteristicas();
            }
        }
        
        /// <summary>
        /// Evento de validação do campo txtRelacao.
        /// </summary>
        private void txtRelacao_Validated(object sender, EventArgs e)
        {
            if (!_loading && _validacaoAtivada)
            {
                ValidarPeriodoVedacaoDescricaoProcedimentos();
                AlteracaoPeriodoVedacaoDescricaoProcedimentos();
            }
        }
        
        /// <summary>
        /// Evento de validação do campo mtxtDataTransacao. 
        /// </summary>
        private void mtxtDataTransacao_Validated(object sender, EventArgs e)
        {
            if (!_loading)
            {
                ValidarDataAceitacaoPolitica();
                AlteracaoDataAceitacaoPolitica();
            }
        }

        /// <summary>
        /// Evento Leave referente ao campo Data de aceitação da Política
        /// </summary>
        private void mtxtDataTransacao_Leave(object sender, EventArgs e)
        {
            if (!_loading)
            {
                //Caso a data de aceitação, seja vazia disparar mensagem indagando realmente a intenção de excluir o registro;
                if (mtxtDataTransacao.Text.Replace("/", "").Trim() == string.Empty)
                {
                    if (_exibir)
                    {
                        // Cleared before the question is shown so it is asked once. It is asked
                        // again only after the field is entered again while holding a date.
                        _exibir = false;
                        DialogResult exibirAviso = ExibirMensagens.PerguntaSimNao(this,
                                                                                  "",
                                                                                  LiteralTraduzida("DESEJA_EXCLUIR_POLITICA").DescricaoLiteral,
                                                                                  false);

                        if (exibirAviso == DialogResult.Yes)
                        {
                            // With rows in the grid the user must also confirm removing the bound
                            // persons before Excluir runs. Declining either question leaves the
                            // record as it is.
                            if (_negociacaoValoresImobiliariosGerenciador.ListaGridCorrente.Count > 0)
                            {
                                exibirAviso = ExibirMensagens.PerguntaSimNao(this,
                                                                                  "",
                                                                                  LiteralTraduzida("DESEJA_EXCLUIR_PESSOAS_VINCULADAS").DescricaoLiteral,
                                                                                  false);
                                if (exibirAviso == DialogResult.Yes)
                                {
                                    _negociacaoValoresImobiliariosGerenciador.Excluir(_negociacaoValoresImobiliarios);
                                    // Reloads from the manager so the fields, the grid and
                                    // _inclusao reflect what remains after the deletion.
                                    CarregarTela();
                                    mtxtDataTransacao.Select();
                                }
                            }
                            else
                            {
                                _negociacaoValoresImobiliariosGerenciador.Excluir(_negociacaoValoresImobiliarios);
                                CarregarTela();
                                mtxtDataTransacao.Select();
                            }
                        }
                    }

                    //Coloca a validação como falsa pois a data é vazia;
                    ValidacaoSwitch(false);
                }
                else
				{
                    // A filled date turns validation back on for the text fields.
                    ValidacaoSwitch(true);
                }
            }
        }
        #endregion

        #region Eventos de botão
        /// <summary>
        /// Evento de clique do botão excluir.
        /// </summary>
        private void dgvPessoasVinculadas_BotaoExcluirClick(object sender, EventArgs e)
        {
            Int32 indice = dgvPessoasVinculadas.LinhaAlteracao;
            NegociacaoValoresImobiliariosPessoasVinculadas elementoExcluir = _negociacaoValoresImobiliariosGerenciador.ObterElementoGrid(indice);
            _negociacaoValoresImobiliariosGerenciador.gerenciarGrid(elementoExcluir, NegociacaoValoresImobiliariosNegocios.TipoOperacaoGrid.Remover);

            ObterGrid();

            // Deleting a row always marks the form as changed, so the next save sends the grid.
            _houveAlteracao = true;

			//Caso tenha, seleciona o item anterior;
			if (dgvPessoasVinculadas.LinhaAlteracao - 1 >= 0)
			{
				NegociacaoValoresImobiliariosPessoasVinculadas pv = _negociacaoValoresImobiliariosGerenciador.ObterElementoGrid(indice - 1);

				PopularCamposGrid(pv);
				SelecionarItemGrid(pv);
			}
			else  //Caso não tenha, seta os objetos para nulo e limpa os campos;
			{
				if (_negociacaoValoresImobiliariosGerenciador.ListaGridCorrente.Count == 0)
				{
					LimparCamposInputGrid();
					_negociacaoValoresImobiliariosPessoasVinculadas = null;
				}
				else //Mesmo não tendo mais itens no grid para carregar, existen itens seleciona o primeiro dos restantes
				{
					// The first row was deleted and others remain, so the new first row is
					// selected.
					dgvPessoasVinculadas.SelecionarItem(0);
					PopularCamposGrid(_negociacaoValoresImobiliariosGerenciador.ObterElementoGrid(0));
				}
			}
        }

        /// <summary>
        /// Evento de clique do botão de Incluir.
        /// </summary>
        private void dgvPessoasVinculadas_BotaoIncluirClick(object sender, EventArgs e)
        {
            LimparCamposInputGrid();
            // With no current row, the next grid save adds a new row instead of editing one.
            _negociacaoValoresImobiliariosPessoasVinculadas = null;
        }

        /// <summary>
        /// Evento de clique do botão salvar.
        /// </summary>
        private void dgvPessoasVinculadas_BotaoSalvarClick(object sender, EventArgs e)
        {
            Boolean houveErro = false;
            
            NegociacaoValoresImobiliariosPessoasVinculadas nvypv = ObterNegociacaoValoresImobiliariosPessoasVinculadasTela();

            // A null current row means insertion. Otherwise the row being edited is replaced by
            // nvypv.
            if (_negociacaoValoresImobiliariosPessoasVinculadas == null)
            {
                try
                {
                    _negociacaoValoresImobiliariosGerenciador.gerenciarGrid(nvypv, NegociacaoValoresImobiliariosNegocios.TipoOperacaoGrid.Adicionar);
                }
                catch (Exception exc)
                {
                    ExibirMensagens.Erro(this.MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(exc.Message).DescricaoLiteral, exc);
                    houveErro = true;
                }
            }
            else
            {
                try
                {
                    _negociacaoValoresImobiliariosGerenciador.gerenciarGrid(nvypv, _negociacaoValoresImobiliariosPessoasVinculadas, NegociacaoValoresImobiliariosNegocios.TipoOperacaoGrid.Alterar);
                    dgvPessoasVinculadas.SelecionarItem(dgvPessoasVinculadas.LinhaSelecionada - 1);
                }
                catch (Exception exc)
                {
                    ExibirMensagens.Erro(this.MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(exc.Message).DescricaoLiteral, exc);
                    houveErro = true;
                }
            }

            if (!houveErro)
            {
                // The new object becomes the current row, so a further save edits it rather than
                // adding a second copy.
                _negociacaoValoresImobiliariosPessoasVinculadas = nvypv;
                ObterGrid();

                _houveAlteracao = true;
                SelecionarItemGrid(nvypv);
            }
        }

        private void bttSalvar_Click(object sender, System.EventArgs e)
        {
            try
            {
                //Caso os campos estejam preenchidos, realiza-se as validações
                _exibir = false;

                // Checks run only when something is filled. ValidarGrid rethrows, so an invalid
                // grid skips the save and lands in the catch below.
                if (!CamposTelaVazios())
                {
                    this.mtxtDataTransacao.Validar(false, false);
                    this.ValidarGrid();
                }

                ((FormularioMdi)this.MdiParent).toolStripProgressBar.Value = 0;
                ((FormularioMdi)this.MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                ((FormularioMdi)this.MdiParent).toolStripProgressBar.PerformStep();

                // With nothing changed, there is no save and no message, but the progress bar has
                // still advanced one step.
                if (_houveAlteracao)
                {
                    this.Salvar();

                    ((FormularioMdi)this.MdiParent).toolStripProgressBar.PerformStep();
                    ExibirMensagens.Informacao(this.MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                    ((FormularioMdi)this.MdiParent).toolStripProgressBar.PerformStep();
                    ((FormularioMdi)this.MdiParent).HabilitarDesabilitarControlesStatusStrip(false);

                    this.CarregarTela();

                    // Turning validation off clears the error marks left from before the reload.
                    // It is switched back on once the date field has focus.
                    ValidacaoSwitch(false);
                    mtxtDataTransacao.Select();
                    ValidacaoSwitch(true);
                }
            }
            catch (System.Exception exc)
            {
                ExibirMensagens.Erro(this.MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(exc.Message).DescricaoLiteral, exc);
            }
        }
        #endregion

        #region Dispose
        protected override void Dispose(Boolean disposing)
        {
            LiteralGerenciador.IdiomaAlterado -= LiteralGerenciador_IdiomaAlterado;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Implementação da Interface Formulário
        /// <summary>
        /// Método utilizado pelo evento de alteração de multi linguagem.
        /// </summary>
        public void LiteralGerenciador_IdiomaAlterado()
        {
            ConfigurarApresentacao();
        }
        /// <summary>
        /// Função que salva os dados da NegociacaoValoresImobiliarios.
        /// </summary>
        public void Salvar()
        {
            // Nothing happens unless a change was recorded.
            if (_houveAlteracao)
            {
                if (CamposTelaVazios())
                {
                    // The deletion question is asked only when _exibir is set. bttSalvar_Click
                    // clears it, so from that button an empty form is just reloaded.
                    if (_exibir)
                    {
                        DialogResult exibirAviso = ExibirMensagens.PerguntaSimNao(this,
                                                                                  "",
                                                                                  LiteralTraduzida("DESEJA_EXCLUIR_PESSOAS_VINCULADAS").DescricaoLiteral,
                                                                                  false);

                        //Caso sejam apagados, realiza-se a exclusão do objeto. Caso o contrario, e gerado uma exceção;
                        if (exibirAviso == DialogResult.Yes)
                        {
                            try
                            {
                                _negociacaoValoresImobiliariosGerenciador.Excluir(_negociacaoValoresImobiliarios);
                                CarregarTela();
                            }
                            catch (Exception exc)
                            {
                                ExibirMensagens.Erro(this.MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(exc.Message).DescricaoLiteral, exc);
                            }
                        }
                        else
                        {
                            // Declining keeps the record and throws, so bttSalvar_Click shows the
                            // error and skips the success message.
                            throw new Exception(LiteralTraduzida("ELEMENTO_NAO_SALVO").DescricaoLiteral);
                        }
                    }
                    else
                    {
                        CarregarTela();
                    }
                }
                else
                {
                    try
                    {
                        // Validated right before ObterNegociacaoValoresImobiliariosTela converts
                        // the text into a date.
                        this.mtxtDataTransacao.Validar(false, false);
                        _negociacaoValoresImobiliariosGerenciador.SalvarInformacoes(ObterNegociacaoValoresImobiliariosTela(), _inclusao);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Exclui os dados da NegociacaoValoresImobiliarios
        /// </summary>
        public void Excluir()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// Limpa os campos do formulário.
        /// </summary>
        public void Limpar()
        {
            throw new Exception("The method or operation is not implemented.");
        } 
        /// <summary>
        /// Realiza a validação dos campos.
        /// </summary>
        public void Validar()
        {
            // Raises Validating and Validated for the control that has focus, which runs the
            // matching handler in this form.
            this.Validate();
        }
        /// <summary>
        /// Indica se houveram alterações na negociação.
        /// </summary>
        public Boolean HouveAlteracao
        {
            get { return _houveAlteracao; }
        }
        #endregion

        /// <summary>
        /// Evento de entrada do campo de data de aceitação de política.
        /// </summary>
        private void mtxtDataTransacao_Enter(object sender, EventArgs e)
        {
            //Caso ouver texto preenchido no campo de data de aceitação de política, o método de exclusão
            //funcionará com normalidade;
            string data = mtxtDataTransacao.Text.Replace("/", "").Trim();

            // Arms the deletion question only when the field already holds a date, so leaving a
            // date that was blank all along asks nothing.
            if (!string.IsNullOrEmpty(data))
            {
                _exibir = true;
            }
        }

        private void txtOrgaoResp_Validated(object sender, EventArgs e)
        {
            if (!_loading && _validacaoAtivada)
            {
                ValidarOrgaoResponsavelAprovacao();
                AlteracaoOrgaoResponsavelAprovacao();
            }
        }
    }
}
