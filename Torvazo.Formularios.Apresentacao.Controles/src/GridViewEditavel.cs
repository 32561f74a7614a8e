/*
 * Shows financial-information entities in an editable grid, one row per account with up to ten
 * value columns, checks the entered values and returns them as entities. AtribuirDadosGrid groups
 * entities into InformacoesFinanceirasEspelho rows, keeps the originals in _ifOld and calls
 * ConfiguraGrid to bind those rows and pick visible ValorColuna columns and headers. Formatting,
 * editing-control, keystroke and cell-leave handlers apply number formats, read-only rules and
 * zero filling during typing. btnValidar_Click runs filled-table, sublevel-sum and formula checks
 * into dtMensagens and lists them in dgvMensagens, whose rows jump to the cell. ObterDadosGrid and
 * ObterDadosGrid1 read rows back by position, so AtribuirDadosGrid must run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using MetroFramework;
using Torvazo.Formularios.Apresentacao.Controles.Properties;

namespace Torvazo.Formularios.Apresentacao.Controles
{
    /// <summary>
    /// The control holds two grids: dgvEditavel, bound to the account rows the user edits, and
    /// dgvMensagens, bound to the message table built by validation. Most members address
    /// dgvEditavel columns by the property names of the bound row type, such as "CodigoConta",
    /// "Descricao", "IndicadorDecimal" and "ValorColuna1" to "ValorColuna10", so those names have
    /// to stay in step with that type.
    /// </summary>
    public class GridViewEditavel : UserControlBase
    {
        #region ENUM
        /// <summary>
        /// Controla Estado do Grid.
        /// </summary>
        private enum EstadoGrid
        {
            /// <summary>
            /// Nenhum estado setado.
            /// </summary>
            Nenhum = 0,
            /// <summary>
            /// Estado de Inicialização do Grid.
            /// </summary>
            Inicializacao,
            /// <summary>
            /// Estado de Inclusão de Registro.
            /// </summary>
            Inclusao,
            /// <summary>
            /// Estado de Alteração de Registro.
            /// </summary>
            Alteracao,
            /// <summary>
            /// Estado de Exclusão de Registro.
            /// </summary>
            Exclusao
        }
        #endregion


        #region EVENT HANDLER
        // Cancel event; upon return, check "cancel" to see whether or not someone cancelled.
        public delegate void OnBeforeDeleteHandler(object sender, ref bool cancel);
        /// <summary>
        /// The handler type passes cancel by reference, so a subscriber can set it to true and
        /// whoever raises the event reads the flag back after the call.
        /// </summary>
        public event OnBeforeDeleteHandler OnBeforeDelete;

        public event EventHandler BotaoIncluirClick;
        public event EventHandler BotaoExcluirClick;
        public object ObjetoExcluido;

        /// <summary>
        /// Selects a row from code. An index below 0 or at or above RowCount does nothing at all,
        /// so -1 can be passed to mean no row.
        /// </summary>
        public void SelecionarItem(int indice)
        {
            if (indice > -1 && indice < dgvEditavel.RowCount)
            {
                // Selecting the row also raises SelectionChanged and, when _estadoGrid is Nenhum,
                // RowStateChanged, which update LinhaSelecionada and ObjetoSelecionado.
                dgvEditavel.Rows[indice].Selected = true;
                // The index is also stored as the edited row, which LinhaAlteracao then returns.
                _linhaAlteracao = indice;
                dgvEditavel.Refresh();
            }
        }

        /// <summary>
        /// Removes the grid rows directly; the account lists kept in
        /// _informacoesFinanceirasEspelhoList and _ifOld are left as they were.
        /// </summary>
        public void LimparGrid()
        {
            dgvEditavel.Rows.Clear();
        }
        #endregion

        #region EVENT HANDLER
        public event EventHandler BotaoSalvarClick;
        /// <summary>
        /// Raised from dgvEditavel_CellClick through Control.Invoke after ObjetoSelecionado and
        /// LinhaAlteracao are updated, so subscribers can read both; the sender passed on is the
        /// inner DataGridView, not this control.
        /// </summary>
        public event DataGridViewCellEventHandler DataGridCellClick;
        /// <summary>
        /// Raised from dgvEditavel_RowStateChanged only when _estadoGrid is Nenhum and the change
        /// is to the Selected state of a row with a real index.
        /// </summary>
        public event DataGridViewRowStateChangedEventHandler DataGridRowSelected;
        #endregion

        #region FIELDS
        /// <summary>
        /// Gates the row handlers: dgvEditavel_RowsAdded auto-selects only while this is not
        /// Nenhum, and dgvEditavel_RowStateChanged reacts only while it is Nenhum.
        /// GridViewCustomizado_Load sets Inicializacao and GridViewCustomizado_Layout sets Nenhum.
        /// </summary>
        private EstadoGrid _estadoGrid = EstadoGrid.Nenhum;

        /// <summary>
        /// Linha do DataGridView atualmente selecionada.
        /// </summary>
        private int _linhaSelecionada = -1;
        /// <summary>
        /// Linha do DataGridView editada em algum momento.
        /// </summary>
        private int _linhaAlteracao = -1;

        /// <summary>
        /// Validation message table, recreated on every btnValidar_Click with the string columns
        /// LinhaConta, ColunaConta and Mensagem. VerificarQuadroPreenchido, ValidarPorNivel and
        /// ValidarPorFormula only append rows, so it must exist before any of them runs.
        /// ColunaConta holds either a grid column index such as "9" or a column name such as
        /// "ValorColuna3"; the click handlers try the number first and fall back to the name.
        /// </summary>
        private DataTable dtMensagens = null;
        /// <summary>
        /// Overwritten for every entity in AtribuirDadosGrid, so after loading it holds the
        /// document number of the last entity in the list.
        /// </summary>
        private long _numeroSequencialDocumento = 0L;
        private bool _verificarVisibilidade = true;
        /// <summary>
        /// Shared format string. AtribuirDadosGrid sets it per entity and
        /// dgvEditavel_CellFormatting per cell, so its value only reflects the last use. "#,##0"
        /// shows 1234567 with group separators from the current culture and rounds fractions, while
        /// "#,##0.00000" keeps five decimal places.
        /// </summary>
        private string formatacao = "#,##0";
        /// <summary>
        /// Becomes true when a keystroke is accepted in a value cell or a combo selection changes;
        /// AtribuirDadosGrid resets it after loading, and RetornarHouveAlteracao and
        /// AtribuirHouveAlteracao read and write it for the host.
        /// </summary>
        private bool _houveAlteracao = false;
        /// <summary>
        /// Company type code taken from the document of each new account group in
        /// AtribuirDadosGrid; together with the next two codes it decides whether account "3.99" is
        /// formatted and editable.
        /// </summary>
        private int _codigoTipoEmpresa = 0;
        /// <summary>
        /// Information type code converted from the account plan version string; Convert.ToInt32
        /// throws FormatException if that code is not numeric.
        /// </summary>
        private int _codigoTipoInformacaoFinanceira = 0;
        /// <summary>
        /// Demonstration type code from the account plan version; besides the "3.99" rules it makes
        /// VerificarQuadroPreenchido skip "3.x" rows with a second segment of 99 or more and
        /// decides whether empty-column messages are produced.
        /// </summary>
        private int _codigoTipoDemonstracaoFinanceira = 0;
        /// <summary>
        /// Delivery protocol. When non-empty, dgvEditavel_CellFormatting makes the current cell
        /// read-only and dgvEditavel_CellLeave stops zero filling; AtribuirProtocolo sets it.
        /// </summary>
        private string _protocolo = string.Empty;
        /// <summary>
        /// Designer container released in Dispose; InitializeComponent here never assigns it, so
        /// Dispose skips it while it stays null.
        /// </summary>
        private IContainer components = null;
        #endregion

        #region CONSTRUTOR
        /// <summary>
        /// Construtor da classe GridViewEditavel.
        /// </summary>
        public GridViewEditavel()
        {
            // Builds the child controls and wires every grid and button handler; the Load handler
            // then places the message grid and translates its caption.
            InitializeComponent();
        }
        #endregion

        #region PROPRIEDADES
        /// <summary>
        /// Plain flag the host sets and reads through EstaCarregando.
        /// </summary>
        private bool _estaCarregando;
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
            // Starts at -1 and is updated by SelecionarItem, dgvEditavel_CellClick and
            // dgvEditavel_RowStateChanged, so it reflects the most recent of those three.
            get { return _linhaAlteracao; }
        }
        /// <summary>
        /// Indice da Linha selecionada do DataGridView.
        /// </summary>
        public int LinhaSelecionada
        {
            // -1 when no row is selected; dgvEditavel_SelectionChanged resets it before every
            // recalculation.
            get { return _linhaSelecionada; }
        }
        /// <summary>
        /// Objeto selecionado atualmente no DataGridView.
        /// </summary>
        public object ObjetoSelecionado;
        /// <summary>
        /// Propriedade que retorna / atribui o titulo da caixa de mensagem de confirmação de exclusão.
        /// </summary>
        public string TituloMensagemErro
        {
            get { return _tituloMensagemErro; }
            set { _tituloMensagemErro = value; }
        }
        /// <summary>
        /// Propriedade que retorna / atribui a mensagem da caixa de mensagem de confirmação de exclusão.
        /// </summary>
        public string MensagemErro
        {
            get{return _mensagemErro;}
            set{_mensagemErro = value;}
        }
        /// <summary>
        /// Define/Retorna a fonte de dados do DataGridView.
        /// </summary>
        public object DataGridDataSource
        {
            // Direct pass-through to the inner grid. ObterDadosGrid, ObterDadosGrid1 and
            // btnValidar_Click cast this source to List<InformacoesFinanceirasEspelho>, so
            // assigning another type makes those casts throw InvalidCastException.
            get { return dgvEditavel.DataSource;}
            set {dgvEditavel.DataSource = value;}
        }

        /// <summary>
        /// Retorna as colunas do DataGridView da classe GridViewEditavel.
        /// </summary>
        public DataGridViewColumnCollection Collumns
        {
            // Returns the live column collection of the inner grid, so changes made through it
            // affect the code that looks columns up by name or by index.
            get{return dgvEditavel.Columns;}
        }

        /// <summary>
        /// Default values are translation keys rather than display text; the caption and message in
        /// the next field are stored the same way.
        /// </summary>
        private string _tituloMensagemErro = "EXCLUIR_ITEM";
        private string _mensagemErro = "CERTEZA_EXCLUIR";
        /// <summary>
        /// Text appended, after a space, to the description of accounts whose plan has
        /// IndicadorQuantidade set; AtribuirEscalaQuantidade must therefore be called before
        /// AtribuirDadosGrid for the suffix to appear.
        /// </summary>
        private string _escalaQuantidade = string.Empty;
        /// <summary>
        /// Set only through HabilitarExclusao.
        /// </summary>
        private bool _habilitaExclusao = true;
        /// <summary>
        /// Arms the sign toggle in TextBoxNumerico_KeyDown: the first '-' flips the sign and clears
        /// the flag, and TextBoxNumerico_KeyUp sets it back, so a held key with auto-repeat flips
        /// the sign once per release.
        /// </summary>
        private bool _enter = true;
        /// <summary>
        /// Set by VerificarQuadroPreenchido when no visible value column holds a non-zero value;
        /// btnValidar_Click then skips the sublevel and formula checks.
        /// </summary>
        private bool _quadroVazio = false;
        /// <summary>
        /// The rows bound to dgvEditavel, one per account group, rebuilt on each AtribuirDadosGrid
        /// call.
        /// </summary>
        private List<InformacoesFinanceirasEspelho> _informacoesFinanceirasEspelhoList = null;
        /// <summary>
        /// The entities received by AtribuirDadosGrid, kept in their original order.
        /// ObterDadosGrid1 writes the edited values straight into these objects, while
        /// ObterDadosGrid works on copies made by ConverterEntidade.
        /// </summary>
        private List<InformacaoFinanceiraDemonstracaoFinanceira> _ifOld = null;
        /// <summary>
        /// Header names of the summed columns gathered by CalcularSomaColunas for the message text;
        /// ValidarPorFormula clears it after each bracket formula, so CalcularSomaColunas keeps
        /// appending until then.
        /// </summary>
        private string nomesCollumn = string.Empty;
        /// <summary>
        /// Result column of the last bracket formula, first as a token such as "C3" and then
        /// rewritten by CalcularSomaColunas to "ValorColuna3" for ValidarPorFormula to find the
        /// grid column.
        /// </summary>
        private string colResultado = string.Empty;

        #endregion

        /// <summary>
        /// Evento do GridViewCustomizado.
        /// Método que captura o evento Load do GridViewCustomizado e ajusta o estado do mesmo.
        /// </summary>
        /// <param name="sender">Objeto Origem.</param>
        /// <param name="e">Argumento de Evento.</param>
        private void GridViewCustomizado_Load(object sender, EventArgs e)
        {
            // From here until the next layout pass, dgvEditavel_RowsAdded auto-selects rows and
            // dgvEditavel_RowStateChanged ignores selection changes.
            _estadoGrid = EstadoGrid.Inicializacao;
        }

        /// <summary>
        /// Evento do GridViewCustomizado.
        /// Método que captura o evento Layout do GridViewCustomizado e ajusta o estado do mesmo.
        /// </summary>
        /// <param name="sender">Objeto Origem.</param>
        /// <param name="e">Argumento de Evento.</param>
        private void GridViewCustomizado_Layout(object sender, LayoutEventArgs e)
        {
            // Back to Nenhum, so rows added afterwards are not auto-selected and row selection
            // changes are reported again.
            _estadoGrid = EstadoGrid.Nenhum;
        }

        /// <summary>
        /// Evento do GridViewCustomizado.
        /// Método que captura Evento de Selação alterada.
        /// Controla propriedades "ObjetoSelecionado" e "LinhaSelecionada" do GridViewCustomizado.
        /// </summary>
        /// <param name="sender">Objeto Origem.</param>
        /// <param name="e">Argumento de Evento.</param>
        private void dgvEditavel_SelectionChanged(object sender, EventArgs e)
        {
            // Both values are cleared first, so they stay -1 and null when nothing is selected.
            _linhaSelecionada = -1;
            ObjetoSelecionado = null;

            // Only whole selected rows count; with SelectionMode set to CellSelect, selecting
            // single cells leaves SelectedRows empty and both values stay cleared.
            if (dgvEditavel.SelectedRows.Count > 0)
            {
                if (dgvEditavel.SelectedRows[0].Selected)
                {
                    // Only the first selected row is used; MultiSelect is false on this grid.
                    _linhaSelecionada = dgvEditavel.SelectedRows[0].Index;
                    // When the grid is bound to the account list, DataBoundItem is the
                    // InformacoesFinanceirasEspelho behind the row.
                    ObjetoSelecionado = dgvEditavel.Rows[_linhaSelecionada].DataBoundItem;
                }
            }
        }

        /// <summary>
        /// Evento do GridViewCustomizado.
        /// Método que captura o evento RowsAdded do GridViewCustomizado e seleciona a linha inserida no mesmo.
        /// </summary>
        /// <param name="sender">Objeto Origem.</param>
        /// <param name="e">Argumento de Evento.</param>
        private void dgvEditavel_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Runs only while _estadoGrid is not Nenhum; the index check leaves out the -1 that no
            // real row has.
            if (dgvEditavel.Rows.Count > 0 && e.RowIndex > -1 && _estadoGrid != EstadoGrid.Nenhum)
            {
                dgvEditavel.Rows[e.RowIndex].Selected = true;
            }

            if (dgvEditavel.Rows.Count > 0 && _estadoGrid != EstadoGrid.Nenhum)
            {
                // Because MultiSelect is false, selecting row 0 clears the selection made just
                // above, so after an addition in this state the first row is the selected one.
                dgvEditavel.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// Evento do GridViewCustomizado.
        /// Método que captura o evento RowsRemoved do GridViewCustomizado e seleciona a linha anterior a que foi excluída no mesmo.
        /// </summary>
        /// <param name="sender">Objeto Origem.</param>
        /// <param name="e">Argumento de Evento.</param>
        private void dgvEditavel_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Selects the row just above the removed block; removing row 3 selects row 2, while
            // removing row 0 selects nothing because e.RowIndex is 0.
            if (dgvEditavel.Rows.Count > 0 && e.RowIndex > 0)
            {
                // e.RowIndex is the index the first removed row had, so the row before it keeps
                // its index after the removal.
                dgvEditavel.Rows[e.RowIndex - 1].Selected = true;
            }
        }

        private void dgvEditavel_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A click on a column header reports RowIndex -1, which has no row to read.
                if (e.RowIndex == -1)
                {
                    return;
                }

                // A click on any cell, editable or not, marks its row as the edited row.
                _linhaAlteracao = e.RowIndex;
                ObjetoSelecionado = dgvEditavel.Rows[_linhaAlteracao].DataBoundItem;

                if (DataGridCellClick != null)
                {
                    // Control.Invoke runs the subscribers synchronously on the UI thread with the
                    // inner grid as sender and the original event arguments.
                    Invoke(DataGridCellClick, sender, e);
                }
            }
            catch (Exception)
            {
                // The catch only rethrows, so an exception from a subscriber reaches the caller of
                // the click event unchanged.
                throw;
            }
        }

        /// <summary>
        /// RowStateChanged fires for every state change of every row, including display and frozen
        /// states, so the two checks below narrow it to selection changes.
        /// </summary>
        private void dgvEditavel_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            if (_estadoGrid == EstadoGrid.Nenhum)
            {
                if (e.StateChanged == DataGridViewElementStates.Selected)
                {
                    try
                    {
                        // Shared rows report an index of -1 and cannot be stored as a row
                        // position.
                        if (e.Row.Index == -1)
                        {
                            return;
                        }

                        // Both the edited and the selected row follow the newly selected row here,
                        // unlike the click handler, which sets only the edited row.
                        _linhaAlteracao = e.Row.Index;
                        _linhaSelecionada = e.Row.Index;

                        if (DataGridRowSelected != null)
                        {
                            Invoke(DataGridRowSelected, sender, e);
                        }
                    }
                    catch(Exception)
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// <para>Atribui o objeto do tipo Documento ao documento selecionado.</para>
        /// <para>Insere um novo documento a ser cadastrado.</para>
        /// </summary>
        /// <param name="documento">documento</param>
        public void AtribuirDocumento(Documento documento)
        {
            // Stores the document in the base control's DocumentoSelecionadoUCBase property;
            // nothing else in this control is changed.
            DocumentoSelecionadoUCBase = documento;
        }

        
        /// <summary>
        /// Atribui dados ao datasource do DataGridView
        /// </summary>
        /// <param name="informacoesFinanceiras"></param>
        public void AtribuirDadosGrid(List<InformacaoFinanceiraDemonstracaoFinanceira> informacoesFinanceiras)
        {
            // A null list hides the validate and expand/collapse buttons and leaves the current
            // binding as it was; _houveAlteracao is reset in both branches.
            if (informacoesFinanceiras != null)
            {
                btnValidar.Visible = true;
                btnContrairExpandir.Visible = true;

                // The current group row; it is added to _informacoesFinanceirasEspelhoList only
                // when the next group starts or after the loop ends.
                InformacoesFinanceirasEspelho intermInformacoesFinanceirasEspelho = null;
                InformacoesFinanceirasExercicioSocialEspelho informacoesFinanceirasExercicioSocialEspelho = null;
                List<InformacoesFinanceirasExercicioSocialEspelho> listInformacoesFinanceirasExercicioSocialEspelho = null;
                string cd_conta = "";
                string ds_conta = "";
                // Key of the group being built. An entity starts a new row when its account number
                // or first description differs from this key.
                string velhacd_conta = "";
                string velhads_conta = "";

                // Both lists are new on every call. _ifOld holds the same entity references as the
                // argument, so later writes through _ifOld also change the caller's objects.
                _informacoesFinanceirasEspelhoList = new List<InformacoesFinanceirasEspelho>();
                _ifOld = new List<InformacaoFinanceiraDemonstracaoFinanceira>();
                _ifOld.AddRange(informacoesFinanceiras);

                foreach (InformacaoFinanceiraDemonstracaoFinanceira unidadeInfo in informacoesFinanceiras)
                {
                    // Reassigned for every entity, so after the loop it holds the number from the
                    // last one.
                    _numeroSequencialDocumento = unidadeInfo.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;

                    // The format follows the current entity, so each group is formatted with the
                    // setting of the entity being read. With comma grouping, 1234.6 gives "1,235"
                    // for an integer account and "1,234.60000" for a decimal account.
                    if (unidadeInfo.PlanoConta.IndicadorDecimal)
                        formatacao = "#,##0.00000";
                    else
                        formatacao = "#,##0";

                    cd_conta = unidadeInfo.PlanoConta.NumeroConta;

                    // When an entity has no description, ds_conta keeps the value of the previous
                    // entity, so the grouping test below compares it using the previous
                    // description.
                    if (unidadeInfo.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira.Count > 0)
                    {
                        ds_conta = unidadeInfo.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira[0].DescricaoConta;
                    }
                    
                    // Groups consecutive entities only: an input ordered by account 1, 1, 2, 1
                    // gives three rows, because the final account 1 no longer matches the key left
                    // by account 2. Callers must pass entities of the same account next to each
                    // other.
                    if (cd_conta != velhacd_conta || ds_conta != velhads_conta)
                    {
                        // Closes the previous group by attaching its per-column list and adding it
                        // to the bound list; on the first entity there is nothing to close.
                        if (intermInformacoesFinanceirasEspelho != null)
                        {
                            intermInformacoesFinanceirasEspelho.ListInformacoesFinanceirasExercicioSocialEspelho = listInformacoesFinanceirasExercicioSocialEspelho;
                            _informacoesFinanceirasEspelhoList.Add(intermInformacoesFinanceirasEspelho);
                        }

                        intermInformacoesFinanceirasEspelho = new InformacoesFinanceirasEspelho();
                        intermInformacoesFinanceirasEspelho.CodigoConta             = unidadeInfo.PlanoConta.NumeroConta;
                        
                        // Quantity accounts show their description followed by a space and the
                        // quantity scale; an entity without descriptions gives just the space and
                        // the scale.
                        if (unidadeInfo.PlanoConta.IndicadorQuantidade)
                        {
                            intermInformacoesFinanceirasEspelho.Descricao = (unidadeInfo.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira.Count > 0 ? unidadeInfo.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira[0].DescricaoConta : string.Empty) + " " + _escalaQuantidade;
                        }
                        else
                        {
                            intermInformacoesFinanceirasEspelho.Descricao = unidadeInfo.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira.Count > 0 ? unidadeInfo.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira[0].DescricaoConta : string.Empty;
                        }

                        intermInformacoesFinanceirasEspelho.IndicadorContaFixa      = unidadeInfo.PlanoConta.IndicadorContaFixa;
                        intermInformacoesFinanceirasEspelho.IndicadorDecimal        = unidadeInfo.PlanoConta.IndicadorDecimal;
                        intermInformacoesFinanceirasEspelho.IndicadorValidacaoNivel = unidadeInfo.PlanoConta.IndicadorValidacaoNivel;
                        intermInformacoesFinanceirasEspelho.Formulas                = unidadeInfo.PlanoConta.Formulas;
                        // The document number is stored as text on every row; ValidarPorFormula
                        // passes it to the column manager.
                        intermInformacoesFinanceirasEspelho.NumeroSequencialDocumento = unidadeInfo.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento.ToString();

                        // Each group gets its own column list, filled by the loop below for every
                        // entity of the group.
                        listInformacoesFinanceirasExercicioSocialEspelho = new List<InformacoesFinanceirasExercicioSocialEspelho>();

                        velhacd_conta = cd_conta;
                        velhads_conta = ds_conta;

                        // Taken again for every new group, so after loading these three codes
                        // describe the last group.
                        _codigoTipoEmpresa = unidadeInfo.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa;
                        _codigoTipoInformacaoFinanceira = Convert.ToInt32(unidadeInfo.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira);
                        _codigoTipoDemonstracaoFinanceira = Convert.ToInt32(unidadeInfo.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira);
                    }

                    // Every column of the entity becomes an entry in the group's column list, and
                    // its value is also written into one of the ten ValorColuna properties.
                    foreach (ColunasInformacaoFinanceiraDemonstracaoFinanceira unidadeDadoInfo in unidadeInfo.ColunasInformacaoFinanceiraDemonstracaoFinanceira)
                    {
                        informacoesFinanceirasExercicioSocialEspelho = new InformacoesFinanceirasExercicioSocialEspelho();
                        // CodigoColuna holds the period number; ValidarPorFormula later passes it
                        // to the manager together with NumeroIdentificacaoColuna.
                        informacoesFinanceirasExercicioSocialEspelho.CodigoColuna = unidadeDadoInfo.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo;
                        informacoesFinanceirasExercicioSocialEspelho.NumeroIdentificacaoColuna = unidadeDadoInfo.NumeroIdentificacaoColuna;
                        informacoesFinanceirasExercicioSocialEspelho.Valor = unidadeDadoInfo.ValorConta;
                        // Keeps a reference to the entity, so every column entry can reach its
                        // source.
                        informacoesFinanceirasExercicioSocialEspelho.Info = unidadeInfo;

                        // The plan type code is a string, so it is compared with the
                        // PadraoEstrutural enum value turned into text.
                        if (unidadeDadoInfo.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira != ((int)TipoDemonstracaoFinanceira.PadraoEstrutural).ToString())
                        {
                            // Outside the structural pattern, the period number picks the slot: a
                            // column of period 2 is written to ValorColuna2. Numbers outside 1 to
                            // 10 fill no slot, though the column is still added to the list.
                            switch (unidadeDadoInfo.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo)
                            {
                                case 1:
                                    intermInformacoesFinanceirasEspelho.ValorColuna1 = unidadeDadoInfo.ValorConta.ToString(formatacao);
                                    break;
                                case 2:
                                    intermInformacoesFinanceirasEspelho.ValorColuna2 = unidadeDadoInfo.ValorConta.ToString(formatacao);
                                    break;
                                case 3:
                                    intermInformacoesFinanceirasEspelho.ValorColuna3 = unidadeDadoInfo.ValorConta.ToString(formatacao);
                                    break;
                                case 4:
                                    intermInformacoesFinanceirasEspelho.ValorColuna4 = unidadeDadoInfo.ValorConta.ToString(formatacao);
                                    break;
                                case 5:
                                    intermInformacoesFinanceirasEspelho.ValorColuna5 = unidadeDadoInfo.ValorConta.ToString(formatacao);
                                    break;
                                case 6:
                                    intermInformacoesFinanceirasEspelho.ValorColuna6 = unidadeDadoInfo.ValorConta.ToString(formatacao);
                                    break;
                                case 7:
                                    intermInformacoesFinanceirasEspelho.ValorColuna7 = unidadeDadoInfo.ValorConta.ToString(formatacao);
                                    break;
                                case 8:
                                    intermInformacoesFinanceirasEspelho.ValorColuna8 = unidadeDadoInfo.ValorConta.ToString(formatacao);
                                    break;
                                case 9:
                                    intermInformacoesFinanceirasEspelho.ValorColuna9 = unidadeDadoInfo.ValorConta.ToString(formatacao);
                                    break;
                                case 10:
                                    intermInformacoesFinanceirasEspelho.ValorColuna10 = unidadeDadoInfo.ValorConta.ToString(formatacao);
                                    break;
                            }
                        }
                        else 
                        {
                            // In the structural pattern the column identification number picks the
                            // slot instead; ObterDadosGrid reads values back with the same choice.
                            switch (unidadeDadoInfo.NumeroIdentificacaoColuna)
                            {
                                case 1:
                                    intermInformacoesFinanceirasEspelho.ValorColuna1 = unidadeDadoInfo.ValorConta.ToString(formatacao);
                                    break;
                                case 2:
                                    intermInformacoesFinanceirasEspelho.ValorColuna2 = unidadeDadoInfo.ValorConta.ToString(formatacao);
                                    break;
                                case 3:
                                    intermInformacoesFinanceirasEspelho.ValorColuna3 = unidadeDadoInfo.ValorConta.ToString(formatacao);
                                    break;
                                case 4:
                                    intermInformacoesFinanceirasEspelho.ValorColuna4 = unidadeDadoInfo.ValorConta.ToString(formatacao);
                                    break;
                                case 5:
                                    intermInformacoesFinanceirasEspelho.ValorColuna5 = unidadeDadoInfo.ValorConta.ToString(formatacao);
                                    break;
                                case 6:
                                    intermInformacoesFinanceirasEspelho.ValorColuna6 = unidadeDadoInfo.ValorConta.ToString(formatacao);
                                    break;
                                case 7:
                                    intermInformacoesFinanceirasEspelho.ValorColuna7 = unidadeDadoInfo.ValorConta.ToString(formatacao);
                                    break;
                                case 8:
                                    intermInformacoesFinanceirasEspelho.ValorColuna8 = unidadeDadoInfo.ValorConta.ToString(formatacao);
                                    break;
                                case 9:
                                    intermInformacoesFinanceirasEspelho.ValorColuna9 = unidadeDadoInfo.ValorConta.ToString(formatacao);
                                    break;
                                case 10:
                                    intermInformacoesFinanceirasEspelho.ValorColuna10 = unidadeDadoInfo.ValorConta.ToString(formatacao);
                                    break;
                            }
                        }

                        // Lista de dados de uma conta
                        listInformacoesFinanceirasExercicioSocialEspelho.Add(informacoesFinanceirasExercicioSocialEspelho);
                    }
                }

                // Adiciona dados que ainda não foram inseridos na lista
                if (intermInformacoesFinanceirasEspelho != null)
                {
                    // Closes the last group, which the loop never closes because no later entity
                    // starts a new one.
                    intermInformacoesFinanceirasEspelho.ListInformacoesFinanceirasExercicioSocialEspelho = listInformacoesFinanceirasExercicioSocialEspelho;
                    _informacoesFinanceirasEspelhoList.Add(intermInformacoesFinanceirasEspelho);
                }

                // Configura apresentação da grade de entrada de dados
                ConfiguraGrid();
            }
            else 
            {
                // Without data there is nothing to validate or collapse, so both buttons are
                // hidden.
                btnValidar.Visible = false;
                btnContrairExpandir.Visible = false;
            }

            // Reset last, so loading the data is never reported by RetornarHouveAlteracao as a
            // user change.
            _houveAlteracao = false;
        }

        /// <summary>
        /// Monta as combos a serem exibidas na grade
        /// </summary>
        private void AdicionarCombosGrid()
        {
            // Replaces the Descricao cell of some rows with a combo box, in the same way as
            // dgvEditavel_RowPostPaint.
            DataGridViewComboBoxCell dataGridViewComboBoxCell = null;
            DataGridViewComboBoxCell dataGridViewComboBoxCell2 = null; 

            // Each row gets new combo cells, because one cell object can belong to only one row.
            foreach (DataGridViewRow unidadeRow in dgvEditavel.Rows)
            {
                dataGridViewComboBoxCell = new DataGridViewComboBoxCell();
                dataGridViewComboBoxCell.Items.Add("C 01");
                dataGridViewComboBoxCell.Items.Add("C 01.01");
                
                dataGridViewComboBoxCell2 = new DataGridViewComboBoxCell();
                dataGridViewComboBoxCell2.Items.Add("C 02");
                dataGridViewComboBoxCell2.Items.Add("C 02.02");  

                // Adiciona combo caso o a linha trate-se de uma linha de descrição
                if (!string.IsNullOrEmpty(unidadeRow.Cells["CodigoConta"].Value.ToString()))
                {
                    int intIndex = -1;
                    intIndex = unidadeRow.Cells["CodigoConta"].Value.ToString().IndexOf("3.99.01.");

                    if (intIndex > -1)
                    {
                        unidadeRow.Cells["Descricao"] = dataGridViewComboBoxCell;
                    }
                    else
                    {
                        // Checked only when the first prefix is absent, so a row receives at most
                        // one combo.
                        intIndex = unidadeRow.Cells["CodigoConta"].Value.ToString().IndexOf("3.99.02.");

                        if (intIndex > -1)
                        {
                            unidadeRow.Cells["Descricao"] = dataGridViewComboBoxCell2;
                        }
                    }

                    intIndex = -1;
                }                
            }
        }
        
        /// <summary>
        /// Altera a imagem do botão expandir para contrair
        /// </summary>
        public void InverterImagemMetodoBotaoExpandirParaContrair()
        {
            // Puts the button in collapse mode. Removing the other handler first means a click
            // runs only btnContrair_Click afterwards; removing a handler that is not attached does
            // nothing.
            btnContrairExpandir.Image = Torvazo.Formularios.Apresentacao.Controles.Properties.Resources.Contrair;
            btnContrairExpandir.Click -= btnExpandir_Click;
            btnContrairExpandir.Click += btnContrair_Click;
        }

        /// <summary>
        /// Altera a imagem do botão contrair para expandir
        /// </summary>
        public void InverterImagemMetodoBotaoContrairParaExpandir()
        {
            // Puts the button in expand mode, the mirror of the method above.
            btnContrairExpandir.Image = Torvazo.Formularios.Apresentacao.Controles.Properties.Resources.Expandir;
            btnContrairExpandir.Click -= btnContrair_Click;
            btnContrairExpandir.Click += btnExpandir_Click;
        }

        public void Contrair()
        {
            // btnContrair_Click does not read its arguments, so null can be passed; the button is
            // switched to expand mode as a side effect.
            btnContrair_Click(null, null);
        }

        /// <summary>
        /// Coleta os dados preenchidos no grid de entrada de informações N1
        /// </summary>
        /// <returns></returns>
        public List<InformacaoFinanceiraDemonstracaoFinanceira> ObterDadosGrid1()
        {
            // Kept as the account and column being processed.
            string codconta = string.Empty;
            int coluna = 0;            
            List<InformacaoFinanceiraDemonstracaoFinanceira> informacoesFinanceirasList = new List<InformacaoFinanceiraDemonstracaoFinanceira>();
            List<InformacoesFinanceirasEspelho> listIFEspelho = (List<InformacoesFinanceirasEspelho>)dgvEditavel.DataSource;
            int row = 0;

            // Grid rows and bound list items are paired by position, which holds because the list
            // is bound directly and NomearColunas gives the columns programmatic sorting.
            foreach (DataGridViewRow linha in dgvEditavel.Rows)
            {
                // Atribui informações do espelho variável
                InformacoesFinanceirasEspelho ifEspelhoItem = ((List<InformacoesFinanceirasEspelho>)dgvEditavel.DataSource)[row];

                if (ifEspelhoItem != null)
                {
                    // Runs ten passes per row; each pass looks the entity up again and writes its
                    // description again, and only the value step depends on i.
                    for (int i = 1; i <= 10; i++)
                    {
                        // Encontra item no objeto de response correspondente ao item do grid que está sendo iterando
                        InformacaoFinanceiraDemonstracaoFinanceira ifItem = _ifOld.Find(item => item.PlanoConta.NumeroConta == ifEspelhoItem.CodigoConta);

                        // Find returns the first entity with the account number, so when several
                        // entities share an account only that first one receives the grid values.
                        if (ifItem != null)
	                    {
                            codconta = ifEspelhoItem.CodigoConta;
                            coluna = i;
                            string descricao = string.Empty;

                            int indice = -1;
                            // Rows whose code contains "3.99.01." or "3.99.02." carry a combo, and
                            // EditedFormattedValue gives the text it shows, including a choice not
                            // yet committed.
                            indice = linha.Cells["CodigoConta"].Value.ToString().IndexOf("3.99.01.");

                            if (indice > -1)
                            {
                                descricao = linha.Cells["Descricao"].EditedFormattedValue.ToString();
                            }
                            else
                            {
                                indice = -1;
                                indice = linha.Cells["CodigoConta"].Value.ToString().IndexOf("3.99.02.");

                                if (indice > -1)
                                {
                                    descricao = linha.Cells["Descricao"].EditedFormattedValue.ToString();
                                }
                                else
                                {
                                    // Other rows take the row's Descricao, which for quantity
                                    // accounts includes the space and scale suffix added while
                                    // loading.
                                    descricao = ifEspelhoItem.Descricao;
                                }
                            }

                            indice = -1;

                            // The description list is replaced with a single entry built from a
                            // new empty entity, a new Idioma and the chosen text.
                            ifItem.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira = new List<DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira>();
                            ifItem.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira.Add(new DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira(new InformacaoFinanceiraDemonstracaoFinanceira(), new Idioma(), descricao));

                            // Only positions that exist on the entity are written; an entity with
                            // three columns receives ValorColuna1 to ValorColuna3 at list
                            // positions 0 to 2, matched by position rather than by period or
                            // column number.
                            if (i <= ifItem.ColunasInformacaoFinanceiraDemonstracaoFinanceira.Count)
                            switch (i)
                            {
                                case 1:
                                    // An empty value is written back into the bound row as "0", so
                                    // the grid shows 0 after collecting. Convert.ToDecimal uses
                                    // the current culture and accepts group separators, so
                                    // "1.234.567" reads as 1234567 when "." is the group
                                    // separator.
                                    if (string.IsNullOrEmpty(ifEspelhoItem.ValorColuna1))
                                    {
                                        ifEspelhoItem.ValorColuna1 = "0";
                                    }
                                    // Mantém o numero inteiro ou decimal para a atribuição ao response
                                    ifItem.ColunasInformacaoFinanceiraDemonstracaoFinanceira[i - 1].ValorConta = Convert.ToDecimal(ifEspelhoItem.ValorColuna1);
                                    break;
                                case 2:
                                    if (string.IsNullOrEmpty(ifEspelhoItem.ValorColuna2))
                                    {
                                        ifEspelhoItem.ValorColuna2 = "0";
                                    }
                                    ifItem.ColunasInformacaoFinanceiraDemonstracaoFinanceira[i - 1].ValorConta = Convert.ToDecimal(ifEspelhoItem.ValorColuna2);
                                    break;
                                case 3:
                                    if (string.IsNullOrEmpty(ifEspelhoItem.ValorColuna3))
                                    {
                                        ifEspelhoItem.ValorColuna3 = "0";
                                    }
                                    ifItem.ColunasInformacaoFinanceiraDemonstracaoFinanceira[i - 1].ValorConta = Convert.ToDecimal(ifEspelhoItem.ValorColuna3);
                                    break;
                                case 4:
                                    if (string.IsNullOrEmpty(ifEspelhoItem.ValorColuna4))
                                    {
                                        ifEspelhoItem.ValorColuna4 = "0";
                                    }
                                    ifItem.ColunasInformacaoFinanceiraDemonstracaoFinanceira[i - 1].ValorConta = Convert.ToDecimal(ifEspelhoItem.ValorColuna4);
                                    break;
                                case 5:
                                    if (string.IsNullOrEmpty(ifEspelhoItem.ValorColuna5))
                                    {
                                        ifEspelhoItem.ValorColuna5 = "0";
                                    }
                                    ifItem.ColunasInformacaoFinanceiraDemonstracaoFinanceira[i - 1].ValorConta = Convert.ToDecimal(ifEspelhoItem.ValorColuna5);
                                    break;
                                case 6:
                                    if (string.IsNullOrEmpty(ifEspelhoItem.ValorColuna6))
                                    {
                                        ifEspelhoItem.ValorColuna6 = "0";
                                    }
                                    ifItem.ColunasInformacaoFinanceiraDemonstracaoFinanceira[i - 1].ValorConta = Convert.ToDecimal(ifEspelhoItem.ValorColuna6);
                                    break;
                                case 7:
                                    if (string.IsNullOrEmpty(ifEspelhoItem.ValorColuna7))
                                    {
                                        ifEspelhoItem.ValorColuna7 = "0";
                                    }
                                    ifItem.ColunasInformacaoFinanceiraDemonstracaoFinanceira[i - 1].ValorConta = Convert.ToDecimal(ifEspelhoItem.ValorColuna7);
                                    break;
                                case 8:
                                    if (string.IsNullOrEmpty(ifEspelhoItem.ValorColuna8))
                                    {
                                        ifEspelhoItem.ValorColuna8 = "0";
                                    }
                                    ifItem.ColunasInformacaoFinanceiraDemonstracaoFinanceira[i - 1].ValorConta = Convert.ToDecimal(ifEspelhoItem.ValorColuna8);
                                    break;
                                case 9:
                                    if (string.IsNullOrEmpty(ifEspelhoItem.ValorColuna9))
                                    {
                                        ifEspelhoItem.ValorColuna9 = "0";
                                    }
                                    ifItem.ColunasInformacaoFinanceiraDemonstracaoFinanceira[i - 1].ValorConta = Convert.ToDecimal(ifEspelhoItem.ValorColuna9);
                                    break;
                                case 10:
                                    if (string.IsNullOrEmpty(ifEspelhoItem.ValorColuna10))
                                    {
                                        ifEspelhoItem.ValorColuna10 = "0";
                                    }
                                    ifItem.ColunasInformacaoFinanceiraDemonstracaoFinanceira[i - 1].ValorConta = Convert.ToDecimal(ifEspelhoItem.ValorColuna10);
                                    break;
                            }
	                    }
	                }                                        
                }

                row = row + 1;
            }

            // Returns every entity from _ifOld, changed in place and in load order, including
            // entities for which no grid row matched.
            informacoesFinanceirasList.AddRange(_ifOld);
            return informacoesFinanceirasList;
        }

        /// <summary>
        /// Makes a new entity with the same number, form, plan and description list references, and
        /// new column objects copied field by field; the columns still point to the same period and
        /// owning entity, so changing a copied ValorConta leaves the input untouched.
        /// </summary>
        public InformacaoFinanceiraDemonstracaoFinanceira ConverterEntidade(InformacaoFinanceiraDemonstracaoFinanceira entidadeIn)
        {
            InformacaoFinanceiraDemonstracaoFinanceira entidadeOut = new InformacaoFinanceiraDemonstracaoFinanceira();
            entidadeOut.NumeroIdentificadorInfoFinaDFin = entidadeIn.NumeroIdentificadorInfoFinaDFin;
            entidadeOut.FormularioDemonstracaoFinanceira = entidadeIn.FormularioDemonstracaoFinanceira;
            entidadeOut.PlanoConta = entidadeIn.PlanoConta;

            foreach (ColunasInformacaoFinanceiraDemonstracaoFinanceira unidade in entidadeIn.ColunasInformacaoFinanceiraDemonstracaoFinanceira)
            {
                ColunasInformacaoFinanceiraDemonstracaoFinanceira colunasInfo = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                colunasInfo.NumeroIdentificacaoColuna                           = unidade.NumeroIdentificacaoColuna;
                colunasInfo.DescricaoColunaGrid                                 = unidade.DescricaoColunaGrid;
                colunasInfo.InformacaoFinanceiraDemonstracaoFinanceira          = unidade.InformacaoFinanceiraDemonstracaoFinanceira;
                colunasInfo.PeriodoDemonstracaoFinanceira                       = unidade.PeriodoDemonstracaoFinanceira;
                colunasInfo.ValorConta                                          = unidade.ValorConta;

                // The columns are added to the list created by the new entity; the loop adds one
                // column per input column in the same order.
                entidadeOut.ColunasInformacaoFinanceiraDemonstracaoFinanceira.Add(colunasInfo);
            }

            // The description list is shared with the input, not copied; ObterDadosGrid replaces
            // it right after the call, so the input keeps its own list.
            entidadeOut.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira = entidadeIn.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira;

            return entidadeOut;                        
        }

        /// <summary>
        /// Coleta os dados preenchidos no grid de entrada de informações N2
        /// </summary>
        /// <returns></returns>
        public List<InformacaoFinanceiraDemonstracaoFinanceira> ObterDadosGrid()
        {
            // Kept as the account and column being processed.
            string codconta = string.Empty;
            int coluna = 0;
            List<InformacaoFinanceiraDemonstracaoFinanceira> informacoesFinanceirasList = new List<InformacaoFinanceiraDemonstracaoFinanceira>();
            List<InformacoesFinanceirasEspelho> listIFEspelho = (List<InformacoesFinanceirasEspelho>)dgvEditavel.DataSource;
            int row = 0;

            // Rows and list items are paired by position, as in ObterDadosGrid1.
            foreach (DataGridViewRow linha in dgvEditavel.Rows)
            {
                // Atribui informações do espelho variável
                InformacoesFinanceirasEspelho ifEspelhoItem = ((List<InformacoesFinanceirasEspelho>)dgvEditavel.DataSource)[row];

                if (ifEspelhoItem != null)
                {
                    // Encontra item no objeto de response correspondente ao item do grid que está sendo iterando
                    InformacaoFinanceiraDemonstracaoFinanceira ifItem = _ifOld.Find(i => i.PlanoConta.NumeroConta == ifEspelhoItem.CodigoConta);

                    // Works on a copy, so _ifOld keeps the values from loading and the returned
                    // entities carry the edits.
                    ifItem = ConverterEntidade(ifItem);

                    // Every row uses the column count of the first loaded entity, so each entity
                    // is expected to have at least that many columns; fewer makes the i - 1 index
                    // below throw ArgumentOutOfRangeException.
                    for (int i = 1; i <= _ifOld[0].ColunasInformacaoFinanceiraDemonstracaoFinanceira.Count; i++)
                    {
                        if (ifItem != null)
                        {
                            codconta = ifEspelhoItem.CodigoConta;
                            coluna = i;                            
                            string descricao = string.Empty;
                            int indice = -1;

                            indice = linha.Cells["CodigoConta"].Value.ToString().IndexOf("3.99.01.");

                            if (indice > -1)
                            {
                                // This method reads the committed Value of the combo cell, while
                                // ObterDadosGrid1 reads the displayed edited value.
                                descricao = linha.Cells["Descricao"].Value.ToString();
                            }
                            else
                            {
                                indice = -1;
                                indice = linha.Cells["CodigoConta"].Value.ToString().IndexOf("3.99.02.");

                                if (indice > -1)
                                {
                                    descricao = linha.Cells["Descricao"].Value.ToString();
                                }
                                else
                                {
                                    descricao = ifEspelhoItem.Descricao;
                                }
                            }

                            indice = -1;
                            // The description list is replaced with one new entry holding the
                            // chosen text.
                            ifItem.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira = new List<DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira>();
                            ifItem.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira.Add(new DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira(new InformacaoFinanceiraDemonstracaoFinanceira(), new Idioma(), descricao));

                            // Estou fazendo o tratamento pelo numero da coluna, por que ha exceção de escrituração(versão 08) que somente
                            // 03, 04, 05 estão sendo utilizadas, necessitando fazer diferente a apresentação das colunas
                            if (ifItem.ColunasInformacaoFinanceiraDemonstracaoFinanceira[i - 1].InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira != ((int)TipoDemonstracaoFinanceira.PadraoEstrutural).ToString())
                            {
                                // The ValorColuna slot is chosen the same way AtribuirDadosGrid
                                // chose it, by period number here, so a column of period 3 at list
                                // position 0 is read from ValorColuna3 and keeps its value.
                                switch (ifItem.ColunasInformacaoFinanceiraDemonstracaoFinanceira[i - 1].PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo)
                                {
                                    case 1:
                                        // An empty slot is written back into the bound row as "0"
                                        // before the conversion.
                                        if (string.IsNullOrEmpty(ifEspelhoItem.ValorColuna1))
                                        {
                                            ifEspelhoItem.ValorColuna1 = "0";
                                        }
                                        ifItem.ColunasInformacaoFinanceiraDemonstracaoFinanceira[i - 1].ValorConta = Convert.ToDecimal(ifEspelhoItem.ValorColuna1);
                                        break;
                                    case 2:
                                        if (string.IsNullOrEmpty(ifEspelhoItem.ValorColuna2))
                                        {
                                            ifEspelhoItem.ValorColuna2 = "0";
                                        }
                                        ifItem.ColunasInformacaoFinanceiraDemonstracaoFinanceira[i - 1].ValorConta = Convert.ToDecimal(ifEspelhoItem.ValorColuna2);
                                        break;
                                    case 3:
                                        if (string.IsNullOrEmpty(ifEspelhoItem.ValorColuna3))
                                        {
                                            ifEspelhoItem.ValorColuna3 = "0";
                                        }
                                        ifItem.ColunasInformacaoFinanceiraDemonstracaoFinanceira[i - 1].ValorConta = Convert.ToDecimal(ifEspelhoItem.ValorColuna3);
                                        break;
                                    case 4:
                                        if (string.IsNullOrEmpty(ifEspelhoItem.ValorColuna4))
                                        {
                                            ifEspelhoItem.ValorColuna4 = "0";
                                        }
                                        ifItem.ColunasInformacaoFinanceiraDemonstracaoFinanceira[i - 1].ValorConta = Convert.ToDecimal(ifEspelhoItem.ValorColuna4);
                                        break;
                                    case 5:
                                        if (string.IsNullOrEmpty(ifEspelhoItem.ValorColuna5))
                                        {
                                            ifEspelhoItem.ValorColuna5 = "0";
                                        }
                                        ifItem.ColunasInformacaoFinanceiraDemonstracaoFinanceira[i - 1].ValorConta = Convert.ToDecimal(ifEspelhoItem.ValorColuna5);
                                        break;
                                    case 6:
                                        if (string.IsNullOrEmpty(ifEspelhoItem.ValorColuna6))
                                        {
                                            ifEspelhoItem.ValorColuna6 = "0";
                                        }
                                        ifItem.ColunasInformacaoFinanceiraDemonstracaoFinanceira[i - 1].ValorConta = Convert.ToDecimal(ifEspelhoItem.ValorColuna6);
                                        break;
                                    case 7:
                                        if (string.IsNullOrEmpty(ifEspelhoItem.ValorColuna7))
                                        {
                                            ifEspelhoItem.ValorColuna7 = "0";
                                        }
                                        ifItem.ColunasInformacaoFinanceiraDemonstracaoFinanceira[i - 1].ValorConta = Convert.ToDecimal(ifEspelhoItem.ValorColuna7);
                                        break;
                                    case 8:
                                        if (string.IsNullOrEmpty(ifEspelhoItem.ValorColuna8))
                                        {
                                            ifEspelhoItem.ValorColuna8 = "0";
                                        }
                                        ifItem.ColunasInformacaoFinanceiraDemonstracaoFinanceira[i - 1].ValorConta = Convert.ToDecimal(ifEspelhoItem.ValorColuna8);
                                        break;
                                    case 9:
                                        if (string.IsNullOrEmpty(ifEspelhoItem.ValorColuna9))
                                        {
                                            ifEspelhoItem.ValorColuna9 = "0";
                                        }
                                        ifItem.ColunasInformacaoFinanceiraDemonstracaoFinanceira[i - 1].ValorConta = Convert.ToDecimal(ifEspelhoItem.ValorColuna9);
                                        break;
                                    case 10:
                                        if (string.IsNullOrEmpty(ifEspelhoItem.ValorColuna10))
                                        {
                                            ifEspelhoItem.ValorColuna10 = "0";
                                        }
                                        ifItem.ColunasInformacaoFinanceiraDemonstracaoFinanceira[i - 1].ValorConta = Convert.ToDecimal(ifEspelhoItem.ValorColuna10);
                                        break;
                                }
                            }
                            else
                            {
                                // In the structural pattern the column identification number picks
                                // the slot, matching AtribuirDadosGrid.
                                switch (ifItem.ColunasInformacaoFinanceiraDemonstracaoFinanceira[i - 1].NumeroIdentificacaoColuna)
                                {
                                    case 1:
                                        if (string.IsNullOrEmpty(ifEspelhoItem.ValorColuna1))
                                        {
                                            ifEspelhoItem.ValorColuna1 = "0";
                                        }
                                        ifItem.ColunasInformacaoFinanceiraDemonstracaoFinanceira[i - 1].ValorConta = Convert.ToDecimal(ifEspelhoItem.ValorColuna1);
                                        break;
                                    case 2:
                                        if (string.IsNullOrEmpty(ifEspelhoItem.ValorColuna2))
                                        {
                                            ifEspelhoItem.ValorColuna2 = "0";
                                        }
                                        ifItem.ColunasInformacaoFinanceiraDemonstracaoFinanceira[i - 1].ValorConta = Convert.ToDecimal(ifEspelhoItem.ValorColuna2);
                                        break;
                                    case 3:
                                        if (string.IsNullOrEmpty(ifEspelhoItem.ValorColuna3))
                                        {
                                            ifEspelhoItem.ValorColuna3 = "0";
                                        }
                                        ifItem.ColunasInformacaoFinanceiraDemonstracaoFinanceira[i - 1].ValorConta = Convert.ToDecimal(ifEspelhoItem.ValorColuna3);
                                        break;
                                    case 4:
                                        if (string.IsNullOrEmpty(ifEspelhoItem.ValorColuna4))
                                        {
                                            ifEspelhoItem.ValorColuna4 = "0";
                                        }
                                        ifItem.ColunasInformacaoFinanceiraDemonstracaoFinanceira[i - 1].ValorConta = Convert.ToDecimal(ifEspelhoItem.ValorColuna4);
                                        break;
                                    case 5:
                                        if (string.IsNullOrEmpty(ifEspelhoItem.ValorColuna5))
                                        {
                                            ifEspelhoItem.ValorColuna5 = "0";
                                        }
                                        ifItem.ColunasInformacaoFinanceiraDemonstracaoFinanceira[i - 1].ValorConta = Convert.ToDecimal(ifEspelhoItem.ValorColuna5);
                                        break;
                                    case 6:
                                        if (string.IsNullOrEmpty(ifEspelhoItem.ValorColuna6))
                                        {
                                            ifEspelhoItem.ValorColuna6 = "0";
                                        }
                                        ifItem.ColunasInformacaoFinanceiraDemonstracaoFinanceira[i - 1].ValorConta = Convert.ToDecimal(ifEspelhoItem.ValorColuna6);
                                        break;
                                    case 7:
                                        if (string.IsNullOrEmpty(ifEspelhoItem.ValorColuna7))
                                        {
                                            ifEspelhoItem.ValorColuna7 = "0";
                                        }
                                        ifItem.ColunasInformacaoFinanceiraDemonstracaoFinanceira[i - 1].ValorConta = Convert.ToDecimal(ifEspelhoItem.ValorColuna7);
                                        break;
                                    case 8:
                                        if (string.IsNullOrEmpty(ifEspelhoItem.ValorColuna8))
                                        {
                                            ifEspelhoItem.ValorColuna8 = "0";
                                        }
                                        ifItem.ColunasInformacaoFinanceiraDemonstracaoFinanceira[i - 1].ValorConta = Convert.ToDecimal(ifEspelhoItem.ValorColuna8);
                                        break;
                                    case 9:
                                        if (string.IsNullOrEmpty(ifEspelhoItem.ValorColuna9))
                                        {
                                            ifEspelhoItem.ValorColuna9 = "0";
                                        }
                                        ifItem.ColunasInformacaoFinanceiraDemonstracaoFinanceira[i - 1].ValorConta = Convert.ToDecimal(ifEspelhoItem.ValorColuna9);
                                        break;
                                    case 10:
                                        if (string.IsNullOrEmpty(ifEspelhoItem.ValorColuna10))
                                        {
                                            ifEspelhoItem.ValorColuna10 = "0";
                                        }
                                        ifItem.ColunasInformacaoFinanceiraDemonstracaoFinanceira[i - 1].ValorConta = Convert.ToDecimal(ifEspelhoItem.ValorColuna10);
                                        break;
                                }
                            }
                        }
                    }

                    // Adiciona item do grid de entrada de informações na lista de retorno
                    if (ifItem != null)
                    {
                        // Only rows that found an entity are returned, in grid order, one copied
                        // entity per row.
                        informacoesFinanceirasList.Add(ifItem);
                    }                    
                }

                row = row + 1;
            }
            return informacoesFinanceirasList;
        }

        /// <summary>
        /// Binds the grouped rows and configures the columns; it runs at the end of
        /// AtribuirDadosGrid, once _ifOld is filled.
        /// </summary>
        private void ConfiguraGrid()
        {
            // Binding the list makes the grid generate one column per public property of the row
            // type, named after the property, which is why the rest of the class reaches columns
            // by names such as "ValorColuna1".
            dgvEditavel.DataSource = _informacoesFinanceirasEspelhoList;

            // Both dictionaries are keyed by property name: one holds the visibility of each
            // column, the other the header text.
            Dictionary<string, bool> iniciarConfiguracaoColunasGrid = new Dictionary<string, bool>();
            Dictionary<string, string> descricaoColunasGrid = new Dictionary<string, string>();

            // Code and description are always shown with translated headers.
            iniciarConfiguracaoColunasGrid.Add("CodigoConta", true);
            descricaoColunasGrid.Add("CodigoConta", LiteralTraduzida("CODIGO_CONTA_COL").DescricaoLiteral);
            iniciarConfiguracaoColunasGrid.Add("Descricao", true);
            descricaoColunasGrid.Add("Descricao", LiteralTraduzida("DESCRICAO_CONTA_COL").DescricaoLiteral);
            // The indicator, formula and document number columns are hidden but stay bound; the
            // handlers still read IndicadorDecimal, IndicadorContaFixa and IndicadorValidacaoNivel
            // from the row cells.
            iniciarConfiguracaoColunasGrid.Add("IndicadorContaFixa", false);
            iniciarConfiguracaoColunasGrid.Add("IndicadorValidacaoNivel", false);
            iniciarConfiguracaoColunasGrid.Add("IndicadorDecimal", false);

            iniciarConfiguracaoColunasGrid.Add("Formulas", false);
            iniciarConfiguracaoColunasGrid.Add("NumeroSequencialDocumento", false);
            
            // With no entities the visibility and header steps are skipped, but the width settings
            // below still run.
            if (_ifOld.Count > 0)
            {
                // The first entity decides for all: the structural pattern keys columns by column
                // number, every other type by period number, matching AtribuirDadosGrid.
                if (_ifOld[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == ((int)TipoDemonstracaoFinanceira.PadraoEstrutural).ToString())
                {
                    // Collects the distinct column numbers used by any entity; ArrayList.Contains
                    // compares boxed integers by value.
                    ArrayList colunasGrid = new ArrayList();

                    foreach (InformacaoFinanceiraDemonstracaoFinanceira unidadeCol in _ifOld)
                    {
                        foreach (ColunasInformacaoFinanceiraDemonstracaoFinanceira unidadeColuna in unidadeCol.ColunasInformacaoFinanceiraDemonstracaoFinanceira)
                        {
                            if (!colunasGrid.Contains(unidadeColuna.NumeroIdentificacaoColuna))
                            {
                                colunasGrid.Add(unidadeColuna.NumeroIdentificacaoColuna);
                            }
                        }
                    }

                    // Verifica quais datas estão preenchidas para apresentar na DataView
                    int contadorColuna = 0;
                    // Walks the numbers 1 to 10, showing ValorColunaN only when some entity uses
                    // that number; with numbers {2, 5}, only ValorColuna2 and ValorColuna5 are
                    // shown.
                    for (int contador = 1; contador < 11; contador++)
                    {
                        if (colunasGrid.Contains(contador))
                        {
                            // contadorColuna counts the columns shown so far and is used as a list
                            // position, so the k-th number in use is looked for at position k-1 of
                            // each entity; with {2, 5}, number 2 is read at position 0 and number
                            // 5 at position 1. An entity with fewer columns than that position
                            // throws inside the predicate.
                            InformacaoFinanceiraDemonstracaoFinanceira ifDemonsFin = _ifOld.Find(i => i.ColunasInformacaoFinanceiraDemonstracaoFinanceira[contadorColuna].NumeroIdentificacaoColuna == contador);

                            iniciarConfiguracaoColunasGrid.Add("ValorColuna" + contador.ToString(), true);

                            // When no entity matches, the header keeps its generated property
                            // name.
                            if (ifDemonsFin != null)
                            {
                                descricaoColunasGrid.Add("ValorColuna" + contador.ToString(), ifDemonsFin.ColunasInformacaoFinanceiraDemonstracaoFinanceira[contadorColuna].DescricaoColunaGrid);
                            }

                            contadorColuna++;
                        }
                        else 
                        {
                            iniciarConfiguracaoColunasGrid.Add("ValorColuna" + contador.ToString(), false);
                        }
                    }

                    // Configurando mais alinhamento para as celulas do grid
                    for (int i = 3; i < dgvEditavel.Columns.Count; i++)
                        dgvEditavel.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                    // NomearColunas runs before AjustarVisibilidadeColunas, and both do nothing
                    // while the grid has no data source, which was set at the start of this
                    // method.
                    NomearColunas(descricaoColunasGrid);
                    AjustarVisibilidadeColunas(iniciarConfiguracaoColunasGrid);
                }
                else
                {
                    // Same procedure keyed by period number.
                    ArrayList colunasGrid = new ArrayList();

                    foreach (InformacaoFinanceiraDemonstracaoFinanceira unidadeCol in _ifOld)
                    {
                        foreach (ColunasInformacaoFinanceiraDemonstracaoFinanceira unidadeColuna in unidadeCol.ColunasInformacaoFinanceiraDemonstracaoFinanceira)
                        {
                            if (!colunasGrid.Contains(unidadeColuna.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo))
                            {
                                colunasGrid.Add(unidadeColuna.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo);
                            }
                        }
                    }

                    // Verifica quais datas estão preenchidas para apresentar na DataView
                    int contadorColuna = 0;
                    for (int contador = 1; contador < 11; contador++)
                    {
                        if (colunasGrid.Contains(contador))
                        {
                            // The predicate also changes contadorColuna: when an entity has
                            // exactly that many columns, it steps back one so it can index that
                            // entity's last column. The lambda captures the variable, so the
                            // decrement stays for later entities, for the header lookup below and
                            // for the increment after it.
                            InformacaoFinanceiraDemonstracaoFinanceira ifDemonsFin = _ifOld.Find(i => 
                            {
                                if (i.ColunasInformacaoFinanceiraDemonstracaoFinanceira.Count == contadorColuna)
                                {
                                    contadorColuna--;
                                }

                                // With contadorColuna at 2 and an entity of two columns, the value
                                // first drops to 1 and the period of the column at position 1 is
                                // compared with contador.
                                return i.ColunasInformacaoFinanceiraDemonstracaoFinanceira[contadorColuna].PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == contador;
                            });

                            iniciarConfiguracaoColunasGrid.Add("ValorColuna" + contador.ToString(), true);

                            if (ifDemonsFin != null)
                            {                     
                                // The header comes from the matched entity at the position left by
                                // the predicate.
                                descricaoColunasGrid.Add("ValorColuna" + contador.ToString(), ifDemonsFin.ColunasInformacaoFinanceiraDemonstracaoFinanceira[contadorColuna].DescricaoColunaGrid);
                            }

                            contadorColuna++;
                        }
                        else
                        {
                            iniciarConfiguracaoColunasGrid.Add("ValorColuna" + contador.ToString(), false);
                        }
                    }

                    // Configurando mais alinhamento para as celulas do grid
                    for (int i = 3; i < dgvEditavel.Columns.Count; i++)
                        dgvEditavel.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                    NomearColunas(descricaoColunasGrid);
                    AjustarVisibilidadeColunas(iniciarConfiguracaoColunasGrid);
                }
            }

            // All ten value columns get a fixed width of 145 and centered headers, visible or not;
            // turning auto size off first keeps the width from being recalculated.
            for (int i = 1; i < 11; i++)
            {
                dgvEditavel.Columns["ValorColuna" + i.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgvEditavel.Columns["ValorColuna" + i.ToString()].Width = 145;
                dgvEditavel.Columns["ValorColuna" + i.ToString()].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            // These column settings run after NomearColunas, which had set AllCells auto sizing on
            // named columns, so the fixed widths here take effect.
            dgvEditavel.Columns["CodigoConta"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvEditavel.Columns["Descricao"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvEditavel.Columns["Descricao"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            // The description column is fixed at 270 pixels and asked to wrap long text.
            dgvEditavel.Columns["Descricao"].Width = 270;
            dgvEditavel.Columns["Descricao"].CellTemplate.Style.WrapMode = DataGridViewTriState.True;

            // Row heights follow all cells, so wrapped descriptions and two-line headers get
            // taller rows.
            dgvEditavel.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
        }


        /// <summary>
        /// Formata e atribui maior zoom a apresentação dos valores da grade
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvEditavel_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Columns above index 6 are treated as value columns; the same boundary is used by
            // TextBoxNumerico_KeyDown and the "{" formulas in ValidarPorFormula, so the first
            // seven generated columns must stay non-value columns.
            if (e.ColumnIndex > 6)
            {
                // Empty cells are shown as "0" without changing the stored value.
                if (e.Value != null && !string.IsNullOrEmpty(e.Value.ToString()))
                {
                    // Any failure to read or convert the value, including a non-numeric text,
                    // shows "0" through the catch below.
                    try
                    {
                        // Formatando decimal
                        if (dgvEditavel.Rows[e.RowIndex].Cells["CodigoConta"].Value.ToString() != "3.99" && 
                            dgvEditavel.Rows[e.RowIndex].Cells["CodigoConta"].Value.ToString() != "3.99.01" && 
                            dgvEditavel.Rows[e.RowIndex].Cells["CodigoConta"].Value.ToString() != "3.99.02") 
                        {
                            if ((bool)dgvEditavel.Rows[e.RowIndex].Cells["IndicadorDecimal"].Value)
                            {
                                formatacao = "#,##0.00000";
                                // Decimal accounts keep five places; where "," is the decimal
                                // separator, "1234,5" is shown as "1.234,50000".
                                e.Value = Convert.ToDecimal(e.Value.ToString()).ToString(formatacao);
                            }
                            else
                            {
                                formatacao = "#,##0";
                                // Integer accounts have every "." removed before parsing; where
                                // "." is the group separator, "1.234.567" becomes 1234567 and is
                                // shown again as "1.234.567".
                                e.Value = Convert.ToDecimal(e.Value.ToString().Replace(".", "")).ToString(formatacao);
                            }
                        }
                        else 
                        {
                            // Account "3.99" is formatted only for a securitization company,
                            // individual information and securitized-fund demonstrations, the same
                            // combination that makes it editable in
                            // dgvEditavel_EditingControlShowing.
                            if (dgvEditavel.Rows[e.RowIndex].Cells["CodigoConta"].Value.ToString() == "3.99" &&
                                _codigoTipoEmpresa == Convert.ToInt32(TipoEmpresa.Securitizadora) &&
                                _codigoTipoInformacaoFinanceira == Convert.ToInt32(TipoInformacaoFinanceira.Individual) &&
                                _codigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.FundosSecuritizados))
                            {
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
                                // Otherwise the three "3.99" header accounts show no value at all.
                                e.Value = string.Empty;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Caso ocorra erro de conversão coloca valor 0 na celula
                        e.Value = "0";
                    }
                }
                else
                {
                    // Apresenta 0 na célula caso a mesma esteja vazia
                    e.Value = "0";
                }
            }
            else
            {
                // The code column is drawn in the control color, matching its read-only status in
                // dgvEditavel_EditingControlShowing.
                if (e.ColumnIndex == 0)
                {
                    // Apresenta em cinza o código da conta na grade
                    e.CellStyle.BackColor = SystemColors.Control;
                }
            }

            // With a protocol, the current cell is made read-only on each formatting pass, so
            // cells become read-only as focus moves over them; errors are swallowed to keep
            // painting going.
            if (!string.IsNullOrEmpty(_protocolo))
            {
                try
                {
                    if (dgvEditavel.CurrentCell != null)
                    {
                        dgvEditavel.CurrentCell.ReadOnly = true;
                    }                    
                }
                catch (Exception)
                {
                    // Tratamento da exceção para que o usuário não perceba.
                }
            }
      }
        

        /// <summary>
        /// Decides, each time an editor opens, whether the cell stays read-only and which keystroke
        /// filters the editor gets.
        /// </summary>
        private void dgvEditavel_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Ordinary accounts, meaning any code other than exactly "3.99", "3.99.01" or
            // "3.99.02".
            if (((DataGridView)sender).CurrentRow.Cells["CodigoConta"].Value.ToString() != "3.99" && 
                ((DataGridView)sender).CurrentRow.Cells["CodigoConta"].Value.ToString() != "3.99.01" && 
                ((DataGridView)sender).CurrentRow.Cells["CodigoConta"].Value.ToString() != "3.99.02")
            {
                // Read-only cases: the code column; the description column of a fixed account that
                // already has text; and the column at index 2 of a fixed account. A fixed account
                // with an empty description can therefore still receive one.
                if (((DataGridView)sender).CurrentCell.ColumnIndex == 0 || 
                    (((DataGridView)sender).CurrentCell.ColumnIndex == 1 && ((DataGridView)sender).CurrentCell.Value != null && !string.IsNullOrEmpty(((DataGridView)sender).CurrentCell.Value.ToString()) && Convert.ToBoolean(dgvEditavel.CurrentRow.Cells["IndicadorContaFixa"].Value)) ||
                    (((DataGridView)sender).CurrentCell.ColumnIndex == 2 && Convert.ToBoolean(dgvEditavel.CurrentRow.Cells["IndicadorContaFixa"].Value)))
                {
                    ((DataGridView)sender).CurrentCell.ReadOnly = true;
                }
                else if (((DataGridView)sender).CurrentCell.ColumnIndex > 0)
                {
                    // Value and description editors get the keystroke filters;
                    // TextBoxNumerico_KeyDown itself decides which column it is in.
                    e.Control.KeyPress += new KeyPressEventHandler(TextBoxNumerico_KeyDown);
                    e.Control.KeyUp += new KeyEventHandler(TextBoxNumerico_KeyUp);
                }
            }
            else 
            {
                // "3.99" follows the ordinary rules only for the securitization combination; for
                // anything else, and for "3.99.01" and "3.99.02" always, the whole row is made
                // read-only.
                if (((DataGridView)sender).CurrentRow.Cells["CodigoConta"].Value.ToString() == "3.99")
                {
                    // TipoEmpresa.Securitizadora).GetHashCode() - 2
                    // TipoInformacaoFinanceira.Individual).GetHashCode() - 1
                    // TipoDemonstracaoFinanceira.FundosSecuritizados).GetHashCode() - 4
                    if (_codigoTipoEmpresa == Convert.ToInt32(TipoEmpresa.Securitizadora) &&
                        _codigoTipoInformacaoFinanceira == Convert.ToInt32(TipoInformacaoFinanceira.Individual) &&
                        _codigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.FundosSecuritizados))
                    {
                        // Same read-only tests as for ordinary accounts.
                        if (((DataGridView)sender).CurrentCell.ColumnIndex == 0 ||
                        (((DataGridView)sender).CurrentCell.ColumnIndex == 1 && ((DataGridView)sender).CurrentCell.Value != null && !string.IsNullOrEmpty(((DataGridView)sender).CurrentCell.Value.ToString()) && Convert.ToBoolean(dgvEditavel.CurrentRow.Cells["IndicadorContaFixa"].Value)) ||
                        (((DataGridView)sender).CurrentCell.ColumnIndex == 2 && Convert.ToBoolean(dgvEditavel.CurrentRow.Cells["IndicadorContaFixa"].Value)))
                        {
                            ((DataGridView)sender).CurrentCell.ReadOnly = true;
                        }

                        // Filters are attached even when the cell was just marked read-only.
                        e.Control.KeyPress += new KeyPressEventHandler(TextBoxNumerico_KeyDown);
                        e.Control.KeyUp += new KeyEventHandler(TextBoxNumerico_KeyUp);
                    }
                    else
                    {
                        ((DataGridView)sender).CurrentRow.ReadOnly = true;
                    }
                }
                else
                {
                    // Opção para bloquear todas as linhas restantes da linha 3.99, para que não possam ter seus valores alterados
                    ((DataGridView)sender).CurrentRow.ReadOnly = true;
                }
            }

            // Combo editors are hooked to flag changes through cmbCell_SelectedIndexChanged.
            if (e.Control.GetType() == typeof(DataGridViewComboBoxEditingControl))
            {
                ComboBox cmb = e.Control as ComboBox;
                if (cmb != null)
                {
                    // The grid reuses its combo editor, so removing the handler before adding it
                    // keeps one subscription no matter how often an editor opens.
                    cmb.SelectedIndexChanged -= new EventHandler(cmbCell_SelectedIndexChanged);
                    cmb.SelectedIndexChanged += new EventHandler(cmbCell_SelectedIndexChanged);
                }
            }
        }

        /// <summary>
        /// Suportar ctrl + c e ctrl + v
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxNumerico_KeyDown(object sender, KeyPressEventArgs e)
        {
            // Value columns; description typing is handled in the last branch.
            if (dgvEditavel.CurrentCell.ColumnIndex > 6)
            {
                bool Indicador = false;
                // Decimal accounts accept a "," and longer text, integer accounts do not.
                if ((bool)dgvEditavel.CurrentRow.Cells["IndicadorDecimal"].Value)
                    Indicador = true;
                else 
                    Indicador = false;

                if (dgvEditavel.CurrentRow.Cells["Descricao"].Value == null)
                {
                    // A null description is written back as an empty string so the test below can
                    // read it.
                    dgvEditavel.CurrentRow.Cells["Descricao"].Value = string.Empty;
                }

                // A row without description accepts no keystrokes in its value cells, so the
                // description has to be filled in first.
                if (dgvEditavel.CurrentRow.Cells["Descricao"] == null || string.IsNullOrEmpty(dgvEditavel.CurrentRow.Cells["Descricao"].Value.ToString()))
                {
                    e.Handled = true;
                    return;
                }

                // Integer accounts stop at 15 characters of text; only '-' passes this check at
                // that length.
                if (((TextBox)sender).Text.Length >= 15 && e.KeyChar != '-' && !Indicador)
                {
                    e.Handled = true;
                    return;
                }

                // Decimal accounts at exactly 15 characters only let the "," through.
                if (((TextBox)sender).Text.Length == 15 && e.KeyChar != ',' && Indicador)
                {
                    e.Handled = true;
                    return;
                }

                // Decimal accounts stop at 21 characters, 15 integer digits, the "," and five
                // decimals, as in "123456789012345,12345"; only "," passes this check.
                if (((TextBox)sender).Text.Length >= 21 && e.KeyChar != ',' && Indicador)
                {
                    e.Handled = true;
                    return;
                }

                // Assumed rejected until one of the tests below accepts the character.
                Boolean nonNumberEntered = true;

                // Character codes 48 to 57 are the digits '0' to '9'.
                if (e.KeyChar >= Convert.ToChar(48) && e.KeyChar <= Convert.ToChar(57))
                {
                    nonNumberEntered = false;
                }
                else
                {
                    // Code 8 is backspace, accepted so text can be deleted.
                    if (e.KeyChar == (Convert.ToChar(8)))
                        nonNumberEntered = false;
                    else
                        if (e.KeyChar == (Convert.ToChar(45))) //Caractere Hifen
                    {
                        // Code 45 is the hyphen. Instead of inserting it, the handler negates the
                        // current text with every "." removed, so "1.500" becomes "-1500"; text
                        // that cannot be converted becomes "0". The hyphen itself stays rejected.
                        if (_enter == true)
                        {
                            try
                            {
                                ((TextBox)sender).Text = ((Convert.ToDecimal(((TextBox)sender).Text.Replace(".", "")) * decimal.MinusOne)).ToString();
                            }
                            catch (Exception)
                            {
                                ((TextBox)sender).Text = "0";
                            }
                            
                            // Blocks further flips until a key is released.
                            _enter = false;
                        }
                    }
                }

                if (Indicador)
                {
                    // Code 44 is the ",", accepted only for decimal accounts.
                    if (e.KeyChar == (Convert.ToChar(44)))
                    {
                            nonNumberEntered = false;
                    }
                }

                // Rejected characters are marked handled so the editor does not insert them.
                if (nonNumberEntered)
                {
                    // stop the character from being entered into the control since it's non-numeric
                    e.Handled = true;
                }
                else
                {
                    // Every accepted key, backspace included, counts as a change.
                    _houveAlteracao = true;
                    e.Handled = false;
                }
            }
            else if (dgvEditavel.CurrentCell.ColumnIndex == 1) 
            {
                // Description text typed in column 1 is capped at 100 characters.
                if (sender is TextBox && ((TextBox)sender).Text.Length >= 100)
                {
                    e.Handled = true;
                    return;
                }
                else
                {
                    e.Handled = false;
                }   
            }
        }

        private void TextBoxNumerico_KeyUp(object sender, KeyEventArgs e)
        {
            // Copy and paste are handled on key release because the key press filter above rejects
            // the control characters they produce.
            TextBox txt = sender as TextBox;

            // Ctrl+C copies the whole text of the editor, not just a selection; empty text is not
            // copied.
            if (e.KeyData == (Keys.Control | Keys.C) && txt != null && !string.IsNullOrEmpty(txt.Text))
                Clipboard.SetText(txt.Text);

            // Ctrl+V replaces the whole text with the clipboard text rather than inserting it at
            // the caret.
            if (e.KeyData == (Keys.Control | Keys.V) && txt != null)
                txt.Text = Clipboard.GetText();

            // Re-arms the '-' sign toggle on every key release.
            _enter = true;
        }

        /// <summary>
        /// Oculta as linhas sem descrição da grade
        /// </summary>
        private void btnContrair_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < dgvEditavel.Rows.Count; i++)
			    {
			        if (dgvEditavel.Rows[i].Cells["Descricao"].Value == null || string.IsNullOrEmpty(dgvEditavel.Rows[i].Cells["Descricao"].Value.ToString()))
                    {
                        // Per-row errors are swallowed so one row does not stop the loop; for
                        // example, DataGridView refuses to hide the row at the current position of
                        // the bound list and throws InvalidOperationException.
                        try
                        {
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
                        }
                        catch (Exception)
                        {}
                    }
			    }

                // After collapsing, the button switches to expand mode.
                btnContrairExpandir.Image = Torvazo.Formularios.Apresentacao.Controles.Properties.Resources.Expandir;
                btnContrairExpandir.Click -= btnContrair_Click;
                btnContrairExpandir.Click += btnExpandir_Click;
            }
            catch (Exception)
            {
                // If the whole pass fails, the description cell of the first row is selected,
                // provided there is a row and at least two columns.
                if (dgvEditavel.Rows.Count > 0 && dgvEditavel.Columns.Count >= 2)
                {
                    dgvEditavel.Rows[0].Cells["Descricao"].Selected = true;
                    dgvEditavel.Refresh();
                }
            }            
       }

        /// <summary>
        /// Exibe todas as linhas da grade
        /// </summary>
        private void btnExpandir_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows every row, undoing a collapse; errors are swallowed.
                for (int i = 0; i < dgvEditavel.Rows.Count; i++)
                {
                    dgvEditavel.Rows[i].Visible = true;
                }
                
                // After expanding, the button switches back to collapse mode.
                btnContrairExpandir.Image = Resources.Contrair;
                btnContrairExpandir.Click -= btnExpandir_Click;
                btnContrairExpandir.Click += btnContrair_Click;
            }
            catch (Exception)
            {
            }            
        }

        /// <summary>
        /// Botão de validação, responsável por realizar todas as validações realizadas pelo grid
        /// </summary>
        private void btnValidar_Click(object sender, EventArgs e)
        {
            // Validation runs unless the user declines it in the question below.
            bool validarQuadro = true;
            _quadroVazio = false;

            // Pergunta se deve validar quando se tratar de notas explicativas ou relatório do gerenciamento de risco
            if (Convert.ToInt32(_ifOld[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira) == (int)TipoDemonstracaoFinanceira.NotasExplicativasN1 ||
                Convert.ToInt32(_ifOld[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira) == (int)TipoDemonstracaoFinanceira.RelatorioGerenciamentoRiscoN1)
            {
                // Dê a opção do usuário em realizar a validação ou não
                validarQuadro = ExibirMensagens.PerguntaSimNao(this, LiteralTraduzida("TITULO_JANELA_MENSAGEM").DescricaoLiteral, LiteralTraduzida("PERGUNTA_VALIDACAO").DescricaoLiteral, false) == DialogResult.No ? false : true;
            }
            
            if (validarQuadro)
            {
                // A new table on each run drops the messages of the previous validation.
                dtMensagens = new DataTable();
                dtMensagens.Columns.Add("LinhaConta");
                dtMensagens.Columns.Add("ColunaConta");
                dtMensagens.Columns.Add("Mensagem");

                // The filled-table check runs first; sublevel sums and formulas are checked only
                // when some visible column has a non-zero value.
                VerificarQuadroPreenchido((List<InformacoesFinanceirasEspelho>)dgvEditavel.DataSource);
                if (!_quadroVazio)
                {
                    ValidarPorNivel((List<InformacoesFinanceirasEspelho>)dgvEditavel.DataSource);
                    ValidarPorFormula((List<InformacoesFinanceirasEspelho>)dgvEditavel.DataSource);
                }

                // Without messages the message grid is hidden and a fixed success text is shown.
                if (dtMensagens.Rows.Count <= 0)
                {
                    dgvMensagens.Visible = false;
                    ExibirMensagens.Informacao(this, "Informação", "Validação realizada com sucesso.");
                }
                else
                {
                    dgvMensagens.Visible = true;
                    dgvMensagens.DataSource = dtMensagens;
                    // Row and column coordinates stay in the table for navigation but are hidden
                    // from the user.
                    dgvMensagens.Columns["LinhaConta"].Visible = false;
                    dgvMensagens.Columns["ColunaConta"].Visible = false;

                    if (dgvMensagens.Rows.Count > 0)
                    {
                        // The first message is selected and its cell in the main grid is selected
                        // too.
                        dgvMensagens.Rows[0].Selected = true;
                        dgvMensagens.Refresh();

                        int linhaConta = 0;
                        string colunaContaStr = string.Empty;
                        int colunaContaInt = 0;

                        // The table columns are strings, so the stored row number is parsed back
                        // here.
                        if (!string.IsNullOrEmpty(dgvMensagens.Rows[0].Cells["LinhaConta"].Value.ToString()))
                        {
                            linhaConta = Convert.ToInt32(dgvMensagens.Rows[0].Cells["LinhaConta"].Value.ToString());
                        }

                        if (!string.IsNullOrEmpty(dgvMensagens.Rows[0].Cells["ColunaConta"].Value.ToString()))
                        {
                            try
                            {
                                // A numeric ColunaConta is used as a column index; a name such as
                                // "ValorColuna3" fails the conversion and is selected by name in
                                // the catch below.
                                colunaContaInt = Convert.ToInt32(dgvMensagens.Rows[0].Cells["ColunaConta"].Value.ToString());

                                // Only a visible cell is selected, so a cell in a collapsed row or
                                // a hidden column stays unselected.
                                if (dgvEditavel.Rows[linhaConta].Cells[colunaContaInt].Visible)
                                {
                                    if (string.IsNullOrEmpty(colunaContaStr))
                                    {
                                        dgvEditavel.Rows[linhaConta].Cells[colunaContaInt].Selected = true;
                                    }
                                    else
                                    {
                                        dgvEditavel.Rows[linhaConta].Cells[colunaContaStr].Selected = true;
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                // Column stored by name, as VerificarQuadroPreenchido does for
                                // empty-column messages.
                                colunaContaStr = dgvMensagens.Rows[0].Cells["ColunaConta"].Value.ToString();

                                if (dgvEditavel.Rows[linhaConta].Cells[colunaContaStr].Visible)
                                {
                                    if (string.IsNullOrEmpty(colunaContaStr))
                                    {
                                        dgvEditavel.Rows[linhaConta].Cells[colunaContaInt].Selected = true;
                                    }
                                    else
                                    {
                                        dgvEditavel.Rows[linhaConta].Cells[colunaContaStr].Selected = true;
                                    }
                                }
                            }
                        }

                        // Repaints so the new selection shows at once.
                        dgvEditavel.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Verifica se o demosntrativo esta preenchido, se o mesmo nao tiver preenchido exibe mensagem na
        /// grade de inconsistencias
        /// </summary>
        /// <param name="ifEspelho"></param>
        private void VerificarQuadroPreenchido(List<InformacoesFinanceirasEspelho> ifEspelho)
        {
            // One flag per value column, set when any checked row has a non-zero value in that
            // visible column.
            bool coluna1Validar = false;
            bool coluna2Validar = false;
            bool coluna3Validar = false;
            bool coluna4Validar = false;
            bool coluna5Validar = false;
            bool coluna6Validar = false;
            bool coluna7Validar = false;
            bool coluna8Validar = false;
            bool coluna9Validar = false;
            bool coluna10Validar = false;

            // Index of the row in the list, advanced before each row.
            int row = -1;

            DataTable dtMensagensLocal = new DataTable();
            dtMensagensLocal.Columns.Add("LinhaConta");
            dtMensagensLocal.Columns.Add("ColunaConta");
            dtMensagensLocal.Columns.Add("Mensagem");
            
            foreach (InformacoesFinanceirasEspelho info in ifEspelho)
            {
                ++row;

                if (_codigoTipoDemonstracaoFinanceira == ((int)TipoDemonstracaoFinanceira.FundosSecuritizados).GetHashCode())
                {
                    string[] valores = info.CodigoConta.Split('.');

                    if (valores.Length >= 2)
                    {
                        if (Convert.ToInt32(valores[0]) == 3 && Convert.ToInt32(valores[1]) >= 99)
                        {
                            continue;
                        }
                    }
                }

                // Only visible columns are checked, picked by their property name.
                for (int i = 0; i < dgvEditavel.ColumnCount; i++)
			    {
                    if (dgvEditavel.Columns[i].Visible)
                    {
                        string columnName = dgvEditavel.Columns[i].Name;

                        switch (columnName)
                        {
                            case "ValorColuna1":
                                // Empty values are written back as "0" into the bound row.
                                if (string.IsNullOrEmpty(info.ValorColuna1))
                                {
                                    info.ValorColuna1 = "0";
                                }

                                // A column holding only zeros counts as empty.
                                if (Convert.ToDecimal(info.ValorColuna1) != decimal.Zero)
                                {
                                    coluna1Validar = true;
                                }
                                break;
                            case "ValorColuna2":
                                if (string.IsNullOrEmpty(info.ValorColuna2))
                                {
                                    info.ValorColuna2 = "0";
                                }

                                if (Convert.ToDecimal(info.ValorColuna2) != decimal.Zero)
                                {
                                    coluna2Validar = true;
                                }
                                break;
                            case "ValorColuna3":
                                if (string.IsNullOrEmpty(info.ValorColuna3))
                                {
                                    info.ValorColuna3 = "0";
                                }

                                if (Convert.ToDecimal(info.ValorColuna3) != decimal.Zero)
                                {
                                    coluna3Validar = true;
                                }
                                break;
                            case "ValorColuna4":
                                if (string.IsNullOrEmpty(info.ValorColuna4))
                                {
                                    info.ValorColuna4 = "0";
                                }

                                if (Convert.ToDecimal(info.ValorColuna4) != decimal.Zero)
                                {
                                    coluna4Validar = true;
                                }
                                break;
                            case "ValorColuna5":
                                if (string.IsNullOrEmpty(info.ValorColuna5))
                                {
                                    info.ValorColuna5 = "0";
                                }

                                if (Convert.ToDecimal(info.ValorColuna5) != decimal.Zero)
                                {
                                    coluna5Validar = true;
                                }
                                break;
                            case "ValorColuna6":
                                if (string.IsNullOrEmpty(info.ValorColuna6))
                                {
                                    info.ValorColuna6 = "0";
                                }

                                if (Convert.ToDecimal(info.ValorColuna6) != decimal.Zero)
                                {
                                    coluna6Validar = true;
                                }
                                break;
                            case "ValorColuna7":
                                if (string.IsNullOrEmpty(info.ValorColuna7))
                                {
                                    info.ValorColuna7 = "0";
                                }

                                if (Convert.ToDecimal(info.ValorColuna7) != decimal.Zero)
                                {
                                    coluna7Validar = true;
                                }
                                break;
                            case "ValorColuna8":
                                if (string.IsNullOrEmpty(info.ValorColuna8))
                                {
                                    info.ValorColuna8 = "0";
                                }

                                if (Convert.ToDecimal(info.ValorColuna8) != decimal.Zero)
                                {
                                    coluna8Validar = true;
                                }
                                break;
                            case "ValorColuna9":
                                if (string.IsNullOrEmpty(info.ValorColuna9))
                                {
                                    info.ValorColuna9 = "0";
                                }

                                if (Convert.ToDecimal(info.ValorColuna9) != decimal.Zero)
                                {
                                    coluna9Validar = true;
                                }
                                break;
                            case "ValorColuna10":
                                if (string.IsNullOrEmpty(info.ValorColuna10))
                                {
                                    info.ValorColuna10 = "0";
                                }

                                if (Convert.ToDecimal(info.ValorColuna10) != decimal.Zero)
                                {
                                    coluna10Validar = true;
                                }
                                break;
                        }
                    }
			    }
            }

            // When no visible column holds a non-zero value, a single message is stored at row 0,
            // column 0, and _quadroVazio stops the later checks.
            if (!coluna1Validar && !coluna2Validar && !coluna3Validar && !coluna4Validar && !coluna5Validar && !coluna6Validar && !coluna7Validar && !coluna8Validar && !coluna9Validar && !coluna10Validar)
            {
                // The message text is the translated literal for no records.
                dtMensagens.Rows.Add(0, 0, LiteralTraduzida("NENHUM_REGISTRO_CADASTRADO").DescricaoLiteral);
                _quadroVazio = true;
            }
            else 
            {
                // Caso o quadro possua algum valor, exibe mensagem para cada coluna visível que esteja vazia
                if (_codigoTipoDemonstracaoFinanceira != Convert.ToInt32(TipoDemonstracaoFinanceira.PadraoEstrutural))
                {
                    // Outside the structural pattern, each visible column left at zero gets its
                    // own message. "%C%" is replaced by the header, carriage returns turn into
                    // spaces and line feeds are removed, so "Line1\r\nLine2" reads "Line1 Line2".
                    // The column is stored by name.
                    if (!coluna1Validar && dgvEditavel.Columns["ValorColuna1"].Visible)
                    {
                        dtMensagens.Rows.Add(0, "ValorColuna1", LiteralTraduzida("COLUNA_VAZIA").DescricaoLiteral.Replace("%C%", dgvEditavel.Columns["ValorColuna1"].HeaderText).Replace("\r", " ").Replace("\n", ""));
                    }

                    if (!coluna2Validar && dgvEditavel.Columns["ValorColuna2"].Visible)
                    {
                        dtMensagens.Rows.Add(0, "ValorColuna2", LiteralTraduzida("COLUNA_VAZIA").DescricaoLiteral.Replace("%C%", dgvEditavel.Columns["ValorColuna2"].HeaderText).Replace("\r", " ").Replace("\n", ""));
                    }

                    if (!coluna3Validar && dgvEditavel.Columns["ValorColuna3"].Visible)
                    {
                        dtMensagens.Rows.Add(0, "ValorColuna3", LiteralTraduzida("COLUNA_VAZIA").DescricaoLiteral.Replace("%C%", dgvEditavel.Columns["ValorColuna3"].HeaderText).Replace("\r", " ").Replace("\n", ""));
                    }

                    if (!coluna4Validar && dgvEditavel.Columns["ValorColuna4"].Visible)
                    {
                        dtMensagens.Rows.Add(0, "ValorColuna4", LiteralTraduzida("COLUNA_VAZIA").DescricaoLiteral.Replace("%C%", dgvEditavel.Columns["ValorColuna4"].HeaderText).Replace("\r", " ").Replace("\n", ""));
                    }

                    if (!coluna5Validar && dgvEditavel.Columns["ValorColuna5"].Visible)
                    {
                        dtMensagens.Rows.Add(0, "ValorColuna5", LiteralTraduzida("COLUNA_VAZIA").DescricaoLiteral.Replace("%C%", dgvEditavel.Columns["ValorColuna5"].HeaderText).Replace("\r", " ").Replace("\n", ""));
                    }

                    if (!coluna6Validar && dgvEditavel.Columns["ValorColuna6"].Visible)
                    {
                        dtMensagens.Rows.Add(0, "ValorColuna6", LiteralTraduzida("COLUNA_VAZIA").DescricaoLiteral.Replace("%C%", dgvEditavel.Columns["ValorColuna6"].HeaderText).Replace("\r", " ").Replace("\n", ""));
                    }

                    if (!coluna7Validar && dgvEditavel.Columns["ValorColuna7"].Visible)
                    {
                        dtMensagens.Rows.Add(0, "ValorColuna7", LiteralTraduzida("COLUNA_VAZIA").DescricaoLiteral.Replace("%C%", dgvEditavel.Columns["ValorColuna7"].HeaderText).Replace("\r", " ").Replace("\n", ""));
                    }

                    if (!coluna8Validar && dgvEditavel.Columns["ValorColuna8"].Visible)
                    {
                        dtMensagens.Rows.Add(0, "ValorColuna8", LiteralTraduzida("COLUNA_VAZIA").DescricaoLiteral.Replace("%C%", dgvEditavel.Columns["ValorColuna8"].HeaderText).Replace("\r", " ").Replace("\n", ""));
                    }

                    if (!coluna9Validar && dgvEditavel.Columns["ValorColuna9"].Visible)
                    {
                        dtMensagens.Rows.Add(0, "ValorColuna9", LiteralTraduzida("COLUNA_VAZIA").DescricaoLiteral.Replace("%C%", dgvEditavel.Columns["ValorColuna9"].HeaderText).Replace("\r", " ").Replace("\n", ""));
                    }

                    if (!coluna10Validar && dgvEditavel.Columns["ValorColuna10"].Visible)
                    {
                        dtMensagens.Rows.Add(0, "ValorColuna10", LiteralTraduzida("COLUNA_VAZIA").DescricaoLiteral.Replace("%C%", dgvEditavel.Columns["ValorColuna10"].HeaderText).Replace("\r", " ").Replace("\n", ""));
                    }
                }
            }
        }

        /// <summary>
        /// Validador de niveis
        /// </summary>
        /// <param name="ifEspelho"></param>
        private void ValidarPorNivel(List<InformacoesFinanceirasEspelho> ifEspelho)
        {
            // Index of the row in the list, used directly as a grid row index, which relies on
            // rows and list items being in the same order.
            int row = -1;
            // Verificação de contas
            foreach (InformacoesFinanceirasEspelho ifEspelhoUnit in ifEspelho)
            {
                ++row;

                // Only rows whose plan has IndicadorValidacaoNivel set are checked.
                if (!(bool)dgvEditavel.Rows[row].Cells["IndicadorValidacaoNivel"].Value)
                    continue;

                List<InformacoesFinanceirasEspelho> subNiveis = ifEspelho.FindAll(i => i.CodigoConta.LastIndexOf('.') > 0 ? i.CodigoConta.Substring(0, i.CodigoConta.LastIndexOf('.')) == ifEspelhoUnit.CodigoConta : i.CodigoConta == "-1");

                // Rows without children are leaves and have nothing to add up.
                if (subNiveis.Count <= 0)
                {
                    continue;
                }

                // Every visible value column is checked separately.
                for (int i = 0; i < dgvEditavel.ColumnCount; i++)
                {
                    if (dgvEditavel.Columns[i].Visible)
                    {
                        string columnName = dgvEditavel.Columns[i].Name;

                        switch (columnName)
                        {
                            case "ValorColuna1":
                                // Sum of the children in this column.
                                decimal valorColuna1 = 0;
                                string contaValidacao1 = string.Empty;

                                foreach (InformacoesFinanceirasEspelho unidade in subNiveis)
                                {
                                    // Empty child values are written back as "0" before they are
                                    // added.
                                    if (string.IsNullOrEmpty(unidade.ValorColuna1))
                                    {
                                        unidade.ValorColuna1 = "0";
                                    }
                                    valorColuna1 = valorColuna1 + Convert.ToDecimal(unidade.ValorColuna1);

                                    // The first child's code is kept; cutting its last segment
                                    // gives back the code of the row being checked.
                                    if (string.IsNullOrEmpty(contaValidacao1))
                                    {
                                        contaValidacao1 = unidade.CodigoConta;
                                    }
                                }

                                // Finds the first row with that code, which is this row when codes
                                // are unique.
                                InformacoesFinanceirasEspelho contaPai1 = (ifEspelho.Find(item => contaValidacao1.Substring(0, contaValidacao1.LastIndexOf('.')) == item.CodigoConta));

                                if (contaPai1 != null)
                                {
                                    // A zero sum skips the comparison, so a parent with a value
                                    // and children all at zero passes.
                                    if (valorColuna1 != decimal.Zero)
                                    {
                                        // Children of 100 and 250 add up to 350, so a parent value
                                        // of 300 produces a message; 350 passes.
                                        if (Convert.ToDecimal(contaPai1.ValorColuna1) != valorColuna1)
                                        {
                                            // The message stores the row index and the numeric
                                            // column index, so a click jumps by index.
                                            dtMensagens.Rows.Add(row, i, "Valor da conta " + contaValidacao1.Substring(0, contaValidacao1.LastIndexOf('.')) + " na coluna '" + dgvEditavel.Columns[i].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "' é diferente do somatório do seu subnível");
                                        }
                                    }
                                }
                                break;
                            case "ValorColuna2":
                                // Same steps for the second value column.
                                decimal valorColuna2 = 0;
                                string contaValidacao2 = string.Empty;

                                foreach (InformacoesFinanceirasEspelho unidade in subNiveis)
                                {
                                    if (string.IsNullOrEmpty(unidade.ValorColuna2))
                                    {
                                        unidade.ValorColuna2 = "0";
                                    }
                                    valorColuna2 = valorColuna2 + Convert.ToDecimal(unidade.ValorColuna2);

                                    if (string.IsNullOrEmpty(contaValidacao2))
                                    {
                                        contaValidacao2 = unidade.CodigoConta;
                                    }
                                }

                                InformacoesFinanceirasEspelho contaPai2 = (ifEspelho.Find(item => contaValidacao2.Substring(0, contaValidacao2.LastIndexOf('.')) == item.CodigoConta));

                                if (contaPai2 != null)
                                {
                                    if (valorColuna2 != decimal.Zero)
                                    {
                                        if (Convert.ToDecimal(contaPai2.ValorColuna2) != valorColuna2)
                                        {
                                            // Same message text for the second column; only the
                                            // column index and header change.
                                            dtMensagens.Rows.Add(row, i, "Valor da conta " + contaValidacao2.Substring(0, contaValidacao2.LastIndexOf('.')) + " na coluna '" + dgvEditavel.Columns[i].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "' é diferente do somatório do seu subnível");
                                        }
                                    }
                                }
                                break;
                            case "ValorColuna3":
                                decimal valorColuna3 = 0;
                                string contaValidacao3 = string.Empty;

                                foreach (InformacoesFinanceirasEspelho unidade in subNiveis)
                                {
                                    if (string.IsNullOrEmpty(unidade.ValorColuna3))
                                    {
                                        unidade.ValorColuna3 = "0";
                                    }
                                    valorColuna3 = valorColuna3 + Convert.ToDecimal(unidade.ValorColuna3);

                                    if (string.IsNullOrEmpty(contaValidacao3))
                                    {
                                        contaValidacao3 = unidade.CodigoConta;
                                    }
                                }

                                InformacoesFinanceirasEspelho contaPai3 = (ifEspelho.Find(item => contaValidacao3.Substring(0, contaValidacao3.LastIndexOf('.')) == item.CodigoConta));

                                if (contaPai3 != null)
                                {
                                    if (valorColuna3 != decimal.Zero)
                                    {
                                        if (Convert.ToDecimal(contaPai3.ValorColuna3) != valorColuna3)
                                        {
                                            dtMensagens.Rows.Add(row, i, "Valor da conta " + contaValidacao3.Substring(0, contaValidacao3.LastIndexOf('.')) + " na coluna '" + dgvEditavel.Columns[i].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "' é diferente do somatório do seu subnível");
                                        }
                                    }
                                }
                                break;
                            case "ValorColuna4":
                                decimal valorColuna4 = 0;
                                string contaValidacao4 = string.Empty;

                                foreach (InformacoesFinanceirasEspelho unidade in subNiveis)
                                {
                                    if (string.IsNullOrEmpty(unidade.ValorColuna4))
                                    {
                                        unidade.ValorColuna4 = "0";
                                    }
                                    valorColuna4 = valorColuna4 + Convert.ToDecimal(unidade.ValorColuna4);

                                    if (string.IsNullOrEmpty(contaValidacao4))
                                    {
                                        contaValidacao4 = unidade.CodigoConta;
                                    }
                                }

                                InformacoesFinanceirasEspelho contaPai4 = (ifEspelho.Find(item => contaValidacao4.Substring(0, contaValidacao4.LastIndexOf('.')) == item.CodigoConta));

                                if (contaPai4 != null)
                                {
                                    if (valorColuna4 != decimal.Zero)
                                    {
                                        if (Convert.ToDecimal(contaPai4.ValorColuna4) != valorColuna4)
                                        {
                                            dtMensagens.Rows.Add(row, i, "Valor da conta " + contaValidacao4.Substring(0, contaValidacao4.LastIndexOf('.')) + " na coluna '" + dgvEditavel.Columns[i].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "' é diferente do somatório do seu subnível");
                                        }
                                    }
                                }
                                break;
                            case "ValorColuna5":
                                decimal valorColuna5 = 0;
                                string contaValidacao5 = string.Empty;

                                foreach (InformacoesFinanceirasEspelho unidade in subNiveis)
                                {
                                    if (string.IsNullOrEmpty(unidade.ValorColuna5))
                                    {
                                        unidade.ValorColuna5 = "0";
                                    }
                                    valorColuna5 = valorColuna5 + Convert.ToDecimal(unidade.ValorColuna5);

                                    if (string.IsNullOrEmpty(contaValidacao5))
                                    {
                                        contaValidacao5 = unidade.CodigoConta;
                                    }
                                }

                                InformacoesFinanceirasEspelho contaPai5 = (ifEspelho.Find(item => contaValidacao5.Substring(0, contaValidacao5.LastIndexOf('.')) == item.CodigoConta));

                                if (contaPai5 != null)
                                {
                                    if (valorColuna5 != decimal.Zero)
                                    {
                                        if (Convert.ToDecimal(contaPai5.ValorColuna5) != valorColuna5)
                                        {
                                            dtMensagens.Rows.Add(row, i, "Valor da conta " + contaValidacao5.Substring(0, contaValidacao5.LastIndexOf('.')) + " na coluna '" + dgvEditavel.Columns[i].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "' é diferente do somatório do seu subnível");
                                        }
                                    }
                                }
                                break;
                            case "ValorColuna6":
                                decimal valorColuna6 = 0;
                                string contaValidacao6 = string.Empty;

                                foreach (InformacoesFinanceirasEspelho unidade in subNiveis)
                                {
                                    if (string.IsNullOrEmpty(unidade.ValorColuna6))
                                    {
                                        unidade.ValorColuna6 = "0";
                                    }
                                    valorColuna6 = valorColuna6 + Convert.ToDecimal(unidade.ValorColuna6);

                                    if (string.IsNullOrEmpty(contaValidacao6))
                                    {
                                        contaValidacao6 = unidade.CodigoConta;
                                    }
                                }

                                InformacoesFinanceirasEspelho contaPai6 = (ifEspelho.Find(item => contaValidacao6.Substring(0, contaValidacao6.LastIndexOf('.')) == item.CodigoConta));

                                if (contaPai6 != null)
                                {
                                    if (valorColuna6 != decimal.Zero)
                                    {
                                        if (Convert.ToDecimal(contaPai6.ValorColuna6) != valorColuna6)
                                        {
                                            dtMensagens.Rows.Add(row, i, "Valor da conta " + contaValidacao6.Substring(0, contaValidacao6.LastIndexOf('.')) + " na coluna '" + dgvEditavel.Columns[i].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "' é diferente do somatório do seu subnível");
                                        }
                                    }
                                }
                                break;
                            case "ValorColuna7":
                                decimal valorColuna7 = 0;
                                string contaValidacao7 = string.Empty;

                                foreach (InformacoesFinanceirasEspelho unidade in subNiveis)
                                {
                                    if (string.IsNullOrEmpty(unidade.ValorColuna7))
                                    {
                                        unidade.ValorColuna7 = "0";
                                    }
                                    valorColuna7 = valorColuna7 + Convert.ToDecimal(unidade.ValorColuna7);

                                    if (string.IsNullOrEmpty(contaValidacao7))
                                    {
                                        contaValidacao7 = unidade.CodigoConta;
                                    }
                                }

                                InformacoesFinanceirasEspelho contaPai7 = (ifEspelho.Find(item => contaValidacao7.Substring(0, contaValidacao7.LastIndexOf('.')) == item.CodigoConta));

                                if (contaPai7 != null)
                                {
                                    if (valorColuna7 != decimal.Zero)
                                    {
                                        if (Convert.ToDecimal(contaPai7.ValorColuna7) != valorColuna7)
                                        {
                                            dtMensagens.Rows.Add(row, i, "Valor da conta " + contaValidacao7.Substring(0, contaValidacao7.LastIndexOf('.')) + " na coluna '" + dgvEditavel.Columns[i].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "' é diferente do somatório do seu subnível");
                                        }
                                    }
                                }
                                break;
                            case "ValorColuna8":
                                decimal valorColuna8 = 0;
                                string contaValidacao8 = string.Empty;

                                foreach (InformacoesFinanceirasEspelho unidade in subNiveis)
                                {
                                    if (string.IsNullOrEmpty(unidade.ValorColuna8))
                                    {
                                        unidade.ValorColuna8 = "0";
                                    }
                                    valorColuna8 = valorColuna8 + Convert.ToDecimal(unidade.ValorColuna8);

                                    if (string.IsNullOrEmpty(contaValidacao8))
                                    {
                                        contaValidacao8 = unidade.CodigoConta;
                                    }
                                }

                                InformacoesFinanceirasEspelho contaPai8 = (ifEspelho.Find(item => contaValidacao8.Substring(0, contaValidacao8.LastIndexOf('.')) == item.CodigoConta));

                                if (contaPai8 != null)
                                {
                                    if (valorColuna8 != decimal.Zero)
                                    {
                                        if (Convert.ToDecimal(contaPai8.ValorColuna8) != valorColuna8)
                                        {
                                            dtMensagens.Rows.Add(row, i, "Valor da conta " + contaValidacao8.Substring(0, contaValidacao8.LastIndexOf('.')) + " na coluna '" + dgvEditavel.Columns[i].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "' é diferente do somatório do seu subnível");
                                        }
                                    }
                                }
                                break;
                            case "ValorColuna9":
                                decimal valorColuna9 = 0;
                                string contaValidacao9 = string.Empty;

                                foreach (InformacoesFinanceirasEspelho unidade in subNiveis)
                                {
                                    if (string.IsNullOrEmpty(unidade.ValorColuna9))
                                    {
                                        unidade.ValorColuna9 = "0";
                                    }
                                    valorColuna9 = valorColuna9 + Convert.ToDecimal(unidade.ValorColuna9);

                                    if (string.IsNullOrEmpty(contaValidacao9))
                                    {
                                        contaValidacao9 = unidade.CodigoConta;
                                    }
                                }

                                InformacoesFinanceirasEspelho contaPai9 = (ifEspelho.Find(item => contaValidacao9.Substring(0, contaValidacao9.LastIndexOf('.')) == item.CodigoConta));

                                if (contaPai9 != null)
                                {
                                    if (valorColuna9 != decimal.Zero)
                                    {
                                        if (Convert.ToDecimal(contaPai9.ValorColuna9) != valorColuna9)
                                        {
                                            dtMensagens.Rows.Add(row, i, "Valor da conta " + contaValidacao9.Substring(0, contaValidacao9.LastIndexOf('.')) + " na coluna '" + dgvEditavel.Columns[i].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "' é diferente do somatório do seu subnível");
                                        }
                                    }
                                }
                                break;
                            case "ValorColuna10":
                                // Same steps for the tenth value column, the last one the grid
                                // has.
                                decimal valorColuna10 = 0;
                                string contaValidacao10 = string.Empty;

                                foreach (InformacoesFinanceirasEspelho unidade in subNiveis)
                                {
                                    if (string.IsNullOrEmpty(unidade.ValorColuna10))
                                    {
                                        unidade.ValorColuna10 = "0";
                                    }
                                    valorColuna10 = valorColuna10 + Convert.ToDecimal(unidade.ValorColuna10);

                                    if (string.IsNullOrEmpty(contaValidacao10))
                                    {
                                        contaValidacao10 = unidade.CodigoConta;
                                    }
                                }

                                InformacoesFinanceirasEspelho contaPai10 = (ifEspelho.Find(item => contaValidacao10.Substring(0, contaValidacao10.LastIndexOf('.')) == item.CodigoConta));

                                if (contaPai10 != null)
                                {
                                    if (valorColuna10 != decimal.Zero)
                                    {
                                        if (Convert.ToDecimal(contaPai10.ValorColuna10) != valorColuna10)
                                        {
                                            // The tenth column's message, built like the others.
                                            dtMensagens.Rows.Add(row, i, "Valor da conta " + contaValidacao10.Substring(0, contaValidacao10.LastIndexOf('.')) + " na coluna '" + dgvEditavel.Columns[i].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "' é diferente do somatório do seu subnível");
                                        }
                                    }
                                }
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Validador de fórmulas
        /// </summary>
        /// <param name="ifEspelho"></param>
        private void ValidarPorFormula(List<InformacoesFinanceirasEspelho> ifEspelho)
        {
            // Only the first row's Formulas string is read; it holds every formula of the table.
            string formulaList = ifEspelho[0].Formulas;

            // An empty string means there are no formulas to check.
            if (formulaList == string.Empty)
            {
                return;
            }

            DataTable dtFormulas = new DataTable();
            dtFormulas.Columns.Add("Formula");

            // Formulas are separated by "|".
            string[] formulaListArray = formulaList.Split('|');
            
            for (int ctn = 0; ctn < formulaListArray.Length; ctn++)
            {
                if (!dtFormulas.Equals(formulaListArray[ctn].Trim()))
                {
                    // Each piece is stored as it was written, without trimming, one per table row.
                    dtFormulas.Rows.Add(formulaListArray[ctn]);
                }
            }

            foreach (DataRow item in dtFormulas.Rows)
            {
                // Three kinds of formula, chosen by their brackets: "[...]" compares columns
                // inside one account, "{...}" compares with a value fetched through the column
                // manager, and anything else is arithmetic over accounts in each visible column.
                if (item.ItemArray[0].ToString().ToUpper().Contains("[") && item.ItemArray[0].ToString().ToUpper().Contains("]"))
                {
                    // For "1.01[C1+C2=C3]" the account is "1.01" and the column rule is "C1+C2=C3"
                    // once the "]" is removed.
                    string[] formula = item.ItemArray[0].ToString().Split('[');
                    if (formula.Length < 2)
                    {
                        break;
                    }

                    string conta = formula[0];
                    // The account may be missing; CalcularSomaColunas then returns false, but the
                    // null check below keeps a message from being written.
                    InformacoesFinanceirasEspelho ifDados = ifEspelho.Find(i => i.CodigoConta == conta);
                    string colunasSoma = formula[1].Replace("]", "");
                    
                    // CalcularSomaColunas runs first and sets colResultado and nomesCollumn, which
                    // the message below uses.
                    if (CalcularSomaColunas(ifDados, colunasSoma) == false && ifDados != null)
                    {
                        int intLinha = 0;
                        int intColuna = 0;

                        // Finds the grid row of the account; if none is found the message points
                        // at row 0.
                        for (int i = 0; i < dgvEditavel.Rows.Count; i++)
                        {
                            if (dgvEditavel.Rows[i].Cells["CodigoConta"].Value.ToString() == ifDados.CodigoConta)
                            {                                
                                intLinha = i;
                                break;
                            }
                        }

                        // Finds the visible column named by colResultado, for example
                        // "ValorColuna3"; if it is hidden the message points at column 0.
                        for (int i = 0; i < dgvEditavel.Columns.Count; i++)
                        {
                            if (dgvEditavel.Columns[i].Visible)
                            {
                                if (dgvEditavel.Columns[i].Name == colResultado)
                                {
                                    intColuna = i;
                                    break;
                                }
                            }
                        }

                        // The text lists the summed column headers gathered by
                        // CalcularSomaColunas.
                        dtMensagens.Rows.Add(intLinha, intColuna, "A soma das colunas (" + nomesCollumn + ") da conta " + ifDados.CodigoConta + " é diferente do valor da coluna " + dgvEditavel.Columns[intColuna].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                    }
                    
                    // Cleared so the next bracket formula starts a fresh list of names.
                    nomesCollumn = string.Empty;
                }
                else if (item.ItemArray[0].ToString().ToUpper().Contains("{") && item.ItemArray[0].ToString().ToUpper().Contains("}"))
                {
                    // Exemplo: 01.02.01=(+,-,01.02.01.02,{+,01.02.01.02.04.01,INFORMACOES FINANCEIRAS BALANCO PATRIMONIAL ATIVO TOTAL})
                    string[] info = item.ItemArray[0].ToString().Split('{');
                    
                    if (info.Length < 2)
                    {
                        // Each of these break statements leaves the whole formula loop, so
                        // formulas after one whose shape does not fit are not checked.
                        break;
                    }

                    string[] inforSplit = info[0].Split('=');
                    
                    if (inforSplit.Length < 2)
                    {
                        break;
                    }

                    // The source account is the text before "=" in the part before "{".
                    string contaOrigem = inforSplit[0];
                    InformacoesFinanceirasEspelho ifDados = ifEspelho.Find(i => i.CodigoConta == contaOrigem);

                    // Inside the braces, the fields before "}" are comma-separated, and the text
                    // after "}" is the account named in the message.
                    inforSplit = info[1].Split('}');

                    if (inforSplit.Length < 2)
                    {
                        break;
                    }

                    string conta = inforSplit[1];
                    string[] colunas = inforSplit[0].Split(',');
                    
                    // At least five fields are required, because five of them are passed to the
                    // manager.
                    if (colunas.Length < 5)
                    {
                        break;
                    }

                    // The manager is created once per formula and queried once per visible value
                    // cell below.
                    ColunasInformacaoFinanceiraDemonstracaoFinanceiraGerenciador cifDemonstracaoFinanceiraGerenciador = new ColunasInformacaoFinanceiraDemonstracaoFinanceiraGerenciador();

                    ColunasInformacaoFinanceiraDemonstracaoFinanceira cifDemonstracaoFinanceira;

                    bool valido = true;
                    int intLinha;

                    // Every grid row with the source code is checked.
                    for (int row = 0; row < dgvEditavel.Rows.Count; row++)
                    {
                        if (dgvEditavel.Rows[row].Cells["CodigoConta"].Value.ToString() == contaOrigem)
                        {                                                       
                            // intLinha indexes the row's per-column list and advances once per
                            // visible value cell, so the k-th visible value column pairs with the
                            // k-th stored column; visible ValorColuna2 and ValorColuna5 pair with
                            // entries 0 and 1.
                            intLinha = 0;

                            for (int i = 7; i < dgvEditavel.Columns.Count; i++)
                            {
	                            if (dgvEditavel.Rows[row].Cells[i].Visible)
                                {
                                    // Passes the document number, the period and column number of
                                    // the paired entry, fields 0, 1 and 2, then field 4 before
                                    // field 3, and the compared account.
                                    cifDemonstracaoFinanceira = cifDemonstracaoFinanceiraGerenciador.Selecionar(ifDados.NumeroSequencialDocumento, ifDados.ListInformacoesFinanceirasExercicioSocialEspelho[intLinha].CodigoColuna.ToString(), colunas[0], colunas[1], colunas[2], colunas[4], colunas[3], conta, ifDados.ListInformacoesFinanceirasExercicioSocialEspelho[intLinha].NumeroIdentificacaoColuna.ToString());                                    

                                    // When nothing is returned, only a non-zero cell counts as a
                                    // mismatch; zero passes.
                                    if (cifDemonstracaoFinanceira == null)
                                    {
                                        if (Convert.ToDecimal(dgvEditavel.Rows[row].Cells[i].Value) != decimal.Zero)
                                        {
                                            dtMensagens.Rows.Add(row, i, "O valor da coluna " + dgvEditavel.Columns[i].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + ifDados.CodigoConta + " é diferente da conta " + conta);
                                        }
                                    }
                                    else if (cifDemonstracaoFinanceira.ValorConta != Convert.ToDecimal(dgvEditavel.Rows[row].Cells[i].Value))
                                    {                                        
                                        // A returned value has to equal the cell value exactly.
                                        dtMensagens.Rows.Add(row, i, "O valor da coluna " + dgvEditavel.Columns[i].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + " da conta " + ifDados.CodigoConta + " é diferente da conta " + conta);
                                    }
                                    
                                    intLinha = intLinha + 1;
                                }
	                        }
                        }
                    }
                }
                else
                {
                    // Operators are padded with "|" and spaces removed, so "1.01 + 1.02 = 1.03"
                    // becomes "1.01|+|1.02=1.03".
                    string formula = item.ItemArray[0].ToString().Replace("+", "|+|").Replace("-", "|-|").Replace("/", "|/|").Replace("*", "|*|").Replace(" ", "");

                    string[] dadosFormula = formula.Split('=');
                    string[] colunasFormula = null;
                    decimal conta = 0;
                    string valor = string.Empty;

                    // Only formulas with exactly one "=" are evaluated; the account after it is
                    // the result.
                    if (dadosFormula.Length == 2)
                    {
                        InformacoesFinanceirasEspelho ifDadosFormula = ifEspelho.Find(i => i.CodigoConta == dadosFormula[dadosFormula.Length - 1]);

                        if (ifDadosFormula != null)
                        {
                            // The formula is evaluated again in every visible value column.
                            for (int i = 0; i < dgvEditavel.Columns.Count; i++)
                            {
                                if (dgvEditavel.Columns[i].Visible)
                                {
                                    colunasFormula = null;
                                    valor = string.Empty;

                                    string columnName = dgvEditavel.Columns[i].Name;

                                    switch (columnName)
                                    {
                                        case "ValorColuna1":
                                            if (string.IsNullOrEmpty(ifDadosFormula.ValorColuna1))
                                            {
                                                ifDadosFormula.ValorColuna1 = "0";
                                            }
                                            // Expected result: the result account's value in this
                                            // column, with empty values written back as "0".
                                            conta = Convert.ToDecimal(ifDadosFormula.ValorColuna1);
                                            // The left side splits into alternating operands and
                                            // operators.
                                            colunasFormula = dadosFormula[0].Split('|');
                                            
                                            for (int u = 0; u < colunasFormula.Length; u++)
                                            {
                                                string dado = colunasFormula[u];
                                                decimal n;

                                                try
                                                {
                                                    // A token in parentheses is a literal constant:
                                                    // "(100)" counts as 100.
                                                    if (dado.Contains("(") && dado.Contains(")"))
                                                    {
                                                        n = Convert.ToDecimal(dado.Replace("(", "").Replace(")", ""));
                                                    }
                                                    else
                                                    {
                                                        // Other tokens are parsed as numbers first; when
                                                        // that works and an account with exactly that code
                                                        // exists, the account's value in this column
                                                        // replaces the number. Tokens that cannot be parsed,
                                                        // such as the operators, are kept as text in the
                                                        // catch.
                                                        n = Convert.ToDecimal(dado);

                                                        InformacoesFinanceirasEspelho infoEspelho = ifEspelho.Find(e => e.CodigoConta == dado);

                                                        if (infoEspelho != null)
                                                        {
                                                            if (string.IsNullOrEmpty(infoEspelho.ValorColuna1))
                                                            {
                                                                infoEspelho.ValorColuna1 = "0";
                                                            }
                                                            n = Convert.ToDecimal(infoEspelho.ValorColuna1);
                                                        }
                                                    }

                                                    // Each token is followed by "|", and the last one is
                                                    // removed below, so operands 150 and 50 with "+"
                                                    // give "150|+|50".
                                                    valor = valor + n.ToString() + '|';
                                                }
                                                catch (Exception)
                                                {
                                                    valor = valor + dado + '|';
                                                }
                                            }

                                            if (valor.Length > 0)
                                            {
                                                if (valor.Substring(valor.Length - 1, 1) == "|")
                                                {
                                                    valor = valor.Substring(0, valor.Length - 1);
                                                }
                                            }
                                            
                                            // CalcularEquacao works out 150 + 50 = 200 and
                                            // compares it with the result account's value.
                                            bool valido = CalcularEquacao(valor, conta);

                                            if (!valido)
                                            {
                                                int intLin = 0;

                                                // The message points at the result account's row, or
                                                // row 0 if it is not found, and at this column's
                                                // index.
                                                for (int ct = 0; ct < dgvEditavel.Rows.Count; ct++)
                                                {
                                                    if (dgvEditavel.Rows[ct].Cells["CodigoConta"].Value.ToString() == ifDadosFormula.CodigoConta)
                                                    {
                                                        intLin = ct;
                                                        break;
                                                    }
                                                }
                                                
                                                dtMensagens.Rows.Add(intLin, i, "Resultado incorreto para a fórmula [" + item.ItemArray[0].ToString() + "] na coluna '" + dgvEditavel.Columns[i].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                            }
                                            break;
                                        case "ValorColuna2":
                                            // Same evaluation for the second value column.
                                            if (string.IsNullOrEmpty(ifDadosFormula.ValorColuna2))
                                            {
                                                ifDadosFormula.ValorColuna2 = "0";
                                            }
                                            conta = Convert.ToDecimal(ifDadosFormula.ValorColuna2);
                                            colunasFormula = dadosFormula[0].Split('|');
                                            
                                            for (int u = 0; u < colunasFormula.Length; u++)
                                            {
                                                string dado = colunasFormula[u];
                                                decimal n;

                                                try
                                                {
                                                    if (dado.Contains("(") && dado.Contains(")"))
                                                    {
                                                        n = Convert.ToDecimal(dado.Replace("(", "").Replace(")", ""));
                                                    }
                                                    else
                                                    {
                                                        n = Convert.ToDecimal(dado);

                                                        InformacoesFinanceirasEspelho infoEspelho = ifEspelho.Find(e => e.CodigoConta == dado);

                                                        if (infoEspelho != null)
                                                        {
                                                            if (string.IsNullOrEmpty(infoEspelho.ValorColuna2))
                                                            {
                                                                infoEspelho.ValorColuna2 = "0";
                                                            }
                                                            n = Convert.ToDecimal(infoEspelho.ValorColuna2);
                                                        }
                                                    }

                                                    valor = valor + n.ToString() + '|';
                                                }
                                                catch (Exception)
                                                {
                                                    valor = valor + dado + '|';
                                                }
                                            }

                                            if (valor.Length > 0)
                                            {
                                                if (valor.Substring(valor.Length - 1, 1) == "|")
                                                {
                                                    valor = valor.Substring(0, valor.Length - 1);
                                                }
                                            }

                                            bool valido2 = CalcularEquacao(valor, conta);

                                            if (!valido2)
                                            {
                                                int intLin = 0;

                                                for (int ct = 0; ct < dgvEditavel.Rows.Count; ct++)
                                                {
                                                    if (dgvEditavel.Rows[ct].Cells["CodigoConta"].Value.ToString() == ifDadosFormula.CodigoConta)
                                                    {
                                                        intLin = ct;
                                                        break;
                                                    }
                                                }

                                                dtMensagens.Rows.Add(intLin, i, "Resultado incorreto para a fórmula [" + item.ItemArray[0].ToString() + "] na coluna '" + dgvEditavel.Columns[i].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                            }
                                            break;
                                        case "ValorColuna3":
                                            if (string.IsNullOrEmpty(ifDadosFormula.ValorColuna3))
                                            {
                                                ifDadosFormula.ValorColuna3 = "0";
                                            }

                                            conta = Convert.ToDecimal(ifDadosFormula.ValorColuna3);
                                            colunasFormula = dadosFormula[0].Split('|');

                                            for (int u = 0; u < colunasFormula.Length; u++)
                                            {
                                                string dado = colunasFormula[u];
                                                decimal n;

                                                try
                                                {
                                                    if (dado.Contains("(") && dado.Contains(")"))
                                                    {
                                                        n = Convert.ToDecimal(dado.Replace("(", "").Replace(")", ""));
                                                    }
                                                    else
                                                    {
                                                        n = Convert.ToDecimal(dado);

                                                        InformacoesFinanceirasEspelho infoEspelho = ifEspelho.Find(e => e.CodigoConta == dado);

                                                        if (infoEspelho != null)
                                                        {
                                                            if (string.IsNullOrEmpty(infoEspelho.ValorColuna3))
                                                            {
                                                                infoEspelho.ValorColuna3 = "0";
                                                            }
                                                            n = Convert.ToDecimal(infoEspelho.ValorColuna3);
                                                        }
                                                    }

                                                    valor = valor + n.ToString() + '|';
                                                }
                                                catch (Exception)
                                                {
                                                    valor = valor + dado + '|';
                                                }
                                            }

                                            if (valor.Length > 0)
                                            {
                                                if (valor.Substring(valor.Length - 1, 1) == "|")
                                                {
                                                    valor = valor.Substring(0, valor.Length - 1);
                                                }
                                            }

                                            bool Validar = CalcularEquacao(valor, conta);

                                            if (!Validar)
                                            {
                                                int intLin = 0;

                                                for (int ct = 0; ct < dgvEditavel.Rows.Count; ct++)
                                                {
                                                    if (dgvEditavel.Rows[ct].Cells["CodigoConta"].Value.ToString() == ifDadosFormula.CodigoConta)
                                                    {
                                                        intLin = ct;
                                                        break;
                                                    }
                                                }

                                                dtMensagens.Rows.Add(intLin, i, "Resultado incorreto para a fórmula [" + item.ItemArray[0].ToString() + "] na coluna '" + dgvEditavel.Columns[i].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                            }
                                            break;
                                        case "ValorColuna4":
                                            if (string.IsNullOrEmpty(ifDadosFormula.ValorColuna4))
                                            {
                                                ifDadosFormula.ValorColuna4 = "0";
                                            }

                                            conta = Convert.ToDecimal(ifDadosFormula.ValorColuna4);
                                            colunasFormula = dadosFormula[0].Split('|');

                                            for (int u = 0; u < colunasFormula.Length; u++)
                                            {
                                                string dado = colunasFormula[u];
                                                decimal n;

                                                try
                                                {
                                                    if (dado.Contains("(") && dado.Contains(")"))
                                                    {
                                                        n = Convert.ToDecimal(dado.Replace("(", "").Replace(")", ""));
                                                    }
                                                    else
                                                    {
                                                        n = Convert.ToDecimal(dado);

                                                        InformacoesFinanceirasEspelho infoEspelho = ifEspelho.Find(e => e.CodigoConta == dado);

                                                        if (infoEspelho != null)
                                                        {
                                                            if (string.IsNullOrEmpty(infoEspelho.ValorColuna4))
                                                            {
                                                                infoEspelho.ValorColuna4 = "0";
                                                            }
                                                            n = Convert.ToDecimal(infoEspelho.ValorColuna4);
                                                        }
                                                    }
                                                    valor = valor + n.ToString() + '|';
                                                }
                                                catch (Exception)
                                                {
                                                    valor = valor + dado + '|';
                                                }
                                            }

                                            if (valor.Length > 0)
                                            {
                                                if (valor.Substring(valor.Length - 1, 1) == "|")
                                                {
                                                    valor = valor.Substring(0, valor.Length - 1);
                                                }
                                            }

                                            bool valido4 = CalcularEquacao(valor, conta);

                                            if (!valido4)
                                            {
                                                int intLin = 0;

                                                for (int ct = 0; ct < dgvEditavel.Rows.Count; ct++)
                                                {
                                                    if (dgvEditavel.Rows[ct].Cells["CodigoConta"].Value.ToString() == ifDadosFormula.CodigoConta)
                                                    {
                                                        intLin = ct;
                                                        break;
                                                    }
                                                }

                                                dtMensagens.Rows.Add(intLin, i, "Resultado incorreto para a fórmula [" + item.ItemArray[0].ToString() + "] na coluna '" + dgvEditavel.Columns[i].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                            }
                                            break;
                                        case "ValorColuna5":
                                            if (string.IsNullOrEmpty(ifDadosFormula.ValorColuna5))
                                            {
                                                ifDadosFormula.ValorColuna5 = "0";
                                            }

                                            conta = Convert.ToDecimal(ifDadosFormula.ValorColuna5);
                                            colunasFormula = dadosFormula[0].Split('|');
                                        
                                            for (int u = 0; u < colunasFormula.Length; u++)
                                            {
                                                string dado = colunasFormula[u];
                                                decimal n;

                                                try
                                                {
                                                    if (dado.Contains("(") && dado.Contains(")"))
                                                    {
                                                        n = Convert.ToDecimal(dado.Replace("(", "").Replace(")", ""));
                                                    }
                                                    else
                                                    {
                                                        n = Convert.ToDecimal(dado);

                                                        InformacoesFinanceirasEspelho infoEspelho = ifEspelho.Find(e => e.CodigoConta == dado);

                                                        if (infoEspelho != null)
                                                        {
                                                            if (string.IsNullOrEmpty(infoEspelho.ValorColuna5))
                                                            {
                                                                infoEspelho.ValorColuna5 = "0";
                                                            }
                                                            n = Convert.ToDecimal(infoEspelho.ValorColuna5);
                                                        }
                                                    }
                                                    valor = valor + n.ToString() + '|';
                                                }
                                                catch (Exception)
                                                {
                                                    valor = valor + dado + '|';
                                                }
                                            }

                                            if (valor.Length > 0)
                                            {
                                                if (valor.Substring(valor.Length - 1, 1) == "|")
                                                {
                                                    valor = valor.Substring(0, valor.Length - 1);
                                                }
                                            }

                                            bool valido5 = CalcularEquacao(valor, conta);

                                            if (!valido5)
                                            {
                                                int intLin = 0;

                                                for (int ct = 0; ct < dgvEditavel.Rows.Count; ct++)
                                                {
                                                    if (dgvEditavel.Rows[ct].Cells["CodigoConta"].Value.ToString() == ifDadosFormula.CodigoConta)
                                                    {
                                                        intLin = ct;
                                                        break;
                                                    }
                                                }

                                                dtMensagens.Rows.Add(intLin, i, "Resultado incorreto para a fórmula [" + item.ItemArray[0].ToString() + "] na coluna '" + dgvEditavel.Columns[i].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                            }
                                            break;
                                        case "ValorColuna6":
                                            if (string.IsNullOrEmpty(ifDadosFormula.ValorColuna6))
                                            {
                                                ifDadosFormula.ValorColuna6 = "0";
                                            }

                                            conta = Convert.ToDecimal(ifDadosFormula.ValorColuna6);
                                            colunasFormula = dadosFormula[0].Split('|');

                                            for (int u = 0; u < colunasFormula.Length; u++)
                                            {
                                                string dado = colunasFormula[u];
                                                decimal n;

                                                try
                                                {
                                                    if (dado.Contains("(") && dado.Contains(")"))
                                                    {
                                                        n = Convert.ToDecimal(dado.Replace("(", "").Replace(")", ""));
                                                    }
                                                    else
                                                    {
                                                        n = Convert.ToDecimal(dado);

                                                        InformacoesFinanceirasEspelho infoEspelho = ifEspelho.Find(e => e.CodigoConta == dado);

                                                        if (infoEspelho != null)
                                                        {
                                                            if (string.IsNullOrEmpty(infoEspelho.ValorColuna6))
                                                            {
                                                                infoEspelho.ValorColuna6 = "0";
                                                            }
                                                            n = Convert.ToDecimal(infoEspelho.ValorColuna6);
                                                        }
                                                    }
                                                    valor = valor + n.ToString() + '|';
                                                }
                                                catch (Exception)
                                                {
                                                    valor = valor + dado + '|';
                                                }
                                            }

                                            if (valor.Length > 0)
                                            {
                                                if (valor.Substring(valor.Length - 1, 1) == "|")
                                                {
                                                    valor = valor.Substring(0, valor.Length - 1);
                                                }
                                            }

                                            bool valido6 = CalcularEquacao(valor, conta);

                                            if (!valido6)
                                            {
                                                int intLin = 0;

                                                for (int ct = 0; ct < dgvEditavel.Rows.Count; ct++)
                                                {
                                                    if (dgvEditavel.Rows[ct].Cells["CodigoConta"].Value.ToString() == ifDadosFormula.CodigoConta)
                                                    {
                                                        intLin = ct;
                                                        break;
                                                    }
                                                }

                                                dtMensagens.Rows.Add(intLin, i, "Resultado incorreto para a fórmula [" + item.ItemArray[0].ToString() + "] na coluna '" + dgvEditavel.Columns[i].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                            }
                                            break;
                                        case "ValorColuna7":
                                            if (string.IsNullOrEmpty(ifDadosFormula.ValorColuna7))
                                            {
                                                ifDadosFormula.ValorColuna7 = "0";
                                            }

                                            conta = Convert.ToDecimal(ifDadosFormula.ValorColuna7);
                                            colunasFormula = dadosFormula[0].Split('|');

                                            for (int u = 0; u < colunasFormula.Length; u++)
                                            {
                                                string dado = colunasFormula[u];
                                                decimal n;

                                                try
                                                {
                                                    if (dado.Contains("(") && dado.Contains(")"))
                                                    {
                                                        n = Convert.ToDecimal(dado.Replace("(", "").Replace(")", ""));
                                                    }
                                                    else
                                                    {
                                                        n = Convert.ToDecimal(dado);

                                                        InformacoesFinanceirasEspelho infoEspelho = ifEspelho.Find(e => e.CodigoConta == dado);

                                                        if (infoEspelho != null)
                                                        {
                                                            if (string.IsNullOrEmpty(infoEspelho.ValorColuna7))
                                                            {
                                                                infoEspelho.ValorColuna7 = "0";
                                                            }
                                                            n = Convert.ToDecimal(infoEspelho.ValorColuna7);
                                                        }
                                                    }
                                                    valor = valor + n.ToString() + '|';
                                                }
                                                catch (Exception)
                                                {
                                                    valor = valor + dado + '|';
                                                }
                                            }

                                            if (valor.Length > 0)
                                            {
                                                if (valor.Substring(valor.Length - 1, 1) == "|")
                                                {
                                                    valor = valor.Substring(0, valor.Length - 1);
                                                }
                                            }

                                            bool valido7 = CalcularEquacao(valor, conta);

                                            if (!valido7)
                                            {
                                                int intLin = 0;

                                                for (int ct = 0; ct < dgvEditavel.Rows.Count; ct++)
                                                {
                                                    if (dgvEditavel.Rows[ct].Cells["CodigoConta"].Value.ToString() == ifDadosFormula.CodigoConta)
                                                    {
                                                        intLin = ct;
                                                        break;
                                                    }
                                                }

                                                dtMensagens.Rows.Add(intLin, i, "Resultado incorreto para a fórmula [" + item.ItemArray[0].ToString() + "] na coluna '" + dgvEditavel.Columns[i].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                            }
                                            break;
                                        case "ValorColuna8":
                                            if (string.IsNullOrEmpty(ifDadosFormula.ValorColuna8))
                                            {
                                                ifDadosFormula.ValorColuna8 = "0";
                                            }

                                            conta = Convert.ToDecimal(ifDadosFormula.ValorColuna8);
                                            colunasFormula = dadosFormula[0].Split('|');

                                            for (int u = 0; u < colunasFormula.Length; u++)
                                            {
                                                string dado = colunasFormula[u];
                                                decimal n;

                                                try
                                                {
                                                    if (dado.Contains("(") && dado.Contains(")"))
                                                    {
                                                        n = Convert.ToDecimal(dado.Replace("(", "").Replace(")", ""));
                                                    }
                                                    else
                                                    {
                                                        n = Convert.ToDecimal(dado);

                                                        InformacoesFinanceirasEspelho infoEspelho = ifEspelho.Find(e => e.CodigoConta == dado);

                                                        if (infoEspelho != null)
                                                        {
                                                            if (string.IsNullOrEmpty(infoEspelho.ValorColuna8))
                                                            {
                                                                infoEspelho.ValorColuna8 = "0";
                                                            }
                                                            n = Convert.ToDecimal(infoEspelho.ValorColuna8);
                                                        }
                                                    }
                                                    valor = valor + n.ToString() + '|';
                                                }
                                                catch (Exception)
                                                {
                                                    valor = valor + dado + '|';
                                                }
                                            }

                                            if (valor.Length > 0)
                                            {
                                                if (valor.Substring(valor.Length - 1, 1) == "|")
                                                {
                                                    valor = valor.Substring(0, valor.Length - 1);
                                                }
                                            }

                                            bool valido8 = CalcularEquacao(valor, conta);

                                            if (!valido8)
                                            {
                                                int intLin = 0;

                                                for (int ct = 0; ct < dgvEditavel.Rows.Count; ct++)
                                                {
                                                    if (dgvEditavel.Rows[ct].Cells["CodigoConta"].Value.ToString() == ifDadosFormula.CodigoConta)
                                                    {
                                                        intLin = ct;
                                                        break;
                                                    }
                                                }

                                                dtMensagens.Rows.Add(intLin, i, "Resultado incorreto para a fórmula [" + item.ItemArray[0].ToString() + "] na coluna '" + dgvEditavel.Columns[i].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                            }
                                            break;
                                        case "ValorColuna9":
                                            if (string.IsNullOrEmpty(ifDadosFormula.ValorColuna9))
                                            {
                                                ifDadosFormula.ValorColuna9 = "0";
                                            }

                                            conta = Convert.ToDecimal(ifDadosFormula.ValorColuna9);
                                            colunasFormula = dadosFormula[0].Split('|');

                                            for (int u = 0; u < colunasFormula.Length; u++)
                                            {
                                                string dado = colunasFormula[u];
                                                decimal n;

                                                try
                                                {
                                                    if (dado.Contains("(") && dado.Contains(")"))
                                                    {
                                                        n = Convert.ToDecimal(dado.Replace("(", "").Replace(")", ""));
                                                    }
                                                    else
                                                    {
                                                        n = Convert.ToDecimal(dado);

                                                        InformacoesFinanceirasEspelho infoEspelho = ifEspelho.Find(e => e.CodigoConta == dado);

                                                        if (infoEspelho != null)
                                                        {
                                                            if (string.IsNullOrEmpty(infoEspelho.ValorColuna9))
                                                            {
                                                                infoEspelho.ValorColuna9 = "0";
                                                            }
                                                            n = Convert.ToDecimal(infoEspelho.ValorColuna9);
                                                        }
                                                    }
                                                    valor = valor + n.ToString() + '|';
                                                }
                                                catch (Exception)
                                                {
                                                    valor = valor + dado + '|';
                                                }
                                            }

                                            if (valor.Length > 0)
                                            {
                                                if (valor.Substring(valor.Length - 1, 1) == "|")
                                                {
                                                    valor = valor.Substring(0, valor.Length - 1);
                                                }
                                            }

                                            bool valido9 = CalcularEquacao(valor, conta);

                                            if (!valido9)
                                            {
                                                int intLin = 0;

                                                for (int ct = 0; ct < dgvEditavel.Rows.Count; ct++)
                                                {
                                                    if (dgvEditavel.Rows[ct].Cells["CodigoConta"].Value.ToString() == ifDadosFormula.CodigoConta)
                                                    {
                                                        intLin = ct;
                                                        break;
                                                    }
                                                }

                                                dtMensagens.Rows.Add(intLin, i, "Resultado incorreto para a fórmula [" + item.ItemArray[0].ToString() + "] na coluna '" + dgvEditavel.Columns[i].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                            }
                                            break;
                                        case "ValorColuna10":
                                            // Same evaluation for the tenth value column.
                                            if (string.IsNullOrEmpty(ifDadosFormula.ValorColuna10))
                                            {
                                                ifDadosFormula.ValorColuna10 = "0";
                                            }

                                            conta = Convert.ToDecimal(ifDadosFormula.ValorColuna10);
                                            colunasFormula = dadosFormula[0].Split('|');

                                            for (int u = 0; u < colunasFormula.Length; u++)
                                            {
                                                string dado = colunasFormula[u];
                                                decimal n;

                                                try
                                                {
                                                    if (dado.Contains("(") && dado.Contains(")"))
                                                    {
                                                        n = Convert.ToDecimal(dado.Replace("(", "").Replace(")", ""));
                                                    }
                                                    else
                                                    {
                                                        n = Convert.ToDecimal(dado);

                                                        InformacoesFinanceirasEspelho infoEspelho = ifEspelho.Find(e => e.CodigoConta == dado);

                                                        if (infoEspelho != null)
                                                        {
                                                            if (string.IsNullOrEmpty(infoEspelho.ValorColuna10))
                                                            {
                                                                infoEspelho.ValorColuna10 = "0";
                                                            }
                                                            n = Convert.ToDecimal(infoEspelho.ValorColuna10);
                                                        }
                                                    }
                                                    valor = valor + n.ToString() + '|';
                                                }
                                                catch (Exception)
                                                {
                                                    valor = valor + dado + '|';
                                                }
                                            }

                                            if (valor.Length > 0)
                                            {
                                                if (valor.Substring(valor.Length - 1, 1) == "|")
                                                {
                                                    valor = valor.Substring(0, valor.Length - 1);
                                                }
                                            }

                                            bool valido10 = CalcularEquacao(valor, conta);

                                            if (!valido10)
                                            {
                                                int intLin = 0;

                                                for (int ct = 0; ct < dgvEditavel.Rows.Count; ct++)
                                                {
                                                    if (dgvEditavel.Rows[ct].Cells["CodigoConta"].Value.ToString() == ifDadosFormula.CodigoConta)
                                                    {
                                                        intLin = ct;
                                                        break;
                                                    }
                                                }

                                                // Same message text; only the column index and
                                                // header differ.
                                                dtMensagens.Rows.Add(intLin, i, "Resultado incorreto para a fórmula [" + item.ItemArray[0].ToString() + "] na coluna '" + dgvEditavel.Columns[i].HeaderText.Trim().Replace("\r", " ").Replace("\n", "") + "'");
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private bool ComparaDadosAtivoPassivo(InformacoesFinanceirasEspelho iFinanceirasEspelho)
        {
            bool valido = true;

            return valido;
        }

        /// <summary>
        /// Checks a bracket rule such as "C1+C2=C3" for one account: the columns before "=" are
        /// added and compared with the column after it.
        /// </summary>
        private bool CalcularSomaColunas(InformacoesFinanceirasEspelho iFinanceirasEspelho, string formula)
        {
            // A missing account always fails.
            if (iFinanceirasEspelho == null)
            {
                return false;
            }
            else
            {
                bool valido = true;

                decimal valorColunasSomadas = 0;
                decimal valorColunaComparacao = 0;

                // "C1+C2=C3" gives the operands "C1" and "C2" and the result "C3"; a rule without
                // "=" makes the index 1 throw IndexOutOfRangeException.
                string[] dadosColunas = formula.Split('=')[0].Split('+');
                colResultado = formula.Split('=')[1];
                
                foreach (string column in dadosColunas)
                {
                    // Tokens are matched without regard to case, and anything other than C1 to C10
                    // is ignored.
                    switch (column.ToUpper())
                    {
                        case "C1":
                            if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna1))
                            {
                                iFinanceirasEspelho.ValorColuna1 = "0";
                            }

                            // The header name is added for the message; empty values are written
                            // back as "0".
                            nomesCollumn = nomesCollumn + dgvEditavel.Columns["ValorColuna1"].HeaderText + ", ";
                            valorColunasSomadas = valorColunasSomadas + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna1);
                            break;
                        case "C2":
                            if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna2))
                            {
                                iFinanceirasEspelho.ValorColuna2 = "0";
                            }

                            nomesCollumn = nomesCollumn + dgvEditavel.Columns["ValorColuna2"].HeaderText + ", ";
                            valorColunasSomadas = valorColunasSomadas + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna2);
                            break;
                        case "C3":
                            if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna3))
                            {
                                iFinanceirasEspelho.ValorColuna3 = "0";
                            }

                            nomesCollumn = nomesCollumn + dgvEditavel.Columns["ValorColuna3"].HeaderText + ", ";
                            valorColunasSomadas = valorColunasSomadas + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna3);
                            break;
                        case "C4":
                            if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna4))
                            {
                                iFinanceirasEspelho.ValorColuna4 = "0";
                            }

                            nomesCollumn = nomesCollumn + dgvEditavel.Columns["ValorColuna4"].HeaderText + ", ";
                            valorColunasSomadas = valorColunasSomadas + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna4);
                            break;
                        case "C5":
                            if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna5))
                            {
                                iFinanceirasEspelho.ValorColuna5 = "0";
                            }

                            nomesCollumn = nomesCollumn + dgvEditavel.Columns["ValorColuna5"].HeaderText + ", ";
                            valorColunasSomadas = valorColunasSomadas + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna5);
                            break;
                        case "C6":
                            if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna6))
                            {
                                iFinanceirasEspelho.ValorColuna6 = "0";
                            }

                            nomesCollumn = nomesCollumn + dgvEditavel.Columns["ValorColuna6"].HeaderText + ", ";
                            valorColunasSomadas = valorColunasSomadas + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna6);
                            break;
                        case "C7":
                            if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna7))
                            {
                                iFinanceirasEspelho.ValorColuna7 = "0";
                            }

                            nomesCollumn = nomesCollumn + dgvEditavel.Columns["ValorColuna7"].HeaderText + ", ";
                            valorColunasSomadas = valorColunasSomadas + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna7);
                            break;
                        case "C8":
                            if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna8))
                            {
                                iFinanceirasEspelho.ValorColuna8 = "0";
                            }

                            nomesCollumn = nomesCollumn + dgvEditavel.Columns["ValorColuna8"].HeaderText + ", ";
                            valorColunasSomadas = valorColunasSomadas + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna8);
                            break;
                        case "C9":
                            if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna9))
                            {
                                iFinanceirasEspelho.ValorColuna9 = "0";
                            }

                            nomesCollumn = nomesCollumn + dgvEditavel.Columns["ValorColuna9"].HeaderText + ", ";
                            valorColunasSomadas = valorColunasSomadas + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna9);
                            break;
                        case "C10":
                            if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna10))
                            {
                                iFinanceirasEspelho.ValorColuna10 = "0";
                            }

                            nomesCollumn = nomesCollumn + dgvEditavel.Columns["ValorColuna10"].HeaderText + ", ";
                            valorColunasSomadas = valorColunasSomadas + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna10);
                            break;
                    }
                }

                if (!string.IsNullOrEmpty(nomesCollumn))
                {
                    if (nomesCollumn.Length >= 2)
                    {
                        // Drops the trailing ", ", so "Year 1, Year 2, " becomes "Year 1, Year 2".
                        nomesCollumn = nomesCollumn.Substring(0, nomesCollumn.Length - 2);
                    }
                }

                // The result column's value, with empty values written back as "0".
                switch (colResultado.ToUpper())
                {
                    case "C1":
                        if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna1))
                        {
                            iFinanceirasEspelho.ValorColuna1 = "0";
                        }

                        valorColunaComparacao = valorColunaComparacao + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna1);
                        break;
                    case "C2":
                        if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna2))
                        {
                            iFinanceirasEspelho.ValorColuna2 = "0";
                        }

                        valorColunaComparacao = valorColunaComparacao + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna2);    
                        break;
                    case "C3":
                        if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna3))
                        {
                            iFinanceirasEspelho.ValorColuna3 = "0";
                        }

                        valorColunaComparacao = valorColunaComparacao + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna3);    
                        break;
                    case "C4":
                        if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna4))
                        {
                            iFinanceirasEspelho.ValorColuna4 = "0";
                        }

                        valorColunaComparacao = valorColunaComparacao + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna4);    
                        break;
                    case "C5":
                        if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna5))
                        {
                            iFinanceirasEspelho.ValorColuna5 = "0";
                        }

                        valorColunaComparacao = valorColunaComparacao + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna5);    
                        break;
                    case "C6":
                        if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna6))
                        {
                            iFinanceirasEspelho.ValorColuna6 = "0";
                        }

                        valorColunaComparacao = valorColunaComparacao + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna6);    
                        break;
                    case "C7":
                        if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna7))
                        {
                            iFinanceirasEspelho.ValorColuna7 = "0";
                        }

                        valorColunaComparacao = valorColunaComparacao + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna7);    
                        break;
                    case "C8":
                        if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna8))
                        {
                            iFinanceirasEspelho.ValorColuna8 = "0";
                        }

                        valorColunaComparacao = valorColunaComparacao + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna8);    
                        break;
                    case "C9":
                        if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna9))
                        {
                            iFinanceirasEspelho.ValorColuna9 = "0";
                        }

                        valorColunaComparacao = valorColunaComparacao + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna9);    
                        break;
                    case "C10":
                        if (string.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna10))
                        {
                            iFinanceirasEspelho.ValorColuna10 = "0";
                        }

                        valorColunaComparacao = valorColunaComparacao + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna10);    
                        break;
                }

                // "C3" becomes "ValorColuna3" and "C10" becomes "ValorColuna10", the grid column
                // names ValidarPorFormula looks for.
                colResultado = "ValorColuna" + colResultado.Substring(1, colResultado.Length -  1);

                // Exact decimal comparison: with C1 = 100 and C2 = 50, C3 must be exactly 150.
                if (valorColunasSomadas != valorColunaComparacao)
                {
                    valido = false;
                }

                return valido;
            }
        }

        /// <summary>
        /// Works out a "|"-separated expression strictly from left to right and compares it with
        /// the expected value.
        /// </summary>
        private bool CalcularEquacao(string equacao, decimal resultado)
        {
            // An empty expression counts as not matching, so the caller writes a message.
            if (string.IsNullOrEmpty(equacao))
            {
                return false;
            }
            else
            {
                string[] dados = equacao.Split('|');
                bool valido = true;
                decimal valorSoma = 0;

                // Only token 0 starts the total; later numbers are skipped in the try, and each
                // operator applies the token that follows it in the catch. There is no precedence:
                // "2|+|3|*|4" gives (2 + 3) * 4 = 20, not 14.
                for (int i = 0; i < dados.Length; i++)
                {
                    try
                    {
                        decimal dado = Convert.ToDecimal(dados[i]);

                        if (i == 0)
                        {
                            valorSoma = valorSoma + dado;
                        }
                    }
                    catch (Exception)
                    {
                        switch (dados[i])
                        {
                            case "+":
                                valorSoma = valorSoma + Convert.ToDecimal(dados[i + 1]);
                                break;
                            case "-":
                                valorSoma = valorSoma - Convert.ToDecimal(dados[i + 1]);
                                break;
                            case "/":
                                valorSoma = valorSoma / Convert.ToDecimal(dados[i + 1]);
                                break;
                            case "*":
                                valorSoma = valorSoma * Convert.ToDecimal(dados[i + 1]);
                                break;
                        }
                    }
                }

                // Exact decimal comparison with the expected value.
                if (valorSoma != resultado)
                {
                    valido = false;
                }

                return valido;
            }
        }

        private void dgvEditavel_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // A document with a protocol is left untouched when focus leaves a cell.
            if (!string.IsNullOrEmpty(_protocolo))
            {

            }
            else
            { 
                // The zero text is "0", or "0,00000" for decimal accounts, written with "," as the
                // decimal separator.
                string valor = "0";
                if ((bool)dgvEditavel.CurrentRow.Cells["IndicadorDecimal"].Value)
                    valor = "0,00000";

                // Combo rows look at the text the combo shows; the cast relies on
                // dgvEditavel_RowPostPaint having already put a combo cell there.
                if (VerificaContaCombo(dgvEditavel.CurrentRow))
                {
                    string stringValue = ((DataGridViewComboBoxCell)dgvEditavel.CurrentRow.Cells["Descricao"]).EditedFormattedValue.ToString();

                    if (string.IsNullOrEmpty(stringValue))
                    {
                        // With no description chosen, all ten value cells are reset to zero, which
                        // writes through to the bound row.
                        for (int i = 1; i <= 10; i++)
                            dgvEditavel.CurrentRow.Cells["ValorColuna" + i.ToString()].Value = valor;
                    }
                }
                else
                {
                    // Other rows are zeroed when their description is empty, so leaving any cell
                    // of a row without description clears its values.
                    if (dgvEditavel.CurrentRow.Cells["Descricao"].Value == null || string.IsNullOrEmpty(dgvEditavel.CurrentRow.Cells["Descricao"].Value.ToString()))
                    {
                        for (int i = 1; i <= 10; i++)
                            dgvEditavel.CurrentRow.Cells["ValorColuna" + i.ToString()].Value = valor;
                    }
                }
            }
        }

        private bool VerificaContaCombo(DataGridViewRow dgVRow)
        {
            bool verificaCombo = false;

            int valor = -1;
            valor = dgVRow.Cells["CodigoConta"].Value.ToString().IndexOf("3.99.01.");

            if (valor > -1)
            {
                verificaCombo = true;
            }
            else
            {
                valor = -1;
                valor = dgVRow.Cells["CodigoConta"].Value.ToString().IndexOf("3.99.02.");

                if (valor > -1)
                {
                    verificaCombo = true;
                }
            }

            return verificaCombo;
        }

        private void GridViewEditavel_Load(object sender, EventArgs e)
        {
            // Places the message grid below the main grid and gives it the same width.
            dgvMensagens.Top = dgvEditavel.Height + 50;
            dgvMensagens.Width = dgvEditavel.Width;

            // The button starts in collapse mode.
            btnContrairExpandir.Image = Resources.Contrair;
            btnContrairExpandir.Click += new EventHandler(btnContrair_Click);
            // The group box caption is translated with the key stored in its Tag,
            // "INCONSISTENCIAS".
            gbxInconsistencias.Text = LiteralTraduzida(gbxInconsistencias.Tag.ToString()).DescricaoLiteral;
        }

        private void dgvEditavel_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // With this handler in place the grid shows no default error dialog for values that
            // fail conversion or display, such as a combo value missing from its items;
            // ThrowException false keeps the exception from being thrown again.
            e.ThrowException = false;
        }

        /// <summary>
        /// Jumps from a clicked message to its cell, as btnValidar_Click does for the first
        /// message.
        /// </summary>
        private void dgvMensagens_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int linhaConta = 0;
                string colunaContaStr = string.Empty;
                int colunaContaInt = 0;

                // The row number is read from the current row of the message grid, the column from
                // the clicked row; with MultiSelect false and full-row selection these are
                // normally the same row.
                if (!string.IsNullOrEmpty(dgvMensagens.CurrentRow.Cells["LinhaConta"].Value.ToString()))
                {
                    linhaConta = Convert.ToInt32(dgvMensagens.CurrentRow.Cells["LinhaConta"].Value.ToString());
                }

                if (!string.IsNullOrEmpty(dgvMensagens.Rows[e.RowIndex].Cells["ColunaConta"].Value.ToString()))
                {
                    try
                    {
                        // A numeric column is an index; a name such as "ValorColuna1" fails here
                        // and is kept as text.
                        colunaContaInt = Convert.ToInt32(dgvMensagens.Rows[e.RowIndex].Cells["ColunaConta"].Value.ToString());
                    }
                    catch (Exception)
                    {
                        colunaContaStr = dgvMensagens.Rows[e.RowIndex].Cells["ColunaConta"].Value.ToString();
                    }
                }

                if (string.IsNullOrEmpty(colunaContaStr))
                {
                    if (dgvEditavel.Rows[linhaConta].Cells[colunaContaInt].Visible)
                    {
                        // Selects the cell only if it is visible, and repaints.
                        dgvEditavel.Rows[linhaConta].Cells[colunaContaInt].Selected = true;

                        if (!dgvEditavel.Rows[linhaConta].Cells[colunaContaInt].Visible)
                        {
                            btnExpandir_Click(null,null);
                        }

                        dgvEditavel.Refresh();
                    }
                }
                else
                {
                    if (dgvEditavel.Rows[linhaConta].Cells[colunaContaStr].Visible)
                    {
                        dgvEditavel.Rows[linhaConta].Cells[colunaContaStr].Selected = true;

                        if (!dgvEditavel.Rows[linhaConta].Cells[colunaContaStr].Visible)
                        {
                            btnExpandir_Click(null,null);
                        }

                        dgvEditavel.Refresh();
                    }
                }
            }
            catch (Exception)
            {}
        }

        public void AtribuirEscalaMoeda(string escalaMoeda)
        {
            // The grid's group box caption shows the currency scale; the designer default is
            // "(Reais Mil)".
            gbxGrid.Text = escalaMoeda;
        }

        public void AtribuirEscalaQuantidade(string escalaQuantidade)
        {
            // Only used while AtribuirDadosGrid builds descriptions, so it has to be set before
            // loading.
            _escalaQuantidade = escalaQuantidade;
        }

        /// <summary>
        /// After each row is painted, rows whose code contains "3.99.01." or "3.99.02." get a
        /// drop-down in place of their description cell; the type check makes this happen once per
        /// row.
        /// </summary>
        private void dgvEditavel_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Verifica se a linha existente na grade já não é uma DataGridViewComboBoxCell
            if (dgvEditavel.Rows[e.RowIndex].Cells["Descricao"].GetType() != typeof(DataGridViewComboBoxCell))
            {
                DataGridViewComboBoxCell dataGridViewComboBoxCell = null;
                DataGridViewComboBoxCell dataGridViewComboBoxCell2 = null;

                // First list; its empty first item lets the user choose no description, which
                // dgvEditavel_CellLeave then treats as empty and zeroes the row.
                dataGridViewComboBoxCell = new DataGridViewComboBoxCell();
                dataGridViewComboBoxCell.Items.Add("");
                dataGridViewComboBoxCell.Items.Add("ON");
                dataGridViewComboBoxCell.Items.Add("PN");
                dataGridViewComboBoxCell.Items.Add("PNA");
                dataGridViewComboBoxCell.Items.Add("PNB");
                dataGridViewComboBoxCell.Items.Add("PNC");
                dataGridViewComboBoxCell.Items.Add("PND");
                dataGridViewComboBoxCell.Items.Add("PNE");
                dataGridViewComboBoxCell.Items.Add("PNF");
                dataGridViewComboBoxCell.Items.Add("PNG");
                dataGridViewComboBoxCell.Items.Add("PNH");
                dataGridViewComboBoxCell.Items.Add("PNI");
                dataGridViewComboBoxCell.Items.Add("PNJ");
                dataGridViewComboBoxCell.Items.Add("PNK");
                dataGridViewComboBoxCell.Items.Add("PNL");
                dataGridViewComboBoxCell.Items.Add("PNM");
                dataGridViewComboBoxCell.Items.Add("PNN");
                dataGridViewComboBoxCell.Items.Add("PNO");
                dataGridViewComboBoxCell.Items.Add("PNP");
                dataGridViewComboBoxCell.Items.Add("PNQ");
                dataGridViewComboBoxCell.Items.Add("PNR");
                dataGridViewComboBoxCell.Items.Add("PNS");
                dataGridViewComboBoxCell.Items.Add("PNT");
                dataGridViewComboBoxCell.Items.Add("PNU");
                dataGridViewComboBoxCell.Items.Add("PNV");
                dataGridViewComboBoxCell.Items.Add("PNW");
                dataGridViewComboBoxCell.Items.Add("PNX");
                dataGridViewComboBoxCell.Items.Add("PNY");
                dataGridViewComboBoxCell.Items.Add("PNZ");
                dataGridViewComboBoxCell.Items.Add("PNAR");
                dataGridViewComboBoxCell.Items.Add("PNBR");
                dataGridViewComboBoxCell.Items.Add("PNCR");
                dataGridViewComboBoxCell.Items.Add("PNDR");
                dataGridViewComboBoxCell.Items.Add("PNER");
                dataGridViewComboBoxCell.Items.Add("PNFR");
                dataGridViewComboBoxCell.Items.Add("PNGR");
                dataGridViewComboBoxCell.Items.Add("PNHR");
                dataGridViewComboBoxCell.Items.Add("PNIR");
                dataGridViewComboBoxCell.Items.Add("PNJR");
                dataGridViewComboBoxCell.Items.Add("PNKR");
                dataGridViewComboBoxCell.Items.Add("PNLR");
                dataGridViewComboBoxCell.Items.Add("PNMR");
                dataGridViewComboBoxCell.Items.Add("PNNR");
                dataGridViewComboBoxCell.Items.Add("PNOR");
                dataGridViewComboBoxCell.Items.Add("PNPR");
                dataGridViewComboBoxCell.Items.Add("PNQR");
                dataGridViewComboBoxCell.Items.Add("PNRR");
                dataGridViewComboBoxCell.Items.Add("PNSR");
                dataGridViewComboBoxCell.Items.Add("PNTR");
                dataGridViewComboBoxCell.Items.Add("PNUR");
                dataGridViewComboBoxCell.Items.Add("PNVR");
                dataGridViewComboBoxCell.Items.Add("PNWR");
                dataGridViewComboBoxCell.Items.Add("PNXR");
                dataGridViewComboBoxCell.Items.Add("PNYR");
                dataGridViewComboBoxCell.Items.Add("PNZR");

                // Second list with the same items; a separate object is needed because a cell
                // belongs to one row only.
                dataGridViewComboBoxCell2 = new DataGridViewComboBoxCell();
                dataGridViewComboBoxCell2.Items.Add("");
                dataGridViewComboBoxCell2.Items.Add("ON");
                dataGridViewComboBoxCell2.Items.Add("PN");
                dataGridViewComboBoxCell2.Items.Add("PNA");
                dataGridViewComboBoxCell2.Items.Add("PNB");
                dataGridViewComboBoxCell2.Items.Add("PNC");
                dataGridViewComboBoxCell2.Items.Add("PND");
                dataGridViewComboBoxCell2.Items.Add("PNE");
                dataGridViewComboBoxCell2.Items.Add("PNF");
                dataGridViewComboBoxCell2.Items.Add("PNG");
                dataGridViewComboBoxCell2.Items.Add("PNH");
                dataGridViewComboBoxCell2.Items.Add("PNI");
                dataGridViewComboBoxCell2.Items.Add("PNJ");
                dataGridViewComboBoxCell2.Items.Add("PNK");
                dataGridViewComboBoxCell2.Items.Add("PNL");
                dataGridViewComboBoxCell2.Items.Add("PNM");
                dataGridViewComboBoxCell2.Items.Add("PNN");
                dataGridViewComboBoxCell2.Items.Add("PNO");
                dataGridViewComboBoxCell2.Items.Add("PNP");
                dataGridViewComboBoxCell2.Items.Add("PNQ");
                dataGridViewComboBoxCell2.Items.Add("PNR");
                dataGridViewComboBoxCell2.Items.Add("PNS");
                dataGridViewComboBoxCell2.Items.Add("PNT");
                dataGridViewComboBoxCell2.Items.Add("PNU");
                dataGridViewComboBoxCell2.Items.Add("PNV");
                dataGridViewComboBoxCell2.Items.Add("PNW");
                dataGridViewComboBoxCell2.Items.Add("PNX");
                dataGridViewComboBoxCell2.Items.Add("PNY");
                dataGridViewComboBoxCell2.Items.Add("PNZ");
                dataGridViewComboBoxCell2.Items.Add("PNAR");
                dataGridViewComboBoxCell2.Items.Add("PNBR");
                dataGridViewComboBoxCell2.Items.Add("PNCR");
                dataGridViewComboBoxCell2.Items.Add("PNDR");
                dataGridViewComboBoxCell2.Items.Add("PNER");
                dataGridViewComboBoxCell2.Items.Add("PNFR");
                dataGridViewComboBoxCell2.Items.Add("PNGR");
                dataGridViewComboBoxCell2.Items.Add("PNHR");
                dataGridViewComboBoxCell2.Items.Add("PNIR");
                dataGridViewComboBoxCell2.Items.Add("PNJR");
                dataGridViewComboBoxCell2.Items.Add("PNKR");
                dataGridViewComboBoxCell2.Items.Add("PNLR");
                dataGridViewComboBoxCell2.Items.Add("PNMR");
                dataGridViewComboBoxCell2.Items.Add("PNNR");
                dataGridViewComboBoxCell2.Items.Add("PNOR");
                dataGridViewComboBoxCell2.Items.Add("PNPR");
                dataGridViewComboBoxCell2.Items.Add("PNQR");
                dataGridViewComboBoxCell2.Items.Add("PNRR");
                dataGridViewComboBoxCell2.Items.Add("PNSR");
                dataGridViewComboBoxCell2.Items.Add("PNTR");
                dataGridViewComboBoxCell2.Items.Add("PNUR");
                dataGridViewComboBoxCell2.Items.Add("PNVR");
                dataGridViewComboBoxCell2.Items.Add("PNWR");
                dataGridViewComboBoxCell2.Items.Add("PNXR");
                dataGridViewComboBoxCell2.Items.Add("PNYR");
                dataGridViewComboBoxCell2.Items.Add("PNZR");

                // Adiciona combo caso o a linha trate-se de uma linha de descrição
                if (!string.IsNullOrEmpty(dgvEditavel.Rows[e.RowIndex].Cells["CodigoConta"].Value.ToString()))
                {
                    int intIndex = -1;
                    // Same prefix test as VerificaContaCombo; a row that matches neither prefix
                    // keeps its text cell.
                    intIndex = dgvEditavel.Rows[e.RowIndex].Cells["CodigoConta"].Value.ToString().IndexOf("3.99.01.");

                    if (intIndex > -1)
                    {
                        // The new cell reads its value from the bound Descricao property; a value
                        // not in the list shows no text, and the resulting DataError is suppressed
                        // by dgvEditavel_DataError.
                        dgvEditavel.Rows[e.RowIndex].Cells["Descricao"] = dataGridViewComboBoxCell;
                    }
                    else
                    {
                        intIndex = dgvEditavel.Rows[e.RowIndex].Cells["CodigoConta"].Value.ToString().IndexOf("3.99.02.");

                        if (intIndex > -1)
                        {
                            dgvEditavel.Rows[e.RowIndex].Cells["Descricao"] = dataGridViewComboBoxCell2;
                        }
                    }

                    intIndex = -1;
                }  
            }
        }

        private void cmbCell_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any combo selection change counts as an edit.
            _houveAlteracao = true;
        }

        #region Configuração das colunas e do estado da grid

        /// <summary>
        /// Método que ajusta a visibilidade das colunas no grid, além de realizar a troca dos nomes dos cabeçalhos
        /// conforme passado pelo response da chamada do serviço.
        /// </summary>
        /// <param name="configuracaoColunas"></param>
        public void AjustarVisibilidadeColunas(Dictionary<string, bool> configuracaoColunas)
        {
            // Does nothing until a data source is bound, because the columns exist only then.
            if (dgvEditavel.DataSource != null)
            {
                string[] myKeys = new string[configuracaoColunas.Keys.Count];

                configuracaoColunas.Keys.CopyTo(myKeys, 0);

                for (int i = 0; i < myKeys.Length; i++)
                {
                    if (dgvEditavel.Columns.Count > 0)
                    {
                        string key = myKeys[i];
                        // Keys that match no column are ignored.
                        if (dgvEditavel.Columns[key] != null)
                        {
                            dgvEditavel.Columns[key].Visible = configuracaoColunas[key];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Retorna se houve alteração
        /// </summary>
        /// <returns></returns>
        public bool RetornarHouveAlteracao()
        {
            return _houveAlteracao;
        }

        /// <summary>
        /// Atribui valor True ou False para a varíavel _houveAlteracao 
        /// </summary>
        /// <param name="houveAlteracao"></param>
        public void AtribuirHouveAlteracao(bool houveAlteracao)
        {
            // Lets the host clear the flag after saving, for example, or set it by hand.
            _houveAlteracao = houveAlteracao;
        }

        /// <summary>
        /// Tem o objetivo de desabilitar o controles, caso o documento já tenho sido entregue via protocolo
        /// </summary>
        public void DesabilitarControlesDocumentoEntregue(string protocolo)
        {
            // Makes every current row read-only and disables both buttons, but does not store the
            // protocol, so the protocol rules in the formatting and cell-leave handlers stay off;
            // AtribuirProtocolo is what turns them on.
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

        public void AtribuirProtocolo(string protocolo)
        {
            // Stores the protocol used by dgvEditavel_CellFormatting and dgvEditavel_CellLeave. A
            // non-empty value disables both buttons and the message box; an empty value clears it
            // but leaves the controls as they were.
            _protocolo = protocolo;

            if (!string.IsNullOrEmpty(_protocolo))
            {                
                btnContrairExpandir.Enabled = false;
                btnValidar.Enabled = false;

                gbxInconsistencias.Enabled = false;
            }
        }

        /// <summary>
        /// Método que habilita ou desabilita a exclusão pelo botão na tela
        /// </summary>
        /// <param name="valor"></param>
        public void HabilitarExclusao(bool valor)
        {
            // Only stores the setting in _habilitaExclusao.
            _habilitaExclusao = valor;
        }

        /// <summary>
        /// Método que realiza o nomeamento das colunas a partir de um parâmetro passado conforme chave e valor
        /// no dictionary
        /// </summary>
        /// <param name="descricaoColunas"></param>
        public void NomearColunas(Dictionary<string, string> descricaoColunas)
        {
            // Does nothing until a data source is bound.
            if (dgvEditavel.DataSource != null)
            {
                string[] myKeys = new string[descricaoColunas.Keys.Count];

                descricaoColunas.Keys.CopyTo(myKeys, 0);

                for (int i = 0; i < myKeys.Length; i++)
                {
                    string key = myKeys[i];

                    // Keys without a matching column are skipped.
                    if (dgvEditavel.Columns.Contains(key))
                        dgvEditavel.Columns[key].HeaderText = descricaoColunas[key];

                    // Reverte o Bindable Sorting
                    if (dgvEditavel.Columns[key] != null)
                    {
                        // Programmatic sort mode stops header clicks from sorting, keeping grid
                        // rows in the list order that ObterDadosGrid and the validators rely on.
                        dgvEditavel.Columns[key].SortMode = DataGridViewColumnSortMode.Programmatic;

                        // AllCells sizing here is overridden by ConfiguraGrid for the value and
                        // description columns, because ConfiguraGrid sets their widths after
                        // calling this method.
                        dgvEditavel.Columns[key].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    }
                }
            }
        }

        public void ReorderColumns(Dictionary<string, int> columnsAndDisplayIndex)
        {
            // Changes only the display order; code that reaches columns by index, such as the
            // index 6 boundary for value columns, still sees the original order.
            if (dgvEditavel.DataSource != null)
            {
                foreach (var key in columnsAndDisplayIndex.Keys)
                    if (dgvEditavel.Columns[key] != null)
                        dgvEditavel.Columns[key].DisplayIndex = columnsAndDisplayIndex[key];
            }
        }

        public DataGridView DataGridView
        {
            get { return dgvEditavel; }
            // Assigning replaces only the field; the designer-built grid stays in gbxGrid with its
            // handlers, while later calls in this class use the assigned grid.
            set { dgvEditavel = value; }
        }

        /// <summary>
        /// Método que realiza o nomeamento das colunas a partir de um parâmetro passado conforme chave e valor
        /// no dictionary, extendido para apresentar também o nome no hint
        /// </summary>
        /// <param name="descricaoColunas"></param>
        /// <param name="exibirHintHeader"></param>
        public void NomearColunas(Dictionary<string, string> descricaoColunas, bool exibirHintHeader)
        {
            // Sets headers and, on request, matching tooltips; unlike the other overload it leaves
            // sort and size modes alone.
            if (dgvEditavel.DataSource != null)
            {
                string[] myKeys = new string[descricaoColunas.Keys.Count];

                descricaoColunas.Keys.CopyTo(myKeys, 0);

                for (int i = 0; i < myKeys.Length; i++)
                {
                    string key = myKeys[i];

                    if (dgvEditavel.Columns.Contains(key))
                    {
                        dgvEditavel.Columns[key].HeaderText = descricaoColunas[key];

                        if (exibirHintHeader)
                        {
                            // The tooltip repeats the header, so a header cut off by the fixed
                            // column width can still be read in full.
                            dgvEditavel.Columns[key].ToolTipText = descricaoColunas[key];
                        }
                    }
                }
            }
        }

        #endregion

        #region DESIGNER

        /// <summary>
        /// Releases the designer container when present, then the base control.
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
        /// Builds the layout: pnlGrid fills the control and holds gbxGrid with dgvEditavel, while
        /// gbxBotoes and gbxInconsistencias are docked at the bottom. The order of Controls.Add
        /// decides how the docked areas stack. The method also wires every grid and button handler
        /// and wraps the setup in BeginInit/EndInit and SuspendLayout/ResumeLayout, including the
        /// base class's ProvedorErro.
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
            // 
            // gbxInconsistencias
            // 
            this.gbxInconsistencias.Controls.Add(this.dgvMensagens);
            this.gbxInconsistencias.Dock = DockStyle.Bottom;
            this.gbxInconsistencias.Location = new Point(0, 317);
            this.gbxInconsistencias.Name = "gbxInconsistencias";
            this.gbxInconsistencias.Size = new Size(650, 126);
            this.gbxInconsistencias.TabIndex = 13;
            this.gbxInconsistencias.TabStop = false;
            this.gbxInconsistencias.Tag = "INCONSISTENCIAS";
            this.gbxInconsistencias.Text = "Inconsistências";
            // 
            // dgvMensagens
            // 
            this.dgvMensagens.AllowUserToAddRows = false;
            this.dgvMensagens.AllowUserToDeleteRows = false;
            this.dgvMensagens.AllowUserToResizeRows = false;
            this.dgvMensagens.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvMensagens.BorderStyle = BorderStyle.None;
            this.dgvMensagens.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMensagens.ColumnHeadersVisible = false;
            this.dgvMensagens.Dock = DockStyle.Fill;
            this.dgvMensagens.Location = new Point(3, 16);
            this.dgvMensagens.MultiSelect = false;
            this.dgvMensagens.Name = "dgvMensagens";
            this.dgvMensagens.ReadOnly = true;
            this.dgvMensagens.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvMensagens.Size = new Size(644, 107);
            this.dgvMensagens.TabIndex = 14;
            this.dgvMensagens.Visible = false;
            this.dgvMensagens.CellClick += new DataGridViewCellEventHandler(this.dgvMensagens_CellClick);
            // 
            // gbxBotoes
            // 
            this.gbxBotoes.Controls.Add(this.btnValidar);
            this.gbxBotoes.Controls.Add(this.btnContrairExpandir);
            this.gbxBotoes.Dock = DockStyle.Bottom;
            this.gbxBotoes.Location = new Point(0, 274);
            this.gbxBotoes.Name = "gbxBotoes";
            this.gbxBotoes.Size = new Size(650, 43);
            this.gbxBotoes.TabIndex = 18;
            this.gbxBotoes.TabStop = false;
            // 
            // btnValidar
            // 
            this.btnValidar.BackColor = Color.Transparent;
            this.btnValidar.FlatAppearance.BorderSize = 0;
            this.btnValidar.FlatStyle = FlatStyle.Flat;
            this.btnValidar.Image = Torvazo.Formularios.Apresentacao.Controles.Properties.Resources.Validar;
            this.btnValidar.Location = new Point(37, 9);
            this.btnValidar.Name = "btnValidar";
            this.btnValidar.Size = new Size(25, 25);
            this.btnValidar.TabIndex = 15;
            this.btnValidar.UseVisualStyleBackColor = false;
            this.btnValidar.Click += new EventHandler(this.btnValidar_Click);
            // 
            // btnContrairExpandir
            // 
            this.btnContrairExpandir.BackColor = Color.Transparent;
            this.btnContrairExpandir.FlatAppearance.BorderSize = 0;
            this.btnContrairExpandir.FlatStyle = FlatStyle.Flat;
            this.btnContrairExpandir.Image = Torvazo.Formularios.Apresentacao.Controles.Properties.Resources.Contrair;
            this.btnContrairExpandir.Location = new Point(6, 10);
            this.btnContrairExpandir.Name = "btnContrairExpandir";
            this.btnContrairExpandir.Size = new Size(25, 25);
            this.btnContrairExpandir.TabIndex = 16;
            this.btnContrairExpandir.UseVisualStyleBackColor = false;
            this.btnContrairExpandir.Click += new EventHandler(this.btnContrair_Click);
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.gbxGrid);
            this.pnlGrid.Dock = DockStyle.Fill;
            this.pnlGrid.Location = new Point(0, 0);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new Size(650, 274);
            this.pnlGrid.TabIndex = 19;
            // 
            // gbxGrid
            // 
            this.gbxGrid.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.gbxGrid.Controls.Add(this.dgvEditavel);
            this.gbxGrid.Dock = DockStyle.Fill;
            this.gbxGrid.Font = new Font("Microsoft Sans Serif", 9.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gbxGrid.Location = new Point(0, 0);
            this.gbxGrid.Name = "gbxGrid";
            this.gbxGrid.Size = new Size(650, 274);
            this.gbxGrid.TabIndex = 15;
            this.gbxGrid.TabStop = false;
            this.gbxGrid.Text = "(Reais Mil)";
            // 
            // dgvEditavel
            // 
            this.dgvEditavel.AllowUserToAddRows = false;
            this.dgvEditavel.AllowUserToDeleteRows = false;
            this.dgvEditavel.AllowUserToResizeRows = false;
            this.dgvEditavel.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvEditavel.BorderStyle = BorderStyle.None;
            estiloCabecalhoColunas.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCabecalhoColunas.BackColor = SystemColors.Control;
            estiloCabecalhoColunas.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            estiloCabecalhoColunas.ForeColor = SystemColors.WindowText;
            estiloCabecalhoColunas.SelectionBackColor = SystemColors.Highlight;
            estiloCabecalhoColunas.SelectionForeColor = SystemColors.HighlightText;
            estiloCabecalhoColunas.WrapMode = DataGridViewTriState.True;
            this.dgvEditavel.ColumnHeadersDefaultCellStyle = estiloCabecalhoColunas;
            this.dgvEditavel.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            estiloCelulas.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCelulas.BackColor = SystemColors.Window;
            estiloCelulas.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            estiloCelulas.ForeColor = SystemColors.ControlText;
            estiloCelulas.SelectionBackColor = SystemColors.Highlight;
            estiloCelulas.SelectionForeColor = SystemColors.HighlightText;
            estiloCelulas.WrapMode = DataGridViewTriState.False;
            this.dgvEditavel.DefaultCellStyle = estiloCelulas;
            this.dgvEditavel.Dock = DockStyle.Fill;
            this.dgvEditavel.Location = new Point(3, 18);
            this.dgvEditavel.MultiSelect = false;
            this.dgvEditavel.Name = "dgvEditavel";
            estiloCabecalhoLinhas.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCabecalhoLinhas.BackColor = SystemColors.Control;
            estiloCabecalhoLinhas.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            estiloCabecalhoLinhas.ForeColor = SystemColors.WindowText;
            estiloCabecalhoLinhas.SelectionBackColor = SystemColors.Highlight;
            estiloCabecalhoLinhas.SelectionForeColor = SystemColors.HighlightText;
            estiloCabecalhoLinhas.WrapMode = DataGridViewTriState.True;
            this.dgvEditavel.RowHeadersDefaultCellStyle = estiloCabecalhoLinhas;
            this.dgvEditavel.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgvEditavel.Size = new Size(644, 253);
            this.dgvEditavel.TabIndex = 13;
            this.dgvEditavel.CellLeave += new DataGridViewCellEventHandler(this.dgvEditavel_CellLeave);
            this.dgvEditavel.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dgvEditavel_RowPostPaint);
            this.dgvEditavel.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgvEditavel_CellFormatting);
            this.dgvEditavel.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dgvEditavel_RowsAdded);
            this.dgvEditavel.CellClick += new DataGridViewCellEventHandler(this.dgvEditavel_CellClick);
            this.dgvEditavel.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dgvEditavel_EditingControlShowing);
            this.dgvEditavel.DataError += new DataGridViewDataErrorEventHandler(this.dgvEditavel_DataError);
            this.dgvEditavel.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.dgvEditavel_RowsRemoved);
            this.dgvEditavel.SelectionChanged += new EventHandler(this.dgvEditavel_SelectionChanged);
            this.dgvEditavel.RowStateChanged += new DataGridViewRowStateChangedEventHandler(this.dgvEditavel_RowStateChanged);
            // 
            // GridViewEditavel
            // 
            this.AutoSize = true;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.gbxBotoes);
            this.Controls.Add(this.gbxInconsistencias);
            this.Name = "GridViewEditavel";
            this.Size = new Size(650, 443);
            this.Load += new EventHandler(this.GridViewEditavel_Load);
            ((ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.gbxInconsistencias.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvMensagens)).EndInit();
            this.gbxBotoes.ResumeLayout(false);
            this.pnlGrid.ResumeLayout(false);
            this.gbxGrid.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvEditavel)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Box around dgvMensagens; AtribuirProtocolo disables it.
        /// </summary>
        private GroupBox gbxInconsistencias;
        /// <summary>
        /// Read-only message grid, hidden until a validation produces messages.
        /// </summary>
        private DataGridView dgvMensagens;
        private GroupBox gbxBotoes;
        private Button btnValidar;
        /// <summary>
        /// Single button whose image and click handler alternate between collapse and expand.
        /// </summary>
        private Button btnContrairExpandir;
        private Panel pnlGrid;
        private GroupBox gbxGrid;
        /// <summary>
        /// The edit grid: no row adding, deleting or resizing by the user, single selection, and
        /// cell selection mode.
        /// </summary>
        private DataGridView dgvEditavel;

        #endregion
    }
}
