/*
 * Handles focus leaving the emission and series text boxes for rows 4 to 9 and writes each edited
 * value into _valorMobiliarioSecuritizadoraGerenciador for that row. If the document already has a
 * sequential number above zero and a stored value is being replaced, the user must confirm with a
 * yes/no prompt. Declining puts the stored value back and leaves the manager unchanged. Confirming
 * an emission clears the paired series box, while confirming a series stores it and calls the
 * grid's save handler at once. Failures are shown through ProvedorErro and kept in _mensagemErro,
 * and separate helpers check series length and duplicated emission/series pairs.
 */
#region DECLARAÇÕES USING

using Torvazo.Formularios.Negocios;

using System;
using System.Windows.Forms;

using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Apresentacao.Controles;
using Microsoft.Office.Interop.Excel;
using Torvazo.Formularios.Excecoes;

#endregion

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Tela de Documento FormularioFSE2dos.
    /// </summary>
    public partial class FormularioDocumentoFSE2 : FormularioBase
    {
        /// <summary>Eventos de LostFocus da propriedade Emissao Serie 4 </summary>
        /// <param name="sender">TextBox Emissao Serie 4</param>
        /// <param name="e">TextBox Emissao Serie 4</param>
        private void txtEmissao_4_Leave(object sender, EventArgs e)
        {
            // The cast expects the handler to be wired only to a TextBoxEmissaoSerie. It runs
            // before the try block, so a sender of any other type throws here, and none of the
            // catch blocks below handle it.
            TextBoxEmissaoSerie TextBoxEmissaoSerie = (TextBoxEmissaoSerie)sender;
            // Clears any earlier error glyph first, so a value that is now accepted leaves no
            // stale message. The catch blocks set the glyph again if this attempt fails.
            ProvedorErro.SetError(TextBoxEmissaoSerie, string.Empty);
            // Focus that leaves a box while the form is being filled must not count as a user
            // edit. Outside loading, the flag is raised on every leave, even when the text did not
            // change.
            if (!_estaCarregando)
                _houveAlteracao = true;
            try
            {
                // Row index used by every manager call in this handler. Each handler hardcodes its
                // own row, and this one is row 4.
                int linha = 4;
                // Confirmation is only asked for a document that already has a sequential number.
                // With 0 or a negative number, the typed text goes straight to AtribuirEmissao
                // with no prompt.
                if (_documentoGerenciador.RetornarNumeroSequencialDocumento() > 0)
                {
                    // The prompt appears only when the typed text differs from a non-empty stored
                    // emission. Example: stored "1" and typed "2" asks; stored "" and typed "2"
                    // assigns silently; stored "1" and typed "1" reassigns silently.
                    if (TextBoxEmissaoSerie.Text != _valorMobiliarioSecuritizadoraGerenciador.RetornarEmissao(linha)
                        && !string.IsNullOrEmpty(_valorMobiliarioSecuritizadoraGerenciador.RetornarEmissao(linha)))
                    {
                        // The question is built from the typed emission and an empty series. On
                        // Yes, txtSerie_4 is emptied and control falls through to AtribuirEmissao.
                        // Setting Text does not raise that box's Leave event, so this line does
                        // not by itself change the series stored for row 4.
                        if (ExibirMensagens.PerguntaSimNao(this.MdiParent, "", _valorMobiliarioSecuritizadoraGerenciador.RetornarPerguntaValidacaoAlteracaoEmissaoSerie(TextBoxEmissaoSerie.Text, "", linha)) == DialogResult.Yes)
                            txtSerie_4.Text = string.Empty;
                        else
                        {
                            // On No, the box shows the stored emission again. The return skips
                            // AtribuirEmissao, so the manager keeps its old value.
                            TextBoxEmissaoSerie.Text = _valorMobiliarioSecuritizadoraGerenciador.RetornarEmissao(linha);
                            return;
                        }
                    }
                }
                // Reached when no prompt was needed or the user answered Yes. The manager may
                // reject the text with the exceptions caught below, and then the box keeps the
                // rejected text.
                _valorMobiliarioSecuritizadoraGerenciador.AtribuirEmissao(TextBoxEmissaoSerie.Text, linha);
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                // For size errors the exception message is a literal key. LiteralTraduzida turns
                // it into display text for the glyph, while _mensagemErro keeps the raw key.
                ProvedorErro.SetError(TextBoxEmissaoSerie, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (ValorInvalidoExcecao excecao)
            {
                // Value errors are handled the same way as size errors: the glyph gets the
                // translated text and the field gets the key.
                ProvedorErro.SetError(TextBoxEmissaoSerie, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (Exception excecao)
            {
                // Any other exception is shown untranslated, using its message as it stands.
                ProvedorErro.SetError(TextBoxEmissaoSerie, excecao.Message);
                _mensagemErro = excecao.Message;
            }
        }

        /// <summary>Eventos de LostFocus do Controle Textbox Serie 4 </summary>
        /// <param name="sender">Textbox Serie 4</param>
        /// <param name="e">Textbox Serie 4</param>
        private void txtSerie_4_Leave(object sender, EventArgs e)
        {
            // The series boxes are cast to TextBoxPadrao rather than TextBoxEmissaoSerie. Again,
            // the cast runs outside the try block.
            TextBoxPadrao textBoxPadrao = (TextBoxPadrao)sender;
            ProvedorErro.SetError(textBoxPadrao, string.Empty);
            // Same loading guard as the emission handler: edits made during loading are not marked
            // as changes.
            if (!_estaCarregando)
                _houveAlteracao = true;
            try
            {
                // Row 4, the same row as txtEmissao_4, so the emission and series on this row
                // refer to one entry in the manager.
                int linha = 4;
                if (_documentoGerenciador.RetornarNumeroSequencialDocumento() > 0)
                {
                    // Compares the typed text with the stored series and asks only when that
                    // stored series is non-empty. A first-time series on a numbered document is
                    // assigned without a prompt.
                    if (textBoxPadrao.Text != _valorMobiliarioSecuritizadoraGerenciador.RetornarSerie(linha)
                        && !string.IsNullOrEmpty(_valorMobiliarioSecuritizadoraGerenciador.RetornarSerie(linha)))
                    {
                        // The question is built with an empty emission and the typed series, the
                        // mirror of the emission handler. Unlike that handler, an empty question
                        // skips the prompt and falls through to the plain assignment.
                        string pergunta = _valorMobiliarioSecuritizadoraGerenciador.RetornarPerguntaValidacaoAlteracaoEmissaoSerie("", textBoxPadrao.Text, linha);
                        if (!string.IsNullOrEmpty(pergunta))
                        {
                            // The question goes to the MDI parent window with an empty title.
                            if (ExibirMensagens.PerguntaSimNao(this.MdiParent, "", pergunta) == DialogResult.Yes)
                            {
                                // On Yes, the series is stored before saving so that the save
                                // handler sees the new value.
                                _valorMobiliarioSecuritizadoraGerenciador.AtribuirSerie(textBoxPadrao.Text, linha);
                                // Calls the grid's save-button handler directly, with the grid as
                                // sender, so a confirmed series change is saved at once. The
                                // return afterwards skips the second AtribuirSerie further down.
                                gdvEmissaoSerie_BotaoSalvarClick(gdvEmissaoSerie, EventArgs.Empty);
                                return;
                            }
                            else
                            {
                                // On No, the box is reset to the stored series and nothing is
                                // assigned or saved.
                                textBoxPadrao.Text = _valorMobiliarioSecuritizadoraGerenciador.RetornarSerie(linha);
                                return;
                            }
                        }
                    }
                }
                // Reached when the document has no sequential number, when the stored series is
                // empty or unchanged, or when the manager produced no question. In these cases the
                // series is stored but not saved here.
                _valorMobiliarioSecuritizadoraGerenciador.AtribuirSerie(textBoxPadrao.Text, linha);
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                // Size errors show the translated key on the series box and keep the raw key in
                // _mensagemErro.
                ProvedorErro.SetError(textBoxPadrao, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(textBoxPadrao, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (Exception excecao)
            {
                // Unexpected errors are shown with their message untranslated.
                ProvedorErro.SetError(textBoxPadrao, excecao.Message);
                _mensagemErro = excecao.Message;
            }
        }

        /// <summary>Eventos de LostFocus da propriedade Emissao Serie 5 </summary>
        /// <param name="sender">TextBox Emissao Serie 5</param>
        /// <param name="e">TextBox Emissao Serie 5</param>
        private void txtEmissao_5_Leave(object sender, EventArgs e)
        {
            // Same flow as the row 4 emission handler, applied to row 5.
            TextBoxEmissaoSerie TextBoxEmissaoSerie = (TextBoxEmissaoSerie)sender;
            ProvedorErro.SetError(TextBoxEmissaoSerie, string.Empty);
            if (!_estaCarregando)
                _houveAlteracao = true;
            try
            {
                // Row 5. The hardcoded index must match the paired box txtSerie_5 cleared below.
                int linha = 5;
                if (_documentoGerenciador.RetornarNumeroSequencialDocumento() > 0)
                {
                    // Prompts only when the typed text differs from a non-empty stored emission
                    // for row 5.
                    if (TextBoxEmissaoSerie.Text != _valorMobiliarioSecuritizadoraGerenciador.RetornarEmissao(linha)
                        && !string.IsNullOrEmpty(_valorMobiliarioSecuritizadoraGerenciador.RetornarEmissao(linha)))
                    {
                        // Yes empties txtSerie_5 and continues to the assignment; No restores the
                        // stored emission and returns.
                        if (ExibirMensagens.PerguntaSimNao(this.MdiParent, "", _valorMobiliarioSecuritizadoraGerenciador.RetornarPerguntaValidacaoAlteracaoEmissaoSerie(TextBoxEmissaoSerie.Text, "", linha)) == DialogResult.Yes)
                            txtSerie_5.Text = string.Empty;
                        else
                        {
                            TextBoxEmissaoSerie.Text = _valorMobiliarioSecuritizadoraGerenciador.RetornarEmissao(linha);
                            return;
                        }
                    }
                }
                // The assignment can throw the size or value exceptions handled below.
                _valorMobiliarioSecuritizadoraGerenciador.AtribuirEmissao(TextBoxEmissaoSerie.Text, linha);
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(TextBoxEmissaoSerie, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(TextBoxEmissaoSerie, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(TextBoxEmissaoSerie, excecao.Message);
                _mensagemErro = excecao.Message;
            }
        }

        /// <summary>Eventos de LostFocus do Controle Textbox Serie 5 </summary>
        /// <param name="sender">Textbox Serie 5</param>
        /// <param name="e">Textbox Serie 5</param>
        private void txtSerie_5_Leave(object sender, EventArgs e)
        {
            // Same flow as the row 4 series handler, applied to row 5.
            TextBoxPadrao textBoxPadrao = (TextBoxPadrao)sender;
            ProvedorErro.SetError(textBoxPadrao, string.Empty);
            if (!_estaCarregando)
                _houveAlteracao = true;
            try
            {
                // Row 5, matching txtEmissao_5.
                int linha = 5;
                if (_documentoGerenciador.RetornarNumeroSequencialDocumento() > 0)
                {
                    if (textBoxPadrao.Text != _valorMobiliarioSecuritizadoraGerenciador.RetornarSerie(linha)
                        && !string.IsNullOrEmpty(_valorMobiliarioSecuritizadoraGerenciador.RetornarSerie(linha)))
                    {
                        // An empty question means no confirmation is needed, and the series is
                        // assigned at the end without saving.
                        string pergunta = _valorMobiliarioSecuritizadoraGerenciador.RetornarPerguntaValidacaoAlteracaoEmissaoSerie("", textBoxPadrao.Text, linha);
                        if (!string.IsNullOrEmpty(pergunta))
                        {
                            if (ExibirMensagens.PerguntaSimNao(this.MdiParent, "", pergunta) == DialogResult.Yes)
                            {
                                _valorMobiliarioSecuritizadoraGerenciador.AtribuirSerie(textBoxPadrao.Text, linha);
                                // A confirmed change on row 5 triggers the grid save right after
                                // AtribuirSerie.
                                gdvEmissaoSerie_BotaoSalvarClick(gdvEmissaoSerie, EventArgs.Empty);
                                return;
                            }
                            else
                            {
                                // A declined change restores the stored series and returns without
                                // saving.
                                textBoxPadrao.Text = _valorMobiliarioSecuritizadoraGerenciador.RetornarSerie(linha);
                                return;
                            }
                        }
                    }
                }
                // Plain assignment with no save, used for the cases where no prompt was shown.
                _valorMobiliarioSecuritizadoraGerenciador.AtribuirSerie(textBoxPadrao.Text, linha);
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(textBoxPadrao, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(textBoxPadrao, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(textBoxPadrao, excecao.Message);
                _mensagemErro = excecao.Message;
            }
        }

        /// <summary>Eventos de LostFocus da propriedade Emissao Serie 6 </summary>
        /// <param name="sender">TextBox Emissao Serie 6</param>
        /// <param name="e">TextBox Emissao Serie 6</param>
        private void txtEmissao_6_Leave(object sender, EventArgs e)
        {
            // Emission handler for row 6, with the same confirmation logic as row 4.
            TextBoxEmissaoSerie TextBoxEmissaoSerie = (TextBoxEmissaoSerie)sender;
            ProvedorErro.SetError(TextBoxEmissaoSerie, string.Empty);
            if (!_estaCarregando)
                _houveAlteracao = true;
            try
            {
                // Row 6. It pairs with txtSerie_6, which is emptied on Yes.
                int linha = 6;
                if (_documentoGerenciador.RetornarNumeroSequencialDocumento() > 0)
                {
                    // A stored emission of null or "" never triggers the prompt, so the first
                    // entry on a row is accepted directly.
                    if (TextBoxEmissaoSerie.Text != _valorMobiliarioSecuritizadoraGerenciador.RetornarEmissao(linha)
                        && !string.IsNullOrEmpty(_valorMobiliarioSecuritizadoraGerenciador.RetornarEmissao(linha)))
                    {
                        if (ExibirMensagens.PerguntaSimNao(this.MdiParent, "", _valorMobiliarioSecuritizadoraGerenciador.RetornarPerguntaValidacaoAlteracaoEmissaoSerie(TextBoxEmissaoSerie.Text, "", linha)) == DialogResult.Yes)
                            txtSerie_6.Text = string.Empty;
                        else
                        {
                            // On No, the stored emission is written back to the box and the return
                            // leaves the manager untouched.
                            TextBoxEmissaoSerie.Text = _valorMobiliarioSecuritizadoraGerenciador.RetornarEmissao(linha);
                            return;
                        }
                    }
                }
                // Assigns the emission for row 6, either after a Yes or when no prompt was needed.
                _valorMobiliarioSecuritizadoraGerenciador.AtribuirEmissao(TextBoxEmissaoSerie.Text, linha);
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(TextBoxEmissaoSerie, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(TextBoxEmissaoSerie, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(TextBoxEmissaoSerie, excecao.Message);
                _mensagemErro = excecao.Message;
            }
        }

        /// <summary>Eventos de LostFocus do Controle Textbox Serie 6 </summary>
        /// <param name="sender">Textbox Serie 6</param>
        /// <param name="e">Textbox Serie 6</param>
        private void txtSerie_6_Leave(object sender, EventArgs e)
        {
            // Series handler for row 6.
            TextBoxPadrao textBoxPadrao = (TextBoxPadrao)sender;
            ProvedorErro.SetError(textBoxPadrao, string.Empty);
            if (!_estaCarregando)
                _houveAlteracao = true;
            try
            {
                // Row 6, matching txtEmissao_6.
                int linha = 6;
                if (_documentoGerenciador.RetornarNumeroSequencialDocumento() > 0)
                {
                    if (textBoxPadrao.Text != _valorMobiliarioSecuritizadoraGerenciador.RetornarSerie(linha)
                        && !string.IsNullOrEmpty(_valorMobiliarioSecuritizadoraGerenciador.RetornarSerie(linha)))
                    {
                        // The question is built from the typed series only, with the emission
                        // argument left empty.
                        string pergunta = _valorMobiliarioSecuritizadoraGerenciador.RetornarPerguntaValidacaoAlteracaoEmissaoSerie("", textBoxPadrao.Text, linha);
                        if (!string.IsNullOrEmpty(pergunta))
                        {
                            if (ExibirMensagens.PerguntaSimNao(this.MdiParent, "", pergunta) == DialogResult.Yes)
                            {
                                _valorMobiliarioSecuritizadoraGerenciador.AtribuirSerie(textBoxPadrao.Text, linha);
                                // A confirmed change is stored and then saved immediately through
                                // the grid's save handler.
                                gdvEmissaoSerie_BotaoSalvarClick(gdvEmissaoSerie, EventArgs.Empty);
                                return;
                            }
                            else
                            {
                                // A declined change restores the stored series; nothing is
                                // assigned or saved.
                                textBoxPadrao.Text = _valorMobiliarioSecuritizadoraGerenciador.RetornarSerie(linha);
                                return;
                            }
                        }
                    }
                }
                // Reached without a prompt: the series is stored but not saved here.
                _valorMobiliarioSecuritizadoraGerenciador.AtribuirSerie(textBoxPadrao.Text, linha);
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(textBoxPadrao, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(textBoxPadrao, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(textBoxPadrao, excecao.Message);
                _mensagemErro = excecao.Message;
            }
        }

        /// <summary>Eventos de LostFocus da propriedade Emissao Serie 7 </summary>
        /// <param name="sender">TextBox Emissao Serie 7</param>
        /// <param name="e">TextBox Emissao Serie 7</param>
        private void txtEmissao_7_Leave(object sender, EventArgs e)
        {
            // Emission handler for row 7.
            TextBoxEmissaoSerie TextBoxEmissaoSerie = (TextBoxEmissaoSerie)sender;
            ProvedorErro.SetError(TextBoxEmissaoSerie, string.Empty);
            if (!_estaCarregando)
                _houveAlteracao = true;
            try
            {
                // Row 7. It pairs with txtSerie_7.
                int linha = 7;
                if (_documentoGerenciador.RetornarNumeroSequencialDocumento() > 0)
                {
                    if (TextBoxEmissaoSerie.Text != _valorMobiliarioSecuritizadoraGerenciador.RetornarEmissao(linha)
                        && !string.IsNullOrEmpty(_valorMobiliarioSecuritizadoraGerenciador.RetornarEmissao(linha)))
                    {
                        // On Yes, only the series box is emptied; the emission assignment still
                        // runs below.
                        if (ExibirMensagens.PerguntaSimNao(this.MdiParent, "", _valorMobiliarioSecuritizadoraGerenciador.RetornarPerguntaValidacaoAlteracaoEmissaoSerie(TextBoxEmissaoSerie.Text, "", linha)) == DialogResult.Yes)
                            txtSerie_7.Text = string.Empty;
                        else
                        {
                            // On No, the stored emission returns to the box.
                            TextBoxEmissaoSerie.Text = _valorMobiliarioSecuritizadoraGerenciador.RetornarEmissao(linha);
                            return;
                        }
                    }
                }
                // Validation failures on this call leave the typed text in the box, with an error
                // glyph set.
                _valorMobiliarioSecuritizadoraGerenciador.AtribuirEmissao(TextBoxEmissaoSerie.Text, linha);
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(TextBoxEmissaoSerie, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(TextBoxEmissaoSerie, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(TextBoxEmissaoSerie, excecao.Message);
                _mensagemErro = excecao.Message;
            }
        }

        /// <summary>Eventos de LostFocus do Controle Textbox Serie 7 </summary>
        /// <param name="sender">Textbox Serie 7</param>
        /// <param name="e">Textbox Serie 7</param>
        private void txtSerie_7_Leave(object sender, EventArgs e)
        {
            // Series handler for row 7.
            TextBoxPadrao textBoxPadrao = (TextBoxPadrao)sender;
            ProvedorErro.SetError(textBoxPadrao, string.Empty);
            if (!_estaCarregando)
                _houveAlteracao = true;
            try
            {
                // Row 7, matching txtEmissao_7.
                int linha = 7;
                if (_documentoGerenciador.RetornarNumeroSequencialDocumento() > 0)
                {
                    if (textBoxPadrao.Text != _valorMobiliarioSecuritizadoraGerenciador.RetornarSerie(linha)
                        && !string.IsNullOrEmpty(_valorMobiliarioSecuritizadoraGerenciador.RetornarSerie(linha)))
                    {
                        // The manager decides whether a question is needed; an empty or null
                        // result skips the prompt.
                        string pergunta = _valorMobiliarioSecuritizadoraGerenciador.RetornarPerguntaValidacaoAlteracaoEmissaoSerie("", textBoxPadrao.Text, linha);
                        if (!string.IsNullOrEmpty(pergunta))
                        {
                            if (ExibirMensagens.PerguntaSimNao(this.MdiParent, "", pergunta) == DialogResult.Yes)
                            {
                                _valorMobiliarioSecuritizadoraGerenciador.AtribuirSerie(textBoxPadrao.Text, linha);
                                // A confirmed change saves at once through the grid handler.
                                gdvEmissaoSerie_BotaoSalvarClick(gdvEmissaoSerie, EventArgs.Empty);
                                return;
                            }
                            else
                            {
                                // A declined change restores the stored series.
                                textBoxPadrao.Text = _valorMobiliarioSecuritizadoraGerenciador.RetornarSerie(linha);
                                return;
                            }
                        }
                    }
                }
                // Assignment without saving, used when no prompt was shown.
                _valorMobiliarioSecuritizadoraGerenciador.AtribuirSerie(textBoxPadrao.Text, linha);
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(textBoxPadrao, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(textBoxPadrao, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(textBoxPadrao, excecao.Message);
                _mensagemErro = excecao.Message;
            }
        }

        /// <summary>Eventos de LostFocus da propriedade Emissao Serie 8 </summary>
        /// <param name="sender">TextBox Emissao Serie 8</param>
        /// <param name="e">TextBox Emissao Serie 8</param>
        private void txtEmissao_8_Leave(object sender, EventArgs e)
        {
            // Emission handler for row 8.
            TextBoxEmissaoSerie TextBoxEmissaoSerie = (TextBoxEmissaoSerie)sender;
            ProvedorErro.SetError(TextBoxEmissaoSerie, string.Empty);
            if (!_estaCarregando)
                _houveAlteracao = true;
            try
            {
                // Row 8. It pairs with txtSerie_8.
                int linha = 8;
                if (_documentoGerenciador.RetornarNumeroSequencialDocumento() > 0)
                {
                    if (TextBoxEmissaoSerie.Text != _valorMobiliarioSecuritizadoraGerenciador.RetornarEmissao(linha)
                        && !string.IsNullOrEmpty(_valorMobiliarioSecuritizadoraGerenciador.RetornarEmissao(linha)))
                    {
                        // Yes empties txtSerie_8 and continues to the assignment; No restores the
                        // stored emission and returns.
                        if (ExibirMensagens.PerguntaSimNao(this.MdiParent, "", _valorMobiliarioSecuritizadoraGerenciador.RetornarPerguntaValidacaoAlteracaoEmissaoSerie(TextBoxEmissaoSerie.Text, "", linha)) == DialogResult.Yes)
                            txtSerie_8.Text = string.Empty;
                        else
                        {
                            TextBoxEmissaoSerie.Text = _valorMobiliarioSecuritizadoraGerenciador.RetornarEmissao(linha);
                            return;
                        }
                    }
                }
                // Assigns the emission for row 8, after a Yes or when no prompt was needed.
                _valorMobiliarioSecuritizadoraGerenciador.AtribuirEmissao(TextBoxEmissaoSerie.Text, linha);
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(TextBoxEmissaoSerie, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(TextBoxEmissaoSerie, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(TextBoxEmissaoSerie, excecao.Message);
                _mensagemErro = excecao.Message;
            }
        }

        /// <summary>Eventos de LostFocus do Controle Textbox Serie 8 </summary>
        /// <param name="sender">Textbox Serie 8</param>
        /// <param name="e">Textbox Serie 8</param>
        private void txtSerie_8_Leave(object sender, EventArgs e)
        {
            // Series handler for row 8.
            TextBoxPadrao textBoxPadrao = (TextBoxPadrao)sender;
            ProvedorErro.SetError(textBoxPadrao, string.Empty);
            if (!_estaCarregando)
                _houveAlteracao = true;
            try
            {
                // Row 8, matching txtEmissao_8.
                int linha = 8;
                if (_documentoGerenciador.RetornarNumeroSequencialDocumento() > 0)
                {
                    if (textBoxPadrao.Text != _valorMobiliarioSecuritizadoraGerenciador.RetornarSerie(linha)
                        && !string.IsNullOrEmpty(_valorMobiliarioSecuritizadoraGerenciador.RetornarSerie(linha)))
                    {
                        // An empty question skips the prompt and falls through to the plain
                        // assignment.
                        string pergunta = _valorMobiliarioSecuritizadoraGerenciador.RetornarPerguntaValidacaoAlteracaoEmissaoSerie("", textBoxPadrao.Text, linha);
                        if (!string.IsNullOrEmpty(pergunta))
                        {
                            if (ExibirMensagens.PerguntaSimNao(this.MdiParent, "", pergunta) == DialogResult.Yes)
                            {
                                _valorMobiliarioSecuritizadoraGerenciador.AtribuirSerie(textBoxPadrao.Text, linha);
                                // A confirmed series change on row 8 is saved right away.
                                gdvEmissaoSerie_BotaoSalvarClick(gdvEmissaoSerie, EventArgs.Empty);
                                return;
                            }
                            else
                            {
                                // A declined change restores the stored series.
                                textBoxPadrao.Text = _valorMobiliarioSecuritizadoraGerenciador.RetornarSerie(linha);
                                return;
                            }
                        }
                    }
                }
                // Assignment without saving.
                _valorMobiliarioSecuritizadoraGerenciador.AtribuirSerie(textBoxPadrao.Text, linha);
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(textBoxPadrao, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(textBoxPadrao, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(textBoxPadrao, excecao.Message);
                _mensagemErro = excecao.Message;
            }
        }

        /// <summary>Eventos de LostFocus da propriedade Emissao Serie 9 </summary>
        /// <param name="sender">TextBox Emissao Serie 9</param>
        /// <param name="e">TextBox Emissao Serie 9</param>
        private void txtEmissao_9_Leave(object sender, EventArgs e)
        {
            // Emission handler for row 9, the last row handled by these methods.
            TextBoxEmissaoSerie TextBoxEmissaoSerie = (TextBoxEmissaoSerie)sender;
            ProvedorErro.SetError(TextBoxEmissaoSerie, string.Empty);
            if (!_estaCarregando)
                _houveAlteracao = true;
            try
            {
                // Row 9. It pairs with txtSerie_9.
                int linha = 9;
                if (_documentoGerenciador.RetornarNumeroSequencialDocumento() > 0)
                {
                    if (TextBoxEmissaoSerie.Text != _valorMobiliarioSecuritizadoraGerenciador.RetornarEmissao(linha)
                        && !string.IsNullOrEmpty(_valorMobiliarioSecuritizadoraGerenciador.RetornarEmissao(linha)))
                    {
                        // The prompt shows only when a non-empty stored emission is being replaced
                        // by different text.
                        if (ExibirMensagens.PerguntaSimNao(this.MdiParent, "", _valorMobiliarioSecuritizadoraGerenciador.RetornarPerguntaValidacaoAlteracaoEmissaoSerie(TextBoxEmissaoSerie.Text, "", linha)) == DialogResult.Yes)
                            txtSerie_9.Text = string.Empty;
                        else
                        {
                            // On No, the stored emission is restored and the method returns.
                            TextBoxEmissaoSerie.Text = _valorMobiliarioSecuritizadoraGerenciador.RetornarEmissao(linha);
                            return;
                        }
                    }
                }
                // Assigns the emission for row 9.
                _valorMobiliarioSecuritizadoraGerenciador.AtribuirEmissao(TextBoxEmissaoSerie.Text, linha);
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(TextBoxEmissaoSerie, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(TextBoxEmissaoSerie, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(TextBoxEmissaoSerie, excecao.Message);
                _mensagemErro = excecao.Message;
            }
        }

        /// <summary>Eventos de LostFocus do Controle Textbox Serie 9 </summary>
        /// <param name="sender">Textbox Serie 9</param>
        /// <param name="e">Textbox Serie 9</param>
        private void txtSerie_9_Leave(object sender, EventArgs e)
        {
            // Series handler for row 9.
            TextBoxPadrao textBoxPadrao = (TextBoxPadrao)sender;
            ProvedorErro.SetError(textBoxPadrao, string.Empty);
            if (!_estaCarregando)
                _houveAlteracao = true;
            try
            {
                // Row 9, matching txtEmissao_9.
                int linha = 9;
                if (_documentoGerenciador.RetornarNumeroSequencialDocumento() > 0)
                {
                    if (textBoxPadrao.Text != _valorMobiliarioSecuritizadoraGerenciador.RetornarSerie(linha)
                        && !string.IsNullOrEmpty(_valorMobiliarioSecuritizadoraGerenciador.RetornarSerie(linha)))
                    {
                        // The question is built from the typed series and row 9.
                        string pergunta = _valorMobiliarioSecuritizadoraGerenciador.RetornarPerguntaValidacaoAlteracaoEmissaoSerie("", textBoxPadrao.Text, linha);
                        if (!string.IsNullOrEmpty(pergunta))
                        {
                            if (ExibirMensagens.PerguntaSimNao(this.MdiParent, "", pergunta) == DialogResult.Yes)
                            {
                                _valorMobiliarioSecuritizadoraGerenciador.AtribuirSerie(textBoxPadrao.Text, linha);
                                // A confirmed change is stored and then saved through the grid's
                                // save handler.
                                gdvEmissaoSerie_BotaoSalvarClick(gdvEmissaoSerie, EventArgs.Empty);
                                return;
                            }
                            else
                            {
                                // A declined change restores the stored series.
                                textBoxPadrao.Text = _valorMobiliarioSecuritizadoraGerenciador.RetornarSerie(linha);
                                return;
                            }
                        }
                    }
                }
                // Assignment without saving.
                _valorMobiliarioSecuritizadoraGerenciador.AtribuirSerie(textBoxPadrao.Text, linha);
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(textBoxPadrao, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(textBoxPadrao, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(textBoxPadrao, excecao.Message);
                _mensagemErro = excecao.Message;
            }
        }

        /// <summary>Valida o tamanho das séries do controle TextboxEmissaoSerie </summary>
        /// <param name="controle">O controle TextboxEmissaoSerie da Serie</param>
        private Boolean ValidarTamanhoSerie(TextBoxEmissaoSerie controle)
        {
            // Turns the exception thrown by the string overload into a false result plus an error
            // glyph on the control. On success it returns true without clearing any glyph already
            // set.
            try
            {
                return ValidarTamanhoSerie(controle.Text);
            }
            catch (Exception)
            {
                // The glyph uses the full translated description of TAMANHO_MAXIMO_SERIE_EXCEDIDO,
                // whatever exception was actually caught.
                ProvedorErro.SetError(controle, LiteralTraduzida("TAMANHO_MAXIMO_SERIE_EXCEDIDO").DescricaoCompletaLiteral);
                return false;
            }
        }

        /// <summary>Valida o tamanho de cada série separada por vírgula </summary>
        /// <param name="texto">String da serie</param>
        private Boolean ValidarTamanhoSerie(string texto)
        {
            // Splits on commas only and does not trim. "AB, C" gives "AB" and " C", and the space
            // counts toward the length. An empty text gives one empty item, which passes.
            String[] series = texto.Split(',');

            // Each comma-separated item may have at most 20 characters; an item of 21 throws. The
            // method signals failure by throwing, so it only ever returns true.
            foreach (String serie in series)
                if (serie.Length > 20)
                    throw new Exception("TAMANHO_MAXIMO_SERIE_EXCEDIDO");
            return true;

        }

        /// <summary>Retorna se existe duplicidade entre as emissões e séries</summary>
        /// <returns>True se não houver duplicidade</returns>
        private Boolean ValidarDuplicidadeEmissaoSerie()
        {
            // Starts as valid and becomes false only when one of the manager checks returns a
            // message.
            Boolean validacaoCanConclusao = true;
            string mensagemErro = "";

            // The manager reports a duplicate by returning a non-empty message; null or "" means
            // no duplicate was found.
            mensagemErro = _valorMobiliarioSecuritizadoraGerenciador.ValidarDuplicidadeEmissoesSerie();
            if (!string.IsNullOrEmpty(mensagemErro))
            {
                // The error is always attached to txtSerie_0, whichever row holds the duplicate.
                ProvedorErro.SetError(txtSerie_0, mensagemErro);
                validacaoCanConclusao = false;
            }
            else
            {
                // The second check runs only if the first passed, so at most one message is shown
                // at a time.
                mensagemErro = _valorMobiliarioSecuritizadoraGerenciador.ValidarDuplicidadeValorMobiliarioEmissoesSerie();
                if (!string.IsNullOrEmpty(mensagemErro))
                {
                    ProvedorErro.SetError(txtSerie_0, mensagemErro);
                    validacaoCanConclusao = false;
                }
            }

            // True only when both manager checks returned an empty message.
            return validacaoCanConclusao;
        }
    }
}
