using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace Torvazo.Formularios.Apresentacao.Controles
{
    public partial class GridViewEditavelNovo : UserControlBase
    {
        /// <summary>
        /// Parses a formula of the form "C1+C2=C3": tokens left of '=' are summed and the token on
        /// the right is the expected total. It returns true only when both are equal. The formula
        /// must contain '=', or indexing element [1] throws. Tokens are upper-cased but not
        /// trimmed, so " C2" matches no case and is silently skipped. Example: "c1+c2=c3" with
        /// ValorColuna1 "10", ValorColuna2 "" and ValorColuna3 "10" writes "0" into ValorColuna2,
        /// sums 10 + 0 = 10, compares it with 10 and returns true.
        /// </summary>
        private bool CalcularSomaColunas(InfoFinaDFinEspelho iFinanceirasEspelho, string formula)
        {            
            // A null record counts as a failed check, and the shared fields are left unchanged.
            if (iFinanceirasEspelho == null)
            {
                return false;
            }

            bool resultado = true;            
            decimal somaColunas = 0;
            decimal valorResultado = 0;
            // Only the first '=' split matters; text after a second '=' is ignored because only
            // elements [0] and [1] are read.
            string[] colunas = formula.Split('=')[0].Split('+');
            // colResultado keeps the raw token here ("C3") and is rewritten into a column name at
            // the end of the method.
            colResultado = formula.Split('=')[1];
            
            foreach (string numeroColuna in colunas)
            {
                // Each case has the same three steps: write "0" into an empty value so the entity
                // itself holds a number afterward, append the column's current header text to
                // nomesCollumn, and add the value as decimal. Convert.ToDecimal uses the current
                // culture and throws on text that is not a number.
                switch (numeroColuna.ToUpper())
                {
                    case "C1":
                        if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna1))
                        {
                            iFinanceirasEspelho.ValorColuna1 = "0";
                        }
                        // nomesCollumn is only appended to in this method, never cleared first, so
                        // its content depends on what it held before the call.
                        nomesCollumn = nomesCollumn + dgvEditavel.Columns["ValorColuna1"].HeaderText + ", ";
                        somaColunas = somaColunas + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna1);
                        break;
                    case "C2":
                        if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna2))
                        {
                            iFinanceirasEspelho.ValorColuna2 = "0";
                        }
                        nomesCollumn = nomesCollumn + dgvEditavel.Columns["ValorColuna2"].HeaderText + ", ";
                        somaColunas = somaColunas + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna2);                       
                        break;
                    case "C3":
                        if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna3))
                        {
                            iFinanceirasEspelho.ValorColuna3 = "0";
                        }
                        nomesCollumn = nomesCollumn + dgvEditavel.Columns["ValorColuna3"].HeaderText + ", ";
                        somaColunas = somaColunas + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna3);                        
                        break;
                    case "C4":
                        if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna4))
                        {
                            iFinanceirasEspelho.ValorColuna4 = "0";
                        }
                        nomesCollumn = nomesCollumn + dgvEditavel.Columns["ValorColuna4"].HeaderText + ", ";
                        somaColunas = somaColunas + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna4);
                        break;
                    case "C5":
                        if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna5))
                        {
                            iFinanceirasEspelho.ValorColuna5 = "0";
                        }
                        nomesCollumn = nomesCollumn + dgvEditavel.Columns["ValorColuna5"].HeaderText + ", ";
                        somaColunas = somaColunas + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna5);
                        break;
                    case "C6":
                        if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna6))
                        {
                            iFinanceirasEspelho.ValorColuna6 = "0";
                        }
                        nomesCollumn = nomesCollumn + dgvEditavel.Columns["ValorColuna6"].HeaderText + ", ";
                        somaColunas = somaColunas + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna6);
                        break;
                    case "C7":
                        if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna7))
                        {
                            iFinanceirasEspelho.ValorColuna7 = "0";
                        }
                        nomesCollumn = nomesCollumn + dgvEditavel.Columns["ValorColuna7"].HeaderText + ", ";
                        somaColunas = somaColunas + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna7);
                        break;
                    case "C8":
                        if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna8))
                        {
                            iFinanceirasEspelho.ValorColuna8 = "0";
                        }
                        nomesCollumn = nomesCollumn + dgvEditavel.Columns["ValorColuna8"].HeaderText + ", ";
                        somaColunas = somaColunas + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna8);
                        break;
                    case "C9":
                        if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna9))
                        {
                            iFinanceirasEspelho.ValorColuna9 = "0";
                        }
                        nomesCollumn = nomesCollumn + dgvEditavel.Columns["ValorColuna9"].HeaderText + ", ";
                        somaColunas = somaColunas + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna9);
                        break;
                    case "C10":
                        if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna10))
                        {
                            iFinanceirasEspelho.ValorColuna10 = "0";
                        }
                        nomesCollumn = nomesCollumn + dgvEditavel.Columns["ValorColuna10"].HeaderText + ", ";
                        somaColunas = somaColunas + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna10);
                        break;
                    case "C11":
                        if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna11))
                        {
                            iFinanceirasEspelho.ValorColuna11 = "0";
                        }
                        nomesCollumn = nomesCollumn + dgvEditavel.Columns["ValorColuna11"].HeaderText + ", ";
                        somaColunas = somaColunas + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna11);
                        break;
                    case "C12":
                        if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna12))
                        {
                            iFinanceirasEspelho.ValorColuna12 = "0";
                        }
                        nomesCollumn = nomesCollumn + dgvEditavel.Columns["ValorColuna12"].HeaderText + ", ";
                        somaColunas = somaColunas + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna12);
                        break;
                }
            }
            // Drops the trailing ", " added after the last name. Example: "Receita, Custo, "
            // becomes "Receita, Custo".
            if (!string.IsNullOrEmpty(nomesCollumn))
            {
                if (nomesCollumn.Length >= 2)
                {
                    nomesCollumn = nomesCollumn.Substring(0, nomesCollumn.Length - 2);
                }
            }
            // The result column is read the same way as the summed ones, including the "0"
            // write-back for an empty value; an unknown token leaves valorResultado at 0.
            switch (colResultado.ToUpper())
            {
                case "C1":
                    if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna1))
                    {
                        iFinanceirasEspelho.ValorColuna1 = "0";
                    }
                    valorResultado = valorResultado + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna1);
                    break;
                case "C2":
                    if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna2))
                    {
                        iFinanceirasEspelho.ValorColuna2 = "0";
                    }
                    valorResultado = valorResultado + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna2);
                    break;
                case "C3":
                    if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna3))
                    {
                        iFinanceirasEspelho.ValorColuna3 = "0";
                    }
                    valorResultado = valorResultado + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna3);
                    break;
                case "C4":
                    if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna4))
                    {
                        iFinanceirasEspelho.ValorColuna4 = "0";
                    }
                    valorResultado = valorResultado + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna4);
                    break;
                case "C5":
                    if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna5))
                    {
                        iFinanceirasEspelho.ValorColuna5 = "0";
                    }
                    valorResultado = valorResultado + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna5);
                    break;
                case "C6":
                    if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna6))
                    {
                        iFinanceirasEspelho.ValorColuna6 = "0";
                    }
                    valorResultado = valorResultado + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna6);
                    break;
                case "C7":
                    if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna7))
                    {
                        iFinanceirasEspelho.ValorColuna7 = "0";
                    }
                    valorResultado = valorResultado + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna7);
                    break;
                case "C8":
                    if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna8))
                    {
                        iFinanceirasEspelho.ValorColuna8 = "0";
                    }
                    valorResultado = valorResultado + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna8);
                    break;
                case "C9":
                    if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna9))
                    {
                        iFinanceirasEspelho.ValorColuna9 = "0";
                    }
                    valorResultado = valorResultado + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna9);
                    break;
                case "C10":
                    if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna10))
                    {
                        iFinanceirasEspelho.ValorColuna10 = "0";
                    }
                    valorResultado = valorResultado + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna10);
                    break;
                case "C11":
                    if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna11))
                    {
                        iFinanceirasEspelho.ValorColuna11 = "0";
                    }
                    valorResultado = valorResultado + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna11);
                    break;
                case "C12":
                    if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna12))
                    {
                        iFinanceirasEspelho.ValorColuna12 = "0";
                    }
                    valorResultado = valorResultado + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna12);
                    break;
            }
            // Turns "C3" into "ValorColuna3" by dropping the first character, so the caller can
            // address the result column by grid column name. This runs even if the token matched
            // no case.
            colResultado = "ValorColuna" + colResultado.Substring(1, colResultado.Length - 1);

            if (somaColunas != valorResultado)
            {
                resultado = false;
            }

            return resultado;
        }

        /// <summary>
        /// Evaluates a pipe-separated expression such as "10|+|5|*|2" and returns true when it
        /// equals resultado. There is no operator precedence. Tracing that example: token 0 gives
        /// 10; "+" adds the next token, giving 15; the number 5 is then skipped because only index
        /// 0 is read directly; "*" multiplies by 2, giving 30. An empty expression returns false.
        /// </summary>
        private bool CalcularEquacao(string equacao, decimal resultado)
        {
            if (string.IsNullOrEmpty(equacao))
            {
                return false;
            }

            string[] equacoes = equacao.Split('|');
            bool resulFinal = true;
            decimal valor = 0;

            for (int j = 0; j < equacoes.Length; j++)
            {
                try{
                    // Whether a token is a number or an operator is decided by whether this
                    // conversion throws; numbers after the first are consumed only through the
                    // operator before them.
                    decimal numero = Convert.ToDecimal(equacoes[j]);
                    if (j == 0)
                    {
                        valor = valor + numero;
                    }
                }catch (Exception)
                {
                    // Non-numeric tokens other than the four operators are ignored. A conversion
                    // failure or a division by zero inside this catch block is not caught here and
                    // reaches the caller.
                    switch (equacoes[j])
                    { 
                        case "+":
                            valor = valor + Convert.ToDecimal(equacoes[j + 1]);
                            break;
                        case "-":
                            valor = valor - Convert.ToDecimal(equacoes[j + 1]);
                            break;
                        case "/":
                            valor = valor / Convert.ToDecimal(equacoes[j + 1]);
                            break;
                        case "*":
                            valor = valor * Convert.ToDecimal(equacoes[j + 1]);
                            break;
                    }
                }
            }

            if (valor != resultado)
            {
                resulFinal = false;
            }

            return resulFinal;
        }

        /// <summary>
        /// Runs after a cell's value is committed. When the row's description has just been emptied
        /// and _descricaoContaAux still holds a description, any non-zero value among ValorColuna1
        /// to ValorColuna10 triggers a confirmation. Yes sets those ten cells to zero; No restores
        /// the saved description. Any other change only marks the control as modified.
        /// </summary>
        private void dgvEditavel_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            string valorDecimal = "0";
            if (dgvEditavel.CurrentRow == null)
                return;

            // IndicadorDecimal must hold a bool, since the cast throws on null. It decides whether
            // the zero written back is "0" or "0,00000", a zero with five decimal places and a
            // comma as separator.
            if ((bool)dgvEditavel.CurrentRow.Cells["IndicadorDecimal"].Value)
            {
                valorDecimal = "0,00000";
            }

            // _descricaoContaAux is read here as the description before the edit; when it is empty
            // the removal is not checked and the else branch just marks a change.
            if ((dgvEditavel.CurrentRow.Cells["Descricao"].Value == null || string.IsNullOrEmpty(dgvEditavel.CurrentRow.Cells["Descricao"].Value.ToString())) && !string.IsNullOrEmpty(_descricaoContaAux))
            {  
                bool limparTodosCampos = false;
                // Only ValorColuna1 to ValorColuna10 are checked and cleared here. The loop stops
                // at the first non-zero value, since one is enough to require confirmation.
                for (int j = 1; j <= 10; j++)
                {
                    if (dgvEditavel.CurrentRow.Cells["ValorColuna" + j.ToString()].Value != null)
                    {
                        if (!string.IsNullOrEmpty(dgvEditavel.CurrentRow.Cells["ValorColuna" + j.ToString()].Value.ToString()))
                        {
                            if (Convert.ToDecimal(dgvEditavel.CurrentRow.Cells["ValorColuna" + j.ToString()].Value) != 0)
                            {
                                limparTodosCampos = true;
                                break;
                            }
                        }
                    }
                }
                if (limparTodosCampos)
                {
                    Form parent = this.ParentForm;

                    if (ExibirMensagens.PerguntaSimNao(parent.MdiParent, "", "A exclusão da descrição da conta implica na exclusão dos valores.\r\nConfirma a exclusão da descrição da conta?", false) == DialogResult.Yes)
                    {
                        // Cleared before the cells below are written, because each assignment
                        // raises this event again; the nested calls then take the else branch and
                        // set _houveAlteracao.
                        _descricaoContaAux = string.Empty;
                        for (int j = 1; j <= 10; j++)
                        {
                            dgvEditavel.CurrentRow.Cells["ValorColuna" + j.ToString()].Value = valorDecimal;
                        }
                    }
                    else 
                    {
                        // Writing the old description back also raises this event again. That
                        // nested call finds a description present and marks the control as
                        // modified.
                        dgvEditavel.CurrentRow.Cells["Descricao"].Value = _descricaoContaAux;
                    }
                }
            }
            else
            {
                _houveAlteracao = true;
            }
             // Always cleared at the end, so a saved description only applies to the single value
             // change that follows it.
             _descricaoContaAux = string.Empty;
        }

        /// <summary>
        /// When the user leaves a cell, a row without a description gets all ten value cells set to
        /// zero. Rows with a text description are marked as changed. Nothing happens once a
        /// protocol is stored or when there is no current row.
        /// </summary>
        private void dgvEditavel_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (!string.IsNullOrEmpty(_protocolo))
                return;

            if (dgvEditavel.CurrentRow == null)
                return;

            string valorDecimal = "0";
            if ((bool)dgvEditavel.CurrentRow.Cells["IndicadorDecimal"].Value)
            {
                valorDecimal = "0,00000";
            }

            if (VerificaContaCombo(dgvEditavel.CurrentRow))
            {
                // EditedFormattedValue reflects what the drop-down shows, including a selection
                // not yet committed, so an emptied combo is caught before the value reaches the
                // cell.
                string valor = ((DataGridViewComboBoxCell)dgvEditavel.CurrentRow.Cells["Descricao"]).EditedFormattedValue.ToString(); 
                
                if (string.IsNullOrEmpty(valor))
                {
                    // The combo branch zeroes values but never sets _houveAlteracao itself.
                    for (int j = 1; j <= 10; j++)
                    {
                            dgvEditavel.CurrentRow.Cells["ValorColuna" + j.ToString()].Value = valorDecimal;
                    }
                }
            }
            else {
                if (dgvEditavel.CurrentRow.Cells["Descricao"].Value == null || string.IsNullOrEmpty(dgvEditavel.CurrentRow.Cells["Descricao"].Value.ToString()))
                {
                    for (int j = 1; j <= 10; j++)
                    {
                        dgvEditavel.CurrentRow.Cells["ValorColuna" + j.ToString()].Value = valorDecimal;
                    }
                }
                else
                {
                    _houveAlteracao = true;
                }
            }
        }

        /// <summary>
        /// Returns true when the row's CodigoConta text contains either fixed prefix; the same test
        /// decides in RowPostPaint which rows get a drop-down description. IndexOf finds the prefix
        /// anywhere in the code, not only at its start. CodigoConta must not be null, or ToString
        /// throws.
        /// </summary>
        private bool VerificaContaCombo(DataGridViewRow dgVRow)
        {
            bool resultado = false;
            int indice = -1;
            indice = dgVRow.Cells["CodigoConta"].Value.ToString().IndexOf("3.99.01.");
            if (indice > -1)
            {
                resultado = true;
            }
            else
            { 
                indice = dgVRow.Cells["CodigoConta"].Value.ToString().IndexOf("3.99.02.");
                if (indice > -1)
                {
                    resultado = true;
                }
            }

            return resultado;
        }

        /// <summary>
        /// Sets the layout and texts that depend on the control's final size. The message grid is
        /// placed 50 pixels below the main grid's height and given the same width.
        /// </summary>
        private void GridViewEditavelNovo_Load(object sender, EventArgs e)
        {
            dgvMensagens.Top = dgvEditavel.Height + 50;
            dgvMensagens.Width = dgvEditavel.Width;
            btnContrairExpandir.Image = Torvazo.Formularios.Apresentacao.Controles.Properties.Resources.Contrair;
            // Removing the handler before adding it keeps a single subscription even if Load runs
            // more than once.
            btnContrairExpandir.Click -= btnContrair_Click;
            btnContrairExpandir.Click += btnContrair_Click;
            // The group box caption is looked up through LiteralTraduzida, using the key stored in
            // its Tag; a null Tag would throw here.
            gbxInconsistencias.Text = LiteralTraduzida(gbxInconsistencias.Tag.ToString()).DescricaoLiteral;
            // Reset last so the control starts unmodified after loading, regardless of change
            // events raised earlier.
            _houveAlteracao = false;
        }

        private void dgvEditavel_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Tells the grid not to throw for formatting or parsing errors in its cells; because a
            // handler is attached, the grid's default error dialog is not shown either.
            e.ThrowException = false;
        }

        /// <summary>
        /// Moves the selection in the main grid to the cell named by the clicked message row.
        /// LinhaConta gives the row index, defaulting to 0, and ColunaConta gives either a column
        /// index ("7") or a column name ("ValorColuna3"). Any exception is swallowed, for example
        /// from clicking a header (RowIndex -1) or from a null cell value, so such a click does
        /// nothing.
        /// </summary>
        private void dgvMensagens_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int linhaRetorno = 0;
                string colunaString = string.Empty;
                int colunaRetorno = 0;

                // The row number comes from CurrentRow, while the column comes from e.RowIndex;
                // both point at the clicked row once the grid has moved its current row there.
                if (!string.IsNullOrEmpty(dgvMensagens.CurrentRow.Cells["LinhaConta"].Value.ToString()))
                {
                    linhaRetorno = Convert.ToInt32(dgvMensagens.CurrentRow.Cells["LinhaConta"].Value.ToString());
                }

                if (!string.IsNullOrEmpty(dgvMensagens.Rows[e.RowIndex].Cells["ColunaConta"].Value.ToString()))
                {
                    try
                    {
                        // A column value that does not parse as an integer is kept as text and
                        // used as a column name in the else branch below.
                        colunaRetorno = Convert.ToInt32(dgvMensagens.Rows[e.RowIndex].Cells["ColunaConta"].Value.ToString());
                    }
                    catch (Exception)
                    {
                        colunaString = dgvMensagens.Rows[e.RowIndex].Cells["ColunaConta"].Value.ToString();
                    }
                }

                // Only a visible target cell is selected, so a message pointing at a hidden column
                // changes nothing.
                if (string.IsNullOrEmpty(colunaString))
                {
                    if (dgvEditavel.Rows[linhaRetorno].Cells[colunaRetorno].Visible)
                    {
                        dgvEditavel.Rows[linhaRetorno].Cells[colunaRetorno].Selected = true;
                        if (!dgvEditavel.Rows[linhaRetorno].Cells[colunaRetorno].Visible)
                        {
                            btnExpandir_Click(null, null);
                        }
                        dgvEditavel.Refresh();
                    }

                }
                else
                {
                    if (dgvEditavel.Rows[linhaRetorno].Cells[colunaString].Visible)
                    {
                        dgvEditavel.Rows[linhaRetorno].Cells[colunaString].Selected = true;
                        if (!dgvEditavel.Rows[linhaRetorno].Cells[colunaString].Visible)
                        {
                            btnExpandir_Click(null, null);
                        }
                        dgvEditavel.Refresh();
                    }
                }
            }
            catch (Exception) { }
        }

        public void AtribuirEscalaMoeda(string escalaMoeda)
        {
            // The currency scale text is shown as the caption of the grid's group box.
            gbxGrid.Text = escalaMoeda;
        }

        public void AtribuirEscalaQuantidade(string escalaQuantidade)
        {
            // Only stored here; this method does not use it any further.
            _escalaQuantidade = escalaQuantidade;
        }

        /// <summary>
        /// Replaces the Descricao cell of a matching row with a drop-down cell after the row is
        /// painted. Once the cell is a DataGridViewComboBoxCell, the type check skips the row on
        /// later paints. For rows that match neither prefix, both item lists are rebuilt on every
        /// paint and then discarded.
        /// </summary>
        private void dgvEditavel_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (!(dgvEditavel.Rows[e.RowIndex].Cells["Descricao"].GetType() == typeof(DataGridViewComboBoxCell)))
            {
                // The two cells receive identical item lists, each starting with an empty entry,
                // so the description can be cleared from the drop-down itself.
                DataGridViewComboBoxCell descricaoON = null;
                DataGridViewComboBoxCell descricaoPN = null;

                descricaoON = new DataGridViewComboBoxCell();
                descricaoON.Items.Add("");
                descricaoON.Items.Add("ON");
                descricaoON.Items.Add("PN");
                descricaoON.Items.Add("PNA");
                descricaoON.Items.Add("PNB");
                descricaoON.Items.Add("PNC");
                descricaoON.Items.Add("PND");
                descricaoON.Items.Add("PNE");
                descricaoON.Items.Add("PNF");
                descricaoON.Items.Add("PNG");
                descricaoON.Items.Add("PNH");
                descricaoON.Items.Add("PNI");
                descricaoON.Items.Add("PNJ");
                descricaoON.Items.Add("PNK");
                descricaoON.Items.Add("PNL");
                descricaoON.Items.Add("PNM");
                descricaoON.Items.Add("PNN");
                descricaoON.Items.Add("PNO");
                descricaoON.Items.Add("PNP");
                descricaoON.Items.Add("PNQ");
                descricaoON.Items.Add("PNR");
                descricaoON.Items.Add("PNS");
                descricaoON.Items.Add("PNT");
                descricaoON.Items.Add("PNU");
                descricaoON.Items.Add("PNV");
                descricaoON.Items.Add("PNW");
                descricaoON.Items.Add("PNX");
                descricaoON.Items.Add("PNY");
                descricaoON.Items.Add("PNZ");
                descricaoON.Items.Add("PNAR");
                descricaoON.Items.Add("PNBR");
                descricaoON.Items.Add("PNCR");
                descricaoON.Items.Add("PNDR");
                descricaoON.Items.Add("PNER");
                descricaoON.Items.Add("PNFR");
                descricaoON.Items.Add("PNGR");
                descricaoON.Items.Add("PNHR");
                descricaoON.Items.Add("PNIR");
                descricaoON.Items.Add("PNJR");
                descricaoON.Items.Add("PNKR");
                descricaoON.Items.Add("PNLR");
                descricaoON.Items.Add("PNMR");
                descricaoON.Items.Add("PNNR");
                descricaoON.Items.Add("PNOR");
                descricaoON.Items.Add("PNPR");
                descricaoON.Items.Add("PNQR");
                descricaoON.Items.Add("PNRR");
                descricaoON.Items.Add("PNSR");
                descricaoON.Items.Add("PNTR");
                descricaoON.Items.Add("PNUR");
                descricaoON.Items.Add("PNVR");
                descricaoON.Items.Add("PNWR");
                descricaoON.Items.Add("PNXR");
                descricaoON.Items.Add("PNYR");
                descricaoON.Items.Add("PNZR");

                descricaoPN = new DataGridViewComboBoxCell();
                descricaoPN.Items.Add("");
                descricaoPN.Items.Add("ON");
                descricaoPN.Items.Add("PN");
                descricaoPN.Items.Add("PNA");
                descricaoPN.Items.Add("PNB");
                descricaoPN.Items.Add("PNC");
                descricaoPN.Items.Add("PND");
                descricaoPN.Items.Add("PNE");
                descricaoPN.Items.Add("PNF");
                descricaoPN.Items.Add("PNG");
                descricaoPN.Items.Add("PNH");
                descricaoPN.Items.Add("PNI");
                descricaoPN.Items.Add("PNJ");
                descricaoPN.Items.Add("PNK");
                descricaoPN.Items.Add("PNL");
                descricaoPN.Items.Add("PNM");
                descricaoPN.Items.Add("PNN");
                descricaoPN.Items.Add("PNO");
                descricaoPN.Items.Add("PNP");
                descricaoPN.Items.Add("PNQ");
                descricaoPN.Items.Add("PNR");
                descricaoPN.Items.Add("PNS");
                descricaoPN.Items.Add("PNT");
                descricaoPN.Items.Add("PNU");
                descricaoPN.Items.Add("PNV");
                descricaoPN.Items.Add("PNW");
                descricaoPN.Items.Add("PNX");
                descricaoPN.Items.Add("PNY");
                descricaoPN.Items.Add("PNZ");
                descricaoPN.Items.Add("PNAR");
                descricaoPN.Items.Add("PNBR");
                descricaoPN.Items.Add("PNCR");
                descricaoPN.Items.Add("PNDR");
                descricaoPN.Items.Add("PNER");
                descricaoPN.Items.Add("PNFR");
                descricaoPN.Items.Add("PNGR");
                descricaoPN.Items.Add("PNHR");
                descricaoPN.Items.Add("PNIR");
                descricaoPN.Items.Add("PNJR");
                descricaoPN.Items.Add("PNKR");
                descricaoPN.Items.Add("PNLR");
                descricaoPN.Items.Add("PNMR");
                descricaoPN.Items.Add("PNNR");
                descricaoPN.Items.Add("PNOR");
                descricaoPN.Items.Add("PNPR");
                descricaoPN.Items.Add("PNQR");
                descricaoPN.Items.Add("PNRR");
                descricaoPN.Items.Add("PNSR");
                descricaoPN.Items.Add("PNTR");
                descricaoPN.Items.Add("PNUR");
                descricaoPN.Items.Add("PNVR");
                descricaoPN.Items.Add("PNWR");
                descricaoPN.Items.Add("PNXR");
                descricaoPN.Items.Add("PNYR");
                descricaoPN.Items.Add("PNZR");

                // CodigoConta must not be null here, or ToString throws. The first prefix is
                // tested before the second, so a code containing both gets descricaoON.
                if (!string.IsNullOrEmpty(dgvEditavel.Rows[e.RowIndex].Cells["CodigoConta"].Value.ToString()))
                {
                    int indice = -1;

                    indice = dgvEditavel.Rows[e.RowIndex].Cells["CodigoConta"].Value.ToString().IndexOf("3.99.01.");
                    if (indice > -1)
                    {
                        dgvEditavel.Rows[e.RowIndex].Cells["Descricao"] = descricaoON;
                    }
                    else
                    {
                        indice = dgvEditavel.Rows[e.RowIndex].Cells["CodigoConta"].Value.ToString().IndexOf("3.99.02.");

                        if (indice > -1)
                        {
                            dgvEditavel.Rows[e.RowIndex].Cells["Descricao"] = descricaoPN;
                        }
                    }
                    indice = -1;
                }
            }
        }

        /// <summary>
        /// Any selection change in a description drop-down counts as a modification.
        /// </summary>
        private void cmbCell_SelectedIndexChanged(object sender, EventArgs e)
        {
            _houveAlteracao = true;
        }

        /// <summary>
        /// Applies a column-name to visibility map. It does nothing while no data source is bound,
        /// and names with no matching column are skipped.
        /// </summary>
        public void AjustarVisibilidadeColunas(Dictionary<string, bool> configuracaoColunas)
        {
            if (dgvEditavel.DataSource != null)
            {
                // The keys are copied to an array and indexed; values are still read from the
                // dictionary by key.
                string[] keys = new string[configuracaoColunas.Keys.Count];
                configuracaoColunas.Keys.CopyTo(keys, 0);
                for (int i = 0; i < keys.Length; i++)
                {
                    if (dgvEditavel.Columns.Count > 0)
                    {
                        string chave = keys[i];
                        if (dgvEditavel.Columns[chave] != null)
                        {
                            dgvEditavel.Columns[chave].Visible = configuracaoColunas[chave];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports whether the edit handlers have flagged a change since the flag was last reset by
        /// Load or AtribuirHouveAlteracao.
        /// </summary>
        public bool RetornarHouveAlteracao()
        {
            return _houveAlteracao;
        }

        public void AtribuirHouveAlteracao(bool houveAlteracao)
        {
            _houveAlteracao = houveAlteracao;
        }

        /// <summary>
        /// Locks every current row and disables the expand/collapse and validate buttons when a
        /// protocol is given. Rows added later are not locked. The protocol is not stored, so
        /// CellLeave keeps working unless AtribuirProtocolo is also called.
        /// </summary>
        public void DesabilitarControlesDocumentoEntregue(string protocolo)
        {
            if (!string.IsNullOrEmpty(protocolo))
            {
                foreach (DataGridViewRow linha in dgvEditavel.Rows)
                {
                    linha.ReadOnly = true;
                }
                btnContrairExpandir.Enabled = false;
                btnValidar.Enabled = false;
            }
        }

        /// <summary>
        /// Stores the protocol that makes CellLeave return early, and disables the buttons and the
        /// inconsistency panel. An empty protocol disables nothing and re-enables nothing.
        /// </summary>
        public void AtribuirProtocolo(string protocolo)
        {
            _protocolo = protocolo;
            if (!string.IsNullOrEmpty(_protocolo))
            {
                btnContrairExpandir.Enabled = false;
                btnValidar.Enabled = false;
                gbxInconsistencias.Enabled = false;
            }
        }

        public void HabilitarExclusao(bool valor)
        {
            // Only stores the flag; this method does not apply it to the grid.
            _habilitaExclusao = valor;
        }

        /// <summary>
        /// Sets header captions from a column-name map while a data source is bound. Every matched
        /// column also gets programmatic sorting, so clicking its header does not sort on its own,
        /// and AllCells auto-sizing, so its width follows its widest content.
        /// </summary>
        public void NomearColunas(Dictionary<string, string> descricaoColunas)
        {
            if (dgvEditavel.DataSource != null)
            {
                string[] keys = new string[descricaoColunas.Keys.Count];
                descricaoColunas.Keys.CopyTo(keys, 0);
                for (int i = 0; i < keys.Length; i++)
                {
                    string chave = keys[i];
                    if (dgvEditavel.Columns.Contains(chave))
                    {
                        dgvEditavel.Columns[chave].HeaderText = descricaoColunas[chave];
                    }
                    if (dgvEditavel.Columns[chave] != null)
                    {
                        dgvEditavel.Columns[chave].SortMode = DataGridViewColumnSortMode.Programmatic;
                        dgvEditavel.Columns[chave].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    }
                }
            }
        }

        /// <summary>
        /// Assigning a DisplayIndex shifts the other columns, so with several entries the final
        /// layout depends on the order in which the keys are applied. Unknown names are skipped.
        /// </summary>
        public void ReorderColumns(Dictionary<string, int> columnsAndDisplayIndex)
        {
            if (dgvEditavel.DataSource != null)
            {
                foreach (var key in columnsAndDisplayIndex.Keys)
                    if (dgvEditavel.Columns[key] != null)
                        dgvEditavel.Columns[key].DisplayIndex = columnsAndDisplayIndex[key];
            }
        }
        /// <summary>
        /// Gives callers direct access to the inner grid. Assigning a new grid only changes which
        /// grid this class's methods act on.
        /// </summary>
        public DataGridView DataGridView { get => dgvEditavel; set => dgvEditavel = value; }

        /// <summary>
        /// Sets header captions like the single-argument overload and can repeat each caption as
        /// the column's tooltip. Unlike that overload, it leaves sort mode and auto-size mode
        /// unchanged.
        /// </summary>
        public void NomearColunas(Dictionary<string, string> descricaoColunas, bool exibirHintHeader)
        {
            if (dgvEditavel.DataSource != null)
            {
                string[] keys = new string[descricaoColunas.Keys.Count];
                descricaoColunas.Keys.CopyTo(keys, 0);
                for (int i = 0; i < keys.Length; i++)
                {
                    string chave = keys[i];
                    if (dgvEditavel.Columns.Contains(chave))
                    {
                        dgvEditavel.Columns[chave].HeaderText = descricaoColunas[chave];

                        if (exibirHintHeader)
                        {
                            dgvEditavel.Columns[chave].ToolTipText = descricaoColunas[chave];
                        }
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container together with the control, then lets the base
            // class release the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
