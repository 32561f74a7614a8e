/*
 * Handles the technical-responsible and auditor parts of the auditor form, moving values between
 * the Windows Forms controls and `_auditorFormularioReferenciaGerenciador`, which holds the data
 * and checks it. Each Leave handler clears the field's error, passes the field text to a manager
 * setter, and shows any exception message, after `LiteralTraduzida` translates it, next to the
 * field through `ProvedorErro`. Grid events store the selected row index both in a form field and
 * in the manager, then reload the detail controls, which writes the values back through the same
 * Leave handlers. `btnSalvar_Click` replays those handlers through `VerificarCampos`, saves with
 * progress feedback on the MDI parent, and reloads the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Negocios;
using Excel = Microsoft.Office.Interop.Excel;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioAuditorFRE : FormularioBase, IFormulario
    {
        /// <summary>
        /// Fills the national responsible controls when a row index is held (0 or more) and clears
        /// them otherwise. The responsible shown is the one `RetornarResponsavelNacional` returns,
        /// so the manager decides which one it is. The controls are filled, its addresses go into
        /// the address subform, and then each field's Leave handler runs again.
        /// </summary>
        private void CarregarCamposRespTecnicoNacional()
        {
            // A negative index means no row is selected, such as after the grid is emptied.
            if (_linhaSelecionadaRespTecnicoNacional >= 0)
            {
                ProvedorErro.SetError(txtNomeResponsavelNacional, "");
                ProvedorErro.SetError(mtxtCpfResponsavelTecnicoNacional, "");
                ProvedorErro.SetError(mtxtDataInicioRespTecnicoNacional, "");
                // The end-date field is handled only when the document's reference year is before
                // 2019. A 2018 document clears and fills it. A 2019 document leaves its value and
                // its error untouched.
                if (_documento.DataReferenciaDocumento.Year < 2019)
                    ProvedorErro.SetError(mtxtDataTerminoRespTecnicoNacional, "");

                var respNac = new ResponsavelTecnicoFRE();
                respNac = _auditorFormularioReferenciaGerenciador.RetornarResponsavelNacional();

                txtNomeResponsavelNacional.Text = respNac.PessoaResponsavelTecnico.NomePessoa;
                mtxtCpfResponsavelTecnicoNacional.Text = respNac.PessoaResponsavelTecnico.IdentificacaoPessoa;
                mtxtDataInicioRespTecnicoNacional.Text = FormataData(respNac.DataInicialAtuacaoResponsavelTecnico);
                if (_documento.DataReferenciaDocumento.Year < 2019)
                    mtxtDataTerminoRespTecnicoNacional.Text = FormataData(respNac.DataTerminoAtuacaoResponsavelTecnico);
                // The list is cleared before it is filled, so addresses of the responsible shown
                // before do not pile up. `ReceberEnderecos` is called only after the list is
                // complete, so the subform shows the new entries.
                formularioEndereco.ListaEnderecos.Clear();
                foreach (var end in respNac.Enderecos) formularioEndereco.ListaEnderecos.Add(end);
                formularioEndereco.ReceberEnderecos();

                // Running the Leave handlers sends the loaded values back into the manager. Any
                // validation message removed a few lines above comes back if the stored value
                // still fails.
                txtNomeResponsavelNacional_Leave(txtNomeResponsavelNacional, EventArgs.Empty);
                mtxtCpfResponsavelTecnicoNacional_Leave(mtxtCpfResponsavelTecnicoNacional, EventArgs.Empty);
                mtxtDataInicioRespTecnicoNacional_Leave(mtxtDataInicioRespTecnicoNacional, EventArgs.Empty);
                if (_documento.DataReferenciaDocumento.Year < 2019)
                    mtxtDataTerminoRespTecnicoNacional_Leave(mtxtDataTerminoRespTecnicoNacional, EventArgs.Empty);
            }
            else
            {
                // With no row selected, the controls are emptied and their error icons cleared, so
                // messages left from the last responsible do not stay.
                LimparCamposRespTecnicoNacional();
                ProvedorErro.SetError(txtNomeResponsavelNacional, "");
                ProvedorErro.SetError(mtxtCpfResponsavelTecnicoNacional, "");
                ProvedorErro.SetError(mtxtDataInicioRespTecnicoNacional, "");
                if (_documento.DataReferenciaDocumento.Year < 2019)
                    ProvedorErro.SetError(mtxtDataTerminoRespTecnicoNacional, "");
            }
        }

        /// <summary>
        /// The foreign version of the national loader. It has no CPF field and uses
        /// `formularioEndereco2`, but keeps the same rules: the index check, the pre-2019 end date,
        /// and the replayed Leave handlers.
        /// </summary>
        private void CarregarCamposRespTecnicoEstrangeiro()
        {
            if (_linhaSelecionadaRespTecnicoEstrangeiro >= 0)
            {
                ProvedorErro.SetError(txtNomeResponsavelEstrangeiro, "");
                ProvedorErro.SetError(mtxtDataInicioRespTecnicoEstrangeiro, "");
                if (_documento.DataReferenciaDocumento.Year < 2019)
                    ProvedorErro.SetError(mtxtDataTerminoRespTecnicoEstrangeiro, "");

                var respEstrang = new ResponsavelTecnicoFRE();
                respEstrang = _auditorFormularioReferenciaGerenciador.RetornarResponsavelEstrangeiro();

                txtNomeResponsavelEstrangeiro.Text = respEstrang.PessoaResponsavelTecnico.NomePessoa;
                mtxtDataInicioRespTecnicoEstrangeiro.Text =
                    FormataData(respEstrang.DataInicialAtuacaoResponsavelTecnico);
                if (_documento.DataReferenciaDocumento.Year < 2019)
                    mtxtDataTerminoRespTecnicoEstrangeiro.Text =
                        FormataData(respEstrang.DataTerminoAtuacaoResponsavelTecnico);
                // Same order as the national loader: clear the list, add every address, then have
                // the subform display them.
                formularioEndereco2.ListaEnderecos.Clear();
                foreach (var end in respEstrang.Enderecos) formularioEndereco2.ListaEnderecos.Add(end);
                formularioEndereco2.ReceberEnderecos();

                // Writes the shown foreign values back into the manager and shows any validation
                // message again.
                txtNomeResponsavelEstrangeiro_Leave(txtNomeResponsavelEstrangeiro, EventArgs.Empty);
                mtxtDataInicioRespTecnicoEstrangeiro_Leave(mtxtDataInicioRespTecnicoEstrangeiro, EventArgs.Empty);
                if (_documento.DataReferenciaDocumento.Year < 2019)
                    mtxtDataTerminoRespTecnicoEstrangeiro_Leave(mtxtDataTerminoRespTecnicoEstrangeiro, EventArgs.Empty);
            }
            else
            {
                LimparCamposRespTecnicoEstrangeiro();
                ProvedorErro.SetError(txtNomeResponsavelEstrangeiro, "");
                ProvedorErro.SetError(mtxtDataInicioRespTecnicoEstrangeiro, "");
                if (_documento.DataReferenciaDocumento.Year < 2019)
                    ProvedorErro.SetError(mtxtDataTerminoRespTecnicoEstrangeiro, "");
            }
        }


        /// <summary>
        /// Casts `sender` to `MaskedTextBoxData`, so direct callers must pass that control. The
        /// error is cleared first, so a date that now passes loses its old message. Both
        /// `ValorInvalidoExcecao` and any other exception end as a translated message on the field,
        /// and no exception leaves this handler.
        /// </summary>
        private void mtxtDataInicioRespTecnicoEstrangeiro_Leave(object sender, EventArgs e)
        {
            var masked = (MaskedTextBoxData) sender;
            ProvedorErro.SetError(masked, string.Empty);
            try
            {
                _auditorFormularioReferenciaGerenciador.AtribuirDataInicioAtuacaoResponsavelEstrangeiro(masked.Text);
            }
            catch (ValorInvalidoExcecao valorInvalidoExcecao)
            {
                ProvedorErro.SetError(masked, LiteralTraduzida(valorInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(masked, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Sends the foreign end date to the manager. The loader calls this only for reference
        /// years before 2019. Errors are shown the same way as for the start date.
        /// </summary>
        private void mtxtDataTerminoRespTecnicoEstrangeiro_Leave(object sender, EventArgs e)
        {
            var masked = (MaskedTextBoxData) sender;
            ProvedorErro.SetError(masked, string.Empty);
            try
            {
                _auditorFormularioReferenciaGerenciador.AtribuirDataFimAtuacaoResponsavelEstrangeiro(masked.Text);
            }
            catch (ValorInvalidoExcecao valorInvalidoExcecao)
            {
                ProvedorErro.SetError(masked, LiteralTraduzida(valorInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(masked, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Sends the foreign responsible's name to the manager. `sender` must be a
        /// `TextBoxCustomizado`. A rejected name shows its translated message on the box and is not
        /// raised further.
        /// </summary>
        private void txtNomeResponsavelEstrangeiro_Leave(object sender, EventArgs e)
        {
            var txtNome = (TextBoxCustomizado) sender;
            ProvedorErro.SetError(txtNome, string.Empty);
            try
            {
                _auditorFormularioReferenciaGerenciador.AtribuirNomeRazaoSocialPessoaResponsavelEstrangeiro(txtNome.Text);
            }
            catch (ValorInvalidoExcecao valorInvalidoExcecao)
            {
                ProvedorErro.SetError(txtNome, LiteralTraduzida(valorInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtNome, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Has the manager remove its current foreign responsible, then takes the grid's row after
        /// removal as the new selection. That row goes into the manager before the reload, so the
        /// controls show what now sits in that row. An empty grid gives a negative row, and the
        /// controls are cleared.
        /// </summary>
        private void dgvResponsaveisEstrangeiro_BotaoExcluirClick(object sender, EventArgs e)
        {
            _auditorFormularioReferenciaGerenciador.RemoverItemRespTecnicoEstrangeiro();

            _linhaSelecionadaRespTecnicoEstrangeiro = dgvResponsaveisEstrangeiro.LinhaSelecionada;
            _auditorFormularioReferenciaGerenciador.AtribuirLinhaSelecionadaResponsavelTecnicoEstrangeiro(
                _linhaSelecionadaRespTecnicoEstrangeiro);
            CarregarCamposRespTecnicoEstrangeiro();
            // The save button is enabled and `HouveAlteracao` is set, because `btnSalvar_Click`
            // does nothing unless that flag is set.
            btnSalvar.Enabled = true;
            HouveAlteracao = true;

            #region Anexo 39-I

            if (string.IsNullOrEmpty(_documento.ProtocoloEntrega))
            {
                var respEstrangAux = new ResponsavelTecnicoFRE();
                respEstrangAux = _auditorFormularioReferenciaGerenciador.RetornarResponsavelEstrangeiro();

                var audEstrangAux = new AuditorFormularioReferencia_v2();
                audEstrangAux = _auditorFormularioReferenciaGerenciador.RetornarAuditorEstrangeiro();
            }

            #endregion
        }

        /// <summary>
        /// Index -1 puts both the form and the manager at "no row" and empties the controls, so a
        /// new foreign responsible can be typed in.
        /// </summary>
        private void dgvResponsaveisEstrangeiro_BotaoIncluirClick(object sender, EventArgs e)
        {
            _linhaSelecionadaRespTecnicoEstrangeiro = -1;
            _auditorFormularioReferenciaGerenciador.AtribuirLinhaSelecionadaResponsavelTecnicoEstrangeiro(
                _linhaSelecionadaRespTecnicoEstrangeiro);
            LimparCamposRespTecnicoEstrangeiro();
        }

        /// <summary>
        /// Both auditor name boxes get person lists for autocomplete. Each box calls
        /// `ListarPessoas` separately, receives all people whatever their `TipoPessoa`, and is set
        /// to the same column index, display columns and header choice.
        /// </summary>
        private void CarregaListaPessoaAuditor()
        {
            txtNomeAuditorNacional.DataSourceAutoComplete = _auditorFormularioReferenciaGerenciador.ListarPessoas();
            txtNomeAuditorNacional.IndexAutoComplete = 2;
            txtNomeAuditorNacional.ColunasAutoComplete = new[] {0};
            txtNomeAuditorNacional.ExibeCabecalhoAutoComplete = false;

            txtNomeAuditorEstrangeiro.DataSourceAutoComplete = _auditorFormularioReferenciaGerenciador.ListarPessoas();
            txtNomeAuditorEstrangeiro.IndexAutoComplete = 2;
            txtNomeAuditorEstrangeiro.ColunasAutoComplete = new[] {0};
            txtNomeAuditorEstrangeiro.ExibeCabecalhoAutoComplete = false;
        }

        /// <summary>
        /// Keeps only people of `TipoPessoa.Fisica` from `ListarPessoas`. The national and foreign
        /// responsible boxes share one filtered list instance, so a change to it shows in both.
        /// </summary>
        private void CarregaListaPessoaResponsavel()
        {
            var listPessoas = new List<Pessoa>();
            listPessoas.AddRange(_auditorFormularioReferenciaGerenciador.ListarPessoas());
            var listaPessoasRespT = listPessoas.FindAll(
                p => p.TipoPessoa == TipoPessoa.Fisica);

            txtNomeResponsavelEstrangeiro.DataSourceAutoComplete = listaPessoasRespT;
            txtNomeResponsavelEstrangeiro.IndexAutoComplete = 2;
            txtNomeResponsavelEstrangeiro.ColunasAutoComplete = new[] {0};
            txtNomeResponsavelEstrangeiro.ExibeCabecalhoAutoComplete = false;

            txtNomeResponsavelNacional.DataSourceAutoComplete = listaPessoasRespT;
            txtNomeResponsavelNacional.IndexAutoComplete = 2;
            txtNomeResponsavelNacional.ColunasAutoComplete = new[] {0};
            txtNomeResponsavelNacional.ExibeCabecalhoAutoComplete = false;
        }

        /// <summary>
        /// Saves the foreign responsible being edited. It stops early when the name or start date
        /// is empty, converts the subform's addresses into the manager's type, saves the item, and
        /// restores the grid selections. Any exception is shown in an error box, not raised.
        /// </summary>
        private void dgvResponsaveisEstrangeiro_BotaoSalvarClick(object sender, EventArgs e)
        {
            try
            {
                // Setting both counters to 0 lets the next row-selected event reload fields even
                // for the row already selected.
                contadorCarregaCamposAuditorEstrangeiro = 0;
                contadorCarregaCamposResponsavelEstrangeiro = 0;

                // Replays the two required fields' Leave handlers so their messages appear, then
                // returns without saving anything.
                if (string.IsNullOrEmpty(txtNomeResponsavelEstrangeiro.Text) ||
                    string.IsNullOrEmpty(mtxtDataInicioRespTecnicoEstrangeiro.Text))
                {
                    txtNomeResponsavelEstrangeiro_Leave(txtNomeResponsavelEstrangeiro, EventArgs.Empty);
                    mtxtDataInicioRespTecnicoEstrangeiro_Leave(mtxtDataInicioRespTecnicoEstrangeiro, EventArgs.Empty);
                    return;
                }

                formularioEndereco2.Salvar();

                // Each subform `Endereco` goes through `ConverterEntidadeEndereco` into an
                // `EnderecoResponsavelTecnicoFRE`, the type that
                // `AtribuirEnderecosResponsavelEstrangeiro` accepts.
                var listaEnderecosForm = new List<Endereco>();
                var listaEnderecosResp = new List<EnderecoResponsavelTecnicoFRE>();
                listaEnderecosForm = formularioEndereco2.RetornarListaEnderecos();
                foreach (var end in listaEnderecosForm)
                {
                    var endForm = new EnderecoResponsavelTecnicoFRE();
                    endForm = ConverterEntidadeEndereco(end);
                    listaEnderecosResp.Add(endForm);
                }

                _auditorFormularioReferenciaGerenciador.AtribuirEnderecosResponsavelEstrangeiro(listaEnderecosResp);
                // `SalvarItemResponsavelEstrangeiro` returns the saved item's row, and that row is
                // selected again below. The auditor row is read before the auditor grid reloads,
                // so it can be restored afterwards.
                var linha = _auditorFormularioReferenciaGerenciador.SalvarItemResponsavelEstrangeiro();
                var linhaAud = _auditorFormularioReferenciaGerenciador.RetornarLinhaSelecionadaAuditorEstrangeiro();

                // The auditor grid reloads after the save. Its selected row is restored only when
                // the manager had one (0 or more).
                CarregarGridAuditorEstrangeiro();
                if (linhaAud >= 0)
                {
                    _linhaSelecionadaAuditorEstrangeiro = linhaAud;
                    _auditorFormularioReferenciaGerenciador.AtribuirLinhaSelecionadaAuditorEstrangeiro(
                        _linhaSelecionadaAuditorEstrangeiro);
                    CarregarCamposAuditorEstrangeiro();
                    dgvAuditoresEstrangeiro.SelecionarItem(_linhaSelecionadaAuditorEstrangeiro);
                }

                // Puts the form, the manager and the grid on the saved responsible's row, then
                // marks the form as changed for the main save.
                _linhaSelecionadaRespTecnicoEstrangeiro = linha;
                _auditorFormularioReferenciaGerenciador.AtribuirLinhaSelecionadaResponsavelTecnicoEstrangeiro(
                    _linhaSelecionadaRespTecnicoEstrangeiro);
                CarregarCamposRespTecnicoEstrangeiro();
                dgvResponsaveisEstrangeiro.SelecionarItem(_linhaSelecionadaRespTecnicoEstrangeiro);
                btnSalvar.Enabled = true;
                HouveAlteracao = true;
            }
            catch (Exception exc)
            {
                ExibirMensagens.Erro(MdiParent, "ERRO", LiteralTraduzida(exc.Message).DescricaoCompletaLiteral, exc);
            }
        }

        /// <summary>
        /// Does nothing for a new record. Otherwise the fields reload only when the grid row
        /// differs from the stored one or the counter is still 0. Example: stored row 2, counter 1,
        /// event for row 2: nothing happens. Event for row 3: the fields reload and the counter
        /// stays 1.
        /// </summary>
        private void dgvResponsaveisEstrangeiro_DataGridRowSelected(object sender,
            DataGridViewRowStateChangedEventArgs e)
        {
            if (!_novoRegistro)
                if (_linhaSelecionadaRespTecnicoEstrangeiro != dgvResponsaveisEstrangeiro.LinhaSelecionada ||
                    contadorCarregaCamposResponsavelEstrangeiro == 0)
                {
                    _linhaSelecionadaRespTecnicoEstrangeiro = dgvResponsaveisEstrangeiro.LinhaSelecionada;
                    _auditorFormularioReferenciaGerenciador.AtribuirLinhaSelecionadaResponsavelTecnicoEstrangeiro(
                        _linhaSelecionadaRespTecnicoEstrangeiro);
                    CarregarCamposRespTecnicoEstrangeiro();

                    #region Anexo 39-I

                    if (string.IsNullOrEmpty(_documento.ProtocoloEntrega))
                    {
                        var respEstrangAux = new ResponsavelTecnicoFRE();
                        respEstrangAux = _auditorFormularioReferenciaGerenciador.RetornarResponsavelEstrangeiro();

                        var audEstrangAux = new AuditorFormularioReferencia_v2();
                        audEstrangAux = _auditorFormularioReferenciaGerenciador.RetornarAuditorEstrangeiro();
                    }

                    #endregion

                    // Setting the counter to 1 stops later events for the same row from reloading
                    // the fields and overwriting edits.
                    contadorCarregaCamposResponsavelEstrangeiro = 1;
                }
        }

        /// <summary>
        /// `CheckedChanged` also fires when the button is unchecked, so the work runs only on
        /// checking. Both documents are blanked because only the CPF box stays visible for an
        /// individual.
        /// </summary>
        private void rbtPessoaFisicaNacional_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtPessoaFisicaNacional.Checked)
            {
                _auditorFormularioReferenciaGerenciador.AtribuirTipoPessoaAuditorNacional(TipoPessoa.Fisica);
                mtxtCpfNacional.Text = "";
                mtxtCnpjNacional.Text = "";
                mtxtCpfNacional.Visible = true;
                mtxtCnpjNacional.Visible = false;
            }
        }

        /// <summary>
        /// Runs only when `HouveAlteracao` is set. `MdiParent` must be a `FormularioMdi`, because
        /// the progress bar and status strip are reached through that cast.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            if (HouveAlteracao)
                try
                {
                    // Replays the national field handlers so the manager holds the current text
                    // before `Salvar` runs.
                    VerificarCampos();

                    ((FormularioMdi) MdiParent).toolStripProgressBar.Value = 0;
                    ((FormularioMdi) MdiParent).HabilitarDesabilitarControlesStatusStrip(true);

                    ((FormularioMdi) MdiParent).toolStripProgressBar.PerformStep();

                    Salvar();

                    btnSalvar.Enabled = false;

                    ((FormularioMdi) MdiParent).toolStripProgressBar.PerformStep();

                    ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral,
                        Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);

                    ((FormularioMdi) MdiParent).toolStripProgressBar.PerformStep();

                    ((FormularioMdi) MdiParent).HabilitarDesabilitarControlesStatusStrip(false);

                    // The form's load handler runs again so the controls show the state that was
                    // just saved.
                    FormularioAuditor_Load(this, EventArgs.Empty);
                }
                catch (Exception exc)
                {
                    // On failure, the translated message is shown and the status strip is disabled
                    // again, since the normal path that disables it did not finish.
                    ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral,
                        LiteralTraduzida(exc.Message).DescricaoLiteral, exc);
                    ((FormularioMdi) MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                }
        }

        /// <summary>
        /// Checks the national section only when the manager's indicator is true. Null and false
        /// both skip every check. CPF or CNPJ is checked according to `rdbPessoaFisica`, and only
        /// when that box is not empty.
        /// </summary>
        private void VerificarCampos()
        {
            try
            {
                var indicadorExistenciaAuditor =
                    _auditorFormularioReferenciaGerenciador.RetornarIndicadorExistenciaAuditor();
                if (indicadorExistenciaAuditor.HasValue && indicadorExistenciaAuditor.Value)
                {
                    txtNomeResponsavelNacional_Leave(txtNomeResponsavelNacional, EventArgs.Empty);
                    txtNomeAuditorNacional_Leave(txtNomeAuditorNacional, EventArgs.Empty);
                    if (rdbPessoaFisica.Checked)
                    {
                        if (!string.IsNullOrEmpty(mtxtCpfNacional.Text))
                        {
                            mtxtCpfNacional_Leave(mtxtCpfNacional, EventArgs.Empty);
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(mtxtCnpjNacional.Text))
                        {
                            mtxtCnpjNacional_Leave(mtxtCnpjNacional, EventArgs.Empty);
                        }
                    }

                    mtxtCpfResponsavelTecnicoNacional_Leave(mtxtCpfResponsavelTecnicoNacional, EventArgs.Empty);

                    mtxtCodigoNorrovioAuditorNacional_Leave(mtxtCodigoNorrovioAuditorNacional, EventArgs.Empty);
                    // The service start and end date errors are cleared here and no handler runs
                    // again for them.
                    ProvedorErro.SetError(mtxtDataInicioPrestServNacional, string.Empty);
                    ProvedorErro.SetError(mtxtDataTerminoPrestServNacional, string.Empty);
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        private void tabAuditor_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sends the national contracted-service description to the manager. `sender` must be a
        /// `TextBoxPadrao`. Invalid text shows its translated message on the box.
        /// </summary>
        private void txtDescricaoServicoContratadoNacional_Leave(object sender, EventArgs e)
        {
            var txtDescricaoServicoContratado = (TextBoxPadrao) sender;
            ProvedorErro.SetError(txtDescricaoServicoContratado, string.Empty);
            try
            {
                _auditorFormularioReferenciaGerenciador.AtribuirDescricaoServicoContratadoNacional(
                    txtDescricaoServicoContratado.Text);
            }
            catch (ValorInvalidoExcecao valorInvalidoExcecao)
            {
                ProvedorErro.SetError(txtDescricaoServicoContratado,
                    LiteralTraduzida(valorInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtDescricaoServicoContratado, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Sends the foreign auditor's reasons for disagreeing with the issuer to the manager.
        /// Failures become a translated message on the box and are not raised.
        /// </summary>
        private void txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorEstrangeiro_Leave(object sender,
            EventArgs e)
        {
            var txtRazoesApresentadasEmissor = (TextBoxPadrao) sender;
            ProvedorErro.SetError(txtRazoesApresentadasEmissor, string.Empty);
            try
            {
                _auditorFormularioReferenciaGerenciador.AtribuirRazaoApresentadaAuditorDiscordanciaEstrangeiro(
                    txtRazoesApresentadasEmissor.Text);
            }
            catch (ValorInvalidoExcecao valorInvalidoExcecao)
            {
                ProvedorErro.SetError(txtRazoesApresentadasEmissor,
                    LiteralTraduzida(valorInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtRazoesApresentadasEmissor, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Sends the foreign substitution justification to the manager. Its error is cleared first,
        /// so corrected text removes the old message.
        /// </summary>
        private void textJustificativaSubstituicaoEstrangeiro_Leave(object sender, EventArgs e)
        {
            var textJustificativaSubstituicao = (TextBoxPadrao) sender;
            ProvedorErro.SetError(textJustificativaSubstituicao, string.Empty);
            try
            {
                _auditorFormularioReferenciaGerenciador.AtribuirJustificativaSubstituicaoEstrangeiro(
                    textJustificativaSubstituicao.Text);
            }
            catch (ValorInvalidoExcecao valorInvalidoExcecao)
            {
                ProvedorErro.SetError(textJustificativaSubstituicao,
                    LiteralTraduzida(valorInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(textJustificativaSubstituicao, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Passes the foreign fee text unchanged to the manager, which checks it. A rejected value
        /// shows its translated message beside the box.
        /// </summary>
        private void txtHonorariosServicosPrestaEstrangeiro_Leave(object sender, EventArgs e)
        {
            var txtHonorarios = (TextBoxPadrao) sender;
            ProvedorErro.SetError(txtHonorarios, string.Empty);
            try
            {
                _auditorFormularioReferenciaGerenciador.AtribuirHonorariosServicosPrestaEstrangeiro(txtHonorarios.Text);
            }
            catch (ValorInvalidoExcecao valorInvalidoExcecao)
            {
                ProvedorErro.SetError(txtHonorarios, LiteralTraduzida(valorInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtHonorarios, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Sends the foreign contracted-service description to the manager. It uses the same error
        /// handling as the national version.
        /// </summary>
        private void txtDescricaoServicoContratadoEstrangeiro_Leave(object sender, EventArgs e)
        {
            var txtDescricaoServicoContratado = (TextBoxPadrao) sender;
            ProvedorErro.SetError(txtDescricaoServicoContratado, string.Empty);
            try
            {
                _auditorFormularioReferenciaGerenciador.AtribuirDescricaoServicoContratadoEstrangeiro(
                    txtDescricaoServicoContratado.Text);
            }
            catch (ValorInvalidoExcecao valorInvalidoExcecao)
            {
                ProvedorErro.SetError(txtDescricaoServicoContratado,
                    LiteralTraduzida(valorInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtDescricaoServicoContratado, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Passes the national fee text unchanged to the manager. Both exception kinds end as a
        /// translated message on the box.
        /// </summary>
        private void txtHonorariosServicosPrestaNacional_Leave(object sender, EventArgs e)
        {
            var txtHonorarios = (TextBoxPadrao) sender;
            ProvedorErro.SetError(txtHonorarios, string.Empty);
            try
            {
                _auditorFormularioReferenciaGerenciador.AtribuirHonorariosServicosPrestaNacional(txtHonorarios.Text);
            }
            catch (ValorInvalidoExcecao valorInvalidoExcecao)
            {
                ProvedorErro.SetError(txtHonorarios, LiteralTraduzida(valorInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtHonorarios, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
        }


        /// <summary>
        /// Sends the national substitution justification to the manager. `sender` must be a
        /// `TextBoxPadrao`.
        /// </summary>
        private void textJustificativaSubstituicaoNacional_Leave(object sender, EventArgs e)
        {
            var textJustificativaSubstituicao = (TextBoxPadrao) sender;
            ProvedorErro.SetError(textJustificativaSubstituicao, string.Empty);
            try
            {
                _auditorFormularioReferenciaGerenciador.AtribuirJustificativaSubstituicaoNacional(
                    textJustificativaSubstituicao.Text);
            }
            catch (ValorInvalidoExcecao valorInvalidoExcecao)
            {
                ProvedorErro.SetError(textJustificativaSubstituicao,
                    LiteralTraduzida(valorInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(textJustificativaSubstituicao, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Sends the national auditor's reasons for disagreeing with the issuer to the manager.
        /// Failures stay on the box as a translated message.
        /// </summary>
        private void txtRazoesApresentadasPeloAuditorEmDiscordanciaDoEmissorNacional_Leave(object sender, EventArgs e)
        {
            var txtRazoesApresentadasEmissor = (TextBoxPadrao) sender;
            ProvedorErro.SetError(txtRazoesApresentadasEmissor, string.Empty);
            try
            {
                _auditorFormularioReferenciaGerenciador.AtribuirRazaoApresentadaAuditorDiscordanciaNacional(
                    txtRazoesApresentadasEmissor.Text);
            }
            catch (ValorInvalidoExcecao valorInvalidoExcecao)
            {
                ProvedorErro.SetError(txtRazoesApresentadasEmissor,
                    LiteralTraduzida(valorInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(txtRazoesApresentadasEmissor, LiteralTraduzida(exc.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// The address subforms raise this event with their address list as `sender`, and it is
        /// passed on as is.
        /// </summary>
        private void formularioEndereco_RecuperarEnderecos(object sender, EventArgs e)
        {
            RecuperarEnderecos(sender);
        }

        private void formularioEndereco2_RecuperarEnderecos(object sender, EventArgs e)
        {
            RecuperarEnderecos2(sender);
        }

        /// <summary>
        /// Casts `sender` to `IList&lt;Endereco&gt;` and, when the list is not empty, casts its
        /// first element to `EnderecoResponsavelTecnicoFRE`. An empty list skips the element cast.
        /// A failed cast is caught and shown with the untranslated message.
        /// </summary>
        private void RecuperarEnderecos(object sender)
        {
            try
            {
                var endereco = new EnderecoResponsavelTecnicoFRE();
                IList<Endereco> listaEnderecos = (IList<Endereco>) sender;

                if (listaEnderecos.Count > 0)
                    endereco = (EnderecoResponsavelTecnicoFRE) listaEnderecos[0];
            }
            catch (Exception exc)
            {
                ExibirMensagens.Erro(MdiParent, "Erro", exc.Message, exc);
            }
        }

        /// <summary>
        /// The same steps as `RecuperarEnderecos`, for the foreign subform's list.
        /// </summary>
        private void RecuperarEnderecos2(object sender)
        {
            try
            {
                var endereco = new EnderecoResponsavelTecnicoFRE();
                IList<Endereco> listaEnderecos = (IList<Endereco>) sender;

                if (listaEnderecos.Count > 0)
                    endereco = (EnderecoResponsavelTecnicoFRE) listaEnderecos[0];
            }
            catch (Exception exc)
            {
                ExibirMensagens.Erro(MdiParent, "Erro", exc.Message, exc);
            }
        }
        /// <summary>
        /// Designer-managed components are disposed only when `disposing` is true, that is when
        /// called from `Dispose()` and not from a finalizer. The base class is then always called.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

    }
}
