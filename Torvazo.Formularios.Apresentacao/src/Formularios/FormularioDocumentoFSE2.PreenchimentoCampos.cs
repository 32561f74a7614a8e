/*
 * Loads one document's data into the form, keeps the edit controls for one selected row of
 * emission and series pairs in step with that row, and saves the document. Translated texts are
 * applied in two steps: CarregarControlePorLiteral queues control and key pairs in _controles and
 * _controlePorLiterais, and CarregarLiterais later writes the resolved texts back by control name.
 * The three combo handlers pass the chosen codes to _documentoGerenciador and report failures
 * through ProvedorErro and _mensagemErro. btnSalvar_Click reads those same errors before it saves,
 * can run a web error check, refreshes the parent window and closes the form. The flags
 * _estaCarregando, _houveAlteracao and _houveAlteracaoEscalaMoeda are shared by the handlers and
 * the save path.
 */
namespace Torvazo.Formularios.Apresentacao.Formularios
{
    using System;
    using System.Configuration;
    using System.Linq;
    using System.Windows.Forms;
    using Torvazo.Formularios.Apresentacao.Controles;
    using Torvazo.Formularios.Apresentacao.Interface;
    using Torvazo.Formularios.Entidades;
    using Torvazo.Formularios.Excecoes;
    using Torvazo.Formularios.Gerenciador;
    using Torvazo.Formularios.Negocios;
    using MetroFramework.Controls;

    public partial class FormularioDocumentoFSE2 : FormularioBase, IFormulario
    {
        /// <summary>
        /// Copies the row whose index is in _linhaSelecionada into the edit controls, where -1
        /// means no row is selected. With no row, every box is emptied and pairs 1 to 9 are hidden.
        /// With a row, pair n (1 to 9) is shown only when Emissoes[n] is not empty. For example,
        /// Emissoes = {"A","B","",...} shows pairs 0 and 1 and hides pairs 2 to 9. This method
        /// never changes the visibility of pair 0.
        /// </summary>
        public void PopularCamposGrid()
        {
            // A new instance is assigned on every call, so with no selection the field no longer
            // points at an earlier row's entity.
            _entidadeEspelhoValoresMobiliariosFSE = new EntidadeEspelhoValorMobiliarioSecuritizadora();

            if (_linhaSelecionada == -1)
            {
                cmbValorMobiliario.SelectedIndex = -1;
                cmbRegimeFiduciario.SelectedIndex = -1;
                txtSerie_0.Text = string.Empty;
                txtEmissao_0.Text = string.Empty;
                txtSerie_1.Text = string.Empty;
                txtEmissao_1.Text = string.Empty;
                txtSerie_2.Text = string.Empty;
                txtEmissao_2.Text = string.Empty;
                txtSerie_3.Text = string.Empty;
                txtEmissao_3.Text = string.Empty;
                txtSerie_4.Text = string.Empty;
                txtEmissao_4.Text = string.Empty;
                txtSerie_5.Text = string.Empty;
                txtEmissao_5.Text = string.Empty;
                txtSerie_6.Text = string.Empty;
                txtEmissao_6.Text = string.Empty;
                txtSerie_7.Text = string.Empty;
                txtEmissao_7.Text = string.Empty;
                txtSerie_8.Text = string.Empty;
                txtEmissao_8.Text = string.Empty;
                txtSerie_9.Text = string.Empty;
                txtEmissao_9.Text = string.Empty;
                // Only pairs 1 to 9 are hidden, so pair 0 stays available as the first input row.
                txtEmissao_1.Visible = false;
                txtSerie_1.Visible = false;
                txtEmissao_2.Visible = false;
                txtSerie_2.Visible = false;
                txtEmissao_3.Visible = false;
                txtSerie_3.Visible = false;
                txtEmissao_4.Visible = false;
                txtSerie_4.Visible = false;
                txtEmissao_5.Visible = false;
                txtSerie_5.Visible = false;
                txtEmissao_6.Visible = false;
                txtSerie_6.Visible = false;
                txtEmissao_7.Visible = false;
                txtSerie_7.Visible = false;
                txtEmissao_8.Visible = false;
                txtSerie_8.Visible = false;
                txtEmissao_9.Visible = false;
                txtSerie_9.Visible = false;
            }
            else
            {
                // The index must lie inside _listaValoresMobiliariosFSE, and Emissoes and Series
                // must each hold at least ten entries, or the reads below throw.
                _entidadeEspelhoValoresMobiliariosFSE = _listaValoresMobiliariosFSE[_linhaSelecionada];
                SelecionarItemCombo(cmbValorMobiliario, _entidadeEspelhoValoresMobiliariosFSE.ValorMobiliarioSecuritizadora.CodigoTipoValorMobiliario);
                SelecionarItemCombo(cmbRegimeFiduciario,
                    _entidadeEspelhoValoresMobiliariosFSE.ValorMobiliarioSecuritizadora.IndicadorInstituicaoRegimeFiduciario);

                txtEmissao_0.Text = _entidadeEspelhoValoresMobiliariosFSE.Emissoes[0];
                txtSerie_0.Text = _entidadeEspelhoValoresMobiliariosFSE.Series[0];
                txtEmissao_1.Text = _entidadeEspelhoValoresMobiliariosFSE.Emissoes[1];
                txtSerie_1.Text = _entidadeEspelhoValoresMobiliariosFSE.Series[1];
                // Visibility depends on the emission alone. A pair with a series but an empty
                // emission still gets its text but is hidden.
                if (!string.IsNullOrEmpty(_entidadeEspelhoValoresMobiliariosFSE.Emissoes[1]))
                {
                    txtEmissao_1.Visible = true;
                    txtSerie_1.Visible = true;
                }
                else
                {
                    txtEmissao_1.Visible = false;
                    txtSerie_1.Visible = false;
                }

                txtEmissao_2.Text = _entidadeEspelhoValoresMobiliariosFSE.Emissoes[2];
                txtSerie_2.Text = _entidadeEspelhoValoresMobiliariosFSE.Series[2];
                if (!string.IsNullOrEmpty(_entidadeEspelhoValoresMobiliariosFSE.Emissoes[2]))
                {
                    txtEmissao_2.Visible = true;
                    txtSerie_2.Visible = true;
                }
                else
                {
                    txtEmissao_2.Visible = false;
                    txtSerie_2.Visible = false;
                }

                txtEmissao_3.Text = _entidadeEspelhoValoresMobiliariosFSE.Emissoes[3];
                txtSerie_3.Text = _entidadeEspelhoValoresMobiliariosFSE.Series[3];
                if (!string.IsNullOrEmpty(_entidadeEspelhoValoresMobiliariosFSE.Emissoes[3]))
                {
                    txtEmissao_3.Visible = true;
                    txtSerie_3.Visible = true;
                }
                else
                {
                    txtEmissao_3.Visible = false;
                    txtSerie_3.Visible = false;
                }

                txtEmissao_4.Text = _entidadeEspelhoValoresMobiliariosFSE.Emissoes[4];
                txtSerie_4.Text = _entidadeEspelhoValoresMobiliariosFSE.Series[4];
                if (!string.IsNullOrEmpty(_entidadeEspelhoValoresMobiliariosFSE.Emissoes[4]))
                {
                    txtEmissao_4.Visible = true;
                    txtSerie_4.Visible = true;
                }
                else
                {
                    txtEmissao_4.Visible = false;
                    txtSerie_4.Visible = false;
                }

                txtEmissao_5.Text = _entidadeEspelhoValoresMobiliariosFSE.Emissoes[5];
                txtSerie_5.Text = _entidadeEspelhoValoresMobiliariosFSE.Series[5];
                if (!string.IsNullOrEmpty(_entidadeEspelhoValoresMobiliariosFSE.Emissoes[5]))
                {
                    txtEmissao_5.Visible = true;
                    txtSerie_5.Visible = true;
                }
                else
                {
                    txtEmissao_5.Visible = false;
                    txtSerie_5.Visible = false;
                }

                txtEmissao_6.Text = _entidadeEspelhoValoresMobiliariosFSE.Emissoes[6];
                txtSerie_6.Text = _entidadeEspelhoValoresMobiliariosFSE.Series[6];
                if (!string.IsNullOrEmpty(_entidadeEspelhoValoresMobiliariosFSE.Emissoes[6]))
                {
                    txtEmissao_6.Visible = true;
                    txtSerie_6.Visible = true;
                }
                else
                {
                    txtEmissao_6.Visible = false;
                    txtSerie_6.Visible = false;
                }

                txtEmissao_7.Text = _entidadeEspelhoValoresMobiliariosFSE.Emissoes[7];
                txtSerie_7.Text = _entidadeEspelhoValoresMobiliariosFSE.Series[7];
                if (!string.IsNullOrEmpty(_entidadeEspelhoValoresMobiliariosFSE.Emissoes[7]))
                {
                    txtEmissao_7.Visible = true;
                    txtSerie_7.Visible = true;
                }
                else
                {
                    txtEmissao_7.Visible = false;
                    txtSerie_7.Visible = false;
                }

                txtEmissao_8.Text = _entidadeEspelhoValoresMobiliariosFSE.Emissoes[8];
                txtSerie_8.Text = _entidadeEspelhoValoresMobiliariosFSE.Series[8];
                if (!string.IsNullOrEmpty(_entidadeEspelhoValoresMobiliariosFSE.Emissoes[8]))
                {
                    txtEmissao_8.Visible = true;
                    txtSerie_8.Visible = true;
                }
                else
                {
                    txtEmissao_8.Visible = false;
                    txtSerie_8.Visible = false;
                }

                txtEmissao_9.Text = _entidadeEspelhoValoresMobiliariosFSE.Emissoes[9];
                txtSerie_9.Text = _entidadeEspelhoValoresMobiliariosFSE.Series[9];
                if (!string.IsNullOrEmpty(_entidadeEspelhoValoresMobiliariosFSE.Emissoes[9]))
                {
                    txtEmissao_9.Visible = true;
                    txtSerie_9.Visible = true;
                }
                else
                {
                    txtEmissao_9.Visible = false;
                    txtSerie_9.Visible = false;
                }
            }

            // Runs for both branches: once a delivery protocol number exists, the trust regime
            // combo is disabled. This method never enables it again.
            if (!string.IsNullOrEmpty(_documentoGerenciador.RetornarNumeroProtocoloEntrega()))
            {
                cmbRegimeFiduciario.Enabled = false;
            }
        }

        /// <summary>
        /// Runs a chain of guards, and each one returns early with the form left open. The guards
        /// are: at least one row, no pending combo error, valid dates, some change, and the user's
        /// confirmations. Only a save that ends without an exception closes the form.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // erro becomes true only in the outer catch, and the finally block reads it. codigoLog
            // is filled by VerificarWeb and passed to the validation dialog.
            bool erro = false;
            long codigoLog = 0;

            // With no rows, the second tab is shown and focus moves to cmbValorMobiliario so a row
            // can be added. Nothing is saved.
            if (_listaValoresMobiliariosFSE.Count == 0)
            {
                tabFSE.SelectedIndex = 1;
                tabPage2.Select();
                cmbValorMobiliario.Focus();
                return;
            }

            // A currency or scale value that was rejected still shows its error beside the combo.
            if (!string.IsNullOrEmpty(ProvedorErro.GetError(cmbMoeda)) ||
                !string.IsNullOrEmpty(ProvedorErro.GetError(cmbEscalaMoeda)) ||
                !string.IsNullOrEmpty(ProvedorErro.GetError(cmbEscalaQuantidade)))
            {
                tabFSE.SelectedIndex = 0;
                tabPage1.Select();
                return;
            }

            // Cleared so that the check after the four date handlers reflects only this attempt.
            // Combo errors were already checked through ProvedorErro above.
            _mensagemErro = string.Empty;

            // Calling the Leave handlers directly re-runs the date checks even when the cursor
            // never left a date box, for example when save is clicked while typing in one.
            mtxtDataInicioExSo_Leave(mtxtDataInicioExSo, EventArgs.Empty);
            mtxtDataTerminoExSo_Leave(mtxtDataTerminoExSo, EventArgs.Empty);
            mtxtDataInicioTrimestre_Leave(mtxtDataInicioTrimestre, EventArgs.Empty);
            mtxtDataTerminoTrimestre_Leave(mtxtDataTerminoTrimestre, EventArgs.Empty);

            if (!string.IsNullOrEmpty(_mensagemErro))
            {
                tabFSE.SelectedIndex = 0;
                tabPage1.Select();
                return;
            }

            // The save is skipped only when both the form flag and the value manager's flag are
            // false. A change to the header or to the rows is enough to continue. The form stays
            // open and no message is shown.
            if (!HouveAlteracao && (!_valorMobiliarioSecuritizadoraGerenciador.RetornarHouveAlteracao()))
            {
                return;
            }

            // For versions after the first, a reason typed but never added to the reasons grid is
            // added now through that grid's save handler. This happens only while the list is
            // still empty; if one or more reasons are listed, the typed text is not added.
            if (_documentoGerenciador.RetornarVersaoDocumento() > 1)
            {
                if (!(_motivosReapresentacaoDocumento.Count > 0))
                {
                    if (!string.IsNullOrEmpty(txtMotivoReapresentacao.Text))
                    {
                        dgvMotivosReapresentacoes_BotaoSalvarClick(dgvMotivosReapresentacoes, EventArgs.Empty);
                    }
                }
            }

            // Document type codes 3 and 4 require a Yes answer. Any other answer cancels the save
            // before anything is written.
            if ((_documentoGerenciador.RetornarTipoDocumento() == 3) || (_documentoGerenciador.RetornarTipoDocumento() == 4))
            {
                var result = ExibirMensagens.PerguntaSimNao(
                    MdiParent,
                    "",
                    LiteralTraduzida("CONFIRMAR_ESCALA_MOEDA").DescricaoCompletaLiteral);
                if (result != DialogResult.Yes)
                {
                    return;
                }
            }

            // Runs after the confirmation, so the user can answer Yes and still be stopped here.
            if (!ValidarAlteracaoEscalaMoeda())
            {
                return;
            }

            // The casts assume the MDI parent is a FormularioMdi. Any exception thrown inside this
            // try, including a failed cast, goes to the catch below and keeps the form open. The
            // progress bar is reset and then stepped three times: before Salvar, after Salvar, and
            // after the success message.
            try
            {
                ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                // Salva o formulario de secu
                Salvar();

                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                /**
                 * Ao salvar o docmento web é verificado a existencia de erros. Para verificar é necessario que tenham
                 * informacoes no banco que só serão gravadas ao salvar o documento. Antes de salvar essas informacoes
                 * nao estao no banco e nao sao encotrados os erros.
                 * */
                try
                {
                    // The web check runs only when the VerificarErrosWeb setting is exactly "1". A
                    // missing key or any other value skips it. Its failures are swallowed by the
                    // inner catch, so they never set erro.
                    if (ConfigurationManager.AppSettings["VerificarErrosWeb"] != null &&
                        ConfigurationManager.AppSettings["VerificarErrosWeb"].ToString() == "1")
                    {
                        // The checker identifies the document by type, reference date, version,
                        // and the company selected by _numeroSequencialRegistroNorrovio.
                        Documento documento = new Documento();
                        documento.CodigoTipoDocumento = _documentoGerenciador.RetornarTipoDocumento();
                        documento.DataReferenciaDocumento = _documentoGerenciador.RetornarDataReferencia();
                        documento.NumeroVersaoDocumento = _documentoGerenciador.RetornarVersaoDocumento();

                        CompanhiaAbertaGerenciador compgeren = new CompanhiaAbertaGerenciador();
                        documento.CompanhiaAberta = compgeren.SelecionarCompanhia(_numeroSequencialRegistroNorrovio);

                        VerificarErrosNovoGerenciador verificarGerenciador = new VerificarErrosNovoGerenciador();

                        var arvoreErro = verificarGerenciador.VerificarWeb(documento, out codigoLog);
                        // An empty result shows nothing. Otherwise ShowDialog is modal, so the
                        // success message waits until the error list is closed.
                        if (arvoreErro.Length > 0)
                        {
                            FormularioValidacaoDocumentoCriado frmVal = new FormularioValidacaoDocumentoCriado(arvoreErro, codigoLog);
                            frmVal.ShowDialog();
                        }
                    }
                }
                catch
                {
                    // Caso não consiga chamar o serviço de verificar erros, simplesmente segue o processo normal
                }

                // Reached whether or not the web check ran or found errors, so the user is told
                // the document was saved either way.
                ExibirMensagens.Informacao(
                    MdiParent,
                    LiteralTraduzida("SUCESSO").DescricaoLiteral,
                    string.Concat(
                        "Documento",
                        " ",
                        LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral));

                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);

                ((FormularioMdi)MdiParent).DocumentoSelecionado = _documentoGerenciador.Selecionar(_numeroSequencialDocumento);
                ((FormularioMdi)MdiParent).LoadTreeView();

                // Runs after the parent has reloaded the document and its tree. Clearing both
                // flags marks the form as unchanged just before the finally block closes it.
                _estaVerificando = false;

                _houveAlteracao = false;
            }
            catch (Exception ex)
            {
                erro = true;
                // The exception message is passed through LiteralTraduzida as a key. The status
                // strip controls are switched off so the progress display does not stay active
                // after a failure.
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
            finally
            {
                // Early returns above come before the try and never reach this block. Here the
                // form closes only when erro is still false.
                if (!erro)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// DateTime.TryParse without a culture uses the current culture and leaves
        /// DateTime.MinValue on failure. For that reason, an unparsable string stays in the box as
        /// the manager returned it.
        /// </summary>
        private void PopularDataReferencia()
        {
            string dataReferencia = _documentoGerenciador.RetornarDataReferenciaDocumento();

            DateTime dataReferenciaConvertida;

            DateTime.TryParse(dataReferencia, out dataReferenciaConvertida);

            // The raw text is written first so there is always a value. It is replaced below only
            // when parsing produced a real date, which is then shown as day/month/year with
            // two-digit day and month.
            mtxtReferencia.Text = dataReferencia;

            if (dataReferenciaConvertida != DateTime.MinValue)
            {
                mtxtReferencia.Text = dataReferenciaConvertida.ToString("dd/MM/yyyy");
            }
        }

        /// <summary>
        /// Each CarregarControlePorLiteral call only queues a control and a literal key. The texts
        /// change only when CarregarLiterais runs, so that call must come after all the queueing.
        /// </summary>
        private void ConfigurarApresentacao()
        {
            this.Text = LiteralTraduzida("TITULO_DOCUMENTO").DescricaoCompletaLiteral;

            CarregarControlePorLiteral(lblEmpresas, "EMPRESAS");
            CarregarControlePorLiteral(lblTipoDocumento, "TIPO_DOCUMENTO");
            CarregarControlePorLiteral(lblMoeda, "MOEDA");
            CarregarControlePorLiteral(lblEscalaMoeda, "ESCALA_MOEDA");
            CarregarControlePorLiteral(lblEscalaQuantidade, "ESCALA_QUANTIDADE");
            CarregarControlePorLiteral(lblTipoApresentacao, "TIPO_APRESENTACAO");
            CarregarControlePorLiteral(lblVersaoAnteriorDocumento, "VERSAO_ANTERIOR_DOCUMENTO");
            CarregarControlePorLiteral(lblDocumentoRelacionado, "DOCUMENTO_RELACIONADO");
            CarregarControlePorLiteral(lblProtocoloIpe, "PROTOCOLO_IPE");
            CarregarControlePorLiteral(lblMotivoReapresentacao, "MOTIVO_REAPRESENTACAO");
            CarregarControlePorLiteral(lblMotivosReapresentacoesAnteriores, "MOTIVOS_REAPRESENTACOES_ANTERIORES");
            CarregarControlePorLiteral(lblNumeroExigencia, "NUMERO_EXIGENCIA");
            CarregarControlePorLiteral(btnSalvar, "SALVAR");
            CarregarControlePorLiteral(lblProtocoloEntrega, "PROTOCOLO_ENTREGA");
            CarregarControlePorLiteral(lblDataEntrega, "DATA_ENTREGA");
            CarregarControlePorLiteral(lblResponsavelEntrega, "RESPONSAVEL_ENTREGA");
            CarregarControlePorLiteral(lblDataInicioExso, "DATA_INICIO_EXSO_SEC");
            CarregarControlePorLiteral(lblDataTerminoExso, "DATA_TERMINO_EXSO_SEC");
            CarregarControlePorLiteral(lblDataInicioTrimestre, "DATA_INICIO_TRI_SEC");
            CarregarControlePorLiteral(lblDataTerminoTrimestre, "DATA_TERMINO_TRI_SEC");
            CarregarControlePorLiteral(lblEmissao, "TITULO_GRID_EMISSAO");
            CarregarControlePorLiteral(lblPeriodoSecuritizadora, "PERIODO_SEC");
            CarregarControlePorLiteral(lblRegimeFiduciario, "TITULO_REGIME_FIDUCIARIO");
            CarregarControlePorLiteral(lblSerie, "TITULO_SERIE");
            CarregarControlePorLiteral(lblValorMobiliario, "TITULO_VALOR_MOBILIARIO");
            CarregarControlePorLiteral(tabPage1, "TITULO_TAB_DADOSGERAIS_SEC");
            CarregarControlePorLiteral(tabPage2, "TITULO_TAB_EMISSAOSERIE_SEC");
            CarregarControlePorLiteral(btnAdicionarEmissao, "ADICIONAR_EMISSAO");
            CarregarControlePorLiteral(gpbExercicioSocial, "TITULO_EXSO_EMCURSO");
            CarregarControlePorLiteral(gpbTrimestreAtual, "TITULO_TRIMESTRE_ATUAL");
            CarregarControlePorLiteral(lblReferencia, "DATA_REFERENCIA");

            CarregarLiterais();

            // The tooltips copy each label's text after CarregarLiterais has replaced it, so they
            // show the translated text. Moving them above that call would copy the designer text
            // instead.
            ControleToolTip.SetToolTip(lblNumeroExigencia, lblNumeroExigencia.Text);
            ControleToolTip.SetToolTip(lblMotivoReapresentacao, lblMotivoReapresentacao.Text);
            ControleToolTip.SetToolTip(lblMotivosReapresentacoesAnteriores, lblMotivosReapresentacoesAnteriores.Text);
            ControleToolTip.SetToolTip(lblProtocoloIpe, lblProtocoloIpe.Text);
            ControleToolTip.SetToolTip(lblDocumentoRelacionado, lblDocumentoRelacionado.Text);
            ControleToolTip.SetToolTip(lblVersaoAnteriorDocumento, lblVersaoAnteriorDocumento.Text);
            ControleToolTip.SetToolTip(lblEscalaQuantidade, lblEscalaQuantidade.Text);
            ControleToolTip.SetToolTip(lblEscalaMoeda, lblEscalaMoeda.Text);
            ControleToolTip.SetToolTip(lblMoeda, lblMoeda.Text);
            ControleToolTip.SetToolTip(lblEmpresas, lblEmpresas.Text);
            ControleToolTip.SetToolTip(lblTipoDocumento, lblTipoDocumento.Text);
            ControleToolTip.SetToolTip(lblTipoApresentacao, lblTipoApresentacao.Text);
        }

        private void CarregarLiterais()
        {
            // The queued list is handed to RetornarLiterais, and the list it returns replaces the
            // field. The loop below writes each Literal straight into Text, so after this call
            // each Literal is used as display text.
            _controlePorLiterais = RetornarLiterais(_controlePorLiterais);

            foreach (ControlePorLiteral controle in _controlePorLiterais)
            {
                // List.Find returns the first control with a matching Name, so if two queued
                // controls share a name, only the first gets text. Entries with no match are
                // skipped.
                System.Windows.Forms.Control control = _controles.Find(d => d.Name == controle.Controle);
                if (control != null)
                {
                    // The branches are tested in order, so a control matching more than one type
                    // is handled by the first match. Controls of any other type keep their text.
                    if (control is Label)
                    {
                        ((Label)control).Text = controle.Literal;
                    }
                    else if (control is RadioButton)
                    {
                        ((RadioButton)control).Text = controle.Literal;
                    }
                    else if (control is GroupBox)
                    {
                        ((GroupBox)control).Text = controle.Literal;
                    }
                    else if (control is Button)
                    {
                        ((Button)control).Text = controle.Literal;
                    }
                    else if (control is ButtonPadrao)
                    {
                        ((ButtonPadrao)control).Text = controle.Literal;
                    }
                    else if (control is TabPage)
                    {
                        ((TabPage)control).Text = controle.Literal;
                    }
                }
            }
        }

        /// <summary>
        /// Adds to both lists in step, one control and one key per call. Calling it twice for the
        /// same control queues two keys, and each of them is applied to the first control found
        /// with that name.
        /// </summary>
        private void CarregarControlePorLiteral(System.Windows.Forms.Control controle, string literal)
        {
            ControlePorLiteral controlePorLiteral = new ControlePorLiteral();
            controlePorLiteral.Controle = controle.Name;
            controlePorLiteral.Literal = literal;
            _controles.Add(controle);
            _controlePorLiterais.Add(controlePorLiteral);
        }

        private void PopularCampos()
        {
            // The company combo is preselected by registration number only when a registration
            // number is set, no document number exists yet, and neither a new version nor a new
            // form is requested. Every other case uses the parameterless overload.
            if ((_numeroSequencialRegistroNorrovio > 0) && (_numeroSequencialDocumento <= 0) && !_criarNovaVersao && !_criarNovoFormulario)
            {
                this.SelecionarComboEmpresa(_numeroSequencialRegistroNorrovio, true);
            }
            else
            {
                this.SelecionarComboEmpresa();
            }

            PopularDataReferencia();

            txtVersaoAnteriorDocumento.Text = _documentoGerenciador.RetornarVersaoDocumento().ToString();
            txtNumeroExigencia.Text = _documentoGerenciador.RetornarNumeroExigenciaReapresentacaoNorrovio();
            txtResponsavelEntrega.Text = _documentoGerenciador.RetornarNomeLoginResponsavelEntrega();

            // The protocol and delivery date controls are made visible only when a value exists.
            // Nothing here hides them, so an empty value leaves their visibility as it already
            // was.
            var protocoloEntrega = _documentoGerenciador.RetornarNumeroProtocoloEntrega();
            if (!string.IsNullOrEmpty(protocoloEntrega))
            {
                lblProtocoloEntrega.Visible = txtProtocoloEntrega.Visible = true;
                txtProtocoloEntrega.Text = protocoloEntrega;
            }

            var dataEntrega = _documentoGerenciador.RetornarDataEntrega();
            if (!string.IsNullOrEmpty(dataEntrega))
            {
                lblDataEntrega.Visible = txtDataEntrega.Visible = true;
                txtDataEntrega.Text = dataEntrega;
            }

            // The period combo is chosen by the code stored on the entity the securitization form
            // manager returns.
            _formularioSecuritizadora = _formularioSecuritizadoraGerenciador.RetornarEntidadePreenchida();
            SelecionarItemCombo(cmbPeriodoSecuritizadora, _formularioSecuritizadora.CodigoTipoPeriodoFormulario);

            // Period dates are loaded only when a document number exists. For a new document the
            // masked boxes keep their current text.
            if (_numeroSequencialDocumento > 0)
            {
                mtxtDataInicioExSo.Text = _periodoSecuritizadoraGerenciador.RetornarDataInicioExercicioInformacao().ToString("dd/MM/yyyy");
                mtxtDataTerminoExSo.Text = _periodoSecuritizadoraGerenciador.RetornarDataTerminoExercicioInformacao().ToString("dd/MM/yyyy");
                mtxtDataInicioTrimestre.Text = _periodoSecuritizadoraGerenciador.RetornarDataInicioTrimestreInformacao().ToString("dd/MM/yyyy");
                mtxtDataTerminoTrimestre.Text = _periodoSecuritizadoraGerenciador.RetornarDataTerminoTrimestreInformacao().ToString("dd/MM/yyyy");
            }
        }

        /// <summary>
        /// The error on the combo is cleared first, so a valid choice removes a message left by an
        /// earlier invalid one. btnSalvar_Click looks at this error text before saving.
        /// </summary>
        private void cmbMoeda_SelectedIndexChanged(object sender, EventArgs e)
        {
            var comboEscalaMoeda = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(comboEscalaMoeda, string.Empty);

            try
            {
                // Selections made while _estaCarregando is true are not counted as user changes.
                if (!_estaCarregando)
                {
                    _houveAlteracao = true;
                }

                if (comboEscalaMoeda.SelectedItem != null)
                {
                    var codigoMoeda = ((DetalheDominio)comboEscalaMoeda.SelectedItem).Dominio.CodigoOpcao;

                    // Codes of zero or below are not passed to the manager, so the document keeps
                    // its previous currency.
                    if (codigoMoeda > 0)
                    {
                        _documentoGerenciador.AtribuirMoeda(codigoMoeda);
                    }
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                // A ValorInvalidoExcecao message is treated as a literal key and translated, while
                // other exceptions show their raw message. Both paths also set _mensagemErro.
                ProvedorErro.SetError(comboEscalaMoeda, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(comboEscalaMoeda, ex.Message);
                _mensagemErro = ex.Message;
            }
        }

        // Mudar escala do documento
        private void cmbEscalaMoeda_SelectedIndexChanged(object sender, EventArgs e)
        {
            var comboEscalaMoeda = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(comboEscalaMoeda, string.Empty);

            try
            {
                // Set before the loading check, so any selection change, including one made while
                // loading, marks the currency scale as changed. _houveAlteracao, by contrast, is
                // set only outside loading.
                _houveAlteracaoEscalaMoeda = true;
                if (!_estaCarregando)
                {
                    _houveAlteracao = true;
                }

                if (comboEscalaMoeda.SelectedItem != null)
                {
                    var codigoEscalaMoeda = ((DetalheDominio)comboEscalaMoeda.SelectedItem).Dominio.CodigoOpcao;

                    // As in the currency handler, a code of zero or below leaves the document's
                    // scale unchanged.
                    if (codigoEscalaMoeda > 0)
                    {
                        _documentoGerenciador.AtribuirEscalaMoeda(codigoEscalaMoeda);
                    }
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                // The two catch paths differ only in whether the message is translated. Either one
                // leaves an error that stops btnSalvar_Click until a later selection clears it.
                ProvedorErro.SetError(comboEscalaMoeda, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(comboEscalaMoeda, ex.Message);
                _mensagemErro = ex.Message;
            }
        }

        /// <summary>
        /// Same flow as the currency handler, including clearing the error first and ignoring codes
        /// of zero or below, but it does not set the scale-change flag.
        /// </summary>
        private void cmbEscalaQuantidade_SelectedIndexChanged(object sender, EventArgs e)
        {
            var comboEscalaQuantidade = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(comboEscalaQuantidade, string.Empty);

            try
            {
                if (!_estaCarregando)
                {
                    _houveAlteracao = true;
                }

                if (comboEscalaQuantidade.SelectedItem != null)
                {
                    var codigoEscalaQuantidade = ((DetalheDominio)comboEscalaQuantidade.SelectedItem).Dominio.CodigoOpcao;

                    if (codigoEscalaQuantidade > 0)
                    {
                        _documentoGerenciador.AtribuirEscalaQuantidade(codigoEscalaQuantidade);
                    }
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                // The error stays on the combo until the next selection change clears it. Until
                // then it sends btnSalvar_Click back to the first tab.
                ProvedorErro.SetError(comboEscalaQuantidade, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(comboEscalaQuantidade, ex.Message);
                _mensagemErro = ex.Message;
            }
        }
    }
}
