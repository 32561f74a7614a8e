/*
 * Runs a Windows Forms data-entry screen where each row links a security type to a trading market,
 * its administering entity, a segment and two date ranges, with ticker, preferred class and
 * BDR/Unit composition added for documents from 2018. Four cascading combos are filled parent to
 * child: each SelectedIndexChanged rebuilds the next list and pushes the choice to a
 * ValorMobiliarioMercadoNegociacaoGerenciador, while Leave handlers validate each field through
 * that manager and record failures in Erros. The grid's save button runs SalvarOffLine, which
 * builds a row from the controls, rejects duplicates by codes and overlapping dates, updates the
 * in-memory BindingList and hands it to the manager. btnSalvar_Click persists through Salvar,
 * which then reloads the grid from a fresh manager. The flags _estaCarregando, _novoItem and
 * _linhaSelecionada are read by most handlers and decide whether a change is pushed as an edit or
 * only displayed.
 */
#region Using
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using System.Configuration;
#endregion

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Data-entry form listing, per security type, each trading market with its administering
    /// entity, segment, listing dates and trading dates. From 2018 it also records ticker,
    /// preferred class and BDR/Unit composition, and duplicates are checked before each row is
    /// kept.
    /// </summary>
    public class FormularioValorMobiliarioMercadoNegociacaoNovo : FormularioBase, IFormulario
    {
        /*Declaração*/
        #region Atributos
        private Documento _documento;
        /// <summary>
        /// Manager that receives each field value, rejects invalid ones by throwing, lists the
        /// domain options for the combos and persists the rows. It is built from Documento in
        /// CarregarFormularioEventoLoad, and a new instance replaces it after each Salvar and when
        /// AtualizarDocumentoSelecionado switches documents, so any state it held is dropped at
        /// those points.
        /// </summary>
        private ValorMobiliarioMercadoNegociacaoGerenciador _gerenciador;
        /// <summary>
        /// Row currently shown in the fields. It starts as an empty row. CarregarCampos sets it
        /// from the grid, NovoItem(true) replaces it with a new empty one, and Lista_ListChanged
        /// reads it to know which row was just deleted.
        /// </summary>
        private EntidadeEspelhoMercadoNegociacao _entidadeAtual = new EntidadeEspelhoMercadoNegociacao();
        /// <summary>
        /// True while a new row is being typed, false once a grid row is loaded. SalvarOffLine
        /// reads it to choose between appending a row and replacing the selected one, and the
        /// duplicate check it runs differs between the two cases.
        /// </summary>
        private bool _novoItem = true;
        /// <summary>
        /// Rows bound to the grid, one per security and market. A null value tells CarregarGrid to
        /// rebuild it from the manager. Every reload builds a new BindingList instance, so code
        /// must not keep a reference to an older one.
        /// </summary>
        private  BindingList<EntidadeEspelhoMercadoNegociacao> _lista;
        /// <summary>
        /// Rows removed through the grid. AtualizarListasDoGerenciador and Salvar both convert its
        /// contents and hand them to the manager as deleted securities.
        /// </summary>
        private BindingList<EntidadeEspelhoMercadoNegociacao> _listaExcluidos = new BindingList<EntidadeEspelhoMercadoNegociacao>();
        /// <summary>
        /// Validation failures keyed by the control that raised them. TratarErrorOnLeave keeps at
        /// most one entry per control, LimparCampos swaps in a new empty dictionary, and
        /// PossuiErros is true whenever any entry exists.
        /// </summary>
        private Dictionary<Control, Exception> _erros = new Dictionary<Control, Exception>();
        /// <summary>
        /// Backing field for HouveAlteracao; write through the property so btnSalvar stays in step.
        /// </summary>
        private bool _houveAlteracao = false;
        /// <summary>
        /// Set by each Leave handler that hands a value to the manager, and cleared by the grid
        /// buttons and by row selection. When btnSalvar_Click finds it set, it first saves the
        /// pending row offline, so edits made in the fields but not yet added still reach the list.
        /// </summary>
        private bool _houveAlteracaoGrid = false;
        /// <summary>
        /// Grid index the fields were last loaded from, or -1 when none. Compared with the grid's
        /// current selection to ignore repeated row-selected events and to let
        /// cboValorMobiliario_Leave push only when the selection really moved.
        /// </summary>
        private int _linhaSelecionada = -1;
        /// <summary>
        /// True while the form fills controls from data rather than from typing.
        /// cboValorMobiliario_Leave skips sending its value to the manager while it is set, so
        /// selections made by code are not taken as edits.
        /// </summary>
        private bool _estaCarregando = false;

        /// <summary>
        /// Pipe-delimited list of codes read from the application config. Lookups wrap a code as
        /// "|code|" so that 1 does not match 12. The value must therefore start and end with "|".
        /// The key must exist; a missing key leaves this null, and every IndexOf on it would throw.
        /// </summary>
        private string _balcoesNaoOrganizado = System.Configuration.ConfigurationManager.AppSettings["BalcaoNaoOrganizado"];
        /// <summary>
        /// When true, the segment list also offers BalcaoNaoOrganizadoTorvazoMais. CarregarCampos
        /// sets it per row so a row already using that segment can still show it.
        /// </summary>
        private bool _exibirBalcaoOrganizadoTorvazoMais = false;
        /// <summary>
        /// Last parent code each child combo was loaded for. When the same parent is picked again,
        /// the child list is not rebuilt and keeps its selection. The value -1 forces the first
        /// load; choosing the blank placeholder sets it to 0.
        /// </summary>
        private int codOpcaoMercadosNegociacaoAnterior = -1;
        /// <summary>
        /// Same role as the field above, for the administering-entity list, keyed by the chosen
        /// market code.
        /// </summary>
        private int codOpcaoEntidadesAdministradorasAnterior = -1;
        /// <summary>
        /// Same role for the segment list, keyed by the chosen administering-entity code.
        /// </summary>
        private int codOpcaoSegmentosNegociacaoAnterior = -1;
        /// <summary>
        /// Designer container released in Dispose. InitializeComponent adds nothing to it, so it
        /// stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
        /*Fim Declaração*/

        /*Propriedades*/
        #region Propriedades
        private Documento Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }
        private ValorMobiliarioMercadoNegociacaoGerenciador Gerenciador
        {
            get { return _gerenciador; }
            set { _gerenciador = value; }
        }
        private EntidadeEspelhoMercadoNegociacao EntidadeAtual
        {
            get { return _entidadeAtual; }
            set { _entidadeAtual = value; }
        }
        private BindingList<EntidadeEspelhoMercadoNegociacao> Lista
        {
            get { return _lista; }
            set { _lista = value; }
        }
        private BindingList<EntidadeEspelhoMercadoNegociacao> ListaExcluidos
        {
            get { return _listaExcluidos; }
            set { _listaExcluidos = value; }
        }
        private Dictionary<Control, Exception> Erros
        {
            get { return _erros; }
            set { _erros = value; }
        }
        /// <summary>
        /// Derived only from Erros, so clearing Erros is the one way to clear the error state.
        /// </summary>
        private bool PossuiErros
        {
            get { return this.Erros.Count > 0; }
        }
        /// <summary>
        /// Setting this also enables or disables btnSalvar, so the dirty state and the button never
        /// disagree. Lista_ListChanged sets it on add, change and delete; Salvar sets it back to
        /// false after persisting.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
            set 
            { 
                _houveAlteracao = value;
                btnSalvar.Enabled = value;
            }
        }
        #endregion
        /*Fim Propriedades*/

        /*Métodos e Eventos do Formulário*/
        #region Methods
        public FormularioValorMobiliarioMercadoNegociacaoNovo()
        {
            // Builds and wires the controls. The document and manager are not available until
            // Form_Load, so nothing run from here may read Documento or Gerenciador.
            InitializeComponent();
            // The subscription is to a static event, so it holds a reference to this form.
            LiteralGerenciador.IdiomaAlterado+=new LiteralGerenciador.AlteracaoIdioma(LiteralGerenciador_IdiomaAlterado);
        }
        #endregion Methods

        #region Operations
        #endregion
        /*Fim Métodos e Eventos do Formulário*/


        /*Métodos e Eventos Protegidos do Formulário*/
        #region Métodos e Eventos Protegidos do Formulario FormularioValorMobiliarioMercado
        protected void Form_Load(object sender, EventArgs e)
        {
            // Assigns Documento and Gerenciador and fills combos and grid; every statement below
            // reads Documento, so this call must stay first.
            this.CarregarFormularioEventoLoad();

            // A count of 1 or less means only the blank placeholder loaded, so there is no
            // security type to choose.
            if (cboValorMobiliario.Items.Count <= 1)
            {
                // Only informs; the form stays open, and ConfigurarCombos has already disabled the
                // security combo because it holds just the placeholder.
                ExibirMensagens.Informacao(this.MdiParent, "", LiteralTraduzida("NECESSARIO_PREENCHER_DADOS_GERAIS").DescricaoCompletaLiteral);
            }

            // A non-empty delivery protocol means the document was already delivered. The fields
            // are locked and the grid's buttons hidden.
            this.DesabilitarCamposDocumentoEntregue(this._documento.ProtocoloEntrega);
            if (!String.IsNullOrEmpty(this._documento.ProtocoloEntrega))
                this.dgvListaValorMercado.AjustarVisibilidadeBotoes(false, false, false);

            // The ticker, preferred-class and BDR/Unit fields apply only to documents with a
            // reference year of 2018 or later.
            if (Documento.DataReferenciaDocumento.Year < 2018)
            {
                // Hiding the group also hides the ticker, class and composition controls, which
                // VerificarErros and LimparCampos then skip because they test Visible.
                this.grpAcoesBDRUnits.Visible = false;
            }
            else
            {
                this.grpAcoesBDRUnits.Visible = true;
            }
            
        }
        /// <summary>
        /// Paint and KeyUp both re-run the field comparison. It runs often, so it must stay cheap;
        /// its own try/catch keeps an empty combo or a half-typed date from throwing out of a paint
        /// event.
        /// </summary>
        protected void Form_Paint(object sender, PaintEventArgs e)
        {
            VerificarSeHouveAlteracaoOffLine();
        }
        protected void Form_KeyUp(object sender, KeyEventArgs e)
        {
            VerificarSeHouveAlteracaoOffLine();
        }

        #region Grid
        /// <summary>
        /// Switches the fields to a blank new row. Resetting _linhaSelecionada to -1 makes the next
        /// row-selected event reload the fields even when the same grid row is picked again.
        /// </summary>
        private void dgvListaValorMercado_BotaoIncluirClick(object sender, EventArgs e)
        {
            this.NovoItem(true);
            _houveAlteracaoGrid = false;
            _linhaSelecionada = -1;
        }
        private void dgvListaValorMercado_BotaoExcluirClick(object sender, EventArgs e)
        {
            // Excluir reloads the fields and rebinds the grid. Clearing the flag means a later
            // btnSalvar click will not first run an offline save of those fields.
            this.Excluir();
            _houveAlteracaoGrid = false;
        }
        private void dgvListaValorMercado_BotaoSalvarClick(object sender, EventArgs e)
        {
            // Marks the form as loading during the offline save. The security-type handler,
            // reached through VerificarErros, then does not re-send its value.
            _estaCarregando = true;
            this.SalvarOffLine();
            _estaCarregando = false;
            // Cleared even when SalvarOffLine showed an error, because that method catches and
            // displays its own exceptions instead of throwing.
            _houveAlteracaoGrid = false;
        }
        /// <summary>
        /// The grid can report the same row more than once. Reloading only on a real change keeps
        /// unsaved field edits from being overwritten.
        /// </summary>
        private void dgvListaValorMercado_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            if (_linhaSelecionada != dgvListaValorMercado.LinhaSelecionada)
            {
                // Loading a row also clears the error marks and switches off new-row mode through
                // CarregarCampos.
                this.CarregarCampos(dgvListaValorMercado.LinhaSelecionada);
                _linhaSelecionada = dgvListaValorMercado.LinhaSelecionada;
                _houveAlteracaoGrid = false;
                // Applied after every row load because CarregarCampos re-enables controls through
                // TravarCamposVersaoAnterior, which would otherwise unlock a delivered document.
                this.DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
            }
        }
        private void dgvListaValorMercado_DataGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        #endregion

        #region lista

        /// <summary>
        /// Quando a lista for alterada, marca que houve alteracao na interface offline
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Lista_ListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    break;
                case ListChangedType.ItemChanged:
                    break;
                // The switch does nothing for add and change; only deletions need extra work
                // before the dirty flag below.
                case ListChangedType.ItemDeleted:
                    // BindingList raises ItemDeleted after the item is gone, and the event args
                    // carry only its old index. So the removed row is taken from EntidadeAtual,
                    // which must already be the row being deleted.
                    ListaExcluidos.Add(EntidadeAtual);
                    break;
                default:
                    break;
            }

            // Any add, change or delete marks the form dirty, and the HouveAlteracao setter
            // enables the Save button. Resets and moves do not.
            HouveAlteracao = e.ListChangedType == ListChangedType.ItemAdded
                                || e.ListChangedType == ListChangedType.ItemChanged
                                || e.ListChangedType == ListChangedType.ItemDeleted;
        }

        #endregion lista

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // With nothing changed the click does nothing; the HouveAlteracao setter normally
            // keeps the button disabled in that state anyway.
            if (!HouveAlteracao)
            {
            }
            else
            {
                try
                {
                    // A row edited in the fields but not yet added to the grid is applied to the
                    // list first, so it is part of what gets persisted.
                    if (_houveAlteracaoGrid)
                    {
                        this.dgvListaValorMercado_BotaoSalvarClick(sender, e);
                    }
                    
                    // Re-runs every Leave handler so the error marks match the current field
                    // values before anything is persisted.
                    VerificarErros();

                    ((FormularioMdi)this.MdiParent).toolStripProgressBar.Value = 0;
                    ((FormularioMdi)this.MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                    
                    ((FormularioMdi)this.MdiParent).toolStripProgressBar.PerformStep();
                    // Copies Lista and ListaExcluidos into the manager, persists, then reloads the
                    // grid. Any exception from it reaches the catch below, where its message is
                    // used as a literal key.
                    Salvar();
                    ((FormularioMdi)this.MdiParent).toolStripProgressBar.PerformStep();
                    // The progress bar is reset to 0 above and advanced three times around the
                    // save; the status strip is switched on only for this span.
                    ExibirMensagens.Informacao(this.MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                    ((FormularioMdi)this.MdiParent).toolStripProgressBar.PerformStep();
                    ((FormularioMdi)this.MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                }
                catch (Exception ex)
                {
                    // Exception messages here are literal keys and are translated before display.
                    // The status strip is turned off on both paths.
                    ExibirMensagens.Erro(this.MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                    ((FormularioMdi)this.MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                }
            }
        }

        /// <summary>
        /// Hands the security type to its Leave handler whenever an item is selected, placeholder
        /// included; that handler still decides whether to push it. The market list is then rebuilt
        /// for the new type.
        /// </summary>
        private void cboValorMobiliario_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(((ComboBoxPadrao)sender).SelectedItem != null)
                cboValorMobiliario_Leave(sender, e);
            // Rebuilds the markets only when the type differs from
            // codOpcaoMercadosNegociacaoAnterior or the market list is empty, so reselecting the
            // same type keeps the chosen market.
            CarregarComboMercadosNegociacao();
            VerificarSeHouveAlteracaoOffLine();
        }
        private void cboMercadoNegociados_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking an item pushes it to the manager at once instead of waiting for focus to
            // leave. The blank placeholder (code 0) is not pushed.
            if (((ComboBoxPadrao)sender).SelectedItem != null && ((DetalheDominio)((ComboBoxPadrao)sender).SelectedItem).Dominio.CodigoOpcao != 0)
                cboMercadoNegociados_Leave(sender, e);
            // Rebuilding the entity list can change its selection, which cascades into the segment
            // list and ConfigurarCombos.
            CarregarComboEntidadesAdministradoras();
            VerificarSeHouveAlteracaoOffLine();

            DetalheDominio mercado = (DetalheDominio)((ComboBoxPadrao)sender).SelectedItem;
            #region Regra para limpar os campos

            if (mercado != null)
            {
                // For these markets the relationship dates are typed directly and no administering
                // entity is chosen. Pre-2018 this means a market code in the config list; for 2018
                // and later it means market code 1.
                if ((Documento.DataReferenciaDocumento.Year < 2018 && _balcoesNaoOrganizado.IndexOf("|" + mercado.Dominio.CodigoOpcao.ToString() + "|") >= 0) || (Documento.DataReferenciaDocumento.Year >= 2018 && mercado.Dominio.CodigoOpcao == 1))
                {
                    // Runs after the entity list was rebuilt above, so these settings win over
                    // whatever that rebuild enabled. Example: a 2018 document with market 1 gets
                    // editable listing dates and a disabled entity combo, and market 1 also gets
                    // no real entity option.
                    mtxtDataInicioRelacionamento.Enabled = mtxtDataFimRelacionamento.Enabled = true;
                    cboEntidadeAdministradora.Enabled = false;
                }
                // Choosing a market always clears the relationship dates, including while
                // CarregarCampos refills the form; it sets the dates again afterwards.
                mtxtDataInicioRelacionamento.Text = string.Empty;
                mtxtDataFimRelacionamento.Text = string.Empty;
            }
            #endregion
        }
        /// <summary>
        /// Pushes the entity unless it is the placeholder, then rebuilds the segment list.
        /// CarregarComboSegmentosNegociacao ends with ConfigurarCombos, which recomputes every
        /// enabled state from the combos' item counts.
        /// </summary>
        private void cboEntidadeAdministradora_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ComboBoxPadrao)sender).SelectedItem != null && ((DetalheDominio)((ComboBoxPadrao)sender).SelectedItem).Dominio.CodigoOpcao != 0)
                cboEntidadeAdministradora_Leave(sender, e);
            
            CarregarComboSegmentosNegociacao();
            VerificarSeHouveAlteracaoOffLine();
        }
        /// <summary>
        /// The segment combo is last in the chain, so a change here only pushes the value and
        /// re-runs the comparison.
        /// </summary>
        private void cboSeguimentoMercado_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ComboBoxPadrao)sender).SelectedItem != null && ((DetalheDominio)((ComboBoxPadrao)sender).SelectedItem).Dominio.CodigoOpcao != 0)
                cboSegmentoMercado_Leave(sender, e);
            VerificarSeHouveAlteracaoOffLine();
        }

        void cboValorMobiliario_Leave(object sender, EventArgs e)
        {
            ComboBoxPadrao controle = (ComboBoxPadrao)sender;
            // Clears any earlier error first, so fixing a value removes its mark. A
            // ValorInvalidoExcecao carries a literal key that is translated for display; any other
            // exception's message is shown as it is.
            this.TratarErrorOnLeave(controle, null);
            try
            {
                if (!_estaCarregando)
                {
                    // Skipped while rows are loading, so filling the form from a row does not
                    // write back into the manager. Otherwise the value is pushed only when the
                    // grid selection has moved since the last load or a new row is being typed.
                    if (controle.SelectedItem != null && (_linhaSelecionada != dgvListaValorMercado.LinhaSelecionada || NovoItem()))
                    {
                        Gerenciador.AtribuirValorMobiliarioNegociado((DetalheDominio)controle.SelectedItem);
                        // Marks a pending row, so btnSalvar_Click saves the fields offline before
                        // persisting.
                        _houveAlteracaoGrid = true;
                    }
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                this.TratarErrorOnLeave(controle, ex);
                this.ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                this.TratarErrorOnLeave(controle, ex);
                this.ProvedorErro.SetError(controle, ex.Message);
            }
        }
        /// <summary>
        /// This handler has no Enabled test and no _estaCarregando guard, so it pushes the market
        /// even while rows are being loaded.
        /// </summary>
        void cboMercadoNegociados_Leave(object sender, EventArgs e)
        {
            ComboBoxPadrao controle = (ComboBoxPadrao)sender;
            this.TratarErrorOnLeave(controle, null);
            try
            {
                DetalheDominio selecionado = (DetalheDominio)controle.SelectedItem;
                if (selecionado != null)
                {
                    // When the market differs from the one the manager already holds, the
                    // relationship dates belonged to the old market and are cleared.
                    DetalheDominio dominio = (DetalheDominio)this.Gerenciador.RetornarMercado();
                    if (selecionado != dominio)
                    {
                        this.mtxtDataInicioRelacionamento.Text = string.Empty;
                        this.mtxtDataFimRelacionamento.Text = string.Empty;
                    }
                }
                // A null selection is passed on as well, so the manager decides whether an empty
                // market is acceptable.
                Gerenciador.AtribuirMercados((DetalheDominio)controle.SelectedItem);
                _houveAlteracaoGrid = true;


            }
            catch (ValorInvalidoExcecao ex)
            {
                this.TratarErrorOnLeave(controle, ex);
                this.ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                this.TratarErrorOnLeave(controle, ex);
                this.ProvedorErro.SetError(controle, ex.Message);
            }
        }
        void cboEntidadeAdministradora_Leave(object sender, EventArgs e)
        {
            // A disabled control is neither validated nor sent to the manager, and any error
            // already recorded for it stays in Erros.
            if (((Control)sender).Enabled)
            {
                ComboBoxPadrao controle = (ComboBoxPadrao)sender;
                this.TratarErrorOnLeave(controle, null);
                try
                {
                    // Placeholder and null selections are also passed on here; the manager decides
                    // whether they are valid and throws if not.
                    Gerenciador.AtribuirEntidadeAdministradora((DetalheDominio)controle.SelectedItem);
                    _houveAlteracaoGrid = true;
                }
                catch (ValorInvalidoExcecao ex)
                {
                    this.TratarErrorOnLeave(controle, ex);
                    this.ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    this.TratarErrorOnLeave(controle, ex);
                    this.ProvedorErro.SetError(controle, ex.Message);
                }
            }
        }
        void cboSegmentoMercado_Leave(object sender, EventArgs e)
        {
            if (((Control)sender).Enabled)
            {
                ComboBoxPadrao controle = (ComboBoxPadrao)sender;
                this.TratarErrorOnLeave(controle, null);
                try
                {
                    // As with the entity, the placeholder reaches the manager when focus leaves,
                    // and any rejection is recorded in Erros.
                    Gerenciador.AtribuirSegmentoMercado((DetalheDominio)controle.SelectedItem);
                    _houveAlteracaoGrid = true;
                }
                catch (ValorInvalidoExcecao ex)
                {
                    this.TratarErrorOnLeave(controle, ex);
                    this.ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    this.TratarErrorOnLeave(controle, ex);
                    this.ProvedorErro.SetError(controle, ex.Message);
                }
            }
        }

        /// <summary>
        /// Raised through the static language event; re-translates the labels that come from
        /// resources.
        /// </summary>
        void LiteralGerenciador_IdiomaAlterado()
        {
            ConfigurarApresentacao();
        }

        void mtxtDataInicioRelacionamento_Leave(object sender, EventArgs e)
        {
            if (((Control)sender).Enabled)
            {
                MaskedTextBoxData controle = (MaskedTextBoxData)sender;
                this.TratarErrorOnLeave(controle, null);
                try
                {
                    ((MaskedTextBoxData)controle).Validar(true, false);
                    // Validar runs first, so a failing check throws before the manager sees the
                    // text. The text is passed as shown, slashes from the mask included.
                    Gerenciador.AtribuirDataInicioRelacionamento(controle.Text);
                    _houveAlteracaoGrid = true;
                }
                catch (ValorInvalidoExcecao ex)
                {
                    this.TratarErrorOnLeave(controle, ex);
                    this.ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    this.TratarErrorOnLeave(controle, ex);
                    this.ProvedorErro.SetError(controle, ex.Message);
                }
            }
        }
        void mtxtDataFimRelacionamento_Leave(object sender, EventArgs e)
        {
            if (((Control)sender).Enabled)
            {
                MaskedTextBoxData controle = (MaskedTextBoxData)sender;
                this.TratarErrorOnLeave(controle, null);
                try
                {
                    ((MaskedTextBoxData)controle).Validar(true, false);
                    // Same steps as the start date; the end date is checked on its own here, not
                    // against the start.
                    Gerenciador.AtribuirDataFimRelacionamento(controle.Text);
                    _houveAlteracaoGrid = true;
                }
                catch (ValorInvalidoExcecao ex)
                {
                    this.TratarErrorOnLeave(controle, ex);
                    this.ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    this.TratarErrorOnLeave(controle, ex);
                    this.ProvedorErro.SetError(controle, ex.Message);
                }
            }
        }
        /// <summary>
        /// The trading-date handlers mirror the listing-date ones; their boxes are enabled together
        /// with the segment combo by ConfigurarCombos.
        /// </summary>
        void mtxtInicioNegociacao_Leave(object sender, EventArgs e)
        {
            if (((Control)sender).Enabled)
            {
                MaskedTextBoxData controle = (MaskedTextBoxData)sender;
                this.TratarErrorOnLeave(controle, null);
                try
                {
                    ((MaskedTextBoxData)controle).Validar(true, false);
                    // Passes the masked text to the manager once Validar has accepted it.
                    Gerenciador.AtribuirDataInicioNegociacao(controle.Text);
                    _houveAlteracaoGrid = true;
                }
                catch (ValorInvalidoExcecao ex)
                {
                    this.TratarErrorOnLeave(controle, ex);
                    this.ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    this.TratarErrorOnLeave(controle, ex);
                    this.ProvedorErro.SetError(controle, ex.Message);
                }
            }
        }
        void mtxtFimNegociacao_Leave(object sender, EventArgs e)
        {
            if (((Control)sender).Enabled)
            {
                MaskedTextBoxData controle = (MaskedTextBoxData)sender;
                this.TratarErrorOnLeave(controle, null);
                try
                {
                    ((MaskedTextBoxData)controle).Validar(true, false);
                    // Same steps for the trading end date.
                    Gerenciador.AtribuirDataFimNegociacao(controle.Text);
                    _houveAlteracaoGrid = true;
                }
                catch (ValorInvalidoExcecao ex)
                {
                    this.TratarErrorOnLeave(controle, ex);
                    this.ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    this.TratarErrorOnLeave(controle, ex);
                    this.ProvedorErro.SetError(controle, ex.Message);
                }
            }
        }
        /// <summary>
        /// Clears the loading flag that CarregarFormularioEventoLoad leaves set. Until the form is
        /// first shown, cboValorMobiliario_Leave does not push selections to the manager.
        /// </summary>
        private void FormularioValorMobiliarioMercadoNegociacaoNovo_Shown(object sender, EventArgs e)
        {
            _estaCarregando = false;
        }
        void cboClasseAcao_Leave(object sender, EventArgs e)
        {
            if (((Control)sender).Enabled)
            {
                // Cast to ComboBox because cboClasseAcao is a plain MetroComboBox, not a
                // ComboBoxPadrao.
                ComboBox controle = (ComboBox)sender;
                this.TratarErrorOnLeave(controle, null);
                try
                {
                    // Index 0 is the blank class item, so a class left unchosen reaches the
                    // manager as an empty DetalheDominio.
                    Gerenciador.AtribuirClasseAcao((DetalheDominio)controle.SelectedItem);
                    _houveAlteracaoGrid = true;
                }
                catch (ValorInvalidoExcecao ex)
                {
                    this.TratarErrorOnLeave(controle, ex);
                    this.ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    this.TratarErrorOnLeave(controle, ex);
                    this.ProvedorErro.SetError(controle, ex.Message);
                }
            }
        }
        void txtComposicaoBDRUnit_Leave(object sender, EventArgs e)
        {
            if (((Control)sender).Enabled)
            {
                TextBoxPadrao controle = (TextBoxPadrao)sender;
                this.TratarErrorOnLeave(controle, null);
                try
                {
                    // Composition text is passed as typed; the box itself limits it to 120
                    // characters.
                    Gerenciador.AtribuirComposicaoBDRUnit(controle.Text);
                    _houveAlteracaoGrid = true;
                }
                catch (ValorInvalidoExcecao ex)
                {
                    this.TratarErrorOnLeave(controle, ex);
                    this.ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    this.TratarErrorOnLeave(controle, ex);
                    this.ProvedorErro.SetError(controle, ex.Message);
                }
            }
        }
        void txtCodigoNegociacao_Leave(object sender, EventArgs e)
        {
            if (((Control)sender).Enabled)
            {
                TextBoxPadrao controle = (TextBoxPadrao)sender;
                this.TratarErrorOnLeave(controle, null);
                try
                {
                    // The ticker is passed as typed here; SalvarOffLine stores it upper-cased in
                    // the row.
                    Gerenciador.AtribuirCodigoNegociacao(controle.Text);
                    _houveAlteracaoGrid = true;
                }
                catch (ValorInvalidoExcecao ex)
                {
                    this.TratarErrorOnLeave(controle, ex);
                    this.ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    this.TratarErrorOnLeave(controle, ex);
                    this.ProvedorErro.SetError(controle, ex.Message);
                }
            }
        }
        #endregion
        /*Fim Métodos e Eventos do Formulário*/


        /*Métodos Privados do Formulario FormularioValorMobiliarioMercado*/
        #region Métodos Privados do Formulario FormularioValorMobiliarioMercado

        private void CarregarFormularioEventoLoad()
        {
            // The document must come from the MDI parent before the manager is built. Combos are
            // loaded before the grid because the grid fills names from combo items, and the grid
            // is configured only after its source is bound.
            _estaCarregando = true;
            // DocumentoSelecionado on the MDI parent is the document this form edits; the cast
            // throws if the form is opened without a FormularioMdi parent.
            this.Documento = ((FormularioMdi)this.MdiParent).DocumentoSelecionado;
            this.Gerenciador = new ValorMobiliarioMercadoNegociacaoGerenciador(Documento);
            this.ConfiguracoesIniciais();
            // CarregarGrid loads fields from a selected row with CarregarCampos, which needs the
            // combos already filled.
            this.CarregarGrid();
            this.ConfigurarGrid();
            _estaCarregando = true;
        }
        /// <summary>
        /// Order matters: labels are translated first because ConfigurarGrid later copies their
        /// text as column headers, and combos are filled before LimparCampos resets them.
        /// </summary>
        private void ConfiguracoesIniciais()
        {
            // KeyPreview lets the form's KeyUp see keys typed in child controls, so Form_KeyUp
            // runs on every keystroke.
            this.KeyPreview = true;
            this.btnSalvar.Enabled = false;
            this.ConfigurarApresentacao();
            this.CarregarCombos();
            this.LimparCampos();
        }

        /// <summary>
        /// The first four labels are translated from the document's resources. The date labels are
        /// fixed Portuguese text. This is re-run when the language changes.
        /// </summary>
        private void ConfigurarApresentacao()
        {
            // Resource titles are listed by document type, literal version, field-group version
            // and the configured language.
            GrupoQuadroCampoGerenciador grupoQuadro = new GrupoQuadroCampoGerenciador();
            IList<TituloGrupoQuadroCampo> listaResources = grupoQuadro.ListarResources(
                    _documento.CodigoTipoDocumento,
                    (int)_documento.VersaoLiteral.NumeroVersaoLiteral,
                    _documento.NumeroVersaoGrupoQuadroCampo,
                    Idioma.IdiomaConfigurado
                );

            AtualizarLiteral(lblValorMobiliario, true, listaResources, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblMercadoNegociados, true, listaResources, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblEntidadeAdministradora, true, listaResources, _documento.CodigoTipoDocumento);
            AtualizarLiteral(lblSegmentoMercado, true, listaResources, _documento.CodigoTipoDocumento);
            
            lblInicioRelacionamento.Text = "Data de início da listagem";
            lblFimRelacionamento.Text = "Data fim da listagem";
            lblInicioNegociacao.Text = "Data de início da negociação";
            lblFimNegociacao.Text = "Data fim da negociação";
        }
        /// <summary>
        /// Index 0 of every combo is a blank placeholder, so a combo is enabled only when it has at
        /// least one real option. The date boxes follow the combo they belong to.
        /// </summary>
        private void ConfigurarCombos()
        {
            cboValorMobiliario.Enabled =  cboValorMobiliario.Items.Count > 1;
            cboMercadoNegociados.Enabled = cboMercadoNegociados.Items.Count > 1;
            cboEntidadeAdministradora.Enabled = cboEntidadeAdministradora.Items.Count > 1;
            mtxtDataInicioRelacionamento.Enabled = cboEntidadeAdministradora.Enabled;
            mtxtDataFimRelacionamento.Enabled = cboEntidadeAdministradora.Enabled;
            cboSegmentoMercado.Enabled = cboSegmentoMercado.Items.Count > 1;
            mtxtInicioNegociacao.Enabled = cboSegmentoMercado.Enabled;
            mtxtFimNegociacao.Enabled = cboSegmentoMercado.Enabled;

            /* Regras se Ação, ADR ou Unit */
            int valorMobiliarioSelecionado = ((DetalheDominio)cboValorMobiliario.SelectedItem != null ? ((DetalheDominio)cboValorMobiliario.SelectedItem).Dominio.CodigoOpcao : 0);
            // Mirrors VerificarCamposAdmitidosBDRUnits but only toggles fields that are already
            // visible. This keeps the BDR/Unit fields in step with the security type after each
            // combo reload.
            if (valorMobiliarioSelecionado == 1)//Ação
            {
                // Enabled follows the security combo, so when no security type can be chosen the
                // ticker stays locked too.
                if (this.txtCodigoNegociacao.Visible)
                    this.txtCodigoNegociacao.Enabled = cboValorMobiliario.Enabled;
            }
            else if (valorMobiliarioSelecionado == 21) //Ação Preferencial
            {
                if (this.txtCodigoNegociacao.Visible)
                    this.txtCodigoNegociacao.Enabled = cboValorMobiliario.Enabled;
                if (this.cboClasseAcao.Visible)
                    this.cboClasseAcao.Enabled = cboValorMobiliario.Enabled;
            }
            else if (valorMobiliarioSelecionado == 22) //BDR
            {
                if (this.txtCodigoNegociacao.Visible)
                    this.txtCodigoNegociacao.Enabled = cboValorMobiliario.Enabled;
                if (this.txtComposicaoBDRUnit.Visible)
                    this.txtComposicaoBDRUnit.Enabled = cboValorMobiliario.Enabled;
            }
            else if (valorMobiliarioSelecionado == 23)//Unit
            {
                if (this.txtCodigoNegociacao.Visible)
                    this.txtCodigoNegociacao.Enabled = cboValorMobiliario.Enabled;
                if (this.txtComposicaoBDRUnit.Visible)
                    this.txtComposicaoBDRUnit.Enabled = cboValorMobiliario.Enabled;
            }
            else
            {
                if (this.txtCodigoNegociacao.Visible)
                    this.txtCodigoNegociacao.Enabled = false;
                if (this.txtComposicaoBDRUnit.Visible)
                    this.txtComposicaoBDRUnit.Enabled = false;
                if (this.cboClasseAcao.Visible)
                    this.cboClasseAcao.Enabled = false;
            }
        }
        /// <summary>
        /// The class combo is filled here, before LimparCampos and CarregarGrid, because
        /// LimparCampos resets its selection and CarregarGrid reads its items for descriptions.
        /// </summary>
        private void CarregarCombos()
        {
            this.CarregarComboValoresMobiliarios();
            PopulaComboClasseAcaoPreferencial();
            this.ConfigurarCombos();
        }

        private void CarregarComboValoresMobiliarios()
        {
            // Every list starts with a blank placeholder of code 0, which all handlers treat as no
            // choice.
            List<DetalheDominio> lista = new List<DetalheDominio>();
            DetalheDominio selecao = new DetalheDominio();
            selecao.DescricaoOpcaoDominio = string.Empty;
            selecao.Dominio.CodigoOpcao = 0;
            lista.Add(selecao);
            // Pre-2018 documents use the older security domain and later ones the V2018 domain;
            // the year test is on the document's reference date.
            if (Documento.DataReferenciaDocumento.Year < 2018)
                lista.AddRange(Gerenciador.ListarDominiosValorMobiliario(TipoDominio.ValorMobiliarioMercadoNegociado));
            else
                lista.AddRange(Gerenciador.ListarDominiosValorMobiliario(TipoDominio.ValorMobiliarioMercadoNegociadoV2018));
            // Assigning DataSource can raise SelectedIndexChanged, which cascades into the market
            // list.
            cboValorMobiliario.DataSource = lista;
            cboValorMobiliario.DisplayMember = "DescricaoOpcaoDominio";
            // The placeholder makes this always true; ConfigurarCombos, which runs right after,
            // applies the stricter count above 1.
            cboValorMobiliario.Enabled = (cboValorMobiliario.Items.Count > 0);
        }
        private void CarregarComboMercadosNegociacao()
        {
            DetalheDominio opcaoSelecionada = (DetalheDominio)cboValorMobiliario.SelectedItem;
            List<DetalheDominio> lista = new List<DetalheDominio>();
            DetalheDominio selecao = new DetalheDominio();
            // With no security selected the market combo gets an empty list, so it ends disabled.
            if (opcaoSelecionada == null)
            {
                cboMercadoNegociados.DataSource = lista;
                this.cboMercadoNegociados.DisplayMember = "DescricaoOpcaoDominio";
                cboMercadoNegociados.Enabled = cboMercadoNegociados.Items.Count > 0;
            }
            else
            {
                // The placeholder empties the market list and stores 0, so picking any real type
                // afterwards always reloads.
                if (opcaoSelecionada.Dominio.CodigoOpcao == 0)
                {
                    codOpcaoMercadosNegociacaoAnterior = opcaoSelecionada.Dominio.CodigoOpcao;
                    lista.Clear();
                    cboMercadoNegociados.DataSource = lista;
                    this.cboMercadoNegociados.DisplayMember = "DescricaoOpcaoDominio";
                    cboMercadoNegociados.Enabled = cboMercadoNegociados.Items.Count > 0;
                }
                else if ((opcaoSelecionada.Dominio.CodigoOpcao != codOpcaoMercadosNegociacaoAnterior) || (!(cboMercadoNegociados.Items.Count > 0)))
                {
                    // Example: choosing type 21 after type 1 reloads the markets; choosing 1 again
                    // while the list still has items keeps the current list and selection.
                    codOpcaoMercadosNegociacaoAnterior = opcaoSelecionada.Dominio.CodigoOpcao;
                    selecao.DescricaoOpcaoDominio = string.Empty;
                    selecao.Dominio.CodigoOpcao = 0;
                    lista.Add(selecao);
                    List<DetalheDominio> listaTemp;
                    if (Documento.DataReferenciaDocumento.Year < 2018)
                    {
                        // Pre-2018 cache lookup: markets whose DominioPai code equals the chosen
                        // type. FindAll returns an empty list when nothing matches, so the manager
                        // is asked only in that case.
                        listaTemp = detalhesDominioMercadosNegociacao.FindAll(delegate(DetalheDominio d) { return d.Dominio.DominioPai.CodigoOpcao == opcaoSelecionada.Dominio.CodigoOpcao; });

                        if (listaTemp != null && listaTemp.Count > 0)
                        {
                            lista.AddRange(listaTemp);
                        }
                        else
                        {
                            listaTemp = new List<DetalheDominio>();
                            // The fetched markets are appended to the cache, so the next pick of
                            // this type is served from memory.
                            listaTemp.AddRange(Gerenciador.ListarDominiosMercados((short)opcaoSelecionada.Dominio.CodigoOpcao, false));
                            lista.AddRange(listaTemp);
                            detalhesDominioMercadosNegociacao.AddRange(listaTemp);
                        }
                    }
                    else
                    {
                        // From 2018 the market list does not depend on the type: all markets come
                        // from parent code -1 with the true flag, and the cache is replaced each
                        // time.
                        detalhesDominioMercadosNegociacao = new List<DetalheDominio>();
                        List<DetalheDominio> mercados = new List<DetalheDominio>();
                        mercados.AddRange(Gerenciador.ListarDominiosMercados((short)-1, true));
                        
                        // At this point the field holds the security type just chosen. For types
                        // 1, 4, 21, 22 and 23, the "Bolsa/Balcão Organizado" market is dropped.
                        // The match is on the exact description text, so a change to that
                        // description in the domain data stops the removal.
                        if (codOpcaoMercadosNegociacaoAnterior==1 || codOpcaoMercadosNegociacaoAnterior == 4 || codOpcaoMercadosNegociacaoAnterior == 21 || codOpcaoMercadosNegociacaoAnterior == 22 || codOpcaoMercadosNegociacaoAnterior == 23)
                        {
                            List<DetalheDominio> mercadosTemp = new List<DetalheDominio>();
                            // mercadosTemp is the same list as mercados, not a copy. The loop must
                            // stop right after Remove, because continuing the enumeration of a
                            // list changed during it would throw.
                            mercadosTemp = mercados;
                            foreach (DetalheDominio item in mercadosTemp)
                            {
                                if (item.DescricaoOpcaoDominio == "Bolsa/Balcão Organizado")
                                {
                                    mercados.Remove(item);
                                    break;
                                }
                            }
                        }
                        lista.AddRange(mercados);
                        detalhesDominioMercadosNegociacao.AddRange(mercados);
                        
                        // Resets ticker, composition and class and sets which of those fields
                        // apply. During CarregarCampos this also wipes the row's values, which is
                        // why that method writes them back near its end.
                        VerificarCamposAdmitidosBDRUnits(opcaoSelecionada.Dominio.CodigoOpcao, true);
                    }

                    // Replacing DataSource resets the market selection and can cascade into the
                    // entity and segment combos.
                    cboMercadoNegociados.DataSource = lista;
                    this.cboMercadoNegociados.DisplayMember = "DescricaoOpcaoDominio";
                    cboMercadoNegociados.Enabled = cboMercadoNegociados.Items.Count > 0;
                }
            }
        }
        /// <summary>
        /// cboClasseAcao and txtComposicaoBDRUnit sit at the same spot and share lblComposicao, so
        /// only one is visible at a time. Preferred shares (21) show the class combo; BDRs (22) and
        /// Units (23) show an editable composition. Ordinary shares (1) and other types show the
        /// composition box disabled.
        /// </summary>
        private void VerificarCamposAdmitidosBDRUnits(int tipo, bool limparCampos)
        {
            if (limparCampos)
            {
                this.txtCodigoNegociacao.Text = this.txtComposicaoBDRUnit.Text = String.Empty;
                // Index 0 is the blank "no class" item added by PopulaComboClasseAcaoPreferencial,
                // which must have filled the combo before this runs.
                this.cboClasseAcao.SelectedIndex = 0;
            }

            // Everything starts hidden and disabled; each branch then turns on only what its type
            // uses.
            this.cboClasseAcao.Visible = this.txtComposicaoBDRUnit.Visible = this.cboClasseAcao.Enabled = this.txtComposicaoBDRUnit.Enabled = this.txtCodigoNegociacao.Enabled = false;
            if (tipo == 1)
            {
                this.txtCodigoNegociacao.Enabled = true;
                this.txtComposicaoBDRUnit.Visible = true;
            }
            else if (tipo == 21)
            {
                this.txtCodigoNegociacao.Enabled = this.cboClasseAcao.Enabled = this.cboClasseAcao.Visible = true;
                // Label text is set only for 21, 22 and 23; for other types lblComposicao keeps
                // whatever text it had before.
                this.lblComposicao.Text = "Classe de ação preferencial";
            }
            else if (tipo == 22)
            {
                this.txtCodigoNegociacao.Enabled = this.txtComposicaoBDRUnit.Enabled = this.txtComposicaoBDRUnit.Visible = true;
                this.lblComposicao.Text = "Composição dos BDRs/Units";
            }
            else if (tipo == 23)
            {
                this.txtCodigoNegociacao.Enabled = this.txtComposicaoBDRUnit.Enabled = this.txtComposicaoBDRUnit.Visible = true;
                this.lblComposicao.Text = "Composição dos BDRs/Units";
            }
            else
            {
                // Other types, including 0, keep the composition box visible but disabled.
                this.txtComposicaoBDRUnit.Visible = true;
            }
        }
        private void PopulaComboClasseAcaoPreferencial()
        {
            try
            {
                // The items are cleared before refilling, so repeated calls do not stack
                // duplicates.
                IList<DetalheDominio> classesAcaoPreferencial = Gerenciador.ListarClasseAcaoPreferencial();
                this.cboClasseAcao.Items.Clear();
                // Index 0 is an empty DetalheDominio, the no-class choice that
                // VerificarCamposAdmitidosBDRUnits selects and that CarregarGrid skips because its
                // code is not above 0.
                this.cboClasseAcao.Items.Add(new DetalheDominio());
                for (int i = 0; i < classesAcaoPreferencial.Count; i++)
                {
                    this.cboClasseAcao.Items.Add(classesAcaoPreferencial[i]);
                }
                this.cboClasseAcao.DisplayMember = "DescricaoOpcaoDominio";
                this.cboClasseAcao.ValueMember = "CodigoOpcao";
            }
            catch (Exception)
            {
                // Rethrown unchanged, so a failure here propagates out of Form_Load.
                throw;
            }
        }
        private void CarregarComboEntidadesAdministradoras()
        {
            List<DetalheDominio> lista = new List<DetalheDominio>();
            DetalheDominio selecao = new DetalheDominio();
            // The entity list is keyed by the selected market.
            DetalheDominio opcaoSelecionada = (DetalheDominio)cboMercadoNegociados.SelectedItem;
            if (opcaoSelecionada == null)
            {
                cboEntidadeAdministradora.DataSource = lista;
                this.cboEntidadeAdministradora.DisplayMember = "DescricaoOpcaoDominio";
                cboEntidadeAdministradora.Enabled = cboEntidadeAdministradora.Items.Count > 0;
            }
            else
            {
                // The placeholder market empties the entity list and stores 0, forcing a reload on
                // the next real market.
                if (opcaoSelecionada.Dominio.CodigoOpcao == 0)
                {
                    codOpcaoEntidadesAdministradorasAnterior = opcaoSelecionada.Dominio.CodigoOpcao;
                    lista.Clear();
                    cboEntidadeAdministradora.DataSource = lista;
                    this.cboEntidadeAdministradora.DisplayMember = "DescricaoOpcaoDominio";
                    cboEntidadeAdministradora.Enabled = cboEntidadeAdministradora.Items.Count > 0;
                }
                else if (opcaoSelecionada.Dominio.CodigoOpcao != codOpcaoEntidadesAdministradorasAnterior)
                {
                    // Unlike the market list, an empty entity list alone does not force a reload;
                    // only a different market code does.
                    codOpcaoEntidadesAdministradorasAnterior = opcaoSelecionada.Dominio.CodigoOpcao;

                    selecao.DescricaoOpcaoDominio = string.Empty;
                    selecao.Dominio.CodigoOpcao = 0;
                    lista.Add(selecao);

                    //Cada mercado tem uma relação com sua entidade administradora, que não é cadastrada como dominio. Por isto estas regras.
                    List<DetalheDominio> listaTemp;
                    if (Documento.DataReferenciaDocumento.Year < 2018)
                    {
                        // Pre-2018 cache lookup by parent market code, as for the markets above.
                        listaTemp = detalhesDominioEntidadesAdministradoras.FindAll(delegate(DetalheDominio d) { return d.Dominio.DominioPai.CodigoOpcao == opcaoSelecionada.Dominio.CodigoOpcao; });

                        if (listaTemp != null && listaTemp.Count > 0)
                        {
                            lista.AddRange(listaTemp);
                        }
                        else
                        {
                            listaTemp = new List<DetalheDominio>();
                            listaTemp.AddRange(Gerenciador.ListarDominiosEntidadesAdministradoras((short)opcaoSelecionada.Dominio.CodigoOpcao));
                            lista.AddRange(listaTemp);
                            detalhesDominioEntidadesAdministradoras.AddRange(listaTemp);
                        }
                    }
                    else
                    {
                        // For 2018 and later, administering entities are not read from the domain.
                        // Any market other than 1 gets a single fixed entity built here with code
                        // 75, and market 1 gets only the blank placeholder.
                        if (opcaoSelecionada.Dominio.CodigoOpcao != 1)
                        {
                            DetalheDominio entidadePadrao = new DetalheDominio() { DescricaoOpcaoDominio = "Entidade Administradora Exemplo S.A.", SiglaOpcaoDominio = "EAE", Dominio = new Dominio() { CodigoOpcao = 75 } };
                            lista.Add(entidadePadrao);
                            // The 2018 branch only appends to this cache; lookups in it happen
                            // only in the pre-2018 branch.
                            detalhesDominioEntidadesAdministradoras.Add(entidadePadrao);
                        }
                    }
                    cboEntidadeAdministradora.DataSource = lista;
                    this.cboEntidadeAdministradora.DisplayMember = "DescricaoOpcaoDominio";
                    // A combo holding only the placeholder still counts as enabled here;
                    // ConfigurarCombos later applies the stricter count above 1.
                    cboEntidadeAdministradora.Enabled = cboEntidadeAdministradora.Items.Count > 0;
                }
            }
        }
        private void CarregarComboSegmentosNegociacao()
        {
            List<DetalheDominio> lista = new List<DetalheDominio>();
            DetalheDominio selecao = new DetalheDominio();
            // Keyed by the entity selection, even though the 2018 branch below filters on the
            // market.
            DetalheDominio opcaoSelecionada = (DetalheDominio)cboEntidadeAdministradora.SelectedItem;
            if (opcaoSelecionada == null)
            {
                cboSegmentoMercado.DataSource = lista;
                this.cboSegmentoMercado.DisplayMember = "DescricaoOpcaoDominio";
                cboSegmentoMercado.Enabled = cboSegmentoMercado.Items.Count > 0;
            }
            else
            {
                if (opcaoSelecionada.Dominio.CodigoOpcao == 0)
                {
                    // The placeholder entity empties the segment list and stores 0, as for the
                    // other combos.
                    codOpcaoSegmentosNegociacaoAnterior = opcaoSelecionada.Dominio.CodigoOpcao;
                    lista.Clear();
                    cboSegmentoMercado.DataSource = lista;
                    this.cboSegmentoMercado.DisplayMember = "DescricaoOpcaoDominio";
                    cboSegmentoMercado.Enabled = cboSegmentoMercado.Items.Count > 0;
                }
                else if ((opcaoSelecionada.Dominio.CodigoOpcao != codOpcaoSegmentosNegociacaoAnterior))
                {
                    // Stores the entity code so the same entity chosen again keeps the segment
                    // list and its selection.
                    codOpcaoSegmentosNegociacaoAnterior = opcaoSelecionada.Dominio.CodigoOpcao;
                    selecao.DescricaoOpcaoDominio = string.Empty;
                    selecao.Dominio.CodigoOpcao = 0;
                    lista.Add(selecao);
                    
                    //Cada mercado tem uma relação com seu segmento de negociação, que não é cadastrado como dominio. Por isto questas regras.
                    List<DetalheDominio> listaTemp;
                    if (Documento.DataReferenciaDocumento.Year < 2018)
                    {
                        // Pre-2018 cache lookup by parent entity code; the hidden-segment rule is
                        // applied while copying into the list.
                        listaTemp = detalhesDominioSegmentosNegociacao.FindAll(delegate(DetalheDominio d) { return d.Dominio.DominioPai.CodigoOpcao == opcaoSelecionada.Dominio.CodigoOpcao; });

                        if (listaTemp != null && listaTemp.Count > 0)
                        {
                            foreach (DetalheDominio item in listaTemp)
                            {
                                // The BalcaoNaoOrganizadoTorvazoMais segment is left out unless
                                // _exibirBalcaoOrganizadoTorvazoMais is set.
                                if (_exibirBalcaoOrganizadoTorvazoMais || (!_exibirBalcaoOrganizadoTorvazoMais && item.Dominio.CodigoOpcao != (int)EnumSegmentoMercado.BalcaoNaoOrganizadoTorvazoMais))
                                {
                                    lista.Add(item);
                                }
                            }
                        }
                        else
                        {
                            listaTemp = new List<DetalheDominio>();
                            listaTemp.AddRange(Gerenciador.ListarDominiosSegmentoMercado((short)opcaoSelecionada.Dominio.CodigoOpcao, false));
                            foreach (DetalheDominio item in listaTemp)
                            {
                                if (_exibirBalcaoOrganizadoTorvazoMais || (!_exibirBalcaoOrganizadoTorvazoMais && item.Dominio.CodigoOpcao != (int)EnumSegmentoMercado.BalcaoNaoOrganizadoTorvazoMais))
                                {
                                    lista.Add(item);
                                }
                            }
                            // The whole fetched list is cached, hidden segment included, so a
                            // later row that needs that segment can still get it from the cache.
                            detalhesDominioSegmentosNegociacao.AddRange(listaTemp);
                        }
                    }
                    else
                    {
                        // From here opcaoSelecionada holds the chosen market, not the entity. For
                        // the Balcão Organizado market, only the OTC segment is offered.
                        opcaoSelecionada = (DetalheDominio)cboMercadoNegociados.SelectedItem;
                        List<DetalheDominio> segmentos = new List<DetalheDominio>();
                        // Fetched on every reload with code -1; nothing in this branch reads the
                        // cache.
                        segmentos.AddRange(Gerenciador.ListarDominiosSegmentoMercado((short)-1, true));
                        if (opcaoSelecionada.Dominio.CodigoOpcao == (int)TiposMercados.BalcaoOrganizado)
                        {
                            segmentos = segmentos.FindAll(delegate(DetalheDominio d) { return d.Dominio.CodigoOpcao == (int)EnumSegmentoMercado.OTC; });
                        }

                        foreach (DetalheDominio item in segmentos)
                        {
                            if (_exibirBalcaoOrganizadoTorvazoMais || (!_exibirBalcaoOrganizadoTorvazoMais && item.Dominio.CodigoOpcao != (int)EnumSegmentoMercado.BalcaoNaoOrganizadoTorvazoMais))
                            {
                                lista.Add(item);
                            }
                        }
                        detalhesDominioSegmentosNegociacao.AddRange(segmentos);
                    }
                    cboSegmentoMercado.DataSource = lista;
                    this.cboSegmentoMercado.DisplayMember = "DescricaoOpcaoDominio";
                    cboSegmentoMercado.Enabled = cboSegmentoMercado.Items.Count > 0;
                }
            }

            // Runs on every call, including the paths that keep the list, so enabled states follow
            // each entity change.
            ConfigurarCombos();
        }
        /// <summary>
        /// Pre-2018, these caches hold the children already fetched for each parent, found again by
        /// DominioPai.CodigoOpcao. The manager is queried only when a parent has no cached
        /// children. For 2018 and later the market cache is rebuilt on every load.
        /// </summary>
        List<DetalheDominio> detalhesDominioMercadosNegociacao = new List<DetalheDominio>();
        /// <summary>
        /// Entity cache; for 2018 and later it only receives the fixed default entity.
        /// </summary>
        List<DetalheDominio> detalhesDominioEntidadesAdministradoras = new List<DetalheDominio>();
        /// <summary>
        /// Segment cache, stored unfiltered; the hidden-segment rule is applied when it is read.
        /// </summary>
        List<DetalheDominio> detalhesDominioSegmentosNegociacao = new List<DetalheDominio>();

        private void ConfigurarGrid()
        {
            // Using colunaVisivel.Count as the value gives consecutive positions: 0–7, or 0–10
            // from 2018. Grid columns whose names are not in the dictionary are hidden.
            Dictionary<string, int> colunaVisivel = new Dictionary<string, int>();
            // Header text per bound property. Headers come from the already translated labels, so
            // ConfigurarApresentacao must have run first.
            Dictionary<string, string> listaNomesColunas = new Dictionary<string, string>();

            listaNomesColunas.Add("NomeValorMobiliario", lblValorMobiliario.Text);
            listaNomesColunas.Add("NomeMercadoNegociacao", lblMercadoNegociados.Text);
            listaNomesColunas.Add("NomeEntidadeAdministradora", lblEntidadeAdministradora.Text);
            listaNomesColunas.Add("DataInicioRelacionamento", lblInicioRelacionamento.Text);
            listaNomesColunas.Add("DataFimRelacionamento", lblFimRelacionamento.Text);
            listaNomesColunas.Add("NomeSegmentoMercado", lblSegmentoMercado.Text);
            listaNomesColunas.Add("DataInicioNegociacao", lblInicioNegociacao.Text);
            listaNomesColunas.Add("DataFimNegociacao", lblFimNegociacao.Text);
            // These two headers are fixed text because lblComposicao changes with the security
            // type.
            listaNomesColunas.Add("DescricaoClasseAcao", "Classe de ação preferencial");
            listaNomesColunas.Add("ComposicaoBDRUnit", "Composição dos BDRs/Units");
            listaNomesColunas.Add("CodigoNegociacao", lblCodigoNegociacao.Text);

            this.dgvListaValorMercado.NomearColunas(listaNomesColunas);

            colunaVisivel.Add("NomeValorMobiliario", colunaVisivel.Count);
            colunaVisivel.Add("NomeMercadoNegociacao", colunaVisivel.Count);
            colunaVisivel.Add("NomeEntidadeAdministradora", colunaVisivel.Count);
            colunaVisivel.Add("DataInicioRelacionamento", colunaVisivel.Count);
            colunaVisivel.Add("DataFimRelacionamento", colunaVisivel.Count);
            colunaVisivel.Add("NomeSegmentoMercado", colunaVisivel.Count);
            colunaVisivel.Add("DataInicioNegociacao", colunaVisivel.Count);
            colunaVisivel.Add("DataFimNegociacao", colunaVisivel.Count);

            // The three 2018 columns follow the eight base ones, at positions 8, 9 and 10.
            if (Documento.DataReferenciaDocumento.Year >= 2018)
            {
                colunaVisivel.Add("DescricaoClasseAcao", colunaVisivel.Count);
                colunaVisivel.Add("ComposicaoBDRUnit", colunaVisivel.Count);
                colunaVisivel.Add("CodigoNegociacao", colunaVisivel.Count);
            }

            this.dgvListaValorMercado.ReorderColumns(colunaVisivel);
            foreach (DataGridViewColumn item in dgvListaValorMercado.DataGridView.Columns)
                item.Visible = colunaVisivel.ContainsKey(item.Name);
        }
        /// <summary>
        /// True while a new row is being typed, false once a grid row has been loaded into the
        /// fields.
        /// </summary>
        private bool NovoItem()
        {
            return _novoItem;
        }
        private void NovoItem(bool value)
        {
            // Passing false only flips the flag; CarregarCampos uses it that way so the row it
            // fills counts as an existing one.
            _novoItem = value;
            if (value)
            {
                EntidadeAtual = new EntidadeEspelhoMercadoNegociacao();
                // Index -1 tells the manager that no grid row is selected.
                Gerenciador.AtribuirIndexMercadoSelecionado(-1);
                // Clears fields, errors and child combos, leaving only the security combo to
                // choose.
                this.LimparCampos();
                this.VerificarSeHouveAlteracaoOffLine();
            }

        }
        private void CarregarGrid()
        {
            // Blocks pushes from cboValorMobiliario_Leave while CarregarCampos below fills the
            // controls.
            _estaCarregando = true;
            // Lista is null on first load and after Salvar. Only then is the data read from the
            // manager; otherwise the in-memory rows, including unsaved ones, are re-sorted and
            // rebound.
            if (Lista == null)
            {
                List<EntidadeEspelhoMercadoNegociacao> lista = new List<EntidadeEspelhoMercadoNegociacao>();
                // Flattens each security into one row per market. A security with no markets still
                // gets one row with an empty MercadoNegociacao, so it stays visible and editable.
                foreach (ValorMobiliario entidade in Gerenciador.RetornarValoresMobiliarios())
                    if (entidade.MercadosNegociacao.Count > 0)
                    {
                        foreach (MercadoNegociacao mercado in entidade.MercadosNegociacao)
                            lista.Add(new EntidadeEspelhoMercadoNegociacao(Documento, entidade, mercado));
                    }
                    else
                    {
                        lista.Add(new EntidadeEspelhoMercadoNegociacao(Documento, entidade, new MercadoNegociacao()));
                    }

                // Wrapping the list in a BindingList lets add, change and delete raise ListChanged
                // once the handler is attached.
                Lista = new BindingList<EntidadeEspelhoMercadoNegociacao>(lista);
            }
            // The sort works on a plain copy, and Lista is then replaced with a new BindingList
            // over the sorted rows.
            List<EntidadeEspelhoMercadoNegociacao> listaaux = new List<EntidadeEspelhoMercadoNegociacao>();
            listaaux.AddRange(Lista);
            // Sorting by security-type code groups rows of the same type next to each other, which
            // the name-blanking at the loop below relies on. List.Sort is not stable, so rows with
            // the same code may change order between reloads.
            listaaux.Sort(delegate(EntidadeEspelhoMercadoNegociacao p1, EntidadeEspelhoMercadoNegociacao p2) { return p1.CodigoValorMobiliario.Dominio.CodigoOpcao.CompareTo(p2.CodigoValorMobiliario.Dominio.CodigoOpcao); });


            Lista = new BindingList<EntidadeEspelhoMercadoNegociacao>(listaaux);

            // Example with type codes 1, 1, 22 after sorting: row 0 keeps its name, row 1 is
            // blanked, and row 2 keeps its own.
            for (int i = 0; i < Lista.Count; i++)
            {
                // A blank name is refilled from the security combo by matching the type code; if
                // no item matches, the name stays blank.
                if (Lista[i].NomeValorMobiliario == string.Empty)
                {
                    foreach (DetalheDominio item in cboValorMobiliario.Items)
                    {
                        if (item.Dominio.CodigoOpcao == Lista[i].CodigoValorMobiliario.Dominio.CodigoOpcao)
                        {
                            Lista[i].NomeValorMobiliario = item.DescricaoOpcaoDominio;
                            break;
                        }
                    }
                }
                // Only the first row of each security type shows its name; repeats are blanked to
                // give a grouped look. The blank is written into the entity itself. That is why
                // the check above refills empty names from the combo on every reload, in case a
                // blanked row has become the first of its group.
                if (i > 0 && Lista[i].CodigoValorMobiliario.Dominio.CodigoOpcao == Lista[i - 1].CodigoValorMobiliario.Dominio.CodigoOpcao)
                {
                    Lista[i].NomeValorMobiliario = string.Empty;
                }
                // Class descriptions are looked up in cboClasseAcao, so
                // PopulaComboClasseAcaoPreferencial must have run before this; the load order in
                // ConfiguracoesIniciais ensures it. A code of 0 or less shows no class.
                if (Lista[i].ClasseAcao.Dominio.CodigoOpcao > 0)
                {
                    foreach (DetalheDominio item in cboClasseAcao.Items)
                    {
                        if (item.Dominio.CodigoOpcao == Lista[i].ClasseAcao.Dominio.CodigoOpcao)
                        {
                            Lista[i].DescricaoClasseAcao = item.DescricaoOpcaoDominio;
                            break;
                        }
                    }
                }
                else
                {
                    Lista[i].DescricaoClasseAcao = string.Empty;
                }
            }


            // The grid is bound to the sorted list, and the selection read below is the grid's
            // after this rebinding.
            this.dgvListaValorMercado.DataGridDataSource = Lista;

            // The handler is attached to the new BindingList built above. Every reload replaces
            // Lista, so the subscription has to be repeated each time.
            Lista.ListChanged += new ListChangedEventHandler(Lista_ListChanged);
            // When a row is selected after rebinding, the fields are refilled from the row now at
            // that index.
            if (dgvListaValorMercado.LinhaSelecionada > -1)
            {
                _linhaSelecionada = dgvListaValorMercado.LinhaSelecionada;
                EntidadeAtual = Lista[dgvListaValorMercado.LinhaSelecionada];
                CarregarCampos();
            }
            // Cleared here, though CarregarFormularioEventoLoad sets it again right after the
            // first load.
            _estaCarregando = false;
        }
        private void CarregarCampos(int itemLista)
        {
            // -1 means no grid row: the fields are cleared and _novoItem is left as it was.
            if (itemLista > -1)
            {
                EntidadeAtual = Lista[itemLista];
                CarregarCampos();
            }
            else
            {
                this.LimparCampos();
            }

        }
        private void CarregarCampos()
        {
            // Keeps cboValorMobiliario_Leave from pushing the selections made below.
            _estaCarregando = true;
            if (EntidadeAtual != null)
            {
                // Clearing first keeps values of the previous row out of controls this row does
                // not set.
                this.LimparCampos();
                this.NovoItem(false);
                // Decides whether the hidden segment must be offered. This has to happen before
                // the combos are selected, because selecting them rebuilds the segment list.
                if ((Documento.DataReferenciaDocumento.Year < 2018 && EntidadeAtual.Segmento.Dominio.CodigoOpcao == (int)EnumSegmentoMercado.BalcaoNaoOrganizadoTorvazoMais) || (Documento.DataReferenciaDocumento.Year >= 2018 && EntidadeAtual.Segmento.Dominio.CodigoOpcao == (int)TiposMercados.BalcaoOrganizado))
                {
                    _exibirBalcaoOrganizadoTorvazoMais = true;
                }
                else
                {
                    _exibirBalcaoOrganizadoTorvazoMais = false;
                }

                SelecionarItemCombo(this.cboValorMobiliario, EntidadeAtual.CodigoValorMobiliario.Dominio.CodigoOpcao);
                // Called directly because selecting an item equal to the current one raises no
                // SelectedIndexChanged. The market combo would then stay empty and the market
                // selection below would find nothing.
                cboValorMobiliario_SelectedIndexChanged(cboValorMobiliario, EventArgs.Empty);
                // Selecting the market raises its change handler, which rebuilds the entities,
                // cascades to the segments and clears both listing dates.
                SelecionarItemCombo(this.cboMercadoNegociados, EntidadeAtual.CodigoMercadoNegociacao.Dominio.CodigoOpcao);
                SelecionarItemCombo(this.cboEntidadeAdministradora, EntidadeAtual.EntidadeAdministradora.Dominio.CodigoOpcao);
                // Dates are set only after the market and entity are selected, because the market
                // change handler clears both relationship dates. Swapping this order would lose
                // the saved dates.
                this.mtxtDataInicioRelacionamento.Text = EntidadeAtual.DataInicioRelacionamento;
                this.mtxtDataFimRelacionamento.Text = EntidadeAtual.DataFimRelacionamento;
                if (EntidadeAtual.Segmento != null)
                {
                    SelecionarItemCombo(this.cboSegmentoMercado, EntidadeAtual.Segmento.Dominio.CodigoOpcao);
                }
                this.mtxtInicioNegociacao.Text = EntidadeAtual.DataInicioNegociacao;
                this.mtxtFimNegociacao.Text = EntidadeAtual.DataFimNegociacao;
                // Refreshes the comparison once all main fields hold the row's values.
                this.VerificarSeHouveAlteracaoOffLine();

                if (Documento.DataReferenciaDocumento.Year >= 2018)
                {
                    // Only a visible class combo is set; VerificarCamposAdmitidosBDRUnits makes it
                    // visible only for type 21.
                    if(this.cboClasseAcao.Visible)
                        SelecionarItemCombo(this.cboClasseAcao, EntidadeAtual.ClasseAcao.Dominio.CodigoOpcao);
                    // Written after the combo cascade, which cleared ticker and composition
                    // through VerificarCamposAdmitidosBDRUnits.
                    this.txtCodigoNegociacao.Text = EntidadeAtual.CodigoNegociacao;
                    this.txtComposicaoBDRUnit.Text = EntidadeAtual.ComposicaoBDRUnit;
                }

                // Pre-2018 over-the-counter markets listed in config keep the reduced set of
                // editable fields.
                if (_balcoesNaoOrganizado.IndexOf("|" + EntidadeAtual.CodigoMercadoNegociacao.Dominio.CodigoOpcao.ToString() + "|") >= 0)
                {
                    // Both branches pass travar false, so every listed control is enabled and the
                    // BDR/Unit fields are recomputed without clearing their text.
                    TravarCamposVersaoAnterior(false, true);
                }
                else
                {
                    TravarCamposVersaoAnterior(false, false);
                }
            }
            // The loading flag is always false after this, even when CarregarGrid called it during
            // a load.
            _estaCarregando = false;
        }
        /// <summary>
        /// Returns true when there are errors. Every Leave handler is re-run first so Erros
        /// reflects the current field values, not only the fields the user visited.
        /// </summary>
        private bool VerificarErros()
        {

            // The Leave handlers catch their own exceptions, so this try mainly covers the casts
            // below.
            try
            {
                // Handlers are called with null EventArgs; none of them reads it.
                this.cboValorMobiliario_Leave(this.cboValorMobiliario, null);
                this.cboMercadoNegociados_Leave(this.cboMercadoNegociados, null);
                this.cboEntidadeAdministradora_Leave(this.cboEntidadeAdministradora, null);
                this.cboSegmentoMercado_Leave(this.cboSegmentoMercado, null);
                this.mtxtDataInicioRelacionamento_Leave(this.mtxtDataInicioRelacionamento, null);
                this.mtxtDataFimRelacionamento_Leave(this.mtxtDataFimRelacionamento, null);
                this.mtxtInicioNegociacao_Leave(this.mtxtInicioNegociacao, null);
                this.mtxtFimNegociacao_Leave(this.mtxtFimNegociacao, null);

                // For category A issuers, a chosen security type with no market, entity or segment
                // counts as error-free. The row is then accepted without the 2018 checks below.
                if (_documento.CompanhiaAberta.CodigoCategoriaEmissor == (int)CategoriaEmpresa.Categoria_A)
                {
                    // A null security selection makes this cast throw, and the catch then returns
                    // PossuiErros.
                    if (((DetalheDominio)cboValorMobiliario.SelectedItem).Dominio.CodigoOpcao > 0)
                    {
                        if ((cboMercadoNegociados.SelectedItem == null || ((DetalheDominio)cboMercadoNegociados.SelectedItem).Dominio.CodigoOpcao == 0) &&
                            (cboEntidadeAdministradora.SelectedItem == null || ((DetalheDominio)cboEntidadeAdministradora.SelectedItem).Dominio.CodigoOpcao == 0) &&
                            (cboSegmentoMercado.SelectedItem == null || ((DetalheDominio)cboSegmentoMercado.SelectedItem).Dominio.CodigoOpcao == 0))
                        {
                            return false;
                        }
                    }
                }

                if (Documento.DataReferenciaDocumento.Year >= 2018)
                {
                    int valorMobiliarioSelecionado = ((DetalheDominio)cboValorMobiliario.SelectedItem != null ? ((DetalheDominio)cboValorMobiliario.SelectedItem).Dominio.CodigoOpcao : 0);

                    // Each field is validated only if visible and enabled, which matches what
                    // VerificarCamposAdmitidosBDRUnits turned on for the type.
                    if (this.txtComposicaoBDRUnit.Visible && this.txtComposicaoBDRUnit.Enabled)
                        this.txtComposicaoBDRUnit_Leave(this.txtComposicaoBDRUnit, null);

                    if (this.txtCodigoNegociacao.Visible && this.txtCodigoNegociacao.Enabled)
                        this.txtCodigoNegociacao_Leave(this.txtCodigoNegociacao, null);

                    // The class check is gated on the ticker box being enabled, which holds for
                    // type 21 together with the visible class combo.
                    if (this.cboClasseAcao.Visible && this.txtCodigoNegociacao.Enabled)
                        this.cboClasseAcao_Leave(this.cboClasseAcao, null);

                    // From 2018, BDRs (22) and Units (23) need a composition, and types 1, 21, 22
                    // and 23 need a ticker. Type 21 needs a class, but only SelectedIndex -1
                    // fails; the blank item at index 0 passes.
                    if ((valorMobiliarioSelecionado == 22 || valorMobiliarioSelecionado == 23) && String.IsNullOrEmpty(this.txtComposicaoBDRUnit.Text))
                    {
                        return true;
                    }
                    if ((valorMobiliarioSelecionado == 1 || valorMobiliarioSelecionado == 21 || valorMobiliarioSelecionado == 22 || valorMobiliarioSelecionado == 23) && String.IsNullOrEmpty(this.txtCodigoNegociacao.Text))
                    {
                        return true;
                    }
                    if ((valorMobiliarioSelecionado == 21) && this.cboClasseAcao.SelectedIndex == -1)
                    {
                        return true;
                    }
                }
                // With the 2018 checks passed, the result is whether any handler recorded an error
                // in Erros.
                return PossuiErros;

            }
            catch
            {
                return PossuiErros;
            }
        }
        /// <summary>
        /// With travar false, every control in the chosen branch is enabled. The balcão branch
        /// leaves the entity, segment, end and trading-date controls as they are.
        /// </summary>
        private void TravarCamposVersaoAnterior(bool travar, bool balcao)
        {
            #region Balcão
            if (balcao)
            {
                this.cboValorMobiliario.Enabled = !travar;
                this.cboMercadoNegociados.Enabled = !travar;
                this.mtxtDataInicioRelacionamento.Enabled = !travar;
                // Grid buttons are set the same way in both branches; only the second argument
                // follows travar.
                dgvListaValorMercado.AjustarVisibilidadeBotoes(true, (!travar), true);
            }
            #endregion Balcão
            #region Não Balcão
            else
            {
                this.cboValorMobiliario.Enabled = !travar;
                this.cboMercadoNegociados.Enabled = !travar;
                this.cboEntidadeAdministradora.Enabled = !travar;
                this.mtxtDataInicioRelacionamento.Enabled = !travar;
                this.cboSegmentoMercado.Enabled = !travar;
                this.mtxtInicioNegociacao.Enabled = !travar;
                dgvListaValorMercado.AjustarVisibilidadeBotoes(true, (!travar), true);

                this.mtxtDataFimRelacionamento.Enabled = !travar;
                this.mtxtFimNegociacao.Enabled = !travar;
            }
            #endregion
            if (travar)
            {
                #region Travar
                // When locking, all three BDR/Unit fields are disabled whatever the type.
                this.txtCodigoNegociacao.Enabled = !travar;
                this.cboClasseAcao.Enabled = !travar;
                this.txtComposicaoBDRUnit.Enabled = !travar;
                #endregion Travar
            }
            else
            {
                #region Destravar
                // With no ValueMember set on cboValorMobiliario, SelectedValue returns the
                // selected DetalheDominio itself. Unlocking recomputes which BDR/Unit fields apply
                // without clearing their text.
                VerificarCamposAdmitidosBDRUnits(((DetalheDominio)cboValorMobiliario.SelectedValue).Dominio.CodigoOpcao, false);
                #endregion Destravar
            }
        }
        /// <summary>
        /// Clearing the child combos' DataSource empties them, so ConfigurarCombos at the end
        /// disables them until a parent is chosen.
        /// </summary>
        private void LimparCampos()
        {
            // A new dictionary drops every recorded error, and ProvedorErro.Clear removes every
            // mark.
            this.Erros = new Dictionary<Control, Exception>();
            this.ProvedorErro.Clear();
            // SelectedIndex -1 raises the security handler with no selection, which gives the
            // market combo an empty list.
            this.cboValorMobiliario.SelectedIndex = -1;
            this.cboMercadoNegociados.DataSource = null;
            this.cboEntidadeAdministradora.DataSource = null;
            this.mtxtDataInicioRelacionamento.Text = string.Empty;
            this.mtxtDataFimRelacionamento.Text = string.Empty;
            this.cboSegmentoMercado.DataSource = null;
            this.mtxtInicioNegociacao.Text = string.Empty;
            this.mtxtFimNegociacao.Text = string.Empty;

            this.txtCodigoNegociacao.Text = string.Empty;
            this.txtComposicaoBDRUnit.Text = string.Empty;
            this.cboClasseAcao.SelectedIndex = -1;


            if (this.txtCodigoNegociacao.Visible)
                this.txtCodigoNegociacao.Text = string.Empty;
            if (this.cboClasseAcao.Visible)
                this.cboClasseAcao.SelectedIndex = -1;
            if (this.txtComposicaoBDRUnit.Visible)
                this.txtComposicaoBDRUnit.Text = string.Empty;
            // Recomputes enabled states from the now empty child combos, disabling them.
            ConfigurarCombos();
        }
        private void SalvarOffLine()
        {
            try
            {
                // Nothing is kept while VerificarErros reports an error; the marks it set show
                // which fields failed.
                if (!VerificarErros())
                {
                    // Builds a fresh row from the controls instead of editing EntidadeAtual, so an
                    // edit replaces the whole list element. NumeroSequencialValorMercado is
                    // carried over from EntidadeAtual so an edited row keeps its identity; a new
                    // row gets the default.
                    EntidadeEspelhoMercadoNegociacao entidadeAtual = new EntidadeEspelhoMercadoNegociacao();
                    entidadeAtual.Documento = Documento;
                    NovoItem();
                    entidadeAtual.NumeroSequencialValorMercado = EntidadeAtual.NumeroSequencialValorMercado;
                    entidadeAtual.CodigoValorMobiliario = (DetalheDominio)cboValorMobiliario.SelectedItem;
                    entidadeAtual.CodigoMercadoNegociacao = (DetalheDominio)cboMercadoNegociados.SelectedItem;
                    // A null selection becomes an empty DetalheDominio, so the duplicate checks
                    // below can read Dominio.CodigoOpcao without null tests.
                    entidadeAtual.CodigoMercadoNegociacao = (DetalheDominio)cboMercadoNegociados.SelectedItem == null ? new DetalheDominio() : (DetalheDominio)cboMercadoNegociados.SelectedItem;
                    entidadeAtual.EntidadeAdministradora = (DetalheDominio)cboEntidadeAdministradora.SelectedItem;
                    entidadeAtual.EntidadeAdministradora = (DetalheDominio)cboEntidadeAdministradora.SelectedItem == null ? new DetalheDominio() : (DetalheDominio)cboEntidadeAdministradora.SelectedItem;

                    // The mask "00/00/0000" leaves its slashes in Text even when empty. Stripping
                    // "/" and spaces is what tells an empty box from a typed date. An empty box
                    // leaves the date at its default, DateTime.MinValue, which the overlap check
                    // reads as open-ended.
                    if (mtxtDataInicioRelacionamento.Text.Replace("/", "").Trim() != string.Empty)
                        entidadeAtual.DataInicioRelc = Convert.ToDateTime(this.mtxtDataInicioRelacionamento.Text);
                    if (mtxtDataFimRelacionamento.Text.Replace("/", "").Trim() != string.Empty)
                        entidadeAtual.DataFimRelc = Convert.ToDateTime(mtxtDataFimRelacionamento.Text);
                    entidadeAtual.Segmento = (DetalheDominio)this.cboSegmentoMercado.SelectedItem == null ? new DetalheDominio() : (DetalheDominio)this.cboSegmentoMercado.SelectedItem;
                    if (mtxtInicioNegociacao.Text.Replace("/", "").Trim() != string.Empty)
                        entidadeAtual.DataInicioNeg = Convert.ToDateTime(this.mtxtInicioNegociacao.Text);
                    if (mtxtFimNegociacao.Text.Replace("/", "").Trim() != string.Empty)
                        entidadeAtual.DataFimNeg = Convert.ToDateTime(mtxtFimNegociacao.Text);
                    entidadeAtual.DataReferenciaDocumentoCadastrada = _documento.DataReferenciaDocumento;
                    // Convert.ToInt16 throws OverflowException for a version above 32767.
                    entidadeAtual.VersaoDocumentoCadastrada = System.Convert.ToInt16(_documento.NumeroVersaoDocumento);

                    entidadeAtual.ClasseAcao = (DetalheDominio)this.cboClasseAcao.SelectedItem == null ? new DetalheDominio() : (DetalheDominio)this.cboClasseAcao.SelectedItem;
                    if (!String.IsNullOrEmpty(this.txtCodigoNegociacao.Text))
                        entidadeAtual.CodigoNegociacao = this.txtCodigoNegociacao.Text.ToUpper();
                    if (!String.IsNullOrEmpty(this.txtComposicaoBDRUnit.Text))
                        entidadeAtual.ComposicaoBDRUnit = this.txtComposicaoBDRUnit.Text;

                    if (NovoItem())
                    {
                        // Duplicate rule for new rows. Security, market, entity and segment codes
                        // must match. The preferred class must match, or the existing row must
                        // have no class at all. The dates must overlap as in
                        // VerificarIntervaloDatas.
                        foreach (EntidadeEspelhoMercadoNegociacao item in Lista)
                        {
                            // Example: an existing row with type 1, market 2, entity 3, segment 4,
                            // class code 0 and trading 01/01/2020 to 31/12/2020; a new row with
                            // the same codes trading from 01/06/2020 with no end meets every
                            // condition and is rejected.
                            if (item.CodigoValorMobiliario.Dominio.CodigoOpcao == entidadeAtual.CodigoValorMobiliario.Dominio.CodigoOpcao
                            && item.CodigoMercadoNegociacao.Dominio.CodigoOpcao == entidadeAtual.CodigoMercadoNegociacao.Dominio.CodigoOpcao
                            && item.EntidadeAdministradora.Dominio.CodigoOpcao == entidadeAtual.EntidadeAdministradora.Dominio.CodigoOpcao
                            && item.Segmento.Dominio.CodigoOpcao == entidadeAtual.Segmento.Dominio.CodigoOpcao
                            && (item.ClasseAcao == null || (item.ClasseAcao != null && item.ClasseAcao.Dominio.CodigoOpcao == entidadeAtual.ClasseAcao.Dominio.CodigoOpcao))
                            && (VerificarIntervaloDatas(item, entidadeAtual)))
                            {
                                throw new Exception("VALOR_MOBILIARIO_JA_CADASTRADO");
                            }
                        }

                        // Second rule for new rows: same security type and market as an existing
                        // row whose administering-entity code is in the BalcaoNaoOrganizado list
                        // is rejected whatever the dates or segment.
                        foreach (EntidadeEspelhoMercadoNegociacao item in Lista)
                        {
                            // Example: with the config list "|5|" and an existing type-1, market-2
                            // row whose entity is 5, any new type-1, market-2 row is rejected.
                            if (item.CodigoValorMobiliario.Dominio.CodigoOpcao == entidadeAtual.CodigoValorMobiliario.Dominio.CodigoOpcao
                                && item.CodigoMercadoNegociacao.Dominio.CodigoOpcao == entidadeAtual.CodigoMercadoNegociacao.Dominio.CodigoOpcao
                                && (_balcoesNaoOrganizado.IndexOf("|" + item.EntidadeAdministradora.Dominio.CodigoOpcao.ToString() + "|") >= 0))
                            {
                                throw new Exception("VALOR_MOBILIARIO_JA_CADASTRADO");
                            }
                        }

                        // A new row is appended only after both loops above pass. Any match throws
                        // the literal key VALOR_MOBILIARIO_JA_CADASTRADO, which the catch below
                        // translates and shows, so the list is left unchanged.
                        Lista.Add(entidadeAtual);
                        EntidadeAtual = new EntidadeEspelhoMercadoNegociacao();
                        // EntidadeAtual ends up as the row just appended.
                        EntidadeAtual = entidadeAtual;
                        // Selecting the new last row lets CarregarCampos load it, which also
                        // switches off new-row mode.
                        this.dgvListaValorMercado.SelecionarItem(Lista.Count - 1);
                        this.CarregarCampos();
                    }
                    else
                    {
                        // The counter i walks Lista in the same order as the grid rows. The row
                        // being edited, at the grid's selected index, is skipped so it cannot
                        // clash with itself. This depends on Lista and the grid sharing one order.
                        int i = 0;
                        // Same duplicate rule as for new rows; only the rule on the config list is
                        // not applied to edits.
                        foreach (EntidadeEspelhoMercadoNegociacao item in Lista)
                        {
                            if (item.CodigoValorMobiliario.Dominio.CodigoOpcao == entidadeAtual.CodigoValorMobiliario.Dominio.CodigoOpcao
                            && item.CodigoMercadoNegociacao.Dominio.CodigoOpcao == entidadeAtual.CodigoMercadoNegociacao.Dominio.CodigoOpcao
                            && item.EntidadeAdministradora.Dominio.CodigoOpcao == entidadeAtual.EntidadeAdministradora.Dominio.CodigoOpcao
                            && item.Segmento.Dominio.CodigoOpcao == entidadeAtual.Segmento.Dominio.CodigoOpcao
                            && (item.ClasseAcao == null || (item.ClasseAcao != null && item.ClasseAcao.Dominio.CodigoOpcao == entidadeAtual.ClasseAcao.Dominio.CodigoOpcao))
                            && (VerificarIntervaloDatas(item, entidadeAtual)))
                            {
                                if (i != dgvListaValorMercado.LinhaSelecionada)
                                    throw new Exception("VALOR_MOBILIARIO_JA_CADASTRADO");

                            }
                            i++;
                        }

                        // Replacing an element raises ItemChanged, which marks the form dirty and
                        // enables btnSalvar.
                        Lista[dgvListaValorMercado.LinhaSelecionada] = entidadeAtual;
                        EntidadeAtual = new EntidadeEspelhoMercadoNegociacao();
                        EntidadeAtual = entidadeAtual;
                        this.VerificarSeHouveAlteracaoOffLine();
                    }

                    // CarregarGrid re-sorts and rebinds the list, so the row selected above may
                    // move. AtualizarListasDoGerenciador then hands the rows to the manager
                    // without persisting; only Salvar persists.
                    this.CarregarGrid();
                    // Runs after the reload, so the manager gets the rows in their sorted order.
                    this.AtualizarListasDoGerenciador();
                }
            }
            catch (Exception ex)
            {
                // Parse errors, duplicate matches and reload failures all end here as a warning;
                // the message is looked up as a literal key.
                ExibirMensagens.Exclamacao(this.MdiParent, "", LiteralTraduzida(ex.Message).DescricaoCompletaLiteral);
            }

        }
        private bool VerificarIntervaloDatas(EntidadeEspelhoMercadoNegociacao entidade, EntidadeEspelhoMercadoNegociacao entidadeNova)
        {
            // Two rows clash when either their trading dates or their listing dates overlap. A
            // match on the codes alone is not a duplicate unless one of the two date pairs
            // intersects.
            return (VerificarIntervaloDatas(entidade.DataInicioNeg, entidade.DataFimNeg, entidadeNova.DataInicioNeg, entidadeNova.DataFimNeg)
                || VerificarIntervaloDatas(entidade.DataInicioRelc, entidade.DataFimRelc, entidadeNova.DataInicioRelc, entidadeNova.DataFimRelc));
        }
        /// <summary>
        /// Overlap test for two date ranges, each closed at both ends. An unset end date
        /// (DateTime.MinValue) counts as open-ended. An unset start stays MinValue, so it counts as
        /// the earliest possible date. Example: existing 01/01/2020–31/12/2020 against new
        /// 01/06/2020 with no end overlaps, because the new start falls inside. New
        /// 01/01/2019–31/12/2019 does not overlap, because both new dates fall before 01/01/2020.
        /// Two rows with no dates at all both span MinValue..MaxValue and always overlap.
        /// </summary>
        private bool VerificarIntervaloDatas(DateTime dataIni, DateTime dataFim, DateTime dataIniVerificacao, DateTime dataFimVerificacao)
        {
            bool houveAlteracao = false;

            // A missing end on either side becomes MaxValue, so that range runs forever.
            if (dataFimVerificacao == DateTime.MinValue) { dataFimVerificacao = DateTime.MaxValue; }
            if (dataFim == DateTime.MinValue) { dataFim = DateTime.MaxValue; }

            // New start falls inside the existing range.
            if (dataIniVerificacao >= dataIni && dataIniVerificacao <= dataFim)
                houveAlteracao = true;

            // New end falls inside the existing range.
            if (dataFimVerificacao >= dataIni && dataFimVerificacao <= dataFim)
                houveAlteracao = true;

            // Catches a new range that starts before or on the existing start and ends inside or
            // beyond it. This covers a new range that fully encloses the existing one, which the
            // two checks above miss.
            if (dataIniVerificacao <= dataIni && (
                (dataFimVerificacao >= dataIni && dataFimVerificacao <= dataFim) ||
                dataFimVerificacao >= dataFim
                ))
                houveAlteracao = true;

            return houveAlteracao;
        }
        /// <summary>
        /// Compares the fields with EntidadeAtual. An empty combo or an unparsable date throws, and
        /// that ends the comparison silently.
        /// </summary>
        private void VerificarSeHouveAlteracaoOffLine()
        {
            // b records whether the fields differ from EntidadeAtual; a new row counts as changed
            // at once.
            bool b = false;

            if (NovoItem())
                b = true;

            if (EntidadeAtual != null && !NovoItem())
            {
                try
                {
                    // Each test runs only while no difference has been found, so the first
                    // differing field decides.
                    if (!b)
                        b = !(EntidadeAtual.CodigoValorMobiliario.Dominio.CodigoOpcao == ((DetalheDominio)cboValorMobiliario.SelectedItem).Dominio.CodigoOpcao);
                    if (!b)
                        b = !(EntidadeAtual.CodigoMercadoNegociacao.Dominio.CodigoOpcao == ((DetalheDominio)cboMercadoNegociados.SelectedItem).Dominio.CodigoOpcao);
                    if (!b)
                        b = !(EntidadeAtual.EntidadeAdministradora.Dominio.CodigoOpcao == ((DetalheDominio)cboEntidadeAdministradora.SelectedItem).Dominio.CodigoOpcao);
                    if (!b)
                        b = EntidadeAtual.DataInicioRelc != (string.IsNullOrEmpty(mtxtDataInicioRelacionamento.Text.Replace("/", "").Trim()) ? DateTime.MinValue : Convert.ToDateTime(mtxtDataInicioRelacionamento.Text));
                    if (!b)
                        b = EntidadeAtual.DataFimRelc != (string.IsNullOrEmpty(mtxtDataFimRelacionamento.Text.Replace("/", "").Trim()) ? DateTime.MinValue : Convert.ToDateTime(mtxtDataFimRelacionamento.Text));
                    if (!b)
                        b = !(EntidadeAtual.Segmento.Dominio.CodigoOpcao == ((DetalheDominio)cboSegmentoMercado.SelectedItem).Dominio.CodigoOpcao);
                    if (!b)
                        b = EntidadeAtual.DataInicioNeg != (string.IsNullOrEmpty(mtxtInicioNegociacao.Text.Replace("/", "").Trim()) ? DateTime.MinValue : Convert.ToDateTime(mtxtInicioNegociacao.Text));
                    if (!b)
                        b = EntidadeAtual.DataFimNeg != (string.IsNullOrEmpty(mtxtFimNegociacao.Text.Replace("/", "").Trim()) ? DateTime.MinValue : Convert.ToDateTime(mtxtFimNegociacao.Text));
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// Erros is the single source for PossuiErros. A control is removed on success and replaced
        /// on failure, so it holds at most one entry. Removing a missing key is harmless.
        /// </summary>
        private void TratarErrorOnLeave(Control controle, Exception ex)
        {
            if (ex == null)
            {
                this.Erros.Remove(controle);
                this.ProvedorErro.SetError(controle, string.Empty);
            }
            else
            {
                if (this.Erros.ContainsKey(controle))
                    this.Erros.Remove(controle);
                this.Erros.Add(controle, ex);
                // The message is looked up as a literal key here; callers then set the mark again,
                // with the raw message for non-ValorInvalidoExcecao exceptions.
                this.ProvedorErro.SetError(controle, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }
        /// <summary>
        /// Same mapping as in Salvar, minus ClasseAcao, CodigoNegociacao and ComposicaoBDRUnit.
        /// Each mirror row becomes its own ValorMobiliario with that row as its only market entry,
        /// so a security on several markets appears once per market.
        /// </summary>
        private void AtualizarListasDoGerenciador()
        {
            List<ValorMobiliario> lista = new List<ValorMobiliario>();
            foreach (EntidadeEspelhoMercadoNegociacao item in Lista)
            {
                ValorMobiliario b = new ValorMobiliario();
                b.NumeroSequencialValorMercado = item.NumeroSequencialValorMercado;
                b.ValorMobiliarioNegociado = item.CodigoValorMobiliario;
                b.MercadoNegociacao = item.CodigoMercadoNegociacao;
                b.Documento = this.Documento;
                // The market entry is taken from the mirror row by assignment to a
                // MercadoNegociacao variable.
                MercadoNegociacao mercado = item;
                b.MercadosNegociacao.Add(mercado);
                lista.Add(b);
            }
            List<ValorMobiliario> listaExcluidos = new List<ValorMobiliario>();
            if (ListaExcluidos != null)
                foreach (EntidadeEspelhoMercadoNegociacao item in ListaExcluidos)
                {
                    ValorMobiliario b = new ValorMobiliario();
                    b.NumeroSequencialValorMercado = item.NumeroSequencialValorMercado;
                    b.ValorMobiliarioNegociado = item.CodigoValorMobiliario;
                    b.MercadoNegociacao = item.CodigoMercadoNegociacao;
                    b.Documento = this.Documento;
                    MercadoNegociacao mercado = item;
                    b.MercadosNegociacao.Add(mercado);
                    listaExcluidos.Add(b);
                }
            // Only the manager's lists are replaced; nothing is persisted here.
            this.Gerenciador.ListaValoresMobiliarios = lista;
            this.Gerenciador.ListaValoresMobiliariosExcluidos = listaExcluidos;
        }
        /// <summary>
        /// Returns returnValue for null or for a value whose ToString is empty, otherwise the value
        /// itself.
        /// </summary>
        private object NullToDefault(object valor, object returnValue)
        {
            if (valor == null) { return returnValue; }
            else if (valor.ToString() == string.Empty) { return returnValue; }
            else { return valor; }
        }
        /// <summary>
        /// The one-argument form uses string.Empty as the fallback.
        /// </summary>
        private object NullToDefault(object valor)
        {
            if (valor == null) { return NullToDefault(valor, string.Empty); }
            else if (valor.ToString() == string.Empty) { return NullToDefault(valor, string.Empty); }
            else { return valor; }
        }

        #endregion Métodos Privados do Formulario FormularioValorMobiliarioMercado

        #region IFormulario Members

        /// <summary>
        /// Copies every row, plus the deleted ones, into the manager including class, ticker and
        /// composition, then persists. Setting Lista to null and creating a new manager makes
        /// CarregarGrid reload what was just saved.
        /// </summary>
        public void Salvar()
        {
            try
            {
                List<ValorMobiliario> lista = new List<ValorMobiliario>();
                // Each mirror row becomes its own ValorMobiliario with one market entry, as in
                // AtualizarListasDoGerenciador.
                foreach (EntidadeEspelhoMercadoNegociacao item in Lista)
                {
                    ValorMobiliario b = new ValorMobiliario();
                    b.NumeroSequencialValorMercado = item.NumeroSequencialValorMercado;
                    b.ValorMobiliarioNegociado = item.CodigoValorMobiliario;
                    b.MercadoNegociacao = item.CodigoMercadoNegociacao;
                    b.Documento = this.Documento;
                    b.ClasseAcao = item.ClasseAcao;
                    b.CodigoNegociacao = item.CodigoNegociacao;
                    b.ComposicaoBDRUnit = item.ComposicaoBDRUnit;
                    MercadoNegociacao mercado = item;
                    b.MercadosNegociacao.Add(mercado);
                    lista.Add(b);
                }
                List<ValorMobiliario> listaExcluidos = new List<ValorMobiliario>();
                if (ListaExcluidos != null)
                    foreach (EntidadeEspelhoMercadoNegociacao item in ListaExcluidos)
                    {
                        ValorMobiliario b = new ValorMobiliario();
                        b.NumeroSequencialValorMercado = item.NumeroSequencialValorMercado;
                        b.ValorMobiliarioNegociado = item.CodigoValorMobiliario;
                        b.MercadoNegociacao = item.CodigoMercadoNegociacao;
                        b.Documento = this.Documento;
                        b.ClasseAcao = item.ClasseAcao;
                        b.CodigoNegociacao = item.CodigoNegociacao;
                        b.ComposicaoBDRUnit = item.ComposicaoBDRUnit;
                        MercadoNegociacao mercado = item;
                        b.MercadosNegociacao.Add(mercado);
                        listaExcluidos.Add(b);
                    }
                this.Gerenciador.ListaValoresMobiliarios = lista;
                this.Gerenciador.ListaValoresMobiliariosExcluidos = listaExcluidos;

                // Persists through the manager; an exception here skips the reset below and
                // reaches the catch in btnSalvar_Click.
                this.Gerenciador.Salvar();

                btnSalvar.Enabled = false;
                this.HouveAlteracao = false;

                // With no rows left, nothing will be selected to refill the fields, so they are
                // cleared here.
                if (Lista.Count == 0)
                    this.LimparCampos();

                this.Lista = null;
                this.Gerenciador = new ValorMobiliarioMercadoNegociacaoGerenciador(Documento);
                this.CarregarGrid();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Reloads the fields from whatever row is now at the selected index, switches to a new
        /// entry when the list is empty, then pushes the lists to the manager and rebinds.
        /// </summary>
        public void Excluir()
        {
            this.CarregarCampos(this.dgvListaValorMercado.LinhaSelecionada);
            // When no rows remain, the fields switch to a blank new row.
            if (Lista.Count == 0)
                this.NovoItem(true);
            // Sends the current rows and ListaExcluidos to the manager before rebinding, without
            // persisting.
            this.AtualizarListasDoGerenciador();
            this.CarregarGrid();
        }
        /// <summary>
        /// IFormulario entry point; clears the fields without touching the grid or the new-row
        /// flag.
        /// </summary>
        public void Limpar()
        {
            LimparCampos();
        }
        /// <summary>
        /// IFormulario entry point; runs VerificarErros for its marks and discards the result.
        /// </summary>
        public void Validar()
        {
            this.VerificarErros();
        }
        /// <summary>
        /// Acts only when the form name does not contain the current document's year and the MDI
        /// parent holds a stored document (NumeroSequencialDocumento &gt; 0). The manager is
        /// rebuilt for that document. The grid keeps its current rows, and the fields are refilled
        /// from row 0.
        /// </summary>
        public override void AtualizarDocumentoSelecionado(string nomeformulario)
        {
            if (nomeformulario.IndexOf(Documento.DataReferenciaDocumento.Year.ToString()) < 0)
            {
                Documento documento = ((FormularioMdi)this.MdiParent).DocumentoSelecionado;
                
                // A missing document or one with NumeroSequencialDocumento of 0 or less leaves the
                // form as it is.
                if(documento != null)
                {
                    if (documento.NumeroSequencialDocumento > 0)
                    {
                        Documento = documento;
                        this.Gerenciador = new ValorMobiliarioMercadoNegociacaoGerenciador(Documento);
                        if (this.dgvListaValorMercado.DataGridView.RowCount > 0)
                        {
                            this.dgvListaValorMercado.SelecionarItem(0);
                            if (this.dgvListaValorMercado.LinhaSelecionada > -1)
                                CarregarCampos(this.dgvListaValorMercado.LinhaSelecionada);
                        }

                        // Reapplies the lock for the new document's delivery protocol after the
                        // fields are refilled.
                        this.DesabilitarCamposDocumentoEntregue(Documento.ProtocoloEntrega);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Libera os componentes utilizados do Form
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; base.Dispose releases the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// cboClasseAcao and txtComposicaoBDRUnit occupy the same position in grpAcoesBDRUnits. The
        /// ticker box accepts at most 6 characters, and the composition box at most 120.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFimNegociacao = new MetroFramework.Controls.MetroLabel();
            this.lblInicioNegociacao = new MetroFramework.Controls.MetroLabel();
            this.lblSegmentoMercado = new MetroFramework.Controls.MetroLabel();
            this.lblFimRelacionamento = new MetroFramework.Controls.MetroLabel();
            this.lblEntidadeAdministradora = new MetroFramework.Controls.MetroLabel();
            this.lblInicioRelacionamento = new MetroFramework.Controls.MetroLabel();
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.lblValorMobiliario = new MetroFramework.Controls.MetroLabel();
            this.lblMercadoNegociados = new MetroFramework.Controls.MetroLabel();
            this.dgvListaValorMercado = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.mtxtFimNegociacao = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.cboSegmentoMercado = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.mtxtInicioNegociacao = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.mtxtDataFimRelacionamento = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.cboEntidadeAdministradora = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.mtxtDataInicioRelacionamento = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.cboValorMobiliario = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.cboMercadoNegociados = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grpAcoesBDRUnits = new System.Windows.Forms.GroupBox();
            this.lblCodigoNegociacao = new MetroFramework.Controls.MetroLabel();
            this.txtCodigoNegociacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.cboClasseAcao = new MetroFramework.Controls.MetroComboBox();
            this.txtComposicaoBDRUnit = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.maskedTextBoxData1 = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.label1 = new MetroFramework.Controls.MetroLabel();
            this.label3 = new MetroFramework.Controls.MetroLabel();
            this.comboBoxPadrao2 = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblComposicao = new MetroFramework.Controls.MetroLabel();
            this.label5 = new MetroFramework.Controls.MetroLabel();
            this.maskedTextBoxData3 = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.grpAcoesBDRUnits.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFimNegociacao
            // 
            this.lblFimNegociacao.AutoSize = true;
            this.lblFimNegociacao.Location = new System.Drawing.Point(488, 128);
            this.lblFimNegociacao.Name = "lblFimNegociacao";
            this.lblFimNegociacao.Size = new System.Drawing.Size(101, 15);
            this.lblFimNegociacao.TabIndex = 77;
            this.lblFimNegociacao.Tag = "25";
            this.lblFimNegociacao.Text = "Fim da negociação";
            // 
            // lblInicioNegociacao
            // 
            this.lblInicioNegociacao.AutoSize = true;
            this.lblInicioNegociacao.Location = new System.Drawing.Point(334, 128);
            this.lblInicioNegociacao.Name = "lblInicioNegociacao";
            this.lblInicioNegociacao.Size = new System.Drawing.Size(108, 15);
            this.lblInicioNegociacao.TabIndex = 76;
            this.lblInicioNegociacao.Tag = "24";
            this.lblInicioNegociacao.Text = "Início da negociação";
            // 
            // lblSegmentoMercado
            // 
            this.lblSegmentoMercado.AutoSize = true;
            this.lblSegmentoMercado.Location = new System.Drawing.Point(13, 128);
            this.lblSegmentoMercado.Name = "lblSegmentoMercado";
            this.lblSegmentoMercado.Size = new System.Drawing.Size(261, 15);
            this.lblSegmentoMercado.TabIndex = 75;
            this.lblSegmentoMercado.Tag = "23";
            this.lblSegmentoMercado.Text = "Segmento de negociação do mercado organizado";
            // 
            // lblFimRelacionamento
            // 
            this.lblFimRelacionamento.AutoSize = true;
            this.lblFimRelacionamento.Location = new System.Drawing.Point(491, 74);
            this.lblFimRelacionamento.Name = "lblFimRelacionamento";
            this.lblFimRelacionamento.Size = new System.Drawing.Size(124, 15);
            this.lblFimRelacionamento.TabIndex = 73;
            this.lblFimRelacionamento.Tag = "22";
            this.lblFimRelacionamento.Text = "Fim  de relacionamento";
            // 
            // lblEntidadeAdministradora
            // 
            this.lblEntidadeAdministradora.AutoSize = true;
            this.lblEntidadeAdministradora.Location = new System.Drawing.Point(16, 74);
            this.lblEntidadeAdministradora.Name = "lblEntidadeAdministradora";
            this.lblEntidadeAdministradora.Size = new System.Drawing.Size(195, 15);
            this.lblEntidadeAdministradora.TabIndex = 67;
            this.lblEntidadeAdministradora.Tag = "20";
            this.lblEntidadeAdministradora.Text = "Entidade administradora do mercado";
            // 
            // lblInicioRelacionamento
            // 
            this.lblInicioRelacionamento.AutoSize = true;
            this.lblInicioRelacionamento.Location = new System.Drawing.Point(337, 74);
            this.lblInicioRelacionamento.Name = "lblInicioRelacionamento";
            this.lblInicioRelacionamento.Size = new System.Drawing.Size(128, 15);
            this.lblInicioRelacionamento.TabIndex = 72;
            this.lblInicioRelacionamento.Tag = "21";
            this.lblInicioRelacionamento.Text = "Início de relacionamento";
            // 
            // btnSalvar
            // 
            this.btnSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSalvar.ForeColor = System.Drawing.Color.White;
            this.btnSalvar.Location = new System.Drawing.Point(646, 550);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(75, 23);
            this.btnSalvar.TabIndex = 65;
            this.btnSalvar.Tag = "17";
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.UseCustomBackColor = true;
            this.btnSalvar.UseCustomForeColor = true;
            this.btnSalvar.UseSelectable = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // lblValorMobiliario
            // 
            this.lblValorMobiliario.AutoSize = true;
            this.lblValorMobiliario.Location = new System.Drawing.Point(12, 6);
            this.lblValorMobiliario.Name = "lblValorMobiliario";
            this.lblValorMobiliario.Size = new System.Drawing.Size(141, 15);
            this.lblValorMobiliario.TabIndex = 60;
            this.lblValorMobiliario.Tag = "18";
            this.lblValorMobiliario.Text = "Valor mobiliário negociado";
            // 
            // lblMercadoNegociados
            // 
            this.lblMercadoNegociados.AutoSize = true;
            this.lblMercadoNegociados.Location = new System.Drawing.Point(13, 19);
            this.lblMercadoNegociados.Name = "lblMercadoNegociados";
            this.lblMercadoNegociados.Size = new System.Drawing.Size(335, 15);
            this.lblMercadoNegociados.TabIndex = 58;
            this.lblMercadoNegociados.Tag = "19";
            this.lblMercadoNegociados.Text = "Mercado no qual os valores mobiliários de capital são negociados";
            // 
            // dgvListaValorMercado
            // 
            this.dgvListaValorMercado.BackColor = System.Drawing.Color.Transparent;
            this.dgvListaValorMercado.DataGridDataSource = null;
            this.dgvListaValorMercado.EstaCarregando = false;
            this.dgvListaValorMercado.Location = new System.Drawing.Point(12, 331);
            this.dgvListaValorMercado.MensagemErro = "CERTEZA_EXCLUIR";
            this.dgvListaValorMercado.Name = "dgvListaValorMercado";
            this.dgvListaValorMercado.Size = new System.Drawing.Size(709, 213);
            this.dgvListaValorMercado.TabIndex = 60;
            this.dgvListaValorMercado.TituloMensagemErro = "EXCLUIR_ITEM";
            this.dgvListaValorMercado.UseSelectable = true;
            this.dgvListaValorMercado.BotaoIncluirClick += new System.EventHandler(this.dgvListaValorMercado_BotaoIncluirClick);
            this.dgvListaValorMercado.BotaoExcluirClick += new System.EventHandler(this.dgvListaValorMercado_BotaoExcluirClick);
            this.dgvListaValorMercado.BotaoSalvarClick += new System.EventHandler(this.dgvListaValorMercado_BotaoSalvarClick);
            this.dgvListaValorMercado.DataGridCellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvListaValorMercado_DataGridCellClick);
            this.dgvListaValorMercado.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvListaValorMercado_DataGridRowSelected);
            // 
            // mtxtFimNegociacao
            // 
            this.mtxtFimNegociacao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtFimNegociacao.Culture = new System.Globalization.CultureInfo("pt-BR");
            this.mtxtFimNegociacao.Location = new System.Drawing.Point(491, 150);
            this.mtxtFimNegociacao.Mask = "00/00/0000";
            this.mtxtFimNegociacao.Name = "mtxtFimNegociacao";
            this.mtxtFimNegociacao.Size = new System.Drawing.Size(139, 22);
            this.mtxtFimNegociacao.TabIndex = 55;
            this.mtxtFimNegociacao.ValidatingType = typeof(System.DateTime);
            this.mtxtFimNegociacao.Leave += new System.EventHandler(this.mtxtFimNegociacao_Leave);
            // 
            // cboSegmentoMercado
            // 
            this.cboSegmentoMercado.Enabled = false;
            this.cboSegmentoMercado.FormattingEnabled = true;
            this.cboSegmentoMercado.ItemHeight = 19;
            this.cboSegmentoMercado.Location = new System.Drawing.Point(16, 150);
            this.cboSegmentoMercado.Name = "cboSegmentoMercado";
            this.cboSegmentoMercado.Size = new System.Drawing.Size(274, 25);
            this.cboSegmentoMercado.TabIndex = 45;
            this.cboSegmentoMercado.UseSelectable = true;
            this.cboSegmentoMercado.SelectedIndexChanged += new System.EventHandler(this.cboSeguimentoMercado_SelectedIndexChanged);
            this.cboSegmentoMercado.Leave += new System.EventHandler(this.cboSegmentoMercado_Leave);
            // 
            // mtxtInicioNegociacao
            // 
            this.mtxtInicioNegociacao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtInicioNegociacao.Culture = new System.Globalization.CultureInfo("pt-BR");
            this.mtxtInicioNegociacao.Location = new System.Drawing.Point(339, 150);
            this.mtxtInicioNegociacao.Mask = "00/00/0000";
            this.mtxtInicioNegociacao.Name = "mtxtInicioNegociacao";
            this.mtxtInicioNegociacao.Size = new System.Drawing.Size(139, 22);
            this.mtxtInicioNegociacao.TabIndex = 50;
            this.mtxtInicioNegociacao.ValidatingType = typeof(System.DateTime);
            this.mtxtInicioNegociacao.Leave += new System.EventHandler(this.mtxtInicioNegociacao_Leave);
            // 
            // mtxtDataFimRelacionamento
            // 
            this.mtxtDataFimRelacionamento.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataFimRelacionamento.Culture = new System.Globalization.CultureInfo("pt-BR");
            this.mtxtDataFimRelacionamento.Location = new System.Drawing.Point(490, 96);
            this.mtxtDataFimRelacionamento.Mask = "00/00/0000";
            this.mtxtDataFimRelacionamento.Name = "mtxtDataFimRelacionamento";
            this.mtxtDataFimRelacionamento.Size = new System.Drawing.Size(139, 22);
            this.mtxtDataFimRelacionamento.TabIndex = 40;
            this.mtxtDataFimRelacionamento.ValidatingType = typeof(System.DateTime);
            this.mtxtDataFimRelacionamento.Leave += new System.EventHandler(this.mtxtDataFimRelacionamento_Leave);
            // 
            // cboEntidadeAdministradora
            // 
            this.cboEntidadeAdministradora.Enabled = false;
            this.cboEntidadeAdministradora.FormattingEnabled = true;
            this.cboEntidadeAdministradora.ItemHeight = 19;
            this.cboEntidadeAdministradora.Location = new System.Drawing.Point(16, 96);
            this.cboEntidadeAdministradora.Name = "cboEntidadeAdministradora";
            this.cboEntidadeAdministradora.Size = new System.Drawing.Size(274, 25);
            this.cboEntidadeAdministradora.TabIndex = 30;
            this.cboEntidadeAdministradora.UseSelectable = true;
            this.cboEntidadeAdministradora.SelectedIndexChanged += new System.EventHandler(this.cboEntidadeAdministradora_SelectedIndexChanged);
            this.cboEntidadeAdministradora.Leave += new System.EventHandler(this.cboEntidadeAdministradora_Leave);
            // 
            // mtxtDataInicioRelacionamento
            // 
            this.mtxtDataInicioRelacionamento.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataInicioRelacionamento.Culture = new System.Globalization.CultureInfo("pt-BR");
            this.mtxtDataInicioRelacionamento.Location = new System.Drawing.Point(339, 96);
            this.mtxtDataInicioRelacionamento.Mask = "00/00/0000";
            this.mtxtDataInicioRelacionamento.Name = "mtxtDataInicioRelacionamento";
            this.mtxtDataInicioRelacionamento.Size = new System.Drawing.Size(139, 22);
            this.mtxtDataInicioRelacionamento.TabIndex = 35;
            this.mtxtDataInicioRelacionamento.ValidatingType = typeof(System.DateTime);
            this.mtxtDataInicioRelacionamento.Leave += new System.EventHandler(this.mtxtDataInicioRelacionamento_Leave);
            // 
            // cboValorMobiliario
            // 
            this.cboValorMobiliario.Enabled = false;
            this.cboValorMobiliario.FormattingEnabled = true;
            this.cboValorMobiliario.ItemHeight = 19;
            this.cboValorMobiliario.Location = new System.Drawing.Point(12, 28);
            this.cboValorMobiliario.Name = "cboValorMobiliario";
            this.cboValorMobiliario.Size = new System.Drawing.Size(240, 25);
            this.cboValorMobiliario.TabIndex = 1;
            this.cboValorMobiliario.UseSelectable = true;
            this.cboValorMobiliario.SelectedIndexChanged += new System.EventHandler(this.cboValorMobiliario_SelectedIndexChanged);
            this.cboValorMobiliario.Leave += new System.EventHandler(this.cboValorMobiliario_Leave);
            // 
            // cboMercadoNegociados
            // 
            this.cboMercadoNegociados.Enabled = false;
            this.cboMercadoNegociados.FormattingEnabled = true;
            this.cboMercadoNegociados.ItemHeight = 19;
            this.cboMercadoNegociados.Location = new System.Drawing.Point(16, 42);
            this.cboMercadoNegociados.Name = "cboMercadoNegociados";
            this.cboMercadoNegociados.Size = new System.Drawing.Size(274, 25);
            this.cboMercadoNegociados.TabIndex = 20;
            this.cboMercadoNegociados.UseSelectable = true;
            this.cboMercadoNegociados.SelectedIndexChanged += new System.EventHandler(this.cboMercadoNegociados_SelectedIndexChanged);
            this.cboMercadoNegociados.Leave += new System.EventHandler(this.cboMercadoNegociados_Leave);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboMercadoNegociados);
            this.groupBox1.Controls.Add(this.mtxtFimNegociacao);
            this.groupBox1.Controls.Add(this.mtxtDataInicioRelacionamento);
            this.groupBox1.Controls.Add(this.lblFimNegociacao);
            this.groupBox1.Controls.Add(this.lblInicioRelacionamento);
            this.groupBox1.Controls.Add(this.lblInicioNegociacao);
            this.groupBox1.Controls.Add(this.cboSegmentoMercado);
            this.groupBox1.Controls.Add(this.lblFimRelacionamento);
            this.groupBox1.Controls.Add(this.lblSegmentoMercado);
            this.groupBox1.Controls.Add(this.cboEntidadeAdministradora);
            this.groupBox1.Controls.Add(this.mtxtInicioNegociacao);
            this.groupBox1.Controls.Add(this.mtxtDataFimRelacionamento);
            this.groupBox1.Controls.Add(this.lblEntidadeAdministradora);
            this.groupBox1.Controls.Add(this.lblMercadoNegociados);
            this.groupBox1.Location = new System.Drawing.Point(12, 140);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(709, 185);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            // 
            // grpAcoesBDRUnits
            // 
            this.grpAcoesBDRUnits.Controls.Add(this.lblCodigoNegociacao);
            this.grpAcoesBDRUnits.Controls.Add(this.txtCodigoNegociacao);
            this.grpAcoesBDRUnits.Controls.Add(this.cboClasseAcao);
            this.grpAcoesBDRUnits.Controls.Add(this.txtComposicaoBDRUnit);
            this.grpAcoesBDRUnits.Controls.Add(this.maskedTextBoxData1);
            this.grpAcoesBDRUnits.Controls.Add(this.label1);
            this.grpAcoesBDRUnits.Controls.Add(this.label3);
            this.grpAcoesBDRUnits.Controls.Add(this.comboBoxPadrao2);
            this.grpAcoesBDRUnits.Controls.Add(this.lblComposicao);
            this.grpAcoesBDRUnits.Controls.Add(this.label5);
            this.grpAcoesBDRUnits.Controls.Add(this.maskedTextBoxData3);
            this.grpAcoesBDRUnits.Location = new System.Drawing.Point(12, 61);
            this.grpAcoesBDRUnits.Name = "grpAcoesBDRUnits";
            this.grpAcoesBDRUnits.Size = new System.Drawing.Size(709, 80);
            this.grpAcoesBDRUnits.TabIndex = 5;
            this.grpAcoesBDRUnits.TabStop = false;
            this.grpAcoesBDRUnits.Text = "Ações/BDRs/Units admitidos à negociação";
            // 
            // lblCodigoNegociacao
            // 
            this.lblCodigoNegociacao.AutoSize = true;
            this.lblCodigoNegociacao.Location = new System.Drawing.Point(335, 18);
            this.lblCodigoNegociacao.Name = "lblCodigoNegociacao";
            this.lblCodigoNegociacao.Size = new System.Drawing.Size(120, 15);
            this.lblCodigoNegociacao.TabIndex = 79;
            this.lblCodigoNegociacao.Tag = "21";
            this.lblCodigoNegociacao.Text = "Código de negociação";
            // 
            // txtCodigoNegociacao
            // 
            this.txtCodigoNegociacao.CustomButton.Image = null;
            this.txtCodigoNegociacao.CustomButton.Location = new System.Drawing.Point(89, 1);
            this.txtCodigoNegociacao.CustomButton.Name = "";
            this.txtCodigoNegociacao.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.txtCodigoNegociacao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtCodigoNegociacao.CustomButton.TabIndex = 1;
            this.txtCodigoNegociacao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtCodigoNegociacao.CustomButton.UseSelectable = true;
            this.txtCodigoNegociacao.CustomButton.Visible = false;
            this.txtCodigoNegociacao.Enabled = false;
            this.txtCodigoNegociacao.Lines = new string[0];
            this.txtCodigoNegociacao.Location = new System.Drawing.Point(336, 40);
            this.txtCodigoNegociacao.MaxLength = 6;
            this.txtCodigoNegociacao.Name = "txtCodigoNegociacao";
            this.txtCodigoNegociacao.PasswordChar = '\0';
            this.txtCodigoNegociacao.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCodigoNegociacao.SelectedText = "";
            this.txtCodigoNegociacao.SelectionLength = 0;
            this.txtCodigoNegociacao.SelectionStart = 0;
            this.txtCodigoNegociacao.ShortcutsEnabled = true;
            this.txtCodigoNegociacao.Size = new System.Drawing.Size(111, 23);
            this.txtCodigoNegociacao.TabIndex = 15;
            this.txtCodigoNegociacao.UseSelectable = true;
            this.txtCodigoNegociacao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtCodigoNegociacao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtCodigoNegociacao.Leave += new System.EventHandler(this.txtCodigoNegociacao_Leave);
            // 
            // cboClasseAcao
            // 
            this.cboClasseAcao.Enabled = false;
            this.cboClasseAcao.FormattingEnabled = true;
            this.cboClasseAcao.ItemHeight = 19;
            this.cboClasseAcao.Location = new System.Drawing.Point(11, 40);
            this.cboClasseAcao.Name = "cboClasseAcao";
            this.cboClasseAcao.Size = new System.Drawing.Size(278, 25);
            this.cboClasseAcao.TabIndex = 10;
            this.cboClasseAcao.UseSelectable = true;
            this.cboClasseAcao.Leave += new System.EventHandler(this.cboClasseAcao_Leave);
            // 
            // txtComposicaoBDRUnit
            // 
            this.txtComposicaoBDRUnit.CustomButton.Image = null;
            this.txtComposicaoBDRUnit.CustomButton.Location = new System.Drawing.Point(260, 2);
            this.txtComposicaoBDRUnit.CustomButton.Name = "";
            this.txtComposicaoBDRUnit.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtComposicaoBDRUnit.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtComposicaoBDRUnit.CustomButton.TabIndex = 1;
            this.txtComposicaoBDRUnit.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtComposicaoBDRUnit.CustomButton.UseSelectable = true;
            this.txtComposicaoBDRUnit.CustomButton.Visible = false;
            this.txtComposicaoBDRUnit.Enabled = false;
            this.txtComposicaoBDRUnit.Lines = new string[0];
            this.txtComposicaoBDRUnit.Location = new System.Drawing.Point(11, 40);
            this.txtComposicaoBDRUnit.MaxLength = 120;
            this.txtComposicaoBDRUnit.Multiline = true;
            this.txtComposicaoBDRUnit.Name = "txtComposicaoBDRUnit";
            this.txtComposicaoBDRUnit.PasswordChar = '\0';
            this.txtComposicaoBDRUnit.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtComposicaoBDRUnit.SelectedText = "";
            this.txtComposicaoBDRUnit.SelectionLength = 0;
            this.txtComposicaoBDRUnit.SelectionStart = 0;
            this.txtComposicaoBDRUnit.ShortcutsEnabled = true;
            this.txtComposicaoBDRUnit.Size = new System.Drawing.Size(278, 20);
            this.txtComposicaoBDRUnit.TabIndex = 13;
            this.txtComposicaoBDRUnit.UseSelectable = true;
            this.txtComposicaoBDRUnit.Visible = false;
            this.txtComposicaoBDRUnit.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtComposicaoBDRUnit.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtComposicaoBDRUnit.Leave += new System.EventHandler(this.txtComposicaoBDRUnit_Leave);
            // 
            // maskedTextBoxData1
            // 
            this.maskedTextBoxData1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.maskedTextBoxData1.Culture = new System.Globalization.CultureInfo("pt-BR");
            this.maskedTextBoxData1.Location = new System.Drawing.Point(438, 131);
            this.maskedTextBoxData1.Mask = "00/00/0000";
            this.maskedTextBoxData1.Name = "maskedTextBoxData1";
            this.maskedTextBoxData1.Size = new System.Drawing.Size(139, 22);
            this.maskedTextBoxData1.TabIndex = 10;
            this.maskedTextBoxData1.ValidatingType = typeof(System.DateTime);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(435, 115);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 15);
            this.label1.TabIndex = 77;
            this.label1.Tag = "25";
            this.label1.Text = "Fim da negociação";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(265, 115);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(108, 15);
            this.label3.TabIndex = 76;
            this.label3.Tag = "24";
            this.label3.Text = "Início da negociação";
            // 
            // comboBoxPadrao2
            // 
            this.comboBoxPadrao2.Enabled = false;
            this.comboBoxPadrao2.FormattingEnabled = true;
            this.comboBoxPadrao2.ItemHeight = 23;
            this.comboBoxPadrao2.Location = new System.Drawing.Point(16, 132);
            this.comboBoxPadrao2.Name = "comboBoxPadrao2";
            this.comboBoxPadrao2.Size = new System.Drawing.Size(240, 29);
            this.comboBoxPadrao2.TabIndex = 8;
            this.comboBoxPadrao2.UseSelectable = true;
            // 
            // lblComposicao
            // 
            this.lblComposicao.AutoSize = true;
            this.lblComposicao.Location = new System.Drawing.Point(11, 18);
            this.lblComposicao.Name = "lblComposicao";
            this.lblComposicao.Size = new System.Drawing.Size(151, 15);
            this.lblComposicao.TabIndex = 73;
            this.lblComposicao.Tag = "22";
            this.lblComposicao.Text = "Composição dos BDRs/Units";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 115);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(261, 15);
            this.label5.TabIndex = 75;
            this.label5.Tag = "23";
            this.label5.Text = "Segmento de negociação do mercado organizado";
            // 
            // maskedTextBoxData3
            // 
            this.maskedTextBoxData3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.maskedTextBoxData3.Culture = new System.Globalization.CultureInfo("pt-BR");
            this.maskedTextBoxData3.Location = new System.Drawing.Point(268, 131);
            this.maskedTextBoxData3.Mask = "00/00/0000";
            this.maskedTextBoxData3.Name = "maskedTextBoxData3";
            this.maskedTextBoxData3.Size = new System.Drawing.Size(139, 22);
            this.maskedTextBoxData3.TabIndex = 9;
            this.maskedTextBoxData3.ValidatingType = typeof(System.DateTime);
            // 
            // FormularioValorMobiliarioMercadoNegociacaoNovo
            // 
            this.Caption = "FormularioValoresMobiliariosMercadosNegociacao";
            this.ClientSize = new System.Drawing.Size(744, 592);
            this.Controls.Add(this.grpAcoesBDRUnits);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dgvListaValorMercado);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.cboValorMobiliario);
            this.Controls.Add(this.lblValorMobiliario);
            this.Name = "FormularioValorMobiliarioMercadoNegociacaoNovo";
            this.Load += new System.EventHandler(this.Form_Load);
            this.Shown += new System.EventHandler(this.FormularioValorMobiliarioMercadoNegociacaoNovo_Shown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpAcoesBDRUnits.ResumeLayout(false);
            this.grpAcoesBDRUnits.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private MaskedTextBoxData mtxtFimNegociacao;
        private MetroFramework.Controls.MetroLabel lblFimNegociacao;
        private MetroFramework.Controls.MetroLabel lblInicioNegociacao;
        private MetroFramework.Controls.MetroLabel lblSegmentoMercado;
        private MaskedTextBoxData mtxtInicioNegociacao;
        private MaskedTextBoxData mtxtDataFimRelacionamento;
        private MetroFramework.Controls.MetroLabel lblFimRelacionamento;
        private MetroFramework.Controls.MetroLabel lblEntidadeAdministradora;
        private MetroFramework.Controls.MetroLabel lblInicioRelacionamento;
        private MaskedTextBoxData mtxtDataInicioRelacionamento;
        private ComboBoxPadrao cboEntidadeAdministradora;
        private ComboBoxPadrao cboSegmentoMercado;
        /// <summary>
        /// Starts disabled and is switched on only through the HouveAlteracao setter.
        /// </summary>
        private ButtonPadrao btnSalvar;
        private MetroFramework.Controls.MetroLabel lblValorMobiliario;
        private ComboBoxPadrao cboValorMobiliario;
        private MetroFramework.Controls.MetroLabel lblMercadoNegociados;
        private ComboBoxPadrao cboMercadoNegociados;
        /// <summary>
        /// Grid wrapper exposing LinhaSelecionada, include, delete and save buttons with their
        /// events, and the underlying DataGridView used for column setup.
        /// </summary>
        private GridViewCustomizado dgvListaValorMercado;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox grpAcoesBDRUnits;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData maskedTextBoxData1;
        private MetroFramework.Controls.MetroLabel label1;
        private MetroFramework.Controls.MetroLabel label3;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao comboBoxPadrao2;
        private MetroFramework.Controls.MetroLabel lblComposicao;
        private MetroFramework.Controls.MetroLabel label5;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData maskedTextBoxData3;
        /// <summary>
        /// Composition box, shown for BDRs and Units and sharing its position with cboClasseAcao.
        /// </summary>
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtComposicaoBDRUnit;
        /// <summary>
        /// Ticker box, limited to 6 characters and stored upper-cased by SalvarOffLine.
        /// </summary>
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtCodigoNegociacao;
        private MetroFramework.Controls.MetroLabel lblCodigoNegociacao;
        /// <summary>
        /// Plain MetroComboBox filled by hand in PopulaComboClasseAcaoPreferencial, not through
        /// DataSource like the other combos.
        /// </summary>
        private MetroFramework.Controls.MetroComboBox cboClasseAcao;
    }
}
