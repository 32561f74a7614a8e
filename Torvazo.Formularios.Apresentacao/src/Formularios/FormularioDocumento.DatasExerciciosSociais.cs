/*
 * Event handlers of the document form that take the social fiscal year dates, quarter dates, ITR
 * period dates, the issuer category and the year field from the screen and push them into the
 * form's manager objects. Most date handlers follow one order: clear the control's error marker,
 * set HouveAlteracao unless _estaCarregando is on, then hand the raw text to a manager that
 * validates it. TamanhoInvalidoExcecao and ValorInvalidoExcecao carry a literal key that is
 * translated for display, while any other exception's message is shown as it is; the date handlers
 * also keep that message in _mensagemErro. Some handlers go on to call ChecarExistenciaDocumentos
 * once enough dates are filled. The handler for the end of the last fiscal year also derives the
 * reference text and the document type.
 */
namespace Torvazo.Formularios.Apresentacao.Formularios
{
    #region Referências

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Torvazo.Formularios.Apresentacao.Controles;
    using Torvazo.Formularios.Apresentacao.Interface;
    using Torvazo.Formularios.Entidades;
    using Torvazo.Formularios.Excecoes;
    using Torvazo.Formularios.Gerenciador;

    #endregion

    /// <summary>
    /// Representa o formulário DOCUMENTO.
    /// </summary>
    public partial class FormularioDocumento : FormularioBase, IFormulario
    {
        #region Métodos

        #region Privados

        /// <summary>
        /// Manipula o CheckedChanged do rádio de auditores externos independentes.
        /// </summary>
        private void rdbAuditorNao_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both when the radio is checked and when it is unchecked, so
            // work is done only when it becomes checked.
            var rdbAuditorNao = (RadioButton)sender;
            if (rdbAuditorNao.Checked)
            {
                // Loads the accounting period stored for the current document, whose sequence
                // number is converted from _numeroSequencialDocumento. The test below treats a
                // start and an end both equal to DateTime.MinValue as no stored period, so no
                // question is needed.
                var dataUltimaInformacao = new DataUltimaInformacaoContabilGerenciador(Convert.ToInt32(_numeroSequencialDocumento), 1);

                // Se existe registro, pergunta ao usuário se deseja removê-lo e atualiza as referências.
                if (dataUltimaInformacao.RetornarDataInicio() != DateTime.MinValue || dataUltimaInformacao.RetornarDataFim() != DateTime.MinValue)
                {
                    // Asks for confirmation before the stored quarter period is dropped; only a
                    // Yes answer commits to removal.
                    if (ExibirMensagens.PerguntaSimNao(
                        this,
                        string.Empty,
                        this.LiteralTraduzida("SELECAO_IMPLICA_REMOCAO_INFORMACAO_PERIODO").DescricaoLiteral,
                        false) == DialogResult.Yes)
                    {
                        // Confirmed: marks the accounting information for exclusion and clears the
                        // distribution indicator. It then empties and disables both quarter date
                        // boxes so no period can be typed while this option stays selected.
                        _excluirInformacaoContabil = true;

                        _formularioReferenciaGerenciador.AtribuirIndicadorExistenciaRegistroDistribuicaoPublica(false);
                        mtxtDataInicioTrimestre.Text = String.Empty;
                        mtxtDataTerminoTrimestre.Text = String.Empty;
                        mtxtDataInicioTrimestre.Enabled = false;
                        mtxtDataTerminoTrimestre.Enabled = false;

                        // A change made while the form is loading must not count as a user edit,
                        // so HouveAlteracao is left untouched in that case.
                        if (!_estaCarregando)
                        {
                            HouveAlteracao = true;
                        }
                    }
                    else 
                    {
                        // Refused: nothing is excluded, and checking rbtSim restores the previous
                        // choice. HouveAlteracao is still set outside of loading.
                        _excluirInformacaoContabil = false;

                        this.rbtSim.Checked = true;

                        if (!_estaCarregando)
                        {
                            HouveAlteracao = true;
                        }
                    }
                }
                else 
                {
                    // No period is stored, so the same cleanup as the confirmed branch runs
                    // without asking the user.
                    _excluirInformacaoContabil = true;

                    if (!_estaCarregando)
                    {
                        HouveAlteracao = true;
                    }

                    _formularioReferenciaGerenciador.AtribuirIndicadorExistenciaRegistroDistribuicaoPublica(false);
                    mtxtDataInicioTrimestre.Text = String.Empty;
                    mtxtDataTerminoTrimestre.Text = String.Empty;
                    mtxtDataInicioTrimestre.Enabled = false;
                    mtxtDataTerminoTrimestre.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Manipula o evento leave da data de termino do exercício social em curso.
        /// </summary>
        private void mtxtDataTerminoExSoEmCurso_Leave(object sender, EventArgs e)
        {
            // The sender is cast to MaskedTextBoxData, so this handler must only be wired to
            // controls of that type.
            var mtxtDataTerminoExSoEmCurso = (MaskedTextBoxData)sender;
            // Clears any earlier error first, so a value that now passes validation loses its
            // marker.
            ProvedorErro.SetError(mtxtDataTerminoExSoEmCurso, string.Empty);

            // Leaving the box counts as a change even when the text is the same as before; only
            // loading is excluded.
            if (!_estaCarregando)
            {
                HouveAlteracao = true;
            }

            try
            {
                // The manager validates and stores the end date. If it throws, the
                // existing-documents check below is skipped and the catch blocks report the error
                // on this box.
                _exerciciosSociaisGerenciador.AtribuirDataFimEmCurso(mtxtDataTerminoExSoEmCurso.Text);

                // Only "/" is stripped, so a box holding just slashes and spaces, for example "  /
                // /    ", trims to empty. The check then runs when either the start or the end of
                // the last fiscal year has some other character.
                if (!string.IsNullOrEmpty(mtxtDataInicioUltimoExSo.Text.Replace("/", "").Trim()) ||
                !string.IsNullOrEmpty(mtxtDataTerminoUltimoExSo.Text.Replace("/", "").Trim()))
                {
                    // Checa se existe documento anterior de acordo com as datas de exercicios sociais e tipo de documento apresentado.
                    ChecarExistenciaDocumentos();
                }
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                // The exception message is a literal key. The screen shows its translation, while
                // _mensagemErro keeps the untranslated key.
                ProvedorErro.SetError(mtxtDataTerminoExSoEmCurso, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtDataTerminoExSoEmCurso, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                // Any other exception is shown with its raw message, without translation.
                ProvedorErro.SetError(mtxtDataTerminoExSoEmCurso, ex.Message);
                _mensagemErro = ex.Message;
            }
        }

        /// <summary>
        /// Manipula o evento leave da data de inicio do último exercicio social.
        /// </summary>
        private void mtxtDataInicioUltimoExSo_Leave(object sender, EventArgs e)
        {
            // The same clear-error, mark-change, validate order as the other date handlers, here
            // for the start of the last fiscal year.
            var mtxtDataInicioUltimoExSo = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(mtxtDataInicioUltimoExSo, string.Empty);

            if (!_estaCarregando)
            {
                HouveAlteracao = true;
            }

            try
            {
                _exerciciosSociaisGerenciador.AtribuirDataInicioUltimo(mtxtDataInicioUltimoExSo.Text);
                // Both "/" and "_" are removed, so an untouched mask such as "__/__/____" counts
                // as empty. The existing-documents check runs only once the end of the last fiscal
                // year holds at least one digit.
                if (!string.IsNullOrEmpty(mtxtDataTerminoUltimoExSo.Text.Replace("/", "").Replace("_", "").Trim()) &&
                    !string.IsNullOrEmpty(mtxtDataTerminoUltimoExSo.Text.Replace("/", "").Replace("_", "").Trim()) && 
                    !string.IsNullOrEmpty(mtxtDataTerminoUltimoExSo.Text.Replace("/", "").Replace("_", "").Trim()) && 
                    !string.IsNullOrEmpty(mtxtDataTerminoUltimoExSo.Text.Replace("/", "").Replace("_", "").Trim()))
                {
                    // Checa se existe documento anterior de acordo com as datas de exercicios sociais e tipo de documento apresentado.
                    ChecarExistenciaDocumentos();
                }
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtDataInicioUltimoExSo, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtDataInicioUltimoExSo, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtDataInicioUltimoExSo, ex.Message);
                _mensagemErro = ex.Message;
            }
        }

        /// <summary>
        /// Manipula o evento leave da data de termino do último exercicio social.
        /// </summary>
        private void mtxtDataTerminoUltimoExSo_Leave(object sender, EventArgs e)
        {
            // Besides storing the end of the last fiscal year, this handler rebuilds the reference
            // text, the document reference date and the document type.
            var mtxtDataTerminoUltimoExSo = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(mtxtDataTerminoUltimoExSo, string.Empty);

            if (!_estaCarregando)
            {
                HouveAlteracao = true;
            }

            try
            {
                // The date is stored first. The current fiscal year dates are then read back from
                // the manager, not from the boxes, so they reflect what the manager has accepted.
                _exerciciosSociaisGerenciador.AtribuirDataFimUltimo(mtxtDataTerminoUltimoExSo.Text);

                DateTime dataInicioEmCurso = _exerciciosSociaisGerenciador.RetornarDataInicioExSoEmCurso();
                DateTime dataTerminoEmCurso = _exerciciosSociaisGerenciador.RetornarDataTerminoExSoEmCurso();

                // A DateTime.MinValue start means no current fiscal year start is set, so the
                // reference is left as it is.
                if (dataInicioEmCurso != DateTime.MinValue)
                {
                    // When the current fiscal year crosses a calendar year, the reference shows
                    // both years and the reference date is the year's end. For example, 01/07/2015
                    // to 30/06/2016 gives "2015/2016" with date "30/06/2016".
                    if (dataTerminoEmCurso.Year.ToString() != dataInicioEmCurso.Year.ToString())
                    {
                        mtxtReferencia.Text = dataInicioEmCurso.Year.ToString() + "/" + dataTerminoEmCurso.Year.ToString();

                        _documentoGerenciador.AtribuirDataReferenciaDocumento(dataTerminoEmCurso.ToString("dd/MM/yyyy"), true);
                    }
                    else
                    {
                        // Within a single calendar year, the reference is that year and the
                        // reference date is the start. For example, 01/01/2017 to 31/12/2017 gives
                        // "2017" with date "01/01/2017".
                        mtxtReferencia.Text = dataInicioEmCurso.Year.ToString();

                        _documentoGerenciador.AtribuirDataReferenciaDocumento(dataInicioEmCurso.ToString("dd/MM/yyyy"), true);
                    }
                }

                // The document type is chosen only once the end of the last fiscal year has
                // digits; the existing-documents check follows the same condition.
                if (!string.IsNullOrEmpty(mtxtDataTerminoUltimoExSo.Text.Replace("/", "").Replace("_", "").Trim()) &&
                    !string.IsNullOrEmpty(mtxtDataTerminoUltimoExSo.Text.Replace("/", "").Replace("_", "").Trim()) &&
                    !string.IsNullOrEmpty(mtxtDataTerminoUltimoExSo.Text.Replace("/", "").Replace("_", "").Trim()) &&
                    !string.IsNullOrEmpty(mtxtDataTerminoUltimoExSo.Text.Replace("/", "").Replace("_", "").Trim()))
                {
                    // For a split reference, both years must be 2016 or later to give
                    // Documentos_de_Referencia. "2016/2017" gives Documentos_de_Referencia, while
                    // "2015/2016" gives Demonstracoes_Financeiras_Padronizadas because 2015 is
                    // below 2016.
                    if (mtxtReferencia.Text.Contains("/"))
                    {
                        string[] anoModificado = mtxtReferencia.Text.Split('/');
                        if (int.Parse(anoModificado[0].ToString()) < 2016 || int.Parse(anoModificado[1].ToString()) < 2016)
                        {
                            _documentoGerenciador.AtribuirTipoDocumento((int)TipoDocumento.Demonstracoes_Financeiras_Padronizadas);
                        }
                        else
                        {
                            _documentoGerenciador.AtribuirTipoDocumento((int)TipoDocumento.Documentos_de_Referencia);
                        }
                    }
                    else if (int.Parse(mtxtReferencia.Text) >= 2016)
                    {
                        _documentoGerenciador.AtribuirTipoDocumento((int)TipoDocumento.Documentos_de_Referencia);
                    }
                    else
                    {
                        _documentoGerenciador.AtribuirTipoDocumento((int)TipoDocumento.Demonstracoes_Financeiras_Padronizadas);
                    }

                    // Checa se existe documento anterior de acordo com as datas de exercicios sociais e tipo de documento apresentado.
                    ChecarExistenciaDocumentos();
                }
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtDataTerminoUltimoExSo, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtDataTerminoUltimoExSo, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtDataTerminoUltimoExSo, ex.Message);
                _mensagemErro = ex.Message;
            }
        }

        /// <summary>
        /// Manipula o evento leave da data de inicio do penultimo exercicio social.
        /// </summary>
        private void mtxtDataInicioPenultimoExSo_Leave(object sender, EventArgs e)
        {
            // The penultimate fiscal year start is only validated and stored. Unlike the last-year
            // handlers, it triggers no document check and no reference update.
            var mtxtDataInicioPenultimoExSo = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(mtxtDataInicioPenultimoExSo, string.Empty);

            if (!_estaCarregando)
            {
                HouveAlteracao = true;
            }

            try
            {
                _exerciciosSociaisGerenciador.AtribuirDataInicioPenultimo(mtxtDataInicioPenultimoExSo.Text);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtDataInicioPenultimoExSo, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtDataInicioPenultimoExSo, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtDataInicioPenultimoExSo, ex.Message);
                _mensagemErro = ex.Message;
            }
        }

        /// <summary>
        /// Manipula o evento leave da data de termino do penultimo exercicio social.
        /// </summary>
        private void mtxtDataTerminoPenultimoExSo_Leave(object sender, EventArgs e)
        {
            // The penultimate fiscal year end is only validated and stored, with the same error
            // reporting as the other date boxes.
            var mtxtDataTerminoPenultimoExSo = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(mtxtDataTerminoPenultimoExSo, string.Empty);

            if (!_estaCarregando)
            {
                HouveAlteracao = true;
            }

            try
            {
                _exerciciosSociaisGerenciador.AtribuirDataFimPenultimo(mtxtDataTerminoPenultimoExSo.Text);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtDataTerminoPenultimoExSo, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtDataTerminoPenultimoExSo, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtDataTerminoPenultimoExSo, ex.Message);
                _mensagemErro = ex.Message;
            }
        }

        /// <summary>
        /// Manipula o evento leave da data de inicio do antepenultimo exercicio social.
        /// </summary>
        private void mtxtDataInicioAntePenultimoExSo_Leave(object sender, EventArgs e)
        {
            // The sender here is the antepenultimate start box, despite the local variable's name;
            // its text is only validated and stored.
            var mtxtDataInicioPenultimoExSo = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(mtxtDataInicioPenultimoExSo, string.Empty);

            if (!_estaCarregando)
            {
                HouveAlteracao = true;
            }

            try
            {
                _exerciciosSociaisGerenciador.AtribuirDataInicioAntepenultimo(mtxtDataInicioPenultimoExSo.Text);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtDataInicioPenultimoExSo, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtDataInicioPenultimoExSo, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtDataInicioPenultimoExSo, ex.Message);
                _mensagemErro = ex.Message;
            }
        }

        /// <summary>
        /// Manipula o evento leave da data de termino do antepenultimo exercicio social.
        /// </summary>
        private void mtxtDataTerminoAntePenultimoExSo_Leave(object sender, EventArgs e)
        {
            // The sender is the antepenultimate end box; its text is validated and stored with no
            // further effects.
            var mtxtDataTerminoPenultimoExSo = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(mtxtDataTerminoPenultimoExSo, string.Empty);

            if (!_estaCarregando)
            {
                HouveAlteracao = true;
            }

            try
            {
                _exerciciosSociaisGerenciador.AtribuirDataFimAntepenultimo(mtxtDataTerminoPenultimoExSo.Text);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtDataTerminoPenultimoExSo, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtDataTerminoPenultimoExSo, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtDataTerminoPenultimoExSo, ex.Message);
                _mensagemErro = ex.Message;
            }
        }
        
        /// <summary>
        /// Manipula o evento leave da data de inicio do trimestre.
        /// </summary>
        private void mtxtDataInicioTrimestre_Leave(object sender, EventArgs e)
        {
            // The quarter start is validated together with the current fiscal year bounds, so a
            // failure can also come from those bounds.
            var mtxtDataInicioTrimestre = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(mtxtDataInicioTrimestre, string.Empty);

            if (!_estaCarregando)
            {
                HouveAlteracao = true;
            }

            try
            {
                // The fiscal year start comes from the manager, formatted with the current
                // culture's short date pattern. The fiscal year end comes straight from the box
                // text. Both are passed so the manager can check the quarter start against them.
                _dataUltimaInformacaoContabilGerenciador.AtribuirDataInicio(
                    mtxtDataInicioTrimestre.Text,
                    _exerciciosSociaisGerenciador.RetornarDataInicioExSoEmCurso().ToShortDateString(),
                    this.mtxtDataTerminoExSoEmCurso.Text);

                // The same gate as in the other handlers: the existing-documents check waits until
                // the end of the last fiscal year has digits.
                if (!string.IsNullOrEmpty(mtxtDataTerminoUltimoExSo.Text.Replace("/", "").Replace("_", "").Trim()) &&
                    !string.IsNullOrEmpty(mtxtDataTerminoUltimoExSo.Text.Replace("/", "").Replace("_", "").Trim()) && 
                    !string.IsNullOrEmpty(mtxtDataTerminoUltimoExSo.Text.Replace("/", "").Replace("_", "").Trim()) && 
                    !string.IsNullOrEmpty(mtxtDataTerminoUltimoExSo.Text.Replace("/", "").Replace("_", "").Trim()))
                {
                    // Checa se existe documento anterior de acordo com as datas de exercicios sociais e tipo de documento apresentado.
                    ChecarExistenciaDocumentos();
                }
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtDataInicioTrimestre, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtDataInicioTrimestre, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtDataInicioTrimestre, ex.Message);
                _mensagemErro = ex.Message;
            }
        }

        /// <summary>
        /// Manipula o evento leave da data de termino do trimestre.
        /// </summary>
        private void mtxtDataTerminoTrimestre_Leave(object sender, EventArgs e)
        {
            // The quarter end goes to the same accounting-information manager as the quarter
            // start. Here only the end text is passed, with no fiscal year bounds.
            var mtxtDataTerminoTrimestre = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(mtxtDataTerminoTrimestre, string.Empty);

            if (!_estaCarregando)
            {
                HouveAlteracao = true;
            }

            try
            {
                // If this throws, the catch blocks report on this box and the existing-documents
                // check is skipped.
                _dataUltimaInformacaoContabilGerenciador.AtribuirDataFim(mtxtDataTerminoTrimestre.Text);

                if (!string.IsNullOrEmpty(mtxtDataTerminoUltimoExSo.Text.Replace("/", "").Replace("_", "").Trim()) &&
                    !string.IsNullOrEmpty(mtxtDataTerminoUltimoExSo.Text.Replace("/", "").Replace("_", "").Trim()) && 
                    !string.IsNullOrEmpty(mtxtDataTerminoUltimoExSo.Text.Replace("/", "").Replace("_", "").Trim()) && 
                    !string.IsNullOrEmpty(mtxtDataTerminoUltimoExSo.Text.Replace("/", "").Replace("_", "").Trim()))
                {
                    // Checa se existe documento anterior de acordo com as datas de exercicios sociais e tipo de documento apresentado.
                    ChecarExistenciaDocumentos();
                }
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtDataTerminoTrimestre, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtDataTerminoTrimestre, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {                
                ProvedorErro.SetError(mtxtDataTerminoTrimestre, ex.Message);
                _mensagemErro = ex.Message;
            }
        }

        /// <summary>
        /// Manipula o evento TextChanged do mtxtAno.
        /// </summary>
        private void mtxtAno_TextChanged(object sender, EventArgs e)
        {
            // At exactly four characters, the Leave logic runs at once, so the year is processed
            // without the user leaving the box. The flag is reset so that a later shorter text
            // clears the grid again.
            if (mtxtAno.Text.Length.Equals(4))
            {
                this.mtxtAno_Leave(mtxtAno, e);

                _gridMotivosReapresentacaoLimpo = false;
            }
            else
            {
                // _gridMotivosReapresentacaoLimpo stops the grid from reloading on every
                // keystroke. Typing "2", "20" and "201" clears it only once, and deleting back
                // from "2017" to "201" clears it again.
                if(!_gridMotivosReapresentacaoLimpo)
                {
                    _gridMotivosReapresentacaoLimpo = true;

                    // Disables the reapresentation reasons panel and reloads the grids from an
                    // empty list, so no reasons remain for an incomplete year.
                    pnlMotivoReapresentacao.Enabled = false;
                    CarregarGrids(new List<MotivoReapresentacaoDocumento>());
                }
            }
        }

        /// <summary>
        /// Manipula a mudança de seleção da caixa de combinação de categoria de emissor.
        /// </summary>
        private void cmbCategoriaEmissor_SelectedIndexChanged(object sender, EventArgs e)
        {
                // The combo items are DetalheDominio objects, and the code of their Dominio option
                // is what gets stored.
                var cmbCategoriaEmissor = (ComboBoxPadrao)sender;
                ProvedorErro.SetError(cmbCategoriaEmissor, string.Empty);

                try
                {
                    // A null selection, for example after the combo is cleared, skips the
                    // assignment but still marks a change.
                    if (cmbCategoriaEmissor.SelectedItem != null)
                    {
                        _formularioReferenciaGerenciador.AtribuirCodigoCategoriaEmissor(((DetalheDominio)cmbCategoriaEmissor.SelectedItem).Dominio.CodigoOpcao);
                    }

                    // HouveAlteracao is set inside the try, so a rejected category does not count
                    // as a change. Unlike the date handlers, errors here do not update
                    // _mensagemErro.
                    if (!_estaCarregando)
                    {
                        HouveAlteracao = true;
                    }
                }
                catch (ValorInvalidoExcecao ex)
                {
                    ProvedorErro.SetError(cmbCategoriaEmissor, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    ProvedorErro.SetError(cmbCategoriaEmissor, ex.Message);
                }
        }

        /// <summary>
        /// Manipula a saida do controle mtxtDataInicioEmCursoItr
        /// </summary>        
        private void mtxtDataInicioEmCursoItr_Leave(object sender, EventArgs e)
        {
            var mtxtDataInicioEmCursoItr = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(mtxtDataInicioEmCursoItr, string.Empty);

            if (!_estaCarregando)
            {
                HouveAlteracao = true;
            }

            try
            {
                // Compares the stored ITR start, formatted as dd/MM/yyyy, with the typed text
                // before storing the new value. A stored DateTime.MinValue formats as
                // "01/01/0001", so the first real entry always counts as a change.
                if (_periodoDemonstracaoFinanceiraGerenciador.RetornarDataInicioEmCursoItr().ToString("dd/MM/yyyy") != mtxtDataInicioEmCursoItr.Text) 
                {
                    // On a change, the quarter number is cleared unless it is already "0" or
                    // empty, since the old number may no longer fit the new period.
                    if (this.txtNumeroTrimestreItr.Text.Trim() != "0" && !string.IsNullOrEmpty(this.txtNumeroTrimestreItr.Text))
                    {
                        this.txtNumeroTrimestreItr.Text = "";
                    }

                    // Resets the cached lookup of the last DFP so the next check searches again
                    // for the new start date.
                    _verificadaExistenciaUltimoDFP = false;
                    _numeroSequencialDocumentoUltimoDFP = 0;
                }
                
                // Stored even when unchanged. If validation fails here, the resets above have
                // already happened.
                _periodoDemonstracaoFinanceiraGerenciador.AtribuirDataInicioEmCursoItr(mtxtDataInicioEmCursoItr.Text);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtDataInicioEmCursoItr, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtDataInicioEmCursoItr, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtDataInicioEmCursoItr, ex.Message);
                _mensagemErro = ex.Message;
            }
        }

        /// <summary>
        /// Manipula a saida do controle mtxtDataFimEmCursoItr
        /// </summary>        
        private void mtxtDataFimEmCursoItr_Leave(object sender, EventArgs e)
        {
            var mtxtDataFimEmCursoItr = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(mtxtDataFimEmCursoItr, string.Empty);

            if (!_estaCarregando)
            {
                HouveAlteracao = true;
            }

            try
            {
                // A change to the ITR current year end resets only the cached previous-year ITR
                // lookup; the quarter number is kept.
                if (_periodoDemonstracaoFinanceiraGerenciador.RetornarDataFimEmCursoItr().ToString("dd/MM/yyyy") != mtxtDataFimEmCursoItr.Text)
                {
                    _verificadaExistenciaDocumentoAnoAnteriorITR = false;
                    _numeroSequencialDocumentoAnoAnteriorITR = 0;
                }
                
                // The manager validates and stores the ITR current year end; errors go to this
                // box.
                _periodoDemonstracaoFinanceiraGerenciador.AtribuirDataFimEmCursoItr(mtxtDataFimEmCursoItr.Text);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtDataFimEmCursoItr, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtDataFimEmCursoItr, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtDataFimEmCursoItr, ex.Message);
                _mensagemErro = ex.Message;
            }
        }

        /// <summary>
        /// Manipula a saida do controle mtxtDataInicioTrimestreItr
        /// </summary>        
        private void mtxtDataInicioTrimestreItr_Leave(object sender, EventArgs e)
        {
            // The ITR quarter start is only validated and stored. It resets no cache and runs no
            // document check.
            var mtxtDataInicioTrimestreItr = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(mtxtDataInicioTrimestreItr, string.Empty);

            if (!_estaCarregando)
            {
                HouveAlteracao = true;
            }

            try
            {
                _periodoDemonstracaoFinanceiraGerenciador.AtribuirDataInicioTrimestreItr(mtxtDataInicioTrimestreItr.Text);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtDataInicioTrimestreItr, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtDataInicioTrimestreItr, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtDataInicioTrimestreItr, ex.Message);
                _mensagemErro = ex.Message;
            }
        }

        /// <summary>
        /// Manipula a saida do controle mtxtDataFimTrimestreItr
        /// </summary>        
        private void mtxtDataFimTrimestreItr_Leave(object sender, EventArgs e)
        {
            // The ITR quarter end drives the reference date, so a change here resets the quarter
            // number and the previous-year ITR lookup and may trigger the existing-documents
            // check.
            var mtxtDataFimTrimestreItr = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(mtxtDataFimTrimestreItr, string.Empty);

            if (!_estaCarregando)
            {
                HouveAlteracao = true;
            }

            try
            {
                // The comparison is made before storing, so it sees the old value. The same rule
                // as the ITR start applies: a non-empty, non-zero quarter number is cleared on
                // change.
                if (_periodoDemonstracaoFinanceiraGerenciador.RetornarDataFimTrimestreItr().ToString("dd/MM/yyyy") != mtxtDataFimTrimestreItr.Text)
                {
                   if (this.txtNumeroTrimestreItr.Text.Trim() != "0" && !string.IsNullOrEmpty(this.txtNumeroTrimestreItr.Text))
                        {
                            this.txtNumeroTrimestreItr.Text = "";
                        }

                   _numeroSequencialDocumentoAnoAnteriorITR = 0;
                   _verificadaExistenciaDocumentoAnoAnteriorITR = false;
                }

                // Stored before the reference fields are updated; a validation failure leaves the
                // reference text and reference date unchanged.
                _periodoDemonstracaoFinanceiraGerenciador.AtribuirDataFimTrimestreItr(mtxtDataFimTrimestreItr.Text);

                //Atualiza a caixa Referência com o último dia do trimestre.
                this.mtxtReferencia.Text = mtxtDataFimTrimestreItr.Text;

                bool dataModificada = false;

                // The old reference date is read before it is overwritten, so the code can tell
                // whether the quarter end actually moved it.
                if (_documentoGerenciador.RetornarDataReferenciaDocumento() != mtxtDataFimTrimestreItr.Text)
                {
                    dataModificada = true;
                }

                _documentoGerenciador.AtribuirDataReferenciaDocumento(mtxtDataFimTrimestreItr.Text, false);

                // The check runs when the reference date changed or when reuse of ITR/DFP is off.
                // For example, leaving the box with the same date while _blnReaproveitarItrDfp is
                // true skips it.
                if (dataModificada || !_blnReaproveitarItrDfp) 
                {
                    ChecarExistenciaDocumentos();
                }
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtDataFimTrimestreItr, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtDataFimTrimestreItr, this.LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtDataFimTrimestreItr, ex.Message);
                _mensagemErro = ex.Message;
            }
        }

        #endregion

        #endregion
    }
}
