/*
 * Event handlers of a Windows Forms entry screen. They copy each input control's value into the
 * `_soemGerenciador` manager and keep a temporary list of participation rows that backs a grid.
 * Each text field has a Leave handler and, for most, a Validated handler. The Leave handler clears
 * the control's error mark, passes the text to the matching `Atribuir...` setter, and on an
 * exception shows the message on `ProvedorErro` and sets the shared `_ocorreuErro` flag. The
 * Validated handler reads the stored value back through `Retornar...` and re-runs Leave only when
 * that value is empty or differs from the text. The grid buttons then build the filled entity from
 * the manager and either replace the selected row or append a new one.
 */
using System;
using System.Windows.Forms;

using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;


namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioSociedadesEmissorTenhaParticipacao : FormularioBase, IFormulario
    {
        #region Controles

        /// <summary>
        /// LEAVE Validatedesnecessário
        /// Percentual de Participação da Companhia na Sociedade
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPercentualParticipacaoEmissor_Leave(object sender, EventArgs e)
        {
            // Clear the earlier error mark first, so a corrected value leaves no stale icon; if
            // the new value fails, one of the catch blocks sets the mark again.
            ProvedorErro.SetError((Control)sender, string.Empty);
            try
            {
                decimal d;
                // The boolean result of TryParse is not checked. When the text is empty or does
                // not parse under the current culture, `d` keeps its zero default, and 0 is what
                // reaches the manager. For example, "abc" is stored as 0, and "12,5" becomes 12.5
                // only under a culture whose decimal separator is a comma.
                decimal.TryParse(((Control)sender).Text, out d);
                _soemGerenciador.AtribuirPercentualParticipacaoEmissor(d);
            }
            catch (ValorInvalidoExcecao ex)
            {
                // For ValorInvalidoExcecao, the exception message is used as a key into
                // LiteralTraduzida, and the resulting DescricaoLiteral text is what the user sees
                // beside the control. Any other exception shows its raw Message instead.
                ProvedorErro.SetError((Control)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                // `_ocorreuErro` is shared by every handler in this class. The handlers here only
                // ever move it to true; none of them turns it back from true to false, so one
                // failure stays recorded after later fields succeed.
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((Control)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        #region cmbTipoSociedade
        /// <summary>
        /// Controle 04
        /// Tipo de Sociedade ComboBoxPadrao
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbTipoSociedade_Validated(object sender, EventArgs e)
        {
            // Runs when the combo loses focus after validation. It acts only if an item is
            // selected and the combo shows text. It replays SelectedIndexChanged only when the
            // selected item's CodigoOpcao differs from what the manager holds. For example, if the
            // manager holds 2 and the user leaves the combo on the item with code 3, the handler
            // stores 3; if both are 3, nothing is called again.
            ComboBoxPadrao cbp = (ComboBoxPadrao)sender;

            if (cbp.SelectedIndex > -1 && !string.IsNullOrEmpty(cbp.Text))
            {
                if (!(((DetalheDominio)cbp.SelectedItem).Dominio.CodigoOpcao==_soemGerenciador.RetornarTipoSociedade()))
                {
                    cmbTipoSociedade_SelectedIndexChanged(sender, e);
                }
            }
        }

        /// <summary>
        /// Controle 04
        /// Tipo de Sociedade ComboBoxPadrao
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbTipoSociedade_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao cbp = (ComboBoxPadrao)sender;
            ProvedorErro.SetError((Control)cbp, string.Empty);
            try
            {
                // With no item selected, nothing is stored and the manager keeps its previous
                // value.
                if (cbp.SelectedItem != null)
                {
                    int adc = ((DetalheDominio)cbp.SelectedItem).Dominio.CodigoOpcao;
                    // Only positive option codes are sent, so an item whose code is 0 or negative
                    // leaves the manager's earlier tipo de sociedade unchanged and sets no error.
                    if(adc>0)
                        _soemGerenciador.AtribuirTipoSociedade(adc);
                }
                if (!_ocorreuErro)
                    _ocorreuErro = false;
            }
            catch (ValorInvalidoExcecao ex)
            {

                ProvedorErro.SetError((Control)cbp, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((Control)cbp, ex.Message);
                _ocorreuErro = true;
            }
        }
        #endregion

        #region cmbPossuiRegistroNORROVIO_
        /// <summary>
        /// Controle 05
        /// Sociedade possui Registro na NORROVIO  ComboBoxPadrao
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbPossuiRegistroNORROVIO_Validated(object sender, EventArgs e)
        {
            // Same guard as the tipo de sociedade combo: an item must be selected and the combo
            // must show text before the stored answer is compared and possibly reassigned.
            ComboBoxPadrao cbp = (ComboBoxPadrao)sender;

            if (cbp.SelectedIndex > -1 && !string.IsNullOrEmpty(cbp.Text))
            {
                // The manager keeps this answer as a char, so the integer CodigoOpcao is turned
                // into a char by Convert.ToChar, which reads it as a UTF-16 code, before the
                // comparison.
                if (!(Convert.ToChar(((DetalheDominio)cbp.SelectedItem).Dominio.CodigoOpcao) == _soemGerenciador.RetornarPossuiRegistroNORROVIO()))
                {
                    cmbPossuiRegistroNORROVIO_SelectedIndexChanged(sender, e);
                }
            }
        }
        /// <summary>
        /// Controle 05
        /// Sociedade possui Registro na NORROVIO  ComboBoxPadrao
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbPossuiRegistroNORROVIO_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao cbp = (ComboBoxPadrao)sender;
            ProvedorErro.SetError((Control)cbp, string.Empty);
            try
            {
                if (cbp.SelectedItem != null)
                {
                    int adc = ((DetalheDominio)cbp.SelectedItem).Dominio.CodigoOpcao;
                    // Codes of 0 or below are skipped, and then neither the manager nor the
                    // enabled state of the dependent controls changes.
                    if (adc > 0)
                    {
                        // The stored answer must be written before the next two lines, because
                        // RetornarCodigoNorrovioHabilitado is read afterwards to decide whether
                        // the auditor code box and the market value group can be edited.
                        _soemGerenciador.AtribuirPossuiRegistroNORROVIO(Convert.ToChar(adc));
                        
                        mtxtCodigoNorrovioAuditor.Enabled = _soemGerenciador.RetornarCodigoNorrovioHabilitado();
                        gpbValorMercado.Enabled = _soemGerenciador.RetornarCodigoNorrovioHabilitado();
                        // When the answer disables the auditor code, its error mark and text are
                        // cleared, and so are the market value date and value boxes. Clearing Text
                        // alone raises no Leave, so the two Leave handlers are called directly
                        // with those controls as sender; that pushes the empty values into the
                        // manager. The auditor code box itself gets only its text cleared here.
                        if (!mtxtCodigoNorrovioAuditor.Enabled)
                        {
                            ProvedorErro.SetError((Control)mtxtCodigoNorrovioAuditor, string.Empty);
                            mtxtCodigoNorrovioAuditor.Text = string.Empty;
                            mtbValorMerdadoData.Text = string.Empty;
                            txbValorMercado.Text = string.Empty;

                            
                            mtbValorMerdadoData_Leave(mtbValorMerdadoData, e);
                            txbValorMercado_Leave(txbValorMercado, e);
                        }
                    }
                }

                if (!_ocorreuErro)
                    _ocorreuErro = false;
            }
            catch (ValorInvalidoExcecao ex)
            {

                ProvedorErro.SetError((Control)cbp, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((Control)cbp, ex.Message);
                _ocorreuErro = true;
            }
        }
        #endregion

        /// <summary>
        /// Validated
        /// Numero de Registro na NORROVIO do Auditor MaskedTextBoxCodigoNorrovio
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mtxtCodigoNorrovioAuditor_Validated(object sender, EventArgs e)
        {
            // Pattern shared by every Validated handler below. If the manager holds null or an
            // empty string, Leave always runs. Otherwise both sides are trimmed and upper-cased
            // with the invariant culture before comparing, so a stored "ab12 " and a typed "AB12"
            // count as equal and nothing is reassigned, while "AB13" would run Leave again.
            string _norrovio = _soemGerenciador.RetornarCodigoNorrovioAuditor();
            if (string.IsNullOrEmpty(_norrovio))
                mtxtCodigoNorrovioAuditor_Leave(sender, e);
            else
                if (!_norrovio.Trim().ToUpperInvariant().Equals(((MaskedTextBox)sender).Text.Trim().ToUpperInvariant()))
                    mtxtCodigoNorrovioAuditor_Leave(sender, e);
        }
        /// <summary>
        /// Leave
        /// Numero de Registro na NORROVIO do Auditor MaskedTextBoxCodigoNorrovio
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mtxtCodigoNorrovioAuditor_Leave(object sender, EventArgs e)
        {
            // Clear the mark first so only the outcome of this assignment shows on the control.
            ProvedorErro.SetError((Control)sender, string.Empty);

            try
            {
                // The control's Text goes to the manager unchanged, with no trimming or case
                // change; the trimmed, upper-case comparison only decides whether this handler is
                // called from Validated.
                _soemGerenciador.AtribuirCodigoNorrovioAuditor(((Control)sender).Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((Control)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((Control)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Validated
        /// Descrição Resumida das Razões de Aquisição TextBoxPadrao
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtRazoesAquisicao_Validated(object sender, EventArgs e)
        {
            // Same stored-versus-typed check as the auditor code. It lets
            // ValidarCamposObrigatorios push this text into the manager even when the user never
            // focused the box.
            string _razoesAquisicao = _soemGerenciador.RetornarRazoesAquisicao();
            if (string.IsNullOrEmpty(_razoesAquisicao))
                txtRazoesAquisicao_Leave(sender, e);
            else
                if (!_razoesAquisicao.Trim().ToUpperInvariant().Equals(((TextBoxPadrao)sender).Text.Trim().ToUpperInvariant()))
                    txtRazoesAquisicao_Leave(sender, e);
        }
        /// <summary>
        /// Leave
        /// Descrição Resumida das Razões de Aquisição TextBoxPadrao
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtRazoesAquisicao_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((Control)sender, string.Empty);

            try
            {
                // Any validation of the reasons text, such as length or emptiness, is up to the
                // manager; here its exceptions are only turned into an error mark.
                _soemGerenciador.AtribuirRazoesAquisicao(((Control)sender).Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((Control)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((Control)sender, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Leave
        /// Valor Contábil TextBoxValor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbValorContabilVariacao_0_Leave(object sender, EventArgs e)
        {
            // Leave handlers for the four ValorContabilVariacao boxes. Suffixes _0 to _3 each call
            // their own manager setter and keep separate values; the text is sent as raw text, and
            // the manager parses it.
            ProvedorErro.SetError((Control)sender, string.Empty);
            try
            {
                _soemGerenciador.AtribuirValorContabilVariacao_0(((Control)sender).Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((Control)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((Control)sender, ex.Message);
                _ocorreuErro = true;
            }
        }
        /// <summary>
        /// Validated
        /// Valor Contábil TextBoxValor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbValorContabilVariacao_0_Validated(object sender, EventArgs e)
        {
            // The manager returns this value as a string, so the comparison is textual. If the
            // manager stored a reformatted form of what was typed, such as "1.000,00" for "1000",
            // the two differ and Leave runs again; that call only reassigns the same value.
            string _valor = _soemGerenciador.RetornarValorContabilVariacao_0();
            if (string.IsNullOrEmpty(_valor))
                txbValorContabilVariacao_0_Leave(sender, e);
            else
                if (!_valor.Trim().ToUpperInvariant().Equals(((TextBoxValor)sender).Text.Trim().ToUpperInvariant()))
                    txbValorContabilVariacao_0_Leave(sender, e);
        }
        /// <summary>
        /// Leave
        /// Valor Contábil TextBoxValor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbValorContabilVariacao_1_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((Control)sender, string.Empty);
            try
            {
                // Second of the four book value columns; it mirrors _0 with its own setter.
                _soemGerenciador.AtribuirValorContabilVariacao_1(((Control)sender).Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((Control)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((Control)sender, ex.Message);
                _ocorreuErro = true;
            }
        }
        /// <summary>
        /// Validated
        /// Valor Contábil TextBoxValor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbValorContabilVariacao_1_Validated(object sender, EventArgs e)
        {
            // Same compare-then-reassign check as _0, reading the _1 stored value.
            string _valor = _soemGerenciador.RetornarValorContabilVariacao_1();
            if (string.IsNullOrEmpty(_valor))
                txbValorContabilVariacao_1_Leave(sender, e);
            else
                if (!_valor.Trim().ToUpperInvariant().Equals(((TextBoxValor)sender).Text.Trim().ToUpperInvariant()))
                    txbValorContabilVariacao_1_Leave(sender, e);
        }
        /// <summary>
        /// Leave
        /// Valor Contábil TextBoxValor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbValorContabilVariacao_2_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((Control)sender, string.Empty);
            try
            {
                // Third book value column; same flow as _0.
                _soemGerenciador.AtribuirValorContabilVariacao_2(((Control)sender).Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((Control)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((Control)sender, ex.Message);
                _ocorreuErro = true;
            }
        }
        /// <summary>
        /// Validated
        /// Valor Contábil TextBoxValor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbValorContabilVariacao_2_Validated(object sender, EventArgs e)
        {
            // Same compare-then-reassign check, for the _2 stored value.
            string _valor = _soemGerenciador.RetornarValorContabilVariacao_2();
            if (string.IsNullOrEmpty(_valor))
                txbValorContabilVariacao_2_Leave(sender, e);
            else
                if (!_valor.Trim().ToUpperInvariant().Equals(((TextBoxValor)sender).Text.Trim().ToUpperInvariant()))
                    txbValorContabilVariacao_2_Leave(sender, e);
        }
        /// <summary>
        /// Leave
        /// Valor Contábil TextBoxValor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbValorContabilVariacao_3_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((Control)sender, string.Empty);
            try
            {
                // Fourth book value column; same flow as _0.
                _soemGerenciador.AtribuirValorContabilVariacao_3(((Control)sender).Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((Control)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((Control)sender, ex.Message);
                _ocorreuErro = true;
            }
        }
        /// <summary>
        /// Validated
        /// Valor Contábil TextBoxValor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbValorContabilVariacao_3_Validated(object sender, EventArgs e)
        {
            // Same compare-then-reassign check, for the _3 stored value.
            string _valor = _soemGerenciador.RetornarValorContabilVariacao_3();
            if (string.IsNullOrEmpty(_valor))
                txbValorContabilVariacao_3_Leave(sender, e);
            else
                if (!_valor.Trim().ToUpperInvariant().Equals(((TextBoxValor)sender).Text.Trim().ToUpperInvariant()))
                    txbValorContabilVariacao_3_Leave(sender, e);
        }
        /// <summary>
        /// Leave
        /// Valor de Mercado TextBoxValor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbValorMercadoVariacao_0_Leave(object sender, EventArgs e)
        {
            // Leave handlers for the four ValorMercadoVariacao boxes. They follow the book value
            // handlers, but each writes to the matching market value setter in the manager.
            ProvedorErro.SetError((Control)sender, string.Empty);
            try
            {
                _soemGerenciador.AtribuirValorMercadoVariacao_0(((Control)sender).Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((Control)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((Control)sender, ex.Message);
                _ocorreuErro = true;
            }
        }
        /// <summary>
        /// Validated
        /// Valor de Mercado TextBoxValor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbValorMercadoVariacao_0_Validated(object sender, EventArgs e)
        {
            // Re-runs the _0 market value Leave only when the stored value is empty or differs
            // from the box text after trimming and upper-casing.
            string _valor = _soemGerenciador.RetornarValorMercadoVariacao_0();
            if (string.IsNullOrEmpty(_valor))
                txbValorMercadoVariacao_0_Leave(sender, e);
            else
                if (!_valor.Trim().ToUpperInvariant().Equals(((TextBoxValor)sender).Text.Trim().ToUpperInvariant()))
                    txbValorMercadoVariacao_0_Leave(sender, e);
        }
        /// <summary>
        /// Leave
        /// Valor de Mercado TextBoxValor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbValorMercadoVariacao_1_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((Control)sender, string.Empty);
            try
            {
                // Second market value column, with its own setter.
                _soemGerenciador.AtribuirValorMercadoVariacao_1(((Control)sender).Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((Control)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((Control)sender, ex.Message);
                _ocorreuErro = true;
            }
        }
        /// <summary>
        /// Validated
        /// Valor de Mercado TextBoxValor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbValorMercadoVariacao_1_Validated(object sender, EventArgs e)
        {
            // Same check against the _1 stored market value.
            string _valor = _soemGerenciador.RetornarValorMercadoVariacao_1();
            if (string.IsNullOrEmpty(_valor))
                txbValorMercadoVariacao_1_Leave(sender, e);
            else
                if (!_valor.Trim().ToUpperInvariant().Equals(((TextBoxValor)sender).Text.Trim().ToUpperInvariant()))
                    txbValorMercadoVariacao_1_Leave(sender, e);
        }
        /// <summary>
        /// Leave
        /// Valor de Mercado TextBoxValor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbValorMercadoVariacao_2_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((Control)sender, string.Empty);
            try
            {
                // Third market value column, with its own setter.
                _soemGerenciador.AtribuirValorMercadoVariacao_2(((Control)sender).Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((Control)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((Control)sender, ex.Message);
                _ocorreuErro = true;
            }
        }
        /// <summary>
        /// Validated
        /// Valor de Mercado TextBoxValor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbValorMercadoVariacao_2_Validated(object sender, EventArgs e)
        {
            // Same check against the _2 stored market value.
            string _valor = _soemGerenciador.RetornarValorMercadoVariacao_2();
            if (string.IsNullOrEmpty(_valor))
                txbValorMercadoVariacao_2_Leave(sender, e);
            else
                if (!_valor.Trim().ToUpperInvariant().Equals(((TextBoxValor)sender).Text.Trim().ToUpperInvariant()))
                    txbValorMercadoVariacao_2_Leave(sender, e);
        }
        /// <summary>
        /// Leave
        /// Valor de Mercado TextBoxValor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbValorMercadoVariacao_3_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((Control)sender, string.Empty);
            try
            {
                // Fourth market value column, with its own setter.
                _soemGerenciador.AtribuirValorMercadoVariacao_3(((Control)sender).Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((Control)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((Control)sender, ex.Message);
                _ocorreuErro = true;
            }
        }
        /// <summary>
        /// Validated
        /// Valor de Mercado TextBoxValor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbValorMercadoVariacao_3_Validated(object sender, EventArgs e)
        {
            // Same check against the _3 stored market value.
            string _valor = _soemGerenciador.RetornarValorMercadoVariacao_3();
            if (string.IsNullOrEmpty(_valor))
                txbValorMercadoVariacao_3_Leave(sender, e);
            else
                if (!_valor.Trim().ToUpperInvariant().Equals(((TextBoxValor)sender).Text.Trim().ToUpperInvariant()))
                    txbValorMercadoVariacao_3_Leave(sender, e);
        }

        /// <summary>
        /// txbMontanteDividendosRecebidos_0
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbMontanteDividendosRecebidos_0_Leave(object sender, EventArgs e)
        {
            // Leave handlers for the four MontanteDividendosRecebidos boxes, _0 to _3. Each sends
            // its text to the matching setter, and each failure marks only the box that raised it.
            ProvedorErro.SetError((Control)sender, string.Empty);
            try
            {
                _soemGerenciador.AtribuirMontanteDividendosRecebidos_0(((Control)sender).Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((Control)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((Control)sender, ex.Message);
                _ocorreuErro = true;
            }
        }
        /// <summary>
        /// Validated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbMontanteDividendosRecebidos_0_Validated(object sender, EventArgs e)
        {
            // Same compare-then-reassign check against the _0 stored dividend amount.
            string _valor = _soemGerenciador.RetornarMontanteDividendosRecebidos_0();
            if (string.IsNullOrEmpty(_valor))
                txbMontanteDividendosRecebidos_0_Leave(sender, e);
            else
                if (!_valor.Trim().ToUpperInvariant().Equals(((TextBoxValor)sender).Text.Trim().ToUpperInvariant()))
                    txbMontanteDividendosRecebidos_0_Leave(sender, e);
        }

        /// <summary>
        /// txbMontanteDividendosRecebidos_1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbMontanteDividendosRecebidos_1_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((Control)sender, string.Empty);
            try
            {
                // Second dividend column, with its own setter.
                _soemGerenciador.AtribuirMontanteDividendosRecebidos_1(((Control)sender).Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((Control)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((Control)sender, ex.Message);
                _ocorreuErro = true;
            }
        }
        /// <summary>
        /// Validated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbMontanteDividendosRecebidos_1_Validated(object sender, EventArgs e)
        {
            // Same check against the _1 stored dividend amount.
            string _valor = _soemGerenciador.RetornarMontanteDividendosRecebidos_1();
            if (string.IsNullOrEmpty(_valor))
                txbMontanteDividendosRecebidos_1_Leave(sender, e);
            else
                if (!_valor.Trim().ToUpperInvariant().Equals(((TextBoxValor)sender).Text.Trim().ToUpperInvariant()))
                    txbMontanteDividendosRecebidos_1_Leave(sender, e);
        }

        /// <summary>
        /// Leave
        /// Montante de Dividendos Recebidos TextBoxValor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbMontanteDividendosRecebidos_2_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((Control)sender, string.Empty);
            try
            {
                // Third dividend column, with its own setter.
                _soemGerenciador.AtribuirMontanteDividendosRecebidos_2(((Control)sender).Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((Control)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((Control)sender, ex.Message);
                _ocorreuErro = true;
            }
        }
        /// <summary>
        /// Validated
        /// Montante de Dividendos Recebidos TextBoxValor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbMontanteDividendosRecebidos_2_Validated(object sender, EventArgs e)
        {
            // Same check against the _2 stored dividend amount.
            string _valor = _soemGerenciador.RetornarMontanteDividendosRecebidos_2();
            if (string.IsNullOrEmpty(_valor))
                txbMontanteDividendosRecebidos_2_Leave(sender, e);
            else
                if (!_valor.Trim().ToUpperInvariant().Equals(((TextBoxValor)sender).Text.Trim().ToUpperInvariant()))
                    txbMontanteDividendosRecebidos_2_Leave(sender, e);
        }
        /// <summary>
        /// Leave
        /// Montante de Dividendos Recebidos TextBoxValor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbMontanteDividendosRecebidos_3_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError((Control)sender, string.Empty);
            try
            {
                // Fourth dividend column, with its own setter.
                _soemGerenciador.AtribuirMontanteDividendosRecebidos_3(((Control)sender).Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError((Control)sender, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError((Control)sender, ex.Message);
                _ocorreuErro = true;
            }
        }
        /// <summary>
        /// Validated
        /// Montante de Dividendos Recebidos TextBoxValor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbMontanteDividendosRecebidos_3_Validated(object sender, EventArgs e)
        {
            // Same check against the _3 stored dividend amount.
            string _valor = _soemGerenciador.RetornarMontanteDividendosRecebidos_3();
            if (string.IsNullOrEmpty(_valor))
                txbMontanteDividendosRecebidos_3_Leave(sender, e);
            else
                if (!_valor.Trim().ToUpperInvariant().Equals(((TextBoxValor)sender).Text.Trim().ToUpperInvariant()))
                    txbMontanteDividendosRecebidos_3_Leave(sender, e);
        }

        /// <summary>
        /// Salvar na Lista
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridViewSociedades_BotaoSalvarClick(object sender, EventArgs e)
        {
            // The order matters. ValidarCamposObrigatorios pushes the values of a new entry's text
            // controls into the manager, and only then does AdicionarLista run, so the entity
            // built below holds what is on screen.
            Validar();
            ValidarCamposObrigatorios();
            _soemGerenciador.AdicionarLista();
            // Replace mode applies when the grid reports a row being edited or selected.
            // LinhaAlteracao wins over LinhaSelecionada. For example, with LinhaAlteracao 2 and
            // LinhaSelecionada 0, row 2 is replaced.
            if (gridViewSociedades.LinhaAlteracao > -1 || gridViewSociedades.LinhaSelecionada > -1)
            {
                if (gridViewSociedades.LinhaAlteracao > -1)
                {
                    _linhaSelecionada = gridViewSociedades.LinhaAlteracao;
                }
                else
                {
                    _linhaSelecionada = gridViewSociedades.LinhaSelecionada;
                }

                // With an empty temporary list there is nothing to replace, and the save adds no
                // row. The row index taken from the grid is used directly as an index into
                // `_listaSoemTemporario`.
                if (_listaSoemTemporario.Count > 0)
                {
                    var _entidade = _soemGerenciador.RetornarEntidadePreenchida();
                    // The entity is tied to the current document's sequence number, so every row
                    // in the list points to the same document.
                    _entidade.FormularioReferencia.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                    // The replaced row keeps its IdSoemParticipante, so an edit updates the
                    // existing participant instead of creating a new one.
                    _entidade.IdSoemParticipante = _listaSoemTemporario[_linhaSelecionada].IdSoemParticipante;
                    // The wrapper carries the entity plus the grid's display columns: razão
                    // social, CNPJ formatted by FormataCpfCnpj, and the translated tipo de
                    // sociedade and registration answer.
                    _listaSoemTemporario[_linhaSelecionada] = new SociedadesEmissorTenhaParticipacaoTemporario(_entidade, _soemGerenciador.RetornarRazaoSocial(), Utilidades.Funcoes.FormataCpfCnpj(_soemGerenciador.RetornarCnpj()), TraduzirTipoSociedade(_entidade.CodigoTipoSociedade), TraduzirPossuiRegistroNORROVIO(_entidade.PossuiRegistroNORROVIO));
                }
            }
            else
            {
                var _entidade = _soemGerenciador.RetornarEntidadePreenchida();
                _entidade.FormularioReferencia.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                // Append mode runs when no grid row is being edited or selected. The new row is
                // built the same way, but with no IdSoemParticipante copied.
                _listaSoemTemporario.Add(new SociedadesEmissorTenhaParticipacaoTemporario(_entidade, _soemGerenciador.RetornarRazaoSocial(), Utilidades.Funcoes.FormataCpfCnpj(_soemGerenciador.RetornarCnpj()), TraduzirTipoSociedade(_entidade.CodigoTipoSociedade), TraduzirPossuiRegistroNORROVIO(_entidade.PossuiRegistroNORROVIO)));
                // The new row is the last one. For example, if the list held 3 rows, the new one
                // sits at index 3 and becomes the selection.
                _linhaSelecionada = _listaSoemTemporario.Count - 1;
            }

            // The main save button is enabled only while the temporary list has at least one row;
            // after an append this is always the case.
            if (_listaSoemTemporario.Count > 0)
            {
                btnSalvar.Enabled = true;
            }
            else
            {
                btnSalvar.Enabled = false;
            }


            // Reselecting the saved row keeps the grid's highlight on what was just stored;
            // HouveAlteracao then records that there are unsaved changes.
            gridViewSociedades.SelecionarItem(_linhaSelecionada);

            HouveAlteracao = true;
        }

        /// <summary>
        /// Valida se existem campos obrigatórios em abas não-visualizadas.
        /// </summary>
        private void ValidarCamposObrigatorios()
        {
            // Runs only for a new entry, where `_linhaSelecionada` is -1, as set by
            // BotaoIncluirClick. It calls the Validated handlers of four text controls that may
            // never have been focused, so their values reach the manager. A null EventArgs is
            // passed; the handlers here only forward it.
            if (_linhaSelecionada.Equals(-1))
            {
                txtRazaoSocial_Validated(txtRazaoSocial, null);
                txtRazoesAquisicao_Validated(txtRazoesAquisicao, null);
                txtDescricaoAtividadeDesenvolvida_Validated(txtDescricaoAtividadeDesenvolvida, null);
                mtxtCodigoNorrovioAuditor_Validated(mtxtCodigoNorrovioAuditor, null);
            }
        }

        /// <summary>
        /// Incluir na Lista
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridViewSociedades_BotaoIncluirClick(object sender, EventArgs e)
        {
            // Resets both the manager's list index and the local row to -1 before Limpar clears
            // the fields, so the following save treats the entry as new.
            _soemGerenciador.AtribuirIndiceLista(-1);
            _linhaSelecionada = -1;
            Limpar();
        }

        /// <summary>
        /// Excluir da Lista
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridViewSociedades_BotaoExcluirClick(object sender, EventArgs e)
        {
            // Row removal is left entirely to Excluir; nothing in this handler changes the list or
            // the selection itself.
            Excluir();
        }

        #endregion Controles
    }
}
