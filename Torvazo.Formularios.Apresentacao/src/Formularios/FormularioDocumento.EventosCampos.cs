/*
 * Handles the change and validation events of the document header fields on this form. Each chosen
 * value is written into the shared _documentoGerenciador, and any failure is shown through
 * ProvedorErro next to the control that raised it. Selection handlers set HouveAlteracao unless
 * _estaCarregando is set, read the option code from the selected DetalheDominio, and pass only
 * positive codes to the manager. The matching Validated handlers run the selection or leave logic
 * again when the manager still holds no value. The document type handler lays out the panels for
 * each type, may hand off to another MDI child form and close this one, and reloads the scale
 * combos. The reference year and date handlers store a reference date and then call
 * ChecarExistenciaDocumentos.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioDocumento : FormularioBase, IFormulario
    {
        /// <summary>
        /// Applies a newly selected document type. It resets the document only when the stored type
        /// really changes, then sets the visibility and positions of the panels for the new type
        /// and refreshes the scale combos. Any exception from these steps is shown on the combo and
        /// kept in _mensagemErro instead of being rethrown, so a failure leaves the layout partly
        /// applied up to the failing step.
        /// </summary>
        private void cmbTipoDocumento_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao comboSender = (ComboBoxPadrao)sender;

            // Clears the previous error icon first, so a pass that ends without an exception
            // leaves the combo with no error shown.
            ProvedorErro.SetError(comboSender, string.Empty);

            try
            {
                // While _estaCarregando is set, selections made by the code do not mark the form
                // as changed; only other selections set HouveAlteracao.
                if (!_estaCarregando)
                {
                    HouveAlteracao = true;
                }

                if (comboSender.SelectedItem != null)
                {
                    
                    // The selected item is a DetalheDominio, and its Dominio.CodigoOpcao is the
                    // numeric type code compared below with the TipoDocumento and TipoDocumentos
                    // values. A code of zero or less skips all the layout work, so such an item
                    // changes nothing except the change flag.
                    int codigoDetalheDominio = ((DetalheDominio)comboSender.SelectedItem).Dominio.CodigoOpcao;
                    if (codigoDetalheDominio > 0)
                    {
                        // evitar que os dados sejam perdidos quando o tipo de documento nao mudar
                        // (the FRE item stands also for the FRE from 2016 on, whose type its dates set)
                        if (_documentoGerenciador.RetornarTipoDocumento() != codigoDetalheDominio &&
                            !(codigoDetalheDominio == (int)TipoDocumento.FormularioReferencia && _documentoGerenciador.RetornarTipoDocumento() == (int)TipoDocumento.NovoFormularioReferencia))
                        {
                            // quando importado o documento, nao limpar os dados
                            if (_documentoGerenciador.RetornarTipoDocumento() != (int)TipoDocumento.Importado)
                            {
                                // Limpar runs before the new type and the Original presentation
                                // are written, so these two values are the ones left in the
                                // manager after the reset. CarregaComboTipoApresentacao(false)
                                // then reloads the presentation combo once the new type is stored.
                                Limpar();

                                _documentoGerenciador.AtribuirTipoDocumento(codigoDetalheDominio);
                                _documentoGerenciador.AtribuirTipoApresentacao((int)TipoApresentacao.Original);
                                CarregaComboTipoApresentacao(false);
                            }
                        }
                        // Sets a baseline layout for every positive code. It shows the issuer
                        // category, antepenultimate period and registration controls, hides the
                        // three type-specific panels at their default positions, and hides the
                        // import button. The branches below override only what differs for their
                        // type.
                        LimparImagensErroItrDfp();
                        this.lblCategoriaEmissor.Visible = true;
                        this.cmbCategoriaEmissor.Visible = true;
                        this.lblAntepenultimo.Visible = true;
                        this.mtxtDataInicioAntePenultimoExSo.Visible = true;
                        this.mtxtDataTerminoAntePenultimoExSo.Visible = true;
                        this.gbxRegistro.Visible = true;
                        this.pnlItr.Visible = false;
                        this.pnlDfp.Visible = false;
                        this.pnlTreeViewModalidade.Visible = false;
                        this.gbxExerciciosSociais.Visible = true;
                        this.pnlItr.Location = new Point(300, 190);
                        this.pnlDfp.Location = new Point(300, 190);
                        this.pnlTreeViewModalidade.Location = new Point(290, 227);
                        btnImportacaoArquivoItrDfp.Visible = false;
                        btnImportacaoArquivoItrDfp.Location = new Point(650, 87);
                        // DemonstrativoFinanceiroPadrao takes a reference year instead of a full
                        // date. The document panel is disabled, the year box replaces the date
                        // box, and focus moves to mtxtAno.
                        if (codigoDetalheDominio == (int)TipoDocumento.DemonstrativoFinanceiroPadrao)
                        {
                            HabilitarDesabilitarPainelDocumento(false);
                            MostrarMaskedTextBoxAno(true);
                            mtxtAno.Focus();
                        }
                        else 
                        {
                            // These three TipoDocumentos codes share a compact layout. The
                            // fiscal-year group, issuer category, antepenultimate dates and
                            // registration group are hidden, the document panel stays enabled with
                            // the full date box, and the period panels move to x = 3.
                            if (codigoDetalheDominio == (int)TipoDocumentos.ItrIan || codigoDetalheDominio == (int)TipoDocumentos.DfpIan || codigoDetalheDominio == (int)TipoDocumentos.Imagem)
                            {
                                this.pnlExerciciosSociaisTrimestres.Visible = false;
                                this.gbxExerciciosSociais.Visible = false;
                                HabilitarDesabilitarPainelDocumento(true);
                                MostrarMaskedTextBoxAno(false);
                                this.lblCategoriaEmissor.Visible = false;
                                this.cmbCategoriaEmissor.Visible = false;
                                this.lblAntepenultimo.Visible = false;
                                this.mtxtDataInicioAntePenultimoExSo.Visible = false;
                                this.mtxtDataTerminoAntePenultimoExSo.Visible = false;
                                this.gbxRegistro.Visible = false;

                                // The import button is shown only when _numeroSequencialDocumento
                                // is nonzero. When the number is 0, the button stays hidden as the
                                // baseline left it.
                                if (_numeroSequencialDocumento != 0)
                                {
                                    btnImportacaoArquivoItrDfp.Visible = true;
                                    btnImportacaoArquivoItrDfp.Location = new Point(650, 87);
                                }

                                // ItrIan shows only pnlItr, DfpIan shows only pnlDfp, and Imagem
                                // shows both. In every branch both panels are placed at the same
                                // point (3, 190), so in the Imagem case they occupy the same area.
                                if (codigoDetalheDominio == (int)TipoDocumentos.ItrIan)
                                {
                                    this.pnlItr.Location = new Point(3, 190);
                                    this.pnlDfp.Location = new Point(3, 190);
                                    this.pnlItr.Visible = true;
                                    this.pnlDfp.Visible = false;
                                }
                                else if (codigoDetalheDominio == (int)TipoDocumentos.DfpIan)
                                {
                                    this.pnlItr.Location = new Point(3, 190);
                                    this.pnlDfp.Location = new Point(3, 190);
                                    this.pnlItr.Visible = false;
                                    this.pnlDfp.Visible = true;
                                }
                                else if (codigoDetalheDominio == (int)TipoDocumentos.Imagem)
                                {
                                    this.pnlItr.Location = new Point(3, 190);
                                    this.pnlDfp.Location = new Point(3, 190);
                                    this.pnlItr.Visible = true;
                                    this.pnlDfp.Visible = true;
                                }

                                // For these three types the modality tree becomes visible and
                                // moves down to y = 415. The baseline above hides it for every
                                // other type.
                                this.pnlMotivoReapresentacao.Location = new Point(300, 190);
                                this.pnlTreeViewModalidade.Visible = true;
                                this.pnlTreeViewModalidade.Location = new Point(3, 415);
                            }
                            else if (codigoDetalheDominio == (int)TipoDocumento.FormularioCadastralEmpresa)
                            {
                                // FormularioCadastralEmpresa is edited in a separate MDI child
                                // form that receives the current document number and
                                // _numeroSequencialRegistroNorrovio. The cast to FormularioMdi
                                // throws if MdiParent is of another type, and the general catch
                                // below then shows that message on the combo. The caption literal
                                // is NOVO_EMISSOR when cmbEmpresas is enabled and NOVO_FORMULARIO
                                // otherwise.
                                FormularioMdi parent = (FormularioMdi)MdiParent;
                                if (this.cmbEmpresas.Enabled)
                                {
                                    parent.AbrirFormulario(_documentoGerenciador.RetornarNumeroSequencialDocumento().ToString(), "FormularioDocumentoFSE2", this.LiteralTraduzida("NOVO_EMISSOR").DescricaoLiteral, _numeroSequencialRegistroNorrovio);
                                }
                                else
                                {
                                    parent.AbrirFormulario(_documentoGerenciador.RetornarNumeroSequencialDocumento().ToString(), "FormularioDocumentoFSE2", this.LiteralTraduzida("NOVO_FORMULARIO").DescricaoLiteral, _numeroSequencialRegistroNorrovio);
                                }
                                // This form closes as soon as the dedicated form is open, so
                                // nothing after this branch should rely on the form still being
                                // shown. The close is posted, because this runs inside Load when
                                // the type comes preset, and Mono's MDI fails on a child closed
                                // before its Show returns.
                                this.BeginInvoke(new MethodInvoker(this.Close));
                            }
                            else if (codigoDetalheDominio == (int)TipoDocumento.InformacoesPeriodicasEventuais)
                            {
                                // The code is saved in _codigoTipoDocumento before the hand-off.
                                // The same MDI call as in the branch above opens
                                // FormularioInformacoesPeriodicasEventuais with the same document
                                // and registration numbers.
                                _codigoTipoDocumento = codigoDetalheDominio;
                                FormularioMdi parent = (FormularioMdi)MdiParent;
                                if (this.cmbEmpresas.Enabled)
                                    parent.AbrirFormulario(_documentoGerenciador.RetornarNumeroSequencialDocumento().ToString(), "FormularioInformacoesPeriodicasEventuais", this.LiteralTraduzida("NOVO_EMISSOR").DescricaoLiteral, _numeroSequencialRegistroNorrovio);
                                else
                                    parent.AbrirFormulario(_documentoGerenciador.RetornarNumeroSequencialDocumento().ToString(), "FormularioInformacoesPeriodicasEventuais", this.LiteralTraduzida("NOVO_FORMULARIO").DescricaoLiteral, _numeroSequencialRegistroNorrovio);
                                // In this branch the form is closed directly rather than through
                                // BeginInvoke. The scale combo reloads and the existence check
                                // below still run in this same call.
                                this.Close();
                            }
                            else
                            {
                                // Every other positive type uses the full reference date box with
                                // the document panel enabled.
                                HabilitarDesabilitarPainelDocumento(true);
                                MostrarMaskedTextBoxAno(false);
                            }
                        }
                        // The currency and quantity scale combos are reloaded for every positive
                        // code, after the layout is set. This also happens when the selected type
                        // equals the stored one and nothing was reset.
                        CarregaComboEscalaMoeda();
                        CarregaComboEscalaQuantidade();

                        // The existence check runs only when a year has been typed. Any exception
                        // it throws is discarded here, so it never puts an error on the type combo
                        // or sets _mensagemErro.
                        if (mtxtAno.Text.Trim() != string.Empty)
                        {
                            try
                            {
                              ChecarExistenciaDocumentos();
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                // ValorInvalidoExcecao carries a literal key, which LiteralTraduzida turns into
                // the shown text. Other exceptions show their raw message. Both paths store the
                // untranslated message in _mensagemErro.
                ProvedorErro.SetError(comboSender, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(comboSender, ex.Message);
                _mensagemErro = ex.Message;
            }
        }

      
        /// <summary>
        /// Removes the error icons from every period field of the Itr and Dfp panels: the
        /// in-progress period, the quarter dates and number, the previous period, and the last
        /// three Dfp years. Errors left over from an earlier layout therefore do not stay visible
        /// after a type change.
        /// </summary>
        private void LimparImagensErroItrDfp()
        {
            ProvedorErro.SetError(mtxtDataInicioEmCursoItr, string.Empty);
            ProvedorErro.SetError(mtxtDataFimEmCursoItr, string.Empty);

            ProvedorErro.SetError(mtxtDataInicioTrimestreItr, string.Empty);
            ProvedorErro.SetError(mtxtDataFimTrimestreItr, string.Empty);
            ProvedorErro.SetError(txtNumeroTrimestreItr, string.Empty);

            ProvedorErro.SetError(mtxtDataInicioAnteriorItr, string.Empty);
            ProvedorErro.SetError(mtxtDataFimAnteriorItr, string.Empty);

            ProvedorErro.SetError(mtxtDataInicioUltimoDfp, string.Empty);
            ProvedorErro.SetError(mtxtDataFimUltimoDfp, string.Empty);

            ProvedorErro.SetError(mtxtDataInicioPenultimoDfp, string.Empty);
            ProvedorErro.SetError(mtxtDataFimPenultimoDfp, string.Empty);

            ProvedorErro.SetError(mtxtDataInicioAntepenultimoDfp, string.Empty);
            ProvedorErro.SetError(mtxtDataFimAntepenultimoDfp, string.Empty);


        }

        /// <summary>
        /// Runs mtxtAno_Leave only when no valid reference date is stored or when the typed year
        /// differs from the stored date's year. Example: if the stored date parses to a date whose
        /// year matches the box text, nothing runs. If the box holds any other year, Leave stores
        /// it and checks again. Exceptions rethrown by Leave propagate out of this handler.
        /// </summary>
        private void mtxtAno_Validated(object sender, EventArgs e)
        {
            string dadoControle = string.Empty;
            string stringData = _documentoGerenciador.RetornarDataReferenciaDocumento();
            DateTime data;
            data = default(DateTime);

            // When TryParse fails, data is DateTime.MinValue, the same value as the default set
            // above. An empty or unparseable stored date therefore leaves dadoControle empty, and
            // the first branch runs Leave.
            DateTime.TryParse(stringData, out data);

            if (data != DateTime.MinValue)
            {
                dadoControle = data.Year.ToString();
            }

            // testar caso tenha carregado o form com valor 0 na data
            if (string.IsNullOrEmpty(dadoControle))
            {
                mtxtAno_Leave(sender, e);
            }
            else
            {
                if (mtxtAno.Text != dadoControle)
                {
                    mtxtAno_Leave(sender, e);
                }
            }
        }

        /// <summary>
        /// Stores the typed year as the reference date, after asking for confirmation when the year
        /// is earlier than the current clock year, and then checks for existing documents.
        /// Validation errors clear the stored date and show a translated message. Other errors
        /// clear the date, show the raw message and are rethrown.
        /// </summary>
        private void mtxtAno_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxAno mtxtSender = (MaskedTextBoxAno)sender;

            ProvedorErro.SetError(mtxtSender, string.Empty);
            
            try
            {
                if (!_estaCarregando)
                {
                    HouveAlteracao = true;
                }

                // Once the user accepts an earlier year, _dataInferior becomes true and the
                // question is skipped on later leaves. None of these handlers set it back to
                // false.
                if (!_dataInferior)
                {
                    if (!String.IsNullOrEmpty(mtxtSender.Text))
                    {
                        // Convert.ToInt32 throws for text that is not a number, and the general
                        // catch below handles it. Any year below DateTime.Now.Year triggers the
                        // question, for example the year just before the current one.
                        if (Convert.ToInt32(mtxtSender.Text) < DateTime.Now.Year)
                        {
                            if (ExibirMensagens.PerguntaSimNao(this, "", this.LiteralTraduzida("DESEJA_INCLUIR_ANO_INFERIOR").DescricaoCompletaLiteral, false) == DialogResult.No)
                            {
                                // Answering No blanks the box. The empty value still reaches
                                // AtribuirDataReferenciaDocumento on the next step.
                                mtxtSender.Text = "";
                            }
                            else
                            {
                                _dataInferior = true;
                            }
                        }
                    }
                }

                // The manager receives the date value of the year box before
                // ChecarExistenciaDocumentos runs, so the check runs with the new value already
                // stored.
                _documentoGerenciador.AtribuirDataReferenciaDocumento(mtxtSender.Data, true);

                ChecarExistenciaDocumentos();
            }
            catch (ValorInvalidoExcecao ex)
            {
                // On any failure the stored reference date is cleared, so the manager is left
                // without a date rather than keeping the previous one.
                _documentoGerenciador.LimparDataReferenciaDocumento();
                ProvedorErro.SetError(mtxtSender, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                _documentoGerenciador.LimparDataReferenciaDocumento();
                ProvedorErro.SetError(mtxtSender, ex.Message);
                // Only here is a non-validation error rethrown, as a new Exception carrying the
                // original message, after the message has been shown on the box.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Uses the same pattern as mtxtAno_Validated, but compares the raw stored string with
        /// mtxtReferencia.Text. It sets the change flag before deciding, and Leave may set it
        /// again.
        /// </summary>
        private void mtxtDataReferencia_Validated(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                HouveAlteracao = true;
            }
            string dadoControle = _documentoGerenciador.RetornarDataReferenciaDocumento();
            // testar caso tenha carregado o form com valor 0 na data
            if (string.IsNullOrEmpty(dadoControle))
            {
                mtxtDataReferencia_Leave(sender, e);
            }
            else
            {
                if (mtxtReferencia.Text != dadoControle)
                {
                    mtxtDataReferencia_Leave(sender, e);
                }
            }
        }

        /// <summary>
        /// Validates the masked date with Validar(false, false), stores it in universal format, and
        /// then checks for existing documents. An exception from any of these steps skips the
        /// remaining ones and clears the stored date. Errors here are shown on the box only: they
        /// are not kept in _mensagemErro and not rethrown.
        /// </summary>
        private void mtxtDataReferencia_Leave(object sender, EventArgs e)
        {
            if (!_estaCarregando)
            {
                HouveAlteracao = true;
            }

            MaskedTextBoxData mtxtSender = (MaskedTextBoxData)sender;

            ProvedorErro.SetError(mtxtSender, string.Empty);

            try
            {
                mtxtSender.Validar(false, false);

                _documentoGerenciador.AtribuirDataReferenciaDocumento(mtxtSender.DataFormatoUniversal, false);

                ChecarExistenciaDocumentos();
            }
            catch (ValorInvalidoExcecao ex)
            {
                _documentoGerenciador.LimparDataReferenciaDocumento();
                ProvedorErro.SetError(mtxtSender, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                _documentoGerenciador.LimparDataReferenciaDocumento();
                ProvedorErro.SetError(mtxtSender, ex.Message);
            }
        }

        /// <summary>
        /// An empty selection stores currency 0. When an item is selected but the manager still
        /// holds a code below 1, the selection handler runs again so the shown item is written.
        /// Example: an item displayed while the stored currency is 0 gets stored on validation.
        /// </summary>
        private void cmbMoeda_Validated(object sender, EventArgs e)
        {
            ComboBoxPadrao comboSender = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(comboSender, string.Empty);

            try
            {
                if (comboSender.SelectedItem == null)
                {
                    _documentoGerenciador.AtribuirMoeda(0);
                }
                else
                {
                    int codigoMoeda = _documentoGerenciador.RetornarCodigoMoeda();
                    if (codigoMoeda < 1)
                    {
                        // Calling the selection handler directly also sets HouveAlteracao when the
                        // form is not loading.
                        cmbMoeda_SelectedIndexChanged(sender, e);
                    }
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(comboSender, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(comboSender, ex.Message);
            }
        }

        /// <summary>
        /// Stores the selected currency code when it is positive. An item whose code is 0 or below
        /// leaves the stored currency unchanged, although the change flag is still set.
        /// </summary>
        private void cmbMoeda_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao comboSender = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(comboSender, string.Empty);

            try
            {
                if (!_estaCarregando)
                {
                    HouveAlteracao = true;
                }

                if (comboSender.SelectedItem != null)
                {
                    int codigoDetalheDominio = ((DetalheDominio)comboSender.SelectedItem).Dominio.CodigoOpcao;
                    if (codigoDetalheDominio > 0)
                    {
                        _documentoGerenciador.AtribuirMoeda(codigoDetalheDominio);
                    }
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(comboSender, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(comboSender, ex.Message);
                _mensagemErro = ex.Message;
            }
        }

        /// <summary>
        /// Uses the same pattern as cmbMoeda_Validated for the currency scale: an empty selection
        /// stores 0, and a stored code below 1 reruns the selection handler.
        /// </summary>
        private void cmbEscalaMoeda_Validated(object sender, EventArgs e)
        {
            ComboBoxPadrao comboSender = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(comboSender, string.Empty);

            try
            {
                if (comboSender.SelectedItem == null)
                {
                    _documentoGerenciador.AtribuirEscalaMoeda(0);
                }
                else
                {
                    int codigoEscalaMoeda = _documentoGerenciador.RetornarEscalaMoeda();
                    if (codigoEscalaMoeda < 1)
                    {
                        cmbEscalaMoeda_SelectedIndexChanged(sender, e);
                    }
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(comboSender, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(comboSender, ex.Message);
            }
        }

        /// <summary>
        /// Writes positive currency scale codes to the manager. Items with non-positive codes only
        /// set the change flag.
        /// </summary>
        private void cmbEscalaMoeda_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao comboSender = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(comboSender, string.Empty);

            try
            {
                if (!_estaCarregando)
                {
                    HouveAlteracao = true;
                }

                if (comboSender.SelectedItem != null)
                {
                    int codigoDetalheDominio = ((DetalheDominio)comboSender.SelectedItem).Dominio.CodigoOpcao;
                    if (codigoDetalheDominio > 0)
                    {
                        _documentoGerenciador.AtribuirEscalaMoeda(codigoDetalheDominio);
                    }
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(comboSender, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(comboSender, ex.Message);
                _mensagemErro = ex.Message;
            }
        }

        /// <summary>
        /// Uses the same pattern as cmbMoeda_Validated for the quantity scale.
        /// </summary>
        private void cmbEscalaQuantidade_Validated(object sender, EventArgs e)
        {
            ComboBoxPadrao comboSender = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(comboSender, string.Empty);

            try
            {
                if (comboSender.SelectedItem == null)
                {
                    _documentoGerenciador.AtribuirEscalaQuantidade(0);
                }
                else
                {
                    int codigoEscalaQuantidade = _documentoGerenciador.RetornarEscalaQuantidade();
                    if (codigoEscalaQuantidade < 1)
                    {
                        cmbEscalaQuantidade_SelectedIndexChanged(sender, e);
                    }
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(comboSender, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(comboSender, ex.Message);
            }
        }

        /// <summary>
        /// Writes positive quantity scale codes to the manager. A non-positive code leaves the
        /// stored scale as it was.
        /// </summary>
        private void cmbEscalaQuantidade_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao comboSender = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(comboSender, string.Empty);

            try
            {
                if (!_estaCarregando)
                {
                    HouveAlteracao = true;
                }

                if (comboSender.SelectedItem != null)
                {
                    int codigoDetalheDominio = ((DetalheDominio)comboSender.SelectedItem).Dominio.CodigoOpcao;
                    if (codigoDetalheDominio > 0)
                    {
                        _documentoGerenciador.AtribuirEscalaQuantidade(codigoDetalheDominio);
                    }
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(comboSender, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(comboSender, ex.Message);
                _mensagemErro = ex.Message;
            }
        }

        private void cmbDocumentoRelacionado_Validated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stores the related document chosen in the combo, whose items are Documento objects. When
        /// the current document is saved (number above 0) and has type FormularioReferencia, a
        /// switch to another positive related number is first checked for a different issuer
        /// category, and the user must confirm it. Errors are shown on the combo and kept in
        /// _mensagemErro.
        /// </summary>
        private void cmbDocumentoRelacionado_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao comboSender = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(comboSender, string.Empty);

            try
            {
                if (comboSender.SelectedItem != null)
                {
                    long documentoRelacionado = ((Documento)comboSender.SelectedItem).NumeroSequencialDocumento;


                    //alerta a questão do fse
                    if (_documentoGerenciador.RetornarNumeroSequencialDocumento() > 0 &&
                            _documentoGerenciador.RetornarTipoDocumento() == (int)TipoDocumento.FormularioReferencia)
                    {
                        if (documentoRelacionado > 0 &&
                        documentoRelacionado != _documentoGerenciador.RetornarDocumentoRelacionado())
                        {
                            FormularioCadastralGerenciador formularioGerenciador = new FormularioCadastralGerenciador();
                            if (formularioGerenciador.VerificarDiferencasCategoriaEmissorDocumentos(documentoRelacionado, _documentoGerenciador.RetornarDocumentoRelacionado()))
                            {
                                // Any answer other than Yes restores the currently stored related
                                // document by its number. Setting SelectedItem raises this handler
                                // again; that inner call finds the stored number, skips the
                                // question and stores the same value. The return keeps the outer
                                // call from storing the rejected choice.
                                if (ExibirMensagens.PerguntaSimNao(this, "", LiteralTraduzida("DOCUMENTO_RELACIONADO_CATEGORIA_EMISSOR_DIFERENTE").DescricaoCompletaLiteral, false) != DialogResult.Yes)
                                {
                                    // The loop bound reads cmbDocumentoRelacionado.Items while the
                                    // body indexes comboSender.Items. When no item matches the
                                    // stored number, the loop ends and the rejected choice is
                                    // stored below.
                                    for (int i = 0; i < cmbDocumentoRelacionado.Items.Count; i++)
                                    {
                                        if (((Documento)comboSender.Items[i]).NumeroSequencialDocumento == _documentoGerenciador.RetornarDocumentoRelacionado())
                                        {
                                            cmbDocumentoRelacionado.SelectedItem = (Documento)comboSender.Items[i];
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Non-positive numbers are not stored, so the previous related document stays
                    // in the manager.
                    if (documentoRelacionado > 0)
                    {
                        _documentoGerenciador.AtribuirDocumentoRelacionado(documentoRelacionado);
                    }
                }

                // Here the change flag is set after the selection is processed and is skipped by
                // the early return above. The other handlers set it before doing any work.
                if (!_estaCarregando)
                {
                    HouveAlteracao = true;
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(comboSender, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(comboSender, ex.Message);
                _mensagemErro = ex.Message;
            }
        }

        /// <summary>
        /// Uses the same pattern as cmbMoeda_Validated for the presentation type.
        /// </summary>
        private void cmbTipoApresentacao_Validated(object sender, EventArgs e)
        {
            ComboBoxPadrao comboSender = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(comboSender, string.Empty);

            try
            {
                if (comboSender.SelectedItem == null)
                {
                    _documentoGerenciador.AtribuirTipoApresentacao(0);
                }
                else
                {
                    int codigoTipoApresentacao = _documentoGerenciador.RetornarTipoApresentacao();
                    if (codigoTipoApresentacao < 1)
                    {
                        cmbTipoApresentacao_SelectedIndexChanged(sender, e);
                    }
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(comboSender, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(comboSender, ex.Message);
            }
        }

        /// <summary>
        /// Stores a positive presentation type and adjusts the fields that depend on it: the
        /// requirement number box and the reapresentation reason panel.
        /// </summary>
        private void cmbTipoApresentacao_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao comboSender = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(comboSender, string.Empty);

            try
            {
                if (!_estaCarregando)
                {
                    HouveAlteracao = true;
                }

                if (comboSender.SelectedItem != null)
                {
                    int codigoDetalheDominio = ((DetalheDominio)comboSender.SelectedItem).Dominio.CodigoOpcao;
                    if (codigoDetalheDominio > 0)
                    {
                        _documentoGerenciador.AtribuirTipoApresentacao(codigoDetalheDominio);

                        // The requirement number box is disabled first and re-enabled only for
                        // ExigenciaNorrovio, so every other positive code leaves it disabled.
                        txtNumeroExigencia.Enabled = false;

                        // testando o código da apresentacao para verificar se eh para habilitar o campo de numero de exigencia Norrovio
                        if (codigoDetalheDominio == (int)TipoApresentacao.ExigenciaNorrovio)
                        {
                            txtNumeroExigencia.Enabled = true;
                        }
                        else if (codigoDetalheDominio == (int)TipoApresentacao.Original || codigoDetalheDominio == (int)TipoApresentacao.Reapresentacao)
                        {
                            // Original and Reapresentacao also clear the requirement number. Other
                            // codes keep the text in the now disabled box.
                            txtNumeroExigencia.Text = string.Empty;
                        }

                        // The reason panel is enabled for Reapresentacao and ExigenciaNorrovio. No
                        // branch here disables it, so for other codes it keeps whatever enabled
                        // state it already had.
                        if (codigoDetalheDominio == (int)TipoApresentacao.Reapresentacao || codigoDetalheDominio == (int)TipoApresentacao.ExigenciaNorrovio)
                        {
                            pnlMotivoReapresentacao.Enabled = true;
                        }
                    }
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(comboSender, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(comboSender, ex.Message);
                _mensagemErro = ex.Message;
            }
        }

        /// <summary>
        /// Calls Leave only when the manager holds no requirement number and the box is enabled.
        /// Once a number is stored, later edits reach the manager only through Leave itself.
        /// </summary>
        private void txtNumeroExigencia_Validated(object sender, EventArgs e)
        {
            string dadoControle = _documentoGerenciador.RetornarNumeroExigenciaReapresentacaoNorrovio();
            // testar caso tenha carregado o form com valor vazio
            if (string.IsNullOrEmpty(dadoControle) && ((TextBoxPadrao)sender).Enabled)
            {
                txtNumeroExigencia_Leave(sender, e);
            }
        }

        private void txtNumeroExigencia_Leave(object sender, EventArgs e)
        {
            TextBoxPadrao textoSender = (TextBoxPadrao)sender;

            ProvedorErro.SetError(textoSender, string.Empty);

            if (!_estaCarregando)
            {
                HouveAlteracao = true;
            }

            try
            {
                // The text is passed exactly as typed. If the manager rejects it with
                // ValorInvalidoExcecao, the message key is translated and shown beside the box.
                _documentoGerenciador.AtribuirNumeroExigenciaReapresentacaoNorrovio(textoSender.Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(textoSender, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(textoSender, ex.Message);
                _mensagemErro = ex.Message;
            }
        }

        /// <summary>
        /// Repositions the reason panel when the document type panel's visibility changes, except
        /// while _criarNovaVersao is set. If the trimester panel is visible, the reason panel's x
        /// becomes that panel's width and its y the panel's y; for example, a width of 290 gives x
        /// = 290. Otherwise it takes the trimester panel's x and pnlTipoDocumento's y.
        /// </summary>
        private void pnlTipoDocumento_VisibleChanged(object sender, EventArgs e)
        {
            if (!_criarNovaVersao)
            {
                if (this.pnlExerciciosSociaisTrimestres.Visible)
                {
                    Point mudanca = new Point(this.pnlExerciciosSociaisTrimestres.Width, this.pnlExerciciosSociaisTrimestres.Location.Y);
                    pnlMotivoReapresentacao.Location = mudanca;
                }
                else
                {
                    Point mudanca = new Point(this.pnlExerciciosSociaisTrimestres.Location.X, this.pnlTipoDocumento.Location.Y);
                    pnlMotivoReapresentacao.Location = mudanca;
                }
            }
        }

        /// <summary>
        /// Switches between year input and full date input. True shows mtxtAno with the
        /// ANO_REFERENCIA label and tooltip; false shows mtxtReferencia with DATA_REFERENCIA.
        /// Visible and Enabled are set together, so after each call exactly one of the two boxes is
        /// shown and editable.
        /// </summary>
        private void MostrarMaskedTextBoxAno(bool mostrar)
        {
            if (mostrar)
            {
                lblReferencia.Text = this.LiteralTraduzida("ANO_REFERENCIA").DescricaoLiteral;
                ControleToolTip.SetToolTip(lblReferencia, this.LiteralTraduzida("ANO_REFERENCIA").DescricaoCompletaLiteral);
            }
            else
            {
                lblReferencia.Text = this.LiteralTraduzida("DATA_REFERENCIA").DescricaoLiteral;
                ControleToolTip.SetToolTip(lblReferencia, this.LiteralTraduzida("DATA_REFERENCIA").DescricaoCompletaLiteral);
            }

            mtxtReferencia.Visible = !mostrar;
            mtxtReferencia.Enabled = !mostrar;

            mtxtAno.Visible = mostrar;
            mtxtAno.Enabled = mostrar;

        }

        /// <summary>
        /// Builds a reapresentation reason for the current _numeroSequencialDocumento, appends it
        /// to _motivosReapresentacaoDocumento, and returns the number given to it.
        /// </summary>
        private int AdicionarMotivoReapresentacao(int protocoloIpe, string motivoReapresentacao)
        {
            MotivoReapresentacaoDocumento motivo = new MotivoReapresentacaoDocumento();

            // Random.Next() returns a value from 0 up to int.MaxValue exclusive, so the negated
            // number lies between -(int.MaxValue - 1) and 0.
            motivo.NumeroSequencialMotivoReapresentacao = (-1 * new Random().Next());
            motivo.NumeroSequencialDocumento = _numeroSequencialDocumento;
            motivo.ProtocoloIpe = protocoloIpe;
            motivo.Descricao = motivoReapresentacao;
            _motivosReapresentacaoDocumento.Add(motivo);

            return motivo.NumeroSequencialMotivoReapresentacao;
        }

    }
}
