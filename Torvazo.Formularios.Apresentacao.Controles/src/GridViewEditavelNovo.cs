/*
 * A Windows Forms user control that shows a list of financial account records (InfoFinaDFin) in an
 * editable DataGridView and reads the edits back. AtribuirDadosGrid turns each record into a
 * string-based InfoFinaDFinEspelho for display, and ObterDadosGrid turns each row back into a
 * record, both through the ConverterEntidade pair. The configured language picks one of three
 * description slots in both directions. The grid's event handlers keep a selected-row index, an
 * edit-row index and the selected bound item, and pass cell clicks and row selection on to
 * subscribers. The private EstadoGrid value decides whether RowStateChanged or RowsAdded acts on a
 * selection change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Apresentacao.Controles.Properties;

namespace Torvazo.Formularios.Apresentacao.Controles
{
    public partial class GridViewEditavelNovo : UserControlBase
    {
        /// <summary>
        /// Controla Estado do Grid.
        /// </summary>
        private enum EstadoGrid
        {
            /// <summary>
            /// In Nenhum, RowStateChanged updates the row indexes and raises DataGridRowSelected,
            /// while RowsAdded leaves selection alone. In any other state it is the reverse:
            /// RowStateChanged does nothing and RowsAdded forces a selection.
            /// </summary>
            Nenhum,
            Inicializacao,
            Inclusao,
            Alteracao,
            Exclusao
        }

        #region Eventos

        /// <summary>
        /// Has the same shape as DataGridViewRowCancelEventHandler, so a subscriber can set
        /// e.Cancel on the row args.
        /// </summary>
        public delegate void OnBeforeDeleteHandler(object sender, DataGridViewRowCancelEventArgs e);

        public event EventHandler BotaoSalvarClick;
        public event OnBeforeDeleteHandler OnBeforeDelete;
        public event EventHandler BotaoIncluirClick;
        public event EventHandler BotaoExcluirClick;

        /// <summary>
        /// Indexes outside 0..RowCount-1, including -1, are ignored without error. With 5 rows,
        /// indice 4 selects the last row and indice 5 does nothing. Setting Selected raises
        /// SelectionChanged, which updates _linhaSelecionada and ObjetoSelecionado. _linhaAlteracao
        /// is set here directly.
        /// </summary>
        public void SelecionarItem(int indice)
        {
            if (indice > -1 && indice < dgvEditavel.RowCount)
            {
                dgvEditavel.Rows[indice].Selected = true;
                _linhaAlteracao = indice;

                dgvEditavel.Refresh();
            }
        }

        /// <summary>
        /// Only the grid's rows are cleared: the mirror and record lists kept in the fields are
        /// left as they are. DataGridView throws InvalidOperationException from Rows.Clear while
        /// DataSource is set.
        /// </summary>
        public void LimparGrid()
        {
            dgvEditavel.Rows.Clear();
        }
        #endregion

        #region Fields

        /// <summary>
        /// Set to the DataBoundItem of the selected or clicked row. It is null after a selection
        /// change that leaves no row selected.
        /// </summary>
        public object   ObjetoExcluido;
        public object   ObjetoSelecionado;

        private GroupBox gbxInconsistencias;
        private DataGridView dgvMensagens;
        private GroupBox gbxBotoes;
        private Button btnValidar;
        private Button btnContrairExpandir;
        private Panel pnlGrid;
        private GroupBox gbxGrid;
        private DataGridView dgvEditavel;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Load sets this to Inicializacao and every Layout event sets it back to Nenhum. Layout
        /// runs again on resizes and other layout passes, so the non-Nenhum state lasts only until
        /// the next one.
        /// </summary>
        private EstadoGrid _estadoGrid     = EstadoGrid.Nenhum;
        /// <summary>
        /// Both indexes use -1 for no row. _linhaSelecionada follows SelectionChanged and
        /// RowStateChanged, and _linhaAlteracao follows SelecionarItem, CellClick and
        /// RowStateChanged, so the two can differ.
        /// </summary>
        private int _linhaSelecionada = -1;
        private int _linhaAlteracao = -1;
        private string _tituloMensagemErro = "EXCLUIR_ITEM";
        private string _mensagemErro   = "CERTEZA_EXCLUIR";
        /// <summary>
        /// Appended after a space to the description of quantity accounts. While it is empty, those
        /// descriptions get only a trailing space.
        /// </summary>
        private string _escalaQuantidade= string.Empty;
        private bool _habilitaExclusao =  true;
        private bool _enter            = true;
        private bool _quadroVazio      = false;

        private bool _estaCarregando;

        /// <summary>
        /// Holds one mirror per record from the last AtribuirDadosGrid call that had a non-null
        /// list, in the same order as the input.
        /// </summary>
        private List<InfoFinaDFinEspelho> _infoFinaDFinEspelhoLista = null;

        private List<InfoFinaDFin> _infoFinaDFinLista = null;

        /// <summary>
        /// A new list holding the same record references as the input. Later changes to those
        /// record objects are visible through it too.
        /// </summary>
        private List<InfoFinaDFin> _infoFinaDFinOld  = null;

        /// <summary>
        /// The format used for ValorColuna1. It is chosen per record in AtribuirDadosGrid.
        /// </summary>
        private string nomesCollumn = string.Empty;
        private string colResultado = string.Empty;

        private DataTable dtMensagens = null;

        private long _numeroSequencialDocumento = 0;

        private bool _verificarVisibilidade = true;

        /// <summary>
        /// AtribuirDadosGrid reassigns this on every record, so after a load it holds the pattern
        /// chosen for the last record.
        /// </summary>
        private string formatacao = "#,##0";

        private bool _houveAlteracao = false;

        /// <summary>
        /// Like _numeroSequencialDocumento, these are overwritten per record in AtribuirDadosGrid
        /// and keep the last record's codes.
        /// </summary>
        private int _codigoTipoEmpresa = 0;
        private int _codigoTipoInformacaoFinanceira = 0;
        private int _codigoTipoDemonstracaoFinanceira = 0;
        private string _protocolo = string.Empty;

        /// <summary>
        /// Reset to -1 on every cell click before any other step, including clicks on header rows.
        /// </summary>
        private int _linhaAux    = -1;
        private int _colunaAux   = -1;

        /// <summary>
        /// Holds the clicked row's description only for non-fixed accounts. It is emptied for fixed
        /// ones.
        /// </summary>
        private string _descricaoContaAux = string.Empty;

        #endregion

        #region Properties

        public bool EstaCarregando
        {
            get { return _estaCarregando; }
            set { _estaCarregando = value; }
        }

        public int LinhaAlteracao
        {
            get { return _linhaAlteracao; }
        }

        public int LinhaSelecionada
        {
            get { return _linhaSelecionada; }
        }

        public string TituloMensagemErro
        {
            get { return _tituloMensagemErro; }
            set { _tituloMensagemErro = value; }
        }

        public string MensagemErro
        {
            get { return _mensagemErro; }
            set { _mensagemErro = value; }
        }

        /// <summary>
        /// ObterDadosGrid casts this value to List&lt;InfoFinaDFinEspelho&gt;, so any other kind of
        /// source makes that read fail with an InvalidCastException.
        /// </summary>
        public object DataGridDataSource
        {
            get { return dgvEditavel.DataSource; }
            set { dgvEditavel.DataSource = value; }
        }

        /// <summary>
        /// Returns the grid's live column collection, so callers can add, remove or change columns
        /// directly.
        /// </summary>
        public DataGridViewColumnCollection Collumns
        {
            get { return dgvEditavel.Columns; }
        }

        #endregion

        public GridViewEditavelNovo()
        {
            InitializeComponent();
        }

        #region Events

        public event DataGridViewCellEventHandler DataGridCellClick;
        public event DataGridViewRowStateChangedEventHandler DataGridRowSelected;

        /// <summary>
        /// Load marks the grid as initializing, which lets RowsAdded select rows while data is
        /// first added, and clears the change flag.
        /// </summary>
        private void GridViewCustomizado_Load(object sender, EventArgs e)
        {
            _estadoGrid = EstadoGrid.Inicializacao;
            _houveAlteracao = false;
        }

        /// <summary>
        /// Returning to Nenhum here re-enables the RowStateChanged path and stops RowsAdded from
        /// moving the selection.
        /// </summary>
        private void GridViewCustomizado_Layout(object sender, LayoutEventArgs e)
        {
            _estadoGrid = EstadoGrid.Nenhum;
        }

        /// <summary>
        /// Both values are cleared first, so they stay at -1 and null whenever no row ends up
        /// selected.
        /// </summary>
        private void dgvEditavel_SelectionChanged(object sender, EventArgs e)
        {
            _linhaSelecionada = -1;
            ObjetoSelecionado = null;

            if (dgvEditavel.SelectedRows.Count > 0)
            {
                // With more than one row selected, SelectedRows[0] is used. Its position in that
                // collection follows the grid's own order, not row order.
                if (dgvEditavel.SelectedRows[0].Selected)
                {
                    _linhaSelecionada = dgvEditavel.SelectedRows[0].Index;
                    ObjetoSelecionado = dgvEditavel.Rows[_linhaSelecionada].DataBoundItem;
                }
            }
        }

        /// <summary>
        /// Runs only outside the Nenhum state. The second block runs after the first, so when rows
        /// exist the selection ends on row 0 whatever row was just added.
        /// </summary>
        private void dgvEditavel_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {     
            if (dgvEditavel.Rows.Count > 0 && e.RowIndex > -1 && _estadoGrid != EstadoGrid.Nenhum)
            {
                dgvEditavel.Rows[e.RowIndex].Selected = true;
            }

            // Example: adding rows 3 and 4 while initializing first selects row 3, then row 0.
            if (dgvEditavel.Rows.Count > 0 && _estadoGrid != EstadoGrid.Nenhum)
            {
                dgvEditavel.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// Moves the selection to the row above the removed one: removing row 3 selects row 2.
        /// Removing row 0 (e.RowIndex 0) selects nothing here.
        /// </summary>
        private void dgvEditavel_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (dgvEditavel.Rows.Count > 0 && e.RowIndex > 0)
            {
                dgvEditavel.Rows[e.RowIndex - 1].Selected = true;
            }
        }

        /// <summary>
        /// Any exception in this handler is caught and discarded, including one thrown by a
        /// DataGridCellClick subscriber, so a click never raises an error to the form.
        /// </summary>
        private void dgvEditavel_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                _colunaAux = -1;
                _linhaAux = -1;

                if (e.RowIndex == -1)
                {
                    return;
                }

                _linhaAlteracao = e.RowIndex;
                ObjetoSelecionado = dgvEditavel.Rows[_linhaAlteracao].DataBoundItem;

                // Convert.ToBoolean returns false for a null cell value, so a missing flag counts
                // as a non-fixed account. A null Descricao value would then throw at ToString, and
                // that throw is caught, so DataGridCellClick is not raised for that click.
                if (!Convert.ToBoolean(dgvEditavel.CurrentRow.Cells["IndicadorContaFixa"].Value))
                {
                    _descricaoContaAux = dgvEditavel.CurrentRow.Cells["Descricao"].Value.ToString();
                }
                else
                {
                    _descricaoContaAux = string.Empty;
                }

                if (DataGridCellClick != null)
                {
                    // Control.Invoke runs the subscribers on the control's UI thread and waits for
                    // them to finish before the handler returns.
                    Invoke(DataGridCellClick, new object[] { sender, e });
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// StateChanged equals Selected both when a row gains selection and when it loses it, and
        /// e.Row.Selected is not checked. A row being deselected therefore also becomes the current
        /// index and raises DataGridRowSelected.
        /// </summary>
        private void dgvEditavel_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            if (_estadoGrid == EstadoGrid.Nenhum)
            {
                if (e.StateChanged == DataGridViewElementStates.Selected)
                {
                    try
                    {
                        if (e.Row.Index == -1)
                        {
                            return;
                        }

                        _linhaAlteracao = e.Row.Index;
                        _linhaSelecionada = e.Row.Index;

                        if (DataGridRowSelected != null)
                        {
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

        #endregion

        /// <summary>
        /// The document is stored in a static member reached through the UserControlBase type name.
        /// It is shared by every control built on that base, not kept per instance.
        /// </summary>
        public void AtribuirDocumento(Documento documento)
        {
            UserControlBase.DocumentoSelecionadoUCBase = documento;
        }

        /// <summary>
        /// A null list only hides the two buttons: the mirror list, the old-record list and the
        /// last-record fields keep their previous contents. An empty list gives empty mirror and
        /// old-record lists and still calls ConfiguraGrid.
        /// </summary>
        public void AtribuirDadosGrid(List<InfoFinaDFin> informacoesFinanceirasIN)
        {
            if (informacoesFinanceirasIN != null)
            {
                // Both buttons are shown only when a list is supplied, even when that list is
                // empty.
                btnValidar.Visible = true;
                btnContrairExpandir.Visible = true;

                string cont = "";
                string desc = "";
                string contAnterior = "";
                string descAnterior = "";

                InfoFinaDFinEspelho objEspelho = null;

                _infoFinaDFinEspelhoLista = new List<InfoFinaDFinEspelho>();
                _infoFinaDFinOld = new List<InfoFinaDFin>();

                // The copy is taken before the loop, so it holds the input as given, in input
                // order.
                _infoFinaDFinOld.AddRange(informacoesFinanceirasIN);

                // Every record gets its own mirror object, so each grid row shows its own
                // record's values and period.
                foreach (InfoFinaDFin infoFinaDFin in informacoesFinanceirasIN)
                {
                    // The navigation chain is read without null checks. A record missing its
                    // period, form, document or company throws out of the method before
                    // ConfiguraGrid runs.
                    _numeroSequencialDocumento = infoFinaDFin.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;

                    // The pattern applies only to ValorColuna1. Example: 1234.5 becomes
                    // "1,234.50000" with IndicadorDecimal and "1,235" without, under a culture
                    // that uses the comma for thousands.
                    if (infoFinaDFin.PlanoConta.IndicadorDecimal)
                        formatacao = "#,##0.00000";
                    else
                        formatacao = "#,##0";

                    // The account number is read into cont, but the mirror's CodigoConta takes it
                    // straight from PlanoConta.
                    cont = infoFinaDFin.PlanoConta.NumeroConta;

                    // ToUpper makes the match case-insensitive, so "pt-br" also selects
                    // DescricaoConta1.
                    switch (Idioma.IdiomaConfigurado.ToUpper())
                    {
                        case "PT-BR":
                            desc = infoFinaDFin.DescricaoConta1;
                            break;
                        case "EN-US":
                            desc = infoFinaDFin.DescricaoConta2;
                            break;
                        case "ES-ES":
                            desc = infoFinaDFin.DescricaoConta3;
                            break;
                    }

                    // The language slot is picked before the mirror is built. With any language
                    // other than the three listed, desc keeps its value from the previous record
                    // (empty on the first).
                    if (true)
                    {
                        objEspelho = new InfoFinaDFinEspelho();
                        objEspelho.NumeroIdentificadorInfoFinaDFin = infoFinaDFin.NumeroIdentificadorInfoFinaDFin.ToString();
                        objEspelho.NumeroSequencialDocumento = _numeroSequencialDocumento.ToString();
                        objEspelho.CodigoTipoEmpresa = infoFinaDFin.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa.ToString();
                        objEspelho.CodigoTipoDocumento = infoFinaDFin.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento.ToString();
                        objEspelho.CodigoTipoDemonstracaoFinanceira = infoFinaDFin.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira;
                        objEspelho.NumeroVersaoPlanoConta = infoFinaDFin.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta;
                        objEspelho.CodigoTipoInformacaoFinanceira = infoFinaDFin.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira;
                        objEspelho.NumeroIdentificacaoPeriodo = infoFinaDFin.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo.ToString();
                        objEspelho.CodigoConta = infoFinaDFin.PlanoConta.NumeroConta;
                        // The scale suffix is added only to the description of quantity accounts.
                        // The value columns are not changed.
                        if (infoFinaDFin.PlanoConta.IndicadorQuantidade)
                        {
                            objEspelho.Descricao = desc + " " + _escalaQuantidade;
                        }
                        else
                        {
                            objEspelho.Descricao = desc;
                        }
                        objEspelho.IndicadorContaFixa = infoFinaDFin.PlanoConta.IndicadorContaFixa;
                        objEspelho.IndicadorDecimal = infoFinaDFin.PlanoConta.IndicadorDecimal;
                        objEspelho.IndicadorValidacaoNivel = infoFinaDFin.PlanoConta.IndicadorValidacaoNivel;
                        // Columns 2 to 12 use plain ToString with the current culture, so 1234.5
                        // shows as "1234.5" with no thousands separator, while column 1 follows
                        // formatacao.
                        objEspelho.ValorColuna1 = infoFinaDFin.ValorConta1.ToString(formatacao);
                        objEspelho.ValorColuna2 = infoFinaDFin.ValorConta2.ToString();
                        objEspelho.ValorColuna3 = infoFinaDFin.ValorConta3.ToString();
                        objEspelho.ValorColuna4 = infoFinaDFin.ValorConta4.ToString();
                        objEspelho.ValorColuna5 = infoFinaDFin.ValorConta5.ToString();
                        objEspelho.ValorColuna6 = infoFinaDFin.ValorConta6.ToString();
                        objEspelho.ValorColuna7 = infoFinaDFin.ValorConta7.ToString();
                        objEspelho.ValorColuna8 = infoFinaDFin.ValorConta8.ToString();
                        objEspelho.ValorColuna9 = infoFinaDFin.ValorConta9.ToString();
                        objEspelho.ValorColuna10 = infoFinaDFin.ValorConta10.ToString();
                        objEspelho.ValorColuna11 = infoFinaDFin.ValorConta11.ToString();
                        objEspelho.ValorColuna12 = infoFinaDFin.ValorConta12.ToString();

                        contAnterior = cont;
                        descAnterior = desc;
                        // These fields are overwritten on each record, so after the loop they
                        // hold the values of the last record.
                        _codigoTipoEmpresa = infoFinaDFin.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa;
                        _codigoTipoInformacaoFinanceira = Convert.ToInt32(infoFinaDFin.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira);
                        _codigoTipoDemonstracaoFinanceira = Convert.ToInt32(infoFinaDFin.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira);
                    }

                    // Adding at the end keeps mirrors in the same order as the input records, and
                    // ObterDadosGrid later relies on that position pairing.
                    _infoFinaDFinEspelhoLista.Add(objEspelho);
                }

                // ConfiguraGrid is called only after the mirror list holds every record.
                ConfiguraGrid();
            }
            else
            {
                // Without data the validate and expand/collapse buttons stay hidden.
                btnValidar.Visible = false;
                btnContrairExpandir.Visible = false;
            }

            // Both the null path and the loaded path end with the change flag cleared.
            _houveAlteracao = false;
        }

        /// <summary>
        /// Swaps the Descricao cell of special account rows for a drop-down. Codes containing
        /// "3.99.01." get the "C 01" choices and codes containing "3.99.02." get the "C 02"
        /// choices. All other rows keep their existing cell.
        /// </summary>
        private void AdicionarCombosGrid()
        {
            DataGridViewComboBoxCell DgvCelula1 = null;
            DataGridViewComboBoxCell DgvCelula2 = null;

            foreach (DataGridViewRow DrGvLinha in dgvEditavel.Rows)
            {
                DgvCelula1 = new DataGridViewComboBoxCell();
                DgvCelula1.Items.Add("C 01");
                DgvCelula1.Items.Add("C 01.01");

                DgvCelula2 = new DataGridViewComboBoxCell();
                DgvCelula2.Items.Add("C 02");
                DgvCelula2.Items.Add("C 02.02");

                // A null CodigoConta value throws at ToString here. An empty code leaves the row
                // unchanged.
                if (!string.IsNullOrEmpty(DrGvLinha.Cells["CodigoConta"].Value.ToString()))
                {
                    int Cont = -1;

                    Cont = DrGvLinha.Cells["CodigoConta"].Value.ToString().IndexOf("3.99.01.");
                    if (Cont > -1)
                    {
                        DrGvLinha.Cells["Descricao"] = DgvCelula1;
                    }
                    else
                    {
                        Cont = DrGvLinha.Cells["CodigoConta"].Value.ToString().IndexOf("3.99.02.");
                        if (Cont > -1)
                        {
                            DrGvLinha.Cells["Descricao"] = DgvCelula2;
                        }
                    }
                    Cont = -1;
                }
            }
        }

        #region Metodos

        /// <summary>
        /// The old handler is removed before the new one is added, so the single button always
        /// carries one of the two click handlers. Calling the same method twice still leaves
        /// exactly one, because removing a handler that is not attached does nothing.
        /// </summary>
        public void InverterImagemMetodoBotaoExpandirParaContrair()
        {
            btnContrairExpandir.Image = Resources.Contrair;
            btnContrairExpandir.Click -= btnExpandir_Click;
            btnContrairExpandir.Click += btnContrair_Click;
        }

        public void InverterImagemMetodoBotaoContrairParaExpandir()
        {
            btnContrairExpandir.Image = Resources.Expandir;
            btnContrairExpandir.Click -= btnContrair_Click;
            btnContrairExpandir.Click += btnExpandir_Click;
        }

        /// <summary>
        /// btnContrair_Click is called with null sender and args, so that handler must not read
        /// either one.
        /// </summary>
        public void Contrair()
        {
            btnContrair_Click(null, null);
        }

        /// <summary>
        /// Reverses the mirror conversion. Numeric text goes through Convert, where null gives 0
        /// and malformed text throws FormatException. Value columns go through TratarCampoDecimal
        /// instead, where bad text becomes 0.
        /// </summary>
        public InfoFinaDFin ConverterEntidade(InfoFinaDFinEspelho entidadeIn)
        {
            InfoFinaDFin entidadeOut = null;

            if (entidadeIn != null)
            {
                entidadeOut = new InfoFinaDFin();

                // Every mirror field written by the other ConverterEntidade is read back here,
                // except the quantity flag, which is not copied.
                entidadeOut.NumeroIdentificadorInfoFinaDFin = Convert.ToInt32(entidadeIn.NumeroIdentificadorInfoFinaDFin);
                entidadeOut.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = Convert.ToInt64(entidadeIn.NumeroSequencialDocumento);
                entidadeOut.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa = Convert.ToInt32(entidadeIn.CodigoTipoEmpresa);
                entidadeOut.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento = Convert.ToInt32(entidadeIn.CodigoTipoDocumento);
                entidadeOut.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = entidadeIn.CodigoTipoDemonstracaoFinanceira;
                entidadeOut.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = entidadeIn.NumeroVersaoPlanoConta;
                entidadeOut.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = entidadeIn.CodigoTipoInformacaoFinanceira;
                entidadeOut.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = Convert.ToInt32(entidadeIn.NumeroIdentificacaoPeriodo);
                entidadeOut.PlanoConta.NumeroConta = entidadeIn.CodigoConta;

                // Only the slot for the current language is written, and the others are left at
                // the new object's defaults. Any scale suffix added for quantity accounts is still
                // part of Descricao and is stored with it.
                switch (Idioma.IdiomaConfigurado.ToUpper())
                {
                    case "PT-BR":
                        entidadeOut.DescricaoConta1 = entidadeIn.Descricao;
                        break;
                    case "EN-US":
                        entidadeOut.DescricaoConta2 = entidadeIn.Descricao;
                        break;
                    case "ES-ES":
                        entidadeOut.DescricaoConta3 = entidadeIn.Descricao;
                        break;
                }

                entidadeOut.PlanoConta.IndicadorContaFixa = entidadeIn.IndicadorContaFixa;
                entidadeOut.PlanoConta.IndicadorDecimal = entidadeIn.IndicadorDecimal;
                entidadeOut.PlanoConta.IndicadorValidacaoNivel = entidadeIn.IndicadorValidacaoNivel;

                // Parsing uses the current culture, matching how the mirror text was formatted.
                // Column 1's "#,##0" text "1,234" reads back as 1234. A fraction hidden by that
                // pattern is lost, so 12.25 shown as "12" returns as 12.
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
        /// Exceptions from parsing become 0, so "abc" gives 0 instead of an error. A null string
        /// also gives 0 through Convert.ToDecimal.
        /// </summary>
        private decimal TratarCampoDecimal(string valor)
        {
            try
            {
                return Convert.ToDecimal(valor);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Builds the grid mirror using the same rules as AtribuirDadosGrid: language slot,
        /// quantity scale suffix, and the record's own format for column 1 only.
        /// </summary>
        public InfoFinaDFinEspelho ConverterEntidade(InfoFinaDFin entidadeIn)
        {
            InfoFinaDFinEspelho entidadeOut = null;

            if (entidadeIn != null)
            {
                entidadeOut = new InfoFinaDFinEspelho();

                entidadeOut.NumeroIdentificadorInfoFinaDFin = entidadeIn.NumeroIdentificadorInfoFinaDFin.ToString();
                entidadeOut.NumeroSequencialDocumento = entidadeIn.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento.ToString();
                entidadeOut.CodigoTipoEmpresa = entidadeIn.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa.ToString();
                entidadeOut.CodigoTipoDocumento = entidadeIn.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento.ToString();
                entidadeOut.CodigoTipoDemonstracaoFinanceira = entidadeIn.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira;
                entidadeOut.NumeroVersaoPlanoConta = entidadeIn.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta;
                entidadeOut.CodigoTipoInformacaoFinanceira = entidadeIn.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira;
                entidadeOut.NumeroIdentificacaoPeriodo = entidadeIn.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo.ToString();
                entidadeOut.CodigoConta = entidadeIn.PlanoConta.NumeroConta;

                // descricao starts empty on every call, so with a language other than the three
                // listed the description is empty (or just the scale suffix). In AtribuirDadosGrid
                // it would carry over from the previous record.
                string descricao = string.Empty;

                switch (Idioma.IdiomaConfigurado.ToUpper())
                {
                    case "PT-BR":
                        descricao = entidadeIn.DescricaoConta1;
                        break;
                    case "EN-US":
                        descricao = entidadeIn.DescricaoConta2;
                        break;
                    case "ES-ES":
                        descricao = entidadeIn.DescricaoConta3;
                        break;
                }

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

                // The format is picked inline from this record, so the formatacao field is neither
                // read nor changed here.
                entidadeOut.ValorColuna1 = entidadeIn.ValorConta1.ToString(entidadeIn.PlanoConta.IndicadorDecimal ? "#,##0.00000" : "#,##0");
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
        /// Pairs each grid row with the data-source entry at the same position, so it depends on
        /// rows and list being in the same order and of the same length. A null DataSource makes
        /// res.Count throw before any row is read.
        /// </summary>
        public List<InfoFinaDFin> ObterDadosGrid()
        {
            List<InfoFinaDFin> infoFinaDFinLista = new List<InfoFinaDFin>();
            // res and Quant are read here, but the loop casts DataSource again for each row.
            List<InfoFinaDFinEspelho> res        = (List<InfoFinaDFinEspelho>)dgvEditavel.DataSource;
            int Quant                            = res.Count;
            string DescTB                        = string.Empty;

            int i = 0;

            foreach (DataGridViewRow dgvRow in dgvEditavel.Rows)
            {
                // Indexing by i assumes each visible row i is bound to list item i. A grid row
                // beyond the list's end would throw ArgumentOutOfRangeException.
                InfoFinaDFinEspelho entidadeIn = ((List<InfoFinaDFinEspelho>)dgvEditavel.DataSource)[i];

                if (entidadeIn != null)
                {
                    InfoFinaDFin infoFinaDFin = new InfoFinaDFin();

                    int Cont = -1;

                    // For special accounts the description is taken from the cell itself, so a
                    // value chosen in the drop-down from AdicionarCombosGrid replaces the mirror's
                    // text. A null cell becomes "".
                    Cont = dgvRow.Cells["CodigoConta"].Value.ToString().IndexOf("3.99.01.");

                    if (Cont > -1)
                    {
                        if (dgvRow.Cells["Descricao"].Value == null)
                        {
                            DescTB = "";
                        }
                        else
                        {
                            DescTB = dgvRow.Cells["Descricao"].Value.ToString();
                        }
                    }
                    else
                    {
                        Cont = dgvRow.Cells["CodigoConta"].Value.ToString().IndexOf("3.99.02.");
                        if (Cont > -1)
                        {
                            if (dgvRow.Cells["Descricao"].Value == null)
                            {
                                DescTB = "";
                            }
                            else
                            {
                                DescTB = dgvRow.Cells["Descricao"].Value.ToString();
                            }
                        }
                        else
                        {
                            // All other accounts keep the mirror's own Descricao, ignoring what
                            // the cell shows.
                            DescTB = entidadeIn.Descricao;
                        }
                    }

                    Cont   = -1;
                    entidadeIn.Descricao = DescTB;

                    // The InfoFinaDFin created just above is replaced by the converted object.
                    // Since entidadeIn is non-null here, the result is never null.
                    infoFinaDFin = ConverterEntidade(entidadeIn);

                    if (infoFinaDFin != null)
                    {
                        infoFinaDFinLista.Add(infoFinaDFin);
                    }
                }

                i++;
            }

            return infoFinaDFinLista;
        }
        #endregion
    }
}
