using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Gerenciador;

namespace Torvazo.Formularios.Apresentacao.Controles
{
    public partial class TextBoxCustomizado : UserControl, ITextBoxCustomizado
    {
        #region Atributos de escopo de classe

        /// <summary>
        /// Tamanho da coluna da grid que será utilizada para scroll de navegação.
        /// </summary>
        const int tamanhoColunaScroll = 20;

        #region Auxiliares Localização da Grid

        /// <summary>
        /// Armazena o tamanho default do componente para restauração do controle após sua utilização.
        /// </summary>
        private int defaultHeight;

        /// <summary>
        /// Armazena o tamanho default do componente para restauração do controle após sua utilização.
        /// </summary>
        private int defaultWidth;

        /// <summary>
        /// Armazena o tamanho default do componente Pai para restauração do controle após sua utilização.
        /// </summary>
        private int defaultParentHeight;

        /// <summary>
        /// Armazena o tamanho default do componente Pai para restauração do controle após sua utilização.
        /// </summary>
        private int defaultParentWidth;

        /// <summary>
        /// Armazena o tamanho default do formulário Pai , ou seja , o form
        /// para restauração do controle após sua utilização.
        /// </summary>
        private int defaultParentFormHeight;

        /// <summary>
        /// Armazena o tamanho default do formulário Pai , ou seja , o form
        /// para restauração do controle após sua utilização.
        /// </summary>
        private int defaultParentFormWidth;

        /// <summary>
        /// Armazena o tamanho Top default
        /// </summary>
        private int defaultTop;

        /// <summary>
        /// Armazena o tamanho Left default
        /// </summary>
        private int defaultLeft;

        /// <summary>
        /// Armazena o tamanho Top default do Parent
        /// </summary>
        private int defaultParentTop;

        /// <summary>
        /// Armazena o tamanho Left default do Parent
        /// </summary>
        private int defaultParentLeft;

        #endregion

        #region Auxiliares de Controle

        /// <summary>
        /// Esta propriedade verifica se o Tamanho do controle foi alterado durante a
        /// utilização do controle.
        /// </summary>
        private bool tamanhoAlterado;
        /// <summary>
        /// Indica o campo que será utilizado para localizar o texto no autocomplete.
        /// </summary>
        private int indexAutoComplete;
        /// <summary>
        /// Exibe o cabeçalho do controle?
        /// </summary>
        private bool exibeCabecalhoAutoComplete = true;
        /// <summary>
        /// Títulos que serão exibidos no cabeçalho do controle.
        /// </summary>
        private string[] titulosCabecalhoAutoComplete;
        /// <summary>
        /// Colunas que serão ocultadas no controle AutoComplete.
        /// </summary>
        private int[] colunasAutoComplete;
        /// <summary>
        /// Tamanho máximo do texto da caixa de texto.
        /// </summary>
        private int tamanhoMaximoAutoComplete;

        /// <summary>
        /// Configuração das colunas do AutoComplete.
        /// </summary>
        private Dictionary<string, string> configuracaoColunasAutoComplete;

        /// <summary>
        /// Indica que o tamanho de rolagem foi adicionado ao controle.
        /// </summary>
        private bool tamanhoRolagem;

        /// <summary>
        /// Linha selecionada no grid no momento em que Enter foi pressionado.
        /// </summary>
        private int linhaSelecionadaEnter = -1;

        #endregion

        #endregion

        #region Construtor
        /// <summary>
        /// Controle customizado para exibição de AutoComplete
        /// </summary>
        public TextBoxCustomizado()
        {
            InitializeComponent();

            // These values hold only until the first SizeChanged replaces them.
            this.defaultHeight = this.Height;
            this.defaultWidth = this.Width;

            this.dgvCustomizado.KeyDown += dgvCustomizado_KeyDown;
        }
        #endregion

        #region Propriedades da caixa de texto

        /// <summary>
        /// Texto da caixa de texto do controle.
        /// </summary>
        public String Text
        {
            // This property hides UserControl.Text without overriding it. Code holding a Control
            // reference reads the base Text, not the text box.
            get { return this.txtCustomizado.Text; }
            set { this.txtCustomizado.Text = value; }
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Evento disparado Quando um item tem a seleção feita no grid auxiliar.
        /// </summary>
        public event EventHandler AutoCompleteSelecionado;

        /// <summary>
        /// Evento disparado quando o texto da caixa de texto é alterado via prompt.
        /// </summary>
        public event EventHandler TextChanged;
        /// <summary>
        /// This event and TextChanged hide the inherited events. Subscribing through a Control
        /// reference attaches to the base events, which these handlers never raise.
        /// </summary>
        public event EventHandler KeyUp;

        #region Lançamento dos eventos

        /// <summary>
        /// Lança o evento do grid de AutoComplete quando selecionando.
        /// </summary>
        /// <param name="objetoSelecionado">Objeto que foi selecionado no grid.</param>
        private void DispararSelecaoGrid(object objetoSelecionado)
        {
            if (AutoCompleteSelecionado != null)
            {
                // The selected item is passed as sender, not this control.
                AutoCompleteSelecionado(objetoSelecionado, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Lança o evento da edição do grid através do prompt.
        /// </summary>
        /// <param name="objetoSelecionado">Objeto selecionado no prompt(via sender).</param>
        /// <param name="e">Parametros do evento.</param>
        private void DispararAlteracaoTextBox(object objetoSelecionado, EventArgs e)
        {
            if (TextChanged != null)
            {
                // The sender passed on is the inner text box, not this control.
                TextChanged(objetoSelecionado, e);
            }
        }
        /// <summary>
        /// Dispara o evento de KeyUp.
        /// </summary>
        /// <param name="objetoSelecionado">Objeto selecionado no prompt(via sender).</param>
        /// <param name="e">Parametros do evento.</param>
        private void DispararKeyUpTextBox(object objetoSelecionado, EventArgs e)
        {
            if (KeyUp != null)
            {
                KeyUp(objetoSelecionado, e);
            }
        }

        #endregion

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Filtra o controle Grid para exibição do conteúdo de acordo com a busca do AutoComplete
        /// </summary>
        /// <param name="tecla">Tecla pressionada</param>
        private void FiltraGrid(Keys tecla)
        {
            //Esta variável é responsável por armazenar os registros selecionados na consulta.
            List<object> tabelaAuxiliar = new List<object>();

            //Este laço se responsabiliza por realizar a localização da String no AutoComplete.
            for (int i = 0; i < dgvAuxiliar.RowCount; i++)
            {
                // Every row of the hidden grid holding the full bound list is tested, not just the
                // rows currently shown. The column at IndexAutoComplete is compared in upper case
                // on both sides, so typing "ab" matches "ABC".
                if (dgvAuxiliar.Rows[i].Cells[indexAutoComplete].Value.ToString().ToUpper().StartsWith(txtCustomizado.Text.ToUpper()))
                {
                    tabelaAuxiliar.Add(dgvAuxiliar.Rows[i].DataBoundItem);
                }
            }

            // A new list is bound on every keystroke, so the grid's columns are rebuilt. Hiding
            // columns and setting header titles must therefore come after this binding.
            dgvCustomizado.DataSource = tabelaAuxiliar;
            dgvCustomizado.Refresh();
            this.Refresh();

            // Empty or blank text matches every row, since any string starts with an empty string.
            // This check closes the grid in that case anyway.
            if (tabelaAuxiliar.Count == 0 || txtCustomizado.Text.Trim().Length <= 0)
            {
                //Caso não tenha encontrado valores.
                EstadoGrid(false);
            }
            else
            {
                if (colunasAutoComplete != null && colunasAutoComplete.GetLength(0) > 0)
                {
                    foreach (int item in colunasAutoComplete)
                    {
                        dgvCustomizado.Columns[item].Visible = false;
                    }
                }

                if (titulosCabecalhoAutoComplete != null && titulosCabecalhoAutoComplete.GetLength(0) > 0)
                {
                    // Titles are applied by position, title i to column i. The array must not be
                    // longer than the column count, or Columns[i] throws.
                    for (int i = 0; i <= titulosCabecalhoAutoComplete.GetUpperBound(0); i++)
                    {
                        dgvCustomizado.Columns[i].HeaderText = titulosCabecalhoAutoComplete[i];
                    }
                }

                EstadoGrid(true);
            }

            dgvCustomizado.ColumnHeadersVisible = exibeCabecalhoAutoComplete;
        }

        /// <summary>
        /// Controla o estado de tamanho do controle
        /// </summary>
        /// <param name="estado">Indica abertura ou encolhimento do controle</param>
        private void EstadoGrid(bool estado)
        {
            // A narrow control is widened by 15 once per opening. The flag prevents the widening
            // from stacking, and closing resets it.
            if (this.defaultWidth < 100 && !tamanhoRolagem)
            {
                this.Width = this.Width + 15;
                tamanhoRolagem = true;
            }
            #region Atribuição de Valores Default

            // Zero means "not yet captured", so defaults are taken on the first open or close.
            // Parent and ParentForm must already be set by then.
            if (this.defaultTop == 0)
            {
                this.defaultTop = this.Top;
            }
            if (this.defaultParentTop == 0)
            {
                this.defaultParentTop = this.Parent.Top;
            }
            if (this.defaultParentHeight == 0)
            {
                this.defaultParentHeight = this.Parent.Height;
            }

            if (this.defaultParentWidth == 0)
            {
                this.defaultParentWidth = this.Parent.Width;
            }

            if (this.defaultParentFormWidth == 0)
            {
                this.defaultParentFormWidth = this.ParentForm.Width;
            }

            if (this.defaultParentFormHeight == 0)
            {
                this.defaultParentFormHeight = this.ParentForm.Height;
            }

            if (this.defaultParentLeft == 0)
            {
                this.defaultParentLeft = this.Parent.Left;
            }

            if (this.defaultLeft == 0)
            {
                this.defaultLeft = this.Left;
            }

            #endregion

            if (estado)
            {
                if (!this.dgvCustomizado.Visible)
                {
                    this.defaultParentHeight = this.Parent.Height;
                    this.defaultParentWidth = this.Parent.Width;
                    this.defaultParentFormHeight = this.ParentForm.Height;
                    this.defaultParentFormWidth = this.ParentForm.Width;
                }
                this.dgvCustomizado.Visible = true;
                // The parent is brought forward before the control, so the grid draws above
                // sibling controls.
                this.Parent.BringToFront();
                this.BringToFront();

                //Atualiza o tamanho do controle.
                this.Height = this.defaultHeight + 123;

                this.dgvCustomizado.Width = this.Width;

                #region Atualização da localização do controle.
                // The parent and the form grow by the grid's full size only when smaller than it.
                // Example: a parent 80 high with a grid 98 high becomes 178 high.
                if (this.Parent.Height < this.dgvCustomizado.Height) { this.Parent.Height = this.Parent.Height + this.dgvCustomizado.Height; }
                if (this.Parent.Width < this.dgvCustomizado.Width) { this.Parent.Width = this.Parent.Width + this.dgvCustomizado.Width; }
                if (this.ParentForm.Height < this.dgvCustomizado.Height) { this.ParentForm.Height = this.ParentForm.Height + this.dgvCustomizado.Height; }
                if (this.ParentForm.Width < this.dgvCustomizado.Width) { this.ParentForm.Width = this.ParentForm.Width + this.dgvCustomizado.Width; }
                #endregion

                this.dgvCustomizado.Width = this.Width;
            }
            else
            {
                bool gradeVisivel = this.dgvCustomizado.Visible;
                this.dgvCustomizado.Visible = false;

                //Reatribui o tamanho e estado default do controle
                this.Width = this.defaultWidth;
                // The parent and the form return to the sizes captured when the grid was opened,
                // and only when the grid was open.
                this.Height = this.defaultHeight;
                if (gradeVisivel)
                {
                    this.Parent.Height = this.defaultParentHeight;
                    this.Parent.Width = this.defaultParentWidth;
                    this.ParentForm.Height = this.defaultParentFormHeight;
                    this.ParentForm.Width = this.defaultParentFormWidth;
                }

                //Retira o controle do Scroll
                tamanhoRolagem = false;
            }
        }

        #endregion

        protected void TextBoxCustomizado_KeyUp(object sender, KeyEventArgs e)
        {
            // Ctrl+V replaces the whole text rather than inserting at the caret.
            if (e.KeyData == (Keys.C | Keys.Control)) Clipboard.SetText(this.Text);
            if (e.KeyData == (Keys.V | Keys.Control)) this.Text = Clipboard.GetText();
        }

        #region Eventos do Controle

        /// <summary>
        /// Este evento é lançado quando o tamanho do controle é alterado.
        /// </summary>
        /// <param name="sender">Objeto disparador do evento.</param>
        /// <param name="e">Parametros do evento.</param>
        private void TextBoxCustomizado_SizeChanged(object sender, EventArgs e)
        {
            // Only the first resize is taken as the control's default size. Later resizes made by
            // EstadoGrid to open the grid must not overwrite the size that closing restores to.
            if (!tamanhoAlterado)
            {
                tamanhoAlterado = true;
                this.txtCustomizado.Width = this.Width;
                this.txtCustomizado.Height = this.Height;
                this.defaultWidth = this.Width;
                this.defaultHeight = this.Height;
            }
        }

        /// <summary>
        /// Evento de Clique na linha do grid de AutoComplete.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvCustomizado_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with RowIndex -1 and are ignored. This handler is attached to
            // click, content click and both double-click events.
            if (e.RowIndex >= 0)
            {
                // DataBoundItem is the object from the list given to DataSourceAutoComplete, not a
                // copy of the cell values.
                DispararSelecaoGrid(((DataGridView)sender).Rows[e.RowIndex].DataBoundItem);
                EstadoGrid(false);
            }
        }

        /// <summary>
        /// Dispara o evento TextChanged do controle.
        /// </summary>
        /// <param name="sender">Objeto Selecionado</param>
        /// <param name="e">Parâmetros do evento</param>
        private void txtCustomizado_TextChanged(object sender, EventArgs e)
        {
            DispararAlteracaoTextBox(sender, e);
        }

        /// <summary>
        /// Este evento é onde toda a lógica de seleção para o auto complete será lançado.
        /// </summary>
        /// <param name="sender">Objeto Selecionado</param>
        /// <param name="e">Parâmetros do evento.</param>
        private void txtCustomizado_KeyUp(object sender, KeyEventArgs e)
        {
            // An enum's hash code is its underlying value, so this equals KeyCode == Keys.Down.
            // Focus moves to the grid and the second row is selected when there is more than one
            // row.
            if (e.KeyCode.GetHashCode() == (int) Keys.Down)
            {
                dgvCustomizado.Select();

                if (dgvCustomizado.Rows.Count > 1)
                {
                    dgvCustomizado.Rows[1].Selected = true;
                    dgvCustomizado.Rows[1].Cells[this.IndexAutoComplete].Selected = true;
                }
            }
            else
            if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Escape && e.KeyCode != Keys.Tab)
            {
                FiltraGrid(e.KeyCode);
            }
            // Raised for every key, after filtering, with the inner text box as sender.
            DispararKeyUpTextBox(sender, e);
        }

        /// <summary>
        /// Evento que recebe os eventos da digitação da caixa de texto.
        /// </summary>
        /// <param name="sender">Objeto selecionado</param>
        /// <param name="e">Parâmentros do evento</param>
        private void txtCustomizado_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyChar is compared with the numeric value of Keys.Return, which is the
            // carriage-return character.
            if (e.KeyChar == Keys.Return.GetHashCode())
            {
                //Muda de estado o grid auxiliar para que não seja visível
                if (dgvCustomizado.Visible)
                {
                    // Hiding the grid does not clear its rows, so Rows[0] is still the first
                    // match. The grid is only visible when at least one row matched.
                    EstadoGrid(false);

                    //Dispara evento para popular caixa de texto com o código enviado.
                    DispararSelecaoGrid(dgvCustomizado.Rows[0].DataBoundItem);
                }

                // Marking the key handled stops the text box from processing the Return itself.
                e.Handled = true;
            }
            else if (e.KeyChar == Keys.Escape.GetHashCode())
            {
                //Muda de estado o grid auxiliar para que não seja visível
                EstadoGrid(false);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Evento que recebe o pressionar de teclas para o grid auxiliar exibido.
        /// </summary>
        /// <param name="sender">Objeto selecionado</param>
        /// <param name="e">Parâmetros do evento</param>
        private void dgvCustomizado_KeyPress(object sender, KeyPressEventArgs e)
        {
            //Disparo da condição para seleção do estado da tecla.
            if (e.KeyChar == Keys.Return.GetHashCode())
            {
                // A row must be selected, or SelectedRows[0] throws. When the grid moved the
                // selection on Enter, the row before it is raised. Example: selected index 3
                // raises the item at 2. When the selection did not move, the selected row itself
                // is raised.
                if (dgvCustomizado.SelectedRows[0].Index != linhaSelecionadaEnter)
                {
                    DispararSelecaoGrid(dgvCustomizado.Rows[dgvCustomizado.SelectedRows[0].Index - 1].DataBoundItem);
                }
                else
                {
                    DispararSelecaoGrid(dgvCustomizado.Rows[dgvCustomizado.SelectedRows[0].Index].DataBoundItem);
                }
                EstadoGrid(false);
                e.Handled = true;
            }
            else if (e.KeyChar == Keys.Escape.GetHashCode())
            {
                EstadoGrid(false);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Guarda a linha selecionada antes de o grid processar a tecla Enter.
        /// </summary>
        private void dgvCustomizado_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && dgvCustomizado.SelectedRows.Count > 0)
            {
                linhaSelecionadaEnter = dgvCustomizado.SelectedRows[0].Index;
            }
        }

        /// <summary>
        /// Leaving the control closes the grid and restores parent and form sizes.
        /// </summary>
        private void TextBoxCustomizado_Leave(object sender, EventArgs e)
        {
            EstadoGrid(false);
        }
        #endregion
    }
}
