/*
 * Runs the data-entry screen for capital reductions of the document chosen in the parent MDI
 * window. A master grid lists the reductions, and a detail grid lists the per-class share
 * quantities of the selected reduction. On load it copies the document keys from the parent,
 * creates the manager, relabels the fields from resources, fills the class combo and binds both
 * grids to mirror objects that hold display strings plus the entity they came from. Leaving a
 * field parses its text into the manager and shows any error beside it. The grids' save buttons
 * push all fields again, add or update a mirror row and queue the change; Salvar commits the queue
 * and reloads. The manager holds the current reduction and class line, so handlers first point it
 * at the selected row (AtribuirHistorico...) before reading or editing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
  public partial class FormularioReducaoCapitalEmissor : FormularioBase
    , Torvazo.Formularios.Apresentacao.Interface.IFormulario
  {

    public FormularioReducaoCapitalEmissor()
    {
      // Builds the designer controls and wires their Leave, TextChanged and Click handlers. The
      // custom grid button events are wired later, in AssinarEventos during Load.
      InitializeComponent();
    }

    #region IFormulario Members

    private TabControl _tabControl;
    public TabControl TabControl
    {
      get { return _tabControl; }
      set { _tabControl = value; 
      }
    }

    private TabPage _tabPage;
    public TabPage TabPage
    {
      get { return _tabPage; }
      set { _tabPage = value;
      }
    }

    /// <summary>
    /// Set by the two SalvarNoGrid methods when a blocking field fails: the date of deliberation, a
    /// reduction date that fails validation, or the class combo. Errors on the other fields show
    /// their icon but leave this false. Salvar, bttSalvar_Click and the grid save handlers read it
    /// to skip committing, reloading or showing the success message.
    /// </summary>
    private bool _achouErroAdicionandoNaLista = false;
    /// <summary>
    /// Set by every TextChanged handler, including when code assigns Text while loading or
    /// clearing, so the loaders reset it after they fill the fields. Salvar reads it to decide
    /// whether the fields on screen must first be pushed into the master grid.
    /// </summary>
    private bool _houveAlteracaoNaTela = false;
    /// <summary>
    /// Marks grid rows that were added, changed or deleted but not yet committed through the
    /// manager. HouveAlteracao exposes it; Load and a successful Salvar clear it.
    /// </summary>
    private bool _faltaSavar = false;
    /// <summary>
    /// Id of the class line currently loaded into the class fields. The value 0 means no line is
    /// loaded, so the next class save becomes an insertion (Incluindo); any other value makes it an
    /// edit (Alterando). CarregaCamposCapitalSocialPorClasseAcoes sets it and
    /// LimparCamposCapitalSocialPorClasseAcoes resets it.
    /// </summary>
    private int _numeroIdentificacaoReducaoCapitalEmissor = 0;
    /// <summary>
    /// Next temporary id for rows not yet stored. It starts at -1 and is decremented after each
    /// use, and both grids share it. For example, a new reduction takes -1, a new class line then
    /// takes -2 and the next new reduction -3, so the temporary ids are distinct from one another.
    /// </summary>
    private int _numeroIdentificacaoTemp = -1;

    /// <summary>
    /// Toggle read by CarregaCamposCapitalSocialPorClasseAcoes. With 0 the next call loads the
    /// class fields and sets it to 1; a call that finds 1 resets it to 0 and returns without
    /// loading. Callers that must load set it to 0 first.
    /// </summary>
    private int _qtd = 0;

    /// <summary>
    /// Does nothing unless grid work is pending. When the fields changed since the last load, the
    /// reduction on screen is pushed into the grid first, and a blocking error there stops the
    /// commit. With no change, the error flag is cleared so that an earlier failure does not block.
    /// After the manager commits, the grids are rebuilt from the manager's list and both flags are
    /// cleared.
    /// </summary>
    public void Salvar()
    {
      // The catch rethrows unchanged, so any failure reaches bttSalvar_Click, which shows the
      // message.
      try
      {
        if (_faltaSavar)
        {
          if (_houveAlteracaoNaTela)
          {
            SalvarNoGridReducaoDoCapitalDoEmissor();
          }
          else
            _achouErroAdicionandoNaLista = false;

          if (!_achouErroAdicionandoNaLista)
          {
            // Commits through the manager. The reload below replaces the mirror list with what
            // ListarDadosCompletosReducaoCapitalEmissor now returns, so rows with temporary
            // negative ids are replaced too.
            _reducaoCapitalEmissorGerenciador.Salvar();
            Configura_CarregaGrid();
            _houveAlteracaoNaTela = false;
            _faltaSavar = false;
          }
        }
      }
      catch
      { throw; }
    }

    /// <summary>
    /// IFormulario member with no body. Rows are removed through the grid delete handlers further
    /// down.
    /// </summary>
    public void Excluir()
    { }

    public void Limpar()
    {  }

    public void Validar()
    {
      // ContainerControl.Validate raises Validating and Validated for the control losing focus.
      this.Validate();
    }

    /// <summary>
    /// Reports only _faltaSavar. Text typed into the fields but not yet added to a grid does not
    /// count as a change here.
    /// </summary>
    public bool HouveAlteracao
    {
      get
      {
        return _faltaSavar;
      }
    }

    /// <summary>
    /// Title for exclamation and error boxes, read from the translated literals in Load before any
    /// handler can use it.
    /// </summary>
    private string _tituloJanemaMensagem;
    /// <summary>
    /// Built by CarregaDocumento. ConfiguraTela reads its type and versions, and the
    /// delivered-document locks read its ProtocoloEntrega.
    /// </summary>
    private Documento _documento;
    /// <summary>
    /// Holds the current reduction and class line being edited plus the queue of pending actions.
    /// Atribuir calls set its state and Retornar calls read it back, so the order of those calls in
    /// each handler matters.
    /// </summary>
    private ReducaoCapitalEmissorGerenciador _reducaoCapitalEmissorGerenciador;
    /// <summary>
    /// Mirror rows bound to the master grid; a row's index in this list is the grid row index used
    /// by every handler.
    /// </summary>
    private BindingList<EntidadeEspelhoHistoricoReducaoCapitalEmissor> _bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor = null;
    /// <summary>
    /// Selected rows of the two grids; -1 means no selection. They are copied from the grids'
    /// LinhaSelecionada after binding, clicks and saves.
    /// </summary>
    private int _linhaSelecionadaGridReducaoDoCapitalDoEmissor = -1;
    private int _linhaSelecionadaGridCapitalSocialPorClasseAcoes = -1;

    /// <summary>
    /// Master grid row: three strings formatted for display, the entity they came from, and the
    /// mirrors of its class lines for the detail grid. Configura_CarregaGrid hides the entity
    /// column by name.
    /// </summary>
    internal class EntidadeEspelhoHistoricoReducaoCapitalEmissor
    {
      private string _dataDeLiberacao = string.Empty;
      private string _dataReducao = string.Empty;
      private string _valorTotalReducao = string.Empty;
      /// <summary>
      /// Starts as new objects, so a mirror never holds a null entity or a null class list before
      /// it is filled.
      /// </summary>
      private HistoricoReducaoCapitalEmissor _historicoReducaoCapitalEmissor = new HistoricoReducaoCapitalEmissor();
      private BindingList<EntidadeEspelhoHistoricoReducaoCapitalEmissorClasse> _bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissorClasse = new BindingList<EntidadeEspelhoHistoricoReducaoCapitalEmissorClasse>();

      public string DataDeLiberacao
      {
        get { return _dataDeLiberacao; }
        set { _dataDeLiberacao = value; }
      }

      public string DataReducao
      {
        get { return _dataReducao; }
        set { _dataReducao = value; }
      }

      public string ValorTotalReducao
      {
        get { return _valorTotalReducao; }
        set { _valorTotalReducao = value; }
      }

      public HistoricoReducaoCapitalEmissor HistoricoReducaoCapitalEmissor
      {
        get { return _historicoReducaoCapitalEmissor; }
        set { _historicoReducaoCapitalEmissor = value; }
      }

      public BindingList<EntidadeEspelhoHistoricoReducaoCapitalEmissorClasse> BindingListEntidadeEspelhoHistoricoReducaoCapitalEmissorClasse
      {
        get { return _bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissorClasse; }
        set { _bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissorClasse = value; }
      }
    }

    /// <summary>
    /// Detail grid row: the trimmed class description and the quantity as a formatted string. It
    /// carries no id, so the code ties it to its entity by position in the two parallel lists.
    /// </summary>
    internal class EntidadeEspelhoHistoricoReducaoCapitalEmissorClasse
    {
      private string _classeAcaoPreferencial = string.Empty;
      private string _quantidadeAcaoPorClasse = string.Empty;

      public string ClasseAcaoPreferencial
      {
        get { return _classeAcaoPreferencial; }
        set { _classeAcaoPreferencial = value; }
      }

      public string QuantidadeAcaoPorClasse
      {
        get { return _quantidadeAcaoPorClasse; }
        set { _quantidadeAcaoPorClasse = value; }
      }
    }

    /// <summary>
    /// Wires the custom grid events that the designer does not set. It is called once, from Load; a
    /// second call would subscribe each handler again.
    /// </summary>
    private void AssinarEventos()
    {
      gvcReducaoDoCapitalDoEmissor.BotaoIncluirClick += new EventHandler(gvcReducaoDoCapitalDoEmissor_BotaoIncluirClick);
      gvcReducaoDoCapitalDoEmissor.BotaoExcluirClick += new EventHandler(gvcReducaoDoCapitalDoEmissor_BotaoExcluirClick);
      gvcReducaoDoCapitalDoEmissor.BotaoSalvarClick += new EventHandler(gvcReducaoDoCapitalDoEmissor_BotaoSalvarClick);
      gvcReducaoDoCapitalDoEmissor.DataGridCellClick += new DataGridViewCellEventHandler(gvcReducaoDoCapitalDoEmissor_DataGridCellClick);

      gvcCapitalSocialPorClasseAcoes.BotaoIncluirClick += new EventHandler(gvcCapitalSocialPorClasseAcoes_BotaoIncluirClick);
      gvcCapitalSocialPorClasseAcoes.BotaoExcluirClick += new EventHandler(gvcCapitalSocialPorClasseAcoes_BotaoExcluirClick);
      gvcCapitalSocialPorClasseAcoes.BotaoSalvarClick += new EventHandler(gvcCapitalSocialPorClasseAcoes_BotaoSalvarClick);
      gvcCapitalSocialPorClasseAcoes.DataGridCellClick += new DataGridViewCellEventHandler(gvcCapitalSocialPorClasseAcoes_DataGridCellClick);
    }
    #endregion


    /// <summary>
    /// Copies the three keys of the parent's selected document, creates the manager for that
    /// document number and fills the remaining document fields from DocumentoGerenciador. The
    /// version number copied from the parent is overwritten by the manager's value. The casts need
    /// the MDI parent to be a FormularioMdi. This must run before ConfiguraTela and before any
    /// handler that uses the manager.
    /// </summary>
    private void CarregaDocumento()
    {
      _documento = new Documento();
      _documento.NumeroSequencialDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
      _documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio = ((FormularioMdi)MdiParent).DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio;
      _documento.VersaoLiteral.NumeroVersaoLiteral = ((FormularioMdi)MdiParent).DocumentoSelecionado.VersaoLiteral.NumeroVersaoLiteral;

      _reducaoCapitalEmissorGerenciador = new ReducaoCapitalEmissorGerenciador(_documento.NumeroSequencialDocumento);
      DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(_documento.NumeroSequencialDocumento,this);
      _documento.VersaoLiteral.NumeroVersaoLiteral = documentoGerenciador.RetornarNumeroVersaoLiteral();
      _documento.NumeroVersaoGrupoQuadroCampo = documentoGerenciador.RetornarNumeroVersaoGrupoQuadroCampo();
      _documento.CodigoTipoDocumento = documentoGerenciador.RetornarTipoDocumento();
      _documento.ProtocoloEntrega = documentoGerenciador.RetornarNumeroProtocoloEntrega();
      _documento.CodigoEscalaMoeda = documentoGerenciador.RetornarEscalaMoeda();
      _documento.CodigoEscalaQuantidade = documentoGerenciador.RetornarEscalaQuantidade();
      _documento.CodigoMoeda = documentoGerenciador.RetornarCodigoMoeda();
    }

    /// <summary>
    /// For each label, group box and the save button, builds a lookup key from the document type,
    /// the tree view's current group and frame order and the control's Tag. It then sets the
    /// control's text from the resource's DescricaoLiteral and, for labels and the button, sets
    /// DescricaoCompletaLiteral as the tooltip. The designer texts are all overwritten here, and
    /// the two scale captions come from the document.
    /// </summary>
    private void ConfiguraTela()
    {
      TituloGrupoQuadroCampo tituloGrupoQuadroCampo = null;
      
      int tipoDocumento = _documento.CodigoTipoDocumento;
      int versaoLiteral = _documento.VersaoLiteral.NumeroVersaoLiteral;
      int versaoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;

      // Runs once with the document type and both versions before any of the lookups below.
      ListarResources(tipoDocumento, versaoLiteral, versaoGrupoQuadroCampo);
      tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
      // For lblDataDeLiberacao the Tag is "1", so its key combines the type, the group order, the
      // frame order and "1"; each following block differs only in the Tag used.
      tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(tipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDataDeLiberacao.Tag.ToString()));
      lblDataDeLiberacao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
      ControleToolTip.SetToolTip(lblDataDeLiberacao, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

      tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
      tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(tipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDataReducao.Tag.ToString()));
      lblDataReducao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
      ControleToolTip.SetToolTip(lblDataReducao, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

      tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
      tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(tipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblValorTotalReducao.Tag.ToString()));
      lblValorTotalReducao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
      ControleToolTip.SetToolTip(lblValorTotalReducao, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

      // The currency scale caption is computed from the document by EscalaMoeda rather than taken
      // from a resource.
      lblEscalaValorTotalReducao.Text = EscalaMoeda(_documento);

      tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
      tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(tipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), gbAcoesCanceladas.Tag.ToString()));
      gbAcoesCanceladas.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;

      // The group box caption shows the document's quantity scale, computed by EscalaQuantidade.
      gbValorMobiliario.Text = EscalaQuantidade(_documento);

      tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
      tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(tipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblQuantidadeAcaoOrdinarias.Tag.ToString()));
      lblQuantidadeAcaoOrdinarias.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
      ControleToolTip.SetToolTip(lblQuantidadeAcaoOrdinarias, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

      tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
      tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(tipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblQuantidadeAcaoPreferenciais.Tag.ToString()));
      lblQuantidadeAcaoPreferenciais.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
      ControleToolTip.SetToolTip(lblQuantidadeAcaoPreferenciais, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

      tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
      tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(tipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblQuantidadeTotalAcoes.Tag.ToString()));
      lblQuantidadeTotalAcoes.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
      ControleToolTip.SetToolTip(lblQuantidadeTotalAcoes, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

      tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
      tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(tipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblPercSubscricaoCapitalAnterior.Tag.ToString()));
      lblPercSubscricaoCapitalAnterior.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
      ControleToolTip.SetToolTip(lblPercSubscricaoCapitalAnterior, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

      tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
      tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(tipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblValorRestituidoPorAcao.Tag.ToString()));
      lblValorRestituidoPorAcao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
      ControleToolTip.SetToolTip(lblValorRestituidoPorAcao, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

      tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
      tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(tipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblFormaDeRestituicao.Tag.ToString()));
      lblFormaDeRestituicao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
      ControleToolTip.SetToolTip(lblFormaDeRestituicao, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

      tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
      tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(tipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblRazaoParaReducao.Tag.ToString()));
      lblRazaoParaReducao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
      ControleToolTip.SetToolTip(lblRazaoParaReducao, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

      tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
      tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(tipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), gbCapitalSocialPorClasseAcoes.Tag.ToString()));
      gbCapitalSocialPorClasseAcoes.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;

      tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
      tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(tipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblClasseAcaoPreferencial.Tag.ToString()));
      lblClasseAcaoPreferencial.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
      ControleToolTip.SetToolTip(lblClasseAcaoPreferencial, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

      tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
      tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(tipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblQuantidadeAcaoPorClasse.Tag.ToString()));
      lblQuantidadeAcaoPorClasse.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
      ControleToolTip.SetToolTip(lblQuantidadeAcaoPorClasse, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

      tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
      tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(tipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), bttSalvar.Tag.ToString()));
      bttSalvar.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
      ControleToolTip.SetToolTip(bttSalvar, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
    }

    /// <summary>
    /// Fills the class combo with the DetalheDominio objects the manager lists. The save and Leave
    /// code casts SelectedItem back to DetalheDominio, so the items must stay of that type. The
    /// first item is selected when any exists.
    /// </summary>
    private void CarregaCombos()
    {
      IList<DetalheDominio> detalheDominio = _reducaoCapitalEmissorGerenciador.ListarDetalheDomino((short)1, TipoDominio.DominioClasseAcao1, TipoDominio.DominioClasseAcao2, (short)2);
      for (int i = 0; i < detalheDominio.Count; i++)
      {
        cboClasseAcaoPreferencial.Items.Add(detalheDominio[i]);
      }

      cboClasseAcaoPreferencial.DisplayMember = "DescricaoOpcaoDominio";
      cboClasseAcaoPreferencial.ValueMember = "CodigoOpcao";

      if (cboClasseAcaoPreferencial.Items.Count > 0)
        cboClasseAcaoPreferencial.SelectedIndex = 0;
    }

    /// <summary>
    /// Rebuilds both grids from the manager's full list. Each reduction becomes a mirror: its dates
    /// are formatted as dd/MM, the reduction date is left empty when it equals DateTime.MinValue,
    /// the total has two decimals, and its class lines are mirrored in order. Binding replaces the
    /// previous list, so the selected row is read back from the grid. With a row selected, the
    /// detail grid and the fields show that reduction; otherwise the detail grid is emptied and
    /// disabled and the fields are cleared. Column titles come from the label texts, so
    /// ConfiguraTela must run first.
    /// </summary>
    private void Configura_CarregaGrid()
    {
      List<EntidadeEspelhoHistoricoReducaoCapitalEmissor> listaEntidadeEspelhoHistoricoReducaoCapitalEmissor = new List<EntidadeEspelhoHistoricoReducaoCapitalEmissor>();

      IList<HistoricoReducaoCapitalEmissor> historicoReducaoCapitalEmissorIList = _reducaoCapitalEmissorGerenciador.ListarDadosCompletosReducaoCapitalEmissor();
      foreach (HistoricoReducaoCapitalEmissor historicoReducaoCapitalEmissor in historicoReducaoCapitalEmissorIList)
      {
        EntidadeEspelhoHistoricoReducaoCapitalEmissor entidadeEspelhoHistoricoReducaoCapitalEmissor = new EntidadeEspelhoHistoricoReducaoCapitalEmissor();

        entidadeEspelhoHistoricoReducaoCapitalEmissor.DataDeLiberacao = historicoReducaoCapitalEmissor.DataDeliberacao.ToString("dd/MM/yyy");

        // DateTime.MinValue stands for "no reduction date"; the Leave handler of the reduction
        // date stores it for an empty box.
        if (historicoReducaoCapitalEmissor.DataReducaoCapital == DateTime.MinValue)
        {
          entidadeEspelhoHistoricoReducaoCapitalEmissor.DataReducao = string.Empty;
        }
        else
        {
          entidadeEspelhoHistoricoReducaoCapitalEmissor.DataReducao = historicoReducaoCapitalEmissor.DataReducaoCapital.ToString("dd/MM/yyyy");
        }

        // With a total of 1234567.5, ToString("##0.00") gives "1234567.50" using the thread
        // culture's decimal mark before FormatarMilharesCampoNumerico receives it.
        entidadeEspelhoHistoricoReducaoCapitalEmissor.ValorTotalReducao = Funcoes.FormatarMilharesCampoNumerico(historicoReducaoCapitalEmissor.ValorTotalReducaoCapital.ToString("##0.00"));

        entidadeEspelhoHistoricoReducaoCapitalEmissor.HistoricoReducaoCapitalEmissor = historicoReducaoCapitalEmissor;

        List<EntidadeEspelhoHistoricoReducaoCapitalEmissorClasse> entidadeEspelhoHistoricoReducaoCapitalEmissorClasse = new List<EntidadeEspelhoHistoricoReducaoCapitalEmissorClasse>();
        
        foreach (HistoricoReducaoCapitalEmissorClasse reducaoCapitalEmissorClasse in historicoReducaoCapitalEmissor.HistoricosReducaoCapitalEmissorClasse)
        {
          EntidadeEspelhoHistoricoReducaoCapitalEmissorClasse emissorClasse = new EntidadeEspelhoHistoricoReducaoCapitalEmissorClasse();

          emissorClasse.ClasseAcaoPreferencial = reducaoCapitalEmissorClasse.DetalheDominio.DescricaoOpcaoDominio.Trim();
          // Format "##0" drops decimals by rounding, so 1500.6 gives "1501".
          emissorClasse.QuantidadeAcaoPorClasse = Funcoes.FormatarMilharesCampoNumerico(reducaoCapitalEmissorClasse.QuantidadeAcao.ToString("##0"));

          entidadeEspelhoHistoricoReducaoCapitalEmissorClasse.Add(emissorClasse);
        }

        entidadeEspelhoHistoricoReducaoCapitalEmissor.BindingListEntidadeEspelhoHistoricoReducaoCapitalEmissorClasse = new BindingList<EntidadeEspelhoHistoricoReducaoCapitalEmissorClasse>(entidadeEspelhoHistoricoReducaoCapitalEmissorClasse);

        listaEntidadeEspelhoHistoricoReducaoCapitalEmissor.Add(entidadeEspelhoHistoricoReducaoCapitalEmissor);
      }

      _bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor = new BindingList<EntidadeEspelhoHistoricoReducaoCapitalEmissor>(listaEntidadeEspelhoHistoricoReducaoCapitalEmissor);
      gvcReducaoDoCapitalDoEmissor.DataGridDataSource = _bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor;

      // LinhaSelecionada is read only after the new list is bound; when the grid reports no
      // selection, the else branch runs.
      if (gvcReducaoDoCapitalDoEmissor.LinhaSelecionada >= 0)
      {
        _linhaSelecionadaGridReducaoDoCapitalDoEmissor = gvcReducaoDoCapitalDoEmissor.LinhaSelecionada;

        // The same index picks the mirror, so the detail grid shows exactly the class mirrors of
        // the selected reduction.
        gvcCapitalSocialPorClasseAcoes.DataGridDataSource = _bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor[_linhaSelecionadaGridReducaoDoCapitalDoEmissor].BindingListEntidadeEspelhoHistoricoReducaoCapitalEmissorClasse;
        _linhaSelecionadaGridCapitalSocialPorClasseAcoes = gvcCapitalSocialPorClasseAcoes.LinhaSelecionada;

        CarregaCamposReducaoDoCapitalDoEmissor();
      }
      else
      {
        gvcCapitalSocialPorClasseAcoes.DataGridDataSource = new BindingList<EntidadeEspelhoHistoricoReducaoCapitalEmissorClasse>();
        gbCapitalSocialPorClasseAcoes.Enabled = false;
        LimparCamposReducaoDoCapitalDoEmissor();
      }

      // Keys are mirror property names; renaming a property means updating these keys and the ones
      // for the column alignment and visibility.
      Dictionary<string, string> colunas = new Dictionary<string, string>();
      colunas.Add("DataDeLiberacao", lblDataDeLiberacao.Text.Trim());
      colunas.Add("DataReducao", lblDataReducao.Text.Trim());
      colunas.Add("ValorTotalReducao", lblValorTotalReducao.Text.Trim());
      gvcReducaoDoCapitalDoEmissor.NomearColunas(colunas);

      ((DataGridView)gvcReducaoDoCapitalDoEmissor.DataGridView).Columns["ValorTotalReducao"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

      //Colunas internas
      Dictionary<string, bool> visibilidadeColunas = new Dictionary<string, bool>();
      // Hides the entity column so only the three display strings appear.
      visibilidadeColunas.Add("HistoricoReducaoCapitalEmissor", false);
      gvcReducaoDoCapitalDoEmissor.AjustarVisibilidadeColunas(visibilidadeColunas);

      colunas = new Dictionary<string, string>();
      colunas.Add("ClasseAcaoPreferencial", lblClasseAcaoPreferencial.Text.Trim());
      colunas.Add("QuantidadeAcaoPorClasse", lblQuantidadeAcaoPorClasse.Text.Trim());
      gvcCapitalSocialPorClasseAcoes.NomearColunas(colunas);
      ((DataGridView)gvcCapitalSocialPorClasseAcoes.DataGridView).Columns["QuantidadeAcaoPorClasse"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
    }

    /// <summary>
    /// Clears the error icons of every master field and of the master grid before a load or a
    /// clear, so no stale message stays on screen.
    /// </summary>
    private void LimparErrosReducaoDoCapitalDoEmissor()
    {
      ProvedorErro.SetError(txtDataDeLiberacao, string.Empty);
      ProvedorErro.SetError(txtDataReducao, string.Empty);
      ProvedorErro.SetError(txtValorTotalReducao, string.Empty);
      ProvedorErro.SetError(txtQuantidadeAcaoOrdinarias, string.Empty);
      ProvedorErro.SetError(txtQuantidadeAcaoPreferenciais, string.Empty);
      ProvedorErro.SetError(txtQuantidadeTotalAcoes, string.Empty);
      ProvedorErro.SetError(txtPercSubscricaoCapitalAnterior, string.Empty);
      ProvedorErro.SetError(txtValorRestituidoPorAcao, string.Empty);
      ProvedorErro.SetError(txtFormaDeRestituicao, string.Empty);
      ProvedorErro.SetError(txtRazaoParaReducao, string.Empty);
      ProvedorErro.SetError(gvcReducaoDoCapitalDoEmissor, string.Empty);
    }

    /// <summary>
    /// Clears the error icons of the two class fields and of the detail grid.
    /// </summary>
    private void LimparErrosCapitalSocialPorClasseAcoes()
    {
      ProvedorErro.SetError(cboClasseAcaoPreferencial, string.Empty);
      ProvedorErro.SetError(txtQuantidadeAcaoPorClasse, string.Empty);
      ProvedorErro.SetError(gvcCapitalSocialPorClasseAcoes, string.Empty);
    }

    /// <summary>
    /// Resets the master fields to zero texts with the decimal places the loaders use (two, six and
    /// eight), forgets the selected master row, clears both state flags and then the class fields,
    /// and leaves focus on the first date. Any failure is shown in an error box rather than thrown.
    /// </summary>
    private void LimparCamposReducaoDoCapitalDoEmissor()
    {
      try
      {
        LimparErrosReducaoDoCapitalDoEmissor();

        txtDataDeLiberacao.Text = "";
        txtDataReducao.Text = "";
        txtValorTotalReducao.Text = "0,00";
        txtQuantidadeAcaoOrdinarias.Text = "0";
        txtQuantidadeAcaoPreferenciais.Text = "0";
        txtQuantidadeTotalAcoes.Text = "0";
        txtPercSubscricaoCapitalAnterior.Text = "0,000000";
        txtValorRestituidoPorAcao.Text = "0,00000000";
        txtFormaDeRestituicao.Text = "";
        txtRazaoParaReducao.Text = "";

        // Setting -1 here makes a later class save push the reduction first, through the master
        // save handler.
        _linhaSelecionadaGridReducaoDoCapitalDoEmissor = -1;

        _achouErroAdicionandoNaLista = false;
        // Reset after the Text assignments above, which raised TextChanged and set the flag.
        _houveAlteracaoNaTela = false;

        LimparCamposCapitalSocialPorClasseAcoes();

        txtDataDeLiberacao.Focus();
      }
      catch (Exception ex)
      {
        ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
      }
    }

    /// <summary>
    /// Unlocks the class combo so a class can be picked for a new line, selects its first entry and
    /// zeros the quantity. It also clears the selected class row and sets the class id to 0, so the
    /// next class save is an insertion.
    /// </summary>
    private void LimparCamposCapitalSocialPorClasseAcoes()
    {
      try
      {
        LimparErrosCapitalSocialPorClasseAcoes();

        cboClasseAcaoPreferencial.Enabled = true;
        if (cboClasseAcaoPreferencial.Items.Count > 0)
          cboClasseAcaoPreferencial.SelectedIndex = 0;
        txtQuantidadeAcaoPorClasse.Text = "0";

        _linhaSelecionadaGridCapitalSocialPorClasseAcoes = -1;
        _numeroIdentificacaoReducaoCapitalEmissor = 0;

        cboClasseAcaoPreferencial.Focus();
      }
      catch (Exception ex)
      {
        ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
      }
    }

    /// <summary>
    /// Does nothing without a selected master row. Otherwise it fills the master fields from the
    /// entity behind that row: fixed formats give two, six and eight decimals, Idioma.Cultura is
    /// used for the share counts, and a MinValue reduction date shows as empty. The class group is
    /// enabled only when the preferred-share quantity is above zero. It then loads the selected
    /// class line if the reduction has any, or clears the class fields, and ends by resetting the
    /// change flag that the Text assignments set.
    /// </summary>
    private void CarregaCamposReducaoDoCapitalDoEmissor()
    {
      if (_linhaSelecionadaGridReducaoDoCapitalDoEmissor > -1)
      {
        LimparErrosReducaoDoCapitalDoEmissor();

        // Makes the entity behind the selected row the manager's current reduction before the
        // fields are filled; the same call is repeated below after the fields are set.
        _reducaoCapitalEmissorGerenciador.AtribuirHistoricoReducaoCapitalEmissor(_bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor[_linhaSelecionadaGridReducaoDoCapitalDoEmissor].HistoricoReducaoCapitalEmissor.NumeroIdentificacao);

        
        txtDataDeLiberacao.Text = _bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor[_linhaSelecionadaGridReducaoDoCapitalDoEmissor].HistoricoReducaoCapitalEmissor.DataDeliberacao.ToString("dd/MM/yyyy");

        if (_bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor[_linhaSelecionadaGridReducaoDoCapitalDoEmissor].HistoricoReducaoCapitalEmissor.DataReducaoCapital == DateTime.MinValue)
          txtDataReducao.Text = "";
        else
          txtDataReducao.Text = _bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor[_linhaSelecionadaGridReducaoDoCapitalDoEmissor].HistoricoReducaoCapitalEmissor.DataReducaoCapital.ToString("dd/MM/yyyy");
        // Uses the current culture, so 2500.5 shows as "2500.50" with that culture's decimal mark.
        txtValorTotalReducao.Text = _bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor[_linhaSelecionadaGridReducaoDoCapitalDoEmissor].HistoricoReducaoCapitalEmissor.ValorTotalReducaoCapital.ToString("##0.00");
        txtQuantidadeAcaoOrdinarias.Text = _bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor[_linhaSelecionadaGridReducaoDoCapitalDoEmissor].HistoricoReducaoCapitalEmissor.QuantidadeAcaoOrdinaria.ToString(Idioma.Cultura);
        txtQuantidadeAcaoPreferenciais.Text = _bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor[_linhaSelecionadaGridReducaoDoCapitalDoEmissor].HistoricoReducaoCapitalEmissor.QuantidadeAcaoPreferencial.ToString(Idioma.Cultura);
        txtQuantidadeTotalAcoes.Text = _bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor[_linhaSelecionadaGridReducaoDoCapitalDoEmissor].HistoricoReducaoCapitalEmissor.QuantidadeTotalAcao.ToString(Idioma.Cultura);
        // Six decimals: 12.5 becomes "12.500000", matching CasasDecimais 6 of this box.
        txtPercSubscricaoCapitalAnterior.Text = _bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor[_linhaSelecionadaGridReducaoDoCapitalDoEmissor].HistoricoReducaoCapitalEmissor.PercentualSubscricaoRelacaoCapitalAnterior.ToString("##0.000000");
        // Eight decimals: 0.25 becomes "0.25000000", matching CasasDecimais 8 of this box.
        txtValorRestituidoPorAcao.Text = _bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor[_linhaSelecionadaGridReducaoDoCapitalDoEmissor].HistoricoReducaoCapitalEmissor.ValorRestituidoPorAcao.ToString("##0.00000000");
        txtFormaDeRestituicao.Text = _bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor[_linhaSelecionadaGridReducaoDoCapitalDoEmissor].HistoricoReducaoCapitalEmissor.DescricaoFormaRestituicao.Trim();
        txtRazaoParaReducao.Text = _bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor[_linhaSelecionadaGridReducaoDoCapitalDoEmissor].HistoricoReducaoCapitalEmissor.RazaoParaReducao.Trim();

        // The class group opens only for a positive preferred-share quantity; a quantity of 0
        // keeps it disabled, as the preferred-quantity Leave handler also enforces.
        gbCapitalSocialPorClasseAcoes.Enabled = _bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor[_linhaSelecionadaGridReducaoDoCapitalDoEmissor].HistoricoReducaoCapitalEmissor.QuantidadeAcaoPreferencial > decimal.Zero;

        // The reduction is set current again right before its class lines are read below.
        _reducaoCapitalEmissorGerenciador.AtribuirHistoricoReducaoCapitalEmissor(_bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor[_linhaSelecionadaGridReducaoDoCapitalDoEmissor].HistoricoReducaoCapitalEmissor.NumeroIdentificacao);
        if (_bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor[_linhaSelecionadaGridReducaoDoCapitalDoEmissor].HistoricoReducaoCapitalEmissor.HistoricosReducaoCapitalEmissorClasse.Count > 0)
        {
          // The reduction's class line selected in the grid is loaded whatever the alternation in the loader.
          _qtd = 0;
          CarregaCamposCapitalSocialPorClasseAcoes();
        }
        else
        {
          LimparCamposCapitalSocialPorClasseAcoes();
        }
        _houveAlteracaoNaTela = false;
      }
    }

    /// <summary>
    /// Loads the class line at the selected class row of the selected reduction into the class
    /// fields. It records that line's id, so the next class save is an edit, and makes it the
    /// manager's current class. It requires a selected class row, a valid master row index and a
    /// reduction with class lines. The combo is locked, so a class save skips setting the class
    /// code and only the quantity changes. With an empty master list it only clears the class
    /// selection.
    /// </summary>
    private void CarregaCamposCapitalSocialPorClasseAcoes()
    {
      if (_bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor.Count > 0)
      {
        if ((_linhaSelecionadaGridCapitalSocialPorClasseAcoes > -1) && (_bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor[_linhaSelecionadaGridReducaoDoCapitalDoEmissor].HistoricoReducaoCapitalEmissor.HistoricosReducaoCapitalEmissorClasse.Count > 0))
        {
          // Trace: with _qtd at 0 the line loads and _qtd becomes 1. A second call without a reset
          // finds 1, sets it back to 0 and returns, leaving the fields and _houveAlteracaoNaTela
          // untouched.
          if (_qtd == 0)
          {
            _qtd++;
          }
          else
          {
            _qtd = 0;
            return;
          }
          LimparErrosCapitalSocialPorClasseAcoes();

          // Entities and mirrors share positions, so the grid row index picks the entity directly.
          _numeroIdentificacaoReducaoCapitalEmissor = _bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor[_linhaSelecionadaGridReducaoDoCapitalDoEmissor].HistoricoReducaoCapitalEmissor.HistoricosReducaoCapitalEmissorClasse[_linhaSelecionadaGridCapitalSocialPorClasseAcoes].NumeroIdentificacaoReducaoCapital;
          _reducaoCapitalEmissorGerenciador.AtribuirHistoricoReducaoCapitalEmissorClasse(_numeroIdentificacaoReducaoCapitalEmissor);

          // Rebinds the detail grid to this reduction's mirrors so it matches the line being
          // loaded.
          gvcCapitalSocialPorClasseAcoes.DataGridDataSource = _bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor[_linhaSelecionadaGridReducaoDoCapitalDoEmissor].BindingListEntidadeEspelhoHistoricoReducaoCapitalEmissorClasse;

          cboClasseAcaoPreferencial.Enabled = false;
          // On a DropDownList combo, setting Text selects the item whose displayed text matches
          // the trimmed description; the count guard skips this for an empty combo.
          if (cboClasseAcaoPreferencial.Items.Count > 0)
            cboClasseAcaoPreferencial.Text = _bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor[_linhaSelecionadaGridReducaoDoCapitalDoEmissor].HistoricoReducaoCapitalEmissor.HistoricosReducaoCapitalEmissorClasse[_linhaSelecionadaGridCapitalSocialPorClasseAcoes].DetalheDominio.DescricaoOpcaoDominio.Trim();
          txtQuantidadeAcaoPorClasse.Text = _bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor[_linhaSelecionadaGridReducaoDoCapitalDoEmissor].HistoricoReducaoCapitalEmissor.HistoricosReducaoCapitalEmissorClasse[_linhaSelecionadaGridCapitalSocialPorClasseAcoes].QuantidadeAcao.ToString(Idioma.Cultura);

          // Sets the current class again after the Text assignments.
          _reducaoCapitalEmissorGerenciador.AtribuirHistoricoReducaoCapitalEmissorClasse(_numeroIdentificacaoReducaoCapitalEmissor);
        }
      }
      else
      {
        _linhaSelecionadaGridCapitalSocialPorClasseAcoes = -1;
      }
      _houveAlteracaoNaTela = false;
    }

    /// <summary>
    /// Pushes every master field into the manager in screen order, with each error shown beside its
    /// field. Unless a blocking error occurred, it then appends a new mirror row (manager state
    /// Nenhuma) or updates the mirror that has the manager's id, and queues the action with the
    /// manager. Only the date of deliberation and a failed reduction-date validation block; errors
    /// on the other fields show their icon without blocking. Success clears the change flag and
    /// sets _faltaSavar.
    /// </summary>
    private void SalvarNoGridReducaoDoCapitalDoEmissor()
    {
      _achouErroAdicionandoNaLista = false;

      // Data de liberação
      ProvedorErro.SetError(txtDataDeLiberacao, string.Empty);

      // A failure here blocks the add. A ValorInvalidoExcecao only marks the field; any other
      // exception also opens an error box, with %a in the text replaced by what was typed.
      try
      {
        txtDataDeLiberacao.Validar(false, false);
        _reducaoCapitalEmissorGerenciador.AtribuirDataDeLiberacao(Convert.ToDateTime(txtDataDeLiberacao.DataFormatoUniversal));
      }
      catch (ValorInvalidoExcecao erro)
      {
        _achouErroAdicionandoNaLista = true;
        ProvedorErro.SetError(txtDataDeLiberacao, LiteralTraduzida(erro.Message).DescricaoLiteral);
      }
      catch (Exception erro)
      {
        _achouErroAdicionandoNaLista = true;
        ProvedorErro.SetError(txtDataDeLiberacao, LiteralTraduzida(erro.Message).DescricaoLiteral.Replace("%a", txtDataDeLiberacao.Text));
        ExibirMensagens.Erro(MdiParent, _tituloJanemaMensagem, LiteralTraduzida(erro.Message).DescricaoLiteral.Replace("%a", txtDataDeLiberacao.Text), erro);
      }

      // Becomes true only after Validar returns, so an exception thrown after that point marks the
      // field but does not block. Example: when Validar accepts an empty box, its trimmed text is
      // "/  /"; the explicit ValorInvalidoExcecao then shows VALOR_INVALIDO beside the field and
      // the row is still added.
      bool dataNaoVazia = false;
      // Data de redução
      ProvedorErro.SetError(txtDataReducao, string.Empty);

      try
      {
        txtDataReducao.Validar(true, false);
        dataNaoVazia = true;
        // The trimmed text of an empty date box is compared with "/  /" here, so only a filled
        // date is converted and stored.
        if (txtDataReducao.Text.Trim() != "/  /")
        {
          _reducaoCapitalEmissorGerenciador.AtribuirDataReducaoCapital(Convert.ToDateTime(txtDataReducao.DataFormatoUniversal));
        }
        else
          throw new ValorInvalidoExcecao("VALOR_INVALIDO");
      }
      catch (ValorInvalidoExcecao erro)
      {
        if (!dataNaoVazia)
          _achouErroAdicionandoNaLista = true;

        ProvedorErro.SetError(txtDataReducao, LiteralTraduzida(erro.Message).DescricaoLiteral);
      }
      catch (Exception erro)
      {
        if (!dataNaoVazia)
          _achouErroAdicionandoNaLista = true;

        ProvedorErro.SetError(txtDataReducao, erro.Message);
      }

      // Valor total da Redução
      ProvedorErro.SetError(txtValorTotalReducao, string.Empty);
      // This field and the six after it follow one pattern: parse or read the text, hand it to the
      // manager, and show either a translated ValorInvalidoExcecao message or the raw message of
      // any other exception. For example, decimal.Parse with Idioma.Cultura on "abc" throws
      // FormatException, and its text appears beside the field. None of these sets
      // _achouErroAdicionandoNaLista.
      try
      {
        _reducaoCapitalEmissorGerenciador.AtribuirValorTotalReducaoCapital(decimal.Parse(txtValorTotalReducao.Text, Idioma.Cultura));
      }
      catch (ValorInvalidoExcecao erro)
      {
        ProvedorErro.SetError(txtValorTotalReducao, LiteralTraduzida(erro.Message).DescricaoLiteral);
      }
      catch (Exception erro)
      {
        ProvedorErro.SetError(txtValorTotalReducao, erro.Message);
      }

      // Quantidade de ações, cancelado em decorrência da redução, poder de voto ordinárias
      ProvedorErro.SetError(txtQuantidadeAcaoOrdinarias, string.Empty);
      try
      {
        _reducaoCapitalEmissorGerenciador.AtribuirQuantidadeAcaoOrdinaria(decimal.Parse(txtQuantidadeAcaoOrdinarias.Text, Idioma.Cultura));
      }
      catch (ValorInvalidoExcecao erro)
      {
        ProvedorErro.SetError(txtQuantidadeAcaoOrdinarias, LiteralTraduzida(erro.Message).DescricaoLiteral);
      }
      catch (Exception erro)
      {
        ProvedorErro.SetError(txtQuantidadeAcaoOrdinarias, erro.Message);
      }

      // Quantidade de ações, cancelado em decorrência da redução, poder de voto preferenciais
      ProvedorErro.SetError(txtQuantidadeAcaoPreferenciais, string.Empty);
      try
      {
        // Called with false as the second argument, as in the Leave handler of this field.
        _reducaoCapitalEmissorGerenciador.AtribuirQuantidadeAcaoPreferencial(decimal.Parse(txtQuantidadeAcaoPreferenciais.Text, Idioma.Cultura), false);
      }
      catch (ValorInvalidoExcecao erro)
      {
        ProvedorErro.SetError(txtQuantidadeAcaoPreferenciais, LiteralTraduzida(erro.Message).DescricaoLiteral);
      }
      catch (Exception erro)
      {
        ProvedorErro.SetError(txtQuantidadeAcaoPreferenciais, erro.Message);
      }

      // Quantidade total de ações, cancelado em decorrência da redução
      ProvedorErro.SetError(txtQuantidadeTotalAcoes, string.Empty);
      try
      {
        _reducaoCapitalEmissorGerenciador.AtribuirQuantidadeTotalAcao(decimal.Parse(txtQuantidadeTotalAcoes.Text, Idioma.Cultura));
      }
      catch (ValorInvalidoExcecao erro)
      {
        ProvedorErro.SetError(txtQuantidadeTotalAcoes, LiteralTraduzida(erro.Message).DescricaoLiteral);
      }
      catch (Exception erro)
      {
        ProvedorErro.SetError(txtQuantidadeTotalAcoes, erro.Message);
      }

      // Percentual de subscricao em relação do capital anterior
      ProvedorErro.SetError(txtPercSubscricaoCapitalAnterior, string.Empty);
      try
      {
        _reducaoCapitalEmissorGerenciador.AtribuirPercentualSubscricaoRelacaoCapitalAnterior(decimal.Parse(txtPercSubscricaoCapitalAnterior.Text, Idioma.Cultura));
      }
      catch (ValorInvalidoExcecao erro)
      {
        ProvedorErro.SetError(txtPercSubscricaoCapitalAnterior, LiteralTraduzida(erro.Message).DescricaoLiteral);
      }
      catch (Exception erro)
      {
        ProvedorErro.SetError(txtPercSubscricaoCapitalAnterior, erro.Message);
      }

      // Valor restituído por ações
      ProvedorErro.SetError(txtValorRestituidoPorAcao, string.Empty);
      try
      {
        _reducaoCapitalEmissorGerenciador.AtribuirValorRestituidoPorAcao(decimal.Parse(txtValorRestituidoPorAcao.Text, Idioma.Cultura));
      }
      catch (ValorInvalidoExcecao erro)
      {
        ProvedorErro.SetError(txtValorRestituidoPorAcao, LiteralTraduzida(erro.Message).DescricaoLiteral);
      }
      catch (Exception erro)
      {
        ProvedorErro.SetError(txtValorRestituidoPorAcao, erro.Message);
      }

      // Forma de restituição
      ProvedorErro.SetError(txtFormaDeRestituicao, string.Empty);
      try
      {
        // Passed as typed, without trimming; the loader trims it when showing a stored row.
        _reducaoCapitalEmissorGerenciador.AtribuirDescricaoFormaRestituicao(txtFormaDeRestituicao.Text);
      }
      catch (ValorInvalidoExcecao erro)
      {
        ProvedorErro.SetError(txtFormaDeRestituicao, LiteralTraduzida(erro.Message).DescricaoLiteral);
      }
      catch (Exception erro)
      {
        ProvedorErro.SetError(txtFormaDeRestituicao, erro.Message);
      }

      // Razão para redução
      ProvedorErro.SetError(txtRazaoParaReducao, string.Empty);
      try
      {
        _reducaoCapitalEmissorGerenciador.AtribuirRazaoParaReducao(txtRazaoParaReducao.Text);
      }
      catch (ValorInvalidoExcecao erro)
      {
        ProvedorErro.SetError(txtRazaoParaReducao, LiteralTraduzida(erro.Message).DescricaoLiteral);
      }
      catch (Exception erro)
      {
        ProvedorErro.SetError(txtRazaoParaReducao, erro.Message);
      }

      // adicionando na lista
      if (!_achouErroAdicionandoNaLista)
      {
        // RetornarTipoAcaoRealizada tells whether the manager's current reduction is new (Nenhuma)
        // or already listed, which decides whether a mirror row is appended or updated in place.
        try
        {
          TipoAcaoRealizada controleAlteracao = _reducaoCapitalEmissorGerenciador.RetornarTipoAcaoRealizada();

          if (controleAlteracao == TipoAcaoRealizada.Nenhuma)
          {
            // Nenhuma is turned into Incluindo so that the queue call below records an insertion.
            controleAlteracao = TipoAcaoRealizada.Incluindo;

            EntidadeEspelhoHistoricoReducaoCapitalEmissor entidadeEspelhoHistoricoReducaoCapitalEmissor = new EntidadeEspelhoHistoricoReducaoCapitalEmissor();

            // The new reduction takes the current temporary id, e.g. -1, and the counter moves on
            // to -2 for the next new row in either grid.
            _reducaoCapitalEmissorGerenciador.AtribuirNumeroIdentificacao(_numeroIdentificacaoTemp);
            _numeroIdentificacaoTemp--;

            entidadeEspelhoHistoricoReducaoCapitalEmissor.DataDeLiberacao = _reducaoCapitalEmissorGerenciador.RetornarDataDeLiberacao().ToString("dd/MM/yyyy");

            if (_reducaoCapitalEmissorGerenciador.RetornarDataReducaoCapital() == DateTime.MinValue)
            {
              entidadeEspelhoHistoricoReducaoCapitalEmissor.DataReducao = string.Empty;
            }
            else
            {
              entidadeEspelhoHistoricoReducaoCapitalEmissor.DataReducao = _reducaoCapitalEmissorGerenciador.RetornarDataReducaoCapital().ToString("dd/MM/yyyy");
            }

            entidadeEspelhoHistoricoReducaoCapitalEmissor.ValorTotalReducao = Funcoes.FormatarMilharesCampoNumerico(_reducaoCapitalEmissorGerenciador.RetornarValorTotalReducaoCapital().ToString("##0.00"));
            // The mirror keeps the manager's entity itself; its class lines are copied into
            // strings now, so later class edits must update the mirror list too.
            entidadeEspelhoHistoricoReducaoCapitalEmissor.HistoricoReducaoCapitalEmissor = _reducaoCapitalEmissorGerenciador.RetornarHistoricoReducaoCapitalEmissor();

            List<EntidadeEspelhoHistoricoReducaoCapitalEmissorClasse> emissorClasse = new List<EntidadeEspelhoHistoricoReducaoCapitalEmissorClasse>();

            foreach (HistoricoReducaoCapitalEmissorClasse reducaoCapitalEmissorClasse in _reducaoCapitalEmissorGerenciador.RetornarHistoricoReducaoCapitalEmissor().HistoricosReducaoCapitalEmissorClasse)
            {
              EntidadeEspelhoHistoricoReducaoCapitalEmissorClasse capitalEmissorClasse = new EntidadeEspelhoHistoricoReducaoCapitalEmissorClasse();
              capitalEmissorClasse.ClasseAcaoPreferencial = reducaoCapitalEmissorClasse.DetalheDominio.DescricaoOpcaoDominio.Trim();
              capitalEmissorClasse.QuantidadeAcaoPorClasse = Funcoes.FormatarMilharesCampoNumerico(reducaoCapitalEmissorClasse.QuantidadeAcao.ToString("##0"));

              emissorClasse.Add(capitalEmissorClasse);
            }

            entidadeEspelhoHistoricoReducaoCapitalEmissor.BindingListEntidadeEspelhoHistoricoReducaoCapitalEmissorClasse = new BindingList<EntidadeEspelhoHistoricoReducaoCapitalEmissorClasse>(emissorClasse);
            _bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor.Add(entidadeEspelhoHistoricoReducaoCapitalEmissor);

            // Selects the appended last row and records it, so class saves that follow attach to
            // this reduction.
            gvcReducaoDoCapitalDoEmissor.SelecionarItem(((DataGridView)gvcReducaoDoCapitalDoEmissor.DataGridView).Rows.Count - 1);
            _linhaSelecionadaGridReducaoDoCapitalDoEmissor = gvcReducaoDoCapitalDoEmissor.LinhaSelecionada;
          }
          else
          {
            // Finds the mirror by the manager's id, not by the selected row. If no mirror has that
            // id, nothing here changes, but the action is still queued below.
            foreach (EntidadeEspelhoHistoricoReducaoCapitalEmissor entidadeEspelhoHistoricoReducaoCapitalEmissor in _bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor)
            {
              if (entidadeEspelhoHistoricoReducaoCapitalEmissor.HistoricoReducaoCapitalEmissor.NumeroIdentificacao == _reducaoCapitalEmissorGerenciador.RetornarNumeroIdentificacao())
              {
                entidadeEspelhoHistoricoReducaoCapitalEmissor.DataDeLiberacao = _reducaoCapitalEmissorGerenciador.RetornarDataDeLiberacao().ToString("dd/MM/yyyy");

                if (_reducaoCapitalEmissorGerenciador.RetornarDataReducaoCapital() == DateTime.MinValue)
                {
                  entidadeEspelhoHistoricoReducaoCapitalEmissor.DataReducao = string.Empty;
                }
                else
                {
                  entidadeEspelhoHistoricoReducaoCapitalEmissor.DataReducao = _reducaoCapitalEmissorGerenciador.RetornarDataReducaoCapital().ToString("dd/MM/yyyy");
                }

                entidadeEspelhoHistoricoReducaoCapitalEmissor.ValorTotalReducao = Funcoes.FormatarMilharesCampoNumerico(_reducaoCapitalEmissorGerenciador.RetornarValorTotalReducaoCapital().ToString("##0.00"));
                entidadeEspelhoHistoricoReducaoCapitalEmissor.HistoricoReducaoCapitalEmissor = _reducaoCapitalEmissorGerenciador.RetornarHistoricoReducaoCapitalEmissor();

                List<EntidadeEspelhoHistoricoReducaoCapitalEmissorClasse> emissorClasse = new List<EntidadeEspelhoHistoricoReducaoCapitalEmissorClasse>();

                foreach (HistoricoReducaoCapitalEmissorClasse reducaoCapitalEmissorClasse in _reducaoCapitalEmissorGerenciador.RetornarHistoricoReducaoCapitalEmissor().HistoricosReducaoCapitalEmissorClasse)
                {
                  EntidadeEspelhoHistoricoReducaoCapitalEmissorClasse capitalEmissorClasse = new EntidadeEspelhoHistoricoReducaoCapitalEmissorClasse();
                  capitalEmissorClasse.ClasseAcaoPreferencial = reducaoCapitalEmissorClasse.DetalheDominio.DescricaoOpcaoDominio.Trim();
                  capitalEmissorClasse.QuantidadeAcaoPorClasse = Funcoes.FormatarMilharesCampoNumerico(reducaoCapitalEmissorClasse.QuantidadeAcao.ToString("##0"));
                  emissorClasse.Add(capitalEmissorClasse);
                }

                // Replaces the class mirror list with a new object; the detail grid shows it only
                // once something rebinds that grid.
                entidadeEspelhoHistoricoReducaoCapitalEmissor.BindingListEntidadeEspelhoHistoricoReducaoCapitalEmissorClasse = new BindingList<EntidadeEspelhoHistoricoReducaoCapitalEmissorClasse>(emissorClasse);

                break;
              }
            }
          }

          // Queues Incluindo for a new row or the manager's own action type for an existing one.
          _reducaoCapitalEmissorGerenciador.AdicionarNaListaReducaoDoCapitalDoEmissor(controleAlteracao);

          _houveAlteracaoNaTela = false;
          _faltaSavar = true;
        }
        catch (Exception ex)
        {
          // A failure while building the row is shown as an exclamation; _faltaSavar and the
          // change flag keep their values.
          ExibirMensagens.Exclamacao(MdiParent, _tituloJanemaMensagem, ex.Message);
        }
      }
    }

    /// <summary>
    /// Pushes the class fields into the manager and adds or edits a class line of the selected
    /// reduction. The class code is taken only while the combo is enabled, and only an error there
    /// blocks. If no master row is selected, the reduction on screen is saved first through the
    /// master save handler. With manager state Nenhuma a mirror line is appended (an insertion for
    /// id 0, otherwise an edit); any other state updates the mirror and the entity in place.
    /// Afterwards the manager rechecks the preferred-share quantity.
    /// </summary>
    private void SalvarNoGridCapitalSocialPorClasseAcoes()
    {
      _achouErroAdicionandoNaLista = false;

      // Classe da ação preferencial
      ProvedorErro.SetError(cboClasseAcaoPreferencial, string.Empty);
      if (cboClasseAcaoPreferencial.Enabled)
      {
        try
        {
          // With nothing selected the cast gives null and the member access throws
          // NullReferenceException, which the generic catch reports and treats as blocking.
          DetalheDominio detalheDominio = (DetalheDominio)cboClasseAcaoPreferencial.SelectedItem;
          _reducaoCapitalEmissorGerenciador.AtribuirCodigoClasseAcaoPreferencial(detalheDominio.Dominio.CodigoOpcao);
        }
        catch (ValorInvalidoExcecao erro)
        {
          _achouErroAdicionandoNaLista = true;
          ProvedorErro.SetError(cboClasseAcaoPreferencial, LiteralTraduzida(erro.Message).DescricaoLiteral);
        }
        catch (Exception erro)
        {
          _achouErroAdicionandoNaLista = true;
          ProvedorErro.SetError(cboClasseAcaoPreferencial, LiteralTraduzida(erro.Message).DescricaoLiteral.Replace("%a", cboClasseAcaoPreferencial.Text));
          ExibirMensagens.Erro(MdiParent, _tituloJanemaMensagem, LiteralTraduzida(erro.Message).DescricaoLiteral.Replace("%a", cboClasseAcaoPreferencial.Text), erro);
        }
      }

      // Quantidade de ações por classe
      ProvedorErro.SetError(txtQuantidadeAcaoPorClasse, string.Empty);
      // The quantity follows the non-blocking pattern: a bad value shows an icon, yet the line is
      // still added with the manager's current quantity.
      try
      {
        _reducaoCapitalEmissorGerenciador.AtribuirQuantidadeAcaoPorClasse(decimal.Parse(txtQuantidadeAcaoPorClasse.Text, Idioma.Cultura));
      }
      catch (ValorInvalidoExcecao erro)
      {
        ProvedorErro.SetError(txtQuantidadeAcaoPorClasse, LiteralTraduzida(erro.Message).DescricaoLiteral);
      }
      catch (Exception erro)
      {
        ProvedorErro.SetError(txtQuantidadeAcaoPorClasse, erro.Message);
      }

      // adicionando na lista
      if (!_achouErroAdicionandoNaLista)
      {
        try
        {
          //Se ele não salvou o cabeçalho do grid, salva agora pois a infromação da classe ainda
          // está na tela
          if (_linhaSelecionadaGridReducaoDoCapitalDoEmissor < 0)
          {
            // Goes through the handler so that, after a successful master save, the selected row
            // is re-read and the fields are reloaded before the class line is attached to that
            // row.
            gvcReducaoDoCapitalDoEmissor_BotaoSalvarClick(gvcReducaoDoCapitalDoEmissor, EventArgs.Empty);
          }

          // This state, together with the local class id below, decides how the class line is
          // queued.
          TipoAcaoRealizada controleAlteracao = _reducaoCapitalEmissorGerenciador.RetornarTipoAcaoRealizadaClasse();

          if (controleAlteracao == TipoAcaoRealizada.Nenhuma)
          {
            // After the class Incluir button the id is 0, so this is an insertion with the next
            // temporary id (e.g. -2); after a line was loaded it holds that line's id and the
            // action becomes Alterando.
            if (_numeroIdentificacaoReducaoCapitalEmissor == 0)
            {
              controleAlteracao = TipoAcaoRealizada.Incluindo;

              _reducaoCapitalEmissorGerenciador.AtribuirNumeroIdentificacaoReducaoCapitalClasse(_numeroIdentificacaoTemp);
              _numeroIdentificacaoTemp--;
            }
            else
            {
              controleAlteracao = TipoAcaoRealizada.Alterando;

              _reducaoCapitalEmissorGerenciador.AtribuirNumeroIdentificacaoReducaoCapitalClasse(_numeroIdentificacaoReducaoCapitalEmissor);
            }

            EntidadeEspelhoHistoricoReducaoCapitalEmissorClasse capitalEmissorClasse = new EntidadeEspelhoHistoricoReducaoCapitalEmissorClasse();
            capitalEmissorClasse.ClasseAcaoPreferencial = _reducaoCapitalEmissorGerenciador.RetornarHistoricoReducaoCapitalEmissorClasse().DetalheDominio.DescricaoOpcaoDominio.Trim();
            capitalEmissorClasse.QuantidadeAcaoPorClasse = Funcoes.FormatarMilharesCampoNumerico(_reducaoCapitalEmissorGerenciador.RetornarQuantidadeAcaoPorClasse().ToString("##0"));

            // Both sub-cases above append a new mirror line at the end of the selected reduction's
            // class list.
            _bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor[_linhaSelecionadaGridReducaoDoCapitalDoEmissor].BindingListEntidadeEspelhoHistoricoReducaoCapitalEmissorClasse.Add(capitalEmissorClasse);
          }
          else
          {
            // Edits the mirror at the selected class position; the entity's quantity at the same
            // position is set separately below, since the mirror holds only strings.
            _bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor[_linhaSelecionadaGridReducaoDoCapitalDoEmissor].BindingListEntidadeEspelhoHistoricoReducaoCapitalEmissorClasse[_linhaSelecionadaGridCapitalSocialPorClasseAcoes].ClasseAcaoPreferencial = _reducaoCapitalEmissorGerenciador.RetornarHistoricoReducaoCapitalEmissorClasse().DetalheDominio.DescricaoOpcaoDominio.Trim();
            _bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor[_linhaSelecionadaGridReducaoDoCapitalDoEmissor].BindingListEntidadeEspelhoHistoricoReducaoCapitalEmissorClasse[_linhaSelecionadaGridCapitalSocialPorClasseAcoes].QuantidadeAcaoPorClasse = Funcoes.FormatarMilharesCampoNumerico(_reducaoCapitalEmissorGerenciador.RetornarQuantidadeAcaoPorClasse().ToString("##0"));

            _bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor[_linhaSelecionadaGridReducaoDoCapitalDoEmissor].HistoricoReducaoCapitalEmissor.HistoricosReducaoCapitalEmissorClasse[_linhaSelecionadaGridCapitalSocialPorClasseAcoes].QuantidadeAcao = _reducaoCapitalEmissorGerenciador.RetornarQuantidadeAcaoPorClasse();
          }
          // Rebinds so the detail grid shows the new or changed line.
          gvcCapitalSocialPorClasseAcoes.DataGridDataSource = _bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor[_linhaSelecionadaGridReducaoDoCapitalDoEmissor].BindingListEntidadeEspelhoHistoricoReducaoCapitalEmissorClasse;

          // Queues the line with the action chosen above.
          _reducaoCapitalEmissorGerenciador.AdicionarNaListaCapitalSocialPorClasseAcoes(controleAlteracao);

          ProvedorErro.SetError(txtQuantidadeAcaoPreferenciais, string.Empty);
          try
          {
            // An error from this check appears on the preferred-share field; the class line stays
            // saved and _faltaSavar is still set.
            _reducaoCapitalEmissorGerenciador.VerificarQuantidadeAcoesPreferenciais();
          }
          catch (ValorInvalidoExcecao erro)
          {
            ProvedorErro.SetError(txtQuantidadeAcaoPreferenciais, LiteralTraduzida(erro.Message).DescricaoLiteral);
          }
          catch (Exception erro)
          {
            ProvedorErro.SetError(txtQuantidadeAcaoPreferenciais, erro.Message);
          }

          _houveAlteracaoNaTela = false;
          _faltaSavar = true;
        }
        catch (Exception ex)
        {
          ExibirMensagens.Exclamacao(MdiParent, _tituloJanemaMensagem, ex.Message);
        }
      }
    }

    /// <summary>
    /// Order matters. Both grids are flagged as loading until Shown clears the flag. Events are
    /// wired next, then the document and manager are created before the labels, combo and grids
    /// that depend on them. The delivered-document locks run last, against the protocol number. The
    /// flags are reset at the end because filling the fields raised TextChanged.
    /// </summary>
    private void FormularioReducaoCapitalEmissor_Load(object sender, EventArgs e)
    {
      gvcReducaoDoCapitalDoEmissor.EstaCarregando = true;
      gvcCapitalSocialPorClasseAcoes.EstaCarregando = true;

      // Read once here; all exclamation and error boxes of the grid handlers use this title.
      _tituloJanemaMensagem = LiteralTraduzida("TITULO_JANELA_MENSAGEM").DescricaoLiteral.Trim();

      AssinarEventos();

      CarregaDocumento();
      ConfiguraTela();
      CarregaCombos();
      Configura_CarregaGrid();
      DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);

      _houveAlteracaoNaTela = false;
      _faltaSavar = false;
    }

    private void FormularioReducaoCapitalEmissor_Shown(object sender, EventArgs e)
    {
      gvcReducaoDoCapitalDoEmissor.EstaCarregando = false;
      gvcCapitalSocialPorClasseAcoes.EstaCarregando = false;

      // Focus lands on the first date; its error icon is cleared right after.
      txtDataDeLiberacao.Focus();
      ProvedorErro.SetError(txtDataDeLiberacao, string.Empty);
    }

    // Data de Liberação
    #region Eventos txtDataDeLiberacao
    private void txtDataDeLiberacao_Leave(object sender, EventArgs e)
    {
      // Same steps as the save path for this date, but nothing is blocked and no message box
      // opens: only the icon shows the error.
      ProvedorErro.SetError(txtDataDeLiberacao, string.Empty);

      try
      {
        txtDataDeLiberacao.Validar(false, false);
        _reducaoCapitalEmissorGerenciador.AtribuirDataDeLiberacao(Convert.ToDateTime(txtDataDeLiberacao.DataFormatoUniversal));
      }
      catch (ValorInvalidoExcecao erro)
      {
        ProvedorErro.SetError(txtDataDeLiberacao, LiteralTraduzida(erro.Message).DescricaoLiteral);
      }
      catch (Exception erro)
      {
        ProvedorErro.SetError(txtDataDeLiberacao, LiteralTraduzida(erro.Message).DescricaoLiteral.Replace("%a", txtDataDeLiberacao.Text));
      }
    }

    /// <summary>
    /// Only records that the screen changed; code that assigns Text fires it as well.
    /// </summary>
    private void txtDataDeLiberacao_TextChanged(object sender, EventArgs e)
    {
      _houveAlteracaoNaTela = true;
    }
    #endregion

    // Data da Redução
    #region Eventos txtDataReducao
    private void txtDataReducao_Leave(object sender, EventArgs e)
    {
      // Unlike the save path, an empty box stores DateTime.MinValue in the manager, which the
      // display code shows as an empty date.
      ProvedorErro.SetError(txtDataReducao, string.Empty);
      try
      {
        txtDataReducao.Validar(true, false);
        
        if (txtDataReducao.Text.Trim() == "/  /")
          _reducaoCapitalEmissorGerenciador.AtribuirDataReducaoCapital(DateTime.MinValue);
        else
          _reducaoCapitalEmissorGerenciador.AtribuirDataReducaoCapital(Convert.ToDateTime(txtDataReducao.DataFormatoUniversal));
      }
      catch (ValorInvalidoExcecao erro)
      {
        ProvedorErro.SetError(txtDataReducao, LiteralTraduzida(erro.Message).DescricaoLiteral);
      }
      catch (Exception erro)
      {
        ProvedorErro.SetError(txtDataReducao, erro.Message);
      }
    }

    private void txtDataReducao_TextChanged(object sender, EventArgs e)
    {
      _houveAlteracaoNaTela = true;
    }
    #endregion

    // Valor total da Redução
    #region Eventos txtValorTotalReducao
    private void txtValorTotalReducao_Leave(object sender, EventArgs e)
    {
      // Focus moves on to the ordinary quantity whether or not the value was accepted.
      ProvedorErro.SetError(txtValorTotalReducao, string.Empty);
      try
      {
        _reducaoCapitalEmissorGerenciador.AtribuirValorTotalReducaoCapital(decimal.Parse(txtValorTotalReducao.Text, Idioma.Cultura));
      }
      catch (ValorInvalidoExcecao erro)
      {
        ProvedorErro.SetError(txtValorTotalReducao, LiteralTraduzida(erro.Message).DescricaoLiteral);
      }
      catch (Exception erro)
      {
        ProvedorErro.SetError(txtValorTotalReducao, erro.Message);
      }

      txtQuantidadeAcaoOrdinarias.Focus();
    }

    private void txtValorTotalReducao_TextChanged(object sender, EventArgs e)
    {
      _houveAlteracaoNaTela = true;
    }
    #endregion

    // Quantidade de ações, cancelado em decorrência da redução, poder de voto ordinárias
    #region Eventos txtQuantidadeAcaoOrdinarias
    private void txtQuantidadeAcaoOrdinarias_Leave(object sender, EventArgs e)
    {
      // Parsed with Idioma.Cultura; a FormatException or a manager error shows beside the field
      // and the manager keeps its previous value if Atribuir is not reached.
      ProvedorErro.SetError(txtQuantidadeAcaoOrdinarias, string.Empty);
      try
      {
        _reducaoCapitalEmissorGerenciador.AtribuirQuantidadeAcaoOrdinaria(decimal.Parse(txtQuantidadeAcaoOrdinarias.Text, Idioma.Cultura));
      }
      catch (ValorInvalidoExcecao erro)
      {
        ProvedorErro.SetError(txtQuantidadeAcaoOrdinarias, LiteralTraduzida(erro.Message).DescricaoLiteral);
      }
      catch (Exception erro)
      {
        ProvedorErro.SetError(txtQuantidadeAcaoOrdinarias, erro.Message);
      }
    }

    private void txtQuantidadeAcaoOrdinarias_TextChanged(object sender, EventArgs e)
    {
      _houveAlteracaoNaTela = true;
    }
    #endregion

    // Quantidade de ações, cancelado em decorrência da redução, poder de voto preferenciais
    #region Eventos txtQuantidadeAcaoPreferenciais
    private void txtQuantidadeAcaoPreferenciais_Leave(object sender, EventArgs e)
    {
      // Disables the class group first, then stores the date of deliberation; if that fails the
      // handler returns with the group still disabled. When the new quantity is 0 and the detail
      // grid has rows, the user must confirm. No restores the old quantity; Yes deletes every
      // class line through the class delete handler and resets the class fields. Finally the group
      // is enabled only for a quantity above zero, and the value is handed to the manager.
      ProvedorErro.SetError(txtQuantidadeAcaoPreferenciais, string.Empty);
      try
      {
        gbCapitalSocialPorClasseAcoes.Enabled = false;

        try
        {
          // Any failure converting the date of deliberation ends the handler quietly, leaving the
          // new quantity unstored and the group disabled.
          _reducaoCapitalEmissorGerenciador.AtribuirDataDeLiberacao(Convert.ToDateTime(txtDataDeLiberacao.DataFormatoUniversal));
        }
        catch
        {
          return;
        }

        // Read before the new value is stored, so a refusal below can put it back. The test that
        // follows uses long.Parse with the current culture and default styles, so text such as
        // "1.000" or "10,5" throws FormatException, which the generic catch shows beside the
        // field.
        decimal valorAntigo = _reducaoCapitalEmissorGerenciador.RetornarQuantidadeAcaoPreferencial();

        //Eliminando a qtde. de ações preferenciais
        if (long.Parse(txtQuantidadeAcaoPreferenciais.Text) == 0)
        {
          //alguma classe foi informada, perguntar se deseja realmente eliminar as ações preferenciais e classes
          //deve limpar a grid

          if (((DataGridView)gvcCapitalSocialPorClasseAcoes.DataGridView).Rows.Count > 0)
          {
            // The detail grid's source is the selected reduction's mirror list; removing items
            // from it removes the rows on screen.
            BindingList<EntidadeEspelhoHistoricoReducaoCapitalEmissorClasse> entidadeEspelhoHistoricoReducaoCapitalEmissorClasse = (BindingList<EntidadeEspelhoHistoricoReducaoCapitalEmissorClasse>)gvcCapitalSocialPorClasseAcoes.DataGridDataSource;

            // Realiza pergunta para apagar as ações preferenciais informadas
            DialogResult resposta = ExibirMensagens.PerguntaSimNao(this, "Eliminação das ações preferenciais", "ATENÇÃO!" + "\n\n" + "\n" + "Todos as ações preferenciais informadas serão perdidas.\nDeseja realmente continuar com a alteração?", false);

            // On No the earlier value is written back, e.g. 1500 becomes the text "1500", and the
            // group state follows it.
            if (resposta == DialogResult.No)
            {
              txtQuantidadeAcaoPreferenciais.Text = valorAntigo.ToString();
              gbCapitalSocialPorClasseAcoes.Enabled = (long.Parse(txtQuantidadeAcaoPreferenciais.Text) > 0);
              return;
            }
            else
            {
              // Each pass selects the first row and makes its entity the current class, runs the
              // class delete handler to remove that entity, then drops the mirror at index 0. The
              // loop ends once the list is empty.
              while (entidadeEspelhoHistoricoReducaoCapitalEmissorClasse.Count > 0)
              {
                gvcCapitalSocialPorClasseAcoes.SelecionarItem(0);
                _linhaSelecionadaGridCapitalSocialPorClasseAcoes = 0;
                _reducaoCapitalEmissorGerenciador.AtribuirHistoricoReducaoCapitalEmissorClasse(_bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor[_linhaSelecionadaGridReducaoDoCapitalDoEmissor].HistoricoReducaoCapitalEmissor.HistoricosReducaoCapitalEmissorClasse[0].NumeroIdentificacaoReducaoCapital);
                // The delete handler acts only when the selected class row is above -1, which is
                // why the row is set to 0 just before the call.
                gvcCapitalSocialPorClasseAcoes_BotaoExcluirClick(gvcCapitalSocialPorClasseAcoes, EventArgs.Empty);
                entidadeEspelhoHistoricoReducaoCapitalEmissorClasse.RemoveAt(0);
              }

              // With every line gone, the combo is unlocked and reset so a new class line can be
              // entered later.
              cboClasseAcaoPreferencial.Enabled = true;
              cboClasseAcaoPreferencial.SelectedIndex = 0;
              txtQuantidadeAcaoPorClasse.Text = "0";
            }
          }
        }

        // A quantity of 0 disables the class group here; any positive value enables it.
        gbCapitalSocialPorClasseAcoes.Enabled = (long.Parse(txtQuantidadeAcaoPreferenciais.Text) > 0);
        _reducaoCapitalEmissorGerenciador.AtribuirQuantidadeAcaoPreferencial(decimal.Parse(txtQuantidadeAcaoPreferenciais.Text, Idioma.Cultura), false);

      }
      catch (ValorInvalidoExcecao erro)
      {
        ProvedorErro.SetError(txtQuantidadeAcaoPreferenciais, LiteralTraduzida(erro.Message).DescricaoLiteral);
      }
      catch (Exception erro)
      {
        ProvedorErro.SetError(txtQuantidadeAcaoPreferenciais, erro.Message);
      }
    }

    private void txtQuantidadeAcaoPreferenciais_TextChanged(object sender, EventArgs e)
    {
      _houveAlteracaoNaTela = true;
    }
    #endregion

    // Quantidade total de ações, cancelado em decorrência da redução
    #region Eventos txtQuantidadeTotalAcoes
    private void txtQuantidadeTotalAcoes_Leave(object sender, EventArgs e)
    {
      // Same parse-and-assign pattern as the other quantities, using Idioma.Cultura.
      ProvedorErro.SetError(txtQuantidadeTotalAcoes, string.Empty);
      try
      {
        _reducaoCapitalEmissorGerenciador.AtribuirQuantidadeTotalAcao(decimal.Parse(txtQuantidadeTotalAcoes.Text, Idioma.Cultura));
      }
      catch (ValorInvalidoExcecao erro)
      {
        ProvedorErro.SetError(txtQuantidadeTotalAcoes, LiteralTraduzida(erro.Message).DescricaoLiteral);
      }
      catch (Exception erro)
      {
        ProvedorErro.SetError(txtQuantidadeTotalAcoes, erro.Message);
      }
    }

    private void txtQuantidadeTotalAcoes_TextChanged(object sender, EventArgs e)
    {
      _houveAlteracaoNaTela = true;
    }
    #endregion

    // Percentual de subscricao em relação do capital anterior
    #region Eventos txtPercSubscricaoCapitalAnterior
    private void txtPercSubscricaoCapitalAnterior_Leave(object sender, EventArgs e)
    {
      // Besides ValorInvalidoExcecao, this field also translates a CampoObrigatorio message; any
      // other exception shows its raw text.
      ProvedorErro.SetError(txtPercSubscricaoCapitalAnterior, string.Empty);
      try
      {
        _reducaoCapitalEmissorGerenciador.AtribuirPercentualSubscricaoRelacaoCapitalAnterior(decimal.Parse(txtPercSubscricaoCapitalAnterior.Text, Idioma.Cultura));
      }
      catch (ValorInvalidoExcecao erro)
      {
        ProvedorErro.SetError(txtPercSubscricaoCapitalAnterior, LiteralTraduzida(erro.Message).DescricaoLiteral);
      }
      catch (CampoObrigatorio erro)
      {
        ProvedorErro.SetError(txtPercSubscricaoCapitalAnterior, LiteralTraduzida(erro.Message).DescricaoLiteral);
      }
      catch (Exception erro)
      {
        ProvedorErro.SetError(txtPercSubscricaoCapitalAnterior, erro.Message);
      }
    }

    private void txtPercSubscricaoCapitalAnterior_TextChanged(object sender, EventArgs e)
    {
      _houveAlteracaoNaTela = true;
    }
    #endregion

    // Valor restituído por ações
    #region Eventos txtValorRestituidoPorAcao
    private void txtValorRestituidoPorAcao_Leave(object sender, EventArgs e)
    {
      // Focus moves on to the form of restitution whether or not the value was accepted.
      ProvedorErro.SetError(txtValorRestituidoPorAcao, string.Empty);
      try
      {
        _reducaoCapitalEmissorGerenciador.AtribuirValorRestituidoPorAcao(decimal.Parse(txtValorRestituidoPorAcao.Text, Idioma.Cultura));
      }
      catch (ValorInvalidoExcecao erro)
      {
        ProvedorErro.SetError(txtValorRestituidoPorAcao, LiteralTraduzida(erro.Message).DescricaoLiteral);
      }
      catch (Exception erro)
      {
        ProvedorErro.SetError(txtValorRestituidoPorAcao, erro.Message);
      }

      txtFormaDeRestituicao.Focus();
    }

    private void txtValorRestituidoPorAcao_TextChanged(object sender, EventArgs e)
    {
      _houveAlteracaoNaTela = true;
    }
    #endregion

    // Forma de restituição
    #region Eventos txtFormaDeRestituicao
    private void txtFormaDeRestituicao_Leave(object sender, EventArgs e)
    {
      // The text goes to the manager untrimmed, as typed.
      ProvedorErro.SetError(txtFormaDeRestituicao, string.Empty);
      try
      {
        _reducaoCapitalEmissorGerenciador.AtribuirDescricaoFormaRestituicao(txtFormaDeRestituicao.Text);
      }
      catch (ValorInvalidoExcecao erro)
      {
        ProvedorErro.SetError(txtFormaDeRestituicao, LiteralTraduzida(erro.Message).DescricaoLiteral);
      }
      catch (Exception erro)
      {
        ProvedorErro.SetError(txtFormaDeRestituicao, erro.Message);
      }
    }

    private void txtFormaDeRestituicao_TextChanged(object sender, EventArgs e)
    {
      _houveAlteracaoNaTela = true;
    }
    #endregion

    // Razão para redução
    #region Eventos txtRazaoParaReducao
    private void txtRazaoParaReducao_Leave(object sender, EventArgs e)
    {
      // The text goes to the manager untrimmed, as typed.
      ProvedorErro.SetError(txtRazaoParaReducao, string.Empty);
      try
      {
        _reducaoCapitalEmissorGerenciador.AtribuirRazaoParaReducao(txtRazaoParaReducao.Text);
      }
      catch (ValorInvalidoExcecao erro)
      {
        ProvedorErro.SetError(txtRazaoParaReducao, LiteralTraduzida(erro.Message).DescricaoLiteral);
      }
      catch (Exception erro)
      {
        ProvedorErro.SetError(txtRazaoParaReducao, erro.Message);
      }
    }

    private void txtRazaoParaReducao_TextChanged(object sender, EventArgs e)
    {
      _houveAlteracaoNaTela = true;
    }
    #endregion

    // Classe da ação Preferencial
    #region Eventos cboClasseAcaoPreferencial
    private void cboClasseAcaoPreferencial_Leave(object sender, EventArgs e)
    {
      // With no item selected the cast yields null and the access throws; the generic catch
      // translates that message and replaces %a with the combo text.
      ProvedorErro.SetError(cboClasseAcaoPreferencial, string.Empty);
      try
      {
        DetalheDominio detalheDominio = (DetalheDominio)cboClasseAcaoPreferencial.SelectedItem;
        _reducaoCapitalEmissorGerenciador.AtribuirCodigoClasseAcaoPreferencial(detalheDominio.Dominio.CodigoOpcao);
      }
      catch (ValorInvalidoExcecao erro)
      {
        ProvedorErro.SetError(cboClasseAcaoPreferencial, LiteralTraduzida(erro.Message).DescricaoLiteral);
      }
      catch (Exception erro)
      {
        ProvedorErro.SetError(cboClasseAcaoPreferencial, LiteralTraduzida(erro.Message).DescricaoLiteral.Replace("%a", cboClasseAcaoPreferencial.Text));
      }
    }

    private void cboClasseAcaoPreferencial_TextChanged(object sender, EventArgs e)
    {
      _houveAlteracaoNaTela = true;
    }
    #endregion

    // Quantidade de ações por classe
    #region Eventos txtQuantidadeAcaoPorClasse
    private void txtQuantidadeAcaoPorClasse_Leave(object sender, EventArgs e)
    {
      ProvedorErro.SetError(txtQuantidadeAcaoPorClasse, string.Empty);
      try
      {
        _reducaoCapitalEmissorGerenciador.AtribuirQuantidadeAcaoPorClasse(decimal.Parse(txtQuantidadeAcaoPorClasse.Text, Idioma.Cultura));
      }
      catch (ValorInvalidoExcecao erro)
      {
        ProvedorErro.SetError(txtQuantidadeAcaoPorClasse, LiteralTraduzida(erro.Message).DescricaoLiteral);
      }
      catch (Exception erro)
      {
        ProvedorErro.SetError(txtQuantidadeAcaoPorClasse, erro.Message);
      }
    }

    private void txtQuantidadeAcaoPorClasse_TextChanged(object sender, EventArgs e)
    {
      _houveAlteracaoNaTela = true;
    }
    #endregion

    /// <summary>
    /// Resets the parent's progress bar and steps it three times around Salvar, enabling the status
    /// strip controls before and disabling them after. The success message depends on
    /// _achouErroAdicionandoNaLista as left by the last grid save, so with nothing pending it still
    /// shows unless an earlier push failed. Any exception, including those rethrown by Salvar, ends
    /// in an error box.
    /// </summary>
    private void bttSalvar_Click(object sender, EventArgs e)
    {
      try
      {
        ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
        ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
        ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

        Salvar();

        ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

        if (!_achouErroAdicionandoNaLista)
        {
          ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
        }

        ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

        ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
      }
      catch (Exception erro)
      {
        ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(erro.Message).DescricaoLiteral, erro);
      }
    }

    /// <summary>
    /// Starts a new reduction: clears the fields and the manager's current reduction, then empties
    /// and disables the detail grid.
    /// </summary>
    private void gvcReducaoDoCapitalDoEmissor_BotaoIncluirClick(object sender, EventArgs e)
    {
      LimparCamposReducaoDoCapitalDoEmissor();
      _reducaoCapitalEmissorGerenciador.LimparHistoricoReducaoCapitalEmissor();
      gvcCapitalSocialPorClasseAcoes.DataGridDataSource = new BindingList<EntidadeEspelhoHistoricoReducaoCapitalEmissorClasse>();
      gbCapitalSocialPorClasseAcoes.Enabled = false;
    }

    /// <summary>
    /// Needs a selected master row; otherwise it shows a warning. The manager marks its current
    /// reduction for deletion and clears it. The selection is then re-read from the grid, and the
    /// fields are either loaded from the row now selected or cleared. The detail grid is rebound to
    /// that row's class mirrors, or emptied; an empty master list clears everything and disables
    /// the class group. Every path through this branch sets _faltaSavar.
    /// </summary>
    private void gvcReducaoDoCapitalDoEmissor_BotaoExcluirClick(object sender, EventArgs e)
    {
      if (_linhaSelecionadaGridReducaoDoCapitalDoEmissor > -1)
      {
        _reducaoCapitalEmissorGerenciador.AtribuirReducaoDoCapitalDoEmissorParaExclusao();
        _reducaoCapitalEmissorGerenciador.LimparHistoricoReducaoCapitalEmissor();

        _linhaSelecionadaGridReducaoDoCapitalDoEmissor = gvcReducaoDoCapitalDoEmissor.LinhaSelecionada;
        if (_linhaSelecionadaGridReducaoDoCapitalDoEmissor >= 0 & _bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor.Count > 0)
        {
          CarregaCamposReducaoDoCapitalDoEmissor();
        }
        else
        {
          LimparCamposReducaoDoCapitalDoEmissor();
        }

        if (_bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor.Count > 0)
        {
          if (_bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor[_linhaSelecionadaGridReducaoDoCapitalDoEmissor].BindingListEntidadeEspelhoHistoricoReducaoCapitalEmissorClasse.Count > 0)
          {
            gvcCapitalSocialPorClasseAcoes.DataGridDataSource = _bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor[_linhaSelecionadaGridReducaoDoCapitalDoEmissor].BindingListEntidadeEspelhoHistoricoReducaoCapitalEmissorClasse;
            _linhaSelecionadaGridCapitalSocialPorClasseAcoes = gvcCapitalSocialPorClasseAcoes.LinhaSelecionada;
            // The reduction's load above ran before its class lines were bound: the class line now selected is loaded.
            _qtd = 0;
            CarregaCamposCapitalSocialPorClasseAcoes();
          }
          else
          {
            gvcCapitalSocialPorClasseAcoes.DataGridDataSource = new BindingList<EntidadeEspelhoHistoricoReducaoCapitalEmissorClasse>();
            _linhaSelecionadaGridCapitalSocialPorClasseAcoes = -1;
          }
        }
        else
        {
          LimparCamposReducaoDoCapitalDoEmissor();
          _reducaoCapitalEmissorGerenciador.LimparHistoricoReducaoCapitalEmissor();
          _linhaSelecionadaGridCapitalSocialPorClasseAcoes = -1;
          gvcCapitalSocialPorClasseAcoes.DataGridDataSource = new BindingList<EntidadeEspelhoHistoricoReducaoCapitalEmissorClasse>();

          _linhaSelecionadaGridCapitalSocialPorClasseAcoes = -1;
          gbCapitalSocialPorClasseAcoes.Enabled = false;
        }

        _faltaSavar = true;
      }
      else
      {
        ExibirMensagens.Exclamacao(MdiParent, _tituloJanemaMensagem, LiteralTraduzida("SELECIONE_EXCLUSAO_DRI").DescricaoLiteral.Trim());
      }
    }

    /// <summary>
    /// After a successful master save, re-reads the grid selection, reloads the fields from it and
    /// moves focus to the form of restitution.
    /// </summary>
    private void gvcReducaoDoCapitalDoEmissor_BotaoSalvarClick(object sender, EventArgs e)
    {
      SalvarNoGridReducaoDoCapitalDoEmissor();
      if (!_achouErroAdicionandoNaLista)
      {
        _linhaSelecionadaGridReducaoDoCapitalDoEmissor = gvcReducaoDoCapitalDoEmissor.LinhaSelecionada;
        CarregaCamposReducaoDoCapitalDoEmissor();
        txtFormaDeRestituicao.Focus();
      }
    }

    /// <summary>
    /// Reads the clicked row. If that reduction has class lines, the detail grid is bound to them
    /// and the first line becomes the manager's current class; otherwise the current class is
    /// cleared and the grid emptied. The fields are then loaded and the reduction set current
    /// again. The delivered-document locks are reapplied last because loading can enable the class
    /// group and the combo again.
    /// </summary>
    private void gvcReducaoDoCapitalDoEmissor_DataGridCellClick(object sender, DataGridViewCellEventArgs e)
    {
      _linhaSelecionadaGridReducaoDoCapitalDoEmissor = gvcReducaoDoCapitalDoEmissor.LinhaSelecionada;

      if (_linhaSelecionadaGridReducaoDoCapitalDoEmissor > -1)
      {
        // Monta o grid do Capital Social por Capital, classe
        if (_bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor[_linhaSelecionadaGridReducaoDoCapitalDoEmissor].BindingListEntidadeEspelhoHistoricoReducaoCapitalEmissorClasse.Count > 0)
        {
          _reducaoCapitalEmissorGerenciador.AtribuirHistoricoReducaoCapitalEmissorClasse(_bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor[_linhaSelecionadaGridReducaoDoCapitalDoEmissor].HistoricoReducaoCapitalEmissor.HistoricosReducaoCapitalEmissorClasse[0].NumeroIdentificacaoReducaoCapital);
          gvcCapitalSocialPorClasseAcoes.DataGridDataSource = _bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor[_linhaSelecionadaGridReducaoDoCapitalDoEmissor].BindingListEntidadeEspelhoHistoricoReducaoCapitalEmissorClasse;
          _linhaSelecionadaGridCapitalSocialPorClasseAcoes = gvcCapitalSocialPorClasseAcoes.LinhaSelecionada;
        }
        else
        {
          _reducaoCapitalEmissorGerenciador.LimparHistoricoReducaoCapitalEmissorClasse();
          gvcCapitalSocialPorClasseAcoes.DataGridDataSource = new BindingList<EntidadeEspelhoHistoricoReducaoCapitalEmissorClasse>();
          _linhaSelecionadaGridCapitalSocialPorClasseAcoes = -1;
        }

        LimparErrosReducaoDoCapitalDoEmissor();
        LimparErrosCapitalSocialPorClasseAcoes();
        CarregaCamposReducaoDoCapitalDoEmissor();
        _reducaoCapitalEmissorGerenciador.AtribuirHistoricoReducaoCapitalEmissor(_bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor[_linhaSelecionadaGridReducaoDoCapitalDoEmissor].HistoricoReducaoCapitalEmissor.NumeroIdentificacao);
      }
      DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
    }

    /// <summary>
    /// Starts a new class line: clears the class fields, which sets the id to 0, and clears the
    /// manager's current class.
    /// </summary>
    private void gvcCapitalSocialPorClasseAcoes_BotaoIncluirClick(object sender, EventArgs e)
    {
      LimparCamposCapitalSocialPorClasseAcoes();
      _reducaoCapitalEmissorGerenciador.LimparHistoricoReducaoCapitalEmissorClasse();
    }

    /// <summary>
    /// Needs a selected class row; otherwise it shows a warning. It removes from the entity list
    /// the first line whose id matches the manager's current class and is not already marked
    /// Excluindo, and the break ends the enumeration right after the list changed. The mirror list
    /// is not touched here; the preferred-quantity Leave loop removes its mirror itself. The next
    /// selected line is then loaded or the fields cleared, the preferred total is rechecked and
    /// _faltaSavar is set.
    /// </summary>
    private void gvcCapitalSocialPorClasseAcoes_BotaoExcluirClick(object sender, EventArgs e)
    {
      if (_linhaSelecionadaGridCapitalSocialPorClasseAcoes > -1)
      {
        foreach (HistoricoReducaoCapitalEmissorClasse historicoClasse in _bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor[_linhaSelecionadaGridReducaoDoCapitalDoEmissor].HistoricoReducaoCapitalEmissor.HistoricosReducaoCapitalEmissorClasse)
        {
          if (historicoClasse.NumeroIdentificacaoReducaoCapital == _reducaoCapitalEmissorGerenciador.RetornarNumeroIdentificacaoReducaoCapitalClasse() && historicoClasse.TipoAcaoRealizada != TipoAcaoRealizada.Excluindo)
          {
            _bindingListEntidadeEspelhoHistoricoReducaoCapitalEmissor[_linhaSelecionadaGridReducaoDoCapitalDoEmissor].HistoricoReducaoCapitalEmissor.HistoricosReducaoCapitalEmissorClasse.Remove(historicoClasse);
            break;
          }
        }
        _reducaoCapitalEmissorGerenciador.LimparHistoricoReducaoCapitalEmissorClasse();

        _linhaSelecionadaGridCapitalSocialPorClasseAcoes = gvcCapitalSocialPorClasseAcoes.LinhaSelecionada;
        if (_linhaSelecionadaGridCapitalSocialPorClasseAcoes >= 0)
        {
          // The grid took the line out and selected another: that line is loaded whatever the alternation in the loader,
          // as the class Salvar edits it.
          _qtd = 0;
          CarregaCamposCapitalSocialPorClasseAcoes();
        }
        else
        {
          LimparCamposCapitalSocialPorClasseAcoes();
        }
        ProvedorErro.SetError(txtQuantidadeAcaoPreferenciais, string.Empty);
        try
        {
          _reducaoCapitalEmissorGerenciador.VerificarQuantidadeAcoesPreferenciais();
        }
        catch (ValorInvalidoExcecao erro)
        {
          ProvedorErro.SetError(txtQuantidadeAcaoPreferenciais, LiteralTraduzida(erro.Message).DescricaoLiteral);
        }
        catch (Exception erro)
        {
          ProvedorErro.SetError(txtQuantidadeAcaoPreferenciais, erro.Message);
        }
        _faltaSavar = true;
      }
      else
      {
        ExibirMensagens.Exclamacao(MdiParent, _tituloJanemaMensagem, LiteralTraduzida("SELECIONE_EXCLUSAO_DRI").DescricaoLiteral.Trim());
      }
    }

    /// <summary>
    /// Calls the loader without resetting _qtd, so whether the class fields reload depends on the
    /// toggle's current value.
    /// </summary>
    private void gvcCapitalSocialPorClasseAcoes_BotaoSalvarClick(object sender, EventArgs e)
    {
      SalvarNoGridCapitalSocialPorClasseAcoes();
      if (!_achouErroAdicionandoNaLista)
      {
        _linhaSelecionadaGridCapitalSocialPorClasseAcoes = gvcCapitalSocialPorClasseAcoes.LinhaSelecionada;
        CarregaCamposCapitalSocialPorClasseAcoes();
      }
    }

    /// <summary>
    /// Loads the clicked class line and clears the class error icons first; the delivered-document
    /// locks are reapplied afterwards, since loading can change which controls are enabled.
    /// </summary>
    private void gvcCapitalSocialPorClasseAcoes_DataGridCellClick(object sender, DataGridViewCellEventArgs e)
    {
      _linhaSelecionadaGridCapitalSocialPorClasseAcoes = gvcCapitalSocialPorClasseAcoes.LinhaSelecionada;

      if (_linhaSelecionadaGridCapitalSocialPorClasseAcoes > -1)
      {
        LimparErrosCapitalSocialPorClasseAcoes();
        // The line clicked is loaded whatever the alternation in the loader.
        _qtd = 0;
        CarregaCamposCapitalSocialPorClasseAcoes();
        // Uses the id set by the loader above.
        _reducaoCapitalEmissorGerenciador.AtribuirHistoricoReducaoCapitalEmissorClasse(_numeroIdentificacaoReducaoCapitalEmissor);
      }
      DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
    }
  }

}
