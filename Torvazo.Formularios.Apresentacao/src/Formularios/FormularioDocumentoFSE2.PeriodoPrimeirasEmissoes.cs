/*
 * Handles editing on the FSE2 document form for the quarter dates, the period and
 * presentation-type combos, and four emission/series text box pairs, pushing each value into a
 * manager object. Every handler clears the error on its control, sets _houveAlteracao unless
 * _estaCarregando is true, and passes the text to a manager. Manager exceptions are shown on that
 * same control through ProvedorErro and their message is stored in _mensagemErro. Once the
 * document has a sequential number, changing an emission or series that already holds a value asks
 * the user to confirm, and a refusal restores the stored value. CarregaComboTipoApresentacao
 * rebuilds the presentation-type list from the MDI parent and decides which related controls are
 * enabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioDocumentoFSE2 : FormularioBase, IFormulario
    {
        #region Eventos

        #region Controles Doc

        #region mtxtDataInicioTrimestre MaskedTextBoxData

        /// <summary>
        /// Runs when focus leaves the quarter start date box and hands its masked text to the
        /// period manager, which validates and stores it.
        /// </summary>
        private void mtxtDataInicioTrimestre_Leave(Object sender, EventArgs e)
        {
            // The cast happens before the try block, so a sender that is not a MaskedTextBoxData
            // throws InvalidCastException out of the handler instead of showing an error marker.
            MaskedTextBoxData mskData = (MaskedTextBoxData)sender;

            // The old marker is cleared before validating, so a value that now passes leaves no
            // stale error, and a failing value sets it again in one of the catch blocks below.
            ProvedorErro.SetError(mskData, String.Empty);

            // While _estaCarregando is true the change flag is left untouched, so values written
            // while the form is being filled do not mark it as changed. The flag is set before
            // validation, so even a rejected value counts as a change.
            if (!_estaCarregando)
            {
                _houveAlteracao = true;
            }

            try
            {
                // The manager reports bad input by throwing: TamanhoInvalidoExcecao or
                // ValorInvalidoExcecao carry a message that is used as a key for translation, and
                // anything else is shown as raw text.
                _periodoSecuritizadoraGerenciador.AtribuirDataInicioTrimestreInformacao(mskData.Text);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                // The error provider gets the translated description, while _mensagemErro keeps
                // the untranslated message from the exception.
                ProvedorErro.SetError(mskData, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mskData, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                // Any other exception has no translation key, so its message is shown exactly as
                // thrown.
                ProvedorErro.SetError(mskData, ex.Message);
                _mensagemErro = ex.Message;
            }

        }

        #endregion

        #region mtxtDataTerminoTrimestre MaskedTextBoxData

        /// <summary>
        /// Runs when focus leaves the quarter end date box. It stores the end date, derives the
        /// accumulated end date from it and the form's current period type, and mirrors the text
        /// into the reference box.
        /// </summary>
        private void mtxtDataTerminoTrimestre_Leave(Object sender, EventArgs e)
        {
            MaskedTextBoxData mskData = (MaskedTextBoxData)sender;

            ProvedorErro.SetError(mskData, String.Empty);

            if (!_estaCarregando)
            {
                _houveAlteracao = true;
            }

            try
            {
                // If this call throws, the two lines after it are skipped, so the accumulated end
                // date and mtxtReferencia keep their previous values.
                _periodoSecuritizadoraGerenciador.AtribuirDataTerminoTrimestreInformacao(mskData.Text);

                // Passar a informação da Referência
                _periodoSecuritizadoraGerenciador.AtribuirDataTerminoAcumuladoInformacao
                    (mskData.Text, _formularioSecuritizadoraGerenciador.RetornarCodigoTipoPeriodoFormulario());
                // The reference box is updated only after both manager calls succeed, so it never
                // shows a date the manager rejected.
                mtxtReferencia.Text = mskData.Text;
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mskData, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mskData, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                // Errors from the accumulated-date calculation also land here and are shown on the
                // end date box, not on the reference box.
                ProvedorErro.SetError(mskData, ex.Message);
                _mensagemErro = ex.Message;
            }
        }
        
        #endregion

        #region cmbPeriodoSecuritizadora ComboBoxPadrao

        /// <summary>
        /// Reacts to a new period choice by recording the period type code on the form manager,
        /// then recalculating the accumulated end date that depends on it.
        /// </summary>
        private void cmbPeriodoSecuritizadora_SelectedIndexChanged(Object sender, EventArgs e)
        {
            ComboBoxPadrao cmb = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(cmb, String.Empty);

            try
            {
                // Unlike the date handlers, the change flag is set inside the try block, although
                // setting it cannot throw.
                if (!_estaCarregando)
                {
                    _houveAlteracao = true;
                }
                
                #region ComboBoxPadrao.SelectedItem != Null

                if (cmb.SelectedItem != null)
                {
                    // Items are assumed to be DetalheDominio, and the code comes from their
                    // Dominio.CodigoOpcao. Only a positive code is assigned, so a zero or negative
                    // option leaves the previous period type in place.
                    var codigoPeriodo = ((DetalheDominio)cmb.SelectedItem).Dominio.CodigoOpcao;

                    if (codigoPeriodo > 0)
                    {
                        _formularioSecuritizadoraGerenciador.AtribuirCodigoTipoPeriodoFormulario(codigoPeriodo);
                    }
                }

                #endregion

                #region mtxtDataTerminoTrimestre.Text != null

                // The mask's slashes are stripped and the text is trimmed, so an untouched mask
                // such as "  /  /" becomes empty and the recalculation is skipped. A filled-in
                // date still has digits left after stripping, so the handler runs.
                if (!String.IsNullOrEmpty(mtxtDataTerminoTrimestre.Text.Replace("/", "").Trim()))
                {
                    // This must come after the period type assignment at 120, because the end-date
                    // handler reads the type code to compute the accumulated date. Errors raised
                    // there are caught inside that handler and appear on the date box, not on this
                    // combo.
                    mtxtDataTerminoTrimestre_Leave(mtxtDataTerminoTrimestre, EventArgs.Empty);
                }

                #endregion
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(cmb, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cmb, ex.Message);
                _mensagemErro = ex.Message;
            }
        }

        #endregion

        #region cmbTipoApresentacao ComboBoxPadrao

        /// <summary>
        /// Reacts to a new presentation type by storing it on the document manager and setting
        /// whether the requirement-number box can be edited.
        /// </summary>
        private void cmbTipoApresentacao_SelectedIndexChanged(Object sender, EventArgs e)
        {
            ComboBoxPadrao cmb = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(cmb, String.Empty);

            try
            {
                if (!_estaCarregando)
                {
                    _houveAlteracao = true;
                }

                #region ComboBoxPadrao.SelectedItem != Null

                if (cmb.SelectedItem != null)
                {
                    // Only a selected item with a positive code is applied. A null selection or a
                    // code of 0 leaves both the document and the requirement box unchanged.
                    var codigoTipoApresentacao = ((DetalheDominio)cmb.SelectedItem).Dominio.CodigoOpcao;

                    if (codigoTipoApresentacao > 0)
                    {
                        _documentoGerenciador.AtribuirTipoApresentacao(codigoTipoApresentacao);

                        // The box is disabled first and re-enabled only for
                        // ReapresentacaoPorExigencia. For Original or Retorno the text is also
                        // cleared, while any other type keeps its text in a disabled box.
                        txtNumeroExigencia.Enabled = false;

                        if (codigoTipoApresentacao == (int)TipoApresentacao.ReapresentacaoPorExigencia)
                        {
                            txtNumeroExigencia.Enabled = true;
                        }
                        else
                            if ((codigoTipoApresentacao == (int)TipoApresentacao.Original) ||
                                (codigoTipoApresentacao == (int)TipoApresentacao.Retorno))
                            {
                                txtNumeroExigencia.Text = String.Empty;
                            }
                    }
                }

                #endregion
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(cmb, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cmb, ex.Message);
                _mensagemErro = ex.Message;
            }
        }
        
        #endregion

        #region CarregaComboTipoApresentacao

        /// <summary>
        /// Rebuilds the presentation-type combo, selects the document's current type, and sets
        /// whether the combo and the resubmission-reason panel are enabled.
        /// </summary>
        private void CarregaComboTipoApresentacao(Boolean removerApresentacao)
        {
            // The caller's flag is overridden when the document already has a sequential number
            // and a version above 1. For example, sequence 5 with version 2 forces true, while
            // version 1 keeps whatever the caller passed.
            if (_documentoGerenciador.RetornarNumeroSequencialDocumento() > 0 && _documentoGerenciador.RetornarVersaoDocumento() > 1)
            {
                removerApresentacao = true;
            }
            // The combo is cleared before adding, so repeated calls replace the list instead of
            // appending duplicates.
            cmbTipoApresentacao.Items.Clear();
            List<DetalheDominio> lista = new List<DetalheDominio>();
            // The form must be an MDI child of a FormularioMdi, which supplies the option list
            // filtered by the removal flag. If MdiParent is null the cast yields null and the next
            // line throws.
            FormularioMdi formularioMdi = (FormularioMdi)(MdiParent);
            lista.AddRange(formularioMdi.CarregaComboTipoApresentacao(removerApresentacao));
            cmbTipoApresentacao.Items.AddRange(lista.ToArray());

            // Panel rule: Original disables the reason panel; Reapresentacao enables it only when
            // removerApresentacao is true; any other type, including one not in the list, enables
            // it.
            var tipoApresentao = _documentoGerenciador.RetornarTipoApresentacao();

            if (tipoApresentao == (int)TipoApresentacao.Original)
            {
                pnlMotivoReapresentacao.Enabled = false;
            }
            else if (tipoApresentao == (int)TipoApresentacao.Reapresentacao)
            {
                if (removerApresentacao)
                {
                    pnlMotivoReapresentacao.Enabled = true;
                }
                else
                {
                    pnlMotivoReapresentacao.Enabled = false;
                }
            }
            else
            {
                pnlMotivoReapresentacao.Enabled = true;
            }

            // Selection runs after the items are loaded so the matching DetalheDominio can be
            // found in the new list.
            SelecionarItemCombo(cmbTipoApresentacao, tipoApresentao);

            // Items are displayed through their DescricaoOpcaoDominio property. This is set after
            // selection, which does not affect which item is selected.
            cmbTipoApresentacao.DisplayMember = "DescricaoOpcaoDominio";

            // The combo is enabled only when there is no delivery protocol number and either
            // removerApresentacao is true or the document has sequence > 0 and version > 1. For
            // example, an empty protocol with version 2 enables it, while any non-empty protocol
            // disables it whatever the version.
            var numeroProtocoloEntrega = _documentoGerenciador.RetornarNumeroProtocoloEntrega();

            // Só Libera se não tiver protótocolo e se o  tipo de apresentaçãó ainda não foi preenchido 
            // Situação necessária para ativar a opção após uma recusa, já que nessa caso o conexus rota uma reapresentação 
            // nova e não mantém a opção original caso haja um exigencia.
            cmbTipoApresentacao.Enabled = (string.IsNullOrEmpty(numeroProtocoloEntrega)) && (removerApresentacao || (_documentoGerenciador.RetornarNumeroSequencialDocumento() > 0 &&_documentoGerenciador.RetornarVersaoDocumento() > 1 )) ;
        }
        
        #endregion

        #endregion

        #region Securitizadora ValoreMobiliarios

        #region ConfiguraGridValoresMobiliarios

        /// <summary>
        /// Binds the securities list to the emission/series grid, names and orders its three
        /// columns, hides every other column, and resets the selected row.
        /// </summary>
        private void ConfiguraGridValoresMobiliarios()
        {
            // The data source is assigned first so the columns exist before they are renamed,
            // reordered or hidden below.
            gdvEmissaoSerie.DataGridDataSource = _listaValoresMobiliariosFSE;

            Dictionary<String, Int32> colunas = new Dictionary<string, int>();

            Dictionary<string, string> colunasNome = new Dictionary<string, string>();
            
            // Column headers reuse the current text of the matching labels, so the grid shows the
            // same captions as the form fields.
            colunasNome.Add("ValorMobiliario", lblValorMobiliario.Text);
            colunasNome.Add("RegimeFiduciario", lblRegimeFiduciario.Text);
            colunasNome.Add("EmissaoSerie", lblEmissao.Text);
                                  
            gdvEmissaoSerie.NomearColunas(colunasNome);

            // Each Add reads colunas.Count before inserting, which gives ValorMobiliario 0,
            // RegimeFiduciario 1 and EmissaoSerie 2 in insertion order.
            colunas.Add("ValorMobiliario", colunas.Count);
            colunas.Add("RegimeFiduciario", colunas.Count);
            colunas.Add("EmissaoSerie", colunas.Count);

            gdvEmissaoSerie.ReorderColumns(colunas);

            // Only the three named columns stay visible; any other column generated from the bound
            // items is hidden.
            foreach (DataGridViewColumn coluna in gdvEmissaoSerie.DataGridView.Columns)
                coluna.Visible = colunas.ContainsKey(coluna.Name);

            // _linhaSelecionada becomes 0 for the first row, or -1 when the list is empty.
            // txtSerie_0_Leave checks for -1 to skip its confirmation.
            if (_listaValoresMobiliariosFSE.Count > 0)
            {
                _linhaSelecionada = 0;
            }
            else
            {
                _linhaSelecionada = -1;
            }
        }

        #endregion

        #region txtEmissao_0 TextBoxEmissaoSerie Leave

        /// <summary>
        /// Stores the emission typed in row 0, asking for confirmation before replacing an emission
        /// the document already holds. The handlers for rows 1 to 3 repeat this logic with contador
        /// set to their row.
        /// </summary>
        private void txtEmissao_0_Leave(Object sender, EventArgs e)
        {
            TextBoxEmissaoSerie txt = (TextBoxEmissaoSerie)sender;
            ProvedorErro.SetError(txt, String.Empty);

            if (!_estaCarregando)
            {
                _houveAlteracao = true;
            }

            try
            {
                // contador is the row index passed to every manager call, and it ties this box to
                // txtSerie_0.
                Int32 contador = 0;

                #region numeroSequencialCotaEmissao != 0

                // Confirmation applies only when the document has a sequential number, the typed
                // text differs from the stored emission, and the stored emission is not empty. A
                // first-time entry or unchanged text goes straight to the assignment at 338.
                if (_documentoGerenciador.RetornarNumeroSequencialDocumento() > 0)
                {
                    if (txt.Text != _valorMobiliarioSecuritizadoraGerenciador.RetornarEmissao(contador))
                    {
                        if (!String.IsNullOrEmpty(_valorMobiliarioSecuritizadoraGerenciador.RetornarEmissao(contador)))
                        {
                            // The question is built from the new emission and an empty series. Any
                            // answer other than Yes restores the stored emission into the box and
                            // returns without assigning.
                            if (ExibirMensagens.PerguntaSimNao(MdiParent,
                                String.Empty,
                                _valorMobiliarioSecuritizadoraGerenciador.RetornarPerguntaValidacaoAlteracaoEmissaoSerie(txt.Text, String.Empty, contador),
                                false)
                                != DialogResult.Yes)
                            {
                                txt.Text = _valorMobiliarioSecuritizadoraGerenciador.RetornarEmissao(contador);
                                return;
                            }
                            else
                            {
                                // On Yes, only the text of the row's series box is cleared; the
                                // stored series is not changed here. The new emission is then
                                // stored at 338.
                                txtSerie_0.Text = string.Empty;
                            }
                        }
                    }
                }

                #endregion

                // This is reached for new documents, unchanged or first-time values, and confirmed
                // changes. Validation failures from this call fall into the catch blocks.
                _valorMobiliarioSecuritizadoraGerenciador.AtribuirEmissao(txt.Text, contador);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, ex.Message);
                _mensagemErro = ex.Message;
            }
        }

        #endregion

        #region txtSerie_0 TextBoxPadrao Leave

        /// <summary>
        /// Stores the series typed in row 0, with a confirmation step like the emission handler. A
        /// confirmed change also triggers the grid's save action.
        /// </summary>
        private void txtSerie_0_Leave(Object sender, EventArgs e)
        {
            TextBoxPadrao txt = (TextBoxPadrao)sender;
            ProvedorErro.SetError(txt, String.Empty);

            if (!_estaCarregando)
            {
                _houveAlteracao = true;
            }

            try
            {
                Int32 contador = 0;

                #region numeroSequencialCotaEmissao != 0
                
                // Only this row-0 handler also requires _linhaSelecionada >= 0, so with an empty
                // grid (-1) the series is assigned directly without asking.
                if (_documentoGerenciador.RetornarNumeroSequencialDocumento() > 0 && _linhaSelecionada >= 0)
                {
                    if (txt.Text != _valorMobiliarioSecuritizadoraGerenciador.RetornarSerie(contador))
                    {
                        if (!String.IsNullOrEmpty(_valorMobiliarioSecuritizadoraGerenciador.RetornarSerie(contador)))
                        {
                            // The question is built from an empty emission and the new series. An
                            // empty message means no question is needed, and control falls through
                            // to the plain assignment at 409.
                            String msg = _valorMobiliarioSecuritizadoraGerenciador.RetornarPerguntaValidacaoAlteracaoEmissaoSerie(String.Empty, txt.Text, contador);

                            if (!string.IsNullOrEmpty(msg))
                            {
                                if (ExibirMensagens.PerguntaSimNao(MdiParent,
                                    String.Empty,
                                    msg,
                                    false)
                                    != DialogResult.Yes)
                                {
                                    // On refusal, the stored series is written back to the box and
                                    // nothing is assigned.
                                    txt.Text = _valorMobiliarioSecuritizadoraGerenciador.RetornarSerie(contador);
                                    return;
                                }
                                else
                                {
                                    // On Yes, the series is stored and then the grid save handler
                                    // runs with this grid as sender. The return keeps the
                                    // assignment at 409 from running a second time.
                                    _valorMobiliarioSecuritizadoraGerenciador.AtribuirSerie(txt.Text, contador);
                                    gdvEmissaoSerie_BotaoSalvarClick(gdvEmissaoSerie, EventArgs.Empty);
                                    return;
                                }
                            }
                        }
                    }
                }

                #endregion

                // This is reached when no confirmation was needed, including when the stored
                // series is empty or the validation message is empty.
                _valorMobiliarioSecuritizadoraGerenciador.AtribuirSerie(txt.Text, contador);

            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, ex.Message);
                _mensagemErro = ex.Message;
            }

        }

        #endregion

        #region txtEmissao_1 TextBoxEmissaoSerie Leave

        /// <summary>
        /// Stores the emission for row 1 with the same confirmation flow as row 0. On a confirmed
        /// change it clears txtSerie_1.
        /// </summary>
        private void txtEmissao_1_Leave(Object sender, EventArgs e)
        {
            TextBoxEmissaoSerie txt = (TextBoxEmissaoSerie)sender;
            ProvedorErro.SetError(txt, String.Empty);

            if (!_estaCarregando)
            {
                _houveAlteracao = true;
            }

            try
            {
                Int32 contador = 1;

                #region numeroSequencialCotaEmissao != 0

                // The same three conditions as row 0 decide whether to ask: the document has a
                // sequence, the text differs, and the stored emission is not empty.
                if (_documentoGerenciador.RetornarNumeroSequencialDocumento() > 0)
                {
                    if (txt.Text != _valorMobiliarioSecuritizadoraGerenciador.RetornarEmissao(contador))
                    {
                        if (!String.IsNullOrEmpty(_valorMobiliarioSecuritizadoraGerenciador.RetornarEmissao(contador)))
                        {
                            if (ExibirMensagens.PerguntaSimNao(MdiParent,
                                String.Empty,
                                _valorMobiliarioSecuritizadoraGerenciador.RetornarPerguntaValidacaoAlteracaoEmissaoSerie(txt.Text, String.Empty, contador),
                                false)
                                != DialogResult.Yes)
                            {
                                txt.Text = _valorMobiliarioSecuritizadoraGerenciador.RetornarEmissao(contador);
                                return;
                            }
                            else
                            {
                                txtSerie_1.Text = string.Empty;
                            }
                        }
                    }
                }

                #endregion

                _valorMobiliarioSecuritizadoraGerenciador.AtribuirEmissao(txt.Text, contador);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, ex.Message);
                _mensagemErro = ex.Message;
            }
        }

        #endregion

        #region txtSerie_1 TextBoxPadrao Leave

        /// <summary>
        /// Stores the series for row 1. Unlike row 0 it does not check _linhaSelecionada, so
        /// confirmation depends only on the document sequence and the stored series.
        /// </summary>
        private void txtSerie_1_Leave(Object sender, EventArgs e)
        {
            TextBoxPadrao txt = (TextBoxPadrao)sender;
            ProvedorErro.SetError(txt, String.Empty);

            if (!_estaCarregando)
            {
                _houveAlteracao = true;
            }

            try
            {
                Int32 contador = 1;
                #region numeroSequencialCotaEmissao != 0

                if (_documentoGerenciador.RetornarNumeroSequencialDocumento() > 0)
                {
                    if (txt.Text != _valorMobiliarioSecuritizadoraGerenciador.RetornarSerie(contador))
                    {
                        if (!String.IsNullOrEmpty(_valorMobiliarioSecuritizadoraGerenciador.RetornarSerie(contador)))
                        {
                            // An empty validation message skips the question and falls through to
                            // the direct assignment at 545.
                            String msg = _valorMobiliarioSecuritizadoraGerenciador.RetornarPerguntaValidacaoAlteracaoEmissaoSerie(String.Empty, txt.Text, contador);

                            if (!string.IsNullOrEmpty(msg))
                            {
                                if (ExibirMensagens.PerguntaSimNao(MdiParent,
                                    String.Empty,
                                    msg,
                                    false)
                                    != DialogResult.Yes)
                                {
                                    txt.Text = _valorMobiliarioSecuritizadoraGerenciador.RetornarSerie(contador);
                                    return;
                                }
                                else
                                {
                                    // On a confirmed change, the series is stored before the grid
                                    // save runs, so the save sees the new value.
                                    _valorMobiliarioSecuritizadoraGerenciador.AtribuirSerie(txt.Text, contador);
                                    gdvEmissaoSerie_BotaoSalvarClick(gdvEmissaoSerie, EventArgs.Empty);
                                    return;
                                }
                            }
                        }
                    }
                }

                #endregion

                _valorMobiliarioSecuritizadoraGerenciador.AtribuirSerie(txt.Text, contador);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, ex.Message);
                _mensagemErro = ex.Message;
            }
        }

        #endregion

        #region txtEmissao_2 TextBoxEmissaoSerie Leave

        /// <summary>
        /// Stores the emission for row 2. A confirmed change clears txtSerie_2, and a refusal
        /// restores the stored emission.
        /// </summary>
        private void txtEmissao_2_Leave(Object sender, EventArgs e)
        {
            TextBoxEmissaoSerie txt = (TextBoxEmissaoSerie)sender;
            ProvedorErro.SetError(txt, String.Empty);

            if (!_estaCarregando)
            {
                _houveAlteracao = true;
            }

            try
            {
                Int32 contador = 2;

                #region numeroSequencialCotaEmissao != 0

                if (_documentoGerenciador.RetornarNumeroSequencialDocumento() > 0)
                {
                    if (txt.Text != _valorMobiliarioSecuritizadoraGerenciador.RetornarEmissao(contador))
                    {
                        if (!String.IsNullOrEmpty(_valorMobiliarioSecuritizadoraGerenciador.RetornarEmissao(contador)))
                        {
                            if (ExibirMensagens.PerguntaSimNao(MdiParent,
                                String.Empty,
                                _valorMobiliarioSecuritizadoraGerenciador.RetornarPerguntaValidacaoAlteracaoEmissaoSerie(txt.Text, String.Empty, contador),
                                false)
                                != DialogResult.Yes)
                            {
                                txt.Text = _valorMobiliarioSecuritizadoraGerenciador.RetornarEmissao(contador);
                                return;
                            }
                            else
                            {
                                // Only the series box text for row 2 is cleared here; the stored
                                // series for that row is untouched until its own handler runs.
                                txtSerie_2.Text = string.Empty;
                            }
                        }
                    }
                }

                #endregion

                _valorMobiliarioSecuritizadoraGerenciador.AtribuirEmissao(txt.Text, contador);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, ex.Message);
                _mensagemErro = ex.Message;
            }
        }

        #endregion

        #region txtSerie_2 TextBoxPadrao Leave

        /// <summary>
        /// Stores the series for row 2, asking for confirmation when a non-empty stored series is
        /// being changed on a numbered document.
        /// </summary>
        private void txtSerie_2_Leave(Object sender, EventArgs e)
        {
            TextBoxPadrao txt = (TextBoxPadrao)sender;
            ProvedorErro.SetError(txt, String.Empty);

            if (!_estaCarregando)
            {
                _houveAlteracao = true;
            }

            try
            {
                Int32 contador = 2;

                #region numeroSequencialCotaEmissao != 0

                if (_documentoGerenciador.RetornarNumeroSequencialDocumento() > 0)
                {
                    if (txt.Text != _valorMobiliarioSecuritizadoraGerenciador.RetornarSerie(contador))
                    {
                        if (!String.IsNullOrEmpty(_valorMobiliarioSecuritizadoraGerenciador.RetornarSerie(contador)))
                        {
                            String msg = _valorMobiliarioSecuritizadoraGerenciador.RetornarPerguntaValidacaoAlteracaoEmissaoSerie(String.Empty, txt.Text, contador);

                            if (!string.IsNullOrEmpty(msg))
                            {
                                if (ExibirMensagens.PerguntaSimNao(MdiParent,
                                    String.Empty,
                                    msg,
                                    false)
                                    != DialogResult.Yes)
                                {
                                    txt.Text = _valorMobiliarioSecuritizadoraGerenciador.RetornarSerie(contador);
                                    return;
                                }
                                else
                                {
                                    // On Yes, the series is stored and the grid save runs, then
                                    // the handler returns early.
                                    _valorMobiliarioSecuritizadoraGerenciador.AtribuirSerie(txt.Text, contador);
                                    gdvEmissaoSerie_BotaoSalvarClick(gdvEmissaoSerie, EventArgs.Empty);
                                    return;
                                }
                            }
                        }
                    }
                }

                #endregion

                _valorMobiliarioSecuritizadoraGerenciador.AtribuirSerie(txt.Text, contador);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, ex.Message);
                _mensagemErro = ex.Message;
            }
        }

        #endregion

        #region txtEmissao_3 TextBoxEmissaoSerie Leave

        /// <summary>
        /// Stores the emission for row 3. A confirmed change clears txtSerie_3, and a refusal
        /// restores the stored emission.
        /// </summary>
        private void txtEmissao_3_Leave(Object sender, EventArgs e)
        {
            TextBoxEmissaoSerie txt = (TextBoxEmissaoSerie)sender;
            ProvedorErro.SetError(txt, String.Empty);

            if (!_estaCarregando)
            {
                _houveAlteracao = true;
            }

            try
            {
                Int32 contador = 3;

                #region numeroSequencialCotaEmissao != 0

                if (_documentoGerenciador.RetornarNumeroSequencialDocumento() > 0)
                {
                    // The comparison is an exact, case-sensitive string match, so text that
                    // differs only in spacing or case still counts as a change.
                    if (txt.Text != _valorMobiliarioSecuritizadoraGerenciador.RetornarEmissao(contador))
                    {
                        if (!String.IsNullOrEmpty(_valorMobiliarioSecuritizadoraGerenciador.RetornarEmissao(contador)))
                        {
                            if (ExibirMensagens.PerguntaSimNao(MdiParent,
                                String.Empty,
                                _valorMobiliarioSecuritizadoraGerenciador.RetornarPerguntaValidacaoAlteracaoEmissaoSerie(txt.Text, String.Empty, contador),
                                false)
                                != DialogResult.Yes)
                            {
                                txt.Text = _valorMobiliarioSecuritizadoraGerenciador.RetornarEmissao(contador);
                                return;
                            }
                            else
                            {
                                txtSerie_3.Text = string.Empty;
                            }
                        }
                    }
                }

                #endregion

                _valorMobiliarioSecuritizadoraGerenciador.AtribuirEmissao(txt.Text, contador);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, ex.Message);
                _mensagemErro = ex.Message;
            }
        }

        #endregion

        #region txtSerie_3 TextBoxPadrao Leave

        /// <summary>
        /// Stores the series for row 3, the last of the four fixed rows handled here, with the same
        /// confirmation and grid save as rows 1 and 2.
        /// </summary>
        private void txtSerie_3_Leave(Object sender, EventArgs e)
        {
            TextBoxPadrao txt = (TextBoxPadrao)sender;
            ProvedorErro.SetError(txt, String.Empty);


            if (!_estaCarregando)
            {
                _houveAlteracao = true;
            }

            try
            {
                Int32 contador = 3;

                #region numeroSequencialCotaEmissao != 0

                if (_documentoGerenciador.RetornarNumeroSequencialDocumento() > 0)
                {
                    if (txt.Text != _valorMobiliarioSecuritizadoraGerenciador.RetornarSerie(contador))
                    {
                        if (!String.IsNullOrEmpty(_valorMobiliarioSecuritizadoraGerenciador.RetornarSerie(contador)))
                        {
                            // The message comes from the manager for row 3. Only a non-empty
                            // message leads to a Yes/No question.
                            String msg = _valorMobiliarioSecuritizadoraGerenciador.RetornarPerguntaValidacaoAlteracaoEmissaoSerie(String.Empty, txt.Text, contador);

                            if (!string.IsNullOrEmpty(msg))
                            {
                                if (ExibirMensagens.PerguntaSimNao(MdiParent,
                                    String.Empty,
                                    msg,
                                    false)
                                    != DialogResult.Yes)
                                {
                                    txt.Text = _valorMobiliarioSecuritizadoraGerenciador.RetornarSerie(contador);
                                    return;
                                }
                                else
                                {
                                    // On a confirmed change, the series is stored and the grid
                                    // save runs, then the handler returns early.
                                    _valorMobiliarioSecuritizadoraGerenciador.AtribuirSerie(txt.Text, contador);
                                    gdvEmissaoSerie_BotaoSalvarClick(gdvEmissaoSerie, EventArgs.Empty);
                                    return;
                                }
                            }
                        }
                    }
                }

                #endregion

                // This direct assignment covers documents without a sequence, unchanged text, an
                // empty stored series, and an empty validation message.
                _valorMobiliarioSecuritizadoraGerenciador.AtribuirSerie(txt.Text, contador);

            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, ex.Message);
                _mensagemErro = ex.Message;
            }
        }

        #endregion

        #endregion

        #endregion
    }
}
