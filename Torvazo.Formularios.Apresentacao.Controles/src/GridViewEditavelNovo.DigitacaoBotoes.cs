/*
 * Formats, restricts and validates the amount cells of the editable grid dgvEditavel, where
 * columns from index 6 onward hold values and column 1 holds the account description. Cell
 * formatting renders amounts per row, editing-control setup decides which cells become read-only
 * and wires the key handlers, the KeyPress handler filters each typed character, and the KeyUp
 * handler handles clipboard copy and paste and arms the _enter flag that the KeyPress handler uses
 * to flip the sign. The contract and expand buttons swap their own Click handler to hide or show
 * rows without a description. Validation rebuilds dtMensagens, runs the empty-sheet check before
 * the level and formula checks, and selects the cell named by the first message. The handlers
 * share the fields _houveAlteracao, _enter, _linhaAux, _colunaAux, _quadroVazio, formatacao and
 * dtMensagens.
 */
namespace Torvazo.Formularios.Apresentacao.Controles
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows;
    using System.Windows.Forms;

    using Torvazo.Formularios.Entidades;
    using Torvazo.Formularios.Excecoes;
    using Torvazo.Formularios.Gerenciador;
    using Torvazo.Formularios.Utilidades;

    using ComboBox = System.Windows.Forms.ComboBox;
    using CurrencyManager = System.Windows.Forms.CurrencyManager;
    using DataGridView = System.Windows.Forms.DataGridView;
    using HorizontalAlignment = System.Windows.Forms.HorizontalAlignment;
    using MessageBox = System.Windows.Forms.MessageBox;
    using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
    using TextBox = System.Windows.Forms.TextBox;

    public partial class GridViewEditavelNovo : UserControlBase
    {
        /// <summary>
        /// Aciona quando é populado o DataSource do control refereente a Celula several.
        /// </summary>
        private void dgvEditavel_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only columns at index 6 and up are reformatted as numbers. Column 0 only gets the
            // control background colour, and columns 1 to 5 keep their raw value.
            if (e.ColumnIndex >= 6)
            {
                // An empty or null amount is shown as "0", so blank cells never display as empty
                // in amount columns.
                if (e.Value != null && !string.IsNullOrEmpty(e.Value.ToString()))
                {
                    // Any failure in this block shows "0" instead of breaking painting. That
                    // covers a missing cell, a null CodigoConta or IndicadorDecimal, or text that
                    // does not parse.
                    try
                    {
                        #region Regra de negócio para edição do campo Somatório do 3.99
                        // Every row except those with codes 3.99, 3.99.01 and 3.99.02 is always
                        // formatted. Those three codes go to the else branch, where only 3.99
                        // under a specific company and statement type is shown.
                        if (dgvEditavel.Rows[e.RowIndex].Cells["CodigoConta"].Value.ToString() != "3.99" &&
                            dgvEditavel.Rows[e.RowIndex].Cells["CodigoConta"].Value.ToString() != "3.99.01" &&
                            dgvEditavel.Rows[e.RowIndex].Cells["CodigoConta"].Value.ToString() != "3.99.02")
                        {
                            // The unboxing cast throws if IndicadorDecimal is null or DBNull, and
                            // the catch below then shows "0". A true flag gives five decimal
                            // places and a false flag gives none.
                            if ((bool)dgvEditavel.Rows[e.RowIndex].Cells["IndicadorDecimal"].Value)
                            {
                                // formatacao is a shared field, so after this line it holds the
                                // pattern of the most recently painted cell. "#,##0.00000" groups
                                // thousands and always prints five decimals, so 1234.5 becomes
                                // 1,234.50000 with the current culture's separators.
                                formatacao = "#,##0.00000";
                                e.Value = Convert.ToDecimal(e.Value.ToString()).ToString(formatacao);
                            }
                            else
                            {
                                formatacao = "#,##0";
                                // Dots are stripped before parsing so that a value already grouped
                                // with '.' reads back as a whole number. In a culture that groups
                                // with '.', "1.234" becomes 1234 and is shown again as "1.234".
                                e.Value = Convert.ToDecimal(e.Value.ToString().Replace(".", "")).ToString(formatacao);

                            }
                        }
                        else
                        {
                            // The 3.99 total is shown only when the company type is Segurador, the
                            // information is Trimestral and the statement is
                            // DemonstrativoConsolidado. The same three fields gate editing of that
                            // row in dgvEditavel_EditingControlShowing.
                            if (dgvEditavel.Rows[e.RowIndex].Cells["CodigoConta"].Value.ToString() == "3.99" &&
                                _codigoTipoEmpresa == Convert.ToInt32(TipoEmpresa.Segurador) &&
                                _codigoTipoInformacaoFinanceira == Convert.ToInt32(TipoInformacaoFinanceira.Trimestral) &&
                                _codigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstrativoConsolidado))
                            {
                                // This uses the same decimal or integer choice as ordinary rows,
                                // so the 3.99 total follows its own IndicadorDecimal flag.
                                if ((bool)dgvEditavel.Rows[e.RowIndex].Cells["IndicadorDecimal"].Value)
                                {
                                    formatacao = "#,##0.00000";
                                    e.Value = Convert.ToDecimal(e.Value.ToString()).ToString(formatacao);
                                }
                                else
                                {
                                    formatacao = "#,##0";
                                    e.Value = Convert.ToDecimal(e.Value.ToString().Replace(".", "")).ToString(formatacao);

                                }
                            }
                            else
                            {
                                // Rows 3.99.01 and 3.99.02, and 3.99 outside the allowed
                                // combination, display blank even when they hold a value.
                                e.Value = string.Empty;
                            }
                        }
                        #endregion
                    }
                    catch (Exception)
                    {
                        // This is the fallback for unreadable values: the cell shows "0" while the
                        // bound value stays untouched.
                        e.Value = "0";
                    }
                }
                else
                {
                    e.Value = "0";
                }
            }
            else if (e.ColumnIndex == 0)
            {
                // Column 0 is painted with the system control colour, matching the fact that
                // dgvEditavel_EditingControlShowing always makes it read-only.
                e.CellStyle.BackColor = SystemColors.Control;
            }

            // When _protocolo holds any text, the current cell is forced read-only on every
            // formatting pass, which stops editing of whichever cell gets focus. Errors here are
            // ignored so painting continues.
            if (!string.IsNullOrEmpty(_protocolo))
            {
                try
                {
                    if (dgvEditavel.CurrentCell != null)
                    {
                        dgvEditavel.CurrentCell.ReadOnly = true;
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Aciona quando uma célula esta sendo editada.
        /// </summary>
        private void dgvEditavel_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // This attaches the KeyEventArgs overload of TextBoxNumerico_KeyDown, whose body is
            // empty. The real character filtering is attached to KeyPress further down.
            e.Control.KeyDown += TextBoxNumerico_KeyDown;

            // For ordinary rows, column 0 is always locked. Column 1 is locked when it already has
            // text and the row's IndicadorContaFixa is true, and column 2 is locked for every
            // fixed account. Any other column gets the KeyUp and KeyPress filters.
            if (((DataGridView)sender).CurrentRow.Cells["CodigoConta"].Value.ToString() != "3.99" &&
                ((DataGridView)sender).CurrentRow.Cells["CodigoConta"].Value.ToString() != "3.99.01" &&
                ((DataGridView)sender).CurrentRow.Cells["CodigoConta"].Value.ToString() != "3.99.02")
            {
                if (((DataGridView)sender).CurrentCell.ColumnIndex == 0 ||
                    (((DataGridView)sender).CurrentCell.ColumnIndex == 1 &&
                    ((DataGridView)sender).CurrentCell.Value != null &&
                    !string.IsNullOrEmpty(((DataGridView)sender).CurrentCell.Value.ToString()) &&
                    Convert.ToBoolean(dgvEditavel.CurrentRow.Cells["IndicadorContaFixa"].Value)) ||
                    (((DataGridView)sender).CurrentCell.ColumnIndex == 2 &&
                    Convert.ToBoolean(dgvEditavel.CurrentRow.Cells["IndicadorContaFixa"].Value)))
                {
                    ((DataGridView)sender).CurrentCell.ReadOnly = true;
                }
                else if (((DataGridView)sender).CurrentCell.ColumnIndex > 0)
                {
                    // KeyPress goes to the KeyPressEventArgs overload of TextBoxNumerico_KeyDown,
                    // which does the per-character validation. KeyUp handles the clipboard and
                    // arms the sign toggle.
                    e.Control.KeyUp += TextBoxNumerico_KeyUp;
                    // Both handlers assume the editing control is a TextBox. They cast sender to
                    // TextBox, and their first cast failure returns or is swallowed.
                    e.Control.KeyPress += TextBoxNumerico_KeyDown;
                }
            }
            else if (((DataGridView)sender).CurrentRow.Cells["CodigoConta"].Value.ToString() == "3.99"  &&
                _codigoTipoEmpresa == Convert.ToInt32(TipoEmpresa.Segurador) &&
                _codigoTipoInformacaoFinanceira == Convert.ToInt32(TipoInformacaoFinanceira.Trimestral) &&
                _codigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstrativoConsolidado))
            {
                #region Regra de negócio para edição do campo Somatório do 3.99
                if (((DataGridView)sender).CurrentCell.ColumnIndex == 0 ||
                    (((DataGridView)sender).CurrentCell.ColumnIndex == 1 &&
                    ((DataGridView)sender).CurrentCell.Value != null &&
                    !string.IsNullOrEmpty(((DataGridView)sender).CurrentCell.Value.ToString()) &&
                    Convert.ToBoolean(dgvEditavel.CurrentRow.Cells["IndicadorContaFixa"].Value)) ||
                    (((DataGridView)sender).CurrentCell.ColumnIndex == 2 &&
                    Convert.ToBoolean(dgvEditavel.CurrentRow.Cells["IndicadorContaFixa"].Value)))
                {
                    ((DataGridView)sender).CurrentCell.ReadOnly = true;
                }
                // For the allowed 3.99 row the filters are attached even when the cell was just
                // made read-only. Every other row of the 3.99, 3.99.01 and 3.99.02 group falls to
                // the else branch and is locked as a whole row.
                e.Control.KeyUp += TextBoxNumerico_KeyUp;
                e.Control.KeyPress += TextBoxNumerico_KeyDown;
                #endregion
            }
            else
            {
                ((DataGridView)sender).CurrentRow.ReadOnly = true;
            }

            // Obtem uma referência do combo que esta sendo editado na célula e adiciona um evento.
            if (e.Control.GetType() == typeof(DataGridViewComboBoxEditingControl))
            {
                // The type check above already restricts this to combo editing controls, so the
                // null check only guards the cast.
                var comboEditavel = e.Control as ComboBox;
                if (comboEditavel != null)
                {
                    // Removing before adding keeps a single SelectedIndexChanged subscription when
                    // the same combo editing control is shown again.
                    comboEditavel.SelectedIndexChanged -= cmbCell_SelectedIndexChanged;
                    comboEditavel.SelectedIndexChanged += cmbCell_SelectedIndexChanged;
                }
            }
        }

        /// <summary>
        /// This handler is empty and is the one attached to KeyDown. It keeps the overload pair so
        /// the KeyPress version can share the name.
        /// </summary>
        protected void TextBoxNumerico_KeyDown(object sender, KeyEventArgs e)
        {
             
        }

        /// <summary>
        /// The KeyPress filter for the editing TextBox. Setting e.Handled to true discards the
        /// typed character, and leaving it false lets the character reach the text.
        /// </summary>
        private void TextBoxNumerico_KeyDown(object sender, KeyPressEventArgs e)
        {
            #region Verificar se esta digitando Control+C ou Control+V
            // Ctrl+C arrives as character 3 and returns unhandled, so copying is left to
            // TextBoxNumerico_KeyUp. Ctrl+V arrives as 22 and reads the clipboard, but the paste
            // into the box also happens in KeyUp. If sender is not a TextBox the cast fails and
            // the method exits without filtering.
            try
            {
                if (e.KeyChar == 3) //Control C
                {
                    return;
                }
                string sValorSelecionado = ((TextBox)sender).Text;
                if (e.KeyChar == 22) //Control V
                {
                    sValorSelecionado = Clipboard.GetText(); //PEGA O VALOR DA AREA DE TRANSFERENCIA
                }
            }
            catch
            {
                return;
            }
            #endregion

            // Amount columns (index 6 and up) get the full filter and column 1 gets a length
            // limit. Every other column passes keys through unchanged.
            if (dgvEditavel.CurrentCell.ColumnIndex >= 6)
            {
                // Any key press in an amount column marks the grid as changed, even if the key is
                // later rejected.
                _houveAlteracao = true;

                // Verifica se a linha atual é uma linha para aceitar decimais.
                bool aceitaDecimais = (bool)dgvEditavel.CurrentRow.Cells["IndicadorDecimal"].Value;

                //ver_col nula
                if (dgvEditavel.CurrentRow.Cells["Descricao"].Value == null)
                {
                    // A null description is turned into an empty string, so the check below treats
                    // it as missing and does not fail on ToString.
                    dgvEditavel.CurrentRow.Cells["Descricao"].Value = string.Empty;
                }

                #region Só para permitir numeros negativos
                // If the caret sits at position 0 in front of a leading '-', it is moved after the
                // sign so typed digits never land before it. For example, "-5" with the caret at 0
                // and '3' typed gives "-35".
                if (((TextBox)sender).SelectionStart == 0 && ((TextBox)sender).Text.Length > 0 && ((TextBox)sender).SelectionLength == 0)
                {
                    if (((TextBox)sender).Text.Substring(0, 1) == "-")
                    {
                        ((TextBox)sender).Select(1, 0);
                    }
                }
                #endregion

                #region Não permitir digitar valor sem o preenchimento da descrição da conta
                // Values cannot be typed until the row has a description, and every key is
                // discarded. _linhaAux and _colunaAux remember the last cell warned, so holding
                // keys in the same cell shows the message only once.
                if (dgvEditavel.CurrentRow.Cells["Descricao"] == null || string.IsNullOrEmpty(dgvEditavel.CurrentRow.Cells["Descricao"].Value.ToString()))
                {
                    if (_linhaAux != dgvEditavel.CurrentRow.Index || _colunaAux != dgvEditavel.CurrentCell.ColumnIndex)
                    {
                        ExibirMensagens.Informacao(this, "", "Antes de incluir os valores é necessário incluir a descrição da conta.");
                    }
                    _linhaAux = dgvEditavel.CurrentRow.Index;
                    _colunaAux = dgvEditavel.CurrentCell.ColumnIndex;
                    
                    e.Handled = true;
                }
                #endregion
                else
                    #region Não permitir digitar "," se não for decimal
                    if (e.KeyChar == Convert.ToChar(44) && !aceitaDecimais)
                {
                    // A comma (character 44) is rejected outright in rows whose IndicadorDecimal
                    // is false.
                    e.Handled = true; //tecla pressionada não será adicionada ao TextBox
                }
                else
                    #endregion

                        #region Só permitir digitar "," na primeira vez
                        if (((((TextBox)sender).Text.IndexOf(Convert.ToChar(44)) >= 0) && e.KeyChar == Convert.ToChar(44)) & aceitaDecimais)
                    {
                        // In decimal rows a second comma is rejected when the text already
                        // contains one.
                        e.Handled = true;
                    }
                    else
                        #endregion

                            #region Se selecionar tudo não deixar digitar "-" e depois deixar a apagar no ctrl+x
                            if ((((TextBox)sender).SelectionLength == ((TextBox)sender).Text.Length) && (e.KeyChar != Convert.ToChar(45)))
                    {
                        ((TextBox)sender).Text = "";
                        // When the whole text is selected and the key is not '-', the box is
                        // cleared first. Only a digit or backspace is then let through, so typing
                        // 7 over a selected "1.234" leaves "7", while a letter leaves the box
                        // empty.
                        _houveAlteracao = true;

                        // The flag is inverted: true means the key is blocked, and only digits and
                        // backspace switch it off here.
                        bool eTeclaPermitida = true;
                        if ((e.KeyChar >= Convert.ToChar(48)) && (e.KeyChar <= Convert.ToChar(57))) //aceita números
                        {
                            eTeclaPermitida = false;
                        }
                        else if (e.KeyChar == Convert.ToChar(8)) //backspace
                        {
                            eTeclaPermitida = false;
                        }

                        if (eTeclaPermitida)
                        {
                            e.Handled = true;
                        }
                    }
                    #endregion

                            #region Só liberar se estiver abaixo de 16 posições de textos e não for decimais
                            else if ((((TextBox)sender).Text.Replace("-", "").Replace(".", "").Length >= 15) && (e.KeyChar != '-') && (e.KeyChar != 8) && !aceitaDecimais)
                    {
                        // In integer rows the length counts characters other than '-' and '.'.
                        // Once it reaches 15, only '-' and backspace pass. For example,
                        // "123.456.789.012.345" counts 15, so another digit is blocked.
                        e.Handled = true;
                    }
                #endregion
                            #region Só liberar se estiver abaixo de 16 posições de textos e for decimais
                            else if ((((TextBox)sender).Text.Replace("-", "").Replace(".", "").Length == 15) && !(e.KeyChar == ',')&& aceitaDecimais)
                    {
                        // In decimal rows, exactly 15 counted characters means every key except
                        // ',' is blocked, so a 15-digit whole part must be followed by the comma.
                        // The comma itself is counted from then on.
                        e.Handled = true;
                    }
                #endregion
                            #region Só liberar se estiver abaixo de 21 posições de textos e for decimais
                            else if ((((TextBox)sender).Text.Replace("-", "").Replace(".", "").Length >= 21) && !(e.KeyChar == ',') && aceitaDecimais)
                    {
                        // Decimal rows stop at 21 counted characters, comma included, for example
                        // 15 whole digits, the comma and 5 decimals. Since a second comma is
                        // already rejected above, nothing more can be typed.
                        e.Handled = true;
                    }
                #endregion
                            else
                    #region Se passar, verificar as teclas permitidas
                    {
                        // This uses the same inverted convention: the key is blocked unless a
                        // branch below clears the flag.
                        bool eTeclaPermitida = true;
                        if ((e.KeyChar >= Convert.ToChar(48)) && (e.KeyChar <= Convert.ToChar(57))) //aceita números
                        {
                            eTeclaPermitida = false;
                        }
                        else if (e.KeyChar == Convert.ToChar(8)) //backspace
                        {
                            // Backspace (character 8) is allowed here. Other control characters,
                            // such as the Ctrl+V code 22, stay blocked by this filter.
                            eTeclaPermitida = false;
                        }
                        else if (e.KeyChar == Convert.ToChar(45))
                        {
                            // '-' never inserts itself, because the flag stays true and the
                            // character is discarded. It only flips the sign of the whole value,
                            // and only while _enter is set by a preceding KeyUp. For example,
                            // "1.500" becomes "-1500" and "-1500" becomes "1500".
                            if (_enter)
                            {
                                try
                                {
                                    ((TextBox)sender).Text = (Convert.ToDecimal(((TextBox)sender).Text.Replace(".", "")) * -1).ToString();
                                    // A zero result would display as "0", so it is replaced by a
                                    // lone "-" to let the user type a negative number from
                                    // scratch. If parsing fails, the box is reset to "0".
                                    if (((TextBox)sender).Text == "0" || Convert.ToDecimal(((TextBox)sender).Text) == 0)
                                    {
                                        ((TextBox)sender).Text = "-";
                                    }
                                    ((TextBox)sender).Select(((TextBox)sender).Text.Length, ((TextBox)sender).Text.Length);
                                }
                                catch (Exception)
                                {
                                    ((TextBox)sender).Text = "0";
                                }
                                // The flag is cleared so that the next '-' cannot toggle until
                                // another key has been released, since TextBoxNumerico_KeyUp sets
                                // it again.
                                _enter = false;
                            }
                        }

                        // Verifica se é decimal e se a tecla digitada é de aceitação na verificação de decimais.
                        if (((aceitaDecimais) && (e.KeyChar == Convert.ToChar(44))))
                        {
                            // A comma is accepted in decimal rows. Any duplicate was already
                            // rejected before reaching this point.
                            eTeclaPermitida = false;
                        }

                        if (eTeclaPermitida)
                        {
                            e.Handled = true;
                        }
                        else
                        {
                            // Only accepted characters reach here, and they mark the grid as
                            // changed again.
                            _houveAlteracao = true;
                            e.Handled = false;
                        }
                    }
                #endregion
            }
            else if (dgvEditavel.CurrentCell.ColumnIndex == 1)
            {
                // The description column is capped at 100 characters. At that length every key,
                // backspace included, is discarded.
                if (((TextBox)sender).Text.Length >= 100)
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
        }

        /// <summary>
        /// Ação pra enter inverter, quando valor for negativo.
        /// </summary>
        private void TextBoxNumerico_KeyUp(object sender, KeyEventArgs e)
        {
            // Ctrl+C copies the whole box text, not only the selection. Ctrl+V replaces the whole
            // text with at most the first 15 characters of the clipboard. Clipboard or cast errors
            // are ignored.
            try
            {
                #region Ctrl+C Ctrl+V
                if (e.KeyData == (Keys.C | Keys.Control)) //Control C
                {
                    Clipboard.SetText(((TextBox)sender).Text);
                }
                if (e.KeyData == (Keys.V | Keys.Control)) //Control V
                {
                    // Pasted text is cut to 15 characters, so a 20-character clipboard value keeps
                    // only its first 15. The parse check on the next lines runs on this cut text,
                    // using the current culture.
                    string textoColado = Clipboard.GetText().Length > 15 ? Clipboard.GetText().Substring(0, 15) : Clipboard.GetText();
                    decimal valorColado;
                    // Amount columns (index 6 and up) only take pasted text that is a valid number.
                    if (dgvEditavel.CurrentCell.ColumnIndex < 6 || decimal.TryParse(textoColado, out valorColado))
                    {
                        ((TextBox)sender).Text = textoColado; //COLA DA AREA DE TRANSFERENCIA
                    }
                }
                #endregion
            }
            catch (Exception) { }
            // Every key release arms the sign toggle for the next '-' typed in
            // TextBoxNumerico_KeyDown, including after a swallowed clipboard error.
            _enter = true;
        }

        /// <summary>
        /// Aciona quanto o botão de contrair é clicado.
        /// </summary>
        private void btnContrair_Click(object sender, EventArgs e)
        {
            try
            {
                #region Contrair Linhas que não possuem descrição
                for (int i = 0; i < dgvEditavel.Rows.Count; i++)
                {
                    if (dgvEditavel.Rows[i].Cells["Descricao"].Value == null || string.IsNullOrEmpty(dgvEditavel.Rows[i].Cells["Descricao"].Value.ToString()))
                    {
                        try
                        {
                            #region Contas sem "Descrição" que ficam visíveis na aba "Por Conta de Despesa - Operacional" para Empresas Seguradoras
                            if (dgvEditavel.Rows[i].Cells["CodigoConta"].Value.ToString() != "3.99.01.01" &&
                                dgvEditavel.Rows[i].Cells["CodigoConta"].Value.ToString() != "3.99.01.02" &&
                                dgvEditavel.Rows[i].Cells["CodigoConta"].Value.ToString() != "3.99.01.03" &&
                                dgvEditavel.Rows[i].Cells["CodigoConta"].Value.ToString() != "3.99.01.04" &&
                                dgvEditavel.Rows[i].Cells["CodigoConta"].Value.ToString() != "3.99.02.01" &&
                                dgvEditavel.Rows[i].Cells["CodigoConta"].Value.ToString() != "3.99.02.02" &&
                                dgvEditavel.Rows[i].Cells["CodigoConta"].Value.ToString() != "3.99.02.03" &&
                                dgvEditavel.Rows[i].Cells["CodigoConta"].Value.ToString() != "3.99.02.04")
                            {
                                dgvEditavel.Rows[i].Visible = false;
                            }
                            else
                            {
                                dgvEditavel.Rows[i].Visible = true;
                            }
                            #endregion
                        }
                        catch
                        {
                            // If a row cannot be handled, for example because its CodigoConta is
                            // null, selection moves to the first cell before another attempt to
                            // hide that row. A second failure is ignored.
                            dgvEditavel.Rows[0].Cells[0].Selected = true;
                            try
                            {
                                dgvEditavel.Rows[i].Visible = false;
                            }
                            catch (Exception) { }
                        }
                    }
                }
                #endregion

                #region Trocar a imagem e evento do botão contrair / expandir da classe e grid
                // The single button toggles state by swapping handlers. Removing the current one
                // before adding the other keeps a click from running both contract and expand.
                btnContrairExpandir.Image = Controles.Properties.Resources.Expandir;
                btnContrairExpandir.Click -= btnContrair_Click;
                btnContrairExpandir.Click += btnExpandir_Click;
                #endregion

            }
            catch (Exception)
            {
                // On an unexpected failure the button is not switched to expand. Selection moves
                // to the first row's description, guarded so an empty grid or a grid without
                // enough columns is left alone.
                if (dgvEditavel.Rows.Count > 0 && dgvEditavel.Columns.Count >= 2)
                {
                    dgvEditavel.Rows[0].Cells["Descricao"].Selected = true;
                    dgvEditavel.Refresh();
                }
            }
        }

        /// <summary>
        /// Aciona quando o botão expandir da classe e grid é clicado.
        /// </summary>
        private void btnExpandir_Click(object sender, EventArgs e)
        {
            // Shows every row regardless of description, then switches the button back to
            // contract. Any failure is ignored and may leave the button unchanged.
            try
            {
                #region "Aqui as linhas vão expandir as ocultas."
                for (int i = 0; i < dgvEditavel.Rows.Count; i++)
                {
                    dgvEditavel.Rows[i].Visible = true;
                }
                #endregion

                #region "O botão torna se recolher , e com a função de recolher as linhas n preenchidas."
                // This mirrors the swap in btnContrair_Click, so the next click contracts again.
                btnContrairExpandir.Image = Controles.Properties.Resources.Contrair;
                btnContrairExpandir.Click -= btnExpandir_Click;
                btnContrairExpandir.Click += btnContrair_Click;
                #endregion

            }
            catch (Exception) { }

        }

        /// <summary>
        /// Botão para Validar as informações.
        /// </summary>
        private void btnValidar_Click(object sender, EventArgs e)
        {
            // When the first entry of _infoFinaDFinOld has statement type code 2 or 3, the user
            // must confirm first and No cancels validation. _infoFinaDFinOld must hold at least
            // one entry, or indexing it throws.
            bool validar = true;

            // The flag is reset here because VerificarQuadroPreenchido only ever sets it to true.
            _quadroVazio = false;

            if (Convert.ToInt32(_infoFinaDFinOld[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira) == 2 ||
                Convert.ToInt32(_infoFinaDFinOld[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira) == 3)
            {
                validar = (ExibirMensagens.PerguntaSimNao(this, "Atenção", LiteralTraduzida("PERGUNTA_VALIDACAO").DescricaoLiteral, false) == DialogResult.No) ? false : true;
            }

            if (validar)
            {
                #region Inicializar a tabela de mensagens
                // A new message table is created on each run. Each row holds the grid row index, a
                // column index or column name, and the text. VerificarQuadroPreenchido and the
                // level and formula checks append to it.
                dtMensagens = new DataTable();
                dtMensagens.Columns.Add("LinhaConta");
                dtMensagens.Columns.Add("ColunaConta");
                dtMensagens.Columns.Add("Mensagem");
                #endregion

                #region Verificar se a planilha esta vazia
                // The grid's DataSource must be a List<InfoFinaDFinEspelho>, or the cast throws.
                // The check also rewrites empty or "-" values in those bound items to "0".
                VerificarQuadroPreenchido((List<InfoFinaDFinEspelho>)dgvEditavel.DataSource);
                #endregion

                // When the sheet is entirely zero, only the empty-sheet message is shown and the
                // level and formula checks are skipped.
                if (!_quadroVazio)
                {
                    #region Validar por Nivel.
                    ValidarPorNivel((List<InfoFinaDFinEspelho>)dgvEditavel.DataSource);
                    #endregion

                    #region Validar por Fórmula.
                    ValidarPorFormula((List<InfoFinaDFinEspelho>)dgvEditavel.DataSource);
                    #endregion
                }

                #region Exibir as mensagens.
                // With no messages, the message grid is hidden and a success notice is shown.
                if (dtMensagens.Rows.Count <= 0)
                {
                    dgvMensagens.Visible = false;
                    ExibirMensagens.Informacao(this, "Informação", "Validação realizada com sucesso.");
                }
                else
                {
                    dgvMensagens.Visible = true;
                    dgvMensagens.DataSource = dtMensagens;
                    // The location columns are hidden because they only serve to navigate from the
                    // first message to its cell.
                    dgvMensagens.Columns["LinhaConta"].Visible = false;
                    dgvMensagens.Columns["ColunaConta"].Visible = false;
                    if (dgvMensagens.Rows.Count > 0)
                    {
                        dgvMensagens.Rows[0].Selected = true;
                        dgvMensagens.Refresh();
                        int linhaConta = 0;
                        string colunaConta = string.Empty;
                        int colunaContaInt = 0;
                        // The first message's row defaults to 0 when LinhaConta is empty. A
                        // non-numeric LinhaConta would throw here, outside any catch.
                        if (!string.IsNullOrEmpty(dgvMensagens.Rows[0].Cells["LinhaConta"].Value.ToString()))
                        {
                            linhaConta = Convert.ToInt32(dgvMensagens.Rows[0].Cells["LinhaConta"].Value.ToString());
                        }

                        if (!string.IsNullOrEmpty(dgvMensagens.Rows[0].Cells["ColunaConta"].Value.ToString()))
                        {
                            try
                            {
                                // ColunaConta holds either a numeric index or a column name such
                                // as "ValorColuna3". The name fails Convert.ToInt32 and is retried
                                // in the catch as a name lookup. Only visible cells are selected.
                                colunaContaInt = Convert.ToInt32(dgvMensagens.Rows[0].Cells["ColunaConta"].Value.ToString());
                                if (dgvEditavel.Rows[linhaConta].Cells[colunaContaInt].Visible)
                                {
                                    if (string.IsNullOrEmpty(colunaConta))
                                    {
                                        dgvEditavel.Rows[linhaConta].Cells[colunaContaInt].Selected = true;
                                    }
                                    else
                                    {
                                        dgvEditavel.Rows[linhaConta].Cells[colunaContaInt].Selected = true;
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                // This runs when the value is a column name. The empty-check
                                // branches both select a cell, and since the outer check already
                                // rules out an empty value, the name lookup is the one used.
                                colunaConta = dgvMensagens.Rows[0].Cells["ColunaConta"].Value.ToString();
                                if (dgvEditavel.Rows[linhaConta].Cells[colunaConta].Visible)
                                {
                                    if (string.IsNullOrEmpty(colunaConta))
                                    {
                                        dgvEditavel.Rows[linhaConta].Cells[colunaContaInt].Selected = true;
                                    }
                                    else
                                    {
                                        dgvEditavel.Rows[linhaConta].Cells[colunaConta].Selected = true;
                                    }
                                }
                            }
                        }
                        // The refresh makes the selection of the first message's cell visible.
                        // When ColunaConta is empty, no cell is selected.
                        dgvEditavel.Refresh();
                    }
                }
                #endregion
            }

        }

        /// <summary>
        /// Método que verifica se o quadro esta preenchido ou não.
        /// </summary>
        private void VerificarQuadroPreenchido(List<InfoFinaDFinEspelho> ifEspelho)
        {
            // One flag per value column, set to true once any checked row has a non-zero amount in
            // that column. All twelve false means the sheet is empty.
            bool valorDecimal1 = false;
            bool valorDecimal2 = false;
            bool valorDecimal3 = false;
            bool valorDecimal4 = false;
            bool valorDecimal5 = false;
            bool valorDecimal6 = false;
            bool valorDecimal7 = false;
            bool valorDecimal8 = false;
            bool valorDecimal9 = false;
            bool valorDecimal10 = false;
            bool valorDecimal11 = false;
            bool valorDecimal12 = false;
            int SelectedIndex = -1;

            DataTable dtAuxiliar = new DataTable();
            dtAuxiliar.Columns.Add("LinhaConta");
            dtAuxiliar.Columns.Add("ColunaConta");
            dtAuxiliar.Columns.Add("Mensagem");

            // The loop mutates the bound items. Empty values and a lone "-" are stored back as "0"
            // before being parsed.
            foreach (InfoFinaDFinEspelho i in ifEspelho)
            {
                //O 3.99 não deve ser validado para seguradoras
                if (_codigoTipoDemonstracaoFinanceira == TipoDemonstracaoFinanceira.DemonstrativoConsolidado.GetHashCode())
                {
                    // For consolidated statements, rows whose code starts with 3 and whose second
                    // segment is 99 or more are skipped. "3.99.01" splits to 3, 99, 01 and is
                    // skipped, "3.10" is kept, and a one-segment code such as "3" is kept. A
                    // non-numeric segment throws.
                    string[] fimReal = i.CodigoConta.Split(new Char[] { '.' });
                    if (fimReal.Length >= 2)
                    {
                        if (Convert.ToInt32(fimReal[0]) == 3 && Convert.ToInt32(fimReal[1]) >= 99)
                        {
                            continue;
                        }
                    }
                }
                #region Fim Real
                // Empty values become "0" so the parse below never sees an empty string.
                // Convert.ToDecimal uses the current culture, and text it cannot parse throws out
                // of this method.
                if (string.IsNullOrEmpty(i.ValorColuna1))
                {
                    i.ValorColuna1 = "0";
                }
                // A lone "-", which TextBoxNumerico_KeyDown leaves after negating zero, is treated
                // as zero.
                if (i.ValorColuna1.Trim() == "-")
                {
                    i.ValorColuna1 = "0";
                }
                if (Convert.ToDecimal(i.ValorColuna1) != 0)
                {
                    valorDecimal1 = true;
                }
                if (string.IsNullOrEmpty(i.ValorColuna2))
                {
                    i.ValorColuna2 = "0";
                }
                if (i.ValorColuna2.Trim() == "-")
                {
                    i.ValorColuna2 = "0";
                }
                if (Convert.ToDecimal(i.ValorColuna2) != 0)
                {
                    valorDecimal2 = true;
                }
                if (string.IsNullOrEmpty(i.ValorColuna3))
                {
                    i.ValorColuna3 = "0";
                }
                if (i.ValorColuna3.Trim() == "-")
                {
                    i.ValorColuna3 = "0";
                }
                if (Convert.ToDecimal(i.ValorColuna3) != 0)
                {
                    valorDecimal3 = true;
                }
                if (string.IsNullOrEmpty(i.ValorColuna4))
                {
                    i.ValorColuna4 = "0";
                }
                if (i.ValorColuna4.Trim() == "-")
                {
                    i.ValorColuna4 = "0";
                }
                if (Convert.ToDecimal(i.ValorColuna4) != 0)
                {
                    valorDecimal4 = true;
                }
                if (string.IsNullOrEmpty(i.ValorColuna5))
                {
                    i.ValorColuna5 = "0";
                }
                if (i.ValorColuna5.Trim() == "-")
                {
                    i.ValorColuna5 = "0";
                }
                if (Convert.ToDecimal(i.ValorColuna5) != 0)
                {
                    valorDecimal5 = true;
                }
                if (string.IsNullOrEmpty(i.ValorColuna6))
                {
                    i.ValorColuna6 = "0";
                }
                if (i.ValorColuna6.Trim() == "-")
                {
                    i.ValorColuna6 = "0";
                }
                if (Convert.ToDecimal(i.ValorColuna6) != 0)
                {
                    valorDecimal6 = true;
                }
                if (string.IsNullOrEmpty(i.ValorColuna7))
                {
                    i.ValorColuna7 = "0";
                }
                if (i.ValorColuna7.Trim() == "-")
                {
                    i.ValorColuna7 = "0";
                }
                if (Convert.ToDecimal(i.ValorColuna7) != 0)
                {
                    valorDecimal7 = true;
                }
                if (string.IsNullOrEmpty(i.ValorColuna8))
                {
                    i.ValorColuna8 = "0";
                }
                if (i.ValorColuna8.Trim() == "-")
                {
                    i.ValorColuna8 = "0";
                }
                if (Convert.ToDecimal(i.ValorColuna8) != 0)
                {
                    valorDecimal8 = true;
                }
                if (string.IsNullOrEmpty(i.ValorColuna9))
                {
                    i.ValorColuna9 = "0";
                }
                if (i.ValorColuna9.Trim() == "-")
                {
                    i.ValorColuna9 = "0";
                }
                if (Convert.ToDecimal(i.ValorColuna9) != 0)
                {
                    valorDecimal9 = true;
                }
                if (string.IsNullOrEmpty(i.ValorColuna10))
                {
                    i.ValorColuna10 = "0";
                }
                if (i.ValorColuna10.Trim() == "-")
                {
                    i.ValorColuna10 = "0";
                }
                if (Convert.ToDecimal(i.ValorColuna10) != 0)
                {
                    valorDecimal10 = true;
                }
                if (string.IsNullOrEmpty(i.ValorColuna11))
                {
                    i.ValorColuna11 = "0";
                }
                if (i.ValorColuna11.Trim() == "-")
                {
                    i.ValorColuna11 = "0";
                }
                if (Convert.ToDecimal(i.ValorColuna11) != 0)
                {
                    valorDecimal11 = true;
                }
                if (string.IsNullOrEmpty(i.ValorColuna12))
                {
                    i.ValorColuna12 = "0";
                }
                if (i.ValorColuna12.Trim() == "-")
                {
                    i.ValorColuna12 = "0";
                }
                if (Convert.ToDecimal(i.ValorColuna12) != 0)
                {
                    valorDecimal12 = true;
                }
                #endregion
            }

            #region Validar se o quadro esta totalmente vazio
            // With all twelve columns zero, a single NENHUM_REGISTRO_CADASTRADO message is logged
            // at row 0, column 0, and _quadroVazio stops the further checks in btnValidar_Click.
            if (
                !valorDecimal1 &&
                !valorDecimal2 &&
                !valorDecimal3 &&
                !valorDecimal4 &&
                !valorDecimal5 &&
                !valorDecimal6 &&
                !valorDecimal7 &&
                !valorDecimal8 &&
                !valorDecimal9 &&
                !valorDecimal10 &&
                !valorDecimal11 &&
                !valorDecimal12
                )
            {
                dtMensagens.Rows.Add(0, 0, LiteralTraduzida("NENHUM_REGISTRO_CADASTRADO").DescricaoLiteral);
                _quadroVazio = true;
            }
            else
            {
                // Outside the Fluxo statement type, each visible value column that is zero in
                // every checked row gets a COLUNA_VAZIA message. Hidden columns are never
                // reported.
                if (!(_codigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.Fluxo))) //nao valida a demonstração de fluxo da consolidada 
                {
                    if (!valorDecimal1 && dgvEditavel.Columns["ValorColuna1"].Visible)
                    {
                        // %C% is replaced by the column header, and line breaks are flattened, so
                        // a header "Saldo\r\nAtual" reads "Saldo Atual". The column is recorded by
                        // name, which btnValidar_Click resolves through its name fallback.
                        dtMensagens.Rows.Add(0, "ValorColuna1", LiteralTraduzida("COLUNA_VAZIA").DescricaoLiteral
                            .Replace("%C%", dgvEditavel.Columns["ValorColuna1"].HeaderText).Replace("\r", " ").Replace("\n", ""));
                    }
                    if (!valorDecimal2 && dgvEditavel.Columns["ValorColuna2"].Visible)
                    {
                        dtMensagens.Rows.Add(0, "ValorColuna2", LiteralTraduzida("COLUNA_VAZIA").DescricaoLiteral
                            .Replace("%C%", dgvEditavel.Columns["ValorColuna2"].HeaderText).Replace("\r", " ").Replace("\n", ""));
                    }
                    if (!valorDecimal3 && dgvEditavel.Columns["ValorColuna3"].Visible)
                    {
                        dtMensagens.Rows.Add(0, "ValorColuna3", LiteralTraduzida("COLUNA_VAZIA").DescricaoLiteral
                            .Replace("%C%", dgvEditavel.Columns["ValorColuna3"].HeaderText).Replace("\r", " ").Replace("\n", ""));
                    }
                    if (!valorDecimal4 && dgvEditavel.Columns["ValorColuna4"].Visible)
                    {
                        dtMensagens.Rows.Add(0, "ValorColuna4", LiteralTraduzida("COLUNA_VAZIA").DescricaoLiteral
                            .Replace("%C%", dgvEditavel.Columns["ValorColuna4"].HeaderText).Replace("\r", " ").Replace("\n", ""));
                    }
                    if (!valorDecimal5 && dgvEditavel.Columns["ValorColuna5"].Visible)
                    {
                        dtMensagens.Rows.Add(0, "ValorColuna5", LiteralTraduzida("COLUNA_VAZIA").DescricaoLiteral
                            .Replace("%C%", dgvEditavel.Columns["ValorColuna5"].HeaderText).Replace("\r", " ").Replace("\n", ""));
                    }
                    if (!valorDecimal6 && dgvEditavel.Columns["ValorColuna6"].Visible)
                    {
                        dtMensagens.Rows.Add(0, "ValorColuna6", LiteralTraduzida("COLUNA_VAZIA").DescricaoLiteral
                            .Replace("%C%", dgvEditavel.Columns["ValorColuna6"].HeaderText).Replace("\r", " ").Replace("\n", ""));
                    }
                    if (!valorDecimal7 && dgvEditavel.Columns["ValorColuna7"].Visible)
                    {
                        dtMensagens.Rows.Add(0, "ValorColuna7", LiteralTraduzida("COLUNA_VAZIA").DescricaoLiteral
                            .Replace("%C%", dgvEditavel.Columns["ValorColuna7"].HeaderText).Replace("\r", " ").Replace("\n", ""));
                    }
                    if (!valorDecimal8 && dgvEditavel.Columns["ValorColuna8"].Visible)
                    {
                        dtMensagens.Rows.Add(0, "ValorColuna8", LiteralTraduzida("COLUNA_VAZIA").DescricaoLiteral
                            .Replace("%C%", dgvEditavel.Columns["ValorColuna8"].HeaderText).Replace("\r", " ").Replace("\n", ""));
                    }
                    if (!valorDecimal9 && dgvEditavel.Columns["ValorColuna9"].Visible)
                    {
                        dtMensagens.Rows.Add(0, "ValorColuna9", LiteralTraduzida("COLUNA_VAZIA").DescricaoLiteral
                            .Replace("%C%", dgvEditavel.Columns["ValorColuna9"].HeaderText).Replace("\r", " ").Replace("\n", ""));
                    }
                    if (!valorDecimal10 && dgvEditavel.Columns["ValorColuna10"].Visible)
                    {
                        dtMensagens.Rows.Add(0, "ValorColuna10", LiteralTraduzida("COLUNA_VAZIA").DescricaoLiteral
                            .Replace("%C%", dgvEditavel.Columns["ValorColuna10"].HeaderText).Replace("\r", " ").Replace("\n", ""));
                    }
                    if (!valorDecimal11 && dgvEditavel.Columns["ValorColuna11"].Visible)
                    {
                        dtMensagens.Rows.Add(0, "ValorColuna11", LiteralTraduzida("COLUNA_VAZIA").DescricaoLiteral
                            .Replace("%C%", dgvEditavel.Columns["ValorColuna11"].HeaderText).Replace("\r", " ").Replace("\n", ""));
                    }
                    // The twelfth column follows the same pattern. Only columns that exist in
                    // dgvEditavel can be checked, since a missing name would fail the Visible
                    // lookup.
                    if (!valorDecimal12 && dgvEditavel.Columns["ValorColuna12"].Visible)
                    {
                        dtMensagens.Rows.Add(0, "ValorColuna12", LiteralTraduzida("COLUNA_VAZIA").DescricaoLiteral
                            .Replace("%C%", dgvEditavel.Columns["ValorColuna12"].HeaderText).Replace("\r", " ").Replace("\n", ""));
                    }
                }
            }
            #endregion
        }


    }
}
