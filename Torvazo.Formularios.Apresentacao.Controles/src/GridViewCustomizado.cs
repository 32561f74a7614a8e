using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Torvazo.Formularios.Apresentacao.Controles
{
    /// <summary>
    /// Lista dos registros de um quadro, com os botões Incluir, Excluir e Salvar. O formulário
    /// recebe os cliques dos botões (BotaoIncluirClick, BotaoExcluirClick, BotaoSalvarClick) e
    /// altera a sua lista; só a linha excluída o grid retira ele mesmo. A seleção de uma linha
    /// chega ao formulário por DataGridRowSelected e DataGridCellClick.
    /// </summary>
    public partial class GridViewCustomizado : UserControlBase
    {
        #region Enum

        /// <summary>
        /// Controla Estado do Grid.
        /// </summary>
        private enum EstadoGrid
        {
            Nenhum,
            Inicializacao,
            Inclusao,
            Alteracao,
            Exclusao
        }

        #endregion

        #region Eventos

        // Cancel event; upon return, check "cancel" to see whether or not someone cancelled.
        public delegate void OnBeforeDeleteHandler(object sender, ref bool cancel);
        public event OnBeforeDeleteHandler OnBeforeDelete;

        public event EventHandler BotaoIncluirClick;
        public event EventHandler BotaoExcluirClick;
        public event EventHandler BotaoSalvarClick;
        public event DataGridViewCellEventHandler DataGridCellClick;
        public event DataGridViewRowStateChangedEventHandler DataGridRowSelected;

        /// <summary>
        /// Disparado no clique do cabeçalho de uma coluna; o sender é o DataGridView.
        /// </summary>
        public event DataGridViewCellEventHandler DataGridColumnClick;

        #endregion

        #region Atributos

        /// <summary>
        /// Objeto da linha que o botão Excluir retirou; o formulário o lê em BotaoExcluirClick.
        /// </summary>
        public object ObjetoExcluido;

        private EstadoGrid _estadoGrid = EstadoGrid.Nenhum;
        private int _linhaSelecionada = -1;
        private int _linhaAlteracao = -1;
        private bool _estaCarregando;
        private bool _habilitaExclusao = true;
        private DataGridViewRow _linhaVistaSelecionada;
        private bool _ligando;
        private bool _salvandoLinha;
        private bool _posicaoSegueLinha;
        private List<DataGridViewColumn> _colunasAntesDoHandle;

        /// <summary>
        /// These are resource keys for the delete confirmation, not the text shown to the user. Without a MensagemErro from
        /// the screen the grid neither asks nor takes the line out: such screens ask in their BotaoExcluirClick and, on Yes,
        /// take it out of their own list and bind the grid again.
        /// </summary>
        private string _tituloMensagemErro = "EXCLUIR_ITEM";
        private string _mensagemErro;

        #endregion

        #region Construtor

        public GridViewCustomizado()
        {
            InitializeComponent();
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Indica a situação do estado do controle
        /// </summary>
        public bool EstaCarregando
        {
            get { return _estaCarregando; }
            set { _estaCarregando = value; }
        }

        /// <summary>
        /// Indice da Linha editada do DataGridView.
        /// </summary>
        public int LinhaAlteracao
        {
            get { return _linhaAlteracao; }
        }

        /// <summary>
        /// Indice da Linha selecionada do DataGridView.
        /// </summary>
        public int LinhaSelecionada
        {
            get { return _linhaSelecionada; }
        }

        /// <summary>
        /// Literal do título da confirmação de exclusão.
        /// </summary>
        public string TituloMensagemErro
        {
            get { return _tituloMensagemErro; }
            set { _tituloMensagemErro = value; }
        }

        /// <summary>
        /// Literal da mensagem da confirmação de exclusão.
        /// </summary>
        public string MensagemErro
        {
            get { return _mensagemErro; }
            set { _mensagemErro = value; }
        }

        /// <summary>
        /// Define/Retorna a fonte de dados do DataGridView. As on .NET, the columns generated for a property keep what the form
        /// set on them (header, hint, visibility, style, order) across a new data source, and the selection of row 0 that
        /// binding makes is forwarded with its row, as .NET does (it moves the current cell to the list's position); not while
        /// the grid's Salvar runs, where the forms bind their list again and then select the saved line themselves
        /// (SelecionarItem). Mono generates the columns again and selects row 0.
        /// </summary>
        public object DataGridDataSource
        {
            get { return dgvCustomizado.DataSource; }
            set
            {
                List<DataGridViewColumn> anteriores = dgvCustomizado.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).ToList();
                _ligando = true;
                dgvCustomizado.DataSource = value;
                _ligando = false;
                ManterColunas(anteriores);
                // The same list bound again after the screen changed its items: .NET shows their values at its next paint,
                // Mono repaints nothing.
                dgvCustomizado.Invalidate();
                if (value is IBindingList)
                {
                    ((IBindingList)value).ListChanged += Lista_ListChanged;
                    CurrencyManager gerente = dgvCustomizado.BindingContext == null ? null : dgvCustomizado.BindingContext[value] as CurrencyManager;
                    if (gerente != null)
                    {
                        gerente.ListChanged -= Gerente_ListChanged;
                        gerente.ListChanged += Gerente_ListChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Colunas definidas pelo formulário. Ao atribuir, o grid deixa de gerar as colunas da
        /// fonte de dados e passa a mostrar só estas (ligadas pelo DataPropertyName de cada uma).
        /// </summary>
        public DataGridViewColumn[] DataGridConfiguration
        {
            get
            {
                DataGridViewColumn[] colunas = new DataGridViewColumn[dgvCustomizado.Columns.Count];
                dgvCustomizado.Columns.CopyTo(colunas, 0);
                return colunas;
            }
            set
            {
                dgvCustomizado.AutoGenerateColumns = false;
                dgvCustomizado.Columns.Clear();
                if (value != null)
                {
                    dgvCustomizado.Columns.AddRange(value);
                }
            }
        }

        /// <summary>
        /// O DataGridView do controle.
        /// </summary>
        public DataGridView DataGridView
        {
            get { return dgvCustomizado; }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Indices out of range, including -1, are ignored. A valid index is also recorded as the
        /// edited row.
        /// </summary>
        public void SelecionarItem(int indice)
        {
            if (indice > -1 && indice < dgvCustomizado.RowCount)
            {
                SelecionarLinha(indice);
                _linhaAlteracao = indice;
                dgvCustomizado.Refresh();
            }
        }

        /// <summary>
        /// Selects the row alone, as .NET's grid with MultiSelect false does (under Mono, Selected = true leaves the rows
        /// already selected selected, and a click on one of them is then no change of selection).
        /// </summary>
        private void SelecionarLinha(int indice)
        {
            dgvCustomizado.SelectedRows.Cast<DataGridViewRow>().Where(l => l.Index != indice).ToList().ForEach(l => l.Selected = false);
            dgvCustomizado.Rows[indice].Selected = true;
        }

        /// <summary>
        /// Call only while the grid is unbound. DataGridView rejects Rows.Clear on a data-bound
        /// grid.
        /// </summary>
        public void LimparGrid()
        {
            dgvCustomizado.Rows.Clear();
        }

        /// <summary>
        /// Indica se o grid não tem linhas.
        /// </summary>
        public bool EstaVazio()
        {
            return dgvCustomizado.Rows.Count == 0;
        }

        /// <summary>
        /// Retorna o objeto da linha selecionada, ou null sem seleção.
        /// </summary>
        public object RetornaItemSelecionado()
        {
            if (dgvCustomizado.SelectedRows.Count > 0)
            {
                return dgvCustomizado.SelectedRows[0].DataBoundItem;
            }
            return null;
        }

        /// <summary>
        /// Mostra ou esconde cada um dos botões.
        /// </summary>
        public void AjustarVisibilidadeBotoes(bool salvar, bool excluir, bool incluir)
        {
            btnSalvar.Visible = salvar;
            btnExcluir.Visible = excluir;
            btnIncluir.Visible = incluir;
        }

        /// <summary>
        /// Desabilita (true) ou habilita (false) os três botões, como num documento já entregue.
        /// </summary>
        public void DesabilitarBotoes(bool desabilitar)
        {
            btnSalvar.Enabled = !desabilitar;
            btnExcluir.Enabled = !desabilitar;
            btnIncluir.Enabled = !desabilitar;
        }

        /// <summary>
        /// Método que habilita ou desabilita a exclusão pelo botão na tela: desabilitada, o botão
        /// Excluir não retira a linha do grid, mas o formulário ainda recebe BotaoExcluirClick.
        /// </summary>
        public void HabilitarExclusao(bool valor)
        {
            _habilitaExclusao = valor;
        }

        /// <summary>
        /// Mostra ou esconde as colunas pelo nome; nomes que não são colunas são ignorados, e nada
        /// muda enquanto o grid não tem fonte de dados.
        /// </summary>
        public void AjustarVisibilidadeColunas(Dictionary<string, bool> configuracaoColunas)
        {
            if (dgvCustomizado.DataSource != null)
            {
                foreach (string key in configuracaoColunas.Keys)
                {
                    if (Coluna(key) != null)
                    {
                        Coluna(key).Visible = configuracaoColunas[key];
                    }
                }
            }
        }

        /// <summary>
        /// Método que realiza o nomeamento das colunas a partir de um parâmetro passado conforme chave e valor
        /// no dictionary
        /// </summary>
        public void NomearColunas(Dictionary<string, string> descricaoColunas)
        {
            if (dgvCustomizado.DataSource != null)
            {
                foreach (string key in descricaoColunas.Keys)
                {
                    if (Coluna(key) != null)
                    {
                        Coluna(key).HeaderText = descricaoColunas[key];
                    }
                }
            }
        }

        /// <summary>
        /// Nomeia as colunas como o método acima e, com exibirHintHeader, mostra o nome também no hint
        /// </summary>
        public void NomearColunas(Dictionary<string, string> descricaoColunas, bool exibirHintHeader)
        {
            NomearColunas(descricaoColunas);
            if (exibirHintHeader && dgvCustomizado.DataSource != null)
            {
                foreach (string key in descricaoColunas.Keys)
                {
                    if (Coluna(key) != null)
                    {
                        Coluna(key).ToolTipText = descricaoColunas[key];
                    }
                }
            }
        }

        /// <summary>
        /// Coloca as colunas na posição de exibição indicada para cada nome; as outras se deslocam, como no .NET (Mono deixa
        /// em ordem incerta a coluna e a que já tinha a posição: cada uma vai ao fim, na nova ordem).
        /// </summary>
        public void ReorderColumns(Dictionary<string, int> columnsAndDisplayIndex)
        {
            if (dgvCustomizado.DataSource != null)
            {
                foreach (string key in columnsAndDisplayIndex.Keys)
                {
                    if (Coluna(key) != null)
                    {
                        List<DataGridViewColumn> ordem = dgvCustomizado.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).ToList();
                        ordem.Remove(Coluna(key));
                        ordem.Insert(columnsAndDisplayIndex[key], Coluna(key));
                        ordem.ForEach(c => c.DisplayIndex = dgvCustomizado.Columns.Count);
                    }
                }
            }
        }

        /// <summary>
        /// The columns generated again for a property keep what the form set on the old ones.
        /// </summary>
        private void ManterColunas(List<DataGridViewColumn> anteriores)
        {
            foreach (DataGridViewColumn anterior in anteriores)
            {
                DataGridViewColumn coluna = dgvCustomizado.Columns[anterior.Name];
                if (coluna != null && coluna != anterior && coluna.DataPropertyName == anterior.DataPropertyName)
                {
                    coluna.HeaderText = anterior.HeaderText;
                    coluna.ToolTipText = anterior.ToolTipText;
                    coluna.Visible = anterior.Visible;
                    coluna.DefaultCellStyle = anterior.DefaultCellStyle;
                    // Mono sorts the columns by DisplayIndex at each change, equal ones in no set order, and takes one
                    // past the last: each goes to the end, in the old order.
                    coluna.DisplayIndex = dgvCustomizado.Columns.Count;
                }
            }
        }

        /// <summary>
        /// A coluna do nome, como o DataGridViewColumnCollection do .NET a acha: sem distinguir maiúsculas (o de Mono distingue).
        /// </summary>
        private DataGridViewColumn Coluna(string nome)
        {
            return dgvCustomizado.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => string.Equals(c.Name, nome, StringComparison.OrdinalIgnoreCase));
        }

        #endregion

        #region Eventos do controle

        private void GridViewCustomizado_Load(object sender, EventArgs e)
        {
            _estadoGrid = EstadoGrid.Inicializacao;
        }

        private void GridViewCustomizado_Layout(object sender, LayoutEventArgs e)
        {
            _estadoGrid = EstadoGrid.Nenhum;
        }

        /// <summary>
        /// Leaves no line selected nor under edit (LinhaSelecionada and LinhaAlteracao -1), which the forms read as a new line.
        /// </summary>
        private void btnIncluir_Click(object sender, EventArgs e)
        {
            dgvCustomizado.ClearSelection();
            _linhaSelecionada = -1;
            _linhaAlteracao = -1;

            if (BotaoIncluirClick != null)
            {
                BotaoIncluirClick(this, e);
            }
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            if (BotaoSalvarClick != null)
            {
                _salvandoLinha = true;
                try
                {
                    BotaoSalvarClick(this, e);
                }
                finally
                {
                    _salvandoLinha = false;
                }
            }
        }

        /// <summary>
        /// Pede a confirmação (as literais TituloMensagemErro e MensagemErro, quando o formulário deu MensagemErro), deixa o formulário
        /// cancelar em OnBeforeDelete e então retira a linha do grid (da lista ligada, quando há,
        /// senão das linhas; não com a exclusão desabilitada nem sem MensagemErro), a entrega em ObjetoExcluido e
        /// LinhaAlteracao e dispara BotaoExcluirClick. Sem linha selecionada, nada acontece.
        /// </summary>
        private void btnExcluir_Click(object sender, EventArgs e)
        {
            if (dgvCustomizado.SelectedRows.Count == 0)
            {
                return;
            }

            if (!string.IsNullOrEmpty(_mensagemErro) && ExibirMensagens.PerguntaSimNao(this.ParentForm, LiteralTraduzida(_tituloMensagemErro).DescricaoLiteral, LiteralTraduzida(_mensagemErro).DescricaoLiteral, false) != DialogResult.Yes)
            {
                return;
            }

            bool cancelar = false;
            if (OnBeforeDelete != null)
            {
                OnBeforeDelete(this, ref cancelar);
            }
            if (cancelar)
            {
                return;
            }

            _linhaAlteracao = dgvCustomizado.SelectedRows[0].Index;
            ObjetoExcluido = dgvCustomizado.SelectedRows[0].DataBoundItem;

            int linhaExcluida = _linhaAlteracao;
            if (_habilitaExclusao && !string.IsNullOrEmpty(_mensagemErro))
            {
                // The row then selected is not forwarded as a selection: the form reads LinhaSelecionada in BotaoExcluirClick,
                // read again once the line is out (Mono raises SelectionChanged before it renumbers the rows, and none after).
                EstadoGrid estado = _estadoGrid;
                _estadoGrid = EstadoGrid.Exclusao;
                IList lista = dgvCustomizado.DataSource as IList;
                if (lista != null)
                {
                    lista.RemoveAt(_linhaAlteracao);
                    if (!(lista is IBindingList))
                    {
                        ((CurrencyManager)dgvCustomizado.BindingContext[lista]).Refresh();
                    }
                }
                else if (dgvCustomizado.DataSource == null)
                {
                    dgvCustomizado.Rows.RemoveAt(_linhaAlteracao);
                }
                // The line that the form selected (SelecionarItem) when the list told it of the deletion stays selected, as on
                // .NET: Mono, moving the current cell off the removed row, selects the row that takes its place instead.
                if (_linhaAlteracao != linhaExcluida)
                {
                    SelecionarItem(_linhaAlteracao);
                }
                dgvCustomizado_SelectionChanged(dgvCustomizado, EventArgs.Empty);
                _estadoGrid = estado;
            }

            if (BotaoExcluirClick != null)
            {
                BotaoExcluirClick(this, e);
            }

            // The line taken out is no longer under edit; the selected one (if any) is, unless the form chose another.
            if (_habilitaExclusao && _linhaAlteracao == linhaExcluida)
            {
                _linhaAlteracao = _linhaSelecionada;
            }
        }

        private void dgvCustomizado_SelectionChanged(object sender, EventArgs e)
        {
            // Both values are reset first, so they are -1 whenever no row is selected.
            _linhaSelecionada = -1;

            if (dgvCustomizado.SelectedRows.Count > 0)
            {
                _linhaSelecionada = dgvCustomizado.SelectedRows[0].Index;
            }
        }

        /// <summary>
        /// Outside the Nenhum state, the added row is selected and then row 0. A row added to the unbound grid while none
        /// is selected is selected, not forwarded as a selection, as a line added to the bound list (Lista_ListChanged).
        /// </summary>
        private void dgvCustomizado_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (dgvCustomizado.Rows.Count > 0 && e.RowIndex > -1 && _estadoGrid != EstadoGrid.Nenhum)
            {
                SelecionarLinha(e.RowIndex);
            }
            else if (dgvCustomizado.DataSource == null && e.RowIndex > -1 && dgvCustomizado.SelectedRows.Count == 0)
            {
                EstadoGrid estado = _estadoGrid;
                _estadoGrid = EstadoGrid.Inclusao;
                dgvCustomizado.Rows[e.RowIndex].Selected = true;
                _estadoGrid = estado;
            }

            if (dgvCustomizado.Rows.Count > 0 && _estadoGrid != EstadoGrid.Nenhum)
            {
                SelecionarLinha(0);
            }
        }

        /// <summary>
        /// Um clique no cabeçalho (linha -1) vai para DataGridColumnClick; numa célula, marca a
        /// linha como a editada e vai para DataGridCellClick.
        /// </summary>
        private void dgvCustomizado_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                if (DataGridColumnClick != null)
                {
                    DataGridColumnClick(sender, e);
                }
                return;
            }

            _linhaAlteracao = e.RowIndex;
            // Mono raises CellClick on mouse down, before it selects the clicked row (.NET on mouse up, after): a plain click
            // selects it first, so the screen gets DataGridRowSelected and then the click on the selected row, as on .NET.
            if (Control.ModifierKeys == Keys.None)
            {
                SelecionarLinha(e.RowIndex);
            }

            if (DataGridCellClick != null)
            {
                DataGridCellClick(sender, e);
            }
        }

        /// <summary>
        /// Row selection is forwarded only in the Nenhum state, and not while the grid's Salvar binds a data source. Mono
        /// reports in StateChanged the row's whole state (Displayed, Selected, Visible) instead of the one state that changed,
        /// so the Selected flag is tested and the event goes on with StateChanged = Selected, as the forms expect.
        /// </summary>
        private void dgvCustomizado_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Mono: a selected row's first drawing also comes with its whole state, so the row last seen selected is not forwarded again (.NET raises Displayed alone).
            bool jaSelecionada = e.Row.Index != -1 && e.Row == _linhaVistaSelecionada && e.Row.Selected;
            if (e.Row.Index != -1 && (e.Row.Selected || e.Row == _linhaVistaSelecionada))
            {
                _linhaVistaSelecionada = e.Row.Selected ? e.Row : null;
            }

            if (_estadoGrid == EstadoGrid.Nenhum && !(_ligando && _salvandoLinha) && !_posicaoSegueLinha && (e.StateChanged & DataGridViewElementStates.Selected) != 0 && !jaSelecionada)
            {
                // A row with Index -1 is a shared row that is not yet in the collection. Mono: Rows.Add(values) selects the
                // first row of an empty grid before it sets the row's values (.NET sets them first): a row with no value yet.
                if (e.Row.Index == -1 || (dgvCustomizado.DataSource == null && e.Row.Cells.Cast<DataGridViewCell>().All(c => c.Value == null)))
                {
                    return;
                }

                _linhaAlteracao = e.Row.Index;
                _linhaSelecionada = e.Row.Index;

                if (DataGridRowSelected != null)
                {
                    DataGridRowSelected(sender, new DataGridViewRowStateChangedEventArgs(e.Row, DataGridViewElementStates.Selected));
                }
            }
        }

        /// <summary>
        /// A line added to the bound list while no line is selected (an empty list, or after Incluir) is selected. The first
        /// line that an empty list gains is forwarded as a selection, with its row, as .NET does (the list's position goes
        /// from -1 to 0), so that a screen that empties and refills its list holds the line that the grid selects; not while
        /// the grid's Salvar runs, where the forms add the line before their manager holds it and read its index back from
        /// LinhaSelecionada. Mono neither selects that row nor raises RowsAdded.
        /// </summary>
        private void Lista_ListChanged(object sender, ListChangedEventArgs e)
        {
            _posicaoSegueLinha = false;
            if (e.ListChangedType == ListChangedType.ItemAdded && sender == dgvCustomizado.DataSource && e.NewIndex < dgvCustomizado.Rows.Count && dgvCustomizado.SelectedRows.Count == 0)
            {
                EstadoGrid estado = _estadoGrid;
                _estadoGrid = dgvCustomizado.Rows.Count == 1 && !_salvandoLinha ? estado : EstadoGrid.Inclusao;
                dgvCustomizado.Rows[e.NewIndex].Selected = true;
                _estadoGrid = estado;
            }
        }

        /// <summary>
        /// A line added before the list's position moves the position on with its line (the list's manager tells the grid
        /// after it has taken the line in). .NET's grid has moved its current row with that line already and selects
        /// nothing; Mono selects that row: the selection is not forwarded (a form that inserts a line at the top while the
        /// first is current got the old first line's object back as the selected one), until the list's change is over.
        /// </summary>
        private void Gerente_ListChanged(object sender, ListChangedEventArgs e)
        {
            _posicaoSegueLinha = e.ListChangedType == ListChangedType.ItemAdded && e.NewIndex < ((CurrencyManager)sender).Position;
        }

        /// <summary>
        /// Mono binds the grid again when its handle is made (a grid on a tab page: when the page is first shown), after this
        /// event, and generates its columns again (.NET keeps them): the new ones keep what the form set (DataBindingComplete).
        /// </summary>
        private void dgvCustomizado_HandleCreated(object sender, EventArgs e)
        {
            _colunasAntesDoHandle = dgvCustomizado.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).ToList();
        }

        private void dgvCustomizado_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (_colunasAntesDoHandle != null)
            {
                List<DataGridViewColumn> anteriores = _colunasAntesDoHandle;
                _colunasAntesDoHandle = null;
                ManterColunas(anteriores);
            }
        }

        private void dgvCustomizado_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Conversion errors in the grid are neither shown nor rethrown.
            e.ThrowException = false;
        }

        /// <summary>
        /// The text columns' cells read their value through CelulaTexto (see there).
        /// </summary>
        private void dgvCustomizado_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            if (e.Column.CellTemplate != null && e.Column.CellTemplate.GetType() == typeof(DataGridViewTextBoxCell))
            {
                e.Column.CellTemplate = new CelulaTexto();
            }
        }

        /// <summary>
        /// A cell whose bound property throws shows no value and reports the exception through DataError, as .NET's grid does
        /// (Mono's lets it through while it binds, paints or sizes the grid: the program ended, or the grid became a red X).
        /// </summary>
        private class CelulaTexto : DataGridViewTextBoxCell
        {
            protected override object GetValue(int rowIndex)
            {
                try
                {
                    return base.GetValue(rowIndex);
                }
                catch (Exception ex)
                {
                    DataGridViewDataErrorEventArgs erro = new DataGridViewDataErrorEventArgs(ex, ColumnIndex, rowIndex, DataGridViewDataErrorContexts.Display);
                    ((GridViewCustomizado)DataGridView.Parent).dgvCustomizado_DataError(DataGridView, erro);
                    if (erro.ThrowException)
                    {
                        throw;
                    }
                    return null;
                }
            }
        }

        #endregion
    }
}
