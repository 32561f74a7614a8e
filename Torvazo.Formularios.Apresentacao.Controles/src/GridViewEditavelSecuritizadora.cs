/*
 * Provides an editable grid control where each account of a financial statement has up to twelve
 * value columns, with local validation and a list of inconsistencies. AtribuirDadosGrid turns the
 * loaded entities into string-valued mirror rows, and ConfiguraGrid binds them and then renames,
 * hides and sizes the columns according to the first entry's statement type and the document's
 * periods. Editing runs through CellFormatting, EditingControlShowing and a KeyPress filter, which
 * enforce the digit, sign and length rules. CellValueChanged and CellLeave tie values to a
 * description and raise the change flag. btnValidar_Click runs VerificarQuadroPreenchido, then
 * ValidarPorNivel and ValidarPorFormula, and collects their messages in dtMensagens, which
 * dgvMensagens shows and links back to grid cells. ObterDadosGrid turns the bound rows back into
 * entities for the host.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Entidades;
using System.ComponentModel;
using Torvazo.Formularios.Gerenciador;

namespace Torvazo.Formularios.Apresentacao.Controles
{
    /// <summary>
    /// Classe responsável pela tabela que é apresentada nas telas da Securitizadora.
    /// </summary>
    public class GridViewEditavelSecuritizadora : UserControlBase
    {
        #region Propriedades

        /// <summary>
        /// Responsável por analisar se o objeto está carregando
        /// </summary>
        private bool _estaCarregando;

        /// <summary>
        /// Plain read-write wrapper around _estaCarregando. It has no effect on the grid's own
        /// handlers.
        /// </summary>
        public bool EstaCarregando
        {
            get { return _estaCarregando; }
            set { _estaCarregando = value; }
        }

        /// <summary>
        /// The row last touched through SelecionarItem, a cell click or a selection state change.
        /// It is -1 until one of these happens, and it is never reset to -1 afterwards.
        /// </summary>
        public int LinhaAlteracao
        {
            get { return _linhaAlteracao; }
        }

        /// <summary>
        /// The index of the selected row, as written by dgvEditavel_SelectionChanged and
        /// dgvEditavel_RowStateChanged. It is -1 while nothing is selected, because
        /// SelectionChanged resets it before it looks at the selection.
        /// </summary>
        public int LinhaSelecionada
        {
            get { return _linhaSelecionada; }
        }

        /// <summary>
        /// Read-write text that defaults to "EXCLUIR_ITEM". The host can replace it through the
        /// setter.
        /// </summary>
        public string TituloMensagemErro
        {
            get { return _tituloMensagemErro; }
            set { _tituloMensagemErro = value; }
        }

        /// <summary>
        /// Read-write text that defaults to "CERTEZA_EXCLUIR". The host can replace it through the
        /// setter.
        /// </summary>
        public string MensagemErro
        {
            get { return _mensagemErro; }
            set { _mensagemErro = value; }
        }

        public object ObjetoExcluido;

        /// <summary>
        /// Holds the mirror object behind the clicked or selected row, as set by
        /// dgvEditavel_CellClick and dgvEditavel_SelectionChanged.
        /// </summary>
        public object ObjetoSelecionado;

        /// <summary>
        /// Setting this bypasses ConfiguraGrid, so the columns keep their generated names, headers
        /// and visibility. ObterDadosGrid and btnValidar_Click cast the source to
        /// List&lt;InfoFinaDfinSecAuxiliarEspelho&gt;, so any other value makes them throw.
        /// </summary>
        public object DataGridDataSource
        {
            get { return dgvEditavel.DataSource; }
            set { dgvEditavel.DataSource = value; }
        }

        /// <summary>
        /// Returns the live column collection of dgvEditavel. Headers, visibility or widths changed
        /// through it apply to the grid at once, and ConfiguraGrid can overwrite them later.
        /// </summary>
        public DataGridViewColumnCollection Collumns
        {
            get { return dgvEditavel.Columns; }
        }

        #endregion

        #region Campos

        /// <summary>
        /// Gates automatic selection. dgvEditavel_RowsAdded selects rows only when this is not
        /// Nenhum, and dgvEditavel_RowStateChanged reacts only when it is Nenhum. The Layout
        /// handler sets it back to Nenhum, so the two handlers take turns.
        /// </summary>
        private EstadoGrid _estadoGrid = EstadoGrid.Nenhum;
        /// <summary>
        /// -1 means no row is selected. Row indexes from the grid replace it.
        /// </summary>
        private int _linhaSelecionada = -1;
        /// <summary>
        /// -1 means no row has been touched yet. SelecionarItem, dgvEditavel_CellClick and
        /// dgvEditavel_RowStateChanged overwrite it.
        /// </summary>
        private int _linhaAlteracao = -1;
        private string _tituloMensagemErro = "EXCLUIR_ITEM";
        private string _mensagemErro = "CERTEZA_EXCLUIR";
        /// <summary>
        /// Text appended after the description of rows with IndicadorQuantidade. It is set by
        /// AtribuirEscalaQuantidade. While it is empty, such rows still get the separating space,
        /// for example "Shares " with a trailing blank.
        /// </summary>
        private string _escalaQuantidade = string.Empty;
        /// <summary>
        /// Starts true. Only HabilitarExclusao writes it.
        /// </summary>
        private bool _habilitaExclusao = true;
        /// <summary>
        /// Arms the '-' sign toggle. It is cleared on the first '-' KeyPress and set again on
        /// KeyUp, so one press toggles once.
        /// </summary>
        private bool _enter = true;
        /// <summary>
        /// Set by VerificarQuadroPreenchido when every value column is zero, and skips the level
        /// and formula checks.
        /// </summary>
        private bool _quadroVazio = false;
        /// <summary>
        /// The list bound to dgvEditavel. Validation writes normalised values back into these
        /// objects.
        /// </summary>
        private List<InfoFinaDfinSecAuxiliarEspelho> _infoFinaDFinEspelhoLista = null;
        private List<InfoFinaDfinSecAuxiliar> _infoFinaDFinLista = null;
        /// <summary>
        /// Its first element decides the column layout in ConfiguraGrid.
        /// </summary>
        private List<InfoFinaDfinSecAuxiliar> _infoFinaDFinOld = null;
        /// <summary>
        /// Header names collected by CalcularSomaColunas for the current bracket formula, cleared
        /// after each one.
        /// </summary>
        private string nomesCollumn = string.Empty;
        /// <summary>
        /// Result column set by CalcularSomaColunas, first as "Cn" and then as the matching
        /// "ValorColuna" name.
        /// </summary>
        private string colResultado = string.Empty;
        /// <summary>
        /// Rebuilt on every validation. Its rows hold the grid row, a column index or name, and the
        /// text.
        /// </summary>
        private DataTable dtMensagens = null;
        /// <summary>
        /// Document number taken from the last loaded entry. ConfiguraGrid passes it to
        /// PeriodoFormularioSecuritizadoraGerenciador to list the document's periods.
        /// </summary>
        private long _numeroSequencialDocumento = 0;
        /// <summary>
        /// Taken from the last loaded entry in AtribuirDadosGrid, in the same loop as the document
        /// number.
        /// </summary>
        private int _numeroIdentificacaoValorMobiliario = 0;
        private bool _verificarVisibilidade = true;
        /// <summary>
        /// Shared pattern that AtribuirDadosGrid and dgvEditavel_CellFormatting both overwrite.
        /// </summary>
        private string formatacao = "#,##0";
        /// <summary>
        /// Change flag returned by RetornarHouveAlteracao.
        /// </summary>
        private bool _houveAlteracao = false;
        /// <summary>
        /// This and the next two are taken from the last distinct loaded entry.
        /// </summary>
        private int _codigoTipoEmpresa = 0;
        /// <summary>
        /// Compared with TipoInformacaoFinanceira.DemonstracoesFinanceiras only in
        /// dgvEditavel_CellFormatting. dgvEditavel_EditingControlShowing does not look at it.
        /// </summary>
        private int _codigoTipoInformacaoFinanceira = 0;
        /// <summary>
        /// Compared with DemDoResultAcumAtualExercAnterior in both dgvEditavel_CellFormatting and
        /// dgvEditavel_EditingControlShowing. It decides whether rows coded "3.00", "3.90" or blank
        /// are emptied and locked.
        /// </summary>
        private int _codigoTipoDemonstracaoFinanceira = 0;
        /// <summary>
        /// Non-empty puts the grid in read-only mode.
        /// </summary>
        private string _protocolo = string.Empty;
        /// <summary>
        /// Row and column of the cell last shown the "description first" notice; -1 means none.
        /// </summary>
        private int _linhaAux = -1;
        /// <summary>
        /// Always written together with _linhaAux in TextBoxNumerico_KeyDown and reset together
        /// with it in dgvEditavel_CellClick.
        /// </summary>
        private int _colunaAux = -1;
        /// <summary>
        /// Description captured on cell click for rows with IndicadorContaFixa false, and empty
        /// otherwise.
        /// </summary>
        private string _descricaoContaAux = string.Empty;

        /// <summary>
        /// Disposed in Dispose only when it has been assigned. It is declared with a null default.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Docked at the bottom of the control and holding dgvMensagens. Its caption is replaced on
        /// load by the translation keyed by its Tag, and AtribuirProtocolo disables it.
        /// </summary>
        private GroupBox gbxInconsistencias;
        /// <summary>
        /// Read-only list of validation messages, bound to dtMensagens after each validation. It
        /// starts hidden and is shown only when at least one message exists.
        /// </summary>
        private DataGridView dgvMensagens;
        /// <summary>
        /// Docked just above the inconsistency box. It holds the validate button and the
        /// collapse/expand button.
        /// </summary>
        private GroupBox gbxBotoes;
        private Button btnValidar;
        /// <summary>
        /// One button whose Click handler is swapped between btnContrair_Click and
        /// btnExpandir_Click, with its image swapped alongside. Every path that swaps them removes
        /// the old handler before adding the new one.
        /// </summary>
        private Button btnContrairExpandir;
        /// <summary>
        /// Fills the space left above the two bottom group boxes and hosts gbxGrid, which in turn
        /// holds the editable grid.
        /// </summary>
        private Panel pnlGrid;
        private GroupBox gbxGrid;
        /// <summary>
        /// The editable grid. Its columns are generated from the public properties of
        /// InfoFinaDfinSecAuxiliarEspelho when ConfiguraGrid binds the mirror list. The index-based
        /// rules elsewhere, such as "column 6 and up are values", depend on that generated order.
        /// </summary>
        private DataGridView dgvEditavel;

        #endregion

        #region Construtor

        /// <summary>
        /// Builds the child controls and wires the grid events. No data is bound until
        /// AtribuirDadosGrid runs.
        /// </summary>
        public GridViewEditavelSecuritizadora()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary> 
        /// Evento chamado antes da exclusão de um item da grid de dados.
        /// </summary> 
        public event OnBeforeDeleteHandler OnBeforeDelete;
        /// <summary>
        /// The ref parameter lets a subscriber set cancel for the raiser to read afterwards.
        /// </summary>
        public delegate void OnBeforeDeleteHandler(object sender, ref bool cancel);

        /// <summary>
        /// Realiza a seleção de um item da grid pelo metodo, e não apenas por clique do mouse.    
        /// </summary>
        public void SelecionarItem(int indice)
        {
            // Indexes outside the current rows are ignored.
            if (indice > -1 && indice < dgvEditavel.RowCount)
            {
                // Selecting the row raises RowStateChanged. While _estadoGrid is Nenhum, that
                // handler also updates _linhaAlteracao and _linhaSelecionada and notifies
                // DataGridRowSelected.
                dgvEditavel.Rows[indice].Selected = true;
                // Set directly as well, so the value is right even when RowStateChanged ignores
                // the change because _estadoGrid is not Nenhum.
                _linhaAlteracao = indice;
                // Repaints at once so the new selection is visible without waiting for the next
                // paint cycle.
                dgvEditavel.Refresh();
            }
        }

        /// <summary>
        /// Only valid while the grid is not data-bound, because a bound grid throws on Rows.Clear.
        /// </summary>
        public void LimparGrid()
        {
            dgvEditavel.Rows.Clear();
        }

        #region Eventos

        /// <summary>            
        /// Evento chamado quando clica no bota de incluir.            
        /// </summary>            
        public event EventHandler BotaoIncluirClick;

        /// <summary>            
        /// Evento chamado quando clica no bota de excluir.            
        /// </summary>            
        public event EventHandler BotaoExcluirClick;

        /// <summary>            
        /// Evento chamado quando clica no bota de salvar.            
        /// </summary>            
        public event EventHandler BotaoSalvarClick;

        /// <summary>            
        /// Evento chamado quando clica em alguma celula da grid    
        /// </summary>            
        public event DataGridViewCellEventHandler DataGridCellClick;

        /// <summary>
        /// Raised from dgvEditavel_RowStateChanged whenever a row's Selected state changes, on
        /// selection and on deselection, and only while _estadoGrid is Nenhum.
        /// </summary>
        public event DataGridViewRowStateChangedEventHandler DataGridRowSelected;

        #endregion           

        /// <summary>
        /// Responsável por mudar o estado do controle quando o mesmo termina de ser "Carregado"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridViewCustomizado_Load(object sender, EventArgs e)
        {
            //Bloco de dados que deve ser utilizado na inicialização do grid

            _estadoGrid = EstadoGrid.Inicializacao;
            _houveAlteracao = false;
        }

        /// <summary>
        /// Every layout pass returns the grid to Nenhum. This turns off automatic selection in
        /// dgvEditavel_RowsAdded and lets dgvEditavel_RowStateChanged report selections again.
        /// </summary>
        private void GridViewCustomizado_Layout(object sender, LayoutEventArgs e)
        {
            _estadoGrid = EstadoGrid.Nenhum;
        }

        /// <summary>
        /// Responsável por capturar a seleção de uma linha do datagrid, e setar os valores de:
        /// - Linha Selecionada
        /// - Objeto Selecionado
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvEditavel_SelectionChanged(object sender, EventArgs e)
        {
            // Reset first, so an empty selection leaves no stale row or object behind.
            _linhaSelecionada = -1;
            ObjetoSelecionado = null;

            // MultiSelect is off, so at most one row is selected and only the first entry is read.
            if (dgvEditavel.SelectedRows.Count > 0)
            {
                if (dgvEditavel.SelectedRows[0].Selected == true)
                {
                    _linhaSelecionada = dgvEditavel.SelectedRows[0].Index;
                    // DataBoundItem is the mirror object in the bound list at that position.
                    // ObjetoSelecionado therefore refers to the same instance the grid edits, and
                    // changes through it show in the grid.
                    ObjetoSelecionado = dgvEditavel.Rows[_linhaSelecionada].DataBoundItem;
                }
            }
        }

        /// <summary>
        /// Recupera informações quando retorna algum registro a grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvEditavel_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Added rows are selected only while _estadoGrid is not Nenhum. The first row ends up
            // selected because it is set last.
            if (dgvEditavel.Rows.Count > 0 && e.RowIndex > -1 && (_estadoGrid != EstadoGrid.Nenhum))
            {
                // e.RowIndex is the first row of the block this event reports. Later rows of the
                // same block are not selected here.
                dgvEditavel.Rows[e.RowIndex].Selected = true;
            }
            if (dgvEditavel.Rows.Count > 0 && (_estadoGrid != EstadoGrid.Nenhum))
            {
                dgvEditavel.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// Recupera informações quando remove um registro da grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvEditavel_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // After a removal, the row just above the removed block is selected. Removing the
            // first row selects nothing.
            if (dgvEditavel.Rows.Count > 0 && e.RowIndex > 0)
            {
                // e.RowIndex is where the removed block began, so index - 1 is the row that now
                // sits just above the gap. For example, removing row 3 selects row 2.
                dgvEditavel.Rows[e.RowIndex - 1].Selected = true;
            }
        }

        /// <summary>
        /// Records the clicked row and its bound object. For a row with IndicadorContaFixa false,
        /// it keeps the current description so dgvEditavel_CellValueChanged can restore it if the
        /// user clears it. Other rows store an empty string, which disables that prompt. Exceptions
        /// are swallowed.
        /// </summary>
        private void dgvEditavel_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Resetting these lets the "description first" notice show again for the next cell
                // typed into.
                _colunaAux = -1;
                _linhaAux = -1;

                // Header clicks arrive with row -1 and stop here.
                if (e.RowIndex == -1) { return; }

                // Records the clicked row. LinhaAlteracao exposes it.
                _linhaAlteracao = e.RowIndex;
                ObjetoSelecionado = dgvEditavel.Rows[_linhaAlteracao].DataBoundItem;

                // Convert.ToBoolean returns false for a null cell value. A row whose
                // IndicadorContaFixa cell is empty is therefore treated as a free account and
                // captures its description.
                if (!Convert.ToBoolean(dgvEditavel.CurrentRow.Cells["IndicadorContaFixa"].Value))
                {
                    // A null description makes ToString throw. The catch below then swallows the
                    // error, so _descricaoContaAux keeps its previous value and DataGridCellClick
                    // is not raised for this click.
                    _descricaoContaAux = dgvEditavel.CurrentRow.Cells["Descricao"].Value.ToString();
                }
                else
                    _descricaoContaAux = string.Empty;

                if (DataGridCellClick != null)
                {
                    // Control.Invoke runs the subscribers synchronously on the UI thread.
                    Invoke(DataGridCellClick, new object[] { sender, e });
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Método utilizado para indicar que uma linha da grid foi selecionado.
        /// </summary>
        private void dgvEditavel_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Reacts only while _estadoGrid is Nenhum, and only to changes of the Selected state.
            // Exceptions are rethrown unchanged.
            if (_estadoGrid == EstadoGrid.Nenhum)
            {
                if (e.StateChanged == DataGridViewElementStates.Selected)
                {
                    try
                    {
                        // A shared row reports index -1 and has no position that could be stored
                        // or reported.
                        if (e.Row.Index == -1) { return; }
                        // A selection change moves both the edited-row and the selected-row fields
                        // to the same index.
                        _linhaAlteracao = e.Row.Index;

                        _linhaSelecionada = e.Row.Index;

                        if (DataGridRowSelected != null)
                        {
                            // Raised through Control.Invoke on the UI thread, with the grid as
                            // sender and the original state-change arguments, as is done for
                            // DataGridCellClick.
                            Invoke(DataGridRowSelected, new object[] { sender, e });
                        }
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Writes a static member of UserControlBase. The document therefore becomes visible to
        /// every control that reads that member, not only to this grid.
        /// </summary>
        public void AtribuirDocumento(Documento documento)
        {
            UserControlBase.DocumentoSelecionadoUCBase = documento;
        }

        /// <summary>
        /// Builds the mirror list bound to the grid from the loaded entries and configures the
        /// columns. A null list only hides the validate and collapse buttons. The change flag is
        /// cleared at the end in both cases, so loading never counts as an edit.
        /// </summary>
        public void AtribuirDadosGrid(List<InfoFinaDfinSecAuxiliar> informacoesFinanceirasIN)
        {
            if (informacoesFinanceirasIN != null)
            {
                // Both buttons become visible once a list arrives, even an empty one. An empty
                // list still runs ConfiguraGrid with no rows.
                btnValidar.Visible = true;
                btnContrairExpandir.Visible = true;

                string contaAux = "";
                string descricaoContaAux = "";
                // The previous account number and description start empty. A mirror is created
                // whenever either value differs from the previous entry's.
                string contaAnterior = "";
                string descricaoContaAnterior = "";

                // The mirror being appended. It lives outside the loop so that a repeated entry
                // can add the same object again.
                InfoFinaDfinSecAuxiliarEspelho entidadeAux = null;

                // A fresh list replaces any earlier one, so each call rebinds from scratch, and
                // rows from an earlier call are not kept.
                _infoFinaDFinEspelhoLista = new List<InfoFinaDfinSecAuxiliarEspelho>();

                _infoFinaDFinOld = new List<InfoFinaDfinSecAuxiliar>();
                // Keeps a list of its own. The entry objects themselves are shared with the
                // caller. The first element later decides the column layout in ConfiguraGrid.
                _infoFinaDFinOld.AddRange(informacoesFinanceirasIN);

                foreach (InfoFinaDfinSecAuxiliar infoFinaDfinOld in informacoesFinanceirasIN)
                {
                    // These are taken from each entry in turn, so the values from the last entry
                    // are the ones kept. The document number drives the period lookup in
                    // ConfiguraGrid.
                    _numeroSequencialDocumento = infoFinaDfinOld.PeriodoSecuritizadora.FormularioSecuritizadora.Documento.NumeroSequencialDocumento;
                    _numeroIdentificacaoValorMobiliario = infoFinaDfinOld.NumeroIdentificacaoValorMobiliario;

                    // Only ValorColuna1 is formatted with this pattern when the mirror is built;
                    // the other columns use the default conversion. All value columns are
                    // formatted again for display in dgvEditavel_CellFormatting.
                    if (infoFinaDfinOld.PlanoConta.IndicadorDecimal)
                        formatacao = "#,##0.00000";
                    else
                        formatacao = "#,##0";

                    // The account number and the language-specific description together decide
                    // whether this entry repeats the previous one.
                    contaAux = infoFinaDfinOld.PlanoConta.NumeroConta;
                    // Only "PT-BR", "EN-US" and "ES-ES", compared after upper-casing, select a
                    // description.
                    switch (Idioma.IdiomaConfigurado.ToUpper())
                    {
                        case "PT-BR":
                            descricaoContaAux = infoFinaDfinOld.DescricaoConta1; break;
                        case "EN-US":
                            descricaoContaAux = infoFinaDfinOld.DescricaoConta2; break;
                        case "ES-ES":
                            descricaoContaAux = infoFinaDfinOld.DescricaoConta3; break;
                    }

                    // An entry with the same account number and description as the one just before
                    // it reuses the previous mirror object. That object is added to the list again
                    // below, so both grid rows are bound to one instance.
                    if (contaAux != contaAnterior || descricaoContaAux != descricaoContaAnterior)
                    {
                        entidadeAux = new InfoFinaDfinSecAuxiliarEspelho();

                        // Identifiers and codes are kept as text in the mirror. ConverterEntidade
                        // parses them back with Convert, so they must stay numeric text for the
                        // round trip to work.
                        entidadeAux.NumeroIdentificadorInfoFinaDfinSecAuxiliar = infoFinaDfinOld.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora.ToString();
                        // Uses the field just taken from this entry, so it matches the entity's
                        // own document number.
                        entidadeAux.NumeroSequencialDocumento = _numeroSequencialDocumento.ToString();
                        entidadeAux.CodigoTipoEmpresa = infoFinaDfinOld.CodigoTipoEmpresa.ToString();
                        entidadeAux.CodigoTipoDocumento = infoFinaDfinOld.CodigoTipoDocumento.ToString();
                        // Copied without conversion. ConfiguraGrid compares this code with enum
                        // values turned into text, and ValidarPorFormula parses it with
                        // Convert.ToInt32.
                        entidadeAux.CodigoTipoDemonstracaoFinanceira = infoFinaDfinOld.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira;
                        entidadeAux.NumeroIdentificacaoValorMobiliario = infoFinaDfinOld.NumeroIdentificacaoValorMobiliario.ToString();
                        entidadeAux.NumeroVersaoPlanoConta = infoFinaDfinOld.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta;

                        entidadeAux.CodigoTipoInformacaoFinanceira = infoFinaDfinOld.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira;
                        entidadeAux.NumeroIdentificacaoPeriodo = infoFinaDfinOld.PeriodoSecuritizadora.NumeroIdentificacaoPeriodo.ToString();

                        // CodigoConta is the key used throughout validation. ValidarPorNivel
                        // matches sub-accounts by the prefix before the last '.', and the formulas
                        // match accounts by exact text.
                        entidadeAux.CodigoConta = infoFinaDfinOld.PlanoConta.NumeroConta;

                        if (infoFinaDfinOld.PlanoConta.IndicadorQuantidade)
                        {
                            // Rows with IndicadorQuantidade show the text set by
                            // AtribuirEscalaQuantidade after the description. That text must be
                            // assigned before this call for it to appear.
                            entidadeAux.Descricao = descricaoContaAux + " " + _escalaQuantidade;
                        }
                        else
                        {
                            entidadeAux.Descricao = descricaoContaAux;
                        }

                        // These three flags become grid columns that ConfiguraGrid hides. The
                        // editing and validation handlers still read them per row through the
                        // cells.
                        entidadeAux.IndicadorContaFixa = infoFinaDfinOld.PlanoConta.IndicadorContaFixa;
                        entidadeAux.IndicadorDecimal = infoFinaDfinOld.PlanoConta.IndicadorDecimal;
                        entidadeAux.IndicadorValidacaoNivel = infoFinaDfinOld.PlanoConta.IndicadorValidacaoNivel;

                        entidadeAux.ValorColuna1 = infoFinaDfinOld.ValorConta1.ToString(formatacao);
                        // Plain decimal ToString uses the current culture, so these values keep
                        // the culture's decimal separator and carry no group separators. For
                        // example, 1234.5 shows as "1234,5" under a culture that uses ','.
                        entidadeAux.ValorColuna2 = infoFinaDfinOld.ValorConta2.ToString();
                        entidadeAux.ValorColuna3 = infoFinaDfinOld.ValorConta3.ToString();
                        entidadeAux.ValorColuna4 = infoFinaDfinOld.ValorConta4.ToString();
                        entidadeAux.ValorColuna5 = infoFinaDfinOld.ValorConta5.ToString();
                        entidadeAux.ValorColuna6 = infoFinaDfinOld.ValorConta6.ToString();
                        entidadeAux.ValorColuna7 = infoFinaDfinOld.ValorConta7.ToString();
                        entidadeAux.ValorColuna8 = infoFinaDfinOld.ValorConta8.ToString();
                        entidadeAux.ValorColuna9 = infoFinaDfinOld.ValorConta9.ToString();
                        entidadeAux.ValorColuna10 = infoFinaDfinOld.ValorConta10.ToString();
                        entidadeAux.ValorColuna11 = infoFinaDfinOld.ValorConta11.ToString();
                        entidadeAux.ValorColuna12 = infoFinaDfinOld.ValorConta12.ToString();

                        // Updated only when a new mirror is made, so each entry is compared with
                        // the last distinct entry, not with a repeat.
                        contaAnterior = contaAux;
                        descricaoContaAnterior = descricaoContaAux;
                        // These codes are overwritten for each new mirror, so the last distinct
                        // entry decides them. dgvEditavel_CellFormatting and
                        // dgvEditavel_EditingControlShowing read them.
                        _codigoTipoEmpresa = infoFinaDfinOld.PeriodoSecuritizadora.FormularioSecuritizadora.Documento.CompanhiaAberta.TipoEmpresa;
                        // The code is text on the plan version, so it is parsed here. Non-numeric
                        // text throws out of AtribuirDadosGrid before ConfiguraGrid runs.
                        _codigoTipoInformacaoFinanceira = Convert.ToInt32(infoFinaDfinOld.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira);
                        _codigoTipoDemonstracaoFinanceira = Convert.ToInt32(infoFinaDfinOld.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira);
                    }

                    _infoFinaDFinEspelhoLista.Add(entidadeAux);
                }

                // Binds and lays out the columns only after the whole mirror list is built, so the
                // column setup sees every row.
                ConfiguraGrid();
            }
            else
            {
                // With no list, the grid keeps whatever it had bound before. Only the two buttons
                // are hidden.
                btnValidar.Visible = false;
                btnContrairExpandir.Visible = false;
            }

            _houveAlteracao = false;
        }

        /// <summary>
        /// Lets the host switch the button to collapsing. Removing before adding keeps exactly one
        /// handler attached.
        /// </summary>
        public void InverterImagemMetodoBotaoExpandirParaContrair()
        {
            // Sets the same image and handler pair that btnExpandir_Click leaves behind, so both
            // paths put the button in the same state.
            btnContrairExpandir.Image = Properties.Resources.Contrair;
            btnContrairExpandir.Click -= new EventHandler(btnExpandir_Click);
            btnContrairExpandir.Click += new EventHandler(btnContrair_Click);
        }

        /// <summary>
        /// Lets the host switch the button to expanding. Removing before adding keeps exactly one
        /// handler attached.
        /// </summary>
        public void InverterImagemMetodoBotaoContrairParaExpandir()
        {
            // Sets the same image and handler pair that btnContrair_Click leaves behind.
            btnContrairExpandir.Image = Properties.Resources.Expandir;
            btnContrairExpandir.Click -= new EventHandler(btnContrair_Click);
            btnContrairExpandir.Click += new EventHandler(btnExpandir_Click);
        }

        /// <summary>
        /// Collapses rows from outside the control. The handler does not read its arguments.
        /// </summary>
        public void Contrair()
        {
            // Like a click, this also switches the button to its expand image and handler once the
            // rows are hidden.
            btnContrair_Click(null, null);
        }

        /// <summary>
        /// Turns a grid row back into an entity. Identifiers are parsed with Convert and throw on
        /// non-numeric text. The twelve values go through TratarCampoDecimal and never throw. The
        /// new entity's nested PeriodoSecuritizadora, FormularioSecuritizadora, Documento,
        /// PlanoConta and VersaoPlanoConta must already exist, since they are written through
        /// without null checks.
        /// </summary>
        public InfoFinaDfinSecAuxiliar ConverterEntidade(InfoFinaDfinSecAuxiliarEspelho entidadeIn)
        {
            // Stays null for a null input, and callers get null back.
            InfoFinaDfinSecAuxiliar entidadeOut = null;

            if (entidadeIn != null)
            {
                entidadeOut = new InfoFinaDfinSecAuxiliar();

                // Parsed with the current culture. AtribuirDadosGrid wrote these with plain
                // integer ToString, which has no separators, so the text parses back unchanged.
                entidadeOut.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora = Convert.ToInt32(entidadeIn.NumeroIdentificadorInfoFinaDfinSecAuxiliar);
                entidadeOut.PeriodoSecuritizadora.FormularioSecuritizadora.Documento.NumeroSequencialDocumento = Convert.ToInt64(entidadeIn.NumeroSequencialDocumento);
                entidadeOut.CodigoTipoEmpresa = Convert.ToInt32(entidadeIn.CodigoTipoEmpresa);
                entidadeOut.CodigoTipoDocumento = Convert.ToInt32(entidadeIn.CodigoTipoDocumento);
                entidadeOut.NumeroIdentificacaoValorMobiliario = Convert.ToInt32(entidadeIn.NumeroIdentificacaoValorMobiliario);
                entidadeOut.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = entidadeIn.CodigoTipoDemonstracaoFinanceira;
                entidadeOut.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = entidadeIn.NumeroVersaoPlanoConta;
                entidadeOut.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = entidadeIn.CodigoTipoInformacaoFinanceira;
                entidadeOut.PeriodoSecuritizadora.NumeroIdentificacaoPeriodo = Convert.ToInt32(entidadeIn.NumeroIdentificacaoPeriodo);
                // CodigoConta goes back as NumeroConta. This includes a code blanked by
                // dgvEditavel_CellFormatting or dgvEditavel_EditingControlShowing, because those
                // write an empty string into the bound cell.
                entidadeOut.PlanoConta.NumeroConta = entidadeIn.CodigoConta;

                // The description goes to the slot for the configured language, including any
                // scale text appended when the mirror was built. For any other language no
                // description is written.
                switch (Idioma.IdiomaConfigurado.ToUpper())
                {
                    case "PT-BR":
                        entidadeOut.DescricaoConta1 = entidadeIn.Descricao; break;
                    case "EN-US":
                        entidadeOut.DescricaoConta2 = entidadeIn.Descricao; break;
                    case "ES-ES":
                        entidadeOut.DescricaoConta3 = entidadeIn.Descricao; break;
                }

                entidadeOut.PlanoConta.IndicadorContaFixa = entidadeIn.IndicadorContaFixa;
                entidadeOut.PlanoConta.IndicadorDecimal = entidadeIn.IndicadorDecimal;
                entidadeOut.PlanoConta.IndicadorValidacaoNivel = entidadeIn.IndicadorValidacaoNivel;

                // ValorColuna1 may carry group separators from the "#,##0" pattern, for example
                // "1.500". TratarCampoDecimal reads them under the current culture, giving 1500
                // where '.' groups digits.
                entidadeOut.ValorConta1 = TratarCampoDecimal(entidadeIn.ValorColuna1);
                entidadeOut.ValorConta2 = TratarCampoDecimal(entidadeIn.ValorColuna2);
                entidadeOut.ValorConta3 = TratarCampoDecimal(entidadeIn.ValorColuna3);
                entidadeOut.ValorConta4 = TratarCampoDecimal(entidadeIn.ValorColuna4);
                entidadeOut.ValorConta5 = TratarCampoDecimal(entidadeIn.ValorColuna5);
                entidadeOut.ValorConta6 = TratarCampoDecimal(entidadeIn.ValorColuna6);
                entidadeOut.ValorConta7 = TratarCampoDecimal(entidadeIn.ValorColuna7);
                entidadeOut.ValorConta8 = TratarCampoDecimal(entidadeIn.ValorColuna8);
                entidadeOut.ValorConta9 = TratarCampoDecimal(entidadeIn.ValorColuna9);
                entidadeOut.ValorConta10 = TratarCampoDecimal(entidadeIn.ValorColuna10);
                entidadeOut.ValorConta11 = TratarCampoDecimal(entidadeIn.ValorColuna11);
                entidadeOut.ValorConta12 = TratarCampoDecimal(entidadeIn.ValorColuna12);
            }
            return entidadeOut;
        }

        /// <summary>
        /// Parses with the current culture, so group separators such as "1.234.567" are accepted
        /// under a culture that groups with '.'. Text it cannot read, such as an empty string or a
        /// lone "-", becomes 0. A null string also yields 0.
        /// </summary>
        private decimal TratarCampoDecimal(string valor)
        {
            try
            {
                // Convert.ToDecimal returns 0 for a null string without throwing, which is how a
                // null input reaches 0 here.
                return Convert.ToDecimal(valor);
            }
            catch
            {
                // Every exception type is caught, including an overflow for text beyond the
                // decimal range.
                return 0;
            }
        }

        /// <summary>
        /// Builds a grid row from an entity. A null entity gives null, which ValidarPorFormula
        /// reads as "no destination record".
        /// </summary>
        public InfoFinaDfinSecAuxiliarEspelho ConverterEntidade(InfoFinaDfinSecAuxiliar entidadeIn)
        {
            InfoFinaDfinSecAuxiliarEspelho entidadeOut = null;

            if (entidadeIn != null)
            {
                // Follows AtribuirDadosGrid field by field, so a row built here looks like a
                // loaded row, apart from the formatting of ValorColuna1.
                entidadeOut = new InfoFinaDfinSecAuxiliarEspelho();

                entidadeOut.NumeroIdentificadorInfoFinaDfinSecAuxiliar = entidadeIn.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora.ToString();
                entidadeOut.NumeroSequencialDocumento = entidadeIn.PeriodoSecuritizadora.FormularioSecuritizadora.Documento.NumeroSequencialDocumento.ToString();
                entidadeOut.NumeroIdentificacaoValorMobiliario = entidadeIn.NumeroIdentificacaoValorMobiliario.ToString();
                entidadeOut.CodigoTipoEmpresa = entidadeIn.CodigoTipoEmpresa.ToString();
                entidadeOut.CodigoTipoDocumento = entidadeIn.CodigoTipoDocumento.ToString();
                entidadeOut.CodigoTipoDemonstracaoFinanceira = entidadeIn.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira;
                entidadeOut.NumeroVersaoPlanoConta = entidadeIn.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta;

                entidadeOut.CodigoTipoInformacaoFinanceira = entidadeIn.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira;
                entidadeOut.NumeroIdentificacaoPeriodo = entidadeIn.PeriodoSecuritizadora.NumeroIdentificacaoPeriodo.ToString();

                entidadeOut.CodigoConta = entidadeIn.PlanoConta.NumeroConta;

                string descricao = string.Empty;

                // For a language other than the three listed, the description stays empty.
                switch (Idioma.IdiomaConfigurado.ToUpper())
                {
                    case "PT-BR":
                        descricao = entidadeIn.DescricaoConta1; break;
                    case "EN-US":
                        descricao = entidadeIn.DescricaoConta2; break;
                    case "ES-ES":
                        descricao = entidadeIn.DescricaoConta3; break;
                }

                // Appends the scale text the same way AtribuirDadosGrid does, so the description
                // matches what the grid shows for a loaded row.
                if (entidadeIn.PlanoConta.IndicadorQuantidade)
                {
                    entidadeOut.Descricao = descricao + " " + _escalaQuantidade;
                }
                else
                {
                    entidadeOut.Descricao = descricao;
                }

                entidadeOut.IndicadorContaFixa = entidadeIn.PlanoConta.IndicadorContaFixa;
                entidadeOut.IndicadorDecimal = entidadeIn.PlanoConta.IndicadorDecimal;
                entidadeOut.IndicadorValidacaoNivel = entidadeIn.PlanoConta.IndicadorValidacaoNivel;

                // Uses the formatacao field, which holds whatever pattern was last set, either
                // while loading or while formatting a cell.
                entidadeOut.ValorColuna1 = entidadeIn.ValorConta1.ToString(formatacao);
                entidadeOut.ValorColuna2 = entidadeIn.ValorConta2.ToString();
                entidadeOut.ValorColuna3 = entidadeIn.ValorConta3.ToString();
                entidadeOut.ValorColuna4 = entidadeIn.ValorConta4.ToString();
                entidadeOut.ValorColuna5 = entidadeIn.ValorConta5.ToString();
                entidadeOut.ValorColuna6 = entidadeIn.ValorConta6.ToString();
                entidadeOut.ValorColuna7 = entidadeIn.ValorConta7.ToString();
                entidadeOut.ValorColuna8 = entidadeIn.ValorConta8.ToString();
                entidadeOut.ValorColuna9 = entidadeIn.ValorConta9.ToString();
                entidadeOut.ValorColuna10 = entidadeIn.ValorConta10.ToString();
                entidadeOut.ValorColuna11 = entidadeIn.ValorConta11.ToString();
                entidadeOut.ValorColuna12 = entidadeIn.ValorConta12.ToString();
            }
            return entidadeOut;
        }

        /// <summary>
        /// Rebuilds entities from the bound mirror list, one per grid row, in grid order. Hidden
        /// rows are included, because Rows also lists invisible rows. DataSource must be the
        /// List&lt;InfoFinaDfinSecAuxiliarEspelho&gt; set by ConfiguraGrid; any other source makes
        /// the cast throw.
        /// </summary>
        public List<InfoFinaDfinSecAuxiliar> ObterDadosGrid()
        {
            // The result list is separate from the bound list. Adding or removing entities in it
            // does not touch the grid.
            List<InfoFinaDfinSecAuxiliar> informacoesFinanceirasEntidadeGrid = new List<InfoFinaDfinSecAuxiliar>();
            // With no DataSource the cast yields null, and the Count read below throws.
            List<InfoFinaDfinSecAuxiliarEspelho> informacoesFinanceirasEspelhos = (List<InfoFinaDfinSecAuxiliarEspelho>)dgvEditavel.DataSource;

            int countgrid = informacoesFinanceirasEspelhos.Count;
            string descricao = string.Empty;

            int index = 0;
            foreach (DataGridViewRow row in dgvEditavel.Rows)
            {
                // Row position is used as list position. This holds only as long as rows are
                // neither sorted nor reordered.
                InfoFinaDfinSecAuxiliarEspelho infoFinaDfinEspelhoOriginal = (dgvEditavel.DataSource as List<InfoFinaDfinSecAuxiliarEspelho>)[index];
                // A null slot in the bound list is skipped, but index still advances so later rows
                // keep their positions.
                if (infoFinaDfinEspelhoOriginal != null)
                {
                    InfoFinaDfinSecAuxiliar informacaoFinanceiraGrid = new InfoFinaDfinSecAuxiliar();
                    descricao = infoFinaDfinEspelhoOriginal.Descricao;
                    infoFinaDfinEspelhoOriginal.Descricao = descricao;
                    // This resolves to the mirror-to-entity overload, because the argument is
                    // typed InfoFinaDfinSecAuxiliarEspelho.
                    informacaoFinanceiraGrid = ConverterEntidade(infoFinaDfinEspelhoOriginal);

                    if (informacaoFinanceiraGrid != null)
                    {
                        informacoesFinanceirasEntidadeGrid.Add(informacaoFinanceiraGrid);
                    }
                }
                index++;
            }

            // Grid rows that share one mirror instance, from repeated entries in
            // AtribuirDadosGrid, each produce their own entity with the same values.
            return informacoesFinanceirasEntidadeGrid;
        }

        /// <summary>
        /// Método para ajustar a visibilidade, nome e sequencia das colunas da grid desse controle
        /// </summary>
        private void ConfiguraGrid()
        {
            // Binding generates one column per public property of the mirror type. From here on
            // the code addresses those columns by name and, elsewhere, by their position in this
            // generated order.
            dgvEditavel.DataSource = _infoFinaDFinEspelhoLista;
            // Mono makes the columns bound to a List<T> read-only; the settable properties stay editable, as in .NET.
            foreach (DataGridViewColumn colunaEditavel in dgvEditavel.Columns)
                colunaEditavel.ReadOnly = false;

            // Maps a column name to its visibility. Every generated column ends up in it, either
            // as shown or as hidden, and it is then passed to AjustarVisibilidadeColunas.
            Dictionary<string, bool> configuracaoColunas = new Dictionary<string, bool>();
            // Maps a column name to its header text. Its keys alone decide which columns count as
            // shown in the loop below.
            Dictionary<string, string> descricaoColunas = new Dictionary<string, string>();

            // Account code and description are listed as visible for every statement type.
            configuracaoColunas.Add("CodigoConta", true);
            descricaoColunas.Add("CodigoConta", LiteralTraduzida("CODIGO_CONTA_COL").DescricaoLiteral);

            configuracaoColunas.Add("Descricao", true);
            descricaoColunas.Add("Descricao", LiteralTraduzida("DESCRICAO_CONTA_COL").DescricaoLiteral);

            // With no loaded entries, no column is renamed or hidden.
            if (_infoFinaDFinOld.Count > 0)
            {
                IList<PeriodoSecuritizadora> periodoLista = null;
                // Periods are listed for this document. Only three period types are kept, and a
                // type that is absent leaves its variable null.
                PeriodoFormularioSecuritizadoraGerenciador periodoGerenciador = new PeriodoFormularioSecuritizadoraGerenciador(_numeroSequencialDocumento);
                // A new manager is built on each call and queried for this document's periods, so
                // each data assignment reaches the data layer once here.
                periodoLista = periodoGerenciador.Listar();

                PeriodoSecuritizadora periodoAtual = null;
                PeriodoSecuritizadora periodoTrimestreAnterior = null;
                PeriodoSecuritizadora periodoAcumuladoAtualExercAnterior = null;

                // If several periods share one type, the last one listed is kept.
                foreach (PeriodoSecuritizadora period in periodoLista)
                {
                    switch (period.NumeroIdentificacaoPeriodo)
                    {
                        case (int)TipoPeriodoInformacaoFinanceira.TrimestreAtual:
                            periodoAtual = period;
                            break;

                        case (int)TipoPeriodoInformacaoFinanceira.TrimestreAnterior:
                            periodoTrimestreAnterior = period;
                            break;

                        case (int)TipoPeriodoInformacaoFinanceira.AcumuladoAtualExercAnterior:
                            periodoAcumuladoAtualExercAnterior = period;
                            break;
                    }
                }

                // The statement type is read from the first loaded entry and compared as text,
                // since the code is stored as a string. Each type listed shows a single value
                // column headed by period dates. When the period it checks is missing, that column
                // stays hidden.
                if (_infoFinaDFinOld[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.BalancoPatrimonialAtivo).ToString())
                {
                    // For the asset balance sheet, ValorColuna1 is headed by the DataTermino of
                    // the TrimestreAnterior period, formatted by FormatarDataDDMMAAAA.
                    if (periodoTrimestreAnterior != null)
                    {
                        configuracaoColunas.Add("ValorColuna1", true);
                        descricaoColunas.Add("ValorColuna1", Funcoes.FormatarDataDDMMAAAA(periodoTrimestreAnterior.DataTermino));
                    }
                }
                else if (_infoFinaDFinOld[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.BalancoPatrimonialPassivo).ToString())
                {
                    // The liability balance sheet follows the same rule as the asset one:
                    // ValorColuna1, headed by the TrimestreAnterior end date.
                    if (periodoTrimestreAnterior != null)
                    {
                        configuracaoColunas.Add("ValorColuna1", true);
                        descricaoColunas.Add("ValorColuna1", Funcoes.FormatarDataDDMMAAAA(periodoTrimestreAnterior.DataTermino));
                    }
                }
                else if (_infoFinaDFinOld[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DemDoResultAcumAtualExercAnterior).ToString())
                {
                    if (periodoAcumuladoAtualExercAnterior != null)
                    {
                        configuracaoColunas.Add("ValorColuna4", true);
                        // The translated header carries "%1%" and "%2%" for the start and end
                        // dates of the period.
                        descricaoColunas.Add("ValorColuna4", LiteralTraduzida("ACUMULADO_ATUAL_EX_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(periodoAcumuladoAtualExercAnterior.DataInicio)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(periodoAcumuladoAtualExercAnterior.DataTermino)));
                    }
                }
                else if (_infoFinaDFinOld[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DemDoResultConsolAtualExercAnterior).ToString())
                {
                    // This statement type uses ValorColuna2 rather than ValorColuna1, headed by
                    // the same TrimestreAnterior end date.
                    if (periodoTrimestreAnterior != null)
                    {
                        configuracaoColunas.Add("ValorColuna2", true);
                        descricaoColunas.Add("ValorColuna2", Funcoes.FormatarDataDDMMAAAA(periodoTrimestreAnterior.DataTermino));
                    }
                }

                // Every generated column not listed above is hidden, including IndicadorContaFixa,
                // IndicadorDecimal and IndicadorValidacaoNivel. Code still reads them through the
                // row cells.
                bool flagCollumn = false;
                foreach (DataGridViewColumn dataGridColumn in dgvEditavel.Columns)
                {
                    // Reset for each column and set only when the column's name is a key of
                    // descricaoColunas.
                    flagCollumn = false;
                    foreach (KeyValuePair<string, string> valEntrada in descricaoColunas)
                    {
                        if (dataGridColumn.Name == valEntrada.Key)
                        {
                            flagCollumn = true;
                            break;
                        }
                    }
                    if (!flagCollumn)
                    {
                        // Columns not chosen above, such as the identifier fields of the mirror,
                        // are listed as hidden. Their values stay readable through the row cells.
                        configuracaoColunas.Add(dataGridColumn.Name, false);
                    }
                    else
                    {
                        // Shown value columns are right-aligned.
                        if (dataGridColumn.Name.IndexOf("ValorColuna") > -1)
                        {
                            dgvEditavel.Columns[dataGridColumn.Name].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        }
                    }
                }

                NomearColunas(descricaoColunas);
                // Renaming runs before hiding. Both skip names that have no column.
                AjustarVisibilidadeColunas(configuracaoColunas);
            }

            // Visible value columns get a fixed width of 145 instead of autosizing.
            for (int index = 0; index < dgvEditavel.Columns.Count; index++)
            {
                // Also runs when no entries were loaded. In that case no column has been hidden,
                // so every value column is visible and gets the fixed width.
                if (dgvEditavel.Columns[index].Name.IndexOf("ValorColuna") > -1 && dgvEditavel.Columns[index].Visible)
                {
                    dgvEditavel.Columns[index].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    dgvEditavel.Columns[index].Width = 145;
                    dgvEditavel.Columns[index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
            }

            // CodigoConta and Descricao are looked up by name. Binding must have produced them, or
            // these lines throw.
            dgvEditavel.Columns["CodigoConta"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvEditavel.Columns["Descricao"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvEditavel.Columns["Descricao"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgvEditavel.Columns["Descricao"].Width = 270;
            // Descricao gets a fixed width of 270 and wraps. With AutoSizeRowsMode.AllCells, each
            // row grows to fit its wrapped text.
            dgvEditavel.Columns["Descricao"].CellTemplate.Style.WrapMode = DataGridViewTriState.True;

            dgvEditavel.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            // For these three statement types the collapse button is disabled, so rows without a
            // description stay in view.
            if (_infoFinaDFinOld.Count > 0 &&
                (_infoFinaDFinOld[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == ((int)TipoDemonstracaoFinanceira.BalancoPatrimonialAtivo).ToString() ||
                _infoFinaDFinOld[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == ((int)TipoDemonstracaoFinanceira.BalancoPatrimonialPassivo).ToString() ||
                _infoFinaDFinOld[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == ((int)TipoDemonstracaoFinanceira.DemDoResultConsolAtualExercAnterior).ToString()))
            {
                btnContrairExpandir.Enabled = false;
            }
        }

        /// <summary>
        /// Mostly changes display text only; the one exception is the account code write below.
        /// Columns from index 6 in bound order are value columns, and column 0 gets the control
        /// background. An empty or unreadable value shows "0".
        /// </summary>
        private void dgvEditavel_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Because the threshold is a column index, adding, removing or reordering properties
            // on the mirror type changes which columns count as values.
            if (e.ColumnIndex >= 6)
            {
                //Formata o campo (V_CONTA) para visualização formatada na grid
                if (e.Value != null && !string.IsNullOrEmpty(e.Value.ToString()))
                {
                    // Any failure in this block, such as a null CodigoConta or IndicadorDecimal
                    // cell or text that does not parse, ends in the catch that shows "0".
                    try
                    {
                        // When _codigoTipoInformacaoFinanceira is DemonstracoesFinanceiras and
                        // _codigoTipoDemonstracaoFinanceira is DemDoResultAcumAtualExercAnterior,
                        // rows coded "3.00", "3.90" or with no code show no values. Their account
                        // code is also blanked in the bound data.
                        if ((dgvEditavel.Rows[e.RowIndex].Cells["CodigoConta"].Value.ToString() == "3.00"
                        || dgvEditavel.Rows[e.RowIndex].Cells["CodigoConta"].Value.ToString() == "3.90"
                        || string.IsNullOrEmpty(dgvEditavel.Rows[e.RowIndex].Cells["CodigoConta"].Value.ToString()))
                        && _codigoTipoInformacaoFinanceira == Convert.ToInt32(TipoInformacaoFinanceira.DemonstracoesFinanceiras)
                        && _codigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DemDoResultAcumAtualExercAnterior))
                        {
                            e.Value = string.Empty;
                            // Writing a cell value raises CellValueChanged, so merely displaying
                            // such a row can reach dgvEditavel_CellValueChanged and its
                            // change-flag logic.
                            dgvEditavel.Rows[e.RowIndex].Cells["CodigoConta"].Value = string.Empty;
                        }
                        else
                        {
                            // Rows with IndicadorDecimal show five decimal places. Other rows have
                            // every '.' removed before parsing. A value already shown with group
                            // separators, such as "1.234.567", therefore parses as 1234567 and
                            // shows as "1.234.567" again under a culture that groups with '.'.
                            bool indicadorDecimal = (bool)dgvEditavel.Rows[e.RowIndex].Cells["IndicadorDecimal"].Value;

                            if (indicadorDecimal)
                            {
                                // Also changes the shared formatacao field, which
                                // ConverterEntidade reads for ValorColuna1.
                                formatacao = "#,##0.00000";
                                // Decimal rows are parsed exactly as stored, so both the culture's
                                // group separator and its decimal separator are honoured. For
                                // example, "1234,5" shows as "1.234,50000" under a culture that
                                // uses ',' for decimals.
                                e.Value = Convert.ToDecimal(e.Value.ToString()).ToString(formatacao);
                            }
                            else
                            {
                                formatacao = "#,##0";
                                e.Value = Convert.ToDecimal(e.Value.ToString().Replace(".", "")).ToString(formatacao);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        e.Value = "0";
                    }
                }
                else
                {
                    // An empty value cell shows "0" while the bound string stays empty until
                    // VerificarQuadroPreenchido normalises it.
                    e.Value = "0";
                }
            }
            else if (e.ColumnIndex == 0)
            {
                // Column 0 uses the control's background colour, matching
                // dgvEditavel_EditingControlShowing, which makes that column read-only.
                e.CellStyle.BackColor = System.Drawing.SystemColors.Control;
            }

            // While a protocol is assigned, the current cell is made read-only every time any cell
            // is formatted. Errors here are ignored.
            if (!string.IsNullOrEmpty(_protocolo))
            {
                //Grid como Read-Only
                try
                {
                    if (dgvEditavel.CurrentCell != null)
                    {
                        // This runs whenever any cell is formatted, so the current cell is locked
                        // before the user starts an edit.
                        dgvEditavel.CurrentCell.ReadOnly = true;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Decides per cell whether it is made read-only, and hooks the key filters. When
        /// _codigoTipoDemonstracaoFinanceira is DemDoResultAcumAtualExercAnterior, rows coded
        /// "3.00", "3.90" or with no code become read-only and their code is blanked. Column 0 is
        /// made read-only. Column 1 is made read-only for rows with IndicadorContaFixa once it has
        /// text, and column 2 is made read-only for those rows always.
        /// </summary>
        private void dgvEditavel_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Unlike dgvEditavel_CellFormatting, this test does not look at
            // _codigoTipoInformacaoFinanceira. The statement type alone decides.
            if ((dgvEditavel.CurrentRow.Cells["CodigoConta"].Value.ToString() == "3.00"
                        || dgvEditavel.CurrentRow.Cells["CodigoConta"].Value.ToString() == "3.90"
                        || string.IsNullOrEmpty(dgvEditavel.CurrentRow.Cells["CodigoConta"].Value.ToString()))
                        && _codigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DemDoResultAcumAtualExercAnterior))
            {
                // Locks every cell of the current row, not only the one being edited.
                dgvEditavel.CurrentRow.ReadOnly = true;
                // Writing the empty code raises CellValueChanged, as the similar write in
                // dgvEditavel_CellFormatting does.
                dgvEditavel.CurrentRow.Cells["CodigoConta"].Value = string.Empty;
            }
            else
            {
                if (dgvEditavel.CurrentCell.ColumnIndex == 0 || (dgvEditavel.CurrentCell.ColumnIndex == 1 && dgvEditavel.CurrentCell.Value != null && !string.IsNullOrEmpty(dgvEditavel.CurrentCell.Value.ToString()) && Convert.ToBoolean(dgvEditavel.CurrentRow.Cells["IndicadorContaFixa"].Value)) || (dgvEditavel.CurrentCell.ColumnIndex == 2 && Convert.ToBoolean(dgvEditavel.CurrentRow.Cells["IndicadorContaFixa"].Value)))
                {
                    dgvEditavel.CurrentCell.ReadOnly = true;
                }
                else
                {
                    if (dgvEditavel.CurrentCell.ColumnIndex > 0)
                    {
                        // Every other column from 1 on gets the KeyPress filter and the KeyUp
                        // handler that re-arms the '-' toggle.
                        e.Control.KeyPress += new KeyPressEventHandler(TextBoxNumerico_KeyDown);
                        e.Control.KeyUp += new KeyEventHandler(TextBoxNumerico_KeyUp);
                    }
                }
            }

            // A combo editor only gets the change-flag handler below. If the KeyPress filter was
            // attached to it, the filter returns at once, because the sender is not a TextBox.
            if (e.Control.GetType() == typeof(DataGridViewComboBoxEditingControl))
            {
                ComboBox combo = e.Control as ComboBox;

                if (combo != null)
                {
                    // Removing before adding keeps a single subscription, because the grid reuses
                    // its editing controls between edits.
                    combo.SelectedIndexChanged -= new EventHandler(cmbCell_SelectedIndexChanged);
                    combo.SelectedIndexChanged += new EventHandler(cmbCell_SelectedIndexChanged);
                }
            }
        }

        /// <summary>
        /// Attached to KeyPress of the editing TextBox despite its name. Value columns (index 6 and
        /// up in bound order) accept only digits, Backspace, '-' and, for rows with
        /// IndicadorDecimal, a single ','. Column 1 is limited to 100 characters. The change flag
        /// is set as soon as a key reaches a value column, before the key is accepted or rejected.
        /// </summary>
        private void TextBoxNumerico_KeyDown(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Only confirms that the sender is a TextBox. Any other editing control leaves
                // without filtering.
                string valDigitado = ((TextBox)sender).Text;
            }
            catch
            {
                return;
            }

            // Index 6 and above are the value columns, the same threshold
            // dgvEditavel_CellFormatting uses.
            if (dgvEditavel.CurrentCell.ColumnIndex >= 6)
            {
                _houveAlteracao = true;

                bool indicadorDecimal;

                // Reads the hidden flag column. A null value there makes the cast throw out of the
                // handler.
                if ((bool)dgvEditavel.CurrentRow.Cells["IndicadorDecimal"].Value)
                {
                    indicadorDecimal = true;
                }
                else
                {
                    indicadorDecimal = false;
                }

                // A null description is turned into an empty string so the ToString check below
                // cannot fail on it.
                if (dgvEditavel.CurrentRow.Cells["Descricao"].Value == null)
                {
                    dgvEditavel.CurrentRow.Cells["Descricao"].Value = string.Empty;
                }

                //Compatibilidade - Entrada com valores numéricos negativos
                if (((TextBox)sender).SelectionStart == 0 && ((TextBox)sender).Text.Length > 0 && ((TextBox)sender).SelectionLength == 0)
                {
                    // With the caret before a leading '-', it is moved past the sign so new digits
                    // land after it.
                    if (((TextBox)sender).Text.Substring(0, 1) == "-")
                    {
                        ((TextBox)sender).Select(1, 0);
                    }
                }

                // Values require a description first. The notice appears once per cell: _linhaAux
                // and _colunaAux remember the last cell warned, and dgvEditavel_CellClick resets
                // them.
                if (dgvEditavel.CurrentRow.Cells["Descricao"] == null ||
                    string.IsNullOrEmpty(dgvEditavel.CurrentRow.Cells["Descricao"].Value.ToString()))
                {
                    if (_linhaAux != dgvEditavel.CurrentRow.Index || _colunaAux != dgvEditavel.CurrentCell.ColumnIndex)
                    {
                        // The notice text is fixed Portuguese and does not come from
                        // LiteralTraduzida.
                        ExibirMensagens.Informacao(this, string.Empty, "Antes de incluir os valores é necessário incluir a descrição da conta.");
                    }

                    _linhaAux = dgvEditavel.CurrentRow.Index;
                    _colunaAux = dgvEditavel.CurrentCell.ColumnIndex;

                    // The key is swallowed whether or not the notice was shown, so nothing can be
                    // typed into a value cell until the row has a description.
                    e.Handled = true;
                }
                else if (e.KeyChar == ',' && !(indicadorDecimal))
                {
                    // Rows without IndicadorDecimal reject ','.
                    e.Handled = true;
                }
                else if ((((TextBox)sender).Text.IndexOf(',') >= 0 && e.KeyChar == ',') && (indicadorDecimal))
                {
                    // A second ',' is rejected.
                    e.Handled = true;
                }
                else if (((TextBox)sender).SelectionLength == ((TextBox)sender).Text.Length && e.KeyChar != '-')
                {
                    ((TextBox)sender).Text = "";
                    // When the whole text is selected, any key except '-' clears the text first,
                    // so even a rejected key empties the cell. Only a digit or Backspace is then
                    // kept. '-' skips this branch so the sign toggle still works on a selected
                    // value.
                    _houveAlteracao = true;

                    bool flagKeyPress = true;
                    // A digit survives the clearing and becomes the first character of the new
                    // text. For example, with "1.500" fully selected, pressing 7 leaves "7".
                    if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
                    {
                        flagKeyPress = false;
                    }
                    else if ((e.KeyChar == (char)Keys.Back))
                    {
                        flagKeyPress = false;
                    }

                    if (flagKeyPress)
                    {
                        e.Handled = true;
                    }
                }
                else if (((TextBox)sender).Text.Replace("-", "").Replace(".", "").Length >= 15 && e.KeyChar != '-' && (int)e.KeyChar != 8 && !(indicadorDecimal)) // maximo de 15 caracteres
                {
                    // Without IndicadorDecimal the value stops at 15 characters, not counting '-'
                    // or '.' group separators. '-' and Backspace still pass.
                    e.Handled = true;
                }
                else if ((((TextBox)sender).Text.Replace("-", "").Replace(".", "").Length == 15 && e.KeyChar != ',') && (indicadorDecimal)) // maximo de 15 caracteres
                {
                    // With IndicadorDecimal, at exactly 15 characters only ',' is accepted, so the
                    // integer part holds at most 15 digits.
                    e.Handled = true;
                }
                else if ((((TextBox)sender).Text.Replace("-", "").Replace(".", "").Length >= 21 && e.KeyChar != ',') && (indicadorDecimal)) // maximo de 21 caracteres
                {
                    // At 21 characters the decimal value is full: 15 integer digits, the ',' and 5
                    // decimal places. This matches the "#,##0.00000" display pattern.
                    e.Handled = true;
                }
                else
                {
                    // Reached when none of the guards above applied. The key passes only if it is
                    // a digit, Backspace or, on decimal rows, ','.
                    bool flagKeyPress = true;

                    if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
                    {
                        flagKeyPress = false;
                    }
                    else if ((e.KeyChar == (char)Keys.Back))
                    {
                        flagKeyPress = false;
                    }
                    else if (e.KeyChar == '-')
                    {
                        // '-' toggles the sign once per physical key press. _enter is cleared here
                        // and set again only by KeyUp, so auto-repeat does not flip the sign back
                        // and forth. The text is rewritten with '.' removed and negated: "1.500"
                        // becomes "-1500", and a second press gives "1500". Unreadable text
                        // becomes "0". The '-' character itself is then rejected, because the
                        // rewrite has already applied it.
                        if (_enter)
                        {
                            //Compatibilidade - Entrada com valores numéricos negativos
                            try
                            {
                                ((TextBox)sender).Text = (Convert.ToDecimal(((TextBox)sender).Text.Replace(".", "")) * -1).ToString();
                                // A zero value becomes a lone "-", so the user can go on typing a
                                // negative number.
                                if (((TextBox)sender).Text == "0" || Convert.ToDecimal(((TextBox)sender).Text) == 0)
                                {
                                    ((TextBox)sender).Text = "-";
                                }
                                ((TextBox)sender).Select(((TextBox)sender).Text.Length, ((TextBox)sender).Text.Length);
                            }
                            catch (Exception)
                            {
                                ((TextBox)sender).Text = "0";
                                ((TextBox)sender).Select(((TextBox)sender).Text.Length, ((TextBox)sender).Text.Length);
                            }
                            _enter = false;
                        }
                    }

                    // ',' reaches this point only when none of the earlier branches refused it,
                    // and it is accepted only for rows with IndicadorDecimal.
                    if (indicadorDecimal && e.KeyChar == ',')
                    {
                        flagKeyPress = false;
                    }

                    if (flagKeyPress)
                    {
                        // Every other key is dropped, including letters, '.', and the '-' already
                        // applied by the sign toggle.
                        e.Handled = true;
                    }
                    else
                    {
                        _houveAlteracao = true;
                        e.Handled = false;
                    }
                }
            }
            else if (dgvEditavel.CurrentCell.ColumnIndex == 1)
            {
                // Column 1 text stops at 100 characters. Every key is rejected from then on,
                // Backspace included.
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
        /// Re-arms the '-' toggle for the next press.
        /// </summary>
        private void TextBoxNumerico_KeyUp(object sender, KeyEventArgs e)
        {
            //Compatibilidade - Entrada com valores numéricos negativos
            _enter = true;
        }

        /// <summary>
        /// Hides every row whose description is null or empty, then switches the button to its
        /// expand image and handler. The hidden rows stay in the grid, so validation and
        /// ObterDadosGrid still see them.
        /// </summary>
        private void btnContrair_Click(object sender, EventArgs e)
        {
            try
            {
                // Walks every row, hidden or not. Rows that are already hidden are simply hidden
                // again.
                for (int index = 0; index < dgvEditavel.Rows.Count; index++)
                {
                    // A null cell value is tested first, so ToString is never called on it.
                    if (dgvEditavel.Rows[index].Cells["Descricao"].Value == null ||
                        string.IsNullOrEmpty(dgvEditavel.Rows[index].Cells["Descricao"].Value.ToString()))
                    {
                        try
                        {
                            // A bound grid refuses to hide the row at the current position. On
                            // that error the first cell is selected and the row is tried once
                            // more. A row that still fails stays visible.
                            dgvEditavel.Rows[index].Visible = false;
                        }
                        catch
                        {
                            dgvEditavel.Rows[0].Cells[0].Selected = true;
                            try
                            {
                                dgvEditavel.Rows[index].Visible = false;
                            }
                            catch (Exception) { /*pode ser que encontre os registros desnecessários sem valor nenhum para navegar ate ele*/ }
                            continue;
                        }
                    }
                }

                btnContrairExpandir.Image = Properties.Resources.Expandir;
                // Removing before adding keeps exactly one of the two handlers on the button.
                btnContrairExpandir.Click -= new EventHandler(btnContrair_Click);
                btnContrairExpandir.Click += new EventHandler(btnExpandir_Click);
            }
            catch (Exception)
            {
                // On any other failure, the first row's Descricao cell is selected and the grid is
                // redrawn.
                if (dgvEditavel.Rows.Count > 0 && dgvEditavel.Columns.Count >= 2)
                {
                    dgvEditavel.Rows[0].Cells["Descricao"].Selected = true;
                    dgvEditavel.Refresh();
                }
            }
        }

        /// <summary>
        /// Shows every row again and switches the button back to collapsing.
        /// </summary>
        private void btnExpandir_Click(object sender, EventArgs e)
        {
            try
            {
                for (int index = 0; index < dgvEditavel.Rows.Count; index++)
                {
                    dgvEditavel.Rows[index].Visible = true;
                }

                // Sets the same image and handler pair that
                // InverterImagemMetodoBotaoExpandirParaContrair sets.
                btnContrairExpandir.Image = Properties.Resources.Contrair;
                btnContrairExpandir.Click -= new EventHandler(btnExpandir_Click);
                btnContrairExpandir.Click += new EventHandler(btnContrair_Click);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rebuilds the message table on every run. VerificarQuadroPreenchido must run first,
        /// because it turns empty and "-" values into "0", and the Convert.ToDecimal calls in the
        /// later checks rely on that.
        /// </summary>
        private void btnValidar_Click(object sender, EventArgs e)
        {
            bool valida = true;

            // Reset before each run. VerificarQuadroPreenchido sets it again when every value
            // column is zero.
            _quadroVazio = false;


            if (valida)
            {
                // Each message row holds the grid row index, the column as either an index or a
                // column name, and the text. Both this method and dgvMensagens_CellClick depend on
                // this layout.
                dtMensagens = new DataTable();
                dtMensagens.Columns.Add("LinhaConta");
                dtMensagens.Columns.Add("ColunaConta");
                dtMensagens.Columns.Add("Mensagem");

                // All three checks receive the same bound list, and they may write normalised
                // strings such as "0" into it. Those values then show in the grid.
                VerificarQuadroPreenchido((List<InfoFinaDfinSecAuxiliarEspelho>)dgvEditavel.DataSource);

                if (!_quadroVazio)
                {
                    // Messages are listed in check order: empty-column notices first, then level
                    // mismatches, then formula failures.
                    ValidarPorNivel((List<InfoFinaDfinSecAuxiliarEspelho>)dgvEditavel.DataSource);

                    //Validação por fórmula
                    ValidarPorFormula((List<InfoFinaDfinSecAuxiliarEspelho>)dgvEditavel.DataSource);
                }

                // At least one message shows the list and highlights the first message's cell.
                // With none, the list is hidden and a success notice is shown.
                if (dtMensagens.Rows.Count > 0)
                {
                    dgvMensagens.Visible = true;
                    // Binding the new table replaces the messages of any earlier run.
                    dgvMensagens.DataSource = dtMensagens;
                    // The row and column fields serve navigation only and are hidden from the
                    // user.
                    dgvMensagens.Columns["LinhaConta"].Visible = false;
                    dgvMensagens.Columns["ColunaConta"].Visible = false;

                    if (dgvMensagens.Rows.Count > 0)
                    {
                        // Selecting the first message in code does not raise CellClick, so the
                        // matching grid cell is highlighted by the code below instead.
                        dgvMensagens.Rows[0].Selected = true;
                        dgvMensagens.Refresh();
                        int rowIndexDgvEditavel = 0;
                        string colNameDgvEditavel = string.Empty;
                        int colIndexDgvEditavel = 0;
                        // DataTable columns added without a type hold strings, so LinhaConta and
                        // ColunaConta are parsed back from text here.
                        if (!string.IsNullOrEmpty(dgvMensagens.Rows[0].Cells["LinhaConta"].Value.ToString()))
                        {
                            rowIndexDgvEditavel = Convert.ToInt32(dgvMensagens.Rows[0].Cells["LinhaConta"].Value.ToString());
                        }
                        if (!string.IsNullOrEmpty(dgvMensagens.Rows[0].Cells["ColunaConta"].Value.ToString()))
                        {
                            try
                            {
                                // A numeric ColunaConta is used as a column index. If the
                                // conversion fails, the value is a column name and the catch
                                // handles it. A cell in a hidden row or column is not selected.
                                colIndexDgvEditavel = Convert.ToInt32(dgvMensagens.Rows[0].Cells["ColunaConta"].Value.ToString());
                                if (dgvEditavel.Rows[rowIndexDgvEditavel].Cells[colIndexDgvEditavel].Visible)
                                {
                                    if (string.IsNullOrEmpty(colNameDgvEditavel))
                                    {
                                        dgvEditavel.Rows[rowIndexDgvEditavel].Cells[colIndexDgvEditavel].Selected = true;
                                    }
                                    else
                                    {
                                        dgvEditavel.Rows[rowIndexDgvEditavel].Cells[colNameDgvEditavel].Selected = true;
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                colNameDgvEditavel = dgvMensagens.Rows[0].Cells["ColunaConta"].Value.ToString();
                                if (dgvEditavel.Rows[rowIndexDgvEditavel].Cells[colNameDgvEditavel].Visible)
                                {
                                    if (string.IsNullOrEmpty(colNameDgvEditavel))
                                    {
                                        dgvEditavel.Rows[rowIndexDgvEditavel].Cells[colIndexDgvEditavel].Selected = true;
                                    }
                                    else
                                    {
                                        dgvEditavel.Rows[rowIndexDgvEditavel].Cells[colNameDgvEditavel].Selected = true;
                                    }
                                }
                            }
                        }
                        dgvEditavel.Refresh();
                    }
                }
                else
                {
                    dgvMensagens.Visible = false;
                    // The success notice is fixed Portuguese text.
                    ExibirMensagens.Informacao(this, "Informação", "Validação realizada com sucesso.");
                }
            }
        }

        /// <summary>
        /// Normalises every value column of every row and records which columns hold at least one
        /// non-zero value. The bound objects are changed in place: an empty value or a lone "-"
        /// (left when the sign is typed first) becomes "0". Any other text that Convert.ToDecimal
        /// cannot read throws out of the validation.
        /// </summary>
        private void VerificarQuadroPreenchido(List<InfoFinaDfinSecAuxiliarEspelho> ifEspelho)
        {
            // One flag per value column. A flag is set as soon as any row holds a non-zero value
            // in that column.
            bool coluna1 = false;
            bool coluna2 = false;
            bool coluna3 = false;
            bool coluna4 = false;
            bool coluna5 = false;
            bool coluna6 = false;
            bool coluna7 = false;
            bool coluna8 = false;
            bool coluna9 = false;
            bool coluna10 = false;
            bool coluna11 = false;
            bool coluna12 = false;

            int rowCount = -1;

            DataTable dtMensagensAux = new DataTable();
            dtMensagensAux.Columns.Add("LinhaConta");
            dtMensagensAux.Columns.Add("ColunaConta");
            dtMensagensAux.Columns.Add("Mensagem");

            // Every row is visited, including rows hidden by collapsing.
            foreach (InfoFinaDfinSecAuxiliarEspelho infoFinaEspelho in ifEspelho)
            {
                if (string.IsNullOrEmpty(infoFinaEspelho.ValorColuna1))
                {
                    infoFinaEspelho.ValorColuna1 = "0";
                }
                // Trim lets " - " count as a lone sign too.
                if (infoFinaEspelho.ValorColuna1.Trim() == "-")
                {
                    infoFinaEspelho.ValorColuna1 = "0";
                }
                // Parsed under the current culture, so "1.500" reads as 1500 where '.' groups
                // digits. Letters throw out of the validation.
                if (Convert.ToDecimal(infoFinaEspelho.ValorColuna1) != 0)
                {
                    coluna1 = true;
                }

                if (string.IsNullOrEmpty(infoFinaEspelho.ValorColuna2))
                {
                    infoFinaEspelho.ValorColuna2 = "0";
                }
                if (infoFinaEspelho.ValorColuna2.Trim() == "-")
                {
                    infoFinaEspelho.ValorColuna2 = "0";
                }
                // ValorColuna2 repeats the same three steps as ValorColuna1: empty becomes "0", a
                // lone '-' becomes "0", then the non-zero test. Columns 3 to 12 follow the same
                // pattern.
                if (Convert.ToDecimal(infoFinaEspelho.ValorColuna2) != 0)
                {
                    coluna2 = true;
                }

                if (string.IsNullOrEmpty(infoFinaEspelho.ValorColuna3))
                {
                    infoFinaEspelho.ValorColuna3 = "0";
                }
                if (infoFinaEspelho.ValorColuna3.Trim() == "-")
                {
                    infoFinaEspelho.ValorColuna3 = "0";
                }
                if (Convert.ToDecimal(infoFinaEspelho.ValorColuna3) != 0)
                {
                    coluna3 = true;
                }

                if (string.IsNullOrEmpty(infoFinaEspelho.ValorColuna4))
                {
                    infoFinaEspelho.ValorColuna4 = "0";
                }
                if (infoFinaEspelho.ValorColuna4.Trim() == "-")
                {
                    infoFinaEspelho.ValorColuna4 = "0";
                }
                if (Convert.ToDecimal(infoFinaEspelho.ValorColuna4) != 0)
                {
                    coluna4 = true;
                }

                if (string.IsNullOrEmpty(infoFinaEspelho.ValorColuna5))
                {
                    infoFinaEspelho.ValorColuna5 = "0";
                }
                if (infoFinaEspelho.ValorColuna5.Trim() == "-")
                {
                    infoFinaEspelho.ValorColuna5 = "0";
                }
                if (Convert.ToDecimal(infoFinaEspelho.ValorColuna5) != 0)
                {
                    coluna5 = true;
                }

                if (string.IsNullOrEmpty(infoFinaEspelho.ValorColuna6))
                {
                    infoFinaEspelho.ValorColuna6 = "0";
                }
                if (infoFinaEspelho.ValorColuna6.Trim() == "-")
                {
                    infoFinaEspelho.ValorColuna6 = "0";
                }
                if (Convert.ToDecimal(infoFinaEspelho.ValorColuna6) != 0)
                {
                    coluna6 = true;
                }

                if (string.IsNullOrEmpty(infoFinaEspelho.ValorColuna7))
                {
                    infoFinaEspelho.ValorColuna7 = "0";
                }
                if (infoFinaEspelho.ValorColuna7.Trim() == "-")
                {
                    infoFinaEspelho.ValorColuna7 = "0";
                }
                if (Convert.ToDecimal(infoFinaEspelho.ValorColuna7) != 0)
                {
                    coluna7 = true;
                }

                if (string.IsNullOrEmpty(infoFinaEspelho.ValorColuna8))
                {
                    infoFinaEspelho.ValorColuna8 = "0";
                }
                if (infoFinaEspelho.ValorColuna8.Trim() == "-")
                {
                    infoFinaEspelho.ValorColuna8 = "0";
                }
                if (Convert.ToDecimal(infoFinaEspelho.ValorColuna8) != 0)
                {
                    coluna8 = true;
                }

                // tratamento da coluna 9
                if (string.IsNullOrEmpty(infoFinaEspelho.ValorColuna9))
                {
                    infoFinaEspelho.ValorColuna9 = "0";
                }
                if (infoFinaEspelho.ValorColuna9.Trim() == "-")
                {
                    infoFinaEspelho.ValorColuna9 = "0";
                }
                if (Convert.ToDecimal(infoFinaEspelho.ValorColuna9) != 0)
                {
                    coluna9 = true;
                }

                // tratamento da coluna 10
                if (string.IsNullOrEmpty(infoFinaEspelho.ValorColuna10))
                {
                    infoFinaEspelho.ValorColuna10 = "0";
                }
                if (infoFinaEspelho.ValorColuna10.Trim() == "-")
                {
                    infoFinaEspelho.ValorColuna10 = "0";
                }
                if (Convert.ToDecimal(infoFinaEspelho.ValorColuna10) != 0)
                {
                    coluna10 = true;
                }

                // tratamento da coluna 11
                if (string.IsNullOrEmpty(infoFinaEspelho.ValorColuna11))
                {
                    infoFinaEspelho.ValorColuna11 = "0";
                }
                if (infoFinaEspelho.ValorColuna11.Trim() == "-")
                {
                    infoFinaEspelho.ValorColuna11 = "0";
                }
                if (Convert.ToDecimal(infoFinaEspelho.ValorColuna11) != 0)
                {
                    coluna11 = true;
                }

                // tratamento da coluna 12
                if (string.IsNullOrEmpty(infoFinaEspelho.ValorColuna12))
                {
                    infoFinaEspelho.ValorColuna12 = "0";
                }
                if (infoFinaEspelho.ValorColuna12.Trim() == "-")
                {
                    infoFinaEspelho.ValorColuna12 = "0";
                }
                if (Convert.ToDecimal(infoFinaEspelho.ValorColuna12) != 0)
                {
                    // After ValorColuna12, the twelve flags decide between the single empty-table
                    // message and per-column messages.
                    coluna12 = true;
                }
            }

            // When all twelve columns are zero, the table counts as empty. One message is added at
            // row 0, and _quadroVazio stops the level and formula checks.
            if (!coluna1 && !coluna2 && !coluna3 && !coluna4 && !coluna5 && !coluna6 && !coluna7 && !coluna8 && !coluna9 && !coluna10 && !coluna11 && !coluna12)
            {
                // The message points at row 0 and column index 0, which is where both message
                // click paths send the user.
                dtMensagens.Rows.Add(0, 0, LiteralTraduzida("NENHUM_REGISTRO_CADASTRADO").DescricaoLiteral);
                _quadroVazio = true;
            }
            else
            {
                // Otherwise, each visible column that holds no non-zero value gets its own
                // message, and hidden columns are never reported. Line breaks in the header are
                // flattened so the message fits on one line.
                if (!coluna1 && dgvEditavel.Columns["ValorColuna1"].Visible)
                {
                    // The COLUNA_VAZIA text carries "%C%", which is replaced by the header. Then
                    // "\r" becomes a space and "\n" is removed, so a header broken by CRLF ends up
                    // joined by one space.
                    dtMensagens.Rows.Add(0, "ValorColuna1", LiteralTraduzida("COLUNA_VAZIA").DescricaoLiteral.Replace("%C%", dgvEditavel.Columns["ValorColuna1"].HeaderText).Replace("\r", " ").Replace("\n", ""));
                }

                if (!coluna2 && dgvEditavel.Columns["ValorColuna2"].Visible)
                {
                    dtMensagens.Rows.Add(0, "ValorColuna2", LiteralTraduzida("COLUNA_VAZIA").DescricaoLiteral.Replace("%C%", dgvEditavel.Columns["ValorColuna2"].HeaderText).Replace("\r", " ").Replace("\n", ""));
                }

                if (!coluna3 && dgvEditavel.Columns["ValorColuna3"].Visible)
                {
                    dtMensagens.Rows.Add(0, "ValorColuna3", LiteralTraduzida("COLUNA_VAZIA").DescricaoLiteral.Replace("%C%", dgvEditavel.Columns["ValorColuna3"].HeaderText).Replace("\r", " ").Replace("\n", ""));
                }

                if (!coluna4 && dgvEditavel.Columns["ValorColuna4"].Visible)
                {
                    dtMensagens.Rows.Add(0, "ValorColuna4", LiteralTraduzida("COLUNA_VAZIA").DescricaoLiteral.Replace("%C%", dgvEditavel.Columns["ValorColuna4"].HeaderText).Replace("\r", " ").Replace("\n", ""));
                }

                if (!coluna5 && dgvEditavel.Columns["ValorColuna5"].Visible)
                {
                    dtMensagens.Rows.Add(0, "ValorColuna5", LiteralTraduzida("COLUNA_VAZIA").DescricaoLiteral.Replace("%C%", dgvEditavel.Columns["ValorColuna5"].HeaderText).Replace("\r", " ").Replace("\n", ""));
                }

                if (!coluna6 && dgvEditavel.Columns["ValorColuna6"].Visible)
                {
                    dtMensagens.Rows.Add(0, "ValorColuna6", LiteralTraduzida("COLUNA_VAZIA").DescricaoLiteral.Replace("%C%", dgvEditavel.Columns["ValorColuna6"].HeaderText).Replace("\r", " ").Replace("\n", ""));
                }

                if (!coluna7 && dgvEditavel.Columns["ValorColuna7"].Visible)
                {
                    dtMensagens.Rows.Add(0, "ValorColuna7", LiteralTraduzida("COLUNA_VAZIA").DescricaoLiteral.Replace("%C%", dgvEditavel.Columns["ValorColuna7"].HeaderText).Replace("\r", " ").Replace("\n", ""));
                }

                if (!coluna8 && dgvEditavel.Columns["ValorColuna8"].Visible)
                {
                    dtMensagens.Rows.Add(0, "ValorColuna8", LiteralTraduzida("COLUNA_VAZIA").DescricaoLiteral.Replace("%C%", dgvEditavel.Columns["ValorColuna8"].HeaderText).Replace("\r", " ").Replace("\n", ""));
                }

                if (!coluna9 && dgvEditavel.Columns["ValorColuna9"].Visible)
                {
                    dtMensagens.Rows.Add(0, "ValorColuna9", LiteralTraduzida("COLUNA_VAZIA").DescricaoLiteral.Replace("%C%", dgvEditavel.Columns["ValorColuna9"].HeaderText).Replace("\r", " ").Replace("\n", ""));
                }

                if (!coluna10 && dgvEditavel.Columns["ValorColuna10"].Visible)
                {
                    dtMensagens.Rows.Add(0, "ValorColuna10", LiteralTraduzida("COLUNA_VAZIA").DescricaoLiteral.Replace("%C%", dgvEditavel.Columns["ValorColuna10"].HeaderText).Replace("\r", " ").Replace("\n", ""));
                }

                if (!coluna11 && dgvEditavel.Columns["ValorColuna11"].Visible)
                {
                    dtMensagens.Rows.Add(0, "ValorColuna11", LiteralTraduzida("COLUNA_VAZIA").DescricaoLiteral.Replace("%C%", dgvEditavel.Columns["ValorColuna11"].HeaderText).Replace("\r", " ").Replace("\n", ""));
                }

                if (!coluna12 && dgvEditavel.Columns["ValorColuna12"].Visible)
                {
                    dtMensagens.Rows.Add(0, "ValorColuna12", LiteralTraduzida("COLUNA_VAZIA").DescricaoLiteral.Replace("%C%", dgvEditavel.Columns["ValorColuna12"].HeaderText).Replace("\r", " ").Replace("\n", ""));
                }
            }
        }

        /// <summary>
        /// Checks that each account flagged for level validation equals, column by column, the sum
        /// of its direct sub-accounts. It also reports free accounts still holding the imported
        /// placeholder description. Sub-accounts are found by cutting their code at the last '.':
        /// "1.01.02" gives "1.01". So with 1.01.01 = 30 and 1.01.02 = 20, the parent 1.01 must hold
        /// 50. Empty sub-account values are written back as "0" before they are summed.
        /// </summary>
        private void ValidarPorNivel(List<InfoFinaDfinSecAuxiliarEspelho> ifEspelho)
        {
            //Validação por nivel
            int indice = -1;
            foreach (InfoFinaDfinSecAuxiliarEspelho ifEspelhoUnit in ifEspelho)
            {
                // indice starts at -1 and is incremented first, so it equals the item's position
                // in the list.
                indice++;

                // A row with IndicadorContaFixa false whose description still equals the
                // translated CONTA_LIVRE_SEM_DESCRICAO_IMPORTADA text is reported. This happens
                // whether or not the row is flagged for level validation.
                if (!ifEspelhoUnit.IndicadorContaFixa && ifEspelhoUnit.Descricao == LiteralTraduzida("CONTA_LIVRE_SEM_DESCRICAO_IMPORTADA").DescricaoLiteral)
                {
                    // The message has an empty column, so clicking it selects column index 0 of
                    // the row.
                    dtMensagens.Rows.Add(indice, string.Empty, LiteralTraduzida("CONTA_LIVRE_SEM_DESCRICAO_IMPORTADA").DescricaoLiteral);
                }

                // Reads the flag from the grid row at the same position as the list item, so grid
                // rows must stay in list order. Header clicks leave that order alone because
                // NomearColunas sets programmatic sorting.
                if (!(bool)dgvEditavel.Rows[indice].Cells["IndicadorValidacaoNivel"].Value)
                {
                    continue;
                }

                // FindAll scans the whole list for every flagged row, so the cost grows with the
                // number of rows times the number of flagged rows.
                List<InfoFinaDfinSecAuxiliarEspelho> ifEspelhoValidados = ifEspelho.FindAll(
                delegate(InfoFinaDfinSecAuxiliarEspelho i)
                {
                    // A code with no '.' after its first character is never taken as a
                    // sub-account, unless it is literally "-1".
                    if (i.CodigoConta.LastIndexOf('.') > 0)
                    {
                        return i.CodigoConta.Substring(0, i.CodigoConta.LastIndexOf('.')) == ifEspelhoUnit.CodigoConta;
                    }
                    else
                    {
                        return i.CodigoConta == "-1";
                    }
                }
                );

                if (ifEspelhoValidados.Count > 0)
                {
                    decimal coluna1 = 0;
                    string conta = string.Empty;
                    // contafixa becomes true when any sub-account has IndicadorContaFixa set. It
                    // is computed only in the first column's pass and reused for all twelve
                    // columns.
                    bool contafixa = false;

                    foreach (InfoFinaDfinSecAuxiliarEspelho ifValidados in ifEspelhoValidados)
                    {
                        // An empty sub-account value is written back as "0" in the bound list
                        // before it is summed.
                        if (string.IsNullOrEmpty(ifValidados.ValorColuna1))
                        {
                            ifValidados.ValorColuna1 = "0";
                        }
                        // Read under the current culture, so a grouped value such as "1.500" adds
                        // 1500 where '.' groups digits.
                        coluna1 += Convert.ToDecimal(ifValidados.ValorColuna1);

                        // conta keeps the first sub-account's code. Cutting its last segment gives
                        // back the parent code, which is how the parent row is found again.
                        if (string.IsNullOrEmpty(conta))
                        {
                            conta = ifValidados.CodigoConta;
                        }
                        if (!contafixa)
                        {
                            contafixa = ifValidados.IndicadorContaFixa;
                        }
                    }

                    // Finds the first list item whose code equals the children's common prefix.
                    // That is the flagged row itself, unless an earlier row has the same code.
                    InfoFinaDfinSecAuxiliarEspelho infoFinPai = ifEspelho.Find(
                    delegate(InfoFinaDfinSecAuxiliarEspelho i)
                    {
                        return conta.Substring(0, conta.LastIndexOf('.')) == i.CodigoConta;
                    }
                    );

                    if (infoFinPai != null)
                    {
                        // A parent is compared only when its sub-accounts sum to non-zero or
                        // include one with IndicadorContaFixa set. All-zero sub-accounts of the
                        // other kind never raise a message. The message row is the parent's index.
                        if (coluna1 != 0 || contafixa)
                        {
                            // The parent's value is parsed without the empty-to-"0" step.
                            // VerificarQuadroPreenchido has already normalised every value in this
                            // same validation run.
                            if (Convert.ToDecimal(infoFinPai.ValorColuna1) != coluna1)
                            {
                                // The message names the parent code, rebuilt from the first
                                // child's code, and the column header, with its line breaks
                                // flattened.
                                dtMensagens.Rows.Add(indice, "ValorColuna1", "Valor da conta " + conta.Substring(0, conta.LastIndexOf('.')) + " na coluna '" + dgvEditavel.Columns["ValorColuna1"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "' é diferente do somatório do seu subnível");
                            }
                        }
                    }

                    decimal coluna2 = 0;
                    // conta is reset for each column, although every pass finds the same first
                    // child and so the same parent.
                    conta = string.Empty;
                    foreach (InfoFinaDfinSecAuxiliarEspelho ifValidados in ifEspelhoValidados)
                    {
                        if (string.IsNullOrEmpty(ifValidados.ValorColuna2))
                        {
                            ifValidados.ValorColuna2 = "0";
                        }
                        coluna2 += Convert.ToDecimal(ifValidados.ValorColuna2);

                        if (string.IsNullOrEmpty(conta))
                        {
                            conta = ifValidados.CodigoConta;
                        }
                    }
                    infoFinPai = ifEspelho.Find(
                    delegate(InfoFinaDfinSecAuxiliarEspelho i)
                    {
                        return conta.Substring(0, conta.LastIndexOf('.')) == i.CodigoConta;
                    }
                    );
                    if (infoFinPai != null)
                    {
                        // contafixa still holds the value worked out in the ValorColuna1 pass. The
                        // children and their flags do not change between columns.
                        if (coluna2 != 0 || contafixa)
                        {
                            if (Convert.ToDecimal(infoFinPai.ValorColuna2) != coluna2)
                            {
                                dtMensagens.Rows.Add(indice, "ValorColuna2", "Valor da conta " + conta.Substring(0, conta.LastIndexOf('.')) + " na coluna '" + dgvEditavel.Columns["ValorColuna2"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "' é diferente do somatório do seu subnível");
                            }
                        }
                    }

                    decimal coluna3 = 0;
                    // ValorColuna3 to ValorColuna12 repeat this pattern. Only the property and
                    // header names differ.
                    conta = string.Empty;
                    foreach (InfoFinaDfinSecAuxiliarEspelho ifValidados in ifEspelhoValidados)
                    {
                        if (string.IsNullOrEmpty(ifValidados.ValorColuna3))
                        {
                            ifValidados.ValorColuna3 = "0";
                        }
                        coluna3 += Convert.ToDecimal(ifValidados.ValorColuna3);

                        if (string.IsNullOrEmpty(conta))
                        {
                            conta = ifValidados.CodigoConta;
                        }
                    }
                    infoFinPai = ifEspelho.Find(
                    delegate(InfoFinaDfinSecAuxiliarEspelho i)
                    {
                        return conta.Substring(0, conta.LastIndexOf('.')) == i.CodigoConta;
                    }
                    );
                    if (infoFinPai != null)
                    {
                        if (coluna3 != 0 || contafixa)
                        {
                            if (Convert.ToDecimal(infoFinPai.ValorColuna3) != coluna3)
                            {
                                dtMensagens.Rows.Add(indice, "ValorColuna3", "Valor da conta " + conta.Substring(0, conta.LastIndexOf('.')) + " na coluna '" + dgvEditavel.Columns["ValorColuna3"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "' é diferente do somatório do seu subnível");
                            }
                        }
                    }

                    decimal coluna4 = 0;
                    conta = string.Empty;
                    foreach (InfoFinaDfinSecAuxiliarEspelho ifValidados in ifEspelhoValidados)
                    {
                        if (string.IsNullOrEmpty(ifValidados.ValorColuna4))
                        {
                            ifValidados.ValorColuna4 = "0";
                        }
                        coluna4 += Convert.ToDecimal(ifValidados.ValorColuna4);

                        if (string.IsNullOrEmpty(conta))
                        {
                            conta = ifValidados.CodigoConta;
                        }
                    }
                    infoFinPai = ifEspelho.Find(
                    delegate(InfoFinaDfinSecAuxiliarEspelho i)
                    {
                        return conta.Substring(0, conta.LastIndexOf('.')) == i.CodigoConta;
                    }
                    );
                    if (infoFinPai != null)
                    {
                        if (coluna4 != 0 || contafixa)
                        {
                            if (Convert.ToDecimal(infoFinPai.ValorColuna4) != coluna4)
                            {
                                dtMensagens.Rows.Add(indice, "ValorColuna4", "Valor da conta " + conta.Substring(0, conta.LastIndexOf('.')) + " na coluna '" + dgvEditavel.Columns["ValorColuna4"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "' é diferente do somatório do seu subnível");
                            }
                        }
                    }

                    decimal coluna5 = 0;
                    conta = string.Empty;
                    foreach (InfoFinaDfinSecAuxiliarEspelho ifValidados in ifEspelhoValidados)
                    {
                        if (string.IsNullOrEmpty(ifValidados.ValorColuna5))
                        {
                            ifValidados.ValorColuna5 = "0";
                        }
                        coluna5 += Convert.ToDecimal(ifValidados.ValorColuna5);

                        if (string.IsNullOrEmpty(conta))
                        {
                            conta = ifValidados.CodigoConta;
                        }
                    }
                    infoFinPai = ifEspelho.Find(
                    delegate(InfoFinaDfinSecAuxiliarEspelho i)
                    {
                        return conta.Substring(0, conta.LastIndexOf('.')) == i.CodigoConta;
                    }
                    );
                    if (infoFinPai != null)
                    {
                        if (coluna5 != 0 || contafixa)
                        {
                            if (Convert.ToDecimal(infoFinPai.ValorColuna5) != coluna5)
                            {
                                dtMensagens.Rows.Add(indice, "ValorColuna5", "Valor da conta " + conta.Substring(0, conta.LastIndexOf('.')) + " na coluna '" + dgvEditavel.Columns["ValorColuna5"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "' é diferente do somatório do seu subnível");
                            }
                        }
                    }

                    decimal coluna6 = 0;
                    conta = string.Empty;
                    foreach (InfoFinaDfinSecAuxiliarEspelho ifValidados in ifEspelhoValidados)
                    {
                        if (string.IsNullOrEmpty(ifValidados.ValorColuna6))
                        {
                            ifValidados.ValorColuna6 = "0";
                        }
                        coluna6 += Convert.ToDecimal(ifValidados.ValorColuna6);

                        if (string.IsNullOrEmpty(conta))
                        {
                            conta = ifValidados.CodigoConta;
                        }
                    }
                    infoFinPai = ifEspelho.Find(
                    delegate(InfoFinaDfinSecAuxiliarEspelho i)
                    {
                        return conta.Substring(0, conta.LastIndexOf('.')) == i.CodigoConta;
                    }
                    );
                    if (infoFinPai != null)
                    {
                        if (coluna6 != 0 || contafixa)
                        {
                            if (Convert.ToDecimal(infoFinPai.ValorColuna6) != coluna6)
                            {
                                dtMensagens.Rows.Add(indice, "ValorColuna6", "Valor da conta " + conta.Substring(0, conta.LastIndexOf('.')) + " na coluna '" + dgvEditavel.Columns["ValorColuna6"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "' é diferente do somatório do seu subnível");
                            }
                        }
                    }

                    decimal coluna7 = 0;
                    conta = string.Empty;
                    foreach (InfoFinaDfinSecAuxiliarEspelho ifValidados in ifEspelhoValidados)
                    {
                        if (string.IsNullOrEmpty(ifValidados.ValorColuna7))
                        {
                            ifValidados.ValorColuna7 = "0";
                        }
                        coluna7 += Convert.ToDecimal(ifValidados.ValorColuna7);

                        if (string.IsNullOrEmpty(conta))
                        {
                            conta = ifValidados.CodigoConta;
                        }
                    }
                    infoFinPai = ifEspelho.Find(
                    delegate(InfoFinaDfinSecAuxiliarEspelho i)
                    {
                        return conta.Substring(0, conta.LastIndexOf('.')) == i.CodigoConta;
                    }
                    );
                    if (infoFinPai != null)
                    {
                        if (coluna7 != 0 || contafixa)
                        {
                            if (Convert.ToDecimal(infoFinPai.ValorColuna7) != coluna7)
                            {
                                dtMensagens.Rows.Add(indice, "ValorColuna7", "Valor da conta " + conta.Substring(0, conta.LastIndexOf('.')) + " na coluna '" + dgvEditavel.Columns["ValorColuna7"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "' é diferente do somatório do seu subnível");
                            }
                        }
                    }

                    decimal coluna8 = 0;
                    conta = string.Empty;
                    foreach (InfoFinaDfinSecAuxiliarEspelho ifValidados in ifEspelhoValidados)
                    {
                        if (string.IsNullOrEmpty(ifValidados.ValorColuna8))
                        {
                            ifValidados.ValorColuna8 = "0";
                        }
                        coluna8 += Convert.ToDecimal(ifValidados.ValorColuna8);

                        if (string.IsNullOrEmpty(conta))
                        {
                            conta = ifValidados.CodigoConta;
                        }
                    }
                    infoFinPai = ifEspelho.Find(
                    delegate(InfoFinaDfinSecAuxiliarEspelho i)
                    {
                        return conta.Substring(0, conta.LastIndexOf('.')) == i.CodigoConta;
                    }
                    );
                    if (infoFinPai != null)
                    {
                        if (coluna8 != 0 || contafixa)
                        {
                            if (Convert.ToDecimal(infoFinPai.ValorColuna8) != coluna8)
                            {
                                dtMensagens.Rows.Add(indice, "ValorColuna8", "Valor da conta " + conta.Substring(0, conta.LastIndexOf('.')) + " na coluna '" + dgvEditavel.Columns["ValorColuna8"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "' é diferente do somatório do seu subnível");
                            }
                        }
                    }

                    decimal coluna9 = 0;
                    conta = string.Empty;
                    foreach (InfoFinaDfinSecAuxiliarEspelho ifValidados in ifEspelhoValidados)
                    {
                        if (string.IsNullOrEmpty(ifValidados.ValorColuna9))
                        {
                            ifValidados.ValorColuna9 = "0";
                        }
                        coluna9 += Convert.ToDecimal(ifValidados.ValorColuna9);

                        if (string.IsNullOrEmpty(conta))
                        {
                            conta = ifValidados.CodigoConta;
                        }
                    }
                    infoFinPai = ifEspelho.Find(
                    delegate(InfoFinaDfinSecAuxiliarEspelho i)
                    {
                        return conta.Substring(0, conta.LastIndexOf('.')) == i.CodigoConta;
                    }
                    );
                    if (infoFinPai != null)
                    {
                        if (coluna9 != 0 || contafixa)
                        {
                            if (Convert.ToDecimal(infoFinPai.ValorColuna9) != coluna9)
                            {
                                dtMensagens.Rows.Add(indice, "ValorColuna9", "Valor da conta " + conta.Substring(0, conta.LastIndexOf('.')) + " na coluna '" + dgvEditavel.Columns["ValorColuna9"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "' é diferente do somatório do seu subnível");
                            }
                        }
                    }

                    decimal coluna10 = 0;
                    conta = string.Empty;
                    foreach (InfoFinaDfinSecAuxiliarEspelho ifValidados in ifEspelhoValidados)
                    {
                        if (string.IsNullOrEmpty(ifValidados.ValorColuna10))
                        {
                            ifValidados.ValorColuna10 = "0";
                        }
                        coluna10 += Convert.ToDecimal(ifValidados.ValorColuna10);

                        if (string.IsNullOrEmpty(conta))
                        {
                            conta = ifValidados.CodigoConta;
                        }
                    }
                    infoFinPai = ifEspelho.Find(
                    delegate(InfoFinaDfinSecAuxiliarEspelho i)
                    {
                        return conta.Substring(0, conta.LastIndexOf('.')) == i.CodigoConta;
                    }
                    );
                    if (infoFinPai != null)
                    {
                        if (coluna10 != 0 || contafixa)
                        {
                            if (Convert.ToDecimal(infoFinPai.ValorColuna10) != coluna10)
                            {
                                dtMensagens.Rows.Add(indice, "ValorColuna10", "Valor da conta " + conta.Substring(0, conta.LastIndexOf('.')) + " na coluna '" + dgvEditavel.Columns["ValorColuna10"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "' é diferente do somatório do seu subnível");
                            }
                        }
                    }

                    decimal coluna11 = 0;
                    conta = string.Empty;
                    foreach (InfoFinaDfinSecAuxiliarEspelho ifValidados in ifEspelhoValidados)
                    {
                        if (string.IsNullOrEmpty(ifValidados.ValorColuna11))
                        {
                            ifValidados.ValorColuna11 = "0";
                        }
                        coluna11 += Convert.ToDecimal(ifValidados.ValorColuna11);

                        if (string.IsNullOrEmpty(conta))
                        {
                            conta = ifValidados.CodigoConta;
                        }
                    }
                    infoFinPai = ifEspelho.Find(
                    delegate(InfoFinaDfinSecAuxiliarEspelho i)
                    {
                        return conta.Substring(0, conta.LastIndexOf('.')) == i.CodigoConta;
                    }
                    );
                    if (infoFinPai != null)
                    {
                        if (coluna11 != 0 || contafixa)
                        {
                            if (Convert.ToDecimal(infoFinPai.ValorColuna11) != coluna11)
                            {
                                dtMensagens.Rows.Add(indice, "ValorColuna11", "Valor da conta " + conta.Substring(0, conta.LastIndexOf('.')) + " na coluna '" + dgvEditavel.Columns["ValorColuna11"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "' é diferente do somatório do seu subnível");
                            }
                        }
                    }

                    decimal coluna12 = 0;
                    conta = string.Empty;
                    foreach (InfoFinaDfinSecAuxiliarEspelho ifValidados in ifEspelhoValidados)
                    {
                        if (string.IsNullOrEmpty(ifValidados.ValorColuna12))
                        {
                            ifValidados.ValorColuna12 = "0";
                        }
                        coluna12 += Convert.ToDecimal(ifValidados.ValorColuna12);

                        if (string.IsNullOrEmpty(conta))
                        {
                            conta = ifValidados.CodigoConta;
                        }
                    }
                    infoFinPai = ifEspelho.Find(
                    delegate(InfoFinaDfinSecAuxiliarEspelho i)
                    {
                        return conta.Substring(0, conta.LastIndexOf('.')) == i.CodigoConta;
                    }
                    );
                    if (infoFinPai != null)
                    {
                        // Last column of the flagged row. The outer loop then moves on to the next
                        // list item.
                        if (coluna12 != 0 || contafixa)
                        {
                            if (Convert.ToDecimal(infoFinPai.ValorColuna12) != coluna12)
                            {
                                dtMensagens.Rows.Add(indice, "ValorColuna12", "Valor da conta " + conta.Substring(0, conta.LastIndexOf('.')) + " na coluna '" + dgvEditavel.Columns["ValorColuna12"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "' é diferente do somatório do seu subnível");
                            }
                        }
                    }
                }
            }
        }

        #region Dispose

        /// <summary>
        /// Disposes the components container when it exists, then lets the base class dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. pnlGrid fills the top with the editable grid, while gbxBotoes and
        /// gbxInconsistencias dock at the bottom, with the messages lowest. Every grid event this
        /// control handles is wired here, and Load is wired to GridViewEditavelSecuritizadora_Load.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle estiloCabecalhoColunas = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloCelulas = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloCabecalhoLinhas = new DataGridViewCellStyle();
            this.gbxInconsistencias = new GroupBox();
            this.dgvMensagens = new DataGridView();
            this.gbxBotoes = new GroupBox();
            this.btnValidar = new Button();
            this.btnContrairExpandir = new Button();
            this.pnlGrid = new Panel();
            this.gbxGrid = new GroupBox();
            this.dgvEditavel = new DataGridView();
            ((ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.gbxInconsistencias.SuspendLayout();
            ((ISupportInitialize)(this.dgvMensagens)).BeginInit();
            this.gbxBotoes.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.gbxGrid.SuspendLayout();
            ((ISupportInitialize)(this.dgvEditavel)).BeginInit();
            this.SuspendLayout();

            this.gbxInconsistencias.Controls.Add(this.dgvMensagens);
            this.gbxInconsistencias.Dock = DockStyle.Bottom;
            this.gbxInconsistencias.Location = new System.Drawing.Point(0, 317);
            this.gbxInconsistencias.Name = "gbxInconsistencias";
            this.gbxInconsistencias.Size = new System.Drawing.Size(650, 126);
            this.gbxInconsistencias.TabIndex = 13;
            this.gbxInconsistencias.TabStop = false;
            this.gbxInconsistencias.Tag = "INCONSISTENCIAS";
            this.gbxInconsistencias.Text = "Inconsistências";

            this.dgvMensagens.AllowUserToAddRows = false;
            this.dgvMensagens.AllowUserToDeleteRows = false;
            this.dgvMensagens.AllowUserToResizeRows = false;
            this.dgvMensagens.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvMensagens.BorderStyle = BorderStyle.None;
            this.dgvMensagens.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMensagens.ColumnHeadersVisible = false;
            this.dgvMensagens.Dock = DockStyle.Fill;
            this.dgvMensagens.Location = new System.Drawing.Point(3, 16);
            this.dgvMensagens.MultiSelect = false;
            this.dgvMensagens.Name = "dgvMensagens";
            this.dgvMensagens.ReadOnly = true;
            this.dgvMensagens.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvMensagens.Size = new System.Drawing.Size(644, 107);
            this.dgvMensagens.TabIndex = 14;
            this.dgvMensagens.Visible = false;
            this.dgvMensagens.CellClick += new DataGridViewCellEventHandler(this.dgvMensagens_CellClick);

            this.gbxBotoes.Controls.Add(this.btnValidar);
            this.gbxBotoes.Controls.Add(this.btnContrairExpandir);
            this.gbxBotoes.Dock = DockStyle.Bottom;
            this.gbxBotoes.Location = new System.Drawing.Point(0, 274);
            this.gbxBotoes.Name = "gbxBotoes";
            this.gbxBotoes.Size = new System.Drawing.Size(650, 43);
            this.gbxBotoes.TabIndex = 18;
            this.gbxBotoes.TabStop = false;

            this.btnValidar.BackColor = System.Drawing.Color.Transparent;
            this.btnValidar.FlatAppearance.BorderSize = 0;
            this.btnValidar.FlatStyle = FlatStyle.Flat;
            this.btnValidar.Image = Properties.Resources.Validar;
            this.btnValidar.Location = new System.Drawing.Point(37, 9);
            this.btnValidar.Name = "btnValidar";
            this.btnValidar.Size = new System.Drawing.Size(25, 25);
            this.btnValidar.TabIndex = 15;
            this.btnValidar.UseVisualStyleBackColor = false;
            this.btnValidar.Click += new EventHandler(this.btnValidar_Click);

            this.btnContrairExpandir.BackColor = System.Drawing.Color.Transparent;
            this.btnContrairExpandir.FlatAppearance.BorderSize = 0;
            this.btnContrairExpandir.FlatStyle = FlatStyle.Flat;
            this.btnContrairExpandir.Image = Properties.Resources.Contrair;
            this.btnContrairExpandir.Location = new System.Drawing.Point(6, 10);
            this.btnContrairExpandir.Name = "btnContrairExpandir";
            this.btnContrairExpandir.Size = new System.Drawing.Size(25, 25);
            this.btnContrairExpandir.TabIndex = 16;
            this.btnContrairExpandir.UseVisualStyleBackColor = false;
            this.btnContrairExpandir.Click += new EventHandler(this.btnContrair_Click);

            this.pnlGrid.Controls.Add(this.gbxGrid);
            this.pnlGrid.Dock = DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(0, 0);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(650, 274);
            this.pnlGrid.TabIndex = 19;

            this.gbxGrid.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.gbxGrid.Controls.Add(this.dgvEditavel);
            this.gbxGrid.Dock = DockStyle.Fill;
            this.gbxGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxGrid.Location = new System.Drawing.Point(0, 0);
            this.gbxGrid.Name = "gbxGrid";
            this.gbxGrid.Size = new System.Drawing.Size(650, 274);
            this.gbxGrid.TabIndex = 15;
            this.gbxGrid.TabStop = false;
            this.gbxGrid.Text = "(Reais Mil)";

            this.dgvEditavel.AllowUserToAddRows = false;
            this.dgvEditavel.AllowUserToDeleteRows = false;
            this.dgvEditavel.AllowUserToResizeRows = false;
            this.dgvEditavel.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvEditavel.BorderStyle = BorderStyle.None;
            estiloCabecalhoColunas.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCabecalhoColunas.BackColor = System.Drawing.SystemColors.Control;
            estiloCabecalhoColunas.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            estiloCabecalhoColunas.ForeColor = System.Drawing.SystemColors.WindowText;
            estiloCabecalhoColunas.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            estiloCabecalhoColunas.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            estiloCabecalhoColunas.WrapMode = DataGridViewTriState.True;
            this.dgvEditavel.ColumnHeadersDefaultCellStyle = estiloCabecalhoColunas;
            this.dgvEditavel.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            estiloCelulas.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCelulas.BackColor = System.Drawing.SystemColors.Window;
            estiloCelulas.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            estiloCelulas.ForeColor = System.Drawing.SystemColors.ControlText;
            estiloCelulas.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            estiloCelulas.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            estiloCelulas.WrapMode = DataGridViewTriState.False;
            this.dgvEditavel.DefaultCellStyle = estiloCelulas;
            this.dgvEditavel.Dock = DockStyle.Fill;
            this.dgvEditavel.Location = new System.Drawing.Point(3, 18);
            this.dgvEditavel.MultiSelect = false;
            this.dgvEditavel.Name = "dgvEditavel";
            estiloCabecalhoLinhas.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCabecalhoLinhas.BackColor = System.Drawing.SystemColors.Control;
            estiloCabecalhoLinhas.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            estiloCabecalhoLinhas.ForeColor = System.Drawing.SystemColors.WindowText;
            estiloCabecalhoLinhas.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            estiloCabecalhoLinhas.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            estiloCabecalhoLinhas.WrapMode = DataGridViewTriState.True;
            this.dgvEditavel.RowHeadersDefaultCellStyle = estiloCabecalhoLinhas;
            this.dgvEditavel.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgvEditavel.Size = new System.Drawing.Size(644, 253);
            this.dgvEditavel.TabIndex = 13;
            this.dgvEditavel.CellLeave += new DataGridViewCellEventHandler(this.dgvEditavel_CellLeave);
            this.dgvEditavel.CellValueChanged += new DataGridViewCellEventHandler(this.dgvEditavel_CellValueChanged);
            this.dgvEditavel.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dgvEditavel_RowPostPaint);
            this.dgvEditavel.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgvEditavel_CellFormatting);
            this.dgvEditavel.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dgvEditavel_RowsAdded);
            this.dgvEditavel.CellClick += new DataGridViewCellEventHandler(this.dgvEditavel_CellClick);
            this.dgvEditavel.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dgvEditavel_EditingControlShowing);
            this.dgvEditavel.DataError += new DataGridViewDataErrorEventHandler(this.dgvEditavel_DataError);
            this.dgvEditavel.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.dgvEditavel_RowsRemoved);
            this.dgvEditavel.SelectionChanged += new EventHandler(this.dgvEditavel_SelectionChanged);
            this.dgvEditavel.RowStateChanged += new DataGridViewRowStateChangedEventHandler(this.dgvEditavel_RowStateChanged);

            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.gbxBotoes);
            this.Controls.Add(this.gbxInconsistencias);
            this.Name = "GridViewEditavelSecuritizadora";
            this.Size = new System.Drawing.Size(650, 443);
            this.Load += new EventHandler(this.GridViewEditavelSecuritizadora_Load);
            ((ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.gbxInconsistencias.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvMensagens)).EndInit();
            this.gbxBotoes.ResumeLayout(false);
            this.pnlGrid.ResumeLayout(false);
            this.gbxGrid.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvEditavel)).EndInit();
            this.ResumeLayout(false);
        }

        private void ExportarExcel()
        {
        }

        /// <summary>
        /// Labels codes 1 and 2 for messages; any other number is returned as text.
        /// </summary>
        private string RetornarContaAtivoPassivo(int cod)
        {
            // Only codes 1 and 2 get a label. Zero and negative codes come back as plain numbers.
            if (cod == 1)
            {
                return "1 - Ativo Total";
            }
            else if (cod == 2)
            {
                return "2 - Passivo Total";
            }
            else
            {
                return cod.ToString();
            }
        }

        /// <summary>
        /// Null or empty input is returned unchanged. Any other text must be a whole number, or
        /// Convert.ToInt32 throws.
        /// </summary>
        private string RetornarContaAtivoPassivo(string cod)
        {
            if (!string.IsNullOrEmpty(cod))
            {
                return RetornarContaAtivoPassivo(Convert.ToInt32(cod));
            }
            else
            {
                return cod;
            }
        }


        /// <summary>
        /// Runs the formulas configured for the CodigoTipoEmpresa, CodigoTipoDocumento,
        /// CodigoTipoDemonstracaoFinanceira, NumeroVersaoPlanoConta and
        /// CodigoTipoInformacaoFinanceira of the first row. All five must be numeric text,
        /// otherwise Convert.ToInt32 throws. The formula set comes back as one '|'-separated
        /// string, and an empty string means there is nothing to check. Each entry is recognised by
        /// its brackets. "account[terms=result]" compares columns within one account.
        /// "origin=...{p0,p1,p2,p3,p4}destination" compares an account with a record fetched
        /// through the gerenciador. Anything else is read as an arithmetic equation between
        /// accounts.
        /// </summary>
        private void ValidarPorFormula(List<InfoFinaDfinSecAuxiliarEspelho> ifEspelho)
        {
            // An empty list skips formula validation entirely, including the formula lookup.
            if (ifEspelho.Count > 0)
            {
                // One manager serves both the formula lookup and the destination lookups of the
                // brace form.
                InfoFinaDfinSecAuxiliarGerenciador infoFinDFinGerenciador = new InfoFinaDfinSecAuxiliarGerenciador();
                // All five codes come from the first row only. The other rows' codes are not
                // consulted.
                string formulasTexto = infoFinDFinGerenciador.ObterFormulas(Convert.ToInt32(ifEspelho[0].CodigoTipoEmpresa), Convert.ToInt32(ifEspelho[0].CodigoTipoDocumento), Convert.ToInt32(ifEspelho[0].CodigoTipoDemonstracaoFinanceira), Convert.ToInt32(ifEspelho[0].NumeroVersaoPlanoConta), Convert.ToInt32(ifEspelho[0].CodigoTipoInformacaoFinanceira));
                if (formulasTexto != string.Empty)
                {
                    DataTable dt = new DataTable();
                    dt.Columns.Add("Formula");

                    // The split keeps every entry, including empty ones produced by consecutive or
                    // trailing separators. An empty entry matches none of the three forms and
                    // produces no message.
                    string[] unitarios = formulasTexto.Split(new char[] { '|' });
                    for (int index = 0; index < unitarios.Length; index++)
                    {
                        if (!dt.Equals(unitarios[index].Trim()))
                        {
                            // Entries are stored untrimmed. The tests below look for the brackets
                            // anywhere in the text.
                            dt.Rows.Add(unitarios[index]);
                        }
                    }

                    // Entries are tested in order: bracket form first, then brace form, then
                    // arithmetic. An entry containing both '[' and ']' never reaches the other two
                    // tests.
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Bracket form. The text before '[' is the account code. The text inside,
                        // with ']' removed, is handed to CalcularSomaColunas, for example
                        // "C1+C2=C3".
                        if (dr.ItemArray[0].ToString().ToUpper().Contains("[") && dr.ItemArray[0].ToString().ToUpper().Contains("]"))
                        {
                            string[] formulaInni = dr.ItemArray[0].ToString().Split(new char[] { '[' });
                            if (formulaInni.Length < 2)
                            {
                                // A malformed entry ends the whole formula loop, so no later
                                // formula is checked in this run.
                                break;
                            }
                            // The account code is the text before '[', used exactly as written. A
                            // space before the bracket, as in "1.01 [C1=C2]", therefore matches no
                            // account.
                            string conta = formulaInni[0];
                            InfoFinaDfinSecAuxiliarEspelho infoFinDFinEspelho = ifEspelho.Find(
                                delegate(InfoFinaDfinSecAuxiliarEspelho i)
                                {
                                    return i.CodigoConta == conta;
                                }
                                );

                            // Only ']' is removed. For "1.01[C1+C2=C3]", the split on '[' gives
                            // "1.01" and "C1+C2=C3]", so the body becomes "C1+C2=C3".
                            string soma = formulaInni[1].Replace("]", "");

                            // An account code that is not in the bound list makes
                            // CalcularSomaColunas return false. The null check below then drops
                            // that case, so a missing account raises no message.
                            if (!CalcularSomaColunas(infoFinDFinEspelho, soma))
                            {
                                if (infoFinDFinEspelho != null)
                                {
                                    int rowIndexDgvEditavel = 0;
                                    int colIndexDgvEditavel = 0;

                                    // Finds the grid row holding the same code. If no row matches,
                                    // the message points at row 0.
                                    for (int index = 0; index < dgvEditavel.Rows.Count; index++)
                                    {
                                        // Compares against the account code cell, which the
                                        // formatting handler may have blanked for some rows.
                                        if (dgvEditavel.Rows[index].Cells["CodigoConta"].Value.ToString() == infoFinDFinEspelho.CodigoConta)
                                        {
                                            rowIndexDgvEditavel = index;
                                            break;
                                        }
                                    }

                                    // Points the message at the visible column whose name
                                    // CalcularSomaColunas left in colResultado. When that column
                                    // is hidden or absent, the index stays 0.
                                    for (int index = 0; index < dgvEditavel.Columns.Count; index++)
                                    {
                                        if (dgvEditavel.Columns[index].Visible && dgvEditavel.Columns[index].Name == colResultado)
                                        {
                                            colIndexDgvEditavel = index;
                                            break;
                                        }
                                    }

                                    // When the result column was not found visible, the header
                                    // shown is column 0's. nomesCollumn lists the summed headers
                                    // separated by ", ".
                                    dtMensagens.Rows.Add(rowIndexDgvEditavel, colIndexDgvEditavel, "A soma das colunas (" + nomesCollumn + ") da conta " + infoFinDFinEspelho.CodigoConta + " é diferente do valor da coluna " + dgvEditavel.Columns[colIndexDgvEditavel].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                }
                            }

                            // Clears the header list gathered by CalcularSomaColunas, so the next
                            // bracket formula's message starts empty.
                            nomesCollumn = string.Empty;
                        }
                        else if (dr.ItemArray[0].ToString().ToUpper().Contains("{") && dr.ItemArray[0].ToString().ToUpper().Contains("}"))
                        {
                            //2=2501{14,3,3,TrimestreAtual,.38}
                            string[] formulaInni = dr.ItemArray[0].ToString().Split(new char[] { '{' });
                            if (formulaInni.Length < 2)
                            {
                                // As with the bracket form, a malformed entry stops all the
                                // formulas that follow it in this run.
                                break;
                            }

                            // Only the text before '=' is used, as the origin account code.
                            // Whatever lies between '=' and '{' is ignored.
                            string[] formulaInni2 = formulaInni[0].Split(new char[] { '=' });
                            if (formulaInni2.Length < 2)
                            {
                                break;
                            }
                            // For "a=b{p0,p1,p2,p3,p4}d", the origin is "a", and "b" is dropped by
                            // the split below.
                            string contaOrigem = formulaInni2[0];
                            InfoFinaDfinSecAuxiliarEspelho infoFinDFinEspelho = ifEspelho.Find(
                                delegate(InfoFinaDfinSecAuxiliarEspelho i)
                                {
                                    return i.CodigoConta == contaOrigem;
                                }
                                );

                            // The part after '{' is split on '}'. The text inside the braces gives
                            // the parameters, and the text after '}' is the destination account
                            // code passed to the lookup and shown in messages.
                            formulaInni2 = formulaInni[1].Split(new char[] { '}' });
                            if (formulaInni2.Length < 2)
                            {
                                break;
                            }
                            // An entry that ends in '}' leaves the destination code empty, and
                            // that empty code is passed to the lookup as is.
                            string contaDestino = formulaInni2[1];

                            string[] parametros = formulaInni2[0].Split(new char[] { ',' });
                            // At least five comma-separated parameters are required. They reach
                            // Selecionar in the order 0, 1, 2, 4, 3, after the origin row's
                            // document number and period.
                            if (parametros.Length < 5)
                            {
                                break;
                            }
                            InfoFinaDfinSecAuxiliarEspelho infoFinDFinEspelhoDestino = null;
                            InfoFinaDfinSecAuxiliar infoFinDFin = null;

                            bool flag = true;
                            // Each grid row carrying the origin code is checked, and the lookup is
                            // repeated for each such row.
                            for (int index = 0; index < dgvEditavel.Rows.Count; index++)
                            {
                                if (dgvEditavel.Rows[index].Cells["CodigoConta"].Value.ToString() == contaOrigem)
                                {
                                    // The lookup runs once for each grid row whose code equals the
                                    // origin code. Reading infoFinDFinEspelho here relies on that
                                    // code having been found in the same bound list that fills the
                                    // grid.
                                    infoFinDFin = infoFinDFinGerenciador.Selecionar(infoFinDFinEspelho.NumeroSequencialDocumento, infoFinDFinEspelho.NumeroIdentificacaoPeriodo, parametros[0], parametros[1], parametros[2], parametros[4], parametros[3], contaDestino);
                                    // A null lookup result becomes a null mirror, which leads to
                                    // the zero-check branch below.
                                    infoFinDFinEspelhoDestino = ConverterEntidade(infoFinDFin);

                                    // Only visible value columns are compared. Hidden ones are
                                    // skipped even when they hold values.
                                    if (dgvEditavel.Columns["ValorColuna1"].Visible)
                                    {
                                        // When the lookup returns nothing, the origin value must
                                        // be zero. Otherwise both values must be equal. Messages
                                        // of this form carry the column name rather than its
                                        // index, and the message click handler resolves names
                                        // separately.
                                        if (infoFinDFinEspelhoDestino == null)
                                        {
                                            // Reads the cell's underlying value, which is the
                                            // bound string, not the formatted display text.
                                            if (Convert.ToDecimal(dgvEditavel.Rows[index].Cells["ValorColuna1"].Value.ToString()) != 0)
                                            {
                                                // RetornarContaAtivoPassivo turns the codes "1" and
                                                // "2" into labelled text for the message. Other
                                                // whole numbers are shown as they are.
                                                dtMensagens.Rows.Add(index, "ValorColuna1", "O valor da coluna " + dgvEditavel.Columns["ValorColuna1"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(infoFinDFinEspelho.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(contaDestino));
                                            }
                                        }
                                        else if (Convert.ToDecimal(infoFinDFinEspelhoDestino.ValorColuna1) != Convert.ToDecimal(dgvEditavel.Rows[index].Cells["ValorColuna1"].Value.ToString()))
                                        {
                                            dtMensagens.Rows.Add(index, "ValorColuna1", "O valor da coluna " + dgvEditavel.Columns["ValorColuna1"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(infoFinDFinEspelho.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(contaDestino));
                                        }
                                    }

                                    if (dgvEditavel.Columns["ValorColuna2"].Visible)
                                    {
                                        if (infoFinDFinEspelhoDestino == null)
                                        {
                                            if (Convert.ToDecimal(dgvEditavel.Rows[index].Cells["ValorColuna2"].Value.ToString()) != 0)
                                            {
                                                dtMensagens.Rows.Add(index, "ValorColuna2", "O valor da coluna " + dgvEditavel.Columns["ValorColuna2"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(infoFinDFinEspelho.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(contaDestino));
                                            }
                                        }
                                        else if (Convert.ToDecimal(infoFinDFinEspelhoDestino.ValorColuna2) != Convert.ToDecimal(dgvEditavel.Rows[index].Cells["ValorColuna2"].Value.ToString()))
                                        {
                                            dtMensagens.Rows.Add(index, "ValorColuna2", "O valor da coluna " + dgvEditavel.Columns["ValorColuna2"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(infoFinDFinEspelho.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(contaDestino));
                                        }
                                    }

                                    // Each column is compared on its own, so one origin row can
                                    // produce up to twelve messages for one formula.
                                    if (dgvEditavel.Columns["ValorColuna3"].Visible)
                                    {
                                        if (infoFinDFinEspelhoDestino == null)
                                        {
                                            if (Convert.ToDecimal(dgvEditavel.Rows[index].Cells["ValorColuna3"].Value.ToString()) != 0)
                                            {
                                                dtMensagens.Rows.Add(index, "ValorColuna3", "O valor da coluna " + dgvEditavel.Columns["ValorColuna3"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(infoFinDFinEspelho.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(contaDestino));
                                            }
                                        }
                                        else if (Convert.ToDecimal(infoFinDFinEspelhoDestino.ValorColuna3) != Convert.ToDecimal(dgvEditavel.Rows[index].Cells["ValorColuna3"].Value.ToString()))
                                        {
                                            dtMensagens.Rows.Add(index, "ValorColuna3", "O valor da coluna " + dgvEditavel.Columns["ValorColuna3"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(infoFinDFinEspelho.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(contaDestino));
                                        }
                                    }

                                    if (dgvEditavel.Columns["ValorColuna4"].Visible)
                                    {
                                        if (infoFinDFinEspelhoDestino == null)
                                        {
                                            if (Convert.ToDecimal(dgvEditavel.Rows[index].Cells["ValorColuna4"].Value.ToString()) != 0)
                                            {
                                                dtMensagens.Rows.Add(index, "ValorColuna4", "O valor da coluna " + dgvEditavel.Columns["ValorColuna4"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(infoFinDFinEspelho.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(contaDestino));
                                            }
                                        }
                                        else if (Convert.ToDecimal(infoFinDFinEspelhoDestino.ValorColuna4) != Convert.ToDecimal(dgvEditavel.Rows[index].Cells["ValorColuna4"].Value.ToString()))
                                        {
                                            dtMensagens.Rows.Add(index, "ValorColuna4", "O valor da coluna " + dgvEditavel.Columns["ValorColuna4"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(infoFinDFinEspelho.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(contaDestino));
                                        }
                                    }

                                    if (dgvEditavel.Columns["ValorColuna5"].Visible)
                                    {
                                        if (infoFinDFinEspelhoDestino == null)
                                        {
                                            if (Convert.ToDecimal(dgvEditavel.Rows[index].Cells["ValorColuna5"].Value.ToString()) != 0)
                                            {
                                                dtMensagens.Rows.Add(index, "ValorColuna5", "O valor da coluna " + dgvEditavel.Columns["ValorColuna5"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(infoFinDFinEspelho.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(contaDestino));
                                            }
                                        }
                                        else if (Convert.ToDecimal(infoFinDFinEspelhoDestino.ValorColuna5) != Convert.ToDecimal(dgvEditavel.Rows[index].Cells["ValorColuna5"].Value.ToString()))
                                        {
                                            dtMensagens.Rows.Add(index, "ValorColuna5", "O valor da coluna " + dgvEditavel.Columns["ValorColuna5"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(infoFinDFinEspelho.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(contaDestino));
                                        }
                                    }

                                    if (dgvEditavel.Columns["ValorColuna6"].Visible)
                                    {
                                        if (infoFinDFinEspelhoDestino == null)
                                        {
                                            if (Convert.ToDecimal(dgvEditavel.Rows[index].Cells["ValorColuna6"].Value.ToString()) != 0)
                                            {
                                                dtMensagens.Rows.Add(index, "ValorColuna6", "O valor da coluna " + dgvEditavel.Columns["ValorColuna6"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(infoFinDFinEspelho.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(contaDestino));
                                            }
                                        }
                                        else if (Convert.ToDecimal(infoFinDFinEspelhoDestino.ValorColuna6) != Convert.ToDecimal(dgvEditavel.Rows[index].Cells["ValorColuna6"].Value.ToString()))
                                        {
                                            dtMensagens.Rows.Add(index, "ValorColuna6", "O valor da coluna " + dgvEditavel.Columns["ValorColuna6"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(infoFinDFinEspelho.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(contaDestino));
                                        }
                                    }

                                    if (dgvEditavel.Columns["ValorColuna7"].Visible)
                                    {
                                        if (infoFinDFinEspelhoDestino == null)
                                        {
                                            if (Convert.ToDecimal(dgvEditavel.Rows[index].Cells["ValorColuna7"].Value.ToString()) != 0)
                                            {
                                                dtMensagens.Rows.Add(index, "ValorColuna7", "O valor da coluna " + dgvEditavel.Columns["ValorColuna7"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(infoFinDFinEspelho.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(contaDestino));
                                            }
                                        }
                                        else if (Convert.ToDecimal(infoFinDFinEspelhoDestino.ValorColuna7) != Convert.ToDecimal(dgvEditavel.Rows[index].Cells["ValorColuna7"].Value.ToString()))
                                        {
                                            dtMensagens.Rows.Add(index, "ValorColuna7", "O valor da coluna " + dgvEditavel.Columns["ValorColuna7"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(infoFinDFinEspelho.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(contaDestino));
                                        }
                                    }

                                    if (dgvEditavel.Columns["ValorColuna8"].Visible)
                                    {
                                        if (infoFinDFinEspelhoDestino == null)
                                        {
                                            if (Convert.ToDecimal(dgvEditavel.Rows[index].Cells["ValorColuna8"].Value.ToString()) != 0)
                                            {
                                                dtMensagens.Rows.Add(index, "ValorColuna8", "O valor da coluna " + dgvEditavel.Columns["ValorColuna8"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(infoFinDFinEspelho.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(contaDestino));
                                            }
                                        }
                                        else if (Convert.ToDecimal(infoFinDFinEspelhoDestino.ValorColuna8) != Convert.ToDecimal(dgvEditavel.Rows[index].Cells["ValorColuna8"].Value.ToString()))
                                        {
                                            dtMensagens.Rows.Add(index, "ValorColuna8", "O valor da coluna " + dgvEditavel.Columns["ValorColuna8"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(infoFinDFinEspelho.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(contaDestino));
                                        }
                                    }

                                    if (dgvEditavel.Columns["ValorColuna9"].Visible)
                                    {
                                        if (infoFinDFinEspelhoDestino == null)
                                        {
                                            if (Convert.ToDecimal(dgvEditavel.Rows[index].Cells["ValorColuna9"].Value.ToString()) != 0)
                                            {
                                                dtMensagens.Rows.Add(index, "ValorColuna9", "O valor da coluna " + dgvEditavel.Columns["ValorColuna9"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(infoFinDFinEspelho.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(contaDestino));
                                            }
                                        }
                                        else if (Convert.ToDecimal(infoFinDFinEspelhoDestino.ValorColuna9) != Convert.ToDecimal(dgvEditavel.Rows[index].Cells["ValorColuna9"].Value.ToString()))
                                        {
                                            dtMensagens.Rows.Add(index, "ValorColuna9", "O valor da coluna " + dgvEditavel.Columns["ValorColuna9"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(infoFinDFinEspelho.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(contaDestino));
                                        }
                                    }

                                    if (dgvEditavel.Columns["ValorColuna10"].Visible)
                                    {
                                        if (infoFinDFinEspelhoDestino == null)
                                        {
                                            if (Convert.ToDecimal(dgvEditavel.Rows[index].Cells["ValorColuna10"].Value.ToString()) != 0)
                                            {
                                                dtMensagens.Rows.Add(index, "ValorColuna10", "O valor da coluna " + dgvEditavel.Columns["ValorColuna10"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(infoFinDFinEspelho.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(contaDestino));
                                            }
                                        }
                                        else if (Convert.ToDecimal(infoFinDFinEspelhoDestino.ValorColuna10) != Convert.ToDecimal(dgvEditavel.Rows[index].Cells["ValorColuna10"].Value.ToString()))
                                        {
                                            dtMensagens.Rows.Add(index, "ValorColuna10", "O valor da coluna " + dgvEditavel.Columns["ValorColuna10"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(infoFinDFinEspelho.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(contaDestino));
                                        }
                                    }

                                    if (dgvEditavel.Columns["ValorColuna11"].Visible)
                                    {
                                        if (infoFinDFinEspelhoDestino == null)
                                        {
                                            if (Convert.ToDecimal(dgvEditavel.Rows[index].Cells["ValorColuna11"].Value.ToString()) != 0)
                                            {
                                                dtMensagens.Rows.Add(index, "ValorColuna11", "O valor da coluna " + dgvEditavel.Columns["ValorColuna11"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(infoFinDFinEspelho.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(contaDestino));
                                            }
                                        }
                                        else if (Convert.ToDecimal(infoFinDFinEspelhoDestino.ValorColuna11) != Convert.ToDecimal(dgvEditavel.Rows[index].Cells["ValorColuna11"].Value.ToString()))
                                        {
                                            dtMensagens.Rows.Add(index, "ValorColuna11", "O valor da coluna " + dgvEditavel.Columns["ValorColuna11"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(infoFinDFinEspelho.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(contaDestino));
                                        }
                                    }

                                    // Last column. The loop then continues to any further grid row
                                    // with the origin code.
                                    if (dgvEditavel.Columns["ValorColuna12"].Visible)
                                    {
                                        if (infoFinDFinEspelhoDestino == null)
                                        {
                                            if (Convert.ToDecimal(dgvEditavel.Rows[index].Cells["ValorColuna12"].Value.ToString()) != 0)
                                            {
                                                dtMensagens.Rows.Add(index, "ValorColuna12", "O valor da coluna " + dgvEditavel.Columns["ValorColuna12"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(infoFinDFinEspelho.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(contaDestino));
                                            }
                                        }
                                        else if (Convert.ToDecimal(infoFinDFinEspelhoDestino.ValorColuna12) != Convert.ToDecimal(dgvEditavel.Rows[index].Cells["ValorColuna12"].Value.ToString()))
                                        {
                                            dtMensagens.Rows.Add(index, "ValorColuna12", "O valor da coluna " + dgvEditavel.Columns["ValorColuna12"].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + RetornarContaAtivoPassivo(infoFinDFinEspelho.CodigoConta) + " é diferente da conta " + RetornarContaAtivoPassivo(contaDestino));
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Arithmetic form. Spaces are dropped and each operator is fenced with
                            // '|' so it becomes its own token. Example: "1.01 + 1.02 = 1.03" gives
                            // the left side "1.01|+|1.02" and the result account "1.03". An entry
                            // with more or fewer than one '=' is ignored.
                            string form = dr.ItemArray[0].ToString().Replace("+", "|+|").Replace("-", "|-|").Replace("/", "|/|").Replace("*", "|*|").Replace(" ", "");
                            // After the fencing, exactly one '=' must remain. "a=b=c" splits into
                            // three parts and is skipped.
                            string[] dadosFormula = form.Split(new char[] { '=' });

                            string[] formulas = null;
                            decimal valor = 0;
                            string equacao = string.Empty;

                            if (dadosFormula.Length == 2)
                            {
                                InfoFinaDfinSecAuxiliarEspelho iFinanceirasEspelho = ifEspelho.Find(
                                    delegate(InfoFinaDfinSecAuxiliarEspelho i)
                                    {
                                        // The result account is the one whose code equals the
                                        // right side. Without it the equation is skipped for every
                                        // column.
                                        return i.CodigoConta == dadosFormula[dadosFormula.Length - 1];
                                    }
                                    );

                                if (iFinanceirasEspelho != null)
                                {
                                    // Each visible column is tried once. Only the twelve value
                                    // columns have a case; any other visible column falls through
                                    // the switch.
                                    for (int index = 0; index < dgvEditavel.Columns.Count; index++)
                                    {
                                        if (!dgvEditavel.Columns[index].Visible)
                                        {
                                            continue;
                                        }
                                        // Cleared for each column, so tokens from the previous
                                        // column never leak into this equation.
                                        formulas = null;
                                        equacao = string.Empty;
                                        switch (dgvEditavel.Columns[index].Name)
                                        {
                                            case "ValorColuna1":
                                                if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna1))
                                                {
                                                    iFinanceirasEspelho.ValorColuna1 = "0";
                                                }
                                                // The result account's value in this column, parsed
                                                // after empty text has been turned into "0".
                                                valor = Convert.ToDecimal(iFinanceirasEspelho.ValorColuna1);

                                                // Tokens come from the left side, with operators in
                                                // their own slots. For example, "1.01|+|1.02" gives
                                                // "1.01", "+" and "1.02".
                                                formulas = dadosFormula[0].Split(new char[] { '|' });
                                                foreach (string unitario in formulas)
                                                {
                                                    decimal valorLocal = 0;
                                                    try
                                                    {
                                                        // A token in parentheses is a constant, so "(100)"
                                                        // contributes 100. Any other token that
                                                        // Convert.ToDecimal accepts is then looked up as an
                                                        // account code and replaced by that account's value
                                                        // in this column. When no account has that exact
                                                        // code, the parsed number itself is used.
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                        {
                                                            valorLocal = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        }
                                                        else
                                                        {
                                                            // The account lookup runs only after the token
                                                            // parses as a number, so an account code must be
                                                            // text that Convert.ToDecimal accepts under the
                                                            // current culture.
                                                            valorLocal = Convert.ToDecimal(unitario);
                                                            InfoFinaDfinSecAuxiliarEspelho iFineAux = ifEspelho.Find(
                                                                delegate(InfoFinaDfinSecAuxiliarEspelho i)
                                                                {
                                                                    return i.CodigoConta == unitario;
                                                                }
                                                            );
                                                            if (iFineAux != null)
                                                            {
                                                                if (string.IsNullOrEmpty(iFineAux.ValorColuna1))
                                                                {
                                                                    iFineAux.ValorColuna1 = "0";
                                                                }
                                                                // The account's value replaces the parsed token, so
                                                                // the code's own numeric reading is discarded.
                                                                valorLocal = Convert.ToDecimal(iFineAux.ValorColuna1);
                                                            }
                                                        }
                                                        // Written back with the current culture's ToString.
                                                        // CalcularEquacao parses it with the same culture,
                                                        // so the value survives the round trip.
                                                        equacao += valorLocal.ToString() + "|";
                                                    }
                                                    catch (Exception)
                                                    {
                                                        // A token that does not convert, each operator
                                                        // included, is copied into the equation unchanged
                                                        // for CalcularEquacao to interpret.
                                                        equacao += unitario + "|";
                                                    }
                                                }
                                                // Drops the separator left after the last token, so
                                                // the split in CalcularEquacao yields no empty
                                                // trailing token.
                                                if (equacao.Length > 0 && equacao.Substring(equacao.Length - 1, 1) == "|")
                                                {
                                                    equacao = equacao.Substring(0, equacao.Length - 1);
                                                }

                                                // Worked example: accounts 1.01 = 10 and 1.02 = 5
                                                // give the equation "10|+|5". It passes only when
                                                // 1.03 holds 15 in the same column. A message points
                                                // at the result account's row and at this column's
                                                // index.
                                                if (!CalcularEquacao(equacao, valor))
                                                {
                                                    // Defaults to row 0 when no grid row shows the
                                                    // result account's code.
                                                    int rowIndex = 0;
                                                    for (int index2 = 0; index2 < dgvEditavel.Rows.Count; index2++)
                                                    {
                                                        if (dgvEditavel.Rows[index2].Cells["CodigoConta"].Value.ToString() == iFinanceirasEspelho.CodigoConta)
                                                        {
                                                            rowIndex = index2;
                                                            break;
                                                        }
                                                    }

                                                    // The message stores the column index, as the
                                                    // bracket form does. The brace form stores the
                                                    // column name instead.
                                                    dtMensagens.Rows.Add(rowIndex, index, "Resultado incorreto para a fórmula [" + dr.ItemArray[0].ToString() + "] na coluna '" + dgvEditavel.Columns[index].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                                }
                                                break;
                                            // ValorColuna2 to ValorColuna12 repeat the
                                            // ValorColuna1 steps. Each reads its own property on
                                            // the result account and on the accounts found from
                                            // the tokens.
                                            case "ValorColuna2":
                                                if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna2))
                                                {
                                                    iFinanceirasEspelho.ValorColuna2 = "0";
                                                }
                                                valor = Convert.ToDecimal(iFinanceirasEspelho.ValorColuna2);

                                                formulas = dadosFormula[0].Split(new char[] { '|' });
                                                foreach (string unitario in formulas)
                                                {
                                                    decimal valorLocal = 0;
                                                    try
                                                    {
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                        {
                                                            valorLocal = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        }
                                                        else
                                                        {
                                                            valorLocal = Convert.ToDecimal(unitario);
                                                            InfoFinaDfinSecAuxiliarEspelho iFineAux = ifEspelho.Find(
                                                                delegate(InfoFinaDfinSecAuxiliarEspelho i)
                                                                {
                                                                    return i.CodigoConta == unitario;
                                                                }
                                                            );
                                                            if (iFineAux != null)
                                                            {
                                                                if (string.IsNullOrEmpty(iFineAux.ValorColuna2))
                                                                {
                                                                    iFineAux.ValorColuna2 = "0";
                                                                }
                                                                valorLocal = Convert.ToDecimal(iFineAux.ValorColuna2);
                                                            }
                                                        }
                                                        equacao += valorLocal.ToString() + "|";
                                                    }
                                                    catch (Exception)
                                                    {
                                                        equacao += unitario + "|";
                                                    }
                                                }
                                                if (equacao.Length > 0 && equacao.Substring(equacao.Length - 1, 1) == "|")
                                                {
                                                    equacao = equacao.Substring(0, equacao.Length - 1);
                                                }
                                                if (!CalcularEquacao(equacao, valor))
                                                {
                                                    int rowIndex = 0;
                                                    for (int index2 = 0; index2 < dgvEditavel.Rows.Count; index2++)
                                                    {
                                                        if (dgvEditavel.Rows[index2].Cells["CodigoConta"].Value.ToString() == iFinanceirasEspelho.CodigoConta)
                                                        {
                                                            rowIndex = index2;
                                                            break;
                                                        }
                                                    }
                                                    dtMensagens.Rows.Add(rowIndex, index, "Resultado incorreto para a fórmula [" + dr.ItemArray[0].ToString() + "] na coluna '" + dgvEditavel.Columns[index].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                                }
                                                break;
                                            case "ValorColuna3":
                                                if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna3))
                                                {
                                                    iFinanceirasEspelho.ValorColuna3 = "0";
                                                }
                                                valor = Convert.ToDecimal(iFinanceirasEspelho.ValorColuna3);

                                                formulas = dadosFormula[0].Split(new char[] { '|' });
                                                foreach (string unitario in formulas)
                                                {
                                                    decimal valorLocal = 0;
                                                    try
                                                    {
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                        {
                                                            valorLocal = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        }
                                                        else
                                                        {
                                                            valorLocal = Convert.ToDecimal(unitario);
                                                            InfoFinaDfinSecAuxiliarEspelho iFineAux = ifEspelho.Find(
                                                                delegate(InfoFinaDfinSecAuxiliarEspelho i)
                                                                {
                                                                    return i.CodigoConta == unitario;
                                                                }
                                                            );
                                                            if (iFineAux != null)
                                                            {
                                                                if (string.IsNullOrEmpty(iFineAux.ValorColuna3))
                                                                {
                                                                    iFineAux.ValorColuna3 = "0";
                                                                }
                                                                valorLocal = Convert.ToDecimal(iFineAux.ValorColuna3);
                                                            }
                                                        }
                                                        equacao += valorLocal.ToString() + "|";
                                                    }
                                                    catch (Exception)
                                                    {
                                                        equacao += unitario + "|";
                                                    }
                                                }
                                                if (equacao.Length > 0 && equacao.Substring(equacao.Length - 1, 1) == "|")
                                                {
                                                    equacao = equacao.Substring(0, equacao.Length - 1);
                                                }
                                                if (!CalcularEquacao(equacao, valor))
                                                {
                                                    int rowIndex = 0;
                                                    for (int index2 = 0; index2 < dgvEditavel.Rows.Count; index2++)
                                                    {
                                                        if (dgvEditavel.Rows[index2].Cells["CodigoConta"].Value.ToString() == iFinanceirasEspelho.CodigoConta)
                                                        {
                                                            rowIndex = index2;
                                                            break;
                                                        }
                                                    }
                                                    dtMensagens.Rows.Add(rowIndex, index, "Resultado incorreto para a fórmula [" + dr.ItemArray[0].ToString() + "] na coluna '" + dgvEditavel.Columns[index].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                                }
                                                break;
                                            case "ValorColuna4":
                                                if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna4))
                                                {
                                                    iFinanceirasEspelho.ValorColuna4 = "0";
                                                }
                                                valor = Convert.ToDecimal(iFinanceirasEspelho.ValorColuna4);

                                                formulas = dadosFormula[0].Split(new char[] { '|' });
                                                foreach (string unitario in formulas)
                                                {
                                                    decimal valorLocal = 0;
                                                    try
                                                    {
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                        {
                                                            valorLocal = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        }
                                                        else
                                                        {
                                                            valorLocal = Convert.ToDecimal(unitario);
                                                            InfoFinaDfinSecAuxiliarEspelho iFineAux = ifEspelho.Find(
                                                                delegate(InfoFinaDfinSecAuxiliarEspelho i)
                                                                {
                                                                    return i.CodigoConta == unitario;
                                                                }
                                                            );
                                                            if (iFineAux != null)
                                                            {
                                                                if (string.IsNullOrEmpty(iFineAux.ValorColuna4))
                                                                {
                                                                    iFineAux.ValorColuna4 = "0";
                                                                }
                                                                valorLocal = Convert.ToDecimal(iFineAux.ValorColuna4);
                                                            }
                                                        }
                                                        equacao += valorLocal.ToString() + "|";
                                                    }
                                                    catch (Exception)
                                                    {
                                                        equacao += unitario + "|";
                                                    }
                                                }
                                                if (equacao.Length > 0 && equacao.Substring(equacao.Length - 1, 1) == "|")
                                                {
                                                    equacao = equacao.Substring(0, equacao.Length - 1);
                                                }
                                                if (!CalcularEquacao(equacao, valor))
                                                {
                                                    int rowIndex = 0;
                                                    for (int index2 = 0; index2 < dgvEditavel.Rows.Count; index2++)
                                                    {
                                                        if (dgvEditavel.Rows[index2].Cells["CodigoConta"].Value.ToString() == iFinanceirasEspelho.CodigoConta)
                                                        {
                                                            rowIndex = index2;
                                                            break;
                                                        }
                                                    }
                                                    dtMensagens.Rows.Add(rowIndex, index, "Resultado incorreto para a fórmula [" + dr.ItemArray[0].ToString() + "] na coluna '" + dgvEditavel.Columns[index].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                                }
                                                break;
                                            case "ValorColuna5":
                                                if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna5))
                                                {
                                                    iFinanceirasEspelho.ValorColuna5 = "0";
                                                }
                                                valor = Convert.ToDecimal(iFinanceirasEspelho.ValorColuna5);

                                                formulas = dadosFormula[0].Split(new char[] { '|' });
                                                foreach (string unitario in formulas)
                                                {
                                                    decimal valorLocal = 0;
                                                    try
                                                    {
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                        {
                                                            valorLocal = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        }
                                                        else
                                                        {
                                                            valorLocal = Convert.ToDecimal(unitario);
                                                            InfoFinaDfinSecAuxiliarEspelho iFineAux = ifEspelho.Find(
                                                                delegate(InfoFinaDfinSecAuxiliarEspelho i)
                                                                {
                                                                    return i.CodigoConta == unitario;
                                                                }
                                                            );
                                                            if (iFineAux != null)
                                                            {
                                                                if (string.IsNullOrEmpty(iFineAux.ValorColuna5))
                                                                {
                                                                    iFineAux.ValorColuna5 = "0";
                                                                }
                                                                valorLocal = Convert.ToDecimal(iFineAux.ValorColuna5);
                                                            }
                                                        }
                                                        equacao += valorLocal.ToString() + "|";
                                                    }
                                                    catch (Exception)
                                                    {
                                                        equacao += unitario + "|";
                                                    }
                                                }
                                                if (equacao.Length > 0 && equacao.Substring(equacao.Length - 1, 1) == "|")
                                                {
                                                    equacao = equacao.Substring(0, equacao.Length - 1);
                                                }
                                                if (!CalcularEquacao(equacao, valor))
                                                {
                                                    int rowIndex = 0;
                                                    for (int index2 = 0; index2 < dgvEditavel.Rows.Count; index2++)
                                                    {
                                                        if (dgvEditavel.Rows[index2].Cells["CodigoConta"].Value.ToString() == iFinanceirasEspelho.CodigoConta)
                                                        {
                                                            rowIndex = index2;
                                                            break;
                                                        }
                                                    }
                                                    dtMensagens.Rows.Add(rowIndex, index, "Resultado incorreto para a fórmula [" + dr.ItemArray[0].ToString() + "] na coluna '" + dgvEditavel.Columns[index].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                                }
                                                break;
                                            case "ValorColuna6":
                                                if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna6))
                                                {
                                                    iFinanceirasEspelho.ValorColuna6 = "0";
                                                }
                                                valor = Convert.ToDecimal(iFinanceirasEspelho.ValorColuna6);

                                                formulas = dadosFormula[0].Split(new char[] { '|' });
                                                foreach (string unitario in formulas)
                                                {
                                                    decimal valorLocal = 0;
                                                    try
                                                    {
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                        {
                                                            valorLocal = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        }
                                                        else
                                                        {
                                                            valorLocal = Convert.ToDecimal(unitario);
                                                            InfoFinaDfinSecAuxiliarEspelho iFineAux = ifEspelho.Find(
                                                                delegate(InfoFinaDfinSecAuxiliarEspelho i)
                                                                {
                                                                    return i.CodigoConta == unitario;
                                                                }
                                                            );
                                                            if (iFineAux != null)
                                                            {
                                                                if (string.IsNullOrEmpty(iFineAux.ValorColuna6))
                                                                {
                                                                    iFineAux.ValorColuna6 = "0";
                                                                }
                                                                valorLocal = Convert.ToDecimal(iFineAux.ValorColuna6);
                                                            }
                                                        }
                                                        equacao += valorLocal.ToString() + "|";
                                                    }
                                                    catch (Exception)
                                                    {
                                                        equacao += unitario + "|";
                                                    }
                                                }
                                                if (equacao.Length > 0 && equacao.Substring(equacao.Length - 1, 1) == "|")
                                                {
                                                    equacao = equacao.Substring(0, equacao.Length - 1);
                                                }
                                                if (!CalcularEquacao(equacao, valor))
                                                {
                                                    int rowIndex = 0;
                                                    for (int index2 = 0; index2 < dgvEditavel.Rows.Count; index2++)
                                                    {
                                                        if (dgvEditavel.Rows[index2].Cells["CodigoConta"].Value.ToString() == iFinanceirasEspelho.CodigoConta)
                                                        {
                                                            rowIndex = index2;
                                                            break;
                                                        }
                                                    }
                                                    dtMensagens.Rows.Add(rowIndex, index, "Resultado incorreto para a fórmula [" + dr.ItemArray[0].ToString() + "] na coluna '" + dgvEditavel.Columns[index].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                                }
                                                break;
                                            case "ValorColuna7":
                                                if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna7))
                                                {
                                                    iFinanceirasEspelho.ValorColuna7 = "0";
                                                }
                                                valor = Convert.ToDecimal(iFinanceirasEspelho.ValorColuna7);

                                                formulas = dadosFormula[0].Split(new char[] { '|' });
                                                foreach (string unitario in formulas)
                                                {
                                                    decimal valorLocal = 0;
                                                    try
                                                    {
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                        {
                                                            valorLocal = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        }
                                                        else
                                                        {
                                                            valorLocal = Convert.ToDecimal(unitario);
                                                            InfoFinaDfinSecAuxiliarEspelho iFineAux = ifEspelho.Find(
                                                                delegate(InfoFinaDfinSecAuxiliarEspelho i)
                                                                {
                                                                    return i.CodigoConta == unitario;
                                                                }
                                                            );
                                                            if (iFineAux != null)
                                                            {
                                                                if (string.IsNullOrEmpty(iFineAux.ValorColuna7))
                                                                {
                                                                    iFineAux.ValorColuna7 = "0";
                                                                }
                                                                valorLocal = Convert.ToDecimal(iFineAux.ValorColuna7);
                                                            }
                                                        }
                                                        equacao += valorLocal.ToString() + "|";
                                                    }
                                                    catch (Exception)
                                                    {
                                                        equacao += unitario + "|";
                                                    }
                                                }
                                                if (equacao.Length > 0 && equacao.Substring(equacao.Length - 1, 1) == "|")
                                                {
                                                    equacao = equacao.Substring(0, equacao.Length - 1);
                                                }
                                                if (!CalcularEquacao(equacao, valor))
                                                {
                                                    int rowIndex = 0;
                                                    for (int index2 = 0; index2 < dgvEditavel.Rows.Count; index2++)
                                                    {
                                                        if (dgvEditavel.Rows[index2].Cells["CodigoConta"].Value.ToString() == iFinanceirasEspelho.CodigoConta)
                                                        {
                                                            rowIndex = index2;
                                                            break;
                                                        }
                                                    }
                                                    dtMensagens.Rows.Add(rowIndex, index, "Resultado incorreto para a fórmula [" + dr.ItemArray[0].ToString() + "] na coluna '" + dgvEditavel.Columns[index].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                                }
                                                break;
                                            case "ValorColuna8":
                                                if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna8))
                                                {
                                                    iFinanceirasEspelho.ValorColuna8 = "0";
                                                }
                                                valor = Convert.ToDecimal(iFinanceirasEspelho.ValorColuna8);

                                                formulas = dadosFormula[0].Split(new char[] { '|' });
                                                foreach (string unitario in formulas)
                                                {
                                                    decimal valorLocal = 0;
                                                    try
                                                    {
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                        {
                                                            valorLocal = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        }
                                                        else
                                                        {
                                                            valorLocal = Convert.ToDecimal(unitario);
                                                            InfoFinaDfinSecAuxiliarEspelho iFineAux = ifEspelho.Find(
                                                                delegate(InfoFinaDfinSecAuxiliarEspelho i)
                                                                {
                                                                    return i.CodigoConta == unitario;
                                                                }
                                                            );
                                                            if (iFineAux != null)
                                                            {
                                                                if (string.IsNullOrEmpty(iFineAux.ValorColuna8))
                                                                {
                                                                    iFineAux.ValorColuna8 = "0";
                                                                }
                                                                valorLocal = Convert.ToDecimal(iFineAux.ValorColuna8);
                                                            }
                                                        }
                                                        equacao += valorLocal.ToString() + "|";
                                                    }
                                                    catch (Exception)
                                                    {
                                                        equacao += unitario + "|";
                                                    }
                                                }
                                                if (equacao.Length > 0 && equacao.Substring(equacao.Length - 1, 1) == "|")
                                                {
                                                    equacao = equacao.Substring(0, equacao.Length - 1);
                                                }
                                                if (!CalcularEquacao(equacao, valor))
                                                {
                                                    int rowIndex = 0;
                                                    for (int index2 = 0; index2 < dgvEditavel.Rows.Count; index2++)
                                                    {
                                                        if (dgvEditavel.Rows[index2].Cells["CodigoConta"].Value.ToString() == iFinanceirasEspelho.CodigoConta)
                                                        {
                                                            rowIndex = index2;
                                                            break;
                                                        }
                                                    }
                                                    dtMensagens.Rows.Add(rowIndex, index, "Resultado incorreto para a fórmula [" + dr.ItemArray[0].ToString() + "] na coluna '" + dgvEditavel.Columns[index].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                                }
                                                break;
                                            case "ValorColuna9":
                                                if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna9))
                                                {
                                                    iFinanceirasEspelho.ValorColuna9 = "0";
                                                }
                                                valor = Convert.ToDecimal(iFinanceirasEspelho.ValorColuna9);

                                                formulas = dadosFormula[0].Split(new char[] { '|' });
                                                foreach (string unitario in formulas)
                                                {
                                                    decimal valorLocal = 0;
                                                    try
                                                    {
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                        {
                                                            valorLocal = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        }
                                                        else
                                                        {
                                                            valorLocal = Convert.ToDecimal(unitario);
                                                            InfoFinaDfinSecAuxiliarEspelho iFineAux = ifEspelho.Find(
                                                                delegate(InfoFinaDfinSecAuxiliarEspelho i)
                                                                {
                                                                    return i.CodigoConta == unitario;
                                                                }
                                                            );
                                                            if (iFineAux != null)
                                                            {
                                                                if (string.IsNullOrEmpty(iFineAux.ValorColuna9))
                                                                {
                                                                    iFineAux.ValorColuna9 = "0";
                                                                }
                                                                valorLocal = Convert.ToDecimal(iFineAux.ValorColuna9);
                                                            }
                                                        }
                                                        equacao += valorLocal.ToString() + "|";
                                                    }
                                                    catch (Exception)
                                                    {
                                                        equacao += unitario + "|";
                                                    }
                                                }
                                                if (equacao.Length > 0 && equacao.Substring(equacao.Length - 1, 1) == "|")
                                                {
                                                    equacao = equacao.Substring(0, equacao.Length - 1);
                                                }
                                                if (!CalcularEquacao(equacao, valor))
                                                {
                                                    int rowIndex = 0;
                                                    for (int index2 = 0; index2 < dgvEditavel.Rows.Count; index2++)
                                                    {
                                                        if (dgvEditavel.Rows[index2].Cells["CodigoConta"].Value.ToString() == iFinanceirasEspelho.CodigoConta)
                                                        {
                                                            rowIndex = index2;
                                                            break;
                                                        }
                                                    }
                                                    dtMensagens.Rows.Add(rowIndex, index, "Resultado incorreto para a fórmula [" + dr.ItemArray[0].ToString() + "] na coluna '" + dgvEditavel.Columns[index].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                                }
                                                break;
                                            case "ValorColuna10":
                                                if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna10))
                                                {
                                                    iFinanceirasEspelho.ValorColuna10 = "0";
                                                }
                                                valor = Convert.ToDecimal(iFinanceirasEspelho.ValorColuna10);

                                                formulas = dadosFormula[0].Split(new char[] { '|' });
                                                foreach (string unitario in formulas)
                                                {
                                                    decimal valorLocal = 0;
                                                    try
                                                    {
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                        {
                                                            valorLocal = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        }
                                                        else
                                                        {
                                                            valorLocal = Convert.ToDecimal(unitario);
                                                            InfoFinaDfinSecAuxiliarEspelho iFineAux = ifEspelho.Find(
                                                                delegate(InfoFinaDfinSecAuxiliarEspelho i)
                                                                {
                                                                    return i.CodigoConta == unitario;
                                                                }
                                                            );
                                                            if (iFineAux != null)
                                                            {
                                                                if (string.IsNullOrEmpty(iFineAux.ValorColuna10))
                                                                {
                                                                    iFineAux.ValorColuna10 = "0";
                                                                }
                                                                valorLocal = Convert.ToDecimal(iFineAux.ValorColuna10);
                                                            }
                                                        }
                                                        equacao += valorLocal.ToString() + "|";
                                                    }
                                                    catch (Exception)
                                                    {
                                                        equacao += unitario + "|";
                                                    }
                                                }
                                                if (equacao.Length > 0 && equacao.Substring(equacao.Length - 1, 1) == "|")
                                                {
                                                    equacao = equacao.Substring(0, equacao.Length - 1);
                                                }
                                                if (!CalcularEquacao(equacao, valor))
                                                {
                                                    int rowIndex = 0;
                                                    for (int index2 = 0; index2 < dgvEditavel.Rows.Count; index2++)
                                                    {
                                                        if (dgvEditavel.Rows[index2].Cells["CodigoConta"].Value.ToString() == iFinanceirasEspelho.CodigoConta)
                                                        {
                                                            rowIndex = index2;
                                                            break;
                                                        }
                                                    }
                                                    dtMensagens.Rows.Add(rowIndex, index, "Resultado incorreto para a fórmula [" + dr.ItemArray[0].ToString() + "] na coluna '" + dgvEditavel.Columns[index].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                                }
                                                break;
                                            case "ValorColuna11":
                                                if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna11))
                                                {
                                                    iFinanceirasEspelho.ValorColuna11 = "0";
                                                }
                                                valor = Convert.ToDecimal(iFinanceirasEspelho.ValorColuna11);

                                                formulas = dadosFormula[0].Split(new char[] { '|' });
                                                foreach (string unitario in formulas)
                                                {
                                                    decimal valorLocal = 0;
                                                    try
                                                    {
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                        {
                                                            valorLocal = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        }
                                                        else
                                                        {
                                                            valorLocal = Convert.ToDecimal(unitario);
                                                            InfoFinaDfinSecAuxiliarEspelho iFineAux = ifEspelho.Find(
                                                                delegate(InfoFinaDfinSecAuxiliarEspelho i)
                                                                {
                                                                    return i.CodigoConta == unitario;
                                                                }
                                                            );
                                                            if (iFineAux != null)
                                                            {
                                                                if (string.IsNullOrEmpty(iFineAux.ValorColuna11))
                                                                {
                                                                    iFineAux.ValorColuna11 = "0";
                                                                }
                                                                valorLocal = Convert.ToDecimal(iFineAux.ValorColuna11);
                                                            }
                                                        }
                                                        equacao += valorLocal.ToString() + "|";
                                                    }
                                                    catch (Exception)
                                                    {
                                                        equacao += unitario + "|";
                                                    }
                                                }
                                                if (equacao.Length > 0 && equacao.Substring(equacao.Length - 1, 1) == "|")
                                                {
                                                    equacao = equacao.Substring(0, equacao.Length - 1);
                                                }
                                                if (!CalcularEquacao(equacao, valor))
                                                {
                                                    int rowIndex = 0;
                                                    for (int index2 = 0; index2 < dgvEditavel.Rows.Count; index2++)
                                                    {
                                                        if (dgvEditavel.Rows[index2].Cells["CodigoConta"].Value.ToString() == iFinanceirasEspelho.CodigoConta)
                                                        {
                                                            rowIndex = index2;
                                                            break;
                                                        }
                                                    }
                                                    dtMensagens.Rows.Add(rowIndex, index, "Resultado incorreto para a fórmula [" + dr.ItemArray[0].ToString() + "] na coluna '" + dgvEditavel.Columns[index].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                                }
                                                break;
                                            case "ValorColuna12":
                                                if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna12))
                                                {
                                                    iFinanceirasEspelho.ValorColuna12 = "0";
                                                }
                                                valor = Convert.ToDecimal(iFinanceirasEspelho.ValorColuna12);

                                                formulas = dadosFormula[0].Split(new char[] { '|' });
                                                foreach (string unitario in formulas)
                                                {
                                                    decimal valorLocal = 0;
                                                    try
                                                    {
                                                        if (unitario.Contains("(") && unitario.Contains(")"))
                                                        {
                                                            valorLocal = Convert.ToDecimal(unitario.Replace("(", "").Replace(")", ""));
                                                        }
                                                        else
                                                        {
                                                            valorLocal = Convert.ToDecimal(unitario);
                                                            InfoFinaDfinSecAuxiliarEspelho iFineAux = ifEspelho.Find(
                                                                delegate(InfoFinaDfinSecAuxiliarEspelho i)
                                                                {
                                                                    return i.CodigoConta == unitario;
                                                                }
                                                            );
                                                            if (iFineAux != null)
                                                            {
                                                                if (string.IsNullOrEmpty(iFineAux.ValorColuna12))
                                                                {
                                                                    iFineAux.ValorColuna12 = "0";
                                                                }
                                                                valorLocal = Convert.ToDecimal(iFineAux.ValorColuna12);
                                                            }
                                                        }
                                                        equacao += valorLocal.ToString() + "|";
                                                    }
                                                    catch (Exception)
                                                    {
                                                        equacao += unitario + "|";
                                                    }
                                                }
                                                if (equacao.Length > 0 && equacao.Substring(equacao.Length - 1, 1) == "|")
                                                {
                                                    equacao = equacao.Substring(0, equacao.Length - 1);
                                                }
                                                if (!CalcularEquacao(equacao, valor))
                                                {
                                                    int rowIndex = 0;
                                                    for (int index2 = 0; index2 < dgvEditavel.Rows.Count; index2++)
                                                    {
                                                        if (dgvEditavel.Rows[index2].Cells["CodigoConta"].Value.ToString() == iFinanceirasEspelho.CodigoConta)
                                                        {
                                                            rowIndex = index2;
                                                            break;
                                                        }
                                                    }
                                                    dtMensagens.Rows.Add(rowIndex, index, "Resultado incorreto para a fórmula [" + dr.ItemArray[0].ToString() + "] na coluna '" + dgvEditavel.Columns[index].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                                }
                                                break;

                                            default:
                                                break;
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Checks a bracket formula body against one account: the sum of the listed value columns
        /// must equal the result column. Example: ValorColuna1 = 10 and ValorColuna2 = 5 pass only
        /// when ValorColuna3 is 15. A null account always returns false.
        /// </summary>
        private bool CalcularSomaColunas(InfoFinaDfinSecAuxiliarEspelho iFinanceirasEspelho, string formula)
        {
            if (iFinanceirasEspelho == null)
            {
                return false;
            }
            bool retorno = true;
            decimal variavel = 0;
            decimal variavelResultado = 0;

            // The body must contain '='. Without it, reading the result term runs past the array
            // and throws.
            string[] dados = formula.Split(new char[] { '=' });

            // Terms are split on '+' only. With "C1-C2=C3", the single term "C1-C2" matches no
            // case, so the sum stays 0 and the check passes only if C3 is 0.
            string[] unitarios = dados[0].Split(new char[] { '+' });

            // colResultado and nomesCollumn are fields rather than locals, because
            // ValidarPorFormula reads both after this returns to build its message. It also resets
            // nomesCollumn itself after each formula.
            colResultado = dados[1];

            for (int index = 0; index < unitarios.Length; index++)
            {
                // Terms are matched case-insensitively against "C1" to "C12". Any other term adds
                // nothing to the sum and no header name. An empty value is written back as "0" in
                // the bound row before it is added.
                switch (unitarios[index].ToUpper())
                {
                    case "C1":
                        // An empty term value is normalised in the bound row even when the check
                        // later passes.
                        if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna1))
                        {
                            iFinanceirasEspelho.ValorColuna1 = "0";
                        }
                        nomesCollumn += dgvEditavel.Columns["ValorColuna1"].HeaderText + ", ";
                        // Parsed under the current culture, like the other value reads.
                        variavel += Convert.ToDecimal(iFinanceirasEspelho.ValorColuna1);
                        break;
                    case "C2":
                        if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna2))
                        {
                            iFinanceirasEspelho.ValorColuna2 = "0";
                        }
                        nomesCollumn += dgvEditavel.Columns["ValorColuna2"].HeaderText + ", ";
                        variavel += Convert.ToDecimal(iFinanceirasEspelho.ValorColuna2);
                        break;
                    case "C3":
                        if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna3))
                        {
                            iFinanceirasEspelho.ValorColuna3 = "0";
                        }
                        nomesCollumn += dgvEditavel.Columns["ValorColuna3"].HeaderText + ", ";
                        variavel += Convert.ToDecimal(iFinanceirasEspelho.ValorColuna3);
                        break;
                    case "C4":
                        if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna4))
                        {
                            iFinanceirasEspelho.ValorColuna4 = "0";
                        }
                        nomesCollumn += dgvEditavel.Columns["ValorColuna4"].HeaderText + ", ";
                        variavel += Convert.ToDecimal(iFinanceirasEspelho.ValorColuna4);
                        break;
                    case "C5":
                        if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna5))
                        {
                            iFinanceirasEspelho.ValorColuna5 = "0";
                        }
                        nomesCollumn += dgvEditavel.Columns["ValorColuna5"].HeaderText + ", ";
                        variavel += Convert.ToDecimal(iFinanceirasEspelho.ValorColuna5);
                        break;
                    case "C6":
                        if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna6))
                        {
                            iFinanceirasEspelho.ValorColuna6 = "0";
                        }
                        nomesCollumn += dgvEditavel.Columns["ValorColuna6"].HeaderText + ", ";
                        variavel += Convert.ToDecimal(iFinanceirasEspelho.ValorColuna6);
                        break;
                    case "C7":
                        if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna7))
                        {
                            iFinanceirasEspelho.ValorColuna7 = "0";
                        }
                        nomesCollumn += dgvEditavel.Columns["ValorColuna7"].HeaderText + ", ";
                        variavel += Convert.ToDecimal(iFinanceirasEspelho.ValorColuna7);
                        break;
                    case "C8":
                        if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna8))
                        {
                            iFinanceirasEspelho.ValorColuna8 = "0";
                        }
                        nomesCollumn += dgvEditavel.Columns["ValorColuna8"].HeaderText + ", ";
                        variavel += Convert.ToDecimal(iFinanceirasEspelho.ValorColuna8);
                        break;
                    case "C9":
                        if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna9))
                        {
                            iFinanceirasEspelho.ValorColuna9 = "0";
                        }
                        nomesCollumn += dgvEditavel.Columns["ValorColuna9"].HeaderText + ", ";
                        variavel += Convert.ToDecimal(iFinanceirasEspelho.ValorColuna9);
                        break;
                    case "C10":
                        if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna10))
                        {
                            iFinanceirasEspelho.ValorColuna10 = "0";
                        }
                        nomesCollumn += dgvEditavel.Columns["ValorColuna10"].HeaderText + ", ";
                        variavel += Convert.ToDecimal(iFinanceirasEspelho.ValorColuna10);
                        break;
                    case "C11":
                        if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna11))
                        {
                            iFinanceirasEspelho.ValorColuna11 = "0";
                        }
                        nomesCollumn += dgvEditavel.Columns["ValorColuna11"].HeaderText + ", ";
                        variavel += Convert.ToDecimal(iFinanceirasEspelho.ValorColuna11);
                        break;
                    case "C12":
                        if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna12))
                        {
                            iFinanceirasEspelho.ValorColuna12 = "0";
                        }
                        nomesCollumn += dgvEditavel.Columns["ValorColuna12"].HeaderText + ", ";
                        variavel += Convert.ToDecimal(iFinanceirasEspelho.ValorColuna12);
                        break;
                    default:
                        break;
                }
            }

            // Cuts the trailing ", " left by the last header name appended above.
            if (!string.IsNullOrEmpty(nomesCollumn))
            {
                if (nomesCollumn.Length >= 2)
                {
                    nomesCollumn = nomesCollumn.Substring(0, nomesCollumn.Length - 2);
                }
            }

            // The result column is matched case-insensitively, like the terms. Spaces are not
            // trimmed, so "C1+C2= C3" matches no case.
            switch (colResultado.ToUpper())
            {
                case "C1":
                    if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna1))
                    {
                        iFinanceirasEspelho.ValorColuna1 = "0";
                    }
                    variavelResultado += Convert.ToDecimal(iFinanceirasEspelho.ValorColuna1);
                    break;
                case "C2":
                    if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna2))
                    {
                        iFinanceirasEspelho.ValorColuna2 = "0";
                    }
                    variavelResultado += Convert.ToDecimal(iFinanceirasEspelho.ValorColuna2);
                    break;
                case "C3":
                    if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna3))
                    {
                        iFinanceirasEspelho.ValorColuna3 = "0";
                    }
                    variavelResultado += Convert.ToDecimal(iFinanceirasEspelho.ValorColuna3);
                    break;
                case "C4":
                    if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna4))
                    {
                        iFinanceirasEspelho.ValorColuna4 = "0";
                    }
                    variavelResultado += Convert.ToDecimal(iFinanceirasEspelho.ValorColuna4);
                    break;
                case "C5":
                    if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna5))
                    {
                        iFinanceirasEspelho.ValorColuna5 = "0";
                    }
                    variavelResultado += Convert.ToDecimal(iFinanceirasEspelho.ValorColuna5);
                    break;
                case "C6":
                    if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna6))
                    {
                        iFinanceirasEspelho.ValorColuna6 = "0";
                    }
                    variavelResultado += Convert.ToDecimal(iFinanceirasEspelho.ValorColuna6);
                    break;
                case "C7":
                    if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna7))
                    {
                        iFinanceirasEspelho.ValorColuna7 = "0";
                    }
                    variavelResultado += Convert.ToDecimal(iFinanceirasEspelho.ValorColuna7);
                    break;
                case "C8":
                    if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna8))
                    {
                        iFinanceirasEspelho.ValorColuna8 = "0";
                    }
                    variavelResultado += Convert.ToDecimal(iFinanceirasEspelho.ValorColuna8);
                    break;
                case "C9":
                    if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna9))
                    {
                        iFinanceirasEspelho.ValorColuna9 = "0";
                    }
                    variavelResultado += Convert.ToDecimal(iFinanceirasEspelho.ValorColuna9);
                    break;
                case "C10":
                    if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna10))
                    {
                        iFinanceirasEspelho.ValorColuna10 = "0";
                    }
                    variavelResultado += Convert.ToDecimal(iFinanceirasEspelho.ValorColuna10);
                    break;                    
                case "C11":
                    if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna11))
                    {
                        iFinanceirasEspelho.ValorColuna11 = "0";
                    }
                    variavelResultado += Convert.ToDecimal(iFinanceirasEspelho.ValorColuna11);
                    break;
                case "C12":
                    if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna12))
                    {
                        iFinanceirasEspelho.ValorColuna12 = "0";
                    }
                    variavelResultado += Convert.ToDecimal(iFinanceirasEspelho.ValorColuna12);
                    break;
                // An unknown result name leaves the result at 0, so the check passes only when the
                // summed terms are also 0.
                default:
                    break;
            }

            // Turns the short result name into the grid column name, for example "C3" into
            // "ValorColuna3". The caller uses it to find the column the message points at.
            colResultado = "ValorColuna" + colResultado.Substring(1, colResultado.Length - 1);

            if (variavel != variavelResultado)
            {
                retorno = false;
            }

            return retorno;
        }

        /// <summary>
        /// Evaluates a '|'-separated equation strictly left to right, with no operator precedence.
        /// The result is compared with resultado exactly, without rounding. Example: "10|+|5|*|2"
        /// gives (10 + 5) * 2 = 30, not 20. An empty or null equation always fails.
        /// </summary>
        private bool CalcularEquacao(string equacao, decimal resultado)
        {
            if (string.IsNullOrEmpty(equacao))
            {
                return false;
            }

            // The tokens alternate between numbers and operators, in the form ValidarPorFormula
            // builds, for example "10|+|5".
            string[] unitarios = equacao.Split(new char[] { '|' });
            bool retorno = true;

            decimal variavel = 0;

            for (int index = 0; index < unitarios.Length; index++)
            {
                try
                {
                    // Only the number at position 0 seeds the running value. Every later number is
                    // consumed as the operand of the operator before it, so a number reached here
                    // after position 0 adds nothing by itself.
                    decimal valor = Convert.ToDecimal(unitarios[index]);
                    if (index == 0)
                    {
                        variavel += valor;
                    }
                }
                catch (Exception)
                {
                    // Operators are recognised by failing the numeric conversion, and each one
                    // applies to the token that follows it. A trailing operator makes that
                    // lookahead read past the array, and the exception leaves this method. Any
                    // other non-numeric token is ignored.
                    switch (unitarios[index])
                    {
                        case "+":
                            variavel += Convert.ToDecimal(unitarios[index + 1]);
                            break;
                        case "-":
                            variavel -= Convert.ToDecimal(unitarios[index + 1]);
                            break;
                        case "/":
                            // A zero divisor raises DivideByZeroException out of the validation.
                            variavel /= Convert.ToDecimal(unitarios[index + 1]);
                            break;
                        case "*":
                            variavel *= Convert.ToDecimal(unitarios[index + 1]);
                            break;
                        default:
                            break;
                    }
                }
            }

            if (variavel != resultado)
            {
                retorno = false;
            }

            return retorno;
        }


        #endregion

        /// <summary>
        /// Guards against clearing the description of a row with IndicadorContaFixa false while the
        /// row still has values. _descricaoContaAux holds the description captured on the last cell
        /// click, and it is empty for rows with IndicadorContaFixa set. So the prompt can appear
        /// only when such a row's description has just been emptied. Only ValorColuna1 to
        /// ValorColuna10 are checked and reset.
        /// </summary>
        private void dgvEditavel_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The value that cleared columns receive, chosen per row below.
            string _valorDecimal = "0";

            // CurrentRow is null when no cell is current, for example right after rebinding. The
            // handler then does nothing.
            if (dgvEditavel.CurrentRow == null)
            {
                return;
            }

            // Rows with IndicadorDecimal are reset to "0,00000", others to "0".
            if ((bool)dgvEditavel.CurrentRow.Cells["IndicadorDecimal"].Value)
                _valorDecimal = "0,00000";

            if ((dgvEditavel.CurrentRow.Cells["Descricao"].Value == null ||
                    string.IsNullOrEmpty(dgvEditavel.CurrentRow.Cells["Descricao"].Value.ToString())) &&
                    !string.IsNullOrEmpty(_descricaoContaAux))
            {
                bool flagValorMaiorQueZeroColuna = false;
                // Columns 1 to 10 are scanned, and the first non-zero value is enough to ask for
                // confirmation.
                for (int coluna = 1; coluna <= 10; coluna++)
                {
                    // A null value cell is skipped rather than treated as zero.
                    if (dgvEditavel.CurrentRow.Cells["ValorColuna" + coluna].Value != null)
                    {
                        // Cell text is parsed under the current culture, so grouped text such as
                        // "1.500" counts as non-zero.
                        if (!string.IsNullOrEmpty(dgvEditavel.CurrentRow.Cells["ValorColuna" + coluna].Value.ToString()) && Convert.ToDecimal(dgvEditavel.CurrentRow.Cells["ValorColuna" + coluna].Value) != 0)
                        {
                            flagValorMaiorQueZeroColuna = true;
                            break;
                        }
                    }
                }

                if (flagValorMaiorQueZeroColuna)
                {
                    // The confirmation is shown with the hosting form's MDI parent as owner.
                    Form f = this.ParentForm;
                    if (ExibirMensagens.PerguntaSimNao(f.MdiParent, string.Empty, "A exclusão da descrição da conta implica na exclusão dos valores.\r\nConfirma a exclusão da descrição da conta?", false) == DialogResult.Yes)
                    {
                        // Cleared before the values are written. Each write raises this handler
                        // again, and that call must not reach the prompt a second time.
                        _descricaoContaAux = string.Empty;
                        for (int coluna = 1; coluna <= 10; coluna++)
                        {
                            dgvEditavel.CurrentRow.Cells["ValorColuna" + coluna].Value = _valorDecimal;
                        }
                    }
                    else
                    {
                        // Declining puts the old description back. That write raises this handler
                        // again, which takes the branch that sets the change flag.
                        dgvEditavel.CurrentRow.Cells["Descricao"].Value = _descricaoContaAux;
                    }
                }
            }
            else
            {
                // Any other change, including the value writes above and ordinary edits, raises
                // the change flag.
                _houveAlteracao = true;
            }

            // The captured description is used at most once per cell click.
            _descricaoContaAux = string.Empty;
        }

        /// <summary>
        /// Acts only while no protocol is assigned. Leaving any cell of a row with an empty
        /// description resets ValorColuna1 to ValorColuna10 to zero, so a row without a description
        /// never keeps values. In a row that has a description, every cell leave sets the change
        /// flag, whether or not anything was edited.
        /// </summary>
        private void dgvEditavel_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (string.IsNullOrEmpty(_protocolo))
            {
                if (dgvEditavel.CurrentRow == null)
                {
                    return;
                }

                string _valorDecimal = "0";
                if ((bool)dgvEditavel.CurrentRow.Cells["IndicadorDecimal"].Value)
                    _valorDecimal = "0,00000";

                if (dgvEditavel.CurrentRow.Cells["Descricao"].Value == null ||
                    string.IsNullOrEmpty(dgvEditavel.CurrentRow.Cells["Descricao"].Value.ToString()))
                {
                    // The values are written as text, and each write raises CellValueChanged,
                    // which sets the change flag when the description is present.
                    for (int coluna = 1; coluna <= 10; coluna++)
                    {
                        dgvEditavel.CurrentRow.Cells["ValorColuna" + coluna].Value = _valorDecimal;
                    }
                }
                else
                {
                    _houveAlteracao = true;
                }
            }
        }

        /// <summary>
        /// Método utilizado na diagramação do controle, indica que o mesmo está carregado sendo que a altura da DataGridView é colocada fora do controle.
        /// </summary>
        private void GridViewEditavelSecuritizadora_Load(object sender, EventArgs e)
        {
            dgvMensagens.Top = dgvEditavel.Height + 50;
            dgvMensagens.Width = dgvEditavel.Width;

            // Sets the collapse image and attaches the collapse handler when the control loads.
            btnContrairExpandir.Image = Properties.Resources.Contrair;
            btnContrairExpandir.Click -= new EventHandler(btnContrair_Click);
            btnContrairExpandir.Click += new EventHandler(btnContrair_Click);

            // The caption comes from the translation keyed by the group box's Tag.
            gbxInconsistencias.Text = LiteralTraduzida(gbxInconsistencias.Tag.ToString()).DescricaoLiteral;

            // Clears the change flag, so loading does not count as an edit.
            _houveAlteracao = false;
        }

        /// <summary>
        /// Suppresses the exception the grid raises when it cannot parse or format a cell value.
        /// </summary>
        private void dgvEditavel_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        /// <summary>
        /// Jumps to the cell a message refers to. LinhaConta gives the row, and ColunaConta is a
        /// column index when numeric and a column name otherwise. A target in a hidden row or
        /// column is not selected. Any error, such as a click on the header row, is ignored.
        /// </summary>
        private void dgvMensagens_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int rowIndex = 0;
                string colName = string.Empty;
                int colIndex = 0;

                if (!string.IsNullOrEmpty(dgvMensagens.CurrentRow.Cells["LinhaConta"].Value.ToString()))
                {
                    rowIndex = Convert.ToInt32(dgvMensagens.CurrentRow.Cells["LinhaConta"].Value.ToString());
                }

                // The column is stored as a name by the empty-column, level and brace messages,
                // and as an index by the bracket and arithmetic messages.
                if (!string.IsNullOrEmpty(dgvMensagens.Rows[e.RowIndex].Cells["ColunaConta"].Value.ToString()))
                {
                    try
                    {
                        colIndex = Convert.ToInt32(dgvMensagens.Rows[e.RowIndex].Cells["ColunaConta"].Value.ToString());
                    }
                    catch (Exception)
                    {
                        colName = dgvMensagens.Rows[e.RowIndex].Cells["ColunaConta"].Value.ToString();
                    }
                }

                if (string.IsNullOrEmpty(colName))
                {
                    if (dgvEditavel.Rows[rowIndex].Cells[colIndex].Visible)
                    {
                        dgvEditavel.Rows[rowIndex].Cells[colIndex].Selected = true;
                        if (!dgvEditavel.Rows[rowIndex].Cells[colIndex].Visible)
                        {
                            btnExpandir_Click(null, null);
                        }

                        dgvEditavel.Refresh();
                    }
                }
                else
                {
                    if (dgvEditavel.Rows[rowIndex].Cells[colName].Visible)
                    {
                        dgvEditavel.Rows[rowIndex].Cells[colName].Selected = true;
                        if (!dgvEditavel.Rows[rowIndex].Cells[colName].Visible)
                        {
                            btnExpandir_Click(null, null);
                        }

                        dgvEditavel.Refresh();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets the caption shown above the grid.
        /// </summary>
        public void AtribuirEscalaMoeda(string escalaMoeda)
        {
            // The caption starts as "(Reais Mil)" from InitializeComponent until this replaces it.
            gbxGrid.Text = escalaMoeda;
        }

        /// <summary>
        /// Must be called before AtribuirDadosGrid for the text to appear after descriptions of
        /// rows with IndicadorQuantidade.
        /// </summary>
        public void AtribuirEscalaQuantidade(string escalaQuantidade)
        {
            _escalaQuantidade = escalaQuantidade;
        }

        private void dgvEditavel_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {

        }

        /// <summary>
        /// Método disparado quando o combo do tipo de informação financeira é alterado
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCell_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any selection change in a combo editor counts as an edit, including one made by
            // code.
            _houveAlteracao = true;
        }

        /// <summary>
        /// Applies visibility to the listed columns that exist. Names missing from the grid are
        /// skipped, and nothing happens before binding.
        /// </summary>
        public void AjustarVisibilidadeColunas(Dictionary<string, bool> configuracaoColunas)
        {
            if (dgvEditavel.DataSource != null)
            {
                string[] chave = new string[configuracaoColunas.Keys.Count];
                configuracaoColunas.Keys.CopyTo(chave, 0);

                for (int index = 0; index < chave.Length; index++)
                {
                    if (dgvEditavel.Columns.Count > 0)
                    {
                        string propriedadeAtual = chave[index];

                        if (dgvEditavel.Columns[propriedadeAtual] != null)
                            dgvEditavel.Columns[propriedadeAtual].Visible = configuracaoColunas[propriedadeAtual];
                    }
                }
            }
        }

        /// <summary>
        /// Set by edits, key presses in value columns and cell leaves on described rows. Cleared on
        /// load and after AtribuirDadosGrid.
        /// </summary>
        public bool RetornarHouveAlteracao()
        {
            return _houveAlteracao;
        }

        /// <summary>
        /// Overwrites the change flag directly. Nothing else is reset.
        /// </summary>
        public void AtribuirHouveAlteracao(bool houveAlteracao)
        {
            _houveAlteracao = houveAlteracao;
        }

        /// <summary>
        /// Locks only the rows present at call time; rows bound later are not affected. It does not
        /// store the protocol, so the read-only behaviour tied to _protocolo needs
        /// AtribuirProtocolo as well.
        /// </summary>
        public void DesabilitarControlesDocumentoEntregue(string protocolo)
        {
            if (!string.IsNullOrEmpty(protocolo))
            {
                //Grid como Read-Only
                foreach (DataGridViewRow linha in dgvEditavel.Rows)
                {
                    // ReadOnly on a row applies to all of its cells.
                    linha.ReadOnly = true;
                }

                btnContrairExpandir.Enabled = false;
                // Unlike AtribuirProtocolo, this leaves the inconsistency panel enabled.
                btnValidar.Enabled = false;
            }
        }

        /// <summary>
        /// A non-empty protocol puts the control in read-only mode. The buttons and the message
        /// panel are disabled, dgvEditavel_CellFormatting locks the current cell, and
        /// dgvEditavel_CellLeave stops resetting values. An empty protocol does not re-enable
        /// anything.
        /// </summary>
        public void AtribuirProtocolo(string protocolo)
        {
            // The value is stored even when it is empty. An empty value turns off the read-only
            // lock in dgvEditavel_CellFormatting and lets dgvEditavel_CellLeave reset values
            // again.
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
            _habilitaExclusao = valor;
        }

        /// <summary>
        /// Renames the listed columns that exist. Programmatic sort mode stops header clicks from
        /// sorting, which keeps grid rows in list order for ObterDadosGrid and ValidarPorNivel.
        /// Nothing happens before a data source is bound.
        /// </summary>
        public void NomearColunas(Dictionary<string, string> descricaoColunas)
        {
            if (dgvEditavel.DataSource != null)
            {
                string[] chave = new string[descricaoColunas.Keys.Count];
                descricaoColunas.Keys.CopyTo(chave, 0);

                for (int index = 0; index < chave.Length; index++)
                {
                    string propriedadeAtual = chave[index];
                    if (dgvEditavel.Columns.Contains(propriedadeAtual))
                    {
                        dgvEditavel.Columns[propriedadeAtual].HeaderText = descricaoColunas[propriedadeAtual];
                    }

                    // The string indexer returns null for a missing name, so absent keys are
                    // skipped.
                    if (dgvEditavel.Columns[propriedadeAtual] != null)
                    {
                        dgvEditavel.Columns[propriedadeAtual].SortMode = DataGridViewColumnSortMode.Programmatic;
                        // Listed columns autosize to their content. ConfiguraGrid then overrides
                        // this with fixed widths for visible value columns and for Descricao.
                        dgvEditavel.Columns[propriedadeAtual].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    }
                }
            }
        }

        /// <summary>
        /// DisplayIndex changes only where a column is drawn. Index stays in the bound order that
        /// the position-based checks use.
        /// </summary>
        public void ReorderColumns(Dictionary<string, int> columnsAndDisplayIndex)
        {
            if (dgvEditavel.DataSource != null)
            {
                foreach (string columnName in columnsAndDisplayIndex.Keys)
                    if (dgvEditavel.Columns[columnName] != null)
                        dgvEditavel.Columns[columnName].DisplayIndex = columnsAndDisplayIndex[columnName];
            }
        }

        /// <summary>
        /// The setter replaces only the internal reference. The handlers wired in
        /// InitializeComponent stay on the grid that was created there.
        /// </summary>
        public DataGridView DataGridView
        {
            get { return dgvEditavel; }
            set { dgvEditavel = value; }
        }

        /// <summary>
        /// Like the other overload, but can also copy the header to the tooltip. Sort mode and
        /// autosizing are left unchanged.
        /// </summary>
        public void NomearColunas(Dictionary<string, string> descricaoColunas, bool exibirHintHeader)
        {
            if (dgvEditavel.DataSource != null)
            {
                string[] chave = new string[descricaoColunas.Keys.Count];
                descricaoColunas.Keys.CopyTo(chave, 0);

                for (int index = 0; index < chave.Length; index++)
                {
                    string propriedadeAtual = chave[index];
                    if (dgvEditavel.Columns.Contains(propriedadeAtual))
                    {
                        dgvEditavel.Columns[propriedadeAtual].HeaderText = descricaoColunas[propriedadeAtual];

                        if (exibirHintHeader)
                        {
                            // The tooltip gets the same text as the header.
                            dgvEditavel.Columns[propriedadeAtual].ToolTipText = descricaoColunas[propriedadeAtual];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Nenhum is the state in which dgvEditavel_RowStateChanged reports selections and
        /// dgvEditavel_RowsAdded leaves selection alone. Any other value reverses both.
        /// </summary>
        private enum EstadoGrid
        {
            /// <summary>
            /// Default state, restored by the Layout handler.
            /// </summary>
            Nenhum,
            Inicializacao,
            Inclusao,
            Alteracao,
            Exclusao
        }
    }
}
